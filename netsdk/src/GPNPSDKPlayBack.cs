/*
 * Declares GPNPSDK.dll entry points for recorded media: searching files, events and pictures,
 * playing recordings back, and downloading them. Each operation follows an open–use–end pattern
 * around an IntPtr handle. An opening call returns the handle, the Next, Control, SetCallback and
 * DownloadPos calls take it, and a Close or Stop call ends it. All imports use the Cdecl
 * convention, and because no CharSet is given, string arguments are sent as ANSI text.
 */
using System;
using System.Runtime.InteropServices;

namespace netsdk
{
    public partial class GPNPSDKPlayBack
    {
        /// <summary>
        /// pHandle and the returned search handle are different values. Only the returned one is
        /// passed to FindNextFile and FindClose.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_FindFile(IntPtr pHandle, ref ST_ALVEREN_FILE_FILE_PARAM lpFindParam);

        /// <summary>
        /// Called repeatedly with the same search handle; each call fills lpFindData in place
        /// through the ref parameter. The int result has to be checked after every call.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_FindNextFile(IntPtr pFindHandle, ref ST_ALVEREN_FIND_FILE_DATA lpFindData);

        /// <summary>
        /// Ends a search started by ALVEREN_SDK_FindFile or FindFileByEvent.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ALVEREN_SDK_FindClose(IntPtr pFindHandle);

        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_FindFileByEvent(IntPtr pHandle, ref ST_ALVEREN_SEARCH_EVENT_PARAM lpEventParam);


        /// <summary>
        /// Works like FindNextFile, filling lpEventRet in place on each call from the handle
        /// returned by FindFileByEvent.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_FindNextEvent(IntPtr pFindHandle, ref ST_ALVEREN_SEARCH_EVENT_RET lpEventRet);



        //播放功能
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_PlaybackByName(IntPtr pHandle, string szPlaybackFileName, IntPtr hwnd);
        


        /// <summary>
        /// Unlike PlaybackByName it takes no window handle. The returned playback handle is the one
        /// PlayBackControl, PlaybackSetCallback and PlaybackStop expect.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_PlaybackTime(IntPtr pHandle, ref ST_ALVEREN_VOID_PARAM pVodParam);

        /// <summary>
        /// The caller supplies unmanaged input and output buffers with their lengths. s32OutLen is
        /// passed by reference, so its value can change when the call returns.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ALVEREN_SDK_PlayBackControl(IntPtr pPlaybackHandle, int s32ControlCode, IntPtr pInBuf, int s32InLen, IntPtr pOutBuf, ref int s32OutLen);

        /// <summary>
        /// A bool return from a P/Invoke call is marshaled from a 4-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ALVEREN_SDK_PlaybackStop(IntPtr pPlaybackHandle);

        /// <summary>
        /// The delegate instance given to PlaybackSetCallback must stay referenced, for example in
        /// a field, for as long as native code may invoke it. Otherwise the garbage collector can
        /// reclaim it while native code still holds the function pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void PLAYBACK_DATA_CALLBACK(IntPtr  pPlaybackHandle, int s32DataType, ref byte pBuf, int s32BufSize, IntPtr pUser);

        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ALVEREN_SDK_PlaybackSetCallback(IntPtr pPlaybackHandle, PLAYBACK_DATA_CALLBACK cbPlaybackData, IntPtr pUser);

        /// <summary>
        /// Both paths are marshaled as ANSI, so characters outside the current code page can be
        /// lost. The returned handle is what GetFileDownloadPos and GetFileStop take.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_GetFileByName(IntPtr pHandle, string szFileName, string szSaveFileName);

        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_GetFileByTime(IntPtr pHandle, string szSaveFileName, ref ST_ALVEREN_DOWNLOAD_PARAM lpDownloadParam);

        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ALVEREN_SDK_GetFileStop(IntPtr pGetFileHandle);

        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_GetFileDownloadPos(IntPtr pGetFileHandle);

        //按图片查找
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_FindPicture(IntPtr pHandle, ref ST_ALVEREN_FIND_PICTURE_PARAM lpParam);

        /// <summary>
        /// Returns an IntPtr, unlike the int returned by FindNextFile and FindNextEvent, so its
        /// result cannot be checked the same way as theirs.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_FindNextPicture(IntPtr pFindPicHandle,ref ST_ALVEREN_FIND_PICTURE_DATA lpParam);

        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ALVEREN_SDK_FindPictureClose(IntPtr pFindPicHandle);

        // The native layouts of the playback structs below are not known: nothing in this
        // repository reads their fields, so they are declared empty and must not be passed to
        // the native calls until their fields are filled in.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_FILE_FILE_PARAM { }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_FIND_FILE_DATA { }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_SEARCH_EVENT_PARAM { }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_SEARCH_EVENT_RET { }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_VOID_PARAM { }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_DOWNLOAD_PARAM { }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_FIND_PICTURE_PARAM { }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_FIND_PICTURE_DATA { }
    }
}
