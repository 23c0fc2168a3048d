/*
 * Keeps two static caches keyed by device ID: the native SDK login handles and the DeviceInfo
 * records of logged-in devices. LoginDevice logs in through GPNPSDK, reads the device's
 * configuration into unmanaged memory, copies it onto the DeviceInfo and stores both the record
 * and the handle. DelLoginId and LogoutAll work backwards from a handle: they find its device ID,
 * drop both cache entries and, unless the removal is passive, log the handle out of the SDK.
 * IsLoginDevice treats a cached handle as proof of login and gates BeginInitDevice and
 * EndInitDevice, which both send the face-prepare operate command.
 */
using netsdk;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

namespace DoorManageToolsClient.Util
{
    /// <summary>
    /// Every member is static, so the two dictionaries are shared by every caller in the process,
    /// and a device ID maps to one handle and one record at a time.
    /// </summary>
    class LoginUtil
    {
        /// <summary>
        /// cms域名前缀
        /// </summary>
        public static string HttpUrl = "http://{0}:80{1}";

        /// <summary>
        /// Login Id cache
        /// </summary>
        private static Dictionary<string, IntPtr> loginIdDic = new Dictionary<string, IntPtr>();

        /// <summary>
        /// logined device dictionary
        /// </summary>
        private static Dictionary<string, DeviceInfo> loginDeviceDic = new Dictionary<string, DeviceInfo>();

        /// <summary>
        /// add login id to cache
        /// </summary>
        /// <param name="loginId"></param>
        private static void AddLoginIdToCache(IntPtr loginId, string deviceId)
        {
            if (loginIdDic == null)
            {
                loginIdDic = new Dictionary<string, IntPtr>();
            }

            // A later handle for the same device ID replaces the earlier one, as the DeviceInfo
            // cache below replaces its entry.
            loginIdDic[deviceId] = loginId;
        }

        /// <summary>
        /// add login info to dictionary
        /// </summary>
        /// <param name="deviceInfo"></param>
        private static void AddLoginDeviceDic(DeviceInfo deviceInfo)
        {
            if (loginDeviceDic == null)
            {
                loginDeviceDic = new Dictionary<string, DeviceInfo>();
            }

            // A second login for the same device ID replaces the cached DeviceInfo instance, so
            // the earlier object is no longer returned by GetLoginDevice or GetLoginDeviceInfo.
            if (!loginDeviceDic.ContainsKey(deviceInfo.Id))
            {
                loginDeviceDic.Add(deviceInfo.Id, deviceInfo);
            }
            else
            {
                loginDeviceDic[deviceInfo.Id] = deviceInfo;
            }
        }

