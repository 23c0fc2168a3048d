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

            // The login id is looked up once by device id, when the control is built.
            long loginUserIntPtr = LoginUtil.GetLoginId(deviceInfo.Id);

            this.DataContext = new UcDevicePropertyViewModel() 
            { 
                LoginUserIntPtr = loginUserIntPtr,
                DevInfo = deviceInfo
            };
            //DataContext模型指向
            var ucAdvancedConfigVM = ucAdvancedConfig.DataContext as UcAdvancedConfigViewModel;
            ucAdvancedConfigVM.DevInfo = deviceInfo;

            var ucUserManageVM = ucUserManage.DataContext as UcUserManageViewModel;
            ucUserManageVM.DevInfo = deviceInfo;

            ucMonitorVideoViewModel = ucMonitorVideo.DataContext as UcMonitorVideoViewModel;
            ucMonitorVideoViewModel.DevInfo = deviceInfo;
            //高级参数模型
            ucMonitorVideoViewModel.AdvancedConfigVM = ucAdvancedConfigVM;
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
            ucUserManageVM.UcPeriodInfoVM = ucPeriodInfoVM;

            tabDeviceProperties.SelectionChanged += TabDeviceProperties_SelectionChanged;
        }

        /// <summary>
        /// SelectionChanged also bubbles up from selectors nested in the pages, such as combo boxes
        /// and grids. Those events are marked handled here and load nothing.
        /// </summary>
        private void TabDeviceProperties_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(e.Source is TabControl))
            {
                e.Handled = true;
                return;
            }
            if (e.Source is TabControl)
            {
                // Every TabItem must hold a Grid whose first child is its page, because the page
                // is matched by type. The monitor tab matches nothing and loads in its own Loaded
                // handler.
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

namespace DoorManageToolsClient.Converter
{
    #region WindowBaseBorderThicknessConverter -- Border边框厚度

    [ValueConversion(typeof(Thickness), typeof(Thickness))]
    public class WindowBaseBorderThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Left, right and bottom are kept and the top is set to zero.
            Thickness thickness = (Thickness)value;
            return new Thickness(thickness.Left, 0, thickness.Right, thickness.Bottom);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // All three converters work one way only.
            throw new NotSupportedException();
        }
    }
    #endregion

    #region WindowBaseCloseMarginRightConverter -- Close Buttom right

    [ValueConversion(typeof(int), typeof(Thickness))]
    public class WindowBaseCloseMarginRightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed int, or this cast throws.
            int thickness = (int)value;
            return new Thickness(0, 0, thickness, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion

    #region WindowBaseCornerRadiusConverter -- Boder边角半径

    [ValueConversion(typeof(int), typeof(CornerRadius))]
    public class WindowBaseCornerRadiusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int radius = (int)value;
            // The parameter is trimmed and compared case-insensitively. "header" rounds the top
            // corners, "btnclose" rounds only the top right, and anything else rounds the bottom
            // corners.
            string param = parameter.ToString().Trim().ToLower();
            if (param == "header")
            {
                return new CornerRadius(radius, radius, 0, 0);
            }
            else if (param == "btnclose")
            {
                return new CornerRadius(0, radius, 0, 0);
            }
            else
            {
                return new CornerRadius(0, 0, radius, radius);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    #endregion
}
