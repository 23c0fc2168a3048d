using System.Windows;
using System.ComponentModel;

namespace DoorManageToolsClient
{
    /// <summary>
    /// FrmLoading.xaml 的交互逻辑
    /// </summary>
    public  partial class FrmLoading : Window
    {
        //进度条BackgroundWorker
        private BackgroundWorker loadingWorker;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmLoading()
        {
            InitializeComponent();
            loadingWorker = new BackgroundWorker();
            // The worker is started on Loaded from the UI thread, so Completed runs there and can
            // close the window directly.
            loadingWorker.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
            Loaded += Window_Loaded;
        }

        /// <summary>
        /// 退出进度显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 进度条后台任务执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Prevents a second start if Loaded fires again while the job is still running.
            if (!loadingWorker.IsBusy)
            {
                loadingWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 可扩展操作
        /// </summary>
        /// <param name="desc"></param>
        public void SetProgressText(string desc)
        {
            // Can be called from the DoWork thread. Invoke blocks until the label has been updated
            // on the UI thread.
            Dispatcher.Invoke(new System.Action(delegate
            {
                message.Content = desc;
            }));
        }
        
        /// <summary>
        /// Callers attach DoWork here before showing the window. The job starts once the window has
        /// loaded.
        /// </summary>
        public BackgroundWorker LoadingWorker
        {
            get { return loadingWorker; }
        }
    }
}
