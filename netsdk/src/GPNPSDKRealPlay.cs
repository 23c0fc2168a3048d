/*
 * Declares the live-view calls into GPNPSDK.dll together with the struct and callback types they
 * use. RealPlay_Start takes a handle, a ST_ALVEREN_REALPLAY_INFO that selects channel, stream type
 * and target window, and a data callback. It returns the handle that Stop, Snap, SaveFile and
 * StopSaveFile take.
 */
using System;
using System.Runtime.InteropServices;

namespace netsdk
{
    public class GPNPSDKRealPlay
    {
        /// <summary>
        /// fCallback must stay referenced for the whole session, because the marshaler keeps the
        /// delegate alive only for the duration of this call.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_RealPlay_Start(IntPtr hUserID, ref ST_ALVEREN_REALPLAY_INFO pRealPlayInfo, ALVEREN_REALPLAY_DATA_CALLBACK fCallback, IntPtr pUser);

        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_RealPlay_Stop(IntPtr hRealplayHandle);
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_RealPlay_Snap(IntPtr hRealplayHandle, Int64 nChannel, string filename);
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_RealPlay_SaveFile(IntPtr hRealplayHandle, Int64 nChannel, string filename);
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_RealPlay_StopSaveFile(IntPtr hRealplayHandle, Int64 nChannel);
        /// <summary>
        /// The same lifetime rule applies to cb: it must be held in a managed field while drawing
        /// callbacks can arrive.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GRGNETSDK_SetVideoDrawCallBack(IntPtr handle, long nChannel, GRGNETSDK_VideoDrawCallBack cb, IntPtr nUser);

        /// <summary>
        /// With Pack = 1 the size depends on pointer width: 4 + 4 + 4 = 12 bytes in a 32-bit
        /// process and 4 + 4 + 8 = 16 bytes in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_REALPLAY_INFO
        {
            public int s32Channel;   // -1为表示订阅全部通道
            public int s32StreamType;   // 流类型
            public IntPtr hWND;   // 接受视频的窗体
        }

        /// <summary>
        /// Size is 3×4 + 8 + 4 + pointer, which is 28 bytes in a 32-bit process and 32 in a 64-bit
        /// one. pData points at unmanaged memory, so the payload is read with Marshal.Copy over
        /// s32DataLength bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_REALPLAY_DATA
        {


            public uint u32DataType;//EN_ALVEREN_REALPLAY_DATA_TYPE
            public uint u32MediaFormat;//EN_ALVEREN_MEDIA_FORMAT// 视频格式
            public uint u32FrameType;//wpe_aea_stream_type      帧类型
            
            public UInt64 u64Timestamp;//时间戳
            
            public Int32 s32DataLength; // 数据长度
            public IntPtr pData;

        }

        /// <summary>
        /// The values start at 1, so an enType of 0 matches no member.
        /// </summary>
        public enum EN_ALVEREN_REALPLAY_DATA_TYPE
        {
            EN_ALVEREN_REALPLAY_DATA_MEDIA = 1,            // 媒体流，取决于ST_ALVEREN_REALPLAY_INFO::stType
            EN_ALVEREN_REALPLAY_DATA_EVENT = 2,            // 智能事件
        };

        /// <summary>
        /// Called by the SDK with the Cdecl convention of its exports.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ALVEREN_REALPLAY_DATA_CALLBACK(IntPtr hRealPlayHandle, EN_ALVEREN_REALPLAY_DATA_TYPE enType, IntPtr pData, Int32 s32DataLen, IntPtr pUser);

        /// <summary>
        /// long is 64 bits in C#, so port is passed as a 64-bit value. The other size and position
        /// values are 32-bit ints.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void GRGNETSDK_VideoDrawCallBack(long port, IntPtr hdc, int x, int y, int width, int height, int bmp_width, int bmp_height, IntPtr nUser);
    }
}
