using System;
using System.Runtime.InteropServices;

namespace netsdk
{
    /// <summary>
    /// Thin P/Invoke wrapper over GPNPSDK.dll. Every import uses Cdecl, so a delegate passed to a
    /// setter must stay referenced by managed code for as long as the native side can call it, or
    /// the garbage collector may free it and the callback will crash.
    /// </summary>
    public class GPNPSDK
    {
        /// <summary>
        /// Byte length of ST_ALVEREN_EVENT.data. The same constant sizes both the marshalled array and
        /// Init, so changing it changes the struct size the native side must agree on.
        /// </summary>
        public const int ALVEREN_EVENT_DATA_SIZE = 688;

        /// <summary>
        /// alveren_sdk初始化函数
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_Init();
        /// <summary>
        /// alveren_sdk去初始化函数
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ALVEREN_SDK_Deinit();
        /// <summary>
        /// alveren_sdk设置事件回调函数
        /// </summary>
        /// <param name="fCallback">回调函数地址</param>
        /// <param name="pUser">用户数据</param>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ALVEREN_SDK_SetEventCallback(ALVEREN_SDK_EVENT_CALLBACK fCallback, IntPtr pUser);
        /// <summary>
        /// alveren_sdk设置消息回调函数
        /// </summary>
        /// <param name="fCallback">回调函数地址</param>
        /// <param name="pUser">用户数据</param>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ALVEREN_SDK_SetMessageCallback(ALVEREN_SDK_MESSAGE_CALLBACK fCallback, IntPtr pUser);
        /// <summary>
        /// alveren_sdk，登录接口，默认对指定设备建立基本数据和媒体数据链路
        /// </summary>
        /// <param name="pLoginInfo">登录参数</param>
        /// <param name="pDeviceInfo">设备信息参数指针地址，SDK不会填充结构体，但会根据地址判断值是否为空</param>
        /// <returns>返回登录句柄，0为句柄值无效</returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_Login(ref ST_ALVEREN_LOGIN_INFO pLoginInfo, ref ST_ALVEREN_DEVICE_INFO pDeviceInfo);
        /// <summary>
        /// alveren_sdk，登录接口，需与登出接口成对使用，只建立基本数据链路，如果有异常，对应回调参数不为空
        /// </summary>
        /// <param name="pLoginInfo">登录参数</param>
        /// <param name="pDeviceInfo">设备信息参数指针地址，SDK不会填充结构体，但会根据地址判断值是否为空</param>
        /// <returns>返回登录句柄，0为句柄值无效</returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_Login2(ref ST_ALVEREN_LOGIN_INFO pLoginInfo, ref ST_ALVEREN_DEVICE_INFO pDeviceInfo);
        /// <summary>
        /// alveren_sdk，登出接口，需与登录接口成对使用
        /// </summary>
        /// <param name="hUserID">登录句柄值</param>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_Logout(IntPtr hUserID);
        /// <summary>
        /// alveren_sdk，连接状态接口
        /// </summary>
        /// <param name="hUserID">登录句柄</param>
        /// <param name="status">0表示连接正常，1表示连接错误，2表示连接已关闭，3表示连接心跳异常</param>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_Connect_Status(IntPtr hUserID, ref int status);
        /// <summary>
        /// alveren_sdk，搜索接口和停止接口应配对使用
        /// </summary>
        /// <param name="enDeviceType">设备类型</param>
        /// <param name="fCallback">回调函数</param>
        /// <param name="pUser">用户数据</param>
        /// <returns>返回0标识成功，非零失败</returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_Search_Start(EN_ALVEREN_DEVICE_TYPE enDeviceType, ALVEREN_SDK_SEARCH_CALLBACK fCallback, IntPtr pUser);
        /// <summary>
        /// alveren_sdk，停止接口和搜索接口应配对使用
        /// </summary>
        /// <returns>返回0标识成功，非零失败</returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_Search_Stop();
        /// <summary>
        /// alveren_sdk，设置IPC的IP地址参数接口，设置时需要调用BG24模块的搜索服务，同种方式不建议多次调用
        /// </summary>
        /// <param name="setIP">设置参数</param>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_Search_SetIP(ref ST_ALVEREN_SEARCH_SET_IP setIP);
        /// <summary>
        /// alveren_sdk，云台控制接口
        /// </summary>
        /// <param name="hUserID">登录接口返回的句柄值</param>
        /// <param name="s32PTZCommand">云台控制命令，参见PTZ_PRESET_COMMAND</param>
        /// <param name="s32Stop">动作状态，0开始动作，1停止动作</param>
        /// <param name="s32Speed">云台速度，取值范围[0,9]</param>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ALVEREN_SDK_PTZControl(IntPtr hUserID, int s32PTZCommand, int s32Stop, int s32Speed);
        /// <summary>
        /// alveren_sdk，云台预置点控制命令
        /// </summary>
        /// <param name="hUserID">设备句柄值</param>
        /// <param name="s32PTZPresetCommand">预置点命令，参考PTZ_PRESET_COMMAND</param>
        /// <param name="s32PresetIndex">预置点编号</param>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ALVEREN_SDK_PTZPreset(IntPtr hUserID, int s32PTZPresetCommand, int s32PresetIndex);
        /// <summary>
        /// alveren_sdk，获取SDK的版本号
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_Version();

