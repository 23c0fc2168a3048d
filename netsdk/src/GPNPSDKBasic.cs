/*
 * Declares the managed mirrors of native SDK data: int command codes, enums, and sequentially laid
 * out structs that are marshaled to and from native calls. Most structs use Pack = 1, so fields
 * follow one another with no padding. Fixed-size ByValArray and ByValTStr fields are stored
 * inline, which is why several structs offer Init to allocate arrays at exactly their declared
 * length. ByValTStr fields become zero-terminated ANSI buffers, while byte[] fields leave text
 * encoding to the caller. IntPtr fields carry addresses of memory that callers manage separately,
 * and no type here holds shared state.
 */
using System;
using System.Runtime.InteropServices;

namespace netsdk
{
    /*
     * ALVEREN SDK 业务定义
     */
    public class GPNPSDKBasic
    {
        /// <summary> Operate/SetDeviceConfig 命令, 与 EN_ALVEREN_SDK_CFG_COMMAND 同值 </summary>
        public static class Operate
        {
            /// <summary>
            /// Each constant is the int value of a
            /// GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND member, fixed at compile time, so
            /// it follows that enum's numbering. Because they are const int, they can appear in
            /// switch case labels and be passed straight to an int command parameter without a
            /// cast.
            /// </summary>
            public const int NET_DVR_ALVEREN_SET_CLEARLOG = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_RECORD_CLEAN;
            public const int NET_DVR_ALVEREN_SET_RESUMEOPTION = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_DEVICE_RESET;
            public const int NET_DVR_ALVEREN_SET_TIME = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_CFG_DEVICE_TIME;
            public const int NET_DVR_UPDATE_DEVICE = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_UPDATE_FILE;
            public const int NET_DVR_ALVEREN_GET_UPDATE_STATUS = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_UPDATE_QUERY;
            public const int NET_DVR_ALVEREN_SET_PWD = (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_CFG_USER_MODIFY;
        }

        /// <summary> 升级命令, 以 int 传给 Operate </summary>
        public static class EN_ALVEREN_SDK_OPT
        {
            /// <summary>
            /// These alias the Operate constants rather than define new numbers.
            /// EN_ALVEREN_SDK_OPT_UPGRADE_DEVICE therefore equals NET_DVR_UPDATE_DEVICE, and both
            /// follow EN_OPT_UPDATE_FILE, so code may compare either name against the same int.
            /// </summary>
            public const int EN_ALVEREN_SDK_OPT_UPGRADE_DEVICE = Operate.NET_DVR_UPDATE_DEVICE;
            public const int EN_ALVEREN_SDK_OPT_QUERY_UPDATE_INFO = Operate.NET_DVR_ALVEREN_GET_UPDATE_STATUS;
        }

        #region structure

        /// <summary>
        /// Packs to 148 bytes: three uints (12), the 12-byte resolution, the 4-byte option count
        /// and ten 12-byte option items (120). With no Init here, both arrays and each item's inner
        /// array must be created at their declared lengths before a native-bound copy, since the
        /// marshaler rejects a ByValArray of another length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_SNAPSHOT_INFO
        {
            public uint u32SnapshotType;
            public uint u32SnapshotInterval;
            public uint u32SnapshotQuality;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] szSnapshotResolution;

            /// <summary>
            /// Counts the entries in use among the ten option slots that follow. All ten slots
            /// occupy the layout whatever this count says.
            /// </summary>
            public uint u32SnapshotResolutionoptionNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public SnapshotResolutionoptionItem[] szSnapshotResolutionoption;
        }

        /// <summary>
        /// Wraps one 12-byte buffer so that an array of these marshals as back-to-back 12-byte
        /// blocks. A jagged byte array has no inline layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct SnapshotResolutionoptionItem
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] szSnapshotResolutionoption;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_RECORD_PALN
        {
            public uint U32ManualRecordEnable;
        }

        #endregion

        #region structure

        /// <summary>
        /// 设备模块状态类型定义
        /// </summary>
        public enum EN_MODULE_STATUS_TYPE
        {
            /// <summary>
            /// Values rise through the stages in the member notes: 0 means the driver is not loaded
            /// and 4 means loaded, enabled and connected. A value of at least
            /// EN_MODULE_STATUS_ENABLE (2) therefore covers every enabled state.
            /// </summary>
            EN_MODULE_STATUS_UNLOAD = 0,					/*驱动未加载*/
            EN_MODULE_STATUS_DISABLE = 1,					/*驱动已加载，用户未开启*/
            EN_MODULE_STATUS_ENABLE = 2,					/*驱动已加载，用户已开启*/
            EN_MODULE_STATUS_UNCONNECTED = 3,				/*驱动已加载，用户已开启，未连接*/
            EN_MODULE_STATUS_CONNECTED = 4					/*驱动已加载，用户已开启，已连接*/
        }

        #endregion

        #region structure

        /// <summary>
        /// [SDK805-0334]
        /// [GPNPSDK_CFG_GetModuleStatus][PRI]
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_DEVICE_MODULE_STATUS
        {
            /// <summary>
            /// In a struct, bool marshals by default as a 4-byte Win32 BOOL, not 1 byte. It
            /// therefore lines up with a 32-bit native field.
            /// </summary>
            public bool bEnable;
            /// <summary>
            /// Takes its 4-byte place in the layout, which fixes the struct at 12 bytes.
            /// </summary>
            public EN_MODULE_STATUS_TYPE s32Status;
            public Int32 s32ErrorCode;
        }

        /// <summary>
        /// [SDK805-1186]
        /// [GPNPSDK_CFG_SetDeviceModulesStatus][PUB]
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_DEVICE_MODULES_STATUS
        {
            /// <summary>
            /// Four 12-byte module records in fixed order, 48 bytes in total. Reordering these
            /// fields would change which record native code reads into each one.
            /// </summary>
            public ST_DEVICE_MODULE_STATUS Module4G;
            public ST_DEVICE_MODULE_STATUS stWifi;
            public ST_DEVICE_MODULE_STATUS ModuleEthernet;
            public ST_DEVICE_MODULE_STATUS stSdCard;
        }

        #endregion

        #region structure

