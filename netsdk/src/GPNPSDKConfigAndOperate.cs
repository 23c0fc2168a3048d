using System;
using System.Runtime.InteropServices;

namespace netsdk
{
	public class GPNPSDKConfigAndOperate
	{
		/// <summary>
		/// The caller allocates pOutBuf with at least s32OutBufSize bytes and keeps it alive for
		/// the call. pBytesReturned reports how many bytes were filled. The result is a signed int,
		/// so codes from EN_ALVEREN_ERROR_TYPE arrive as negative numbers: 0xFFFFFFFE reads as -2.
		/// </summary>
		[DllImport(@"GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int ALVEREN_SDK_GetDeviceConfig(IntPtr hUserID, int s32Command, int s32Channel, IntPtr pOutBuf, int s32OutBufSize, ref int pBytesReturned);
		/// <summary>
		/// Sends s32InBufSize bytes from pInBuf for the setting chosen by s32Command. The buffer
		/// must hold the layout that command expects.
		/// </summary>
		[DllImport(@"GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int ALVEREN_SDK_SetDeviceConfig(IntPtr hUserID, int s32Command, int s32Channel, IntPtr pInBuf, int s32InBufSize);
		/// <summary>
		/// Unlike the config calls, this returns an unsigned value. It can be compared directly
		/// with EN_ALVEREN_ERROR_TYPE members without converting from negative ints.
		/// </summary>
		[DllImport(@"GPNPSDK.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern UInt32 ALVEREN_SDK_Operate(IntPtr hUserID, int s32Command, int s32Channel, IntPtr pInBuf, int s32InBufSize);

		/// <summary>
		/// Pack = 1 and the field order must match the native struct: four ints, 16 bytes, no
		/// padding.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ST_OPT_FACTORY_OEM_PARAM 
		{ 
			public int s32ProductType;
			public int s32DevWorkMode;
			public int s32LangType;
			public int s32TemperatureType;
		}

		//  错误类型
		public enum EN_ALVEREN_ERROR_TYPE : uint
		{
		    /// <summary>
		    /// Face database errors share the 0x8001 high word. The low word numbers them from 0x01
		    /// to 0x19.
		    /// </summary>
		    EN_FACE_SUCCESS                         = 0x00000000,
		    EN_FACE_ERROR_PRT_NULL                  = 0x80010001,
		    EN_FACE_ERROR_IMG_DECODE_FAIL           = 0x80010002,
		    EN_FACE_ERROR_DETECT_FAIL_OR_NO_FACE    = 0x80010003,
		    EN_FACE_ERROR_IMG_QUALITY_POOR          = 0x80010004,
		    EN_FACE_ERROR_IMG_EXTRACT_FAIL          = 0x80010005,
		    EN_FACE_ERROR_IMG_FEAT_SEARCH_FAIL      = 0x80010006,
		    EN_FACE_ERROR_IMG_IS_EXIST              = 0x80010007,
		    EN_FACE_ERROR_IMG_FEAT_WRITE_FAIL       = 0x80010008,
		    EN_FACE_ERROR_IMG_FEAT_INSERT_FAIL      = 0x80010009,
		    EN_FACE_ERROR_IMG_DB_WRITE_FAIL         = 0x8001000A,
		    EN_FACE_ERROR_IMG_DB_SEARCH_FAIL        = 0x8001000B,
		    EN_FACE_ERROR_IMG_DB_DELETE_FAIL        = 0x8001000C,
		    EN_FACE_ERROR_IMG_DB_MODIFY_FAIL        = 0x8001000D,
		    EN_FACE_ERROR_IMG_FILE_OPEN_FAIL        = 0x8001000E,
		    EN_FACE_ERROR_IMG_FILE_WRITE_FAIL       = 0x8001000F,
		    EN_FACE_ERROR_IMG_DELETE_FEAT_TXT_FAIL  = 0x80010010,
		    EN_FACE_ERROR_IMG_ALG_FEAT_DELETE_FAIL  = 0x80010011,
		    EN_FACE_ERROR_IMG_FACE_ID_CROSSING      = 0x80010012,
		    EN_FACE_ERROR_IMG_MALLOC_FAIL           = 0x80010013,
		    EN_FACE_ERROR_IMG_DMA_COPY_FAIL         = 0x80010014,
		    EN_FACE_ERROR_IMG_IS_EMPTY              = 0x80010015,
		    EN_FACE_ERROR_IMG_NAME_IS_SAME          = 0x80010016,
		    EN_FACE_ERROR_IMG_IS_LARGE              = 0x80010017,
		    EN_FACE_ERROR_IMG_IS_SMALL              = 0x80010018,
		    EN_FACE_ERROR_IMG_PREPROCESSING_FAIL    = 0x80010019,

		    /// <summary>
		    /// Client-side SDK errors sit at the top of the 32-bit range, which is -1 to -7 when
		    /// read as a signed int. For example, 0xFFFFFFF9 is -7.
		    /// </summary>
		    EN_SDK_ERROR_PARAM                      = 0xFFFFFFFE,
		    EN_SDK_ERROR_CLIENT_BASIC               = 0xFFFFFFFF,
		    EN_SDK_ERROR_TIMEOUT                    = 0xFFFFFFFC,
		    EN_SDK_ERROR_HEARTBEAT_TIMEOUT          = 0xFFFFFFFB,
		    EN_SDK_ERROR_SEND                       = 0xFFFFFFFA,
		    EN_SDK_ERROR_RECV                       = 0xFFFFFFF9,

			/// <summary>
			/// 0xFFFFFFFD is -3 as a signed int, which fills the gap between EN_SDK_ERROR_PARAM and
			/// EN_SDK_ERROR_TIMEOUT.
			/// </summary>
			EN_ALVEREN_ERROR_REQUEST                   = 0xFFFFFFFD,
		};

	/// <summary>
	/// These are the command codes passed as s32Command. A member without an explicit value counts
	/// on from the one before. Inserting or reordering a member therefore shifts every later code,
	/// and the device receives a different command. Here EN_OPT_RECORD_FILES_LIST is 37.
	/// </summary>
	public enum EN_ALVEREN_SDK_CFG_COMMAND
	{
		//	设备网口
	    EN_CFG_DEVICE_NET_ETH = 0,		//	设备网口	
	    EN_CFG_DEVICE_WIFI,				//	设备无线网口
	    EN_CFG_DEVICE_TIME,				//	设备时间
	    EN_CFG_DEVICE_TIME_NTP,			//	设备时间-网络NTP协议			
	    EN_CFG_DEVICE_INFO,				//	设备信息
	    EN_OPT_DEVICE_REBOOT,			//	设备重启	
	    EN_OPT_DEVICE_RESET,			//	设备复位	
	    EN_OPT_STORAGE_FORMAT,			//	存储介质SD格式化	
	    EN_OPT_STORAGE_TEST,			//	存储介质SD测试	
	    EN_OPT_FACTORY_LICENSE,			//	厂家功能授权	
	    EN_OPT_DEVICE_IMGID,			//	设置图片自动识别ID
	    EN_OPT_IMAGE_FILES_LIST,		//	图片文件列表
	    EN_OPT_IMAGE_DOWNLOAD_FILE,		//	图片下载
	    EN_OPT_PACKET_FILES,		    //	打包文件列表
	    EN_OPT_REMOVE_FILE,		        //	删除文件
	    EN_OPT_UPDATE_FILE,		        //	更新文件
	    EN_OPT_UPDATE_QUERY,		    //	查询更新状态
	    EN_OPT_IMAGE_SNAPSHOT,		    //	抓拍		
	    EN_CFG_VIDEO_INFOMATION,		//	视频信息
	    EN_CFG_IMAGE_INFOMATION,		//	图像信息
	    EN_CFG_AUDIO_INFOMATION,		//	音频信息
	    EN_CFG_USER_ADD,		        //	添加用户
	    EN_CFG_USER_MODIFY,		        //	修改用户
	    EN_CFG_USER_DELETE,		        //	删除用户
	    EN_CFG_USER_LIST,		        //	用户列表
	    EN_CFG_NET_4G,		            //	4G网络相关
	    EN_CFG_OSD_PARAM,		        //	设备OSD文字水印信息
	    EN_CFG_STORAGE_INFOMATION,		//	存储信息
	    EN_CFG_DEVICE_MODULES_STATUS,	//	设备模块状态
	    EN_CFG_DEVICE_STATUS,			//	设备状态
	    EN_CFG_DEVICE_LANGUAGE,		    //	设备语言
	    EN_OPT_PTZ_CONTROL,		        //	设备云台控制
	    EN_CFG_PUSHERSERVER,		    //	设备配置上云服务器
	    EN_CFG_SNAPSHOT_INFO,			//	抓拍选项
	    EN_CFG_ALARMOUT_INFO,			//	报警输出
	    EN_CFG_ALARMIN_INFO,			//	报警输入
	    EN_CFG_RECORD_PLAN,				//	录像计划
	    EN_OPT_RECORD_FILES_LIST,		//	录像文件列表

	    /// <summary>
	    /// Vehicle entry and exit commands restart at 1000 and run to 1022.
	    /// </summary>
	    EN_CFG_OUTIN_VIRTUALLOOP = 1000,//	虚拟线圈配置
		EN_CFG_OUTIN_WHITELIST,			//	黑白名单配置
		EN_CFG_OUTIN_WHITELIST_UPDATE,	//	上传车牌
		EN_CFG_OUTIN_WHITELIST_DEL,		//	删除车牌
		EN_CFG_OUTIN_WHITELIST_DELALL,	//	删除全部
		EN_CFG_OUTIN_WHITELIST_COUNT,	//	统计数量
		EN_CFG_OUTIN_WHITELIST_LIST,	//	分页查询黑白名单列表
		EN_OPT_OUTIN_IOCTL,				//	车辆进出相关开关杆控制
		EN_OPT_OUTIN_DISPLAYLICENCE,	//	车辆进出车牌显示内容
		EN_OPT_OUTIN_BROADCAST,			//	车辆进出广报类型控制
		EN_OPT_OUTIN_PARKINGSPACE,		//	车辆进出车位信息				
		EN_CFG_OUTIN_CHANNEL,			//	车辆进出相关通道信息
		EN_CFG_OUTIN_DEVICE,		   //	车辆进出相关设备密码账户信息等
		EN_CFG_OUTIN_LEDWELCOME,		//	车辆进出LED屏幕欢迎词
		EN_CFG_OUTIN_LEDRESTART,		//	车辆进出LED屏幕重启
		EN_CFG_OUTIN_OUTLINE_PLATENUM,  //	线下车位内车辆数量配置
		EN_CFG_OUTIN_OUTLINE_REMAINPLATE, //线下车位内剩余车位数量配置
		EN_CFG_OUTIN_LINKAGE,			//	车辆进出联动
		EN_CFG_OUTIN_SPECIALPLATE,		//	车辆进出特殊车牌配置
		EN_CFG_OUTIN_ASSIST,			//	车辆进出辅助参数配置
		EN_CFG_OUTIN_DISPLAY_CFG,	//	显示屏内容配置
		EN_CFG_OUTIN_GROUP_CFG,	//	广播文件组合配置
		EN_CFG_OUTIN_ALGORITHM_CFG,

		/// <summary>
		/// Face data operations run from 2000 to 2016.
		/// </summary>
		EN_OPT_FACE_PREPARE = 2000,		//	设备人脸数据准备
		EN_OPT_FACE_ADD,				//	添加人脸数据
		EN_OPT_FACE_UPDATE,				//	更新人脸数据
		EN_OPT_FACE_DELETE,				//	删除人脸数据
		EN_OPT_FACE_DELETE_ALL,			//	删除全部人脸数据
		EN_OPT_FACE_INFO,				//	查询单张人脸图片
		EN_OPT_FACE_IMAGE,				//	查询单张人脸图片并输出
		EN_OPT_FACE_COUNT,				//	获取设备当前人脸数量
		EN_OPT_FACE_LIST,				//	查询设备人脸ID列表
		EN_OPT_FACE_RECORD_COUNT,		//	获取设备抓拍人脸总数
		EN_OPT_FACE_RECORD_LIST,		//	查询抓拍人脸数据
		EN_OPT_FACE_RECORD_CLEAN,		//	清空抓拍人脸数据
		EN_OPT_FACE_RECORD_IMAGE,		//	查询单张抓拍人脸图片
		EN_OPT_FACE_ISWRITE,			//	设置人脸写入状态结果
		EN_OPT_FACE_COMPLETE_NUM,		//	人脸添加完成结果
		EN_OPT_FACE_ERRORCODE,			//	人脸添加错误码上报
		EN_OPT_FACE_RECORD_DELETE,		//	删除单条抓拍记录

	    /// <summary>
	    /// Door access commands run from 3000 to 3013.
	    /// </summary>
	    EN_CFG_ACCESS = 3000,			//	门禁配置信息
		EN_OPT_ACCESS_TIMESEC_ADD,       //	添加门禁时段任务        
		EN_OPT_ACCESS_TIMESEC_DELETE,    //	删除门禁时段任务        
		EN_OPT_ACCESS_TIMESEC_UPDATE,    //	更改门禁时段任务        
		EN_OPT_ACCESS_TIMESEC_INFO,      //	查询门禁时段任务        
		EN_OPT_ACCESS_TIMESEC_COUNT,     //	查询门禁时段任务数量        
		EN_OPT_ACCESS_TIMESEC_LIST,      //	查询门禁时段任务列表        
		EN_OPT_ACCESS_HOLIDAY_UPDATE,    //	更新门禁节假日时段        
		EN_OPT_ACCESS_HOLIDAY_INFO,      //	查询门禁节假日时段        
		EN_OPT_ACCESS_HOLIDAY_CLEAN,     //	清空门禁节假日时段     
		EN_OPT_ACCESS_IOCTL,			//	门禁相关开关杆控制	
		EN_CFG_ACCESS_SERVER,			//	门禁相关服务信息	
		EN_CFG_ACCESS_TEMPERATURE,		//	门禁温度信息配置	
		EN_CFG_ACCESS_RECORDPARAM,		//	门禁识别记录配置

		EN_CFG_FACE_FACERECOGNITION=4000,//	人脸识别配置
		EN_CFG_FACE_FACEDETECTION,//	人脸检测配置

		/// <summary>
		/// Despite the blank line, these continue counting after EN_CFG_FACE_FACEDETECTION (4001).
		/// EN_OPT_FACE_DB_ADD is 4002 and EN_OPT_FACE_DB_QUERY is 4005.
		/// </summary>
		EN_OPT_FACE_DB_ADD,				//	添加人脸数据库数据(多数据库)
		EN_OPT_FACE_DB_DEL,				//	人脸数据库删除(多数据库)
		EN_OPT_FACE_DB_UPDATE,				//	更新人脸数据库数据(多数据库)
		EN_OPT_FACE_DB_QUERY,				//	查询人脸数据库数据(多数据库)

		/// <summary>
		/// Only this group has a single member, so nothing counts on from 5000.
		/// </summary>
		EN_OPT_FACTORY_OEM    = 5000,		//	客户OEM信息
	};

	}
}