        /// <summary>
        /// alveren_sdk，设备类型，7专用设备类型
        /// </summary>
        public enum EN_ALVEREN_DEVICE_TYPE
        {
            /// <summary>
            /// Values start at zero, so EN_ALVEREN_DEVICE_NULL is 0 and EN_ALVEREN_DEVICE_GENERAL_IPC is
            /// 1. Inserting a member shifts every later value sent to ALVEREN_SDK_Search_Start.
            /// </summary>
            EN_ALVEREN_DEVICE_NULL,
            EN_ALVEREN_DEVICE_GENERAL_IPC
        }
        /// <summary>
        /// alveren_sdk，头盔类型
        /// </summary>
        public enum EN_ALVEREN_HAT_TYPE
        {
            /// <summary>
            /// Implicit numbering from 0 must match the native side. EN_ALVEREN_EVENT_HAT_MAX is 10
            /// and marks the count, not a real hat type.
            /// </summary>
            EN_ALVEREN_EVENT_HAT_UNKNOWN,
            EN_ALVEREN_EVENT_HAT_WORE,
            EN_ALVEREN_EVENT_HAT_UNWORE,
            EN_ALVEREN_EVENT_HAT_SAFETY_HELMET,
            EN_ALVEREN_EVENT_HAT_CHEF_HAT,
            EN_ALVEREN_EVENT_HAT_STUDENT_HAT,
            EN_ALVEREN_EVENT_HAT_HELMET,
            EN_ALVEREN_EVENT_HAT_TAOISM_HAT,
            EN_ALVEREN_EVENT_HAT_KERCHIEF,
            EN_ALVEREN_EVENT_HAT_OTHER,
            EN_ALVEREN_EVENT_HAT_MAX
        }
        /// <summary>
        /// alveren_sdk，登录类型
        /// </summary>
        public enum EN_ALVEREN_LOGIN_TYPE
        {
            /// <summary>
            /// Values act as bit flags: BOTH (3) is BASIC (1) combined with MEDIA (2).
            /// </summary>
            EN_ALVEREN_LOGIN_BASIC = 1, //只登录BASIC
            EN_ALVEREN_LOGIN_MEDIA = 2, //只登录MEDIA
            EN_ALVEREN_LOGIN_BOTH = 3, //同时登录BASIC和MEDIA
        }
        /// <summary>
        /// alveren_sdk，车辆行驶方向
        /// </summary>
        public enum EN_ALVEREN_VEHICLE_TOWARD
        {
            /// <summary>
            /// Values are explicit and non-contiguous, with -1 for unknown and 99 for other, so the
            /// enum cannot index an array.
            /// </summary>
            EN_ALVEREN_VEHICLE_TOWARD_UNKNOW = -1,
            EN_ALVEREN_VEHICLE_TOWARD_FRONT = 0,
            EN_ALVEREN_VEHICLE_TOWARD_REAR = 1,
            EN_ALVEREN_VEHICLE_TOWARD_SIDE = 2,
            EN_ALVEREN_VEHICLE_TOWARD_OTHER = 99
        }
        /// <summary>
        /// alveren_sdk，自定义消息类型
        /// </summary>
        public enum EN_ALVEREN_SDK_MESSAGE_TYPE
        {
            /// <summary>
            /// The message callback reports this type, and the numbering from 0 must match the
            /// native side. Which payload pMsgData carries depends on it, for example
            /// ST_SDK_MESSAGE_SOCKET_ERROR.
            /// </summary>
            ALVEREN_SDK_MESSAGE_ERROR,               //gpnpsdk内部错误     
            ALVEREN_SDK_MESSAGE_SOCKET,              //链路错误，socket断开
            ALVEREN_SDK_MESSAGE_USER_PASSWORD,       //用户名密码有误，登录失败
            ALVEREN_SDK_MESSAGE_JSON,                //链路错误，文本数据解析失败
            ALVEREN_SDK_MESSAGE_ALVEREN_SDK,            //协议错误，远端返回的表明SDK命令执行失败
            ALVEREN_SDK_MESSAGE_MEDIA
        }
        /// <summary>
        /// 门禁类型，判断刷卡或者人脸识别结果
        /// </summary>
        public enum EN_ACCESS_CARD_DISPLAY_TYPE
        {
            /// <summary>
            /// Numbered implicitly from 0. EN_ACCESS_CARD_NULL is 0, so a zeroed value reads as
            /// "null", not as a failure.
            /// </summary>
            EN_ACCESS_CARD_NULL,
            EN_ACCESS_CARD_COMPARE_SUCCESS,
            EN_ACCESS_CARD_COMPARE_FAIL,
            EN_ACCESS_CARD_TYPE_UNKNOWN
        }
        /// <summary>
        /// 人脸识别场景类型
        /// </summary>
        public enum EN_ALVEREN_USE_TYPE
        {
            /// <summary>
            /// Stored in ST_ALVEREN_LOGIN_INFO.enUseType, so 0 (normal) is what a default-initialised
            /// login struct sends.
            /// </summary>
            EN_ALVEREN_USE_NOMAL,//普通场景，不开启门禁功能
            EN_ALVEREN_USE_PARKING//停车场场景，除了返回人脸识别结果，还返回二维码图片，用于刷码开门功能。
        }
        /// <summary>
        /// 人脸注册后审核回调类型
        /// </summary>
        public enum EN_ACCESS_FACEARC_REG_STATUS
        {
            /// <summary>
            /// Numbered from 0, so success is 0 and the default value of the enum.
            /// </summary>
            EN_ACCESS_FACEARC_SUCCESS,
            EN_ACCESS_FACEARC_LIVENESS_FAIL,
            EN_ACCESS_FACEARC_UNREGISTER,
            EN_ACCESS_FACEARC_UNKNOWN

        }
        /// <summary>
        /// 设备状态类型
        /// </summary>
        public enum EN_DEVICE_STATUS_TYPE
        {
            /// <summary>
            /// Numbered from 0 in this exact order. Reordering members changes the values the
            /// device status codes map to.
            /// </summary>
            EN_STATUS_OPENDOOR,//执行一次开门动作
            EN_STATUS_FACE_OPT,//上层开关人脸功能后设备执行完相关配置
            EN_STATUS_UPDATE,//更新操作
            EN_STATUS_RESET,//重置操作
            EN_STATUS_ACCESS_SERVER,//连接门禁服务器
            EN_STATUS_ETH,//有线网络状态
            EN_STATUS_WIFI//无线网络状态
        }
        /// <summary>
        /// Pack = 1 removes padding, so the managed layout is the raw byte sequence of the fields.
        /// The native struct has to be packed the same way.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_SDK_MESSAGE_SOCKET_ERROR
        {
            /// <summary>
            /// 0 means the basic link and 1 the media link, as in EN_ALVEREN_LOGIN_TYPE's BASIC and
            /// MEDIA.
            /// </summary>
            public int s32Module;//相应模块，0basic，1media
            public uint u32ErrorCode;//错误错误码
        }

