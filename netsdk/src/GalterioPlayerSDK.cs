using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace netsdk
{
    /// <summary>
    /// Player calls use StdCall, unlike the Cdecl GPNPSDK imports; the two conventions must not be
    /// swapped between libraries.
    /// </summary>
    public class GalterioPlayerSDK
    {
        /// <summary>
        /// play type from FFmpeg
        /// </summary>
#pragma warning disable
        public const int GPLAY_VIDEO_ENCODE_TYPE_FFMPEG_H264 = 1001;

        /// <summary>
        /// play type from FFmpeg
        /// </summary>
        public const int GPLAY_VIDEO_ENCODE_TYPE_FFMPEG_H265 = 1002;

        /// <summary>
        /// create video player.
        /// </summary>
        /// <param name="type">reserved param, 0/ 1</param>
        /// <returns></returns>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GalterioPlayer_Create(int type);

        /// <summary>
        /// release video player.
        /// </summary>
        /// <param name="handle"></param>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void GalterioPlayer_Release(IntPtr handle);

        /// <param name="handle"></param>
        /// <param name="hwnd"></param>
        /// <param name="decoder_type"> value should be 0, don't change it.</param>
        /// <returns></returns>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern byte GalterioPlayer_Start(IntPtr handle, IntPtr hwnd, int decoder_type);

        /// <summary>
        /// Stop ends decoding to the window given in Start; Release frees the handle afterwards,
        /// and the handle must not be used after Release.
        /// </summary>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void GalterioPlayer_Stop(IntPtr handle);

        /// <summary>
        /// input video bit streams.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="buf"></param>
        /// <param name="len"></param>
        /// <returns> -1: invalid parameter; Others: number of written bytes.
        /// If return value is less than param 'len', it means buffer is full.</returns>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GalterioPlayer_InputData(IntPtr handle, IntPtr buf, uint len);

        /// <summary>
        /// snapshot. JPEG format.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="filename"> the format: xxxxx.jpg</param>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void GalterioPlayer_Snap(IntPtr handle, string filename);

        /// <summary>
        /// save replay data into a file ( .dat)
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="filename"> the format: xxxxx.dat </param>
        /// <returns></returns>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GalterioPlayer_SaveFile(IntPtr handle,  string filename);

        /// <summary>
        /// Stop replay recording.
        /// </summary>
        /// <param name="handle"></param>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void GalterioPlayer_StopSaveFile(IntPtr handle);

        /// <summary>
        /// get state of recording.
        /// </summary>
        /// <param name="handle"></param>
        /// <returns> true is recording; false not recording</returns>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern byte GalterioPlayer_IsSavingFile(IntPtr handle);

        /// <summary>
        /// set image ratio (original, adaptive, full screen).
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="type"> ratio type; 1: original size; 2: adaptive size; 3: stretch size;</param>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void GalterioPlayer_SetPlayScale(IntPtr handle, int type);


        /// <summary>
        /// set magnifier state
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="bSet"> true, open; false, close.</param>
        [DllImport("GalterioPlayer.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void GalterioPlayer_SetMagnifier(IntPtr handle, bool bSet);
    }
}