        /// <summary>
        /// get login id by device id
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static IntPtr GetLoginId(string deviceId)
        {
            // A null or empty ID, or an ID with no cached handle, yields IntPtr.Zero, which is
            // also the value the SDK login returns on failure; IsLoginDevice relies on this.
            if (!string.IsNullOrEmpty(deviceId) && loginIdDic != null && loginIdDic.ContainsKey(deviceId))
            {
                return loginIdDic[deviceId];
            }
            else
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// get login info by login id
        /// </summary>
        /// <param name="userPtr"></param>
        /// <returns></returns>
        public static DeviceInfo GetLoginDeviceInfo(IntPtr userPtr)
        {
            // Reverse lookup by handle value, scanning every cached login. When nothing matches,
            // FirstOrDefault gives a default pair whose Key is null, so the null Key test below is
            // what detects the miss.
            KeyValuePair<string, IntPtr> loginInfo = loginIdDic.FirstOrDefault(x => x.Value.Equals(userPtr));

            if (!loginInfo.Equals(null) && loginInfo.Key != null
                && loginDeviceDic.ContainsKey(loginInfo.Key))
            {
                return loginDeviceDic[loginInfo.Key];
            }

            return null;
        }

        /// <summary>
        /// delete login id from cache
        /// </summary>
        /// <param name="userPtr"></param>
        /// <param name="isPassive"></param>
        /// <returns></returns>
        public static string DelLoginId(IntPtr userPtr, bool isPassive, bool isShowTip = true)
        {
            string ip = "";
            // Same reverse lookup as GetLoginDeviceInfo; an unknown handle leaves ip empty and
            // touches neither cache nor the SDK.
            KeyValuePair<string, IntPtr> loginInfo = loginIdDic.FirstOrDefault(x => x.Value.Equals(userPtr));

            if (!loginInfo.Equals(null) && loginInfo.Key != null)
            {
                if (loginDeviceDic.ContainsKey(loginInfo.Key))
                {
                    ip = loginDeviceDic[loginInfo.Key].Ip;

                    if (isShowTip)
                    {
                        CommonUtil.ShowBox("MainWindowTip_1", ip);
                    }

                    // The Id is overwritten on the shared DeviceInfo instance, so any caller still
                    // holding it sees "0000". Removal uses the saved loginInfo.Key, not the
                    // changed Id, so it still finds the entry.
                    loginDeviceDic[loginInfo.Key].Id = "0000";
                    loginDeviceDic.Remove(loginInfo.Key);
                }
                // With isPassive true only the caches are cleared and no SDK logout is issued for
                // the handle.
                if (!isPassive)
                {
                    GPNPSDK.ALVEREN_SDK_Logout(userPtr);
                }

                // The handle entry is removed even when no DeviceInfo record existed for that key.
                loginIdDic.Remove(loginInfo.Key);
            }

            return ip;
        }

        /// <summary>
        /// log out every cached handle
        /// </summary>
        public static void LogoutAll()
        {
            // Values are copied to a list first because DelLoginId removes entries from
            // loginIdDic; enumerating the live collection while it changes would throw. Each
            // handle is logged out of the SDK without showing a tip.
            foreach (IntPtr userPtr in loginIdDic.Values.ToList())
            {
                DelLoginId(userPtr, false, false);
            }
        }

        /// <summary>
        /// get login device by device id
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public static DeviceInfo GetLoginDevice(string deviceId)
        {
            if (!string.IsNullOrEmpty(deviceId) && loginDeviceDic != null
                && loginDeviceDic.ContainsKey(deviceId))
            {
                return loginDeviceDic[deviceId];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// login device
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static bool LoginDevice(DeviceInfo device, bool isShowTip = true)
        {
            // The SDK login request is built from the caller's DeviceInfo; LoginType is cast
            // straight to the SDK's login-type enum.
            GPNPSDK.ST_ALVEREN_LOGIN_INFO pstLoginInfo = new GPNPSDK.ST_ALVEREN_LOGIN_INFO();
            pstLoginInfo.szDeviceIP = device.Ip;
            pstLoginInfo.u32DeviceBasicPort = device.BaseServicePort;
            pstLoginInfo.u32DeviceMediaPort = device.MediaServicePort;
            pstLoginInfo.szUsername = device.Account;
            pstLoginInfo.szPassword = device.Pwd;
            pstLoginInfo.s32Authentication = device.CheckType;
            pstLoginInfo.enType = (GPNPSDK.EN_ALVEREN_LOGIN_TYPE)device.LoginType;

            GPNPSDK.ST_ALVEREN_DEVICE_INFO stDeviceInfo = new GPNPSDK.ST_ALVEREN_DEVICE_INFO();
            stDeviceInfo.szDeviceName = "";
            // A non-zero handle means the login succeeded; IntPtr.Zero is treated as failure.
            IntPtr ptr = GPNPSDK.ALVEREN_SDK_Login(ref pstLoginInfo, ref stDeviceInfo);

            if (ptr != IntPtr.Zero)
            {
                int bufferSize = 0;
                // bufferSize is both the size of the allocated buffer and a by-ref argument the
                // SDK call can update. The unmanaged buffer is freed on both the success and the
                // failure branch below.
                bufferSize = Marshal.SizeOf(typeof(GPNPSDKBasic.ST_CFG_DEVICE_INFO));
                IntPtr buffer = Marshal.AllocHGlobal(bufferSize);
                long lRet = SDKUtil.ALVEREN_SDK_GetDeviceConfig(ptr, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_CFG_DEVICE_INFO, 0, buffer, bufferSize, ref bufferSize);

                if (lRet == 0)
                {
                    GPNPSDKBasic.ST_CFG_DEVICE_INFO ret = new GPNPSDKBasic.ST_CFG_DEVICE_INFO();
                    // The buffer is copied into a managed struct before it is freed on the next
                    // line, so the fields read afterwards do not touch freed memory.
                    ret = (GPNPSDKBasic.ST_CFG_DEVICE_INFO)Marshal.PtrToStructure(buffer, typeof(GPNPSDKBasic.ST_CFG_DEVICE_INFO));
                    Marshal.FreeHGlobal(buffer);

                    // A name the caller already set is kept; only an empty name is filled from the
                    // device, decoded by UTF8toANSI from UTF-8 bytes into GB2312 text with null
                    // characters removed.
                    if (string.IsNullOrEmpty(device.Name))
                    {
                        device.Name = ret.szDeviceName.UTF8toANSI();
                    }
                    // The device-reported ID replaces whatever Id the caller passed in, and this
                    // value becomes the key of both caches, so later lookups must use it.
                    device.Id = ret.szDeviceID;
                    device.MacAddr = ret.szMAC;
                    device.SzDeviceModel = ret.szDeviceModel;
                    device.SzFirmwareVersion = ret.szFirmwareVersion;
                    device.SzHardwareVersion = ret.szHardwareVersion;
                    // For example, "2019-03-05 10:00:00" becomes "2019-03-05". Text that cannot be
                    // parsed is kept as the device sent it, so the login still completes.
                    DateTime buildDate;
                    device.SzBuildDate = DateTime.TryParse(ret.szBuildDate, out buildDate) ? buildDate.ToString(CommonConst.DateFormat_YMD) : ret.szBuildDate;
                    device.SzAlgorithmVersion = ret.szAlgorithmVersion;

                    // The DeviceInfo record is cached before the handle; both use device.Id as
                    // key.
                    AddLoginDeviceDic(device);
                    AddLoginIdToCache(ptr, device.Id);
                    return true;
                }
                else
                {
                    // If the configuration read fails, the fresh session is logged out again and
                    // nothing is cached, so a failed read leaves no handle behind and the method
                    // returns false.
                    GPNPSDK.ALVEREN_SDK_Logout(ptr);

                    if (isShowTip)
                    {
                        MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("SuccessfulLoginGetInfoError")
                            + "{0}", lRet));
                    }
                    Marshal.FreeHGlobal(buffer);
                }
            }
            else if (isShowTip)
            {
                // A failed SDK login caches nothing and returns false; the tip only appears when
                // isShowTip is true.
                MessageBox.Show(ResourceUtil.GetResourceKey("LoginFailed"));
            }

            return false;
        }

        /// <summary>
        /// check if logged in
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="isShowTip"></param>
        /// <returns></returns>
        public static bool IsLoginDevice(string deviceId, bool isShowTip = true)
        {
            // Only the cache is consulted; the device itself is not contacted to confirm the
            // session.
            if (LoginUtil.GetLoginId(deviceId) == IntPtr.Zero)
            {
                if (isShowTip)
                {
                    MessageBox.Show(ResourceUtil.GetResourceKey("Unlogin"));
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Start pre initialization
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool BeginInitDevice(string id)
        {
            bool isOk = false;

            // IsLoginDevice is called with its default isShowTip, so an unlogged device shows the
            // "Unlogin" message before returning false.
            if (!IsLoginDevice(id))
            {
                return isOk;
            }

            GPNPSDKFaceAccess.ST_OPT_FACE_PREPARE stPrepare = new GPNPSDKFaceAccess.ST_OPT_FACE_PREPARE();
            int ptSize = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_PREPARE));
            // BeginInitDevice sends s32Value 1 and EndInitDevice sends 0 with the same
            // EN_OPT_FACE_PREPARE command; this value is the only difference between the two
            // methods.
            stPrepare.s32Value = 1;

            IntPtr pPrepare = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_PREPARE)));
            Marshal.StructureToPtr(stPrepare, pPrepare, true);

