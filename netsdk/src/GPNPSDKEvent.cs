/*
 * Declares the enums and packed interop structs that describe device events: event kinds,
 * access-control results, face and vehicle captures, plate reads, device status and face
 * attributes. Every struct uses sequential layout with Pack = 1, so fields sit back to back with
 * no padding and each struct must match the native record byte for byte. Fixed-size text and
 * buffers are inlined through ByValArray or ByValTStr. Image payloads are referenced by an IntPtr
 * plus a size or count, which the caller reads with Marshal.Copy or Marshal.PtrToStructure. Nested
 * dates and rectangles come from GPNPSDKDefine.
 */
using System;
using System.Runtime.InteropServices;

namespace netsdk
{
    /// <summary>
    /// Holds no state or methods and only scopes the event enums and structs, so other code names
    /// them as GPNPSDKEvent.ST_... or GPNPSDKEvent.EN_....
    /// </summary>
    public class GPNPSDKEvent
    {
        /// <summary>
        /// Numeric event codes starting at 1, so 0 is not a defined event. Most payload structs
        /// below are named after these members, e.g. EN_ALVEREN_EVENT_ACCESS and
        /// ST_ALVEREN_EVENT_ACCESS.
        /// </summary>
        public enum EN_ALVEREN_EVENT_TYPE
        {
            EN_ALVEREN_EVENT_MOTION_DETECTION = 1, ///< 移动侦测
            EN_ALVEREN_EVENT_VIDEO_MASK = 2, ///< 视频遮挡
            EN_ALVEREN_EVENT_VIDEO_LOST = 3, ///< 视频丢失
            EN_ALVEREN_EVENT_LICENCE_PLATE_RECOGNITION = 4, ///< 车牌识别
            EN_ALVEREN_EVENT_CODEC_CHANGE = 5, ///< 码流通道建立与拆除
            EN_ALVEREN_EVENT_FACE_RECOGNITION = 6, ///< 人脸识别
            EN_ALVEREN_EVENT_VEHICLE_CAPTURE = 7, ///< 车辆抓拍
            EN_ALVEREN_EVENT_BARRIERGATE = 8, ///< 智能交通道闸
            EN_ALVEREN_EVENT_FACE_COMPARISON = 9, ///<人证比对
            EN_ALVEREN_EVENT_ACCESS = 10, ///<门禁比对
            EN_ALVEREN_EVENT_ACCESS_THERMOMETRY = 11, ///<门禁单气温检测
            EN_ALVEREN_EVENT_ACCESS_PROMT = 12, ///<门禁状态提示
            EN_ALVEREN_EVENT_ACCESS_OPT = 13, ///<门禁操作事件
            EN_ALVEREN_EVENT_DEVICE_STATUS = 14, ///< 设备状态变化事件
            EN_ALVEREN_EVENT_FACE_ATTR = 15, ///<人脸属性事件（没有比对）
        }
        /// <summary>
        /// Runs from 0 to 3, with 3 as the catch-all; unlike the event type, 0 is a real status
        /// here.
        /// </summary>
        public enum EN_ALVEREN_ACCESS_DETECT_STATUS
        {
            EN_ALVEREN_ACCESS_DETECT_NORMAL = 0, /// < 正常上下线抓拍
            EN_ALVEREN_ACCESS_DETECT_UNREGISTER = 1, /// < 未识别抓拍
            EN_ALVEREN_ACCESS_DETECT_SUCCESS = 2, /// < 识别成功抓拍
            EN_ALVEREN_ACCESS_DETECT_UNKNOWN = 3, /// < 未知
        }
        /// <summary>
        /// The only enum here with a negative member. Because -1 marks unknown, the underlying type
        /// must stay a signed int. The 0, 1, 2 and 99 codes match those listed for u32Toward in
        /// ST_ALVEREN_EVENT_LICENCE_PLATE_RECOGNITION.
        /// </summary>
        public enum EN_ALVEREN_VEHICLE_TOWARD
        {
            EN_ALVEREN_VEHICLE_TOWARD_UNKNOW = -1, ///< 未知
            EN_ALVEREN_VEHICLE_TOWARD_FRONT = 0, ///< 正面
            EN_ALVEREN_VEHICLE_TOWARD_REAR = 1, ///< 背面
            EN_ALVEREN_VEHICLE_TOWARD_SIDE = 2, ///< 侧面
            EN_ALVEREN_VEHICLE_TOWARD_OTHER = 99,///< 其他
        }
        /// <summary>
        /// Colors run from 0 to 14, then jump to 100 for other. A cast from a number outside these
        /// members still succeeds, and ToString prints it as a number rather than a name.
        /// </summary>
        public enum EN_ALVEREN_EVENT_COLOR_TYPE
        {
            EN_ALVEREN_EVENT_COLOR_UNKNOWN = 0, ///< 未知
            EN_ALVEREN_EVENT_COLOR_WHITE = 1, ///< 白色
            EN_ALVEREN_EVENT_COLOR_YELLOW = 2, ///< 黄色
            EN_ALVEREN_EVENT_COLOR_BLUE = 3, ///<蓝色
            EN_ALVEREN_EVENT_COLOR_BLACK = 4, ///< 黑色
            EN_ALVEREN_EVENT_COLOR_GREEN = 5, ///< 绿色
            EN_ALVEREN_EVENT_COLOR_YELLOW_GREEN = 6, ///< 黄绿色
            EN_ALVEREN_EVENT_COLOR_GRAY = 7, ///< 灰色
            EN_ALVEREN_EVENT_COLOR_RED = 8, /// 红色
            EN_ALVEREN_EVENT_COLOR_ORANGE = 9, ///橙色
            EN_ALVEREN_EVENT_COLOR_BROWN = 10, ///< 棕色
            EN_ALVEREN_EVENT_COLOR_PURPLE = 11, ///< 紫色
            EN_ALVEREN_EVENT_COLOR_CYANBLUE = 12, /// 青蓝色
            EN_ALVEREN_EVENT_COLOR_PINK = 13, ///< 粉红色
            EN_ALVEREN_EVENT_COLOR_TRANPARENT = 14, ///< 透明
            EN_ALVEREN_EVENT_COLOR_OTHER = 100, ///< 其他
        }

