/*
 * Declares cdecl bindings into GPNPSDK.dll for a two-way voice session. A caller starts the
 * session with the login handle and a callback, and gets back the session handle. Audio is then
 * pushed through the send call in chunks, and the stop call ends the session; both take that
 * handle by reference. Received audio reaches managed code through the callback delegate, whose
 * flag byte the native side passes by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace netsdk
{
    /// <summary>
    /// Holds only static extern members and a delegate type, so it keeps no state of its own. The
    /// caller must keep the delegate instance passed to start referenced until stop returns,
    /// because the marshalled function pointer does not stop it from being garbage collected. The
    /// bool parameter and the bool result use the default 4-byte Win32 BOOL marshalling.
    /// </summary>
    public class GPNPSDKVoiceCom
    {
        /// <summary>
        /// 声明监控数据接口，用户处理监控数据回调
        /// </summary>
        /// <param name="pVoiceComHandle">语音对讲句柄，如果StartVoide中的need_cb_no_enc_data为true则从此回调出参出去未经加密的语音数据，需要转发给设备播放</param>
        /// <param name="pRecvDataBuffer">[out]:pVoiceComHandle中cb_no_enc_data为true时，回调从此出参出未经音频数据（s32BufSize字节的原始数据），如果为false该指针为NULL</param>
        /// <param name="s32BufSize">[out]:pVoiceComHandle中cb_no_enc_data为true时，回调从此出参出s32BufSize出参码流数据的长度；如果为false该指针为0</param>
        /// <param name="pUser">客户端设置的用户数据，不使用可以设置为IntPtr.Zero</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void VOICE_DATA_CALLBACK(IntPtr pVoiceComHandle, IntPtr pRecvDataBuffer, int s32BufSize, ref byte u8AudioFlag, IntPtr pUser);

        /// <summary>
        /// 该函数执行创建开启语音对讲功能的线程
        /// </summary>
        /// <param name="hUserID">[in]调用Login函数之后返回的用户ID信息</param>
        /// <param name="s32Channel">要开启语音对讲的通道,预留</param>
        /// <param name="bNeedCBNoEncData">为true在cbVoiceDataCallBack回调中code参数返回未经过加密的音频数据；为false在cbVoiceDataCallBack回调中该,此时参数无意义无效</param>
        /// <param name="cbVoiceDataCallBack">[in]:上层数据回调函数，该函数默认回调未经过加密的语音数据</param>
        /// <param name="pUser">[in]用户定义的数据，可以为NULL</param>
        /// <returns></returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_VoiceComStart(ref IntPtr hUserID, int s32Channel, bool bNeedCBNoEncData, VOICE_DATA_CALLBACK cbVoiceDataCallBack, IntPtr pUser);

        /// <summary>
        /// 语音对讲数据发送接口，安需要发送数据
        /// </summary>
        /// <param name="pVoiceComHandle">[in]语音对讲句柄</param>
        /// <param name="pSendBuf">[in]发送语音数据buf</param>
        /// <param name="s32BufSize">[in]发送数据长度，最大长度GPNP_CONST.ALVEREN_NET_AUDIOBUFF_SIZE 480字节</param>
        /// <returns></returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_VoiceComSend(ref IntPtr pVoiceComHandle, byte[] pSendBuf, int s32BufSize);

        /// <summary>
        /// 该函数执行停止语音对讲功能，释放资源并关闭线程
        /// </summary>
        /// <param name="pVoiceComHandle">[in]语音对讲句柄</param>
        /// <returns></returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ALVEREN_SDK_VoiceComStop(ref IntPtr pVoiceComHandle);
    }
}
