using System;
using System.Runtime.InteropServices;

namespace netsdk
{
    /// <summary>
    /// Managed mirrors of the terminal's native access-control structures. Every type with
    /// LayoutKind.Sequential and Pack = 1 is copied byte for byte with no padding, so field order,
    /// field types and every SizeConst must match the native definition exactly. Adding, removing
    /// or reordering a field shifts every field after it.
    /// </summary>
    public class GPNPSDKFaceAccess
    {
        #region 常量

        /// <summary> 人脸图片最大 128K</summary>
        public const int ALVEREN_ACCESS_FACE_IMAGE_MAX = (1024 * 128);

        /// <summary> 人脸询数据结构返回列表最大长度 </summary>
        public const int ALVEREN_FACE_INFO_LIST_OUT_MAX = 500;

        /// <summary> 人脸导入删除的列表最大值 </summary>
        public const int ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX = 100;

        /// <summary> 时间列表最大值 </summary>
        public const int ALVEREN_ACCESS_TIMESEC_LIST_MAX = 128;

        /// <summary> 假日最大值 </summary>
        public const int ALVEREN_ACCESS_HOLIDAY_MAX = 366;

        /// <summary> 语音文字最大值 </summary>
        public const int ALVEREN_ACCESS_CUSTOM_MAX = 1024;

        /// <summary> 图片最大值 </summary>
        public const int ALVEREN_ACCESS_PIC_MAX = (1024 * 1024 * 7);

        /// <summary> 门禁时段命令, 与 EN_ALVEREN_SDK_CFG_COMMAND 同值 </summary>
        public const int ALVEREN_FACEACCESS_CMD_ACCESS_TIME_ADD = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_ACCESS_TIMESEC_ADD;
        public const int ALVEREN_FACEACCESS_CMD_ACCESS_TIME_DEL = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_ACCESS_TIMESEC_DELETE;
        public const int ALVEREN_FACEACCESS_CMD_ACCESS_TIME_SET = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_ACCESS_TIMESEC_UPDATE;
        public const int ALVEREN_FACEACCESS_CMD_ACCESS_TIME_COUNT = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_ACCESS_TIMESEC_COUNT;
        /// <summary> 载荷为 ST_OPT_ACCESS_TIMESEC_LIST </summary>
        public const int ALVEREN_FACEACCESS_CMD_ACCESS_TIME_GET = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_ACCESS_TIMESEC_LIST;


        #endregion

        #region 枚举

        /// <summary> 门禁节假日命令, 与 EN_ALVEREN_SDK_CFG_COMMAND 同值 </summary>
        public enum EmALVERENAccess
        {
            EMGPNPHOLIDAYSETCFG = GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_ACCESS_HOLIDAY_UPDATE,
            EMGPNPHOLIDAYGETCFG = GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_ACCESS_HOLIDAY_INFO,
            EMGPNPHOLIDAYSETCLEAR = GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_ACCESS_HOLIDAY_CLEAN,
        };

        /// <summary> 门禁参数－常闭、常开和自动类型</summary>
        public enum EN_ACCESS_DOOR_STATUS
        {
            /// <summary> 常开</summary>
            EN_ACCESS_DOOR_STATUS_OPEN = 0,
            /// <summary> 常闭</summary>
            EN_ACCESS_DOOR_STATUS_CLOSE = 1,
            /// <summary> 自动</summary>
            EN_ACCESS_DOOR_STATUS_AUTO = 2
        };

        /// <summary> 门禁参数－人脸识别失败语音</summary>
        public enum EN_ACCESS_FAILURE_VOICE
        {
            /// <summary>未注册人员请戴口罩通行</summary>
            EN_ACCESS_VOICE_UNREGISTERED = 0,
            /// <summary>未注册人员请到保安室办理</summary>
            EN_ACCESS_VOICE_UNREGISTERED1 = 1
        };

        /// <summary> 开门方式</summary>
        public enum EN_ACCESS_OPEN_WAY
        {
            /// <summary> 人脸</summary>
            EN_ACCESS_OPEN_WAY_FACEONLY = 0,
            /// <summary> 人脸或卡</summary>
            EN_ACCESS_OPEN_WAY_FACEORCARD = 1,
            /// <summary> 人脸和卡</summary>
            EN_ACCESS_OPEN_WAY_FACEANDCARD = 2
        };

        /// <summary> 语音提示模式类型</summary>
        public enum EN_ACCESS_PROMPT_TYPE
        {
            /// <summary> 内容提示</summary>
            EN_ACCESS_PROMPT_CONTENT = 0,
            /// <summary> 路径提示</summary>
            EN_ACCESS_PROMPT_PATH = 1,
            /// <summary> 随机提示</summary>
            EN_ACCESS_PROMPT_WELCOME = 2
        };

        /// <summary> 门禁参数－人脸识别语音成功语音</summary>
        public enum EN_ACCESS_SUCCESS_VOICE
        {
            /// <summary> 欢迎</summary>
            EN_ACCESS_VOICE_WELCOME = 0,
            /// <summary> 识别成功</summary>
            EN_ACCESS_VOICE_DISCERN = 1,
            /// <summary> 签到成功</summary>
            EN_ACCESS_VOICE_CHECKIN = 2,
            /// <summary> 通过</summary>
            EN_ACCESS_VOICE_PASS = 3
        };

        /// <summary> 测温温温度类型</summary>
        public enum EN_ACCESS_TEMPERATURE_TYPE
        {
            /// <summary> 摄氏度</summary>
            EN_ACCESS_TEMPERATURE_CELSIUS = 0,
            /// <summary> 华氏度</summary>
            EN_ACCESS_TEMPERATURE_FAHRENHEIT = 1
        };

        /// <summary> 测温报警类型</summary>
        public enum EN_ACCESS_TEMP_ALARM_TYPE
        {
            /// <summary> 默认</summary>
            EN_ACCESS_TEMP_ALARM_DEFAULT = 0,
        };

