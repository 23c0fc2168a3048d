using System;
using System.Windows;

namespace DoorManageToolsClient
{
    /// <summary>
    /// 窗口基类
    /// </summary>
    public class WindowBase : Window
    {
        private bool isClosed;

        /// <summary>
        /// Makes the main window the owner of the window and centres it there.
        /// </summary>
        protected void SetWindowProperty(Window window)
        {
            Window owner = WindowUtil.MainWindow;
            if (owner != null && owner != window && owner.IsLoaded)
            {
                window.Owner = owner;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            window.ShowInTaskbar = false;
        }

        /// <summary>
        /// Closes the window. It also runs once the window has been closed in any other way, so an
        /// override can release what the window holds.
        /// </summary>
        protected virtual void CloseWindow()
        {
            if (!isClosed)
            {
                Close();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            isClosed = true;
            base.OnClosed(e);
            CloseWindow();
        }
    }
}
