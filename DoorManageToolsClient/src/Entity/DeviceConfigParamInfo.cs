namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 重启设备 (basic_reboot)
    /// </summary>
    public class SetDeviceRebootParamInfoReq : HttpBaseInfoReq
    {
    }

    /// <summary>
    /// 远程开门 (gpacs_accessioctl)
    /// </summary>
    public class SetDeviceOpenParamInfoReq : HttpBaseInfoReq
    {
    }

    /// <summary>
    /// 时间日期参数的返回实体 (basic_datetime)
    /// </summary>
    public class GetDeviceDateTimeParamInfoRes : HttpBaseInfoRes
    {
        /// <summary> "true" / "false" </summary>
        public string NTPEnable { get; set; }
        public string NTPServer { get; set; }
        public int NTPPort { get; set; }
        public int NTPInterval { get; set; }
    }

    /// <summary>
    /// 设置时间日期参数 (basic_datetime)
    /// </summary>
    public class SetDeviceDateTimeParamInfoReq : HttpBaseInfoReq
    {
        /// <summary> yyyy-MM-ddTHH:mm:sszzz </summary>
        public string DateTime { get; set; }
        /// <summary> "true" / "false" </summary>
        public string NTPEnable { get; set; }
        public string NTPServer { get; set; }
        public string NTPServerIP { get; set; }
        public int NTPPort { get; set; }
        public int NTPInterval { get; set; }
    }
}
