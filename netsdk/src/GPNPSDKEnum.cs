/*
 * Groups int-backed enums as nested types of GPNPSDKEnum, so code names each one as GPNPSDKEnum.X.
 * Members without an explicit value count up by one from the member before them. Reordering or
 * inserting a member therefore shifts every later value, which matters wherever a member is cast
 * to or from int.
 */
namespace netsdk
{
	public class GPNPSDKEnum
	{
		//  布尔设置属性
		public enum EN_GALTERIO_BOOL_TYPE
		{
			EN_GALTERIO_FALSE = 0,
			EN_GALTERIO_TRUE  = 1,
		};

		/// <summary>
		/// Numbering starts at 1, so MOTION_DETECTION is 1 and BARRIERGATE is 8; a value of zero
		/// matches no named member.
		/// </summary>
		public enum EN_ALVEREN_EVENT_TYPE
		{
			EN_ALVEREN_EVENT_MOTION_DETECTION = 1,
			EN_ALVEREN_EVENT_VIDEO_MASK,
			EN_ALVEREN_EVENT_VIDEO_LOST,
			EN_ALVEREN_EVENT_LICENCE_PLATE_RECOGNITION,
			EN_ALVEREN_EVENT_CODEC_CHANGE,
			EN_ALVEREN_EVENT_FACE_RECOGNITION,
			EN_ALVEREN_EVENT_VEHICLE_CAPTURE,
			EN_ALVEREN_EVENT_BARRIERGATE,
		};

		public enum EN_AWB_TYPE
		{
			EN_AWB_AUTO    = 0,             // 自动 
			EN_AWB_MANUAL,                  // 手动
		};

		/// <summary>
		/// Values follow declaration order: MAIN is 0, BASE 1, HIGH 2.
		/// </summary>
		public enum EN_ENCODE_PROFILE_TYPE
		{
			EN_ENCODE_PROFILE_MAIN,         //  主流
			EN_ENCODE_PROFILE_BASE,         //  基流
			EN_ENCODE_PROFILE_HIGH,         //  高流
		};

		public enum EN_CHANNEL_ID_TYPE
		{
			EN_CHANNEL_ID_MAIN_STREAM,         //  主流
			EN_CHANNEL_ID_SUB_STREAM,          //  子流
			EN_CHANNEL_ID_THIRD_STREAM,        //  第三码流
		};

		public enum EN_DIGITAL_NR_TYPE
		{
			EN_DIGITALNR_MODE_NORMAL,   //  普通模式
			EN_DIGITALNR_MODE_EXPERT,   //  专业模式
		};

		public enum EN_BACK_LIGHT_REGION_TYPE
		{
			EN_BACK_LIGHT_REGION_NULL,   	//  未知
			EN_BACK_LIGHT_REGION_UP,      	//  上
			EN_BACK_LIGHT_REGION_DOWN,   	//  下
			EN_BACK_LIGHT_REGION_LEFT,      //  左
			EN_BACK_LIGHT_REGION_RIGHT,     //  右
			EN_BACK_LIGHT_REGION_CENTER,    //  中
		};

		public enum EN_POWERLINE_TYPE
		{
			EN_TYPE_50HZ,
			EN_TYPE_60HZ,
		};

		/// <summary>
		/// Starts at 1, so SHUTTER_SPEED_1_25 is 4 and zero has no name.
		/// </summary>
		public enum EN_SHUTTER_SPEED_TYPE
		{
			EN_SHUTTER_SPEED_1   = 1,
			EN_SHUTTER_SPEED_1_3,
			EN_SHUTTER_SPEED_1_5,
			EN_SHUTTER_SPEED_1_25,
		};

		public enum EN_IRCUT_MODE_TYPE
		{
			EN_DAY_MODE = 0,         // 日光                
			EN_NIGHT_MODE,       // 夜视           
			EN_AUTO_MODE,        // 自动
			EN_TIMING_MODE,      // 定时
		};

		public enum EN_BITRATETYPE_TYPE
		{
			EN_BITRATETYPE_FIXED_STREAM,         //  固定码率                
			EN_BITRATETYPE_VARIABLE_STREAM,      //  变码流   
		};

		/// <summary>
		/// Uses the same member names as EN_VIDEO_CODETYPE_TYPE below, with the same values for
		/// H264 (0) and H265 (1); MPEG adds 2.
		/// </summary>
		public enum EN_CODETYPE_TYPE
		{
			EN_CODETYPE_H264,           //  H.264                
			EN_CODETYPE_H265,           //  H.265          
			EN_CODETYPE_MPEG,           //  Mpeg-4,只适用于第三码流
		};

		public enum EN_VIDEO_CODETYPE_TYPE
		{
			EN_CODETYPE_H264,           //  H.264
			EN_CODETYPE_H265,           //  H.265
		};

		/// <summary>
		/// UNKNOW is -1, so FRONT counts up to 0, REAR is 1, SIDE 2, and OTHER jumps to 99.
		/// </summary>
		public enum EN_ALVEREN_VEHICLE_TOWARD
		{
			EN_ALVEREN_VEHICLE_TOWARD_UNKNOW = -1,
			EN_ALVEREN_VEHICLE_TOWARD_FRONT,
			EN_ALVEREN_VEHICLE_TOWARD_REAR,
			EN_ALVEREN_VEHICLE_TOWARD_SIDE,
			EN_ALVEREN_VEHICLE_TOWARD_OTHER = 99,
		};

		public enum EN_ALVEREN_AUTHENTICATION_TYPE
		{
			EN_ALVEREN_AUTHENTICATION_DEFAULT = 0,
			EN_ALVEREN_AUTHENTICATION_BASE64,
			EN_ALVEREN_AUTHENTICATION_DIGEST,
		};

		public enum EN_IMAGE_STYLE_TYPE
		{
			EN_IMAGE_STYLE_1 = 1,
			EN_IMAGE_STYLE_2,
			EN_IMAGE_STYLE_3,
			EN_IMAGE_STYLE_4,
			EN_IMAGE_STYLE_5,
		};

	}
}