        /// <summary>
        /// Zero-based, unlike EN_ALVEREN_EVENT_TYPE; members 8 and 9 carry the same note, so tell
        /// them apart by value.
        /// </summary>
        public enum EN_DEVICE_STATUS_TYPE
        {
            EN_STATUS_OPENDOOR = 0, ///开门状态
            EN_STATUS_FACE_OPT = 1, /// 录人脸/比对照片
            EN_STATUS_UPDATE = 2, /// 升级
            EN_STATUS_RESET = 3, /// 重启
            EN_STATUS_ACCESS_SERVER = 4, ///< 接入云平台
            EN_STATUS_ETH = 5,  ///有线网络
            EN_STATUS_WIFI = 6, ///< wifi网络
            EN_STATUS_ACCESS = 7, ///< 门禁规则
            EN_STATUS_IP_CHANGED = 8, ///< IP变更上报
            EN_STATUS_IP_DHCP = 9, ///< IP变更上报
        }
        /// <summary>
        /// Values for the enCommand field of ST_ALVEREN_EVENT_ACCESS_COMMAND. No member is 0, so a
        /// zero-initialised command struct holds no defined command.
        /// </summary>
        public enum EN_ALVEREN_EVENT_ACCESS_COMMAND //门禁机器操作命令
        {
            EN_ALVEREN_EVENT_ACCESS_CLEAN = 1, ///<门禁机器清空缓存
            EN_ALVEREN_EVENT_ACCESS_SCREENPROTECTION = 2, ///<门禁机器亮灭屏
        }
        public enum EN_ACCESS_FACEARC_REG_STATUS // 门禁登记状态
        {
            EN_ACCESS_FACEARC_SUCCESS = 0, ///<识别成功
            EN_ACCESS_FACEARC_LIVENESS_FAIL = 1, ///<活体检测失败
            EN_ACCESS_FACEARC_UNREGISTER = 2, ///<未登记照（人证）
            EN_ACCESS_FACEARC_UNKNOWN = 3,
        }

        public enum EN_ACCESS_CARD_DISPLAY_TYPE // 门禁录人脸时状态
        {
            EN_ACCESS_CARD_NULL = 0,
            EN_ACCESS_CARD_COMPARE_SUCCESS = 1, ///< 比对成功
            EN_ACCESS_CARD_COMPARE_FAIL = 2, ///比对失败
            EN_ACCESS_CARD_TYPE_UNKNOWN = 3,
        }
        /// <summary>
        /// MAX = 3 is one past the last real value, so a valid gender lies in 0 to 2 and a range
        /// check is value &lt; MAX.
        /// </summary>
        public enum EN_ALVEREN_EVENT_GENDER
        {
            EN_ALVEREN_EVENT_GENDER_UNKNOWN = 0,       ///< 未知
            EN_ALVEREN_EVENT_GENDER_MALE = 1,          ///< 男
            EN_ALVEREN_EVENT_GENDER_FEMALE = 2,        ///< 女
            EN_ALVEREN_EVENT_GENDER_MAX = 3                ///< 最大
        }