        /// <summary> 时间考勤策略</summary>
        public enum EN_ACCESS_TIME_SCHEDULE
        {
            /// <summary> 全天制</summary>
            EN_ACCESS_TIME_STRATEGY_ALLDAY = 0,
            /// <summary> 分段制</summary>
            EN_ACCESS_TIME_STRATEGY_SECTION = 1,
        };

        /// <summary> 门禁参数－韦根输出类型</summary>
        public enum EN_ACCESS_WIEGAND_DATA
        {
            /// <summary> ID号</summary>
            EN_ACCESS_WIEGAND_DATA_ID = 0
        };

        /// <summary> 韦根方式</summary>
        public enum EN_ACCESS_WIEGAND_MODE
        {
            /// <summary> 输入</summary>
            EN_ACCESS_WIEGAND_MODE_INPUT = 0,
            /// <summary> 输出</summary>
            EN_ACCESS_WIEGAND_MODE_OUTPUT = 1
        };

        /// <summary> 门禁参数－韦根类型</summary>
        public enum EN_ACCESS_WIEGAND_TYPE
        {
            /// <summary> 26位</summary>
            EN_ACCESS_WIEGAND_TYPE_26 = 0,
            /// <summary> 34位</summary>
            EN_ACCESS_WIEGAND_TYPE_34 = 1,
            /// <summary> 37位</summary>
            EN_ACCESS_WIEGAND_TYPE_37 = 2
        };

        /// <summary> 测温工作模式</summary>
        public enum EN_ACCESS_WORKMODE_MODE
        {
            /// <summary> 无接触测温模式</summary>
            EN_ACCESS_WORKMODE_NORTHERMOMETRY = 0,
            /// <summary> 人脸+测温模式</summary>
            EN_ACCESS_WORKMODE_FACEANDTHERMOMETRY = 1,
            /// <summary> 三防+测温模式</summary>
            EN_ACCESS_WORKMODE_SANPANDTHERMOMETRY = 2,
            /// <summary> 边界值 </summary>
            EN_ACCESS_WORKMODE_BUTT
        }

        /// <summary> 人脸记录删除的类型 </summary>
        public enum EN_OPT_FACE_REC_DELETE_TYPE
        {
            /// <summary> 删除全部 </summary>
            EN_FACE_REC_DELETE_TYPE_ALL = 1,
            /// <summary> 通过条件删除 </summary>
            EN_FACE_REC_DELETE_TYPE_CONDITION = 2,
        };
        #endregion


        #region 结构体 常规
        /// <summary>
        /// Layout of the name buffer used when deleting face records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _ST_OPT_FACE_REC_DELETE
        {
            /// <summary>
            /// Holds EN_FACE_REC_DELETE_TYPE_ALL (1) or EN_FACE_REC_DELETE_TYPE_CONDITION (2). Zero
            /// is not a member, so a default-constructed struct carries no valid delete type.
            /// </summary>
            public EN_OPT_FACE_REC_DELETE_TYPE enDelType;

            /// <summary> 姓名 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szName;

        }

        /// <summary> 门禁参数－声光报警输入端属性</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_ALARMIN
        {
            /// <summary> 报警输入开关</summary>
            public bool u32Enable;
            /// <summary> 报警输入状态</summary>
            public EN_ACCESS_DOOR_STATUS enStatus;
            /// <summary> 开门继电器联动参数</summary>
            public ST_ACCESS_LINKAGE_DOOR stLinkageDoor;
            /// <summary> 报警日志使能</summary>
            public bool u32AlarmLogEnable;
        }

        /// <summary> 门禁参数－补光灯参数</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_FILLLIGHT
        {
            /// <summary> 持续时间，单位为秒，0 不启用补光灯</summary>
            public uint u32Time;
            /// <summary> 亮度百分比，范围[0,100]</summary>
            public uint u32Brightness;
        }

        /// <summary> 门禁参数－开门继电器联动参数</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_LINKAGE_DOOR
        {
            /// <summary> 是否开启</summary>
            public bool u32Enable;
            /// <summary> 操作方式 (外挂报警参数有效)</summary>
            public EN_ACCESS_DOOR_STATUS enOperate;
        }

        /// <summary>  门禁参数－活体检测使能</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_LIVING_BODY
        {
            /// <summary> 开启白光活体检测</summary>
            public bool bWhiteLight;
            /// <summary> 开启红外活体检测</summary>
            public bool bInfrared;
        }

        /// <summary> 门禁参数－屏幕显示</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_DISPLAY
        {
            /// <summary> 显示时间</summary>
            public bool bTimeEnable;
            /// <summary> 识别成功显示文字</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_TIMESEC_LIST_MAX)]
            public byte[] szSuccessText;
            /// <summary> 识别失败显示文字</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_TIMESEC_LIST_MAX)]
            public byte[] szFailureText;
            /// <summary> 识别成功语音</summary>
            public EN_ACCESS_SUCCESS_VOICE enSuccessVoice;
            /// <summary> 识别失败语音</summary>
            public EN_ACCESS_FAILURE_VOICE enFailureVoice;
            /// <summary> 显示姓名</summary>
            public bool bNameEnable;
            /// <summary> 显示ID</summary>
            public bool bIdEnable;
            /// <summary> 显示照片</summary>
            public bool bPhotoEnable;
            /// <summary> 显示IP</summary>
            public bool bIPEnable;
            /// <summary> 口罩检测</summary>
            public bool bMaskEnable;
            /// <summary> 显示二维码</summary>
            public bool bQrCodeEnable;
            /// <summary> Logo图片大小 </summary>
            public Int32 s32LogoSize;
            /// <summary> Logo图片 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_PIC_MAX)]
            public byte[] szLogo;

            /// <summary>
            /// Fixed-size ByValArray fields must hold an array of at least SizeConst elements
            /// before the struct is marshalled to native code. A fresh struct has them null and
            /// cannot be sent until this runs.
            /// </summary>
            public void Init()
            {
                // The success and failure texts are 128-byte buffers
                // (ALVEREN_ACCESS_TIMESEC_LIST_MAX), so any text written here must fit in 128
                // bytes.
                szSuccessText = new byte[ALVEREN_ACCESS_TIMESEC_LIST_MAX];
                szFailureText = new byte[ALVEREN_ACCESS_TIMESEC_LIST_MAX];
                // This allocates 7 MB (1024 * 1024 * 7 = 7,340,032 bytes) per call. s32LogoSize
                // tells how many of those bytes hold the logo.
                szLogo = new byte[ALVEREN_ACCESS_PIC_MAX];
            }
        }

