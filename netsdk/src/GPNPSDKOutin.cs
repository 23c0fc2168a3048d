/*
 * Declares the packed structs and enums that carry entrance/exit (出入口) settings, plate-recognition
 * parameters, list updates, display text, voice prompts and pending-vehicle reports to and from
 * the native SDK. Every struct uses sequential layout with Pack = 1, so fields sit back to back
 * with no padding, and the byte image has to match the native one field for field. Fixed-size
 * strings and arrays use ByValTStr and ByValArray, so each struct marshals as one flat block.
 * Enum-typed fields travel as 4-byte integers, and several UInt32 fields hold values of the enums
 * declared here. There are no methods; the types are plain data containers.
 */
using System;
using System.Runtime.InteropServices;

namespace netsdk
{
public class GPNPSDKOutin
{
        /// <summary>
        /// Sets the marshaled length of ST_CFG_OUTIN_GROUPCFG.channeldev. Each entry there is 260
        /// bytes, so the 1024 slots add 266,240 bytes to that struct, and changing the constant
        /// changes its native size.
        /// </summary>
        public const int OUTIN_GROUP_CONFIG_DEV_MAX = 1024;  //配置互为出入口通道列表长度、查询可互为出入口外部通道个数上限

        /// <summary>
        /// Four ints packed back to back make 16 bytes. s32DelayTime is documented as non-negative,
        /// and the other fields take the small numeric codes listed beside them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_ASSIST
        {
            public int s32NetworkMode;     //0默认 1异地
            public int s32MatchType;     //0非互打折  1打折 2不打折
            public int s32DelayTime;    //>=0
            public int s32OutResult;     //0未处理 1放行  2拒绝  3不打印//OUT_RESULT = [NOHANDLE/NODIXIAN/NOPRESAVE]
        }

        /// <summary>
        /// Keeps the same last three fields as ST_CFG_OUTIN_ASSIST but starts with two enable flags
        /// in place of s32NetworkMode. It is 20 bytes against 16, so the two structs cannot be
        /// swapped for one another.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_ASSISTEXT
        {
            public int s32GroupEnable;     //出入口分组使能
            public int s32ChannelMainEnable;     //通道主控使能
            public int s32MatchType;     //0非互打折  1打折 2不打折
            public int s32DelayTime;    //>=0
            public int s32OutResult;   //0未处理 1放行  2拒绝  3不打印//OUT_RESULT = [NOHANDLE/NODIXIAN/NOPRESAVE]
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_CHANNEL
        {
            /// <summary>
            /// ByValTStr embeds each name as a fixed 32-byte block under the default ANSI char set.
            /// Longer strings are truncated to leave room for the terminating null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szDeviceName;  // 设备名，info读
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szChannelName;   // 通道名, info读
        }

        /// <summary>
        /// Each entry is three 64-byte names, three 4-byte ints, a 40-byte id and a 16-byte IP: 192
        /// + 12 + 40 + 16 = 260 bytes. This size is the stride of the channeldev array below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_CHANNELCFG
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szDevicename;   // 设备名（名字唯一）
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szChannelname;   // 通道名（一个设备名-通道名 唯一）
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szGaragename;   // 车场名
            public  int  s32Groupenable;   // 互零点使能：0 关；1：开
            public int s32Channelmain;   // 通道主控：0否；1是
            /// <summary>
            /// The comment here gives 1 for entrance and 2 for exit, the reverse of the order in
            /// the comment on ST_CFG_OUTIN_DEVICE.u32OutInType. Values therefore should not be
            /// copied between the two fields without mapping them.
            /// </summary>
            public int s32Outintype;    // 通道类型：1入口 2出口
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
            public string szDeviceid;   //设备id(sdk使用)        型号-批次-mac
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szDeviceip;    // 设备IP(出入口配置使用)
        }