        /// <summary>
        /// [SDK805-0138]
        /// [GPNPSDK_CFG_GetDeviceInfo][PUB]
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_DEVICE_INFO
        {
            /// <summary>
            /// Kept as raw bytes, unlike the string fields below, so the caller chooses how to
            /// decode the name. Init sizes it to the 64 bytes the layout needs.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szDeviceName; /*设备名称*/
            /// <summary>
            /// ByValTStr with the ANSI charset reserves 64 inline bytes and writes a terminating
            /// zero. At most 63 single-byte characters of text survive marshaling to native memory.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szDeviceID; /*设备ID*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szDeviceModel; /*设备模式*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szFirmwareVersion; /*固件版本*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szHardwareVersion; /*硬件版本*/
            /// <summary>
            /// Only 24 bytes, unlike its 64-byte neighbours. The struct adds up to 6 × 64 + 24 + 20
            /// = 428 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public string szBuildDate; /*编译时间*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szAlgorithmVersion; /*算法版本*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string szMAC; /*设备网卡物理地址*/

            /// <summary>
            /// Allocates only szDeviceName because it is the one array field. The string fields
            /// need no buffer: the marshaler copies their text into inline slots itself.
            /// </summary>
            public void Init()
            {
                szDeviceName = new byte[64];
            }
        }


        /// <summary>
        /// 设备语言类型定义
        /// </summary>
        public enum EN_CFG_DEVICE_LANGUAGE_TYPE
        {
            /// <summary>
            /// Member values 0 through 12 are the numbers that travel to native code. Inside
            /// ST_CFG_DEVICE_LANGUAGE the enum marshals as a 4-byte int, making that struct 4
            /// bytes.
            /// </summary>
            EN_CFG_DEVICE_LANGUAGE_ZN_CN         = 0,
            EN_CFG_DEVICE_LANGUAGE_EN_US         = 1,
            EN_CFG_DEVICE_LANGUAGE_ZN_HK         = 2,
            EN_CFG_DEVICE_LANGUAGE_AR_AR         = 3,
            EN_CFG_DEVICE_LANGUAGE_IT_IT         = 4,
            EN_CFG_DEVICE_LANGUAGE_RU_RU         = 5,
            EN_CFG_DEVICE_LANGUAGE_ES_ES         = 6,
            EN_CFG_DEVICE_LANGUAGE_ES_SA         = 7,
            EN_CFG_DEVICE_LANGUAGE_VI_VN         = 8,
            EN_CFG_DEVICE_LANGUAGE_TR_TR         = 9,
            EN_CFG_DEVICE_LANGUAGE_BG_BG         = 10,
            EN_CFG_DEVICE_LANGUAGE_PT_PT         = 11,
            EN_CFG_DEVICE_LANGUAGE_UK_UA         = 12        
        }

        /// <summary>
        /// [SDK805-0322]
        /// [GPNPSDK_CFG_SetDeviceLanguage][PUB]
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_DEVICE_LANGUAGE
        {
            public EN_CFG_DEVICE_LANGUAGE_TYPE enLanguaga; /*设备语言*/
        }

        #endregion

        #region structure

        /// <summary>
        /// 版本升级升级文件查询结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_UPDATE_QUERY
        {
            public uint u32UpdateRate; /*返回给上层软件查询的运行速率百分比*/
        }

        /// <summary>
        /// 添加版本升级升级文件结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_UPDATE_FILE
        {
            /// <summary>
            /// The struct is 64 + 4 + 8 + 128 = 204 bytes in a 64-bit process and 200 in a 32-bit
            /// one. The IntPtr between the size and the path changes width, and Pack = 1 adds no
            /// padding to absorb it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szUpdateVersion;        /*升级包版本*/
            public uint u32FileSize;                                      /*升级文件文件大小*/
            /// <summary>
            /// Marshaled as a bare address. The bytes it points to, u32FileSize long, are neither
            /// copied nor freed by the marshaler, so they must stay allocated while native code
            /// reads them.
            /// </summary>
            public IntPtr pszUpdateFile;              /*升级文件内容*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szFilePath;           /*全升级包路径*/
        }

        #endregion

        #region structure

        /// <summary>
        /// [SDK805-2505][GPNPSDK_OPT_SCChangeColor][PUB]
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_IMAGE_SNAPSHOT
        {
            /// <summary>
            /// u32ImageSize describes the buffer at pszImageBuf. The pair takes 8 bytes in a 32-bit
            /// process and 12 in a 64-bit one, since only the pointer changes width.
            /// </summary>
            public UInt32 u32ImageSize; /*存储图像的buff大小*/
            public IntPtr pszImageBuf; /*图像的指针*/
        }

        #endregion

        #region structure

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_DEVICE_TIME_NTP
        {
            /// <summary>
            /// Boolean is the same type as bool and also marshals as a 4-byte BOOL. The struct is
            /// therefore 4 + 64 + 4 + 4 = 76 bytes.
            /// </summary>
            public Boolean bNtpEnable; /*NTP开关*/
            /// <summary>
            /// Holds a server name or IP in a 64-byte ANSI slot. A dotted IPv4 string needs at most
            /// 16 of those bytes, terminator included.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szNtpServer;/*服务器名称或IP*/
            public uint u32NtpServerPort;/*服务器端口*/
            public uint u32Interval; /*更新间隔*/
        }

        #endregion

        #region structure

        /// <summary>
        /// 设备控制配置结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_DEVICE_TIME
        {
            /// <summary>
            /// Seven 4-byte fields, 28 bytes in all. The calendar parts are unsigned, while
            /// s32Timezone is signed and can hold negative values.
            /// </summary>
            public uint u32Year; /*年*/
            public uint u32Month;   /*月*/
            public uint u32Day;/*日*/
            public uint u32Hour;/*时*/
            public uint u32Minute;/*分*/
            public uint u32Second;/*秒*/
            public Int32 s32Timezone;/*时区*/
        }

        #endregion

        #region structure

        /// <summary>
        /// 控制命令
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_DEVICE_RESET
        {
            public uint u32ResetCommand;
        }

        /// <summary>
        /// 控制命令
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_DEVICE_REBOOT
        {
            public uint u32TimeOut;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_DEVICE_IMGID
        {
            public uint u32ImageId;
            public uint u32ImageType;
            public uint u32BufSize;
            public uint u32BufImageSize;
            /// <summary>
            /// Without MarshalAs, a string field under CharSet.Ansi marshals as a pointer to a
            /// zero-terminated ANSI copy rather than an inline buffer. It takes pointer width in
            /// the layout, and native code sees an address here.
            /// </summary>
            public string pcBuf;
        }

        /// <summary>
        /// This StructLayout names no CharSet, so the ANSI default applies and szMAC gets the same
        /// 64-byte single-byte slot as elsewhere.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_FACTORY_LICENSE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szMAC;
            /// <summary>
            /// Each size field precedes the pointer it describes: u32LicenseSize goes with
            /// pLicense, and u32DatSize with pDat. Neither buffer is copied by the marshaler, only
            /// its address.
            /// </summary>
            public uint u32LicenseSize;
            public IntPtr pLicense;
            public uint u32DatSize;
            public IntPtr pDat;
        }

