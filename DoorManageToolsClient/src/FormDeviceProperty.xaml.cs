/*
 * Builds the window for editing one device's network and login settings. A
 * SetDevicePropertyViewModel holding the device and this window becomes the DataContext, and the
 * login and authentication combo boxes get their dictionaries and defaults. A non-null device then
 * overwrites those defaults with its id, netmask, IP, gateway, types and credentials.
 */
using System.Windows.Controls;
using System.Windows;
using netsdk;
using DoorManageToolsClient.Util;

namespace DoorManageToolsClient
{
    public partial class FormDeviceProperty : WindowBase
    {

        #region 设备属性
        /// <summary>
        /// （单独设置指定设备的属性）
        /// </summary>
        public FormDeviceProperty(DeviceInfo device)
        {
            InitializeComponent();
            SetWindowProperty(this);

            Loaded += new RoutedEventHandler(FormDeviceProperty_Loaded);
            
            SetDevicePropertyViewModel obj = new SetDevicePropertyViewModel() { WindowSelf = this ,DeviceInfoSetIp=device};
            this.DataContext =obj;
            ComboBoxDicUtil.BindingComboBox(this.cbLoginType, ComboBoxDicUtil.LoginTypeDic(),GPNPSDK.EN_ALVEREN_LOGIN_TYPE.EN_ALVEREN_LOGIN_BASIC);
            ComboBoxDicUtil.BindingComboBox(this.cbCheckType, ComboBoxDicUtil.CheckTypeDic(), GPNPSDKEnum.EN_ALVEREN_AUTHENTICATION_TYPE.EN_ALVEREN_AUTHENTICATION_DEFAULT);
            // With a null device, every field keeps the defaults set above.
            if (device != null)
            {
                this.txtDeviceId.Text = device.Id;
                obj.NetmaskViewModel.SetAddress(device.Netmask);
                obj.IpAddrViewModel.SetAddress(device.Ip);
                obj.GatewayViewModel.SetAddress(device.GatewayAddr);
                this.cbCheckType.SelectedValue = (GPNPSDKEnum.EN_ALVEREN_AUTHENTICATION_TYPE)device.CheckType;
                // A stored login type of 0 is shown as EN_ALVEREN_LOGIN_BOTH, not the basic
                // default chosen at binding; any other value is cast straight to the enum.
                this.cbLoginType.SelectedValue = device.LoginType == 0 ? GPNPSDK.EN_ALVEREN_LOGIN_TYPE.EN_ALVEREN_LOGIN_BOTH : (GPNPSDK.EN_ALVEREN_LOGIN_TYPE)device.LoginType;
                this.txtUser.Text = device.Account;
                this.txtPwd.Password = device.Pwd;
            }
        }

        private void FormDeviceProperty_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #endregion
    }
}