        /// <summary> 门禁参数－语音提示模式</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_PROMPT
        {
            /// <summary> 备案人员提示语音</summary>
            public ST_ACCESS_PROMPT_INFO stInsider;
            /// <summary> 陌生人提示语音</summary>
            public ST_ACCESS_PROMPT_INFO stStranger;
        }

        /// <summary>
        /// One text or voice prompt entry. s32CustomSize gives how many bytes of szCustom are
        /// meaningful, so it should not exceed 1024.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_PROMPT_CFG
        {
            /// <summary> 模式类型 </summary>
            public EN_ACCESS_PROMPT_TYPE enDefault;
            /// <summary> 有效数据大小 </summary>
            public Int32 s32CustomSize;
            /// <summary> 内容 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_CUSTOM_MAX)]
            public byte[] szCustom;

            /// <summary>
            /// ST_ACCESS_PROMPT nests this struct four times, through stInsider and stStranger,
            /// each with stText and stVoice. Because these are value-type fields, each copy must be
            /// initialised through its own field path, not through a local copy.
            /// </summary>
            public void Init()
            {
                // Allocates 1024 bytes (ALVEREN_ACCESS_CUSTOM_MAX), the length the marshaller
                // expects for szCustom.
                szCustom = new byte[ALVEREN_ACCESS_CUSTOM_MAX];
            }

        }

        /// <summary> 语音提示内容 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_PROMPT_INFO
        {
            /// <summary> 文字内容 </summary>
            public ST_ACCESS_PROMPT_CFG stText;
            /// <summary> 语音内容 </summary>
            public ST_ACCESS_PROMPT_CFG stVoice;
        }

        /// <summary> 门禁参数－识别</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_RECOGNITION
        {
            /// <summary> 检测距离 单位cm范围[50,120]</summary>
            public float fDistance;
            /// <summary> 检测时间间隔 单位s 范围[2,10]</summary>
            public uint u32Interval;
            /// <summary> 人脸识别阈值 范围[60,90]</summary>
            public uint u32Threshold;
            /// <summary> 活体检测使能 开关控制</summary>
            public ST_ACCESS_LIVING_BODY stLivingBody;
        }

        /// <summary> 门禁参数－屏幕保护</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_SCREEN_PROTECTION
        {
            /// <summary> 屏幕保护时间，单位为秒，0 不启用白屏保护</summary>
            public uint u32Time;
            /// <summary> 屏幕保护显示文字，格式: 一级字体号 + 二级字体号 + 颜色 + X 坐标 + Y 坐标 + 字符长度 + 字符</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_TIMESEC_LIST_MAX)]
            public byte[] szText;
            /// <summary> 进入屏幕保护时的显示图片大小 </summary>
            public Int32 s32PicSize;
            /// <summary> 保护图片 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_PIC_MAX)]
            public byte[] szPicture;

            /// <summary>
            /// Allocates both buffers needed before marshalling. szPicture alone is 7,340,032
            /// bytes, and s32PicSize gives how much of it holds the picture.
            /// </summary>
            public void Init()
            {
                // szText is 128 bytes. The format described on the field, font numbers, colour,
                // coordinates, length and characters, has to fit inside it.
                szText = new byte[ALVEREN_ACCESS_TIMESEC_LIST_MAX];
                szPicture = new byte[ALVEREN_ACCESS_PIC_MAX];
            }
        }

        /// <summary> 门禁参数－黑屏</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_SCREEN_OFF
        {
            /// <summary> 屏幕保护时间，0为不启用黑屏，单位为秒 </summary>
            public uint u32Time;
            /// <summary> 背光亮度 范围[0,100] </summary>
            public uint u32Backlight;
        }

        /// <summary> 门禁参数－韦根</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ACCESS_WIEGAND
        {
            /// <summary> 韦根输入输出类型 </summary>
            public EN_ACCESS_WIEGAND_MODE enMode;
            /// <summary> 韦根协议类型 </summary>
            public EN_ACCESS_WIEGAND_TYPE enType;
            /// <summary> 韦根数据类型 </summary>
            public EN_ACCESS_WIEGAND_DATA enData;
        }

        /// <summary> 门禁参数</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_CFG_ACCESS
        {
            /// <summary> 开门方式过滤按位进行[bit0--bit1],最右边的bit0为起始位</summary>
            public EN_ACCESS_OPEN_WAY enOpenWay;
            /// <summary> 门磁参数(false--常开 true--常闭)</summary>
            public bool bDoorContact;
            /// <summary> 开门延时时间 单位/秒</summary>
            public uint u32OpenDelay;
            /// <summary> 开门方式</summary>
            public EN_ACCESS_DOOR_STATUS enDoorAct;
            /// <summary> 时间考勤策略</summary>
            public EN_ACCESS_TIME_SCHEDULE enTimeSchedule;
            /// <summary> 考勤时间段个数,全天制为1</summary>
            public uint u32TimeScheduleNum;
            /// <summary> 考勤时间段 上限为24个时间段 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public ST_ALVEREN_ACCESS_TIME_SECTION[] stTimeSchedule;
            /// <summary> 门禁参数－韦根</summary>
            public ST_ACCESS_WIEGAND stWiegand;
            /// <summary> 门禁参数－声光报警输入端属性</summary>
            public ST_ACCESS_ALARMIN stAlarmIn;
            /// <summary> 门禁参数－屏幕显示</summary>
            public ST_ACCESS_DISPLAY stDisplay;
            /// <summary> 门禁参数－语音提示模式</summary>
            public ST_ACCESS_PROMPT stPrompt;
            /// <summary> 门禁参数－识别</summary>
            public ST_ACCESS_RECOGNITION stRecognition;
            /// <summary> 门禁参数－屏幕保护 </summary>
            public ST_ACCESS_SCREEN_PROTECTION stScreenProtection;
            /// <summary> 门禁参数－黑屏 </summary>
            public ST_ACCESS_SCREEN_OFF stScreenOff;
            /// <summary> 门禁参数－补光灯参数 </summary>
            public ST_ACCESS_FILLLIGHT stFillLight;
        }