        #endregion

        #region structure

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_PACKET_FILE_NAME
        {
            /// <summary>
            /// One 64-byte entry. ST_OPT_PACKET_FILES embeds 100 of these back to back.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szFileName;/*升级包名称*/
        }

        /// <summary>
        /// 查看升级包列表结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_PACKET_FILES
        {
            /// <summary>
            /// Counts the filled entries among the 100 slots. The struct stays 4 + 6400 + 64 = 6468
            /// bytes regardless of the count.
            /// </summary>
            public uint u32FilesListNum; /*获取到的文件数*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public ST_PACKET_FILE_NAME[] szFileName; /*升级包名称*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szPacketFileName;  /*升级包路径*/

            /// <summary>
            /// Creates the 100-element array so a native-bound copy has the declared length. The
            /// elements need no further setup, since each holds only a ByValTStr string.
            /// </summary>
            public void Init()
            {
                szFileName = new ST_PACKET_FILE_NAME[100];
            }
        }

        #endregion

        #region structure

        /// <summary>
        /// 存储格式化
        /// </summary>
        public struct ST_OPT_STORAGE_FORMAT
        {
            /// <summary>
            /// With no StructLayout attribute, the C# default of sequential layout with default
            /// packing applies. A lone uint makes that the same 4 bytes as Pack = 1 would.
            /// </summary>
            public uint u32StorageType;
        }

        /// <summary>
        /// 存储测试
        /// </summary>
        public struct ST_OPT_STORAGE_TEST
        {
            public uint u32StorageType;
        }

        #endregion

