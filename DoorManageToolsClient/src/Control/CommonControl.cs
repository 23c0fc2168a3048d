/*
 * Builds the property view for one device and wires each of its tab pages to that device. The
 * constructor looks up the login handle for the device's Id and gives the view its own view model.
 * It then takes each page's view model from that page's DataContext, hands every one the same
 * DeviceInfo, and links the view models that call into each other. A page loads nothing until its
 * tab is selected, when the SelectionChanged handler finds the page in the chosen tab and calls
 * its LoadData.
 */
using DoorManageToolsClient.Converter;
using DoorManageToolsClient.UCControl;
using DoorManageToolsClient.Util;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DoorManageToolsClient.Control
{
    #region UcDeviceProperty -- 设备属性

    public partial class UcDeviceProperty : UserControl
    {
        /// <summary>
        /// 视频监视Model
        /// </summary>
        public UcMonitorVideoViewModel ucMonitorVideoViewModel;

        public UcDeviceProperty(DeviceInfo deviceInfo)
        {
            InitializeComponent();

            IntPtr loginUserIntPtr = LoginUtil.GetLoginId(deviceInfo.Id);

            this.DataContext = new UcDevicePropertyViewModel() 
            { 
                LoginUserIntPtr = loginUserIntPtr,
                DevInfo = deviceInfo
            };
            //DataContext模型指向
            var ucAdvancedConfigVM = ucAdvancedConfig.DataContext as UcAdvancedConfigViewModel;
            // Each page must already hold a DataContext of the expected view model type. Otherwise
            // the as cast gives null and the assignment below throws.
            ucAdvancedConfigVM.DevInfo = deviceInfo;

            var ucUserManageVM = ucUserManage.DataContext as UcUserManageViewModel;
            ucUserManageVM.DevInfo = deviceInfo;

            ucMonitorVideoViewModel = ucMonitorVideo.DataContext as UcMonitorVideoViewModel;
            ucMonitorVideoViewModel.DevInfo = deviceInfo;
            //高级参数模型
            ucMonitorVideoViewModel.AdvancedConfigVM = ucAdvancedConfigVM;
            // The monitor and advanced config view models point at each other, so both links are
            // set here. The video page's Loaded handler reads AdvancedConfigVM to pick the codec.
            ucAdvancedConfigVM.MonitorVideoVM = ucMonitorVideoViewModel;

            var ucDeviceConfigVM = ucDeviceConfig.DataContext as UcDeviceConfigViewModel;
            ucDeviceConfigVM.DevInfo = deviceInfo;
            ucDeviceConfigVM.MonitorVideoViewModel = ucMonitorVideoViewModel;

            var ucOpenRecordVM = ucOpenRecord.DataContext as UcOpenRecordViewModel;
            ucOpenRecordVM.DevInfo = deviceInfo;
            ucOpenRecordVM.UcAdvancedConfigVM = ucAdvancedConfigVM;

            var ucDeviceManageVM = ucDeviceManage.DataContext as UcDeviceManageViewModel;
            ucDeviceManageVM.DevInfo = deviceInfo;

            var ucPeriodInfoVM = ucPeriodInfo.DataContext as UcPeriodInfoViewModel;
            ucPeriodInfoVM.DevInfo = deviceInfo;
            // The period view model is fetched first so the user view model can hold it.
            ucUserManageVM.UcPeriodInfoVM = ucPeriodInfoVM;

            // The handler is subscribed last, so no page's LoadData can run before its view model
            // has DevInfo.
            tabDeviceProperties.SelectionChanged += TabDeviceProperties_SelectionChanged;
        }

        /// <summary>
        /// SelectionChanged also bubbles up from selectors nested in the pages, such as combo boxes,
        /// grids and the records page's own TabControl. Only tabDeviceProperties loads a page; the
        /// nested events are marked handled here and load nothing.
        /// </summary>
        private void TabDeviceProperties_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source != tabDeviceProperties)
            {
                e.Handled = true;
                return;
            }
            if (e.Source is TabControl)
            {
                // Each TabItem's Content must be a Grid whose first child is the page. The page is
                // matched by exact runtime type, and its LoadData runs again each time its tab is
                // reselected.
                var grid = (((e.Source as TabControl).SelectedItem as TabItem).Content) as Grid;
                if (grid.Children[0].GetType().Equals(ucAdvancedConfig.GetType()))
                {
                    ucAdvancedConfig.LoadData();
                }
                else if (grid.Children[0].GetType().Equals(ucUserManage.GetType()))
                {
                    ucUserManage.LoadData();
                }
                else if (grid.Children[0].GetType().Equals(ucDeviceConfig.GetType()))
                {
                    ucDeviceConfig.LoadData();
                }
                else if (grid.Children[0].GetType().Equals(ucOpenRecord.GetType()))
                {
                    ucOpenRecord.LoadData();
                }
                else if (grid.Children[0].GetType().Equals(ucDeviceManage.GetType()))
                {
                    ucDeviceManage.LoadData();
                }
                else if (grid.Children[0].GetType().Equals(ucPeriodInfo.GetType()))
                {
                    ucPeriodInfo.LoadData();
                }
            }
        }
    }

    #endregion
}
