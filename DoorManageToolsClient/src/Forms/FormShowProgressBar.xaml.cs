/*
 * Wraps a modal progress window whose view model is ShowProgressViewModel. ShowProgressBar opens
 * it, and CloseProgressBar closes it through the application dispatcher.
 */
using System;
using System.Windows;

namespace DoorManageToolsClient.Forms
{

    public partial class FormShowProgressBar : WindowBase
    {

        #region Constructor
        public FormShowProgressBar()
        {
            InitializeComponent();
            SetWindowProperty(this);
            this.Loaded += FormShowImage_Loaded;
            this.DataContext = new ShowProgressViewModel() { WindowSelf = this };
        }
        #endregion

        #region Event
        private void FormShowImage_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion

        #region Method
        /// <summary>
        /// 显示进度条
        /// </summary>
        public void ShowProgressBar()
        {
            
            // ShowDialog blocks the caller until the window closes.
            this.ShowDialog();
        }

        /// <summary>
        /// 关闭进度条
        /// </summary>
        public void CloseProgressBar()
        {
            // Dispatcher.Invoke runs Close on the UI thread and waits for it to finish before
            // returning.
            Application.Current.Dispatcher.Invoke(new Action(() => { if (this != null) { this.Close(); } }));
        }
        #endregion
    }
}