        #region structure
        /// <summary>
        /// 摄像头查询结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_IMAGE_FILE_INFO
        {
            /// <summary>
            /// Each entry packs to 64 + 4 + 32 = 100 bytes. In an array of them in native memory,
            /// entry i starts at offset i × 100.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szFileName; /*录像名称*/
            public uint u32FileSize;     /*录像大小大小*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szFileTime; /*录像时间*/
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_IMAGE_FILES_LIST
        {
            public uint u32FileType; /*文件类型：0 - 实时监控拍照；1 - VCA联动拍照...*/
            public uint u32CaptureType; /*场景代码*/
            public uint u32CaptureSubType; /*子场景代码*/
            public uint u32FuzzySearch; /*模糊查询标志*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szMatch; /*模糊查询字符串*/
            /// <summary>
            /// Both times embed GPNPSDKDefine.ST_SDK_CFG_DATE_TIME by value. The offsets of
            /// u32ImageNum and pstImageInfo after them depend on that type's layout.
            /// </summary>
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stStartTime;
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stEndTime;

            /// <summary>
            /// Declared Int32 despite the u32 prefix, so it marshals as a signed 4-byte count.
            /// pstImageInfo beside it is a raw address that the marshaler neither fills nor
            /// follows.
            /// </summary>
            public Int32 u32ImageNum;
            public IntPtr pstImageInfo; /*录像信息指针*/
        }
        #endregion

        #region structure

        /// <summary>
        /// 录像查询结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_RECORD_FILE_INFO
        {
            /// <summary>
            /// Byte arrays rather than ByValTStr, so names and times arrive as the full 64 and 32
            /// raw bytes. The caller picks the encoding and trims trailing zeros, and the entry is
            /// still 100 bytes, like ST_OPT_IMAGE_FILE_INFO.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szFileName; /*录像名称*/
            public uint u32FileSize;     /*录像大小大小*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szFileTime; /*录像时间*/
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_RECORD_FILES_LIST
        {
            public uint u32RecordType; /*查询文件类型：0 -定时 1 -联动 */
            /// <summary>
            /// The time range to search, start then end.
            /// </summary>
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stStartTime;
            public GPNPSDKDefine.ST_SDK_CFG_DATE_TIME stEndTime;
            /// <summary>
            /// Signed count paired with the raw address pstRecordInfo. If ST_OPT_RECORD_FILE_INFO
            /// entries sit at that address, each one is 100 bytes after the previous.
            /// </summary>
            public Int32 u32RecordNum;
            public IntPtr pstRecordInfo; /*录像信息指针*/
        }
        #endregion

        #region structure

        /// <summary>
        /// 删除文件结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_REMOVE_FILE
        {
            /// <summary>
            /// A file name in a 64-byte ANSI slot. Names longer than 63 single-byte characters are
            /// cut when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szFileName; /*删除文件名称*/
        }

        #endregion

        #region structure

        /// <summary>
        /// 图像下载文件结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_OPT_IMAGE_DOWNLOAD_FILE
        {
            /// <summary>
            /// The name fills the first 64 bytes, the 4-byte length follows, and the data block
            /// starts at offset 68.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szFileName; /*文件名称*/
            /// <summary>
            /// Tells how many bytes of szFileData are file content. The array itself always spans
            /// 5242880 bytes (5 × 1024 × 1024) in the layout and must have exactly that length for
            /// a native-bound copy.
            /// </summary>
            public uint u32FileDataSize;        /*文件数据内容大小*/
            /// <summary>
            /// SizeConst = 5242880 makes this struct over 5 MB inline, so marshaling it copies the
            /// whole buffer on every call.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5242880)]
            public byte[] szFileData; /*文件数据内容*/
        }

        #endregion

        #region structure

        /******************************************************************************************
        *	OSD参数配置接口 BEGIN
        *
        *	对应API接口:
        *	GPNPSDK_API int GPNPSDK_CFG_SetOSDParam(ulong u64Sessionid,uint u32ChannelId,uint u32TextNum, const st_osdparam* pstOsdParam);
        *	GPNPSDK_API int GPNPSDK_CFG_GetOSDParam(ulong u64Sessionid,uint u32ChannelId,uint* pu32TextNum, st_osdparam* pstOsdParam);
        *
        ******************************************************************************************/

        /// <summary>
        /// 日期格式类型
        /// </summary>
        public enum enALVEREN_OSD_DATE_FORMAT_TYPE
        {
            /* YYYY表示年、MM表示月、DD表示日、分隔符支持"-","/","."。*/
            EN_ALVEREN_OSD_DATE_FORMAT_YYYY_MM_DD      = 0x00,		

            /* DD表示年、MM表示月、YYYY表示日、分隔符支持"-","/","."。*/
            EN_ALVEREN_OSD_DATE_FORMAT_DD_MM_YYYY      = 0x01,			

            /* MM表示年、DD表示月、YYYY表示日、分隔符支持"-","/","."。*/
            EN_ALVEREN_OSD_DATE_FORMAT_MM_DD_YYYY      = 0x02,			

            /* YYYY表示年、MM表示月、DD表示日、无分隔符。*/
            EN_ALVEREN_OSD_DATE_FORMAT_YYYYMMDD        = 0x03,            

            /* DD表示年、MM表示月、YYYY表示日、无分隔符。*/
            EN_ALVEREN_OSD_DATE_FORMAT_DDMMYYYY        = 0x04,            

            /* MM表示年、DD表示月、YYYY表示日、无分隔符。*/
            EN_ALVEREN_OSD_DATE_FORMAT_MMDDYYYY        = 0x05,           
        }

        /// <summary>
        /// OSD的字体大小类型
        /// </summary>
        public enum enALVEREN_OSD_FONT_SIZE_TYPE
        {
            EN_ALVEREN_OSD_FONT_SIZE_SMALL  = 0x00 ,  /* 小字体 */
            EN_ALVEREN_OSD_FONT_SIZE_MIDDLE = 0x01 ,  /* 中字体 */
            EN_ALVEREN_OSD_FONT_SIZE_BIG    = 0x02 ,  /* 大字体 */
        }

        /// <summary>
        /// 时间显示制式类型
        /// </summary>
        public enum enALVEREN_OSD_TIME_HOUR_TYPE
        {
            EN_ALVEREN_OSD_TIME_24HOUR_TYPE = 0x00,     /* 24小时制 */
            EN_ALVEREN_OSD_TIME_12HOUR_TYPE = 0x01,	    /* 12小时制 */
        }

        /// <summary>
        /// OSD一个文本
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_OSD_PARAM
        {
            /* 通道名称 */
            public stALVEREN_OSDTEXT stChnName;

            /* 时间显示 */
            public stALVEREN_OSDTIME stTime;

            /* 文本个数, 不能大于4 */
            public uint u32TextNum;

            /// <summary>
            /// Must hold exactly four elements before marshaling to native memory, even when
            /// u32TextNum is smaller. With each stALVEREN_OSDTEXT at 4 + 32 + 64 = 100 bytes, the
            /// struct totals 100 + 52 + 4 + 400 = 556 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public stALVEREN_OSDTEXT[] stText;
        }

        /// <summary>
        /// OSD相关属性
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct stALVEREN_OSDATTR
        {
            /* 前景闪烁开关   0关闭  1开启 */
            public Boolean bFonttwinkle;

            /* 前景色（枚举ycolor） */
            public Int32 enFontColor;

            /* 背景色（枚举ycolor） */
            public Int32 enFontBackColor;

            /* 字体大小（枚举ycolor） */
            public enALVEREN_OSD_FONT_SIZE_TYPE enFontSize;

            /* 透明度    0～15  透明到不透明 */
            public Int32 nTransparency;

            /* 反相色开关    0关闭  1开启 */
            public Boolean bInvertColorEnable;

            /* 坐标点 */
            public stALVEREN_COORDINATE stCoordinate;
        };
        /// <summary>
        /// 日期OSD
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct stALVEREN_OSDTIME
        {
            /* 时间显示开关    0关闭  1开启 */
            public Boolean bDispTimeOSD;

            /* 时间显示制式 */
            public enALVEREN_OSD_TIME_HOUR_TYPE enHourType;

            /* 显示星期(英文显示) */
            public Boolean bDispEnglish;
            /// <summary>
            /// A separate 4-byte BOOL following bDispEnglish. The time block packs to five 4-byte
            /// fields plus the 32-byte stOsdAttr, 52 bytes in all.
            /// </summary>
            public Boolean bDispWeek;

            /* 字符格式 */
            public enALVEREN_OSD_DATE_FORMAT_TYPE enDateOsdType;

            /* osd属性 */
            public stALVEREN_OSDATTR stOsdAttr;
        };

        /// <summary>
        /// 一行OSD
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct stALVEREN_OSD_LINE
        {
            /* 前景色（枚举ycolor） */
            public Int32 enFontColor;
            /* 背景色（枚举ycolor） */
            public Int32 enBackColor;

            /// <summary>
            /// Int32 rather than Boolean, but both take 4 bytes, so a 0 or 1 here lines up the same
            /// way a BOOL would.
            /// </summary>
            public Int32 bDispLine;

            /// <summary>
            /// nCharCnt precedes a fixed 88-slot Int32 array. That array must still be exactly 88
            /// long when marshaled, whatever the count holds.
            /// </summary>
            public Int32 nCharCnt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
            public Int32[] strCode;

            /// <summary>
            /// Private fields are marshaled like public ones, so these 8 bytes stay in the layout
            /// between strCode and res. The whole line packs to 16 + 352 + 8 + 40 = 416 bytes.
            /// </summary>
            private stALVEREN_COORDINATE stUpateLeft;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Int32[] res;
        };

        /// <summary>
        /// 坐标点
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct stALVEREN_COORDINATE
        {
            /* 起始坐标 */
            public float x;
            /// <summary>
            /// Two 4-byte floats, 8 bytes, closing stALVEREN_OSDATTR. The attribute block comes to
            /// 6 × 4 + 8 = 32 bytes.
            /// </summary>
            public float y;
        };


        /// <summary>
        /// OSD一个文本
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct stALVEREN_OSDTEXT
        {
            /* 开关    0关闭  1开启 */
            public Boolean bDispOsdEnable;

            /* OSD属性 */
            public stALVEREN_OSDATTR stOsdAttr;

            /* OSD内容 */
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string strText;
        };

        #endregion

        #region structure

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_PTZ_CONTROL
        {
            /// <summary>
            /// Holds the operation name as ANSI text in 24 bytes. The struct packs to 24 + 4 + 36 +
            /// 4 = 68 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public string szPTZoperation;
            public uint u32PresetNum; //预置点号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
            public string szPresetName; //预置点名称
            public uint u32Speed; //转动速度 1-1000之间
        }

        #endregion

        #region structure

        /// <summary>
        /// 推送服务器配置
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_PUSHEDSERVER_DATA
        {
            /// <summary>
            /// 32 bytes covers a dotted IPv4 string with room to spare. The struct totals 32 + 4 +
            /// 128 + 128 + 256 = 548 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szServerIP; /*服务器IP*/
            /// <summary>
            /// A signed port, where ST_CFG_DEVICE_TIME_NTP uses a uint. Both are 4 bytes, so only
            /// the accepted value range differs on the managed side.
            /// </summary>
            public Int32 s32ServerPort; /*服务器端口*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szServerName; /*服务器用户名*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szServerPwd; /*服务器密码*/
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szServerUrl; /*服务器地址*/
        }

        #endregion

        #region 摄像机视频信息配置相关结构体定义

        /// <summary>
        /// 视频信息操作类型
        /// </summary>
        public enum EN_CFG_VIDEO_INFOMATION_TYPE
        {
            /// <summary>
            /// Zero selects all settings. Members 1 to 9 each name one field of
            /// ST_CFG_VIDEO_INFOMATION, in the order the fields appear there, from u32CodeType to
            /// u32Quality; the resolution options have no member of their own.
            /// </summary>
            EN_CFG_VIDEO_INFO_TYPE_ALL = 0,
            EN_CFG_VIDEO_INFO_TYPE_CODETYPE = 1,
            EN_CFG_VIDEO_INFO_TYPE_ENCODEPROFILE = 2,
            EN_CFG_VIDEO_INFO_TYPE_FRAMERATE = 3,
            EN_CFG_VIDEO_INFO_TYPE_BITRATE = 4,
            EN_CFG_VIDEO_INFO_TYPE_BITRATETYPE = 5,
            EN_CFG_VIDEO_INFO_TYPE_RESOLUTION = 6,
            EN_CFG_VIDEO_INFO_TYPE_FRAMEGOP = 7,
            EN_CFG_VIDEO_INFO_TYPE_KEYFRAMEINTERVAL = 8,
            EN_CFG_VIDEO_INFO_TYPE_QUALITY = 9
        }

        /// <summary>
        /// Same 12-byte wrapper as SnapshotResolutionoptionItem. It lets ten option buffers sit
        /// inline inside ST_CFG_VIDEO_INFOMATION.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_RESOLUTIONOPTION
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] szResolutionOptionItem;

            /// <summary>
            /// Sizes the buffer to the declared 12 bytes. ST_CFG_VIDEO_INFOMATION.Init does the
            /// same for each of its ten options directly rather than calling this.
            /// </summary>
            public void Init()
            {
                szResolutionOptionItem = new byte[12];
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_VIDEO_INFOMATION
        {
            /// <summary>
            /// Marshals as a 4-byte int. From here to u32Quality the struct packs to 176 bytes, and
            /// the ten resolution options take 120 of them.
            /// </summary>
            public EN_CFG_VIDEO_INFOMATION_TYPE enOperateType; /*操作类型*/
            public uint u32ChannelId; /*通道号*/
            public uint u32CodeType; /*编码类型*/
            public uint u32EncodeProfile; /*编码档次*/
            public uint u32FrameRate; /*帧率*/
            public uint u32Bitrate; /*码率*/
            public uint u32BitrateType; /*码率类型*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] szResolution; /*分辨率*/
            public uint u32ResolutionOptionNum; /*可选分辨率个数*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public ST_CFG_RESOLUTIONOPTION[] szResolutionOption; /*可选分辨率*/
            public uint u32FrameGOP;
            public uint u32KeyFrameInterval; /*关键帧间隔*/
            public uint u32Quality; /*图像质量*/

            /// <summary>
            /// Allocates every array the layout declares: the 12-byte current resolution, the ten
            /// option structs, and each option's 12-byte buffer.
            /// </summary>
            public void Init()
            {
                szResolutionOption = new ST_CFG_RESOLUTIONOPTION[10];
                szResolution = new byte[12];
                for (int i = 0; i < 10; i++)
                {
                    // Indexing a struct array yields the element itself, so this assignment
                    // changes the stored option. Copying the element into a local and assigning
                    // there would leave the array entry's buffer null.
                    szResolutionOption[i].szResolutionOptionItem = new byte[12];
                }
            }
        }

        #endregion

        #region 摄像机图像信息配置相关结构体定义

        /// <summary>
        /// 图像信息操作类型
        /// </summary>
        public enum EN_CFG_IMAGE_INFOMATION_TYPE
        {
            /// <summary>
            /// Zero selects all settings. Members 1 to 19 follow the order of the field groups in
            /// ST_CFG_IMAGE_INFOMATION, and some members sit beside more than one field, such as
            /// RESOLUTION next to the capture width and height.
            /// </summary>
            EN_CFG_IMAGE_INFO_TYPE_ALL = 0,
            EN_CFG_IMAGE_INFO_TYPE_POWERLINE = 1,
            EN_CFG_IMAGE_INFO_TYPE_RESOLUTION = 2,
            EN_CFG_IMAGE_INFO_TYPE_MIRROR = 3,
            EN_CFG_IMAGE_INFO_TYPE_FLIP = 4,
            EN_CFG_IMAGE_INFO_TYPE_CONTRAST = 5,
            EN_CFG_IMAGE_INFO_TYPE_BRIGHTNESS = 6,
            EN_CFG_IMAGE_INFO_TYPE_SATURATION = 7,
            EN_CFG_IMAGE_INFO_TYPE_HUE = 8,
            EN_CFG_IMAGE_INFO_TYPE_SHARPNESS = 9,
            EN_CFG_IMAGE_INFO_TYPE_IRCUT = 10,
            EN_CFG_IMAGE_INFO_TYPE_OVERLIGHT = 11,
            EN_CFG_IMAGE_INFO_TYPE_THREEDNR = 12,
            EN_CFG_IMAGE_INFO_TYPE_AWB = 13,
            EN_CFG_IMAGE_INFO_TYPE_WDR = 14,
            EN_CFG_IMAGE_INFO_TYPE_IMAGESTYLE = 15,
            EN_CFG_IMAGE_INFO_TYPE_BACKRATE = 16,
            EN_CFG_IMAGE_INFO_TYPE_SHUTTERSPEED = 17,
            EN_CFG_IMAGE_INFO_TYPE_NR = 18,
            EN_CFG_IMAGE_INFO_TYPE_BACKLIGHTREGION = 19
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_IMAGE_INFOMATION
        {
            /// <summary>
            /// A 4-byte int at the start. Each Boolean below also takes 4 bytes, so the switches
            /// line up with 32-bit native fields.
            /// </summary>
            public EN_CFG_IMAGE_INFOMATION_TYPE enOperateType;	 /*操作类型*/
            public uint u32Powerline;/*电源参数*/
            public uint u32CaptureWidth;/*图像抓拍宽度*/
            public uint u32CaptureHeight;/*图像抓拍高度*/
            public Boolean bMirror; /*镜像开关*/
            public Boolean bFlip;		 /*翻转开关*/
            public uint u32Contrast;/*对比度	0-255*/
            public uint u32Brightness;/*亮度	0-255*/
            public uint u32Saturation;/*饱和度	0-255*/
            public uint u32Hue;	/*色度	0-255*/
            public uint u32Sharpness;/*锐度	0-255*/
            public uint u32IRcut;/*IRcut	0 自动，1 强制ircut，2 强制非ircut */

            public Boolean bIRcutDayTimeEnable;/*Ircut根据时间切换收生模式/正常模式开关*/
            /// <summary>
            /// Both times are embedded by value from GPNPSDKDefine, so their layout decides the
            /// offsets of every field after them.
            /// </summary>
            public GPNPSDKDefine.ST_ALVEREN_SDK_TIME stIRcutDayTimeStart;/*Ircut根据时间切换收生模式/正常模式起始时间*/
            public GPNPSDKDefine.ST_ALVEREN_SDK_TIME stIRcutDayTimeEnd;/*Ircut根据时间切换收生模式/正常模式停止时间*/
            public uint u32IRcutSensitivity;/*Ircut控制灵敏度	0灵敏度高，1灵敏度中，2灵敏度低*/

            public Boolean bOverLight;/*过曝抑制开关	0关闭，1打开 */
            public uint u32ThreeDnr;/*3D降噪	0低，1中，2高*/
            public uint u32Awb;/*白平衡	0 自动，1 自然光，2 白炽灯，3 荧光灯，4 暖光灯，5 单色灯 */
            public Boolean bWDR;/*宽动态开关	0关闭，非0打开 */
            public uint u32WDRvalue;/*宽动态值	0低，1中，2高	*/
            public uint u32ImageStyle;/*画面模式	0:标准，1:鲜艳，2:柔亮，3:暗调，4:明亮 */
            public uint u32BackRate;	/*补光灯亮度	0-100  (老的)*/
            public uint u32ShutterSpeed;	/*快门速度		0-127*/
            /// <summary>
            /// The sense is inverted here: 0 turns digital noise reduction on and 1 turns it off.
            /// In the Boolean switches above, non-zero means on.
            /// </summary>
            public uint u32DigitalNR;	/*数字降噪，0开，1 关*/
            public uint u32DigitalNRLevel;	/*数字降噪等级，范围0-100*/
            public uint u32TmprFltNRLevel;	/*时域滤波降噪等级，范围0-100*/
            public uint u32SpatiaFltNRLevel;	/*空域滤波降噪等级，范围0-100*/
            public uint u32BackLightRegion; /*背光补偿，背光补偿优先区域，范围0-100*/
        };

        #endregion

        #region structure
        /// <summary>
        /// [SDK805-0337]
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_DEVICE_WIFI
        {
            /// <summary>
            /// The struct packs to 4 + 128 + 128 + 4 + 4 = 268 bytes. The SSID and password each
            /// give up one of their 128 bytes to the terminator.
            /// </summary>
            public Boolean bEnable;	//设备 WIFI 开关标识,[NtcString][M][must][UI-managed-access=StrictlyManaged]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szSSID;		//无线网络名称,[NtcString][M][must][UI-managed-access=StrictlyManaged]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szPassword;	//无线网络密码,[NtcString][M][must][UI-managed-access=StrictlyManaged]
            /// <summary>
            /// Enum fields marshal as 4-byte ints, so EN_WIFI_PWD_ENCRYPTION_TYPE values 0 to 3
            /// travel as plain numbers. The enum is declared after this struct, which C# allows.
            /// </summary>
            public EN_WIFI_PWD_ENCRYPTION_TYPE enPwdEncryptionType;	//无线网络密码加密方式,[NtcEnum][M][must][UI-managed-access=StrictlyManaged]
            public uint u32Channel;		//wifi 信道,[NtcUint32][M][must][UI-managed-access=StrictlyManaged]
        }


        /// <summary>
        /// wifi加密方式类型
        /// </summary>
        public enum EN_WIFI_PWD_ENCRYPTION_TYPE
        {
            /* wep加密 */
            EN_WIFI_PWD_ENCRYPTION_WEP = 0x00,

            /* wpa-psk/tkip 加密 */
            EN_WIFI_PWD_ENCRYPTION_WPAPSK = 0x01,

            /* wpa2-psk/ccmp 加密 */
            EN_WIFI_PWD_ENCRYPTION_WPA2PSK = 0x02,

            /* wapi加密 */
            EN_WIFI_PWD_ENCRYPTION_WAPI = 0x03,
        };
        #endregion

        #region structure

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_NET_4G
        {
            public Boolean bEnable;
        }

        /// <summary>
        /// 音频输入类型
        /// </summary>
        public enum EN_AUDIO_INPUT_TYPE
        {
            /* 模拟板录;  */
            EN_AUDIO_INPUT_LINEIN = 0,

            /* Mac板录;  */
            EN_AUDIO_INPUT_MACIN
        }

        /// <summary>
        /// 音频编码类型
        /// </summary>
        public enum EN_AUDIO_TYPE
        {
            /* G711 A 律*/
            EN_AUDIO_TYPE_G711A = 0,

            /// <summary>
            /// Takes the implicit value 1, one more than EN_AUDIO_TYPE_G711A. Inserting a member
            /// above it would shift both this value and EN_AUDIO_TYPE_G726 (now 2).
            /// </summary>
            EN_AUDIO_TYPE_G711U,

            EN_AUDIO_TYPE_G726
        }

        /// <summary>
        /// 音频采样精度类型
        /// </summary>
        public enum EN_AUDIO_SAMPLE_BIT_WIDTH_TYPE
        {
            /* 采样精度8bit */
            EN_AUDIO_BIT_WIDTH_8 = 0,

            /* 采样精度16bit */
            EN_AUDIO_BIT_WIDTH_16
        }

        /// <summary>
        /// 音频采样率类型
        /// </summary>
        public enum EN_AUDIO_SAMPLERATE_TYPE
        {
            /* 采样率8000 */
            EN_AUDIO_SAMPLERATE_8000 = 0,

        }

        /// <summary>
        /// 音频配置信息
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_AUDIO_INFOMATION
        {
            /* [SDK805-1195]  
               GPNPSDK_CFG_GetAudioInfo
               GPNPSDK_CFG_SetAudioInfo
               输入模式 0开 1关 。2内录，仅android使用，调用一次后会弹出确认框，

               20160612		*/
            public Boolean bAudioEnable; /* 使用标志 */

            /* 输入类型 */
            public EN_AUDIO_INPUT_TYPE enInputType;

            /*  编码类型 */
            public EN_AUDIO_TYPE enAudioType;

            /* 采样精度 */
            public EN_AUDIO_SAMPLE_BIT_WIDTH_TYPE enSampleBitWidth;

            /* 采样率 */
            public EN_AUDIO_SAMPLERATE_TYPE enSampleRate;

            /* 音量输入大小,应用层取值范围0-255 */
            public uint u32VolumeIn;

            /* 音量输出大小,应用层取值范围0-255 */
            public uint u32VolumeOut;
            /// <summary>
            /// Two more 4-byte BOOLs, so the audio block is 4 + 4 × 4 + 4 + 4 + 4 + 4 = 36 bytes.
            /// The sample width field carries an index, so 16-bit sampling travels as 1, not 16.
            /// </summary>
            public Boolean bVolumeOutEnable;
            public Boolean bAudioAecStatus;
        }
        #endregion

        #region structure
        /// <summary>
        /// 告警信息结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_ALARMIN_INFO
        {
            /// <summary>
            /// A channel count ahead of ten 64-byte entries, 644 bytes in total. With no Init, the
            /// ten-element array and each entry's 48-byte name must be created at those lengths
            /// before a native-bound copy.
            /// </summary>
            public uint u32ChannelNum;
            /// <summary>
            /// Ten 64-byte entries, 640 bytes of the layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public stALVEREN_ALARMIN[] stAlarmIn;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_ALARMOUT_INFO
        {
            /// <summary>
            /// 604 bytes in total: the 4-byte count plus ten 60-byte entries, which need the same
            /// array allocation as the alarm-in list.
            /// </summary>
            public uint u32ChannelNum;
            /// <summary>
            /// This array takes 10 × 60 = 600 bytes inline.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public stALVEREN_ALARMOUT[] stAlarmOut;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct stALVEREN_ALARMIN
        {
            /// <summary>
            /// Packs to 4 + 48 + 4 + 4 + 4 = 64 bytes. The name is a raw 48-byte buffer that the
            /// caller encodes and decodes.
            /// </summary>
            public uint u32ChannelId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public byte[] szChannelName;
            public uint u32Enable;
            public uint u32AlarmType;
            public uint u32AlarmInterval;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct stALVEREN_ALARMOUT
        {
            /// <summary>
            /// Same as stALVEREN_ALARMIN without the alarm type field, so 4 bytes shorter at 60.
            /// </summary>
            public uint u32ChannelId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public byte[] szChannelName;
            public uint u32Enable;
            public uint u32DelayTime;
        };
        #endregion

        #region structure
        /// <summary>
        /// [SDK805-3070][多设备列表同步][PUB]
        /// 多设备列表同步的数据，选中的用户信息，上层先获取请求上来的数据，然后选择下发
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_USER_ADD
        {
            /// <summary>
            /// Every bool here is a 4-byte BOOL, so the struct is 4 + 68 + 68 + 4 + 5 × 4 = 164
            /// bytes.
            /// </summary>
            public bool bEnable; //是否可用，[SDK805-1898-1900超级管理员须具备可提升功能,可降低自身权限功能]
            /// <summary>
            /// Fill it by copying encoded bytes into the existing 68-byte array. Replacing it with
            /// an array of another length breaks marshaling, and a name of at most 64 bytes leaves
            /// room for a terminating zero.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
            public byte[] szUserName; //用户名，[SDK805-1895-1897超级管理员不能被删除][范围：1~64 位，不得超过系统设置的最大长度]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
            public byte[] szPassword; //密码
            public Int32 s32Priority;   //优先级：管理员、操作员、播放用户
            public bool bLivePermission;   //实况权限，仅操作员有该权限
            public bool bSetPermission;    //配置权限，仅管理员有该权限
            public bool bPlayPermission;   //回放权限，操作员和管理员有该权限
            public bool bPtzCtrlPermission;//云台控制权限，操作员和管理员有该权限
            public bool bBackupPermission;   //备份权限，操作员和管理员有该权限

            /// <summary>
            /// Creates both 68-byte buffers so they can be filled in place and marshaled at the
            /// declared length.
            /// </summary>
            public void Init()
            {
                szUserName = new byte[68];
                szPassword = new byte[68];
            }
        }


        /// <summary>
        /// [SDK805-3071][多设备列表同步][PUB]
        /// 多设备列表同步的数据，修改用户
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_USER_MODIFY
        {
            public bool bEnable; //是否可用，[SDK805-1898-1900超级管理员须具备可提升功能,可降低自身权限功能]
            /// <summary>
            /// bCurUsed adds 4 bytes over ST_CFG_USER_ADD, making 168, while the other fields keep
            /// the same order.
            /// </summary>
            public bool bCurUsed; //是否在当前设备使用
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
            public byte[] szUserName; //用户名，[SDK805-1895-1897超级管理员不能被删除][范围：1~64 位，不得超过系统设置的最大长度]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
            public byte[] szPassword; //密码
            public Int32 s32Priority;   //优先级：管理员、操作员、播放用户
            public bool bLivePermission;   //实况权限，仅操作员有该权限
            public bool bSetPermission;    //配置权限，仅管理员有该权限
            public bool bPlayPermission;   //回放权限，操作员和管理员有该权限
            public bool bPtzCtrlPermission;//云台控制权限，操作员和管理员有该权限
            public bool bBackupPermission;   //备份权限，操作员和管理员有该权限

            public void Init()
            {
                szUserName = new byte[68];
                szPassword = new byte[68];
            }
        }

        /// <summary>
        /// [SDK805-3072][多设备列表同步][PUB]
        /// 多设备列表同步的数据，删除用户
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_USER_DELETE
        {
            /// <summary>
            /// Carries only the name and password, 136 bytes. Both use the same 68-byte raw form as
            /// the add and modify structs.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
            public byte[] szUserName; //用户名，[SDK805-1895-1897超级管理员不能被删除][范围：1~64 位，不得超过系统设置的最大长度]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
            public byte[] szPassword; //密码

            public void Init()
            {
                szUserName = new byte[68];
                szPassword = new byte[68];
            }
        }

        #endregion

        #region structure

        /// <summary>
        /// 用户信息
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_USER_INFO
        {
            /// <summary>
            /// Same field order and 168-byte size as ST_CFG_USER_MODIFY, but the name and password
            /// are ByValTStr strings. They read back as text ending at the first zero byte.
            /// </summary>
            public bool bEnable; //是否可用
            public bool bCurUsed; //是否在当前设备使用
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 68)]
            public string szUserName; //用户名
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 68)]
            public string szPassword; //密码
            public Int32 s32Priority;   //优先级：管理员、操作员、播放用户
            public bool bLivePermission;   //实况权限
            public bool bSetPermission;    //配置权限
            public bool bPlayPermission;   //回放权限
            public bool bPtzCtrlPermission;//云台控制权限
            public bool bBackupPermission;   //备份权限
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_USER_LIST
        {
            /// <summary>
            /// A signed count of valid entries. The list is 4 + 16 × 168 = 2692 bytes.
            /// </summary>
            public Int32 s32UserListNum;  // 用户账户数量
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public ST_CFG_USER_INFO[] stUserList;
            /// <summary>
            /// Only the array needs creating. Each ST_CFG_USER_INFO holds strings and scalars,
            /// which the marshaler lays inline without preallocated buffers.
            /// </summary>
            public void Init()
            {
                stUserList = new ST_CFG_USER_INFO[16];
            }
        }


        #endregion

        #region structure

        /// <summary>
        /// 物理网卡配置结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_DEVICE_NET_ETH
        {
            /// <summary>
            /// The sizes add up to 64 + 20 + 3 × 16 + 4 + 2 × 16 = 168 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string cEthName; // 网卡名称
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string cMacAddr; // mac地址
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string IPv4Address; // ip地址
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string cIPv4Mask; // 子掩码
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string cGateway; // 网关
            public uint Mtu; //mtu

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string cDns1; // 主dns地址
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string cDns2; // 备dns地址
        }


        #endregion

        #region structure

        /// <summary>
        /// 数据回调，属于此信号的数据包括：
        /// [SDK805-3150][设备状态指示配置][PUB][GPNPSDK_CFG_GetDeviceStatus]
        /// 
        /// GPNPSDKDefine.AlverenDataCallback 中数据定义
        /// msgType: GPNPSDKDefine.GPNPSDK_CALLBACK_CFG_DEVICE_STATUS_CHANGE（163）
        /// msgid  : 与msgid一致
        /// DataLen: 以下 ST_CFG_DEVICE_STATUS 的大小
        /// pData  : ST_CFG_DEVICE_STATUS
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ST_CFG_DEVICE_STATUS
        {
            /// <summary>
            /// Eight 4-byte fields, so DataLen for this struct in the callback is 32 bytes. The
            /// three enums travel as ints.
            /// </summary>
            public EN_CFG_4G_SIGNAL_STRENGTH en4GStrength;
            /// <summary>
            /// enStandardType names the scale for this number: a 0-31 level for NORMAL, or a dBm or
            /// ASU reading for the other two members.
            /// </summary>
            public Int32 s32StandardStrength;
            public EN_DEVICE_WIRELESS_TYPE enStandardType;
            public EN_ALVEREN_ACCESS_STATUS enAccess;
            public Int32 s32Server;
            public Int32 s32WifiConnect;
            public Int32 s32WifiStrength;
            public Int32 s32EthConnect;
        }

        /// <summary>
        /// 存储信息信号按键状态
        /// </summary>
        public enum EN_CFG_4G_SIGNAL_STRENGTH
        {
            EN_CFG_4G_SIGNAL_STRENGTH_NULL = 0,/* 无信号 */
            EN_CFG_4G_SIGNAL_STRENGTH_1    = 1,/* 1格信号 */
            EN_CFG_4G_SIGNAL_STRENGTH_2    = 2,/* 2格信号 */
            EN_CFG_4G_SIGNAL_STRENGTH_3    = 3,/* 3格信号 */
            EN_CFG_4G_SIGNAL_STRENGTH_4    = 4,/* 4格信号 */
            EN_CFG_4G_SIGNAL_STRENGTH_MAX  = 5/* 最大信号强度 */
        }

        /// <summary>
        /// 无线网络标准类型
        /// </summary>
        public enum EN_DEVICE_WIRELESS_TYPE
        {      
            EN_DEVICE_WIRELESS_TYPE_4G_NORMAL = 0,//常规信号数值0-31
            EN_DEVICE_WIRELESS_TYPE_4G_DBM    = 1,//dBm
            EN_DEVICE_WIRELESS_TYPE_4G_ASU    = 2,//ASU
        }

        /// <summary>
        /// 服务器接入状态
        /// </summary>
        public enum EN_ALVEREN_ACCESS_STATUS
        {
        	 EN_ALVEREN_ACCESS_NORMAL          = 0,/* 正常 */
             EN_ALVEREN_ACCESS_FACE_OPERATION  = 1,/* 注册或升级中 */
             EN_ALVEREN_ACCESS_UNKNOWN         = 2,/* 未知阶段 */
        };
        #endregion

        #region structure

        /// <summary>
        /// 存储空间等级的定义
        /// </summary>
        public enum enALVEREN_STORAGEINFO : int
        {
            /* 本地存储信息 */
            EN_ALVEREN_STORAGE_LOCAL = 0x00,

            /* tf卡存储 */
            EN_ALVEREN_STORAGE_TFCARD = 0x01,

            /// <summary>
            /// Set to 2, one past the last real member, so it can serve as an exclusive upper bound
            /// when checking a storage type value.
            /// </summary>
            EN_ALVEREN_STORAGEINFO_BUTT = 0x02
        }

        /// <summary>
        /// 存储空间处理策略的定义
        /// </summary>
        public enum enALVEREN_STORAGESTRATEGY : int
        {
            /* 强制覆盖策略: 0-关闭，1-开启 */
            EN_ALVEREN_STORAGE_NOCOVER = 0x00,

            /* 强制覆盖策略: 0-关闭，1-开启 */
            EN_ALVEREN_STORAGE_COVER = 0x01,

            /// <summary>
            /// Likewise one past the last real strategy, equal to the two members before it.
            /// </summary>
            EN_ALVEREN_STORAGESTRATEGY_BUTT = 0x02
        }

        /// <summary>
        /// 存储设备的信息
        /// </summary>
        public struct ST_CFG_STORAGE_INFO
        {
            /// <summary>
            /// With no StructLayout attribute, the default sequential layout applies. Every field
            /// is 4 bytes, so no padding appears and the struct is 24 bytes.
            /// </summary>
            public Int32 enable;/* 配置使用，0-关闭，1-开启*/
            /// <summary>
            /// Values 0 and 1 match the LOCAL and TFCARD members of enALVEREN_STORAGEINFO, but the
            /// field is a plain Int32, so moving between the two needs a cast.
            /// </summary>
            public Int32 type;/* 存储设备类型，0-本地，1-SD卡*/
            public Int32 strategy;/* 使用权策略，0-没有权限，1-有权限  */
            /// <summary>
            /// capacity and freeSpace are single-precision floats with about seven significant
            /// digits, so very large values lose their low digits.
            /// </summary>
            public float capacity;/* 总容量 */
            public float freeSpace;/* 剩余空间 */
            public Int32 state;/* 存储卡是否格式化  0为未格式化  1为已格式化  */
        }
        #endregion
    }
}
