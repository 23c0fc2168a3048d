namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 设备语言 (basic_devicelanguage)
    /// </summary>
    public class SetDeviceLangParamInfoReq : HttpBaseInfoReq
    {
        public int DeviceLanguage { get; set; }
    }

    public class GetDeviceLangParamInfoRes : HttpBaseInfoRes
    {
        public int DeviceLanguage { get; set; }
    }
}
