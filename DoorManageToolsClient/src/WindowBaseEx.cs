using DoorManageToolsClient.Util;

namespace DoorManageToolsClient
{
    public static class WindowBaseEx
    {
        /// <summary> 当前语言, the name of the language dictionary App merges </summary>
        public static string CurLang { get; set; } = CommonConst.DefaultLang;
    }
}