            // The handle is looked up again from the cache and ptSize is passed as the payload
            // length of the unmanaged struct.
            long lRet = SDKUtil.ALVEREN_SDK_Operate(LoginUtil.GetLoginId(id),
                                                 (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_PREPARE,
                                                 0,
                                                 pPrepare,
                                                 ptSize);
            if (lRet == 0)
            {
                isOk = true;
            }
            else
            {
                // A non-zero result is turned into readable text by ErroCodeUtil and shown, and
                // the method returns false.
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("StartPreoperationFailed_Reason") + "{0}",
                    ErroCodeUtil.GetErroInfoByCode(lRet)));
            }

            // The unmanaged copy is freed whether or not the operation succeeded.
            Marshal.FreeHGlobal(pPrepare);
            return isOk;
        }

        /// <summary>
        /// End Operation
        /// </summary>
        /// <returns></returns>
        public static bool EndInitDevice(string id)
        {
            bool isOk = false;

            // Same login check as BeginInitDevice, with the "Unlogin" message shown when the
            // device has no cached handle.
            if (!IsLoginDevice(id))
            {
                return isOk;
            }

            GPNPSDKFaceAccess.ST_OPT_FACE_PREPARE stPrepare = new GPNPSDKFaceAccess.ST_OPT_FACE_PREPARE();
            int ptSize = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_PREPARE));
            // Value 0 for the same face-prepare command that BeginInitDevice sends with 1.
            stPrepare.s32Value = 0;

            IntPtr pPrepare = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_PREPARE)));
            Marshal.StructureToPtr(stPrepare, pPrepare, true);

            long lRet = SDKUtil.ALVEREN_SDK_Operate(GetLoginId(id),
                                                (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_PREPARE,
                                                0,
                                                pPrepare,
                                                ptSize);
            if (lRet == 0)
            {
                isOk = true;
            }
            else
            {
                // A failure shows the decoded reason with the end-specific message; the buffer is
                // still freed and false returned.
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("EndPreoperationFailed_Reason") + "{0}",
                    ErroCodeUtil.GetErroInfoByCode(lRet)));
            }

            Marshal.FreeHGlobal(pPrepare);
            return isOk;
        }
    }
}