        /// <summary>
        /// As with gender, MAX = 3 bounds the range, so valid values are 0, 1 and 2.
        /// </summary>
        public enum EN_ALVEREN_EVENT_TRISTATE
        {
            EN_ALVEREN_EVENT_TRISTATE_UNKNOWN = 0,     ///< 未知
            EN_ALVEREN_EVENT_TRISTATE_POSITIVE = 1,     ///< 是
            EN_ALVEREN_EVENT_TRISTATE_NEGATIVE = 2,     ///< 否
            EN_ALVEREN_EVENT_TRISTATE_MAX = 3                ///< 最大
        }

        /// <summary>
        /// Values 0 to 5 plus 99; a byte field such as u8Glass in ST_ALVEREN_FACE_ATTR_INFO can
        /// hold every one of them.
        /// </summary>
        public enum EN_ALVEREN_EVENT_GLASS_TYPE
        {
            EN_ALVEREN_EVENT_GLASS_UNKNOWN = 0,            ///< 未知
            EN_ALVEREN_EVENT_GLASS_WITH = 1,               ///< 戴眼镜
            EN_ALVEREN_EVENT_GLASS_WITHOUT = 2,            ///< 未戴眼镜
            EN_ALVEREN_EVENT_GLASS_DARK_FRAME = 3,         ///< 镶黑边眼镜
            EN_ALVEREN_EVENT_GLASS_NOMAL = 4,              ///< 普通眼镜
            EN_ALVEREN_EVENT_GLASS_SUN = 5,                ///< 太阳眼镜
            EN_ALVEREN_EVENT_GLASS_OTHER = 99,             ///< 其他
        }

        public enum EN_ALVEREN_EVENT_RESPIRATOR_TYPE
        {
            EN_ALVEREN_EVENT_RESPIRATOR_UNKNOWN = 0,       ///< 未知
            EN_ALVEREN_EVENT_RESPIRATOR_WITH = 1,          ///< 带口罩
            EN_ALVEREN_EVENT_RESPIRATOR_WITHOUT = 2,       ///< 不带口罩
            EN_ALVEREN_EVENT_RESPIRATOR_SURGICAL = 3,      ///< 医用口罩
            EN_ALVEREN_EVENT_RESPIRATOR_POLLUTION = 4,     ///< 防污染口罩
            EN_ALVEREN_EVENT_RESPIRATOR_COMMON = 5,        ///< 普通口罩
            EN_ALVEREN_EVENT_RESPIRATOR_TRANSPARENT = 6,   ///< 透明口罩
            EN_ALVEREN_EVENT_RESPIRATOR_OTHER = 99,        ///< 其他
        }

        /// <summary>
        /// MAX = 100 sits just above OTHER = 99, so a range check against MAX still accepts the
        /// other code.
        /// </summary>
        public enum EN_ALVEREN_EVENT_BEARD_TYPE
        {
            EN_ALVEREN_EVENT_BEARD_UNKNOWN = 0,            ///< 未知
            EN_ALVEREN_EVENT_BEARD_NONE = 1,               ///< 无胡须
            EN_ALVEREN_EVENT_BEARD_MOUSTACHE = 2,          ///< 胡子
            EN_ALVEREN_EVENT_BEARD_WHISKER = 3,            ///< 络腮胡
            EN_ALVEREN_EVENT_BEARD_OTHER = 99,             ///< 其他
            EN_ALVEREN_EVENT_BEARD_MAX = 100               ///< 最大
        }

        public enum EN_ALVEREN_EVENT_HAIR_TYPE
        {
            EN_ALVEREN_EVENT_HAIR_UNKNOWN = 0,         ///< 未知
            EN_ALVEREN_EVENT_HAIR_BALD = 1,            ///< 秃发
            EN_ALVEREN_EVENT_HAIR_LITTE = 2,           ///< 短发
            EN_ALVEREN_EVENT_HAIR_SHORT = 3,           ///< 寸头
            EN_ALVEREN_EVENT_HAIR_LONG = 4,            ///< 长发
            EN_ALVEREN_EVENT_HAIR_OTHER = 99,          ///< 其他
        }

