using DoorManageToolsClient.Entity;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;

namespace DoorManageToolsClient.Util
{
    public static class CommonUtil
    {
        /// <summary> 导出时每条记录(含图片)预留的空间, the largest face image </summary>
        private const long BytesPerRecord = netsdk.GPNPSDKFaceAccess.ALVEREN_ACCESS_FACE_IMAGE_MAX;

        /// <summary>
        /// Shows the text of key followed by content.
        /// </summary>
        public static void ShowBox(string key, string content = "")
        {
            MessageBox.Show(ResourceUtil.GetResourceKey(key) + content);
        }

        public static bool GetIsChecked(bool? isChecked)
        {
            return isChecked == true;
        }

        public static int GetIsCheckedToInt(bool? isChecked)
        {
            return isChecked == true ? 1 : 0;
        }

        public static bool GetIntToBool(int value)
        {
            return value != 0;
        }

        /// <summary>
        /// True, after showing the tip of tipKey, when value is empty.
        /// </summary>
        public static bool IsNullOrEmpty(string value, string tipKey)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                ShowBox(tipKey);
                return true;
            }
            return false;
        }

        /// <summary> 设备HTTP请求的认证信息 </summary>
        public static AuthorizationBase GetAuthorization(string account, string pwd)
        {
            return new AuthorizationBase(account, pwd);
        }

        /// <summary> 程序文件版本 </summary>
        public static string AssemblyFileVersion()
        {
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        }

        /// <summary>
        /// False, after a tip, when the drive of path has less free space than count records with
        /// their images can take.
        /// </summary>
        public static bool CheckDiskSpace(int count, string path)
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
            if (drive.AvailableFreeSpace < count * BytesPerRecord)
            {
                ShowBox("DiskSpaceNotEnough");
                return false;
            }
            return true;
        }
    }
}