        /// <summary> 记录保存参数 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_CFG_ACCESS_RECORDPARAM
        {
            /// <summary> 是否开启允许自动删除 </summary>
            public bool bDeleteEnable;
            /// <summary> 自动删除开启后可存储的记录时间 </summary>
            public uint u32DeleteTime;
            /// <summary> 记录显示体温 </summary>
            public bool bTempDisp;
            /// <summary> 抓拍小图 </summary>
            public bool bSnapshotEnable;
        }

        /// <summary> 门禁参数－服务器参数 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_CFG_ACCESS_SERVER
        {
            /// <summary> 服务器IP </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public string szServerIP;
            /// <summary> 服务器端口 </summary>
            public UInt16 u16ServerPort;
            /// <summary> 登陆口令 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
            public string szPwdLogin;
            /// <summary> 密钥 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
            public string szPwdKey;
            /// <summary> 授权口令 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
            public string szPwdAuthorization;
            /// <summary> 模块维护口令 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
            public string szModuleCode;
        }


        /// <summary> 门禁参数－测温</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_CFG_ACCESS_TEMPERATURE
        {
            /// <summary> 报警阈值 范围[35.6,42]</summary>
            public float fAlarmValue;
            /// <summary> 预警阈值 范围[35.3,38]</summary>
            public float fWarningValue;
            /// <summary> 报警类型</summary>
            public EN_ACCESS_TEMP_ALARM_TYPE enAlarmType;
            /// <summary> 预警类型</summary>
            public EN_ACCESS_TEMP_ALARM_TYPE enWarningType;
            /// <summary> 工作模式</summary>
            public EN_ACCESS_WORKMODE_MODE enWorkMode;
            /// <summary> 温差补偿值 范围[-10,10]</summary>
            public float fTempMigrationValue;
            /// <summary> 有效值 范围[0,38] </summary>
            public float fInvalidValue;
            /// <summary> 温度类型 </summary>
            public EN_ACCESS_TEMPERATURE_TYPE enTempType;
            /// <summary> 人脸+测温检测使能 </summary>
            public bool bFaceEnable;
            /// <summary> 测温使能 </summary>
            public bool bThermometryEnable;
            /// <summary> 测温点标记使能 </summary>
            public bool bMarkEnable;
        }

        /// <summary> 日期时间段</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ALVEREN_ACCESS_DATETIME_SECTION
        {
            /// <summary> 开始时间 </summary>
            public GPNPSDKDefine.ST_ALVEREN_SDK_DATE stStartDateTime;
            /// <summary> 结束时间 </summary>
            public GPNPSDKDefine.ST_ALVEREN_SDK_DATE stEndDateTime;
        }

        /// <summary> 时间段</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ALVEREN_ACCESS_TIME_SECTION
        {
            /// <summary> 开始时间 </summary>
            public GPNPSDKDefine.ST_ALVEREN_SDK_TIME stStartTime;
            /// <summary> 结束时间 </summary>
            public GPNPSDKDefine.ST_ALVEREN_SDK_TIME stEndTime;
        }


        #endregion

        #region  结构体 业务

        /// <summary> 门禁IO控制 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_ACCESS_IOCTL
        {
            /// <summary> IO编号，1是输入IO，2是输出IO，3蜂鸣器 下发四是开启门禁，五是报警输入，六是关闭报警输入</summary>
            public int s32IONum;
            /// <summary> 动作，取值0或1，0是关闭，1表示输出状态（如果是蜂鸣器则是开启5s）,2代表临时状态，此状态主要用于打开门禁电锁（不保存到配置文件) </summary>
            public int s32Value;
            /// <summary> 临时状态的延迟时间//单位为秒，最大值500ms，目前主要用于打开门禁电锁</summary>
            public int s32Delay;
        }

        /// <summary>
        /// Count pair for time sections. u32MaxQueryCount is the most entries one list request can
        /// return.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_ACCESS_TIMESEC_COUNT
        {
            /// <summary> 时间段数量 </summary>
            public UInt32 u32Count;	
            /// <summary> 最大可查询数量 </summary>
            public UInt32 u32MaxQueryCount;	
        }
        

