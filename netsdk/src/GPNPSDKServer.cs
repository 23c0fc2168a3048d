using System;
using System.Runtime.InteropServices;

namespace netsdk
{
    /// <summary>
    /// Managed declarations for the server side of GPNPSDK.dll, all imported with the Cdecl
    /// convention; a mismatched convention would corrupt the stack on return.
    /// </summary>
    class GPNPSDKServer
    {
        /// <summary>
        /// 服务端开启抓图，录像以及录音数据回调函数 
        /// </summary>
        /// <param name="hSocket"></param>
        /// <param name="enType"></param>
        /// <param name="pData"></param>
        /// <param name="s32DataLen"></param>
        /// <param name="pUser"></param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ALVEREN_SERVER_REALPLAY_DATA_CALLBACK(Int32 hSocket, GPNPSDKRealPlay.EN_ALVEREN_REALPLAY_DATA_TYPE enType, IntPtr pData, Int32 s32DataLen, IntPtr pUser);

        /// <summary>
        /// 服务端开启视频监控
        /// </summary>
        /// <param name="hSocket"></param>
        /// <param name="pRealPlayInfo"></param>
        /// <returns></returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_SERVER_RealPlay_Start(IntPtr hServerID,Int32 hSocket, ref GPNPSDKRealPlay.ST_ALVEREN_REALPLAY_INFO pRealPlayInfo, GPNPSDKServer.ALVEREN_SERVER_REALPLAY_DATA_CALLBACK fCallback, IntPtr pUser);

        /// <summary>
        /// 服务端停止视频监控
        /// </summary>
        /// <param name="hSocket"></param>
        /// <returns></returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_SERVER_RealPlay_Stop(IntPtr hServerID,Int32 hSocket);

        /// <summary>
        /// Values are passed by position from the native side, so members must keep this order;
        /// inserting or reordering shifts every message meaning.
        /// </summary>
        public enum EN_ALVEREN_SERVER_MESSAGE_TYPE
        {
            ALVEREN_SERVER_MESSAGE_SOCKET_CLOSE,
            ALVEREN_SERVER_MESSAGE_USER_PASSWORDERROR,
            ALVEREN_SERVER_MESSAGE_LOGIN_SUCCESS,
            ALVEREN_SERVER_MESSAGE_NETWORKDATA,
            ALVEREN_SERVER_MESSAGE_STOPSERVER,
        }

        /// <summary>
        /// 服务端开启回调函数 
        /// </summary>
        /// <param name="hSocket"></param>
        /// <param name="enServerType"></param>
        /// <param name="data"></param>
        /// <param name="pUser"></param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ALVEREN_SDK_SERVER_CALLBACK(uint hSocket, EN_ALVEREN_SERVER_MESSAGE_TYPE enServerType, IntPtr data, IntPtr pUser);

        /// <summary>
        /// 服务端开启回调函数 
        /// </summary>
        /// <param name="hSocket"></param>
        /// <param name="type"></param>
        /// <param name="data"></param>
        /// <param name="pUser"></param>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ALVEREN_SDK_SERVEREVENT_CALLBACK(uint hSocket, int type, IntPtr data, IntPtr pUser);


        /// <summary>
        /// Pack = 1 removes padding so the managed layout matches the native struct byte for byte;
        /// changing packing or field order breaks marshaling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_CLIENT_INFO
        {
            /// <summary>
            /// The handle here is unsigned while the RealPlay and config calls take a signed Int32
            /// socket, so values above Int32.MaxValue need an explicit cast.
            /// </summary>
            public uint hSocket;			    //服务端句柄
            /// <summary>
            /// ByValArray fields must be assigned arrays of exactly SizeConst bytes before
            /// marshaling; a shorter or null array does not fill the fixed native buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szClientIp;		//服务端IP
            public uint u32ClientPort;			//服务端端口
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szServerName;	//服务端用户名
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szServerPassword;//服务端密码
            /// <summary>
            /// Zero disables the liveness check; any other value is a timeout in seconds.
            /// </summary>
            public uint u32CheckHeartTime;      //服务端检活超时时间，单位秒,设置为0不进行检活
        };

        //配置相关信息
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_CLIENTNETWORK_INFO
        {
            public uint hSocket;                    //通道句柄
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szIP;            //ip地址,采用IP4标准
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szNetmask;       //子网掩码,采用IP4标准
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szGateway;       //网关,采用IP4标准
            /// <summary>
            /// The field is uint, so values above 65535 still marshal and the range must be kept by
            /// the caller.
            /// </summary>
            public uint u32MediaPort;              //媒体端口，有效范围0~65535
        };

        //服务端启动信息
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_ALVEREN_SERVER_INFO
        {
            /// <summary>
            /// The three byte arrays marshal as fixed 64, 64 and 32 byte buffers in this order,
            /// giving a fixed 164 byte struct including the 4 byte port.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szServerName;        //服务端用户名
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] szServerPasswrod;    //服务端密码
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szIP;                //服务端IP
            public uint u32ServerPort;         //服务端端口
        };

        /// <summary>
        /// The server info struct is passed by value, not by ref, so the whole 164 byte block is
        /// copied on each call. The delegates passed here are called later from native code and
        /// must stay referenced for as long as the server runs, or the garbage collector may
        /// collect them.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr ALVEREN_SDK_Server_Start(ST_ALVEREN_SERVER_INFO stServerInfo, ALVEREN_SDK_SERVER_CALLBACK fCallback, ALVEREN_SDK_SERVEREVENT_CALLBACK fEventCallback, IntPtr pUser);

        /// <summary>
        /// Takes the handle returned by ALVEREN_SDK_Server_Start; the same handle is the hServerID for
        /// every other server call.
        /// </summary>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_Server_Stop(IntPtr hServerID);

        /// <summary>
        /// 服务端获取客户端的配置信息
        /// </summary>
        /// <param name="hServerID"></param>
        /// <param name="hSocket"></param>
        /// <param name="s32Command"></param>
        /// <param name="s32Channel"></param>
        /// <param name="pOutBuf"></param>
        /// <param name="s32OutBufSize"></param>
        /// <param name="pBytesReturned"></param>
        /// <returns></returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_SERVER_GetDeviceConfig(IntPtr hServerID, Int32 hSocket, Int32 s32Command, Int32 s32Channel, IntPtr pOutBuf, Int32 s32OutBufSize, ref IntPtr pBytesReturned);

        /// <summary>
        /// 服务端设置客户端的配置信息
        /// </summary>
        /// <param name="hServerID"></param>
        /// <param name="hSocket"></param>
        /// <param name="s32Command"></param>
        /// <param name="s32Channel"></param>
        /// <param name="pInBuf"></param>
        /// <param name="s32InBufSize"></param>
        /// <returns></returns>
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_SERVER_SetDeviceConfig(IntPtr hServerID, Int32 hSocket, Int32 s32Command, Int32 s32Channel, IntPtr pInBuf, Int32 s32InBufSize);

        //DLL  客户端操作
        [DllImport("GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ALVEREN_SDK_SERVER_Logout(IntPtr hServerID, Int32 hSocket);
    };
}
