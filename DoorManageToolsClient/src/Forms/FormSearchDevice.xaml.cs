/*
 * Hosts the device search window. A SearchDeviceViewModel given this window becomes the
 * DataContext, a header checkbox selects or clears every row of the results grid, and closing the
 * window stops the SDK search.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Util;
using netsdk;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient.Forms
{
    public partial class FormSearchDevice : WindowBase
    {
        #region Constructor
        public FormSearchDevice()
        {
            InitializeComponent();
            SearchDeviceViewModel viewModel = new SearchDeviceViewModel(this);
            this.DataContext = viewModel;
            viewModel.WindowSelf = this;
            SetWindowProperty(this);
        }
        #endregion
        #region Event
        /// <summary>
        /// 关闭窗口停止搜索设备，搜索是异步查找设备的过程如果不关闭窗口则不会停止
        /// 异步过程会一直执行并搜索到设Mac地址不同的设备无限累加。
        /// </summary>
        protected override void CloseWindow()
        {
            base.CloseWindow();
            // The stop call comes after base.CloseWindow, so the base close logic runs before the
            // search is halted.
            GPNPSDK.ALVEREN_SDK_Search_Stop();
        }
        /// <summary>
        /// 全选checkBox已选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            // Checking and unchecking act on the grid's row selection.
            dgSearchDevices.SelectAll();
        }
        /// <summary>
        /// 全选checkBox未选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            dgSearchDevices.UnselectAll();
        }
        #endregion

        #region Method
       
        #endregion
    }
}
