using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Util;

namespace DoorManageToolsClient.Forms
{
    /// <summary>
    /// 添加 / 修改设备用户
    /// </summary>
    public partial class FormAddUser : WindowBase
    {
        public FormAddUser(OperationType opType, DeviceInfo device, UcDeviceConfigViewModel ucView)
            : this(opType, device, ucView, null)
        {
        }

        /// <summary>
        /// With a user the form edits that account: its name is fixed and its values are shown.
        /// </summary>
        public FormAddUser(OperationType opType, DeviceInfo device, UcDeviceConfigViewModel ucView, UserInfo user)
        {
            InitializeComponent();
            SetWindowProperty(this);
            this.DataContext = new AddUserViewModel(ucView)
            {
                WindowSelf = this,
                UpdateDeviceType = opType,
                DevInfo = device,
                PersonInfo = user
            };
            ComboBoxDicUtil.BindingComboBox(cmbPriority, ComboBoxDicUtil.PriorityDic(), user == null ? 0 : user.S32Priority);
            if (user != null)
            {
                txtUsername.Text = user.SzUserName;
                txtUsername.IsReadOnly = true;
                txtPwd.Text = user.SzPassword;
                chkEnable.IsChecked = user.BEnable;
                chkLivePermission.IsChecked = user.BLivePermission;
                chkSetPermission.IsChecked = user.BSetPermission;
                chkPlayPermission.IsChecked = user.BPlayPermission;
                chkPtzCtrlPermission.IsChecked = user.BPtzCtrlPermission;
                chkBackupPermission.IsChecked = user.BBackupPermission;
            }
        }
    }
}
