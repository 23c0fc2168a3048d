/*
 * A device settings panel: the constructor makes a view model and sets it as DataContext, starts a
 * clock that updates once a second, hooks up the DHCP checkbox and shows the assembly file
 * version. LoadData fills the two drop-downs, asks the view model for the device configuration and
 * shows the SDK version. It then calls GetNetParamHandle with true. Ticking DHCP disables the
 * address fields and calls GetNetParamHandle with false, while unticking only enables the fields
 * again.
 */
using DoorManageToolsClient.Util;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using netsdk;
using System.Windows.Controls.Primitives;
using System.Runtime.InteropServices;

namespace DoorManageToolsClient.UCControl {
    /// <summary>
    /// 设备配置
    /// </summary>
    public partial class UcDeviceConfig : UserControl {
        /// <summary>
        /// Ticks on the UI dispatcher, so ShowCurTimer can write to the text box directly; it runs
        /// from construction onward.
        /// </summary>
        private DispatcherTimer ShowTimer;
        /// <summary> ViewModel </summary>
        private UcDeviceConfigViewModel ucDeviceConfigView;
        /// <summary> 构造方法 </summary>
        public UcDeviceConfig() {
            InitializeComponent();
            // The view model is given this control itself, and LoadData later reads it back
            // through DataContext.
            ucDeviceConfigView = new UcDeviceConfigViewModel(this);
            DataContext = ucDeviceConfigView;
            ShowTimer = new DispatcherTimer();
            ShowTimer.Tick += ShowCurTimer;
            // The arguments are days, hours, minutes and seconds, so there is one tick per second.
            ShowTimer.Interval = new TimeSpan(0, 0, 0, 1);
            ShowTimer.Start();
            chkDhcp.Checked += ChkDhcp_Checked;
            chkDhcp.Unchecked += ChkDhcp_Unchecked;
            txtSysVersion.Text = CommonUtil.AssemblyFileVersion();
        }

        private void ChkDhcp_Unchecked(object sender, RoutedEventArgs e) {
            SetCtrlEnabled();
        }

        private void ChkDhcp_Checked(object sender, RoutedEventArgs e) {
            SetCtrlEnabled();
            ucDeviceConfigView.GetNetParamHandle(false);
        }

        /// <summary> 根据DHCP勾选状态，设置网络参数输入框是否可用 </summary>
        private void SetCtrlEnabled() {
            // GetIsChecked's result is inverted: with DHCP ticked this gives false and the five
            // address fields below are disabled, and unticking enables them again.
            bool ckb = !CommonUtil.GetIsChecked(chkDhcp.IsChecked);
            txtDIp.IsEnabled = ckb;
            txtDGateway.IsEnabled = ckb;
            txtDNetmask.IsEnabled = ckb;
            txtDDns2.IsEnabled = ckb;
            txtDDns1.IsEnabled = ckb;
        }

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void UcDeviceConfig_Loaded(object sender, RoutedEventArgs e) {
            ComboBoxDicUtil.BindingComboBox(cbEncryptType, ComboBoxDicUtil.EncryptTypeDic(), GPNPSDKBasic.EN_WIFI_PWD_ENCRYPTION_TYPE.EN_WIFI_PWD_ENCRYPTION_WEP);
            ComboBoxDicUtil.BindingComboBox(cbSignal, ComboBoxDicUtil.SignalChannel(), 6);
        }

        /// <summary> 加载界面数据 </summary>
        public void LoadData() {
            // Called with null arguments, since the handler uses neither, so both combo boxes are
            // bound again each time LoadData runs.
            UcDeviceConfig_Loaded(null, null);
            UcDeviceConfigViewModel ucDeviceConfigViewModel = DataContext as UcDeviceConfigViewModel;
            ucDeviceConfigViewModel.GetDeviceConfigInfo();
            System.IntPtr intPtr = GPNPSDK.ALVEREN_SDK_Version();
            // The SDK returns a pointer to an ANSI string, which is copied here into a managed
            // string for display.
            txtSDKVersion.Text = Marshal.PtrToStringAnsi(intPtr);
            ucDeviceConfigViewModel.GetNetParamHandle(true);
        }

        /// <summary> 时间显示 </summary>
        public void ShowCurTimer(Object sender, EventArgs e) {
            txtDHostTime.Text = DateTime.Now.ToString(CommonConst.ISO8601time);
        }
        #region 表格处理

        /// <summary> 全选 </summary>
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e) {
            dgUsers.SelectAll();
        }
        /// <summary> 全部取消选择 </summary> 
        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e) {
            dgUsers.UnselectAll();
        }
        #endregion
    }
}
