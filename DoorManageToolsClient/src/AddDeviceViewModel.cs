/*
 * Backs the dialog that either logs in to a new device or changes the network settings of a device
 * found by search. OkHandle reads the form into a working DeviceInfo, then, by UpdateDeviceType,
 * either logs in and hands the device to SearchDeviceVM, or sends address, netmask, gateway and
 * credentials through the SDK's search-set-IP call. Only after success are the entered values
 * copied back into DeviceInfoSetIp and the window closed. On failure the dialog stays open. The
 * caller sets WindowSelf, UpdateDeviceType, DeviceInfoSetIp and, for adds, SearchDeviceVM before
 * OK is pressed.
 */
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using Newtonsoft.Json;
using System;
using System.Windows;
using System.Windows.Input;

namespace DoorManageToolsClient
{
    //搜索界面添加设备
    public class AddDeviceViewModel : ViewModelBase
    {
        /// <summary>
        /// Selects the path in OkHandle: OperationType.Add logs in, and any other value takes the
        /// address-change path.
        /// </summary>
        OperationType updateDeviceType;
        private RelayCommand okCommand;
        private RelayCommand cancelCommand;
        /// <summary>
        /// The device being edited, or null for a plain add. It is the caller's object, so changes
        /// made by KeepEnteredValues are seen wherever it is referenced.
        /// </summary>
        DeviceInfo deviceInfoSetIp;
        private IpAddressViewModel ipAddrViewModel;
        private IpAddressViewModel netmaskViewModel;
        private IpAddressViewModel gatewayViewModel;

        public AddDeviceViewModel()
        {
            this.IpAddrViewModel = new IpAddressViewModel();
            this.NetmaskViewModel = new IpAddressViewModel();
            this.gatewayViewModel = new IpAddressViewModel();
        }

        public SearchDeviceViewModel SearchDeviceVM
        {
            get;
            set;
        }

        /// <summary>
        /// 添加设备命令
        /// </summary>
        public RelayCommand OkCommand
        {
            get
            {
                if (okCommand == null)
                {
                    // Created on first access and cached, so every binding gets the same command
                    // instance.
                    okCommand = new RelayCommand(x => this.OkHandle());
                }

                return okCommand;
            }
        }

        /// <summary>
        /// 取消命令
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
        /// 添加设备操作
        /// </summary>
        private void OkHandle()
        {
            // WindowSelf must be a FormAddDevice. The entered values are written into a copy of
            // DeviceInfoSetIp (a new device when absent), and reach DeviceInfoSetIp only when the
            // login or address change that follows succeeds.
            FormAddDevice formAddDevice = (FormAddDevice)WindowSelf;
            // Fields the form does not show, such as Id and MacAddr, reach the working device only
            // through this copy. SetDeviceInfo needs them to address the device.
            DeviceInfo device = null == deviceInfoSetIp ? new DeviceInfo()
                : JsonConvert.DeserializeObject<DeviceInfo>(JsonConvert.SerializeObject(deviceInfoSetIp));
            device.Ip = formAddDevice.txtIp.GetIPText();
            device.Account = formAddDevice.txtUser.Text;
            device.Pwd = formAddDevice.txtPwd.Password;
            // UInt32.Parse throws FormatException on empty or non-numeric text and
            // OverflowException above 4294967295. Nothing in this method catches either.
            device.BaseServicePort = UInt32.Parse(formAddDevice.txtBasePort.Text);
            device.MediaServicePort = UInt32.Parse(formAddDevice.txtMediaPort.Text);
            // Unboxing SelectedValue requires a boxed int. With no selection it is null, and the
            // cast throws.
            device.LoginType = (int)formAddDevice.cbLoginType.SelectedValue;
            device.CheckType = (int)formAddDevice.cbCheckType.SelectedValue;
            device.Netmask = formAddDevice.txtNetmask.GetIPText();
            device.GatewayAddr = formAddDevice.txtGatway.GetIPText();

            // An add logs in to the entered device. Every other operation type changes the address
            // of the device in DeviceInfoSetIp.
            if (OperationType.Add == updateDeviceType)
            {
                LoginDevice(device);
            }
            else
            {
                //修改设备ip
                SetDeviceInfo(device);
            }
        }

        /// <summary>
        /// Copies the entered values into DeviceInfoSetIp after a successful login or address change.
        /// </summary>
        private void KeepEnteredValues(DeviceInfo device)
        {
            // In a plain add there is no stored device, and the entered values live only in the
            // new object handed to the result list.
            if (null == deviceInfoSetIp)
            {
                return;
            }
            deviceInfoSetIp.Ip = device.Ip;
            deviceInfoSetIp.Account = device.Account;
            deviceInfoSetIp.Pwd = device.Pwd;
            deviceInfoSetIp.BaseServicePort = device.BaseServicePort;
            deviceInfoSetIp.MediaServicePort = device.MediaServicePort;
            deviceInfoSetIp.LoginType = device.LoginType;
            deviceInfoSetIp.CheckType = device.CheckType;
            deviceInfoSetIp.Netmask = device.Netmask;
            deviceInfoSetIp.GatewayAddr = device.GatewayAddr;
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
        /// 添加或修改设备
        /// </summary>
        public OperationType UpdateDeviceType
        {
            get { return updateDeviceType; }
            set
            {
                updateDeviceType = value;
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
        /// <summary>
        /// If the login reports failure, nothing is kept or added and the dialog stays open for
        /// another try. On success the stored device is updated before the window closes.
        /// </summary>
        private void LoginDevice(DeviceInfo device)
        {
            bool loginResult = LoginUtil.LoginDevice(device, true);
            if (loginResult)
            {
                KeepEnteredValues(device);
                SearchDeviceVM.AddDeviceToResultList(device);
                this.CancelHandle();    //关闭对话框
            }
        }

        private void SetDeviceInfo(DeviceInfo deviceInfo)
        {
            GPNPSDK.ST_ALVEREN_SEARCH_SET_IP stSetIP = new GPNPSDK.ST_ALVEREN_SEARCH_SET_IP();
            // Id and MAC come from the stored device and identify the target. IP, netmask, gateway
            // and credentials are the newly entered values.
            stSetIP.szDeviceID = deviceInfo.Id;
            stSetIP.szIP = deviceInfo.Ip;
            stSetIP.szNetmask = deviceInfo.Netmask;
            stSetIP.szGateway = deviceInfo.GatewayAddr;
            stSetIP.szUsername = deviceInfo.Account;
            stSetIP.szPassword = deviceInfo.Pwd;
            stSetIP.szDeviceMAC = deviceInfo.MacAddr;

            // The struct is passed by reference to the native call. 0 means success, and any other
            // code is treated as failure.
            int s32Result = GPNPSDK.ALVEREN_SDK_Search_SetIP(ref stSetIP);
            if (0 == s32Result)
            {
                //修改设备Ip成功
                KeepEnteredValues(deviceInfo);
                CommonUtil.ShowBox("IPSetSuccess");
                this.CancelHandle();
            }
            else
            {
                // After a failure DeviceInfoSetIp keeps its old values, because only the working
                // copy was changed.
                CommonUtil.ShowBox("IPSetFailed");
            }
        }
    }
}
