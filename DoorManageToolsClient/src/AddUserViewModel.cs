/*
 * Adds or edits a device login account through the device's HTTP interface. OK checks the name and
 * password and builds a SetDeviceUserParamInfoReq with the device's credentials and the useradd or
 * usermodify subcommand chosen by UpdateDeviceType. It posts this as JSON to the device's IP and
 * reports success or failure by message box. On success the device-config view model reloads its
 * user list and the dialog closes. DevInfo and UpdateDeviceType must be set, and WindowSelf must
 * be a FormAddUser, before OK runs.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using Newtonsoft.Json;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient
{
    public class AddUserViewModel : ViewModelBase
    {
        private DeviceInfo deviceInfo;
        private UserInfo userInfo;

        private IntPtr m_hUserID;

        private OperationType opType;

        private UcDeviceConfigViewModel ucView;

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="ucView"></param>
        public AddUserViewModel(UcDeviceConfigViewModel ucView)
        {
            this.ucView = ucView;
        }

        private RelayCommand okCommand;

        /// <summary>
        /// 确定
        /// </summary>
        public RelayCommand OkCommand
        {
            get
            {
                if (okCommand == null)
                    okCommand = new RelayCommand((x) =>
                    {
                        OkHandle();
                    });

                return this.okCommand;
            }
        }

        private RelayCommand cancelCommand;

        /// <summary>
        /// 返回
        /// </summary>
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                    cancelCommand = new RelayCommand((x) =>
                    {
                        CancelHandle();
                    });

                return this.cancelCommand;
            }
        }

        /// <summary>
        /// 主窗口
        /// </summary>
        public System.Windows.Window WindowSelf { get; set; }

        private void OkHandle()
        {
            bool flag = false;

            var windowSelf = this.WindowSelf as FormAddUser;

            // Both fields must be non-empty; whitespace alone passes this check.
            if (string.IsNullOrEmpty(windowSelf.txtUsername.Text) || string.IsNullOrEmpty(windowSelf.txtPwd.Text))
            {
                MessageBox.Show(ResourceUtil.GetResourceKey("FormAddUserTip_1"));

                return;
            }

            // Name and password are each limited to 68 characters; Length counts UTF-16 code
            // units, not bytes.
            if (windowSelf.txtUsername.Text.Length > 68)
            {
                CommonUtil.ShowBox("FormAddUserTip_2");

                return;
            }

            // Only adding is barred from using CommonConst.UserAdmin as the name; editing that
            // account is allowed.
            if (opType == OperationType.Add && windowSelf.txtUsername.Text.Equals(CommonConst.UserAdmin))
            {
                CommonUtil.ShowBox("UcDeviceConfigTip_42");

                return;
            }

            if (windowSelf.txtPwd.Text.Length > 68)
            {
                CommonUtil.ShowBox("FormAddUserTip_2");

                return;
            }

            var model = new SetDeviceUserParamInfoReq()
            {
                Function = HttpReqConst.FunctionPut,
                Command = HttpReqCommand.Basic_UserManage,
                Authorization = CommonUtil.GetAuthorization(deviceInfo.Account, deviceInfo.Pwd),
                UserInfo = GetDeviceUserInfo(),
                CommandSub = opType == OperationType.Add? Entity.OperateType.UserManage_Sub.useradd.ToString() : Entity.OperateType.UserManage_Sub.usermodify.ToString()
            };

            var json = JsonConvert.SerializeObject(model);

            // CheckHttpReqResult turns the device's reply into one success flag, used both for the
            // message and for the follow-up below.
            flag = HttpReqUtil.CheckHttpReqResult(HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, deviceInfo.Ip), json));

            // The message depends on the operation and the result, giving four possible texts.
            if (opType == OperationType.Add)
            {
                if (flag)
                {
                    MessageBox.Show(ResourceUtil.GetResourceKey("AddUserTip_1"));
                }
                else MessageBox.Show(ResourceUtil.GetResourceKey("AddUserTip_2"));
            }
            else
            {
                if (flag)
                {
                    MessageBox.Show(ResourceUtil.GetResourceKey("AddUserTip_3"));
                }
                else MessageBox.Show(ResourceUtil.GetResourceKey("AddUserTip_4"));
            }

            // Only a successful request refreshes the parent list and closes; on failure the
            // dialog stays open for another try.
            if (flag)
            {
                ucView.RefreshUser();

                CancelHandle();
            }
        }

        private void CancelHandle()
        {
            this.WindowSelf.Close();
        }

        /// <summary>
        /// Reads the form into a DeviceUserInfoBase. cmbPriority.SelectedValue must be a boxed int
        /// or the cast throws, CurUsed is always sent as 0, and each permission checkbox becomes an
        /// integer through CommonUtil.GetIsCheckedToInt.
        /// </summary>
        private DeviceUserInfoBase GetDeviceUserInfo()
        {
            DeviceUserInfoBase info = new DeviceUserInfoBase();

            var window = this.WindowSelf as FormAddUser;

            info.UserName = window.txtUsername.Text;
            info.UserPassword = window.txtPwd.Text;
            info.UserType = (int)window.cmbPriority.SelectedValue;
            info.CurUsed = 0;
            info.Enable = CommonUtil.GetIsCheckedToInt(window.chkEnable.IsChecked);
            info.BackupPermission = CommonUtil.GetIsCheckedToInt(window.chkBackupPermission.IsChecked);
            info.LivePermission = CommonUtil.GetIsCheckedToInt(window.chkLivePermission.IsChecked);
            info.PlayPermission = CommonUtil.GetIsCheckedToInt(window.chkPlayPermission.IsChecked);
            info.PtzCtrlPermission = CommonUtil.GetIsCheckedToInt(window.chkPtzCtrlPermission.IsChecked);
            info.SetPermission = CommonUtil.GetIsCheckedToInt(window.chkSetPermission.IsChecked);

            return info;
        }

        /// <summary>
        /// Chooses add or modify: it sets the subcommand, whether the admin name is refused, and
        /// which messages appear.
        /// </summary>
        public OperationType UpdateDeviceType
        {
            get
            {
                return opType;
            }

            set
            {
                opType = value;
            }
        }

        public DeviceInfo DevInfo
        {
            get { return deviceInfo; }
            // Must not be null; its Account, Pwd and Ip are read on OK, and setting it also
            // fetches the SDK login handle for its Id.
            set
            {
                deviceInfo = value;

                m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
            }
        }

        public UserInfo PersonInfo
        {
            get { return userInfo; }
            set
            {
                userInfo = value;
            }
        }

        private const int imgWidthHeight = 600;
    }
}