        /// <summary>
        /// alveren_sdk，搜索回调函数的参数类型
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_SEARCH_INFO
        {
            /// <summary>
            /// Filled by the native side and handed to ALVEREN_SDK_SEARCH_CALLBACK by reference. Field
            /// order and fixed sizes must match the native struct byte for byte.
            /// </summary>
            public uint u32DeviceType;			//设备类型为7专用的
            /// <summary>
            /// Kept as raw bytes rather than a string, so callers must decode the name themselves
            /// and find the end of the text.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szDeviceName;			//设备型号
            /// <summary>
            /// ByValTStr truncates on the way in and reads up to the first NUL on the way out. A
            /// value longer than SizeConst - 1 characters loses its tail.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szDeviceID;				//设备序列号
            public uint s32DHCP;					//是否开启DHCP，0未开启，1已开启
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szMAC;              //MAC地址
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szIP;               //IP地址
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szNetmask;          //子网掩码
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szGateway;          //网关
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szDNS;					//首选DNS
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szAltDNS;               //备用DNS
            public uint u32MTU;               //最大传输单元
            public uint u32ServerPort;		//与后台通讯的基本数据端口
            public uint u32BasicPort;     //设备对外服务端口（基本数据）
            public uint u32MediaPort;     //设备对外服务端口（媒体数据）
            public uint u32HttpPort;      //设备对外服务端口（HTTP）

            /// <summary>
            /// A struct cannot have a parameterless constructor, so call this before passing a new
            /// instance to native code. A null ByValArray field would not give the fixed 64 bytes
            /// the layout expects.
            /// </summary>
            public void Init()
            {
                szDeviceName = new byte[64];
            }
        }
        /// <summary>
        /// Header fields followed by a fixed 688-byte buffer of JSON text. Because of Pack = 1 the
        /// whole struct occupies 4+4+4+688 = 700 bytes, assuming the event type enum is 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_EVENT
        {
            /// <summary>
            /// Typed as an enum but marshalled with the enum's underlying size. That size must stay
            /// 4 bytes for the offsets of the later fields to hold.
            /// </summary>
            public GPNPSDKEvent.EN_ALVEREN_EVENT_TYPE u32Event;//事件类型
            public uint u32ID;//事件标识
            public uint u32Version;//0表示旧版，目前使用1为新版
            /// <summary>
            /// The buffer has a fixed length, and the JSON inside may be shorter and padded, so
            /// parse only up to the first NUL or the reported length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GPNPSDK.ALVEREN_EVENT_DATA_SIZE)]
            public byte[] data;//里面的协议以json格式组织数据，后台自行解析
            /// <summary>
            /// Allocates the fixed-size buffer. Without it the data field is null.
            /// </summary>
            public void Init()
            {
                data = new byte[GPNPSDK.ALVEREN_EVENT_DATA_SIZE];
            }
        }
        /// <summary>
        /// 事件上报回调函数
        /// </summary>
        /// <param name="hUserID">文件头设备句柄</param>
        /// <param name="s32EventType">事件类型</param>
        /// <param name="pEventData">事件参数</param>
        /// <param name="s32DataLen">参数数据长度</param>
        /// <param name="pUser">用户数据</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ALVEREN_SDK_EVENT_CALLBACK(IntPtr hUserID, GPNPSDKEvent.EN_ALVEREN_EVENT_TYPE s32EventType, IntPtr pEventData, int s32DataLen, IntPtr pUser);
        /// <summary>
        /// 消息异常回调函数
        /// </summary>
        /// <param name="hUserID">文件头设备句柄</param>
        /// <param name="s32MsgType">消息类型</param>
        /// <param name="pMsgData">消息参数</param>
        /// <param name="s32DataLen">参数数据长度</param>
        /// <param name="pUser">用户数据</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ALVEREN_SDK_MESSAGE_CALLBACK(IntPtr hUserID, EN_ALVEREN_SDK_MESSAGE_TYPE s32MsgType, IntPtr pMsgData, int s32DataLen, IntPtr pUser);
        /// <summary>
        /// alveren_sdk，搜索回调函数
        /// </summary>
        /// <param name="info">搜索到的设备信息</param>
        /// <param name="infoSize">搜索到的设备信息的数据长度</param>
        /// <param name="pUser">用户数据</param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ALVEREN_SDK_SEARCH_CALLBACK(ref ST_ALVEREN_SEARCH_INFO info, int infoSize, IntPtr pUser);

