namespace DoorManageToolsClient.Util
{
    /// <summary>
    /// 常量
    /// </summary>
    class CommonConst
    {
        #region 常量
        public const string Colon = ":";//冒号
        public const string Minus = "-";//减号
        public const string Slash = "/"; //斜杠
        public const string Dot = ".";//点
        public const string TimeInit = "00:00:00";//时间初始化 

        /// <summary>
        /// HH is the 24-hour clock, so 3 PM formats as 15.
        /// </summary>
        public const string TimeFormat_HMS = "HH:mm:ss";//时间格式化 时分秒
        public const string TimeFormat_HMS2 = "HHmmss";//时间格式化 时分秒2

        public const string TimeFormat_YMDHMS = "yyyyMMddHHmmss";//时间格式化 年月日时分秒

        public const string DateFormat_YMD = "yyyy-MM-dd"; //日期格式化 年月日
        public const string DateFormat_YMD2 = "yyyyMMdd"; //日期格式化 年月日2
        public const string DateTimFormat_YMDHMS_MS = "yyyy-MM-dd HH:mm:ss:fff";//年月日时分秒 毫秒



        /// <summary>
        /// Pads to two digits, e.g. 7 gives "07"; combined with TimeFormatStr, 9, 5 and 3 give
        /// "09:05:03".
        /// </summary>
        public const string NumFormat = "{0:D2}";//2位数字年月日
        public const string TimeFormatStr = "{0}:{1}:{2}";//时间格式化字符串
        public const string DateFormatStr = "{0}-{1}-{2}";//日期格式化字符串

        public const string DateFormat_YM = "yyyy-MM"; //日期格式化 年月

        /// <summary>
        /// zzz writes the UTC offset with a colon, e.g. +08:00; T is not a format specifier, so it
        /// is copied as a literal separator.
        /// </summary>
        public const string ISO8601time = "yyyy-MM-ddTHH:mm:sszzz";//日期格式化 年月日时分秒


        public const string ImgPath = @"ImgPath";//SDK截图 保存路径key
        public const string VideoPath = @"VideoPath";//SDK录像 保存路径key
        public const string MediaPath = @"MediaPath";//播放 保存路径key
        public const string PathSplit = "\\";//路径分割符


        public const int Len64 = 64;
        public const int Len32 = 32; //长度 
        public const int Init_0 = 0;
        public const int Init_1 = 1;

        public const string DefaultLang = @"zh_Hans";//默认语言

        public const string UserAdmin = @"admin";//新增用户 管理员

        public const string TemplateJpgName = @"temp.jpg";

        public const int Play = 1;//播放
        public const int Stop = 2;//停止

        public const string Jpg = "jpg";

        #endregion


    }
}
