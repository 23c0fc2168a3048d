using Newtonsoft.Json;
using System.Collections.Generic;

namespace DoorManageToolsClient.Entity
{
    /// <summary>
    /// 门禁参数的返回实体 (gpacs_accessinfo); integer flags are 0 / 1, the others EN_ACCESS_* values
    /// </summary>
    public class DeviceManageInfoRes : HttpBaseInfoRes
    {
        public int OpenWay { get; set; }
        public int DoorContact { get; set; }
        public int OpenDelay { get; set; }
        public int DoorAct { get; set; }
        public Wiegand Wiegand { get; set; }
        public AlarmIn AlarmIn { get; set; }
        public ScreenProtection ScreenProtection { get; set; }
        public ScreenOff ScreenOff { get; set; }
        public Display Display { get; set; }
        public Recognition Recognition { get; set; }
        public int TimeStrategy { get; set; }
        public Filllight Filllight { get; set; }
        public List<TimeSection> TimeSection { get; set; }
    }

    /// <summary>
    /// 设置门禁参数 (gpacs_accessinfo); every part is created here, ready to be filled
    /// </summary>
    public class SetDeviceManageInfoReq : HttpBaseInfoReq
    {
        public int OpenWay { get; set; }
        public int DoorContact { get; set; }
        public int OpenDelay { get; set; }
        public int DoorAct { get; set; }
        public Wiegand Wiegand { get; set; } = new Wiegand();
        public AlarmIn AlarmIn { get; set; } = new AlarmIn();
        public ScreenProtection ScreenProtection { get; set; } = new ScreenProtection();
        public ScreenOff ScreenOff { get; set; } = new ScreenOff();
        public Display Display { get; set; } = new Display();
        public Recognition Recognition { get; set; } = new Recognition();
        public int TimeStrategy { get; set; }
        public Filllight Filllight { get; set; } = new Filllight();
        public List<TimeSection> TimeSection { get; set; } = new List<TimeSection>();
    }

    public class Wiegand
    {
        public int Mode { get; set; }
        public int Type { get; set; }
        public int Data { get; set; }
    }

    /// <summary> 报警输入 </summary>
    public class AlarmIn
    {
        public int Enable { get; set; }
        public int Status { get; set; }
        public LinkageDoor LinkageDoor { get; set; } = new LinkageDoor();
        public int AlarmLog { get; set; }
    }

    /// <summary> 报警联动开门 </summary>
    public class LinkageDoor
    {
        public int Enable { get; set; }
        public int Operation { get; set; }
    }

    /// <summary>
    /// 屏保; the device reports PicturePath, a new picture goes out as Base64 in Picture with its
    /// size in PictureSize (-1 none, 0 unchanged)
    /// </summary>
    public class ScreenProtection
    {
        public int Time { get; set; }
        public string Text { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PicturePath { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Picture { get; set; }
        public int PictureSize { get; set; }
    }

    /// <summary> 息屏 </summary>
    public class ScreenOff
    {
        public int Time { get; set; }
        public int Backlight { get; set; }
    }

    /// <summary>
    /// 显示; the logo follows the same rule as the screen saver picture
    /// </summary>
    public class Display
    {
        public int Time { get; set; }
        public int Photo { get; set; }
        public int Name { get; set; }
        public int Id { get; set; }
        public int IP { get; set; }
        public int Mask { get; set; }
        public int QrCode { get; set; }
        public string SuccessText { get; set; }
        public string FailureText { get; set; }
        public int SuccessVoice { get; set; }
        public int FailureVoice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string LogoPath { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Logo { get; set; }
        public int LogoSize { get; set; }
    }

    /// <summary> 识别 </summary>
    public class Recognition
    {
        public float Distance { get; set; }
        public int Interval { get; set; }
        public int Threshold { get; set; }
        public LivingBody LivingBody { get; set; } = new LivingBody();
    }

    /// <summary> 活体检测 </summary>
    public class LivingBody
    {
        public int WhiteLight { get; set; }
        public int Infrared { get; set; }
    }

    /// <summary> 补光灯 </summary>
    public class Filllight
    {
        public int Time { get; set; }
        public int Brightness { get; set; }
    }

    /// <summary> 时间段, HH:mm:ss </summary>
    public class TimeSection
    {
        public string Start { get; set; }
        public string Stop { get; set; }
    }
}