        /// <summary>
        /// A bool in a struct marshals as a 4-byte Win32 BOOL by default, so bPlateEnable takes 4
        /// bytes and the whole struct is 4 + 5×4 + 4 = 28 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_DEVICE
        {
            public bool bPlateEnable;   // 设备车牌识别使能
            public UInt32 u32OutInType;   // 出入口类型 0关闭 1出口 2入口
                                          //未对象化详见文档
            public UInt32 u32FullLightType;   // 补光灯类型 1自动 2强制开 3关 4 定时
            public UInt32 u32FullLightTimeStart;   // 强制开：开各时间 小时 注.为当前设定的timezoneifno
            public UInt32 u32FullLightTimeEnd;   // 强制开：关各时间 小时
            public UInt32 u32RS485Port;   // 串口号 0~4
            /// <summary>
            /// Because it is enum-typed, it marshals as a 4-byte int like the UInt32 fields around
            /// it. It holds an index, not a rate.
            /// </summary>
            public EN_CFG_OUTIN_RS485_BAUDRATE u32RS485Baudrate;
            
        }

        /// <summary>
        /// Total size is count (4) + selfdevice (260) + 1024 × 260 = 266,504 bytes, copied in full
        /// on every marshal. channeldev must be allocated with all 1024 elements even when
        /// channeldevnum is smaller, because a shorter array makes marshaling throw.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_GROUPCFG
        {
            public int channeldevnum;   // 通道列表个数 n
            public ST_CFG_OUTIN_CHANNELCFG selfdevice;   // 配置的通道本身
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = OUTIN_GROUP_CONFIG_DEV_MAX)]
            public ST_CFG_OUTIN_CHANNELCFG[] channeldev;   // 通道列表
        }

        /// <summary>
        /// Coordinates are fractions of the image, so the image centre is (0.5, 0.5) at any
        /// resolution. Each point is two 4-byte floats, 8 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_VL_POINT     // 点
        {
            public float fX;   //的横坐标，归一化到0-1.0 指向正右方为坐标轴正方向
            public float fY;   //的纵坐标，归一化到0-1.0 指向正左上方为坐标轴正方向
        }
        
        /// <summary>
        /// A 4-byte count plus ten 8-byte points gives 84 bytes. stPoint still has to be allocated
        /// with all 10 elements before marshaling, however few are used.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_VL_POLYGON
        {
            /// <summary>
            /// The existing note limits the vertex count to 4 of the 10 slots.
            /// </summary>
            public uint u32PointNum;               // 顶点数，只能4个
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ST_CFG_OUTIN_VL_POINT[] stPoint;     // 点
        }

        // 虚拟线圈
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_VIRTUALLOOP
        {
            /// <summary>
            /// The fields total 4×4 + 4 + 84 + 4 + 84 = 192 bytes. The width and gap ranges exist
            /// only in the comments; nothing in the struct enforces them.
            /// </summary>
            public UInt32 u32MaxPlateWidth;   // 3500~20000
            public UInt32 u32MinPlateWidth;   // 1000~10000
            public UInt32 u32TriggerGap;   // 触发时间间隔 0-10000
            public UInt32 u32AutoDir;   // 0关 1开
            public bool bVirLoopEnable;   // 虚拟环路使能 0关 1开
            public ST_CFG_OUTIN_VL_POLYGON stVirLoopPolygon;   // 虚拟线圈坐标，参看ST_CFG_OUTIN_VL_POLYGON
            public bool bRecAreaEnable;   // 识别区域使能 0关 1开
            public ST_CFG_OUTIN_VL_POLYGON stRecAreaPolygon;   // 识别区域坐标，参看ST_CFG_OUTIN_VL_POLYGON
        }

        /// <summary>
        /// Starts with the same nine fields as ST_CFG_OUTIN_VIRTUALLOOP in the same order, so its
        /// first 192 bytes match that struct. It then adds a 16-byte province string, a float and
        /// two ints, for 220 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_ALGORITHM_PARAMCFG   // 车牌识别算法参数
        {
            public UInt32 u32MaxPlateWidth;   // 3500~20000
            public UInt32 u32MinPlateWidth;   // 1000~10000
            public UInt32 u32TriggerGap;   // 触发时间间隔 0-10000
            public UInt32 u32AutoDir;   // 0关 1开
            public bool bVirLoopEnable;   // 虚拟环路使能 0关 1开
            public ST_CFG_OUTIN_VL_POLYGON stVirLoopPolygon;   // 虚拟线圈坐标，参看ST_CFG_OUTIN_VL_POLYGON
            public bool bRecAreaEnable;   // 识别区域使能 0关 1开
            public ST_CFG_OUTIN_VL_POLYGON stRecAreaPolygon;   // 识别区域坐标，参看ST_CFG_OUTIN_VL_POLYGON
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szChDefault;   // 默认省
            public float fThreshold;   // [0, 1]
            public Int32 u32UnlicenseReport;   // 无牌上报  0关 1开
            public Int32 u32DirectionThreshold;   // 车辆方向识别判断角度阈值
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_WHITELIST
        {
            public UInt32 u32Using;   // 0关 1开
            public UInt32 u32WriteQueryType;   // 1存权限内 2权限外 3存黑名单
            public UInt32 u32OfflineStatus;   // 0失败 1成功
        }

        /// <summary>
        /// Twelve 4-byte bools make 48 bytes. Each flag matches an EN_ALVEREN_PLATE_TYPE member by
        /// name, such as bCoachVehicle with EN_ALVEREN_PLATE_TYPE_COACH (16), but the field order
        /// does not follow the enum values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_SPECIALPLATE
        {
            public bool bLargeVehicle;   // 大车
            public bool bSmallVehicle;   // 小车
            public bool bEmbassyVehicle;   // 使馆
            public bool bConsulateVehicle;   // 领馆
            public bool bHKMacauVehicle;   // 港澳
            public bool bCoachVehicle;   // 教练车
            public bool bTempVehicle;   // 临时车
            public bool bPoliceVehicle;   // 民航车
            public bool bMilitaryVehicle;   // 武警车
            public bool bArmedPoliceVehicle;   // 军警车
            public bool bNewEnergySmallVehicle;   // 新能源小车
            public bool bNewEnergyLargeVehicle;   // 新能源大车
        }

        /// <summary>
        /// relay and rs485 must each be allocated as two-element arrays before marshaling. sound
        /// holds the enum as a plain int; for example, EN_OPT_OUTIN_BROADCAST_PAY is 5.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_LINKAGE_INFO     // 1张表
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public bool[] relay;   // 联动继电器，0：表示继电器0；1表示继电器1
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public bool[] rs485;   // 联动报文485
            public int sound;   // 联动语音，取值参见EN_OPT_OUTIN_BROADCAST_WORDS
        }

        /// <summary>
        /// The five tables appear in the same order as EN_CFG_OUTIN_LINKAGE_TYPE values 0–4. That
        /// enum can therefore serve as the index when the block is treated as five consecutive
        /// ST_CFG_OUTIN_LINKAGE_INFO records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_LINKAGE      // 联动配置共5张表
        {
            ST_CFG_OUTIN_LINKAGE_INFO stWhiteList;     // 白名单
            ST_CFG_OUTIN_LINKAGE_INFO stTmpLicence;     // 临时车
            ST_CFG_OUTIN_LINKAGE_INFO stNoLicence;     // 无牌车
            ST_CFG_OUTIN_LINKAGE_INFO stBlackList;     // 黑名单
            ST_CFG_OUTIN_LINKAGE_INFO stSpecialLicence; // 特殊车辆
        }

        /// <summary>
        /// Each entry is 20 + 3×32 = 116 bytes of fixed ANSI text. Plates or time strings longer
        /// than their field minus one byte are cut short.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_WHITELIST_UPDATEPLATE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string szPlate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szCreateTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szStartTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szEndTime;
        }

        /// <summary>
        /// An 8-byte header plus 100 entries of 116 bytes gives 11,608 bytes. stPlates must be
        /// allocated with 100 elements, and a batch of more than 100 plates has to be split across
        /// several structs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_WHITELIST_UPDATE
        {
            public UInt32 u32ListNum;
            public UInt32 u32ListType;
            /// <summary>
            /// u32ListNum gives the count of entries in use.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public ST_CFG_OUTIN_WHITELIST_UPDATEPLATE[] stPlates;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_WHITELIST_DELPLATE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string szPlate;
            public UInt32 u32ListType;
        }

        /// <summary>
        /// Each entry is 24 bytes (a 20-byte plate and a 4-byte type), so the 200-slot batch is 4 +
        /// 4,800 = 4,804 bytes. Unlike the update batch, the list type is carried per plate rather
        /// than once per batch.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_WHITELIST_DEL
        {
            public UInt32 u32ListNum;
            /// <summary>
            /// u32ListNum gives the count in use.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public ST_CFG_OUTIN_WHITELIST_DELPLATE[] stPlates;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_WHITELIST_DELALL
        {
            public UInt32 u32ListType;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_OUTIN_IOCTL
        {
            public UInt32 u32Value;
        }

        /// <summary>
        /// Each line is 56 bytes: two UInt32 values and a 48-byte ANSI text block. Content longer
        /// than 47 bytes is therefore truncated.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_OUTIN_DISPLAYLINE
        {   // 单行
            public UInt32 u32Line;   // 行号, 0,1, 共二行
            public UInt32 u32Color;   // 颜色
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
            public string cContent;   // 内容
        }
        
        /// <summary>
        /// Size is 4 + 4×56 + 4 = 232 bytes. stLines needs all 4 elements allocated regardless of
        /// u32Lines.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_OUTIN_DISPLAYLICENCE
        {
            public UInt32 u32Lines;           // 行数, 只能2
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ST_OPT_OUTIN_DISPLAYLINE[] stLines;      // 字符串数组
            public Int32 s32DisplayTime;    // 设置屏幕上的内容显示的时长
        }

        // 语音参数
        public enum EN_OPT_OUTIN_BROADCAST_WORDS
        {
            /// <summary>
            /// The members after WELCOME take consecutive values, so the list runs from 0 to 18;
            /// for example, FAREWELL is 4 and NO_ENTRANCE_RECORD_EPIDEMIC is 18. Inserting a member
            /// would shift every later value.
            /// </summary>
            EN_OPT_OUTIN_BROADCAST_WELCOME = 0,
            EN_OPT_OUTIN_BROADCAST_NOVACANCY,
            EN_OPT_OUTIN_BROADCAST_NOACCESS,
            EN_OPT_OUTIN_BROADCAST_NOPLATE,
            EN_OPT_OUTIN_BROADCAST_FAREWELL,
            EN_OPT_OUTIN_BROADCAST_PAY,
            EN_OPT_OUTIN_BROADCAST_NORECORD,
            EN_OPT_OUTIN_BROADCAST_WELCOME_HOME,
            EN_OPT_OUTIN_BROADCAST_VEHICLE_LOCKED,
            EN_OPT_OUTIN_BROADCAST_UNREGISTERED_VEHICLE,
            EN_OPT_OUTIN_BROADCAST_PARKING_FULL,
            EN_OPT_OUTIN_BROADCAST_HAPPY_TRAVEL,
            EN_OPT_OUTIN_BROADCAST_WELCOME_EPIDEMIC,
            EN_OPT_OUTIN_BROADCAST_NO_VACANCY_EPIDEMIC,
            EN_OPT_OUTIN_BROADCAST_NO_ACCESS_EPIDEMIC,
            EN_OPT_OUTIN_BROADCAST_VEHICLE_WITHOUT_PLATE_EPIDEMIC,
            EN_OPT_OUTIN_BROADCAST_FAREWELL_EPIDEMIC,
            EN_OPT_OUTIN_BROADCAST_PAY_EPIDEMIC,
            EN_OPT_OUTIN_BROADCAST_NO_ENTRANCE_RECORD_EPIDEMIC,
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_OUTIN_BROADCAST
        {
            /// <summary>
            /// This is the struct's only field, so the struct marshals as a single 4-byte int.
            /// </summary>
            public EN_OPT_OUTIN_BROADCAST_WORDS enBroadcastType;   // 语音类型: 入口，出口
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_OUTIN_PARKINGSPACE
        {   // 显示屏
            public UInt32 u32TotalSpace;   // 总车位
            public UInt32 u32RemainSpace;   // 剩余车位
        }

        public enum EN_CFG_OUTIN_LINKAGE_TYPE
        {
            EN_ALVEREN_WHITELIST = 0,
            EN_ALVEREN_NOTWHITELIST,
            EN_ALVEREN_NONELICENCE,
            EN_ALVEREN_BLACKLIST,
            EN_ALVEREN_SPECIALLICENCE,
            /// <summary>
            /// Evaluates to 5, the count of the members before it, which makes it usable as an
            /// array length or loop bound.
            /// </summary>
            EN_ALVEREN_WBTYPE_NUM,
        }

        public enum EN_CFG_OUTIN_RS485_BAUDRATE
        {   //波特率
            /// <summary>
            /// The values are indexes rather than baud rates. For example, 9600 baud is sent as 3
            /// and 115200 as 7.
            /// </summary>
            EN_CFG_OUTIN_RS485_0 = 0,
            EN_CFG_OUTIN_RS485_2400 = 1,
            EN_CFG_OUTIN_RS485_4800 = 2,
            EN_CFG_OUTIN_RS485_9600 = 3,
            EN_CFG_OUTIN_RS485_19200 = 4,
            EN_CFG_OUTIN_RS485_38400 = 5,
            EN_CFG_OUTIN_RS485_57600 = 6,
            EN_CFG_OUTIN_RS485_115200 = 7,

        }
        public enum EN_ALVEREN_PLATE_TYPE
        {
            /// <summary>
            /// The values jump: 0–5, then 7, 13–16, 22–23, 30–33 and 99. So TRAILER is 15 and
            /// POLICE is 23, while a code such as 6 has no member; casting it produces an unnamed
            /// enum value, not an error.
            /// </summary>
            EN_ALVEREN_PLATE_TYPE_UNKNOWN = 0,
            EN_ALVEREN_PLATE_TYPE_LARGE,
            EN_ALVEREN_PLATE_TYPE_SMALL,
            EN_ALVEREN_PLATE_TYPE_EMBASSY,
            EN_ALVEREN_PLATE_TYPE_CONSULATE,
            EN_ALVEREN_PLATE_TYPE_HK_MACAU,

            EN_ALVEREN_PLATE_TYPE_MOTORBIKE = 7,
            EN_ALVEREN_PLATE_TYPE_SLOW = 13,
            EN_ALVEREN_PLATE_TYPE_TRACTOR,
            EN_ALVEREN_PLATE_TYPE_TRAILER,    // 拖车
            EN_ALVEREN_PLATE_TYPE_COACH,           // 教练车
            EN_ALVEREN_PLATE_TYPE_TEMP = 22,         // 临时车
            EN_ALVEREN_PLATE_TYPE_POLICE,      // 民航车
            EN_ALVEREN_PLATE_TYPE_MILITARY = 30,     // 武警车
            EN_ALVEREN_PLATE_TYPE_MILITARY_WJ, // 军警车
            EN_ALVEREN_PLATE_TYPE_NEW_ENERGY_SMALL, // 新能源小车
            EN_ALVEREN_PLATE_TYPE_NEW_ENERGY_LARGE,   // 新能源大车

            EN_ALVEREN_PLATE_TYPE_OTHER = 99,
        }

        public enum EN_ALVEREN_PLATE_COLOR_TYPE
        {
            /// <summary>
            /// The colors run from 0 to 6 consecutively, and then OTHER jumps to 100.
            /// </summary>
            EN_ALVEREN_PLATE_COLOR_UNKNOWN = 0,
            EN_ALVEREN_PLATE_COLOR_WHITE,
            EN_ALVEREN_PLATE_COLOR_YELLOW,
            EN_ALVEREN_PLATE_COLOR_BLUE,
            EN_ALVEREN_PLATE_COLOR_BLACK,
            EN_ALVEREN_PLATE_COLOR_GREEN,
            EN_ALVEREN_PLATE_COLOR_YELLOW_GREEN,
            EN_ALVEREN_PLATE_COLOR_OTHER = 100,
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_OUTLINE_PLATENUM
        {
            public UInt32 u32InletNumber;//待出入场车辆入口数量
            public UInt32 u32OutletNumber;//待出入场车辆出口数量
        }
        
        /// <summary>
        /// Plate color and type are raw UInt32 values and must be cast to the listed enums when
        /// read. For example, 3 in u32InletPlateColor is EN_ALVEREN_PLATE_COLOR_BLUE.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_OUTLINE_IN
        {   
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string szInletIP;            // 入口地址IP
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
            public string szInletName;          // 入口名称
            /// <summary>
            /// This struct is embedded by value, so its packed size becomes part of this record's
            /// size and of every array that holds the record.
            /// </summary>
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stInletTime;         // 入口时间
            /// <summary>
            /// Twelve bytes leave 11 for the plate plus the terminator. Under a multibyte ANSI code
            /// page, each Chinese character in a plate takes more than one of those bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string szInletPlate;         // 入口车牌号
            public UInt32 u32InletPlateColor;   // 入口车牌颜色   EN_ALVEREN_PLATE_COLOR_TYPE
            public UInt32 u32InletPlateType;    // 入口车牌类型   EN_ALVEREN_PLATE_TYPE
            public UInt32 u32InletImageId;      // 入口图片ID
        }

        /// <summary>
        /// Mirrors ST_CFG_OUTIN_OUTLINE_IN field for field. uint and UInt32 are the same type, so
        /// the two layouts are identical.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_OUTLINE_OUT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string szOutletIP;           // 出口地址IP
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
            public string szOutletName;         // 出口名称
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stOutletTime;        // 出口时间
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string szOutletPlate;        // 出口车牌号
            public uint u32OutletPlateColor;   // 出口车牌颜色   EN_ALVEREN_PLATE_COLOR_TYPE
            public uint u32OutletPlateType;    // 出口车牌类型   EN_ALVEREN_PLATE_TYPE
            public uint u32OutletImageId;      // 出口图片ID
            
        }

        // 获取信令告知应用待出入场数据----------3531
        // 待出入场车辆数据
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_CFG_OUTIN_OUTLINE_REMAINPLATE//入口出口双方主动上报-联动
        {
            /// <summary>
            /// Both 100-slot record arrays are embedded inline. Each array must be allocated with
            /// exactly 100 elements before this struct is marshaled to native memory.
            /// </summary>
            public UInt32 u32PlateNum;//车牌数量
            public UInt32 u32InletNum;//入口数量
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public ST_CFG_OUTIN_OUTLINE_IN[] stInletOutLine;//入口车辆信息
            /// <summary>
            /// This count sits between the two arrays, so its offset depends on the full size of
            /// the 100-entry inlet array before it.
            /// </summary>
            public UInt32 u32OutletNum;//出口数量
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public ST_CFG_OUTIN_OUTLINE_OUT[] stOutletOutLine;//出口车辆信息

        }
}
}