        /// <summary>
        /// Here OTHER is 9, not 99 as in the glass, mask, beard and hair enums, and MAX = 10
        /// directly follows it.
        /// </summary>
        public enum EN_ALVEREN_HAT_TYPE
        {
            EN_ALVEREN_EVENT_HAT_UNKNOWN = 0,                  ///< 未知
            EN_ALVEREN_EVENT_HAT_WORE = 1,                     ///< 戴帽子
            EN_ALVEREN_EVENT_HAT_UNWORE = 2,                   ///< 未戴帽子
            EN_ALVEREN_EVENT_HAT_SAFETY_HELMET = 3,            ///< 安全帽
            EN_ALVEREN_EVENT_HAT_CHEF_HAT = 4,                 ///< 厨师帽
            EN_ALVEREN_EVENT_HAT_STUDENT_HAT = 5,              ///< 学生帽
            EN_ALVEREN_EVENT_HAT_HELMET = 6,                   ///< 头盔
            EN_ALVEREN_EVENT_HAT_TAOISM_HAT = 7,               ///< 道士帽
            EN_ALVEREN_EVENT_HAT_KERCHIEF = 8,                 ///< 头巾
            EN_ALVEREN_EVENT_HAT_OTHER = 9,                    ///< 其他
            EN_ALVEREN_EVENT_HAT_MAX = 10,                     ///< 最大
        }

        /// <summary>
        /// An enum field marshals as its underlying int, so this record is 8 bytes: enCommand in
        /// bytes 0–3 and s32Value in bytes 4–7.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_ACCESS_COMMAND
        {
            public EN_ALVEREN_EVENT_ACCESS_COMMAND enCommand;          ///< 命令类型
            public int s32Value;                                                ///< 不同命令的参数，0 灭屏，1 亮屏
        }

        /// <summary>
        /// Two ints packed back to back make an 8-byte record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_ACCESS_PROMT
        {
            public int s32Mask;                                                               ///< 0 不带口罩，1带口罩
            public int s32TempMeasureAera;                                            ///< 体温补偿区域：0 正常体温，1 额温，2 掌温
        }
        /// <summary>
        /// Two 4-byte floats make an 8-byte record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_ACCESS_THERMOMETRY
        {
            public float fObjectTemperature;                                ///< 目标温度
            public float fEnvTemperature;                                      ///< 环境温度
        }

