using System.Windows;

namespace DoorManageToolsClient.Forms
{
    /// <summary>
    /// Runs a method on the loading window's worker while the window shows a message.
    /// </summary>
    public class SubBaseForm
    {
        public delegate void DelegateHasParmAndNonReturn(object param);

        private readonly string message;

        public SubBaseForm(string message)
        {
            this.message = message;
        }

        /// <summary>
        /// Shows FrmLoading with the message until del(param) has returned on its worker.
        /// </summary>
        public void HasParmAndNonReturnMethod(DelegateHasParmAndNonReturn del, object param)
        {
            FrmLoading loading = new FrmLoading { Owner = WindowUtil.MainWindow };
            loading.label1.Content = message;
            loading.LoadingWorker.DoWork += (sender, e) => del(param);
            loading.ShowDialog();
        }
    }
}
