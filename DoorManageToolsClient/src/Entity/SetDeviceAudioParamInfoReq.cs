namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 设置音频参数 (basic_audioinfo)
    /// </summary>
    public class SetDeviceAudioParamInfoReq : HttpBaseInfoReq
    {
        public string AudioType { get; set; }
        public string AudioInputType { get; set; }
        public int sampleRate { get; set; }
        public int Volumein { get; set; }
        public int Volumeout { get; set; }
    }
}