        /// <summary> 时间段定义</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_ACCESS_TIMESEC_DATA
        {
            /// <summary> 时间段ID </summary>
            public UInt32 u32TimeSecID;
            /// <summary> 时间段名称 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szName;
            /// <summary> 卡类型数目 </summary>
            public UInt32 u32Number;
            /// <summary> 时间定义 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public ST_ALVEREN_ACCESS_TIME_SECTION[] stOnedayTimeSec;
            /// <summary> 日期定义类型 </summary>
            public int s32DateType;
            /// <summary> 记录类型（打卡类型，开门类型） </summary>
            public int s32RecordType;
            /// <summary> 日期定义个数 </summary>
            public int s32DateTimeSecNumber;
            /// <summary> 日期定义定义 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public ST_ALVEREN_ACCESS_DATETIME_SECTION[] stDateTimeSec;

            /// <summary>
            /// All three arrays must be exactly allocated before marshalling, to 64 bytes, 24
            /// sections and 3 date ranges. s32DateTimeSecNumber and u32Number say how many entries
            /// are actually in use.
            /// </summary>
            public void Init()
            {
                szName = new byte[64];
                // At most 24 daily time sections, the same limit as ST_CFG_ACCESS.stTimeSchedule.
                stOnedayTimeSec = new ST_ALVEREN_ACCESS_TIME_SECTION[24];
                // At most 3 date ranges per time section.
                stDateTimeSec = new ST_ALVEREN_ACCESS_DATETIME_SECTION[3];
            }
        }
        /// <summary>
        /// This struct has no StructLayout attribute, but C# structs default to sequential layout.
        /// Pack is left at the default here, unlike its neighbours.
        /// </summary>
        public struct ST_OPT_ACCESS_TIMESEC_INFO
        {
            /// <summary> 时间段ID </summary>
            public UInt32 u32TimeSecID;
            /// <summary> 时间段详情 </summary>
            public ST_OPT_ACCESS_TIMESEC_DATA stTimeSecInfo;

        }

        /// <summary> 时间段定义列表</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_ACCESS_TIMESEC_LIST
        {
            /// <summary> 开始条目 </summary>
            public uint u32Start;
            /// <summary> 结束条目</summary>
            public uint u32End;
            /// <summary> 时间段个数</summary>
            public uint u32ListNumber;
            /// <summary> 时间段列表</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_TIMESEC_LIST_MAX)]
            public ST_OPT_ACCESS_TIMESEC_DATA[] stList;
            /// <summary>
            /// Only the outer array is allocated here. Each of the 128 ST_OPT_FACE_TIMESEC_DATA
            /// elements keeps null inner arrays until its own Init is called through
            /// stList[i].Init().
            /// </summary>
            public void Init()
            {
                // This sizes the array to 128 entries (ALVEREN_ACCESS_TIMESEC_LIST_MAX). u32Start,
                // u32End and u32ListNumber select and count the entries in use.
                stList = new ST_OPT_ACCESS_TIMESEC_DATA[ALVEREN_ACCESS_TIMESEC_LIST_MAX];
            }
        }

        /// <summary> 审检完成个数 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_ADD_OUT
        {
            public int s32RetValue;
            /// <summary> 是否可以写入 </summary>
            public bool bIsWrite;
            /// <summary> 最大操作数量 </summary>
            public uint u32Num;
            /// <summary> 当前成功数量 </summary>
            public int s32SuccessNum;
            /// <summary> 当前失败数量 </summary>
            public int s32FailureNum;
        }

        /// <summary> 查询的审检完成个数</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_COMPLETE_NUM
        {
            /// <summary> 命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> 成功数量 </summary>
            public int s32SuccessNum;
            /// <summary> 失败数量 </summary>
            public int s32FailureNum;
        }

        /// <summary> 人脸统计</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_COUNT
        {
            /// <summary> 输入参数 </summary>
            public ST_OPT_FACE_COUNT_IN stInParam;
            /// <summary> 输出参数 </summary>
            public ST_OPT_FACE_COUNT_OUT stOutParam;
        }

        /// <summary> 人脸统计输入结构 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_COUNT_IN
        {
            /// <summary> 查询命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> type为0时是按绝对查询全部 </summary>
            public uint u32QueryType;
            /// <summary> 列表个数 </summary>
            public uint u32ListNum;
            /// <summary> 查询条件列表 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX)]
            public ST_OPT_FACE_QUERY_CRITERIA[] stList;

            /// <summary>
            /// Allocates the 100-entry criteria array. The elements themselves are left at default
            /// values, with their szName and szGroupID null.
            /// </summary>
            public void Init()
            {
                stList = new ST_OPT_FACE_QUERY_CRITERIA[ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX];
            }
        }

        /// <summary> 人脸统计输出结构 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_COUNT_OUT
        {
            /// <summary> 记录的个数	 </summary>
            public uint u32RecordConut;
            /// <summary> 一次查询的最大条目 </summary>
            public uint u32MaxQueryNum;
        }

        /// <summary> 人脸的属性信息</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_DATA
        {
            /// <summary> 图片索引 </summary>
            public uint u32Index;
            /// <summary> 查询命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> 人脸ID </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64 + 4)]
            public string szFaceID;
            /// <summary> 姓名 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szName;
            /// <summary> ID </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64)]
            public string szID;
            /// <summary> 性别 </summary>
            public uint s32Gender;
            /// <summary> 生日 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string szBirthday;
            /// <summary> 国家 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szNationality;
            /// <summary> 省份</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szProvince;
            /// <summary> 城市  </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szCity;
            /// <summary> DNI </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szIdNo;
            /// <summary> 门禁一、人脸关联的卡信息设置 </summary>
            public ST_ALVEREN_ACCESS_INFO stAccessFace;
            /// <summary> 图片大小 </summary>
            public uint u32ImageSize;
            /// <summary> buffer数据(人脸图片大小 )  </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_FACE_IMAGE_MAX)]
            public byte[] szImageBuf;

            /// <summary>
            /// Allocates every fixed byte array, including the 131,072-byte (1024 * 128) image
            /// buffer, and initialises the nested card information. String fields marshalled as
            /// ByValTStr need no allocation: a null or short string is padded, and a longer one is
            /// truncated to SizeConst - 1 characters plus the terminating null.
            /// </summary>
            public void Init()
            {
                szName = new byte[64];
                szNationality = new byte[32];
                szProvince = new byte[32];
                szCity = new byte[32];
                szImageBuf = new byte[ALVEREN_ACCESS_FACE_IMAGE_MAX];
                // stAccessFace is a struct field, so calling Init on it in place updates this
                // struct's own copy.
                stAccessFace.Init();

            }
        }

