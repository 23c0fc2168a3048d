using System.Windows;

namespace DoorManageToolsClient.Util
{
    public static class ResourceUtil
    {
        /// <summary>
        /// The text of key in the language dictionary App merges; the key itself when it has none.
        /// </summary>
        public static string GetResourceKey(string key)
        {
            return Application.Current?.TryFindResource(key) as string ?? key;
        }
    }
}
