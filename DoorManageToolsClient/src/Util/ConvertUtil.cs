namespace DoorManageToolsClient.Util
{
    public class ConvertUtil
    {
        /// <summary>
        /// F - C
        /// </summary>
        public static string FToC(float F)
        {
            // 98.6 F gives "37.0", with one decimal in the current culture.
            return ((F - 32) / 1.8f).ToString("f1");
        }

        /// <summary>
        ///  C - F
        /// </summary>
        public static string CToF(float C)
        {
            // 37 C gives "98.6".
            return (C * 1.8f + 32).ToString("f1");
        }
    }
}
