using System;
using System.Text;

namespace DoorManageToolsClient.Util

{
    public static class EncodingUtil
    {
        public const int Code_936 = 936;

        /// <summary>
        /// encoding
        /// </summary>
        private const string GBK = "gb2312";

        /// <summary>
        /// string encode ANSI to UTF8 bytelist
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte[] ANSItoUTF8(this string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                // Empty or null input gives null, not an empty array.
                return null;
            }

            // NUL characters are stripped, so they never reach the UTF-8 bytes.
            content = content.Replace("\0", "");

            return Encoding.UTF8.GetBytes(content);
        }

        /// <summary>
        /// bytelist decode UTF8 to ANSI string
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static string UTF8toANSI(this byte[] buffer)
        {
            // Null or empty input gives "" rather than null.
            if (buffer == null || buffer.Length == 0)
            {
                return "";
            }

            Encoding utf8 = Encoding.UTF8;
            Encoding gbk = Encoding.GetEncoding(GBK);
            // Characters with no gb2312 form are replaced by the encoding's default fallback
            // during conversion.
            byte[] gb = Encoding.Convert(utf8, gbk, buffer);
            return gbk.GetString(gb).Replace("\0", "");
        }

        /// <summary>
        /// get control value
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetCtrlText(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            // Null gives "", and other text is returned without surrounding whitespace.
            return text.Trim();
        }
    }
}
