using System.Collections.Generic;

namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 图像参数 (basic_imageinfo)
    /// </summary>
    public class SetDeviceImageParamInfoReq : HttpBaseInfoReq
    {
        public string Powerline { get; set; }
        public int CaptureWidth { get; set; }
        public int CaptureHeight { get; set; }
        public bool Mirror { get; set; }
        public bool Flip { get; set; }
        public int Contrast { get; set; }
        public int Brightness { get; set; }
        public int Saturation { get; set; }
        public int Hue { get; set; }
        public int Sharpness { get; set; }
        public string IRcut { get; set; }
        public bool IRcutDayTimeEnable { get; set; }
        /// <summary> 日间时段 [开始, 结束], 当天秒数 </summary>
        public List<int> IRcutDayTime { get; set; } = new List<int>();
        public int IRcutSensitivity { get; set; }
        public bool OverLight { get; set; }
        public int ThreeDnr { get; set; }
        public string Awb { get; set; }
        public bool WDR { get; set; }
        public int WDRvalue { get; set; }
        public int ImageStyle { get; set; }
        public int BackRate { get; set; }
        public string ShutterSpeed { get; set; }
        public int DigitalNR { get; set; }
        public int DigitalNRLevel { get; set; }
        public int TmprFltNRLevel { get; set; }
        public int SpatiaFltNRLevel { get; set; }
        public int BackLightRegion { get; set; }
    }

    /// <summary>
    /// 图像参数的返回实体, with the choices the device offers
    /// </summary>
    public class DeviceImageParamInfoRes : HttpBaseInfoRes
    {
        public string Powerline { get; set; }
        public List<string> Powerlineoption { get; set; }
        public int CaptureWidth { get; set; }
        public int CaptureHeight { get; set; }
        public bool Mirror { get; set; }
        public bool Flip { get; set; }
        public int Contrast { get; set; }
        public int Brightness { get; set; }
        public int Saturation { get; set; }
        public int Hue { get; set; }
        public int Sharpness { get; set; }
        public string IRcut { get; set; }
        public List<string> IRcutoption { get; set; }
        public bool IRcutDayTimeEnable { get; set; }
        public List<int> IRcutDayTime { get; set; }
        public int IRcutSensitivity { get; set; }
        public bool OverLight { get; set; }
        public int ThreeDnr { get; set; }
        public string Awb { get; set; }
        public List<string> Awboption { get; set; }
        public bool WDR { get; set; }
        public int WDRvalue { get; set; }
        public int ImageStyle { get; set; }
        public int BackRate { get; set; }
        public string ShutterSpeed { get; set; }
        public int DigitalNR { get; set; }
        public int DigitalNRLevel { get; set; }
        public int TmprFltNRLevel { get; set; }
        public int SpatiaFltNRLevel { get; set; }
        public int BackLightRegion { get; set; }
    }
}
