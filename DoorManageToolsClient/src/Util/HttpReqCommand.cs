/*
 * Holds the string and integer constants used to build requests to the device over HTTP.
 * HttpReqCommand gives the command names, each with a basic_, gpacs_ or gpivs_ prefix.
 * HttpReqConst gives the HTTP method names, the Basic and Digest authentication scheme names, and
 * the success status code.
 */
namespace DoorManageToolsClient.Util
{
    public class HttpReqCommand
    {
        public const string Gpacs_Accessinfo = "gpacs_accessinfo";//开门简易认证方式获取配置参数
        public const string Basic_ImageInfo = "basic_imageinfo";//基本图片参数设置
        public const string Basic_VideoInfo = "basic_videoinfo";//基本视频参数设置
        public const string Basic_AudioInfo = "basic_audioinfo";//基本音频参数设置
        public const string Basic_DeviceInfo = "basic_deviceinfo";//获取设备信息
        public const string Basic_Network = "basic_network";//获取网络参数信息
        public const string Gpacs_Temperature = "gpacs_temperature";//体温测量
        public const string Gpacs_Servercfg = "gpacs_servercfg";
        public const string Basic_DeviceLanguage = "basic_devicelanguage";//设置设备语言
        public const string Basic_UserManage = "basic_usermanage";//用户操作
        /// <summary>
        /// These four values have no prefix. They are plain operation words that go with
        /// Basic_UserManage, not separate command strings.
        /// </summary>
        public const string Basic_UserManage_UserAdd = "useradd";//添加用户
        public const string Basic_UserManage_UserDelete = "userdelete";//删除用户
        public const string Basic_UserManage_UserModify = "usermodify";//修改用户
        public const string Basic_UserManage_UserList = "userlist";//获取用户列表接口	

        public const string Basic_DateTime = "basic_datetime"; //时间日期参数设置

        public const string Gpacs_RecordParam = "gpacs_recordparam";//通行记录参数设置
        public const string Gpacs_AccessIOCtl = "gpacs_accessioctl";//激活门口状态
        public const string Basic_Reboot = "basic_reboot";//重启设备
        public const string Basic_Reset = "basic_reset";//初始化设备

        public const string Gpivs_RecordDelete = "gpivs_recorddelete";//删除通行记录

    }

    public class HttpReqConst
    {
        public const string FunctionPut = "PUT";
        public const string FunctionGet = "GET";
        public const string FunctionPost = "POST";

        /// <summary>
        /// Basic and Digest are the standard HTTP authentication scheme names, spelled with a
        /// leading capital as they appear in Authorization headers.
        /// </summary>
        public const string TypeBasic = "Basic";
        public const string TypeDigest = "Digest";

        /// <summary>
        /// 200 is the HTTP OK status. Any other status code does not equal this constant.
        /// </summary>
        public const int StateCodeSuccess = 200;
    }
}