        /// <summary>
        /// alveren_sdk，登录参数
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_LOGIN_INFO
        {
            /// <summary>
            /// SizeConst counts characters, and the native side expects a terminated string, so at
            /// most 63 usable characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szDeviceIP;			//输入设备的IP地址
            public uint u32DeviceBasicPort;	    //输入设备的基本数据通道端口
            public uint u32DeviceMediaPort;     //输入设备的媒体数据通道端口
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szUsername;			//输入设备的用户名
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szPassword;			//输入设备的用户名对应的登录密码
            /// <summary>
            /// The value is inverted from what the name suggests: 0 checks the credentials and 1
            /// skips the check and forces the login.
            /// </summary>
            public int s32Authentication;		//登录校验，0校验，1不校验，强制登录
            public EN_ALVEREN_LOGIN_TYPE enType;	//登录类型
            public EN_ALVEREN_USE_TYPE enUseType;  //使用场景
            /// <summary>
            /// Opaque pointer handed back unchanged in the message and event callbacks. Whatever it
            /// points to must stay valid, and pinned if it is managed, until logout.
            /// </summary>
            public IntPtr pUser;                //用户数据，登录后在消息回调函数事件上报回调函数中返回给上层
            /// <summary>
            /// Must be set to a 124-byte array before the struct is marshalled. Leaving it null
            /// breaks the fixed layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 124)]
            public byte[] szReg;                //保留字段
        };
        /// <summary>
        /// Only the address is checked by the login calls, per their comments, but it must still be
        /// laid out correctly to be marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_DEVICE_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szDeviceName;		//设备名称
            public uint u32MaxCh;             //设备支持的通道数
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szFirwareVersion;		//设备网络服务程序的版本号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szALVERENVersion;       //gpnp协议的版本号
            public uint u32ServerPort;        //与后台通讯的基本数据端口
            public uint u32BasicPort;         //设备对外服务端口（基本数据）
            public uint u32MediaPort;         //设备对外服务端口（媒体数据）
            public uint u32HttpPort;          //设备对外服务端口（HTTP）
        };