        /// <summary> 人脸删除</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_DELETE
        {
            /// <summary> 查询命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> 删除类型 </summary>
            public uint u32DeleteType;
            /// <summary> 人脸ID个数 </summary>
            public uint u32ListNum;
            /// <summary> 人脸ID列表最大支持是100条 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX)]
            public ST_OPT_FACE_FACEID[] stFaceIDList;
            /// <summary>
            /// Allocates room for up to 100 face IDs (ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX).
            /// u32ListNum says how many are filled.
            /// </summary>
            public void Init()
            {
                stFaceIDList = new ST_OPT_FACE_FACEID[ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX];
            }

        }

        /// <summary>
        /// Per-item results of a face import or delete. s32ErrorInfoNum gives how many of the 500
        /// stErrorInfo entries are valid.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_ERRORCODE
        {
            /// <summary> 命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> 当前表中返回的记录个数（0~255） </summary>
            public Int32 s32ErrorInfoNum;
            /// <summary> 获得状态 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_FACE_INFO_LIST_OUT_MAX)]
            public ST_OPT_FACE_ERRORCODE_INFO[] stErrorInfo;

            /// <summary>
            /// Only the 500-element array is allocated here. Each element's szName stays null
            /// unless its own Init runs.
            /// </summary>
            public void Init()
            {
                stErrorInfo = new ST_OPT_FACE_ERRORCODE_INFO[ALVEREN_FACE_INFO_LIST_OUT_MAX];
            }
        }