        //门禁比对
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_ACCESS
        {
            /// <summary>
            /// Text fields in this record are raw byte arrays rather than strings, so the caller
            /// picks the text encoding and must cut each buffer at its first zero byte. For
            /// example, a 64-byte szName holding 6 bytes of text followed by 58 zeros yields the 6
            /// bytes only after trimming.
            /// </summary>
            public uint u32TableID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
            public byte[] szFaceID;
            public int s32TrackId;
            public int s32RegStatus;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szID;
            public int s32Gender;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] szBirthday;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szNationality;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szProvince;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szCity;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szIdNo;
            /// <summary>
            /// The date-time struct is embedded inline, so its size, defined in GPNPSDKDefine,
            /// counts toward this record's size and shifts every later field.
            /// </summary>
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stDateTime;
            public uint u32Type;
            public int s32OpenStatus;
            public float fTemperature;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szCardID;
            public uint u32CardDisplyType;
            public uint u32OpenAuthority;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szDetectionImagePath;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szImportImagePath;
            /// <summary>
            /// Allocates each byte array at exactly its SizeConst length. Call this before filling
            /// a value that will be marshaled to native memory, because a ByValArray whose length
            /// differs from SizeConst makes marshaling throw. When reading from native memory, the
            /// marshaler builds the arrays itself.
            /// </summary>
            public void Init()
            {
                szFaceID = new byte[68];
                szName = new byte[64];
                szID = new byte[64];
                szBirthday = new byte[12];
                szNationality = new byte[32];
                szProvince = new byte[32];
                szCity = new byte[32];
                szIdNo = new byte[32];
                szCardID = new byte[32];
                szDetectionImagePath = new byte[128];
                szImportImagePath = new byte[128];
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_BARRIER_GATE
        {
            public uint u32ChannelType;                                         ///< 车道类型
            /// <summary>
            /// ByValTStr with the struct's default ANSI character set reserves 48 bytes inline. On
            /// read, the marshaler builds the string from those bytes up to the first zero.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)] public String szChannelName;             ///< 车道名称
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stDateTime;              ///< 抓拍时间(仅时间)
            public uint u32BarrierGateStatus;                                           ///< 道闸状态,0:未知状态，1：道闸开启，2：道闸关闭
            public uint u32CoilSenseDetStatus;                                          ///< 线圈状态，0:未知状态，1：线圈有感应 ，2：线圈无感应
        }


        /// <summary>
        /// Carries the same person fields as ST_ALVEREN_EVENT_ACCESS with the same buffer widths
        /// (68, 64, 64, 12, 32…). Here they are ByValTStr strings, so the marshaler decodes the
        /// text with the ANSI character set instead of leaving raw bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_FACE_COMPARISON
        {
            public uint u32TableID;                     ///< 比对检测跟踪ID,训练时比对为 0
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 68)] public String szFaceID;                              ///< 比对到的id
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public String szName;                                ///< 名称
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public String szID;                                  ///< 编号
            public int s32Gender;                       ///< 人脸 性别
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)] public String szBirthday;                            ///< 出生日期
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public String szNationality;                         ///< 国籍
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public String szProvince;                            ///< 省份
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public String szCity;                                ///< 城市
            public int u32IdType;                             ///<证件类型
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public String szIdNo;                               ///< 证件号
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stDateTime;            ///< 抓拍时间(仅时间)
            public float fComparisonConfidence;                   ///< 比对置信度
            public int u32ExtendSize;                             ///< 扩展数据长度
            public int s32TrackID;                  ///< 跟踪id
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public String szDetectionImagePath;                    ///< 实时画面上照图文件
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public String szImportImagePath;                      ///< 在线导入图片文件
        };
        /// <summary>
        /// Nationality, province and city are 64 bytes wide here but 32 in
        /// ST_ALVEREN_EVENT_FACE_COMPARISON, so the two records are not interchangeable even where
        /// field names match.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_FACE_COMPARISON_EXT
        {
            public ulong u64TimeStamp;                ///< pts时间戳
            public int u32GroupDBID;                  ///< 布控组ID
            /// <summary>
            /// Pack = 1 leaves 8-byte values unaligned: u64TimeStamp takes bytes 0–7 and
            /// u32GroupDBID takes 8–11, so u64FaceID starts at byte 12 and szDataTime at byte 20.
            /// </summary>
            public ulong u64FaceID;                   ///< FaceID
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public String szDataTime;       ///< 和库端的实时抓拍协议中的对比时间“Comparisontime”
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public String szName;                                ///< 名称
            public int u32Gender;                     ///< 性别
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)] public String szBirthday;                            ///< 出生日期
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public String szNationality;                         ///< 国籍
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public String szProvince;                            ///< 省份
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public String szCity;                                ///< 城市
            public int u32IdType;                         ///< 证件类型
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String szIdNo;                           ///< 证件号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String szJobNumber;                      ///< 工号
            public float fComparisonConfidence;        ///< 比对置信度
            public ulong u64ComparisonImageID;                ///< 对比图片识别的ID
            public int u32ExtendSize;                 ///< 扩展数据长度
            public int s32TrackID;                  ///< 跟踪id
            public int s32ImageCount;                       ///< 图片个数
            /// <summary>
            /// Points to s32ImageCount consecutive ST_ALVEREN_EVENT_FACE_COMPARISON_IMAGE_DATA
            /// records. Record i sits at pImages + i * Marshal.SizeOf of that struct, which is 8
            /// bytes in a 32-bit process and 12 in a 64-bit one.
            /// </summary>
            public IntPtr pImages;                              ///< 比对图片信息,通过ST_ALVEREN_EVENT_FACE_COMPARISON_IMAGE_DATA获取图片数据
        };
        /// <summary>
        /// Each entry describes one picture: s32Size bytes at pData. Marshal.Copy(pData, buffer, 0,
        /// s32Size) pulls them into a managed array of that length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_FACE_COMPARISON_IMAGE_DATA
        {
            public int s32Size;                                                                                 //< 人像图片大小
            public IntPtr pData;                                                              //<人像图片数据
        }

        /// <summary>
        /// Four floats make a 16-byte block, embedded inline in both the face and vehicle image
        /// records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_FACE_POSE_ATTR
        {
            public float fRoll;              //滚转角
            public float fPitch;             //俯仰角
            public float fYaw;               //水平转角
            public float fBlur;              //模糊程度(预留)
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_FACE_RECOGNITION
        {
            /// <summary>
            /// In 100 ns units, 10,000,000 counts one second. That is the same unit as TimeSpan
            /// ticks, so new TimeSpan((long)u64Timestamp) gives the duration directly.
            /// </summary>
            public ulong u64Timestamp;                ///< 时间戳，单位为100ns
            public int s32ImageCount;                       ///< 抓拍图片数量
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String szSceneImagePath;             ///< 场景图片路径
            /// <summary>
            /// Gives the byte count to copy from pSceneImageData.
            /// </summary>
            public int s32SceneImageSize;               ///< 场景图片数据大小
            public IntPtr pSceneImageData;              ///<场景图片数据
            /// <summary>
            /// Decode each record with Marshal.PtrToStructure into
            /// ST_ALVEREN_EVENT_FACE_RECOGNITION_IMAGE; s32ImageCount gives how many to read. The
            /// record's Marshal.SizeOf depends on process bitness because it ends with an IntPtr.
            /// </summary>
            public IntPtr pImages;                      ///< 抓拍图片信息,通过ST_ALVEREN_EVENT_FACE_RECOGNITION_IMAGE获取具体图片数据
        };

        //人脸抓拍图片信息
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_FACE_RECOGNITION_IMAGE
        {
            /// <summary>
            /// Each record is read from pImages of ST_ALVEREN_EVENT_FACE_RECOGNITION. Its size
            /// includes the rectangle from GPNPSDKDefine and ends with a pointer-sized field.
            /// </summary>
            public float fConfidence;                             //图片置信度
            public int s32DetStatus;                               //检测状态
            public int s32TrackId;                          //跟踪ID
            public GPNPSDKDefine.ST_ALVEREN_RECT stRect;                       //人脸矩形坐标
            public ST_ALVEREN_EVENT_FACE_POSE_ATTR stFacePoseAttr;       //人脸角度信息
            /// <summary>
            /// A bool in a marshaled struct defaults to a 4-byte Win32 BOOL, so bMaxFace and
            /// bTempMeasureAera together take 8 bytes, not 2.
            /// </summary>
            public bool bMaxFace;                                  //是不是最佳张人脸
            public bool bTempMeasureAera;                          // 是否是温度补偿区域
            public int s32Toward;                                  //人脸朝向
            public float fTowardConfidence;                       //朝向置信度
            public float fTemperature;                           //体温
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] szPath;                                 //图片路径
            public int s32Size;                  //图片大小
            public IntPtr pData;               //图片数据
            /// <summary>
            /// Only szPath needs allocating; every other field is a value type or a pointer.
            /// </summary>
            public void Init()
            {
                szPath = new byte[128];
            }
        }

        /// <summary>
        /// Three ints make a 12-byte record. How s32Value is read depends on the s32Type code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_STATUS
        {
            public int s32Type;                             /// param see EVENT_STATUS_TYPE 
            public int s32Value;                            ///< s32Type 对应 状态 0 未接入，1 已接入^M 开门状态:0 失败，1 成功^M 输出失败的错误码
            public int s32ErrorCode;                        ///< 保留参数
        }

        //车辆抓拍相关
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_VEHICLE_CAPTURE
        {
            /// <summary>
            /// Same field order and widths as ST_ALVEREN_EVENT_FACE_RECOGNITION, so the two records
            /// share one layout and one size.
            /// </summary>
            public ulong u64Timestamp;                ///< 时间戳，单位为100ns
            public int s32ImageCount;                       ///< 抓拍图片数量
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String szSceneImagePath;             ///< 场景图片路径
            public int s32SceneImageSize;               ///< 场景图片数据大小
            public IntPtr pSceneImageData;              ///<场景图片数据
            /// <summary>
            /// Holds s32ImageCount records placed back to back. Step through them with
            /// Marshal.SizeOf of ST_ALVEREN_EVENT_VEHICLE_CAPTURE_IMAGE as the stride.
            /// </summary>
            public IntPtr pImages;                      ///< 抓拍图片信息,通过ST_ALVEREN_EVENT_VEHICLE_CAPTURE_IMAGE获取具体图片数据
        };

        //车辆抓拍图片信息
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_VEHICLE_CAPTURE_IMAGE
        {
            /// <summary>
            /// Field for field this matches ST_ALVEREN_EVENT_FACE_RECOGNITION_IMAGE. szPath is a
            /// ByValTStr string instead of a byte array but takes the same 128 bytes inline, so the
            /// stride is identical.
            /// </summary>
            public float fConfidence;                             //图片置信度
            public int s32DetStatus;                               //检测状态
            public int s32TrackId;                          //跟踪ID
            public GPNPSDKDefine.ST_ALVEREN_RECT stRect;                       //车辆矩形坐标
            public ST_ALVEREN_EVENT_FACE_POSE_ATTR stFacePoseAttr;       //车辆角度信息
            public bool bMaxFace;                                  //是不是最佳车辆图片
            public bool bTempMeasureAera;                          // 道闸温度，无效参数
            public int s32Toward;                                  //车辆朝向
            public float fTowardConfidence;                       //朝向置信度
            public float fTemperature;                           //体温

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String szPath;                                 //图片路径
            public int s32Size;                  //图片大小
            public IntPtr pData;                //图片数据
        }
        /// <summary>
        /// With Pack = 1 and the default ANSI character set, the header takes 24 bytes: szLicence
        /// at 0–15, u32Datetime at 16–19, the four char fields at one byte each in 20–23, then
        /// u32Direction from 24.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT_LICENCE_PLATE_RECOGNITION
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String szLicence;                            //车牌号码
            public uint u32Datetime;                    //抓拍时间
            /// <summary>
            /// Each char carries a one-byte numeric code, so compare its numeric value. For
            /// example, a native color 3 arrives as (char)3, and (int)cLicenceColor == 3 tests it.
            /// </summary>
            public char cLicenceColor;                               ///< 车牌颜色
                                                                     ///0：黑色
                                                                     ///1：蓝色
                                                                     ///3：绿色
                                                                     ///5：白色
                                                                     ///6：黄色
            public char cLicenceType;                                ///< 车牌类型
            public char cConfidence;                                 ///< 可信度   
            public char cCarType;                               ///< 车辆类型
                                                                ///0：小型车
                                                                ///1：中型车
                                                                ///2：大型车
            public uint u32Direction;                   ///< 车行驶方向
                                                        ///0：靠近
                                                        ///1：离开
            public uint u32Toward;                      ///< 车辆朝向
                                                        ///0：正面
                                                        ///1：背面
                                                        ///2：侧面
                                                        ///99：其他
            public uint u32Toward_Conf;                 ///< 车辆朝向置信度
            public GPNPSDKDefine.ST_ALVEREN_RECT stRect;            ///< 车牌在大图中的位置坐标，如果大，小图大小不同，需要进行车牌矩形映射
            /// <summary>
            /// Both image paths here reserve 256 bytes inline, twice the 128 used by the capture
            /// records.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public String szMainImagePath;                      ///< 大图路径
            public int s32MainImageSize;                              ///< 大图数据大小
            public IntPtr pMainImageData;                             ///< 大图数据 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] ///< 小图路径
            public String szSmallImagePath;
            public int s32SmallImageSize;                             ///< 小图数据大小
            public IntPtr pSmallImageData;                            ///< 小图数据
        };

        /// <summary>
        /// Nine attribute fields are single bytes packed contiguously after the rectangle. Each can
        /// be cast to its matching attribute enum, and the largest code those enums use, 100, fits
        /// in a byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_FACE_ATTR_INFO
        {
            public ulong u64TimeStamp;             ///< pts时间戳
            public ulong u64TrackId;                ///<跟踪iD
            public GPNPSDKDefine.ST_ALVEREN_RECT stRect;                    ///< 屏幕位置
            /// <summary>
            /// Stored as a byte, so the age reads as 0 to 255.
            /// </summary>
            public byte u8Age;            ///< 年龄
            public byte u8Gender;        ///< 性别
            public byte u8Glass;        ///< 是否戴眼镜
            public byte u8Respirator;    ///< 是否带口罩
            public byte u8Mask;            ///< 是否戴面具
            public byte u8Hair;         ///< 是否戴头发
            public byte u8Beard;        ///< 是否戴胡须
            public byte u8Hat;            ///< 是否戴帽子
            public byte u8HatColor;        ///< 帽子颜色
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public String szImageUrl;   ///< 图片url
            public int u32AttrImageSize;    ///< 图片大小
            public IntPtr pAttrImageData;   ///< 图片数据
        }
    }
}
