using System.Windows;

namespace DoorManageToolsClient
{
    public static class WindowUtil
    {
        /// <summary> 主窗口 </summary>
        public static Window MainWindow { get; set; }
    }
}
