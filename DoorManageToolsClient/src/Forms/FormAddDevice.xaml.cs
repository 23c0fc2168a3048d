/*
 * Shows the add-or-update dialog for a device. The constructor builds an AddDeviceViewModel
 * holding this window, the operation type, the device and the search view model, and makes it the
 * DataContext. It then binds the login and check type combo boxes and fills in default ports. When
 * a device is passed, its ID, addresses, ports and types replace those defaults, and in update
 * mode the ports and both type boxes are locked. Once the window loads, focus goes to the user
 * box.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Util;
using netsdk;
using System.Windows;

namespace DoorManageToolsClient.Forms
{
    public partial class FormAddDevice : WindowBase
    {
        #region Member

        #endregion

        #region Constructor
        public FormAddDevice(OperationType opDeviceType, DeviceInfo device, SearchDeviceViewModel searchDeviceViewModel)
        {
            InitializeComponent();
            SetWindowProperty(this);
            AddDeviceViewModel viewModel = new AddDeviceViewModel()
            {
                WindowSelf = this,
                UpdateDeviceType = opDeviceType,
                DeviceInfoSetIp = device,
                SearchDeviceVM = searchDeviceViewModel
            };
            this.DataContext = viewModel;
            ComboBoxDicUtil.BindingComboBox(cbLoginType, ComboBoxDicUtil.LoginTypeDic(), GPNPSDK.EN_ALVEREN_LOGIN_TYPE.EN_ALVEREN_LOGIN_BOTH);
            ComboBoxDicUtil.BindingComboBox(cbCheckType, ComboBoxDicUtil.CheckTypeDic(), GPNPSDKEnum.EN_ALVEREN_AUTHENTICATION_TYPE.EN_ALVEREN_AUTHENTICATION_DEFAULT);
            this.Loaded += FormAddDevice_Loaded;
            // Default ports, kept only when no device is passed; a device reporting 9000 as its
            // base port shows 9000 instead of 8169.
            txtBasePort.Text = "8169";
            txtMediaPort.Text = "8168";
            if (device != null)
            {
                txtDeviceId.Text = device.Id;
                // Netmask, IP and gateway are set through the view model's address controls rather
                // than through text boxes.
                viewModel.NetmaskViewModel.SetAddress(device.Netmask);
                viewModel.IpAddrViewModel.SetAddress(device.Ip);
                viewModel.GatewayViewModel.SetAddress(device.GatewayAddr);
                txtBasePort.Text = device.BaseServicePort.ToString();
                txtMediaPort.Text = device.MediaServicePort.ToString();
                cbCheckType.SelectedValue = (GPNPSDKEnum.EN_ALVEREN_AUTHENTICATION_TYPE)device.CheckType;
                // A stored login type of 0 is shown as EN_ALVEREN_LOGIN_BOTH. Any other value is cast unchanged.
                cbLoginType.SelectedValue = device.LoginType == 0 ? GPNPSDK.EN_ALVEREN_LOGIN_TYPE.EN_ALVEREN_LOGIN_BOTH : (GPNPSDK.EN_ALVEREN_LOGIN_TYPE)device.LoginType;
            }
            if (opDeviceType == OperationType.Update)
            {
                // Only the ports, check type and login type are locked on update; the other inputs
                // stay editable.
                txtBasePort.IsEnabled = false;
                txtMediaPort.IsEnabled = false;
                cbCheckType.IsEnabled = false;
                cbLoginType.IsEnabled = false;
            }
            
        }

        
        
        #endregion

        #region Event
        private void FormAddDevice_Loaded(object sender, RoutedEventArgs e)
        {
            txtUser.Focus();
        }
        #endregion

        #region Method
       
        #endregion

       

     
    }
}