        /// <summary>
        /// alveren_sdk，设置IP参数
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_SEARCH_SET_IP
        {
            /// <summary>
            /// Every string field is fixed at 64 characters except the MAC address at 32, matching
            /// the native layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szUsername;			//设备用户名
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szPassword;			//设备登录密码
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szIP;               //设配IP地址
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szNetmask;          //子网掩码
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szGateway;          //设备默认网关
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szDeviceID;         //设备序列号
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szDeviceMAC;        //设备物理地址
        }

        /// <summary>
        /// The packed layout puts stRect straight after the 8-byte timestamp and 4-byte track ID,
        /// with no alignment padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_FACE_ATTR_INFO
        {
            /// <summary>
            /// A 64-bit value. The unit of the time stamp is not stated.
            /// </summary>
            public ulong u64TimeStamp;//抓拍时间
            public int s32TrackId;//跟踪ID
            public GPNPSDKDefine.ST_ALVEREN_RECT stRect;//抓拍位置
            /// <summary>
            /// Each attribute is a single byte. Any code value beyond the bit meanings given in the
            /// field comments has to be interpreted by the caller.
            /// </summary>
            public byte u8Age;//年龄
            public byte u8Gender;//性别
            public byte u8Glass;//眼睛
            public byte u8Respirator;//戴口罩
            public byte u8Mask;//戴面罩
            public byte u8Hair;//黑发
            public byte u8Beard;//胡子
            public byte u8Hat;//戴帽子
            public byte u8HatColor;//帽子颜色
            /// <summary>
            /// A char[] with a ByValArray and no CharSet set is marshalled under the default ANSI
            /// char set, as one byte per char, so the fixed native size is 128 bytes. The array
            /// must be allocated at exactly 128 before marshalling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] szImageUrl;//图片url
        }
    }
}
