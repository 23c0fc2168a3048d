using System;

namespace DoorManageToolsClient.Util
{
    public static class PathUtil
    {
        /// <summary> 程序目录, ending with a path separator </summary>
        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
