using netsdk;
using System;

namespace DoorManageToolsClient.Util
{
    /// <summary>
    /// The device SDK's config and operate calls under the names their callers use.
    /// </summary>
    public static class SDKUtil
    {
        public static int ALVEREN_SDK_GetDeviceConfig(IntPtr hUserID, int s32Command, int s32Channel, IntPtr pOutBuf, int s32OutBufSize, ref int pBytesReturned)
        {
            return GPNPSDKConfigAndOperate.ALVEREN_SDK_GetDeviceConfig(hUserID, s32Command, s32Channel, pOutBuf, s32OutBufSize, ref pBytesReturned);
        }

        public static int ALVEREN_SDK_SetDeviceConfig(IntPtr hUserID, int s32Command, int s32Channel, IntPtr pInBuf, int s32InBufSize)
        {
            return GPNPSDKConfigAndOperate.ALVEREN_SDK_SetDeviceConfig(hUserID, s32Command, s32Channel, pInBuf, s32InBufSize);
        }

        /// <summary>
        /// The result stays unsigned, so ErroCodeUtil can name the 0xFFFFFFxx error codes.
        /// </summary>
        public static uint ALVEREN_SDK_Operate(IntPtr hUserID, int s32Command, int s32Channel, IntPtr pInBuf, int s32InBufSize)
        {
            return GPNPSDKConfigAndOperate.ALVEREN_SDK_Operate(hUserID, s32Command, s32Channel, pInBuf, s32InBufSize);
        }
    }
}