        /// <summary>
        /// A single result entry. unData overlays the face ID at offset 0 of a union.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_ERRORCODE_INFO
        {
            /// <summary> 名字和人脸ID用于区分 </summary>
            public uint u32Index;
            /// <summary> 错误类型的名称（自定义名称） </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GPNPSDKDefine.ALVEREN_64)]
            public byte[] szName;
            /// <summary> 错误编号  0--成功 1--失败 如果修改需要与CGI保存同步 </summary>
            public GPNPSDKConfigAndOperate.EN_ALVEREN_ERROR_TYPE enErrorCode;
            /// <summary> 联合体，存放具体信息，目前失败时有返回。u32类型对应门禁的类型 0x00000000――成功
	        ///  0x00000001――失败
	        ///  0x00000023――人脸数量已达最大值
	        ///  0x00000030――系统内部错误
	        ///  0x00000031――参数错误
	        ///  0x00000032――内存分配失败
	        ///  0x00000033――锁获取失败
	        ///  0x00000035――进程内部消息错误
	        ///  0x00000036――签到闸机可登记的人员已达最大
	        ///  0x00000110――Json Array解析失败
	        ///  0x00000120――Json Object 解析失败
	        ///  0x00000121――参数缺失
	        ///  0x00000122――参数类型错误
	        ///  0x00000123――传入参数错误
            ///  0x0000024f――fstab文件丢失 </summary>
            public UN_FACE_ERRORCODE_DATA unData;
            /// <summary>
            /// Allocates the 64 bytes the marshaller expects for szName.
            /// </summary>
            public void Init()
            {
                szName = new byte[64];
            }

        }
        /// <summary>
        /// LayoutKind.Explicit with FieldOffset(0) mirrors a native union. Any member added later
        /// at offset 0 shares these same bytes.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 1)]
        public struct UN_FACE_ERRORCODE_DATA
        {
            /// <summary> 人脸ID </summary>
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64 + 4)]
            public string szFaceID;
        }


        /// <summary> 门禁参数－人脸开门信息 ALVEREN_ACCESS_OPEN_DOOR_INFO</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ALVEREN_ACCESS_INFO
        {
            /// <summary> 通道分组 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szGroupID;
            /// <summary> 卡号 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szCardID;
            /// <summary> 时间段ID </summary>
            public uint u32TimeSecID;

            /// <summary>
            /// szGroupID must be exactly allocated before marshalling. szCardID is a ByValTStr of
            /// 32, which holds at most 31 characters plus the terminating null.
            /// </summary>
            public void Init()
            {
                szGroupID = new byte[64];
            }

        }
        /// <summary>
        /// Identifies one face. szTable is a 32-character ByValTStr, so it holds at most 31
        /// characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_FACEID
        {
            /// <summary> 表的名称 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szTable;
            /// <summary> 命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> 人脸ID </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64 + 4)]
            public string szFaceID;
        }

        /// <summary> 人脸信息</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_INFO
        {
            /// <summary> 输入参数 </summary>
            public ST_OPT_FACE_FACEID stInParam;
            /// <summary> 输出参数 </summary>
            public ST_OPT_FACE_DATA stOutParam;
        }

        /// <summary> 人脸是否可以导入</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_ISWRITE
        {
            /// <summary> 查询命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> 是否可以写入 </summary>
            public bool bIsWrite;
            /// <summary> 最大操作数量 </summary>
            public uint u32Num;
        }

        /// <summary> 人脸信息</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_LIST
        {
            /// <summary> 输入参数 </summary>
            public ST_OPT_FACE_QUERY_IN stInParam;
            /// <summary> 输出参数 </summary>
            public ST_OPT_FACE_INFO_OUT stOutParam;
        }

        /// <summary> 人脸图片 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_IMAGE
        {
            /// <summary> 输入参数 </summary>
            public ST_OPT_FACE_FACEID stInParam;
            /// <summary> 图片大小 </summary>
            public uint u32ImageSize;
            /// <summary> buffer数据(人脸图片大小 )  </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_FACE_IMAGE_MAX)]
            public byte[] szImageBuf;
            /// <summary>
            /// Allocates the 131,072-byte image buffer. u32ImageSize gives how many bytes are
            /// actual image data.
            /// </summary>
            public void Init()
            {
                szImageBuf = new byte[ALVEREN_ACCESS_FACE_IMAGE_MAX];
            }

        }

        /// <summary> 人脸导入前的准备工作的设置</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_PREPARE
        {
            /// <summary> 查询命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> 1-初始化人脸； 2-开始导入停止检测 3-导入完成开始检测 </summary>
            public int s32Value;
        }

        /// <summary> 查询条件</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_QUERY_CRITERIA
        {
            /// <summary> 姓名 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szName;
            /// <summary> ID </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64)]
            public string szID;
            /// <summary> 门禁处使用的通道分组 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szGroupID;

            /// <summary>
            /// Allocates both 64-byte fields. The name and group are raw bytes, so the caller
            /// controls their text encoding. szID is converted as an ANSI string.
            /// </summary>
            public void Init()
            {
                szName = new byte[64];
                szGroupID = new byte[64];
            }

        }

        /// <summary> 人脸信息</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_QUERY_IN
        {
            /// <summary> 查询命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> type为0时是按绝对查询全部  type为1时是条件查询模糊查询  type为2是解绝对查询全部，查询的ID不为空 在多匹配 </summary>
            public uint u32QueryType;
            /// <summary> 开始条目 </summary>
            public uint u32StartNum;
            /// <summary> 结束条目 </summary>
            public uint u32EndNum;
            /// <summary> 条件查询的列表个数 </summary>
            public uint u32ListNum;
            /// <summary> 查询条件列表 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX)]
            public ST_OPT_FACE_QUERY_CRITERIA[] stList;

            /// <summary>
            /// Allocates the 100-entry criteria array only. The elements keep null byte arrays.
            /// </summary>
            public void Init()
            {
                stList = new ST_OPT_FACE_QUERY_CRITERIA[ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX];
            }
        }

        /// <summary> 人脸的属性信息</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_INFO_OUT
        {
            /// <summary> 当前表中返回的个数 </summary>
            public uint u32PersonInfoListNum;
            /// <summary> 列表 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_FACE_INFO_LIST_OUT_MAX)]
            public ST_OPT_FACE_PERSON_INFO[] stPersonInfoList;

            /// <summary>
            /// Prepares the full 500-entry output list. Each entry must have its own arrays
            /// allocated for the marshaller to copy a returned list into it.
            /// </summary>
            public void Init()
            {
                stPersonInfoList = new ST_OPT_FACE_PERSON_INFO[ALVEREN_FACE_INFO_LIST_OUT_MAX];
                for (int i = 0; i < ALVEREN_FACE_INFO_LIST_OUT_MAX; i++)
                {
                    // Indexing the array gives the element itself rather than a copy, so Init
                    // changes the stored struct. Calling Init through a foreach variable or a
                    // local copy would leave the array's elements unallocated.
                    stPersonInfoList[i].Init();
                }
            }

        }

        /// <summary> 人脸信息</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_PERSON_INFO
        {
            /// <summary> 查询命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> 人脸id </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64 + 4)]
            public string szFaceID;
            /// <summary> 姓名 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szName;
            /// <summary> ID </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64)]
            public string szID;
            /// <summary> 性别 </summary>
            public uint s32Gender;
            /// <summary> 生日 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string szBirthday;
            /// <summary> 国家 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szNationality;
            /// <summary> 省份</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szProvince;
            /// <summary> 城市  </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szCity;
            /// <summary> DNI </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szIdNo;
            /// <summary> 是否打开门禁卡开关 </summary>
            public uint bAccessFace;
            /// <summary> 门禁一、人脸关联的卡信息设置 </summary>
            public ST_ALVEREN_ACCESS_INFO stAccessFace;
            /// <summary> 类型 取值范围0:身份证 1:护照</summary>
            public uint s32IdType;

            /// <summary>
            /// Allocates every byte array the entry holds and initialises the nested card
            /// information. This entry has no image buffer, unlike ST_OPT_FACE_DATA.
            /// </summary>
            public void Init()
            {
                szName = new byte[64];
                szNationality = new byte[32];
                szProvince = new byte[32];
                szCity = new byte[32];
                stAccessFace.Init();
            }
        }

        /// <summary> 记录统计</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_RECORD_COUNT
        {
            /// <summary> 输入参数 </summary>
            public ST_OPT_FACE_RECORD_QUERY_COUNT_IN stInParam;
            /// <summary> 输出参数 </summary> 
            public ST_OPT_FACE_COUNT_OUT stOutParam;
            /// <summary>
            /// Only the input half has arrays. The output half, ST_OPT_FACE_COUNT_OUT, holds plain
            /// integers.
            /// </summary>
            public void Init()
            {
                stInParam.Init();
            }
        }

        /// <summary> 记录统计 输入参数 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_RECORD_QUERY_COUNT_IN
        {
            /// <summary> type为0时是按绝对查询全部  type为1时是条件查询模糊查询  </summary>
            public uint u32QueryType;
            /// <summary> 查询开始的时间 </summary>
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stStartDate;
            /// <summary> 查询结束的时间 </summary>
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stEndDate;
            /// <summary> 列表个数 </summary>
            public uint u32ListNum;
            /// <summary> 列表内容,鉴于接口上层需求，当前界面一共十条，所以此处填死为十条,减少内存分配 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ST_OPT_FACE_QUERY_CRITERIA[] stList;
            /// <summary>
            /// Ten criteria entries, matching the fixed SizeConst of 10. u32ListNum above 10 cannot
            /// be represented.
            /// </summary>
            public void Init()
            {
                stList = new ST_OPT_FACE_QUERY_CRITERIA[10];
            }
        }

        /// <summary> 记录信息查询</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_RECORD_LIST
        {
            /// <summary> 输入参数 </summary>
            public ST_OPT_FACE_RECORD_QUERY_INFO_IN stInParam;
            /// <summary> 输出参数 </summary>
            public ST_OPT_FACE_RECORD_QUERY_INFO_OUT stOutParam;
        }

        /// <summary> 记录信息查询输入参数</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_RECORD_QUERY_IN
        {

            /// <summary> 传的recordid,会返回一条记录 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64 + 4)]
            public string szRecordID;
        }

        /// <summary> 记录信息查询</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_RECORD_QUERY_INFO_IN
        {
            /// <summary> type为0时是按绝对查询全部  type为1时是条件查询模糊查询  type为2是解绝对查询全部，查询的ID不为空 在多匹配 </summary>
            public uint u32QueryType;
            /// <summary> 查询开始的时间 </summary>
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stStartDate;
            /// <summary> 查询结束的时间 </summary>
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stEndDate;
            /// <summary> 开始条目 </summary>
            public uint u32StartNum;
            /// <summary> 结束条目 </summary>
            public uint u32EndNum;
            /// <summary> 条件查询的列表个数 </summary>
            public uint u32ListNum;
            /// <summary> 查询条件列表 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ST_OPT_FACE_QUERY_CRITERIA[] stList;

            /// <summary>
            /// Ten criteria entries, matching SizeConst = 10. u32StartNum and u32EndNum choose the
            /// range of records to return.
            /// </summary>
            public void Init()
            {
                stList = new ST_OPT_FACE_QUERY_CRITERIA[10];
            }
        }
        /// <summary>
        /// Card information stored with a passage record. It has the same group and card fields as
        /// ST_ALVEREN_ACCESS_INFO, plus the door status and record type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ALVEREN_ACCESS_RECORD
        {
            /// <summary> 通道分组 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szGroupID;
            /// <summary> 卡片卡号 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szCardID;
            /// <summary> 门口状态 </summary>
            public int s32OpenStatus;
            /// <summary> 记录开门类型 </summary>
            public int s32RecordType;

            /// <summary>
            /// Allocates the 64 bytes the marshaller expects for szGroupID.
            /// </summary>
            public void Init()
            {
                szGroupID = new byte[64];
            }
        }
        /// <summary> 记录信息</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_RECORD_QUERY_RECORD
        {
            /// <summary> 查询命令序号，与下发的命令保存一致，用于获取上传结果的区分 </summary>
            public uint u32TableID;
            /// <summary> 人脸id </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64 + 4)]
            public string szFaceID;
            /// <summary> 姓名 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szName;
            /// <summary> ID </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64)]
            public string szID;
            /// <summary> 性别 </summary>
            public int s32Gender;
            /// <summary> 生日 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string szBirthday;
            /// <summary> 国家 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szNationality;
            /// <summary> 省份</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szProvince;
            /// <summary> 城市  </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szCity;
            /// <summary> DNI </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szIdNo;
            /// <summary> 识别分数 </summary>
            public float fRecognitionScore;
            /// <summary> 温度 </summary>
            public float fTemperature;
            /// <summary> 是否是查验人员 </summary>
            public bool bAccessFace;
            /// <summary> 识别时间 </summary>
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stDatetime;
            /// <summary> 门禁一、人脸关联的卡信息设置 </summary>
            public ST_ALVEREN_ACCESS_RECORD stAccessFace;
            /// <summary> 抓拍图片存储的的路径 </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GPNPSDKDefine.ALVEREN_64 + GPNPSDKDefine.ALVEREN_64)]
            public string szSmallImagePath;

            /// <summary>
            /// Allocates every byte array in the record and the nested card information.
            /// szSmallImagePath is a ByValTStr whose capacity is twice ALVEREN_64, including the
            /// terminating null.
            /// </summary>
            public void Init()
            {
                szName = new byte[64];
                szNationality = new byte[32];
                szProvince = new byte[32];
                szCity = new byte[32];
                stAccessFace.Init();
            }
        }

        /// <summary> 人脸信息</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_RECORD_QUERY_INFO_OUT
        {
            /// <summary> 当前表中返回的个数 </summary>
            public uint u32ListInfoNum;
            /// <summary> 列表 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_FACE_INFO_LIST_OUT_MAX)]
            public ST_OPT_FACE_RECORD_QUERY_RECORD[] stListInfo;

            /// <summary>
            /// Prepares the 500-entry output list so that a returned record list can be copied in.
            /// u32ListInfoNum says how many entries are valid.
            /// </summary>
            public void Init()
            {
                stListInfo = new ST_OPT_FACE_RECORD_QUERY_RECORD[ALVEREN_FACE_INFO_LIST_OUT_MAX];
                for (int i = 0; i < ALVEREN_FACE_INFO_LIST_OUT_MAX; i++)
                {
                    // Indexing the array gives the element itself rather than a copy, so Init
                    // changes the stored record.
                    stListInfo[i].Init();
                }
            }

        }

        /// <summary> 记录头像 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_OPT_FACE_RECORD_IMAGE
        {
            /// <summary> 输入参数 </summary>
            public ST_OPT_FACE_RECORD_QUERY_IN stInParam;
            /// <summary> 图片大小 </summary>
            public uint u32ImageSize;
            /// <summary> buffer数据(人脸图片大小 )  </summary> 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_FACE_IMAGE_MAX)]
            public byte[] szImageBuf;
            /// <summary>
            /// Allocates the 131,072-byte snapshot buffer. szRecordID inside stInParam picks the
            /// record.
            /// </summary>
            public void Init()
            {
                szImageBuf = new byte[ALVEREN_ACCESS_FACE_IMAGE_MAX];
            }
        }


        #endregion

        #region 结构 设置命令

        /// <summary> 节假日设置 </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct ST_ALVEREN_ACCESS_HOLIDAY
        {
            /// <summary> 设置 </summary>
            public uint u32HolidayDateNumber;
            /// <summary> 假日日期 </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ALVEREN_ACCESS_HOLIDAY_MAX )]
            public GPNPSDKDefine.ST_ALVEREN_SDK_DATE[] stHolidayDate;
            /// <summary>
            /// Room for 366 holiday dates, one per day of a leap year. u32HolidayDateNumber gives
            /// how many are used.
            /// </summary>
            public void Init()
            {
                stHolidayDate = new GPNPSDKDefine.ST_ALVEREN_SDK_DATE[ALVEREN_ACCESS_HOLIDAY_MAX ];
            }
        }

        #endregion

    }
}
