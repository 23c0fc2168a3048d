using System.Collections.Generic;

namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 读取视频参数 (basic_videoinfo) of one channel
    /// </summary>
    public class GetDeviceVideoParamInfoReq : HttpBaseInfoReq
    {
        public string ChannelId { get; set; }
    }

    /// <summary>
    /// 视频参数的返回实体
    /// </summary>
    public class DeviceVideoParamInfoRes : HttpBaseInfoRes
    {
        public Property Property { get; set; }
    }

    /// <summary>
    /// 通道视频参数, with the choices the device offers
    /// </summary>
    public class Property
    {
        public string ChannelId { get; set; }
        public string CodeType { get; set; }
        public List<string> CodeTypeoption { get; set; }
        public string EncodeProfile { get; set; }
        public List<string> EncodeProfileoption { get; set; }
        public int FrameRate { get; set; }
        public int Bitrate { get; set; }
        public string BitrateType { get; set; }
        public List<string> BitrateTypeoption { get; set; }
        public string Resolution { get; set; }
        public List<string> Resolutionoption { get; set; }
        public int FrameGOP { get; set; }
        public int KeyFrameInterval { get; set; }
        public int Quality { get; set; }
    }

    /// <summary>
    /// 设置视频参数 (basic_videoinfo)
    /// </summary>
    public class SetDeviceVideoParamInfoReq : HttpBaseInfoReq
    {
        public string ChannelId { get; set; }
        public string CodeType { get; set; }
        public string EncodeProfile { get; set; }
        public int FrameRate { get; set; }
        public int Bitrate { get; set; }
        public string BitrateType { get; set; }
        public string resolution { get; set; }
        public int FrameGOP { get; set; }
        public int KeyFrameInterval { get; set; }
        public int Quality { get; set; }
    }
}
