using System;
using System.Windows;
using System.Windows.Interop;

namespace DoorManageToolsClient
{
    public static class WindowHandle
    {
        /// <summary> 窗口句柄 </summary>
        public static IntPtr getWindowHanle(Window window)
        {
            return new WindowInteropHelper(window).Handle;
        }
    }
}
