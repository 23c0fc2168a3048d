/*
 * Backs the property dialog for a device that is already known. OkHandle builds a fresh DeviceInfo
 * from the form plus the stored Id and MAC. It sends a network change through the SDK only when
 * IP, netmask or gateway differ from the stored values, then writes the account, password, login
 * type and check type into DeviceInfoSetIp and passes that object to
 * MainViewModel.ReplaceDeviceInfo. SetDeviceInfo changes the stored address fields only when the
 * SDK returns 0. DeviceInfoSetIp and WindowSelf must be set before OK is pressed, because OkHandle
 * dereferences both.
 */
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using System.Windows;
using System.Windows.Input;

namespace DoorManageToolsClient
{
    public class SetDevicePropertyViewModel : ViewModelBase
    {
        /// <summary>
        /// The device being edited. It is changed in place, so every holder of this reference sees
        /// the new values.
        /// </summary>
        DeviceInfo deviceInfoSetIp;
        private RelayCommand okCommand;
        private RelayCommand cancelCommand;
        private IpAddressViewModel ipAddrViewModel;
        private IpAddressViewModel netmaskViewModel;
        private IpAddressViewModel gatewayViewModel;

        public SetDevicePropertyViewModel()
        {
            this.IpAddrViewModel = new IpAddressViewModel();
            this.NetmaskViewModel = new IpAddressViewModel();
            this.gatewayViewModel = new IpAddressViewModel();
        }

        /// <summary>
        /// 确认命令_登陆设备
        /// </summary>
        public RelayCommand OkCommand
        {
            get
            {
                if (okCommand == null)
                {
                    // Created on first access and cached, so bindings always get the same command
                    // instance.
                    okCommand = new RelayCommand(x => this.OkHandle());
                }

                return okCommand;
            }
        }

        /// <summary>
        /// 取消命令_关闭
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand(x => this.CancelHandle());
                }

                return cancelCommand;
            }
        }

        /// <summary>
        /// 窗口对象
        /// </summary>
        public Window WindowSelf { get; set; }

        /// <summary>
        /// 确定操作
        /// </summary>
        private void OkHandle()
        {
            FormDeviceProperty form_device_property = (FormDeviceProperty)WindowSelf;

            // Holds only the entered values plus the Id and MAC needed to address the device.
            // Other DeviceInfo fields keep their defaults, so this object is used only for
            // comparison and for the SDK call.
            DeviceInfo deviceInfo = new DeviceInfo()
            {
                Id = this.deviceInfoSetIp.Id,
                MacAddr = this.deviceInfoSetIp.MacAddr,
                Ip = form_device_property.txtIp.GetIPText(),
                Account = form_device_property.txtUser.Text,
                Pwd = form_device_property.txtPwd.Password,
                LoginType = (int)form_device_property.cbLoginType.SelectedValue,
                CheckType = (int)form_device_property.cbCheckType.SelectedValue,
                Netmask = form_device_property.txtNetmask.GetIPText(),
                GatewayAddr = form_device_property.txtGateway.GetIPText()
            };

            // Plain string comparisons. For example, an unchanged IP with a new gateway still
            // sends the change, while three identical values skip the SDK call entirely.
            if (deviceInfo.Ip != this.deviceInfoSetIp.Ip || deviceInfo.Netmask != this.deviceInfoSetIp.Netmask || deviceInfo.GatewayAddr != this.deviceInfoSetIp.GatewayAddr)
            {
                SetDeviceInfo(deviceInfo);
            }
            
            //更新设备属性
            this.deviceInfoSetIp.Account = deviceInfo.Account;
            this.deviceInfoSetIp.Pwd = deviceInfo.Pwd;
            this.deviceInfoSetIp.LoginType = deviceInfo.LoginType;
            this.deviceInfoSetIp.CheckType = deviceInfo.CheckType;
            // Reached whether or not an address change was sent or succeeded, so the credentials
            // and types set just above are always saved. The same object is passed as both
            // arguments.
            MainViewModel.ReplaceDeviceInfo(this.deviceInfoSetIp, this.deviceInfoSetIp);

            // The window closes in every case, including after the failure message from
            // SetDeviceInfo.
            this.CancelHandle();
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        private void CancelHandle()
        {
            this.WindowSelf.Close();
        }

        public IpAddressViewModel IpAddrViewModel
        {
            get { return ipAddrViewModel; }
            set
            {
                ipAddrViewModel = value;
                OnPropertyChanged("IpAddrViewModel");
            }
        }

        public IpAddressViewModel NetmaskViewModel
        {
            get { return netmaskViewModel; }
            set
            {
                netmaskViewModel = value;
                OnPropertyChanged("NetmaskViewModel");
            }
        }

        public IpAddressViewModel GatewayViewModel
        {
            get { return gatewayViewModel; }
            set
            {
                gatewayViewModel = value;
                OnPropertyChanged("GatewayViewModel");
            }
        }

        /// <summary>
        /// 设备属性
        /// </summary>
        public DeviceInfo DeviceInfoSetIp
        {
            get { return deviceInfoSetIp; }
            set
            {
                deviceInfoSetIp = value;
            }
        }

        private void SetDeviceInfo(DeviceInfo deviceInfo)
        {
            // Id and MAC identify the target device to the search-set-IP call. The rest carry the
            // new settings and the login credentials.
            GPNPSDK.ST_ALVEREN_SEARCH_SET_IP stSetIP = new GPNPSDK.ST_ALVEREN_SEARCH_SET_IP();
            stSetIP.szDeviceID = deviceInfo.Id;
            stSetIP.szIP = deviceInfo.Ip;
            stSetIP.szNetmask = deviceInfo.Netmask;
            stSetIP.szGateway = deviceInfo.GatewayAddr;
            stSetIP.szUsername = deviceInfo.Account;
            stSetIP.szPassword = deviceInfo.Pwd;
            stSetIP.szDeviceMAC = deviceInfo.MacAddr;

            // 0 is success. Any other return code leaves the stored address untouched.
            int s32Result = GPNPSDK.ALVEREN_SDK_Search_SetIP(ref stSetIP);
            if (0 == s32Result)
            {
                //更新搜索设备ip
                this.deviceInfoSetIp.Ip = deviceInfo.Ip;
                this.deviceInfoSetIp.Netmask = deviceInfo.Netmask;
                this.deviceInfoSetIp.GatewayAddr = deviceInfo.GatewayAddr;
            }
            else
            {
                // On failure the stored IP, netmask and gateway stay as they were, so pressing OK
                // again with the same entries retries the change.
                MessageBox.Show(ResourceUtil.GetResourceKey("IPSetFailed"));
            }
        }
    }
}
