/*
 * Manages one access-control device from a configuration control, over two channels: native SDK
 * calls keyed by a login handle, and JSON requests posted over HTTP to the device's IP with its
 * account and password. Commands are built lazily. They read their inputs straight from named
 * controls on the UcDeviceConfig passed to the constructor and write results back to those
 * controls. DevInfo must be assigned before any command or refresh runs, because its setter looks
 * up the login handle and every request reads deviceInfo's Id, Ip, Account or Pwd. Network
 * settings make a round trip: a read caches the device's Ethernet and Wi-Fi objects and fills the
 * controls, and a write copies the controls back into those same objects before posting them. A
 * firmware upgrade runs a sending thread and a polling thread alongside a modal progress window;
 * the polling thread and the window are coordinated through isBreakUpgrade and windowProgressBar.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.UCControl;
using DoorManageToolsClient.Util;
using netsdk;

namespace DoorManageToolsClient
{
    /// <summary>
    /// Acts as the data context of UcDeviceConfig. Most values go to and come from the control's
    /// named elements directly rather than through bindings; the exceptions are the IP view models
    /// and the user list.
    /// </summary>
    public class UcDeviceConfigViewModel : ViewModelBase
    {
        /// <summary>
        /// Creates the five address view models and the user collection up front, so bindings have
        /// non-null targets before any device data is loaded; the control reference is kept for
        /// direct access to its named elements.
        /// </summary>
        public UcDeviceConfigViewModel(UcDeviceConfig ucDeviceConfig)
        {
            this.deviceConfig = ucDeviceConfig;
            this.ipAddrViewModel = new IpAddressViewModel();
            this.netmaskViewModel = new IpAddressViewModel();
            this.gatewayViewModel = new IpAddressViewModel();
            this.dns1ViewModel = new IpAddressViewModel();
            this.dns2ViewModel = new IpAddressViewModel();
            this.userInfoList = new ObservableCollection<UserInfo>();
        }

        #region Properties

        /// <summary>
        /// The device being configured. It stays null until DevInfo is set, and every command
        /// dereferences it without a null check.
        /// </summary>
        private DeviceInfo deviceInfo;
        public Window WindowSelf { get; set; }
        /// <summary>
        /// SDK login handle, IntPtr.Zero until DevInfo or GetDeviceConfigInfo looks it up in
        /// LoginUtil by device Id. Every SDK call and every DeviceOffline call passes this value.
        /// </summary>
        private IntPtr m_hUserID = IntPtr.Zero;
        private UcDeviceConfig deviceConfig = null;
        /// <summary>
        /// Modal progress window for an upgrade. It is created on the UI thread by ShowProgressBar
        /// and closed and set back to null by CloseProgressBar; the polling loop reads null as a
        /// signal to stop.
        /// </summary>
        private FormShowProgressBar windowProgressBar = null;
        /// <summary>
        /// Stop flag shared by the upgrade thread, the polling thread and the dispatcher callbacks.
        /// Setting it true makes ShowUpgradeStatus leave its loop, and the loop sets it back to
        /// false as it exits, so the next upgrade starts clear.
        /// </summary>
        private bool isBreakUpgrade = false;
        /// <summary>
        /// Last Wi-Fi and Ethernet objects received from the device. The Get methods overwrite
        /// their fields from the controls in place, so any field that has no control keeps the
        /// device's value. They stay null if no network read has succeeded.
        /// </summary>
        private Entity.HttpReqInfo.WifiEth wifiEth = null;
        private Entity.HttpReqInfo.Ethernet ethernet = null;
        /// <summary>
        /// The only list instance ever exposed, since the property has no setter; RefreshUser
        /// clears and refills it in place so the bound grid keeps the same source.
        /// </summary>
        private ObservableCollection<UserInfo> userInfoList;

        private IpAddressViewModel ipAddrViewModel = null;
        private IpAddressViewModel netmaskViewModel = null;
        private IpAddressViewModel gatewayViewModel = null;
        private IpAddressViewModel dns1ViewModel = null;
        private IpAddressViewModel dns2ViewModel = null;
        public ObservableCollection<UserInfo> UserInfoList { get { return userInfoList; } }
        /// <summary>
        /// These setters raise a change notification when a view model is replaced, but
        /// SetNetworkCtrlValue updates the existing instances through SetAddress and never replaces
        /// them.
        /// </summary>
        public IpAddressViewModel IpAddrViewModel { get { return ipAddrViewModel; } set { ipAddrViewModel = value; OnPropertyChanged("IpAddrViewModel"); } }
        public IpAddressViewModel NetmaskViewModel { get { return netmaskViewModel; } set { netmaskViewModel = value; OnPropertyChanged("NetmaskViewModel"); } }
        public IpAddressViewModel GatewayViewModel { get { return gatewayViewModel; } set { gatewayViewModel = value; OnPropertyChanged("GatewayViewModel"); } }
        public IpAddressViewModel Dns1ViewModel { get { return dns1ViewModel; } set { dns1ViewModel = value; OnPropertyChanged("Dns1ViewModel"); } }
        public IpAddressViewModel Dns2ViewModel { get { return dns2ViewModel; } set { dns2ViewModel = value; OnPropertyChanged("Dns2ViewModel"); } }

        private RelayCommand clearRecordCommand;
        private RelayCommand rebootCommand;
        private RelayCommand resetDeviceCommand;
        private RelayCommand remoteOpenCommand;
        private RelayCommand setNetParamCommand;
        private RelayCommand getNetParamCommand;
        private RelayCommand setWifiNetParamCommand;
        private RelayCommand getWifiNetParamCommand;
        private RelayCommand syncTimeCommand;
        private RelayCommand getTimeCommand;
        private RelayCommand setTimeCommand;
        private RelayCommand selectFileCommand;
        private RelayCommand upgradeCommand;
        private RelayCommand updatePwdCommand;
        private RelayCommand refreshUserCommand;
        private RelayCommand addUserCommand;
        private RelayCommand updateUserCommand;
        private RelayCommand delUserCommand;
        /// <summary>
        /// Assigning a device immediately fetches its login handle; assigning null throws, because
        /// Id is read in the setter.
        /// </summary>
        public DeviceInfo DevInfo { get { return deviceInfo; } set { deviceInfo = value;this.m_hUserID =LoginUtil.GetLoginId(deviceInfo.Id); } }//修改设备时赋值
        /// <summary>
        /// Must be set before Reboot, Upgrade, UpdatePwd or an IP-changing SetNetParam runs, since
        /// those paths call it without a null check.
        /// </summary>
        public UcMonitorVideoViewModel MonitorVideoViewModel { get; set; }

        /// <summary>
        /// Re-reads the handle from LoginUtil, so a login made after DevInfo was assigned is picked
        /// up before device info is queried.
        /// </summary>
        private void setLoginId()
        {
            this.m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
        }

        public ICommand ClearRecordCommand
        {
            get
            {
                // Each command getter follows the same pattern: it builds its RelayCommand on
                // first access and returns that same instance afterwards.
                if (clearRecordCommand == null)
                {
                    clearRecordCommand = new RelayCommand(x =>
                    {
                        // 校验登录信息
                        if (!LoginUtil.IsLoginDevice(deviceInfo.Id, true))
                        {
                            return;
                        }
                        // Clears the device log through the SDK with no input buffer (IntPtr.Zero,
                        // length 0). A return of 0 takes the first branch; any other code is
                        // turned into text by ErroCodeUtil and appended to the message.
                        long ret = SDKUtil.ALVEREN_SDK_Operate(this.m_hUserID, netsdk.GPNPSDKBasic.Operate.NET_DVR_ALVEREN_SET_CLEARLOG, 0, IntPtr.Zero, 0);
                        if (ret == 0)
                        {
                            MessageBox.Show(ResourceUtil.GetResourceKey("UcDeviceConfigTip_1"));
                        }
                        else
                        {
                            MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_2") + "{0}", ErroCodeUtil.GetErroInfoByCode(ret)));
                        }
                    });
                }
                return clearRecordCommand;
            }
        }

        public ICommand RebootCommand
        {
            get
            {
                if (rebootCommand == null)
                {
                    rebootCommand = new RelayCommand(x =>
                    {                        
                        // Reboot goes over HTTP rather than the SDK, so it needs no login handle;
                        // the operator must confirm before anything is sent.
                        if (!ShowConfirmInfo(ResourceUtil.GetResourceKey("UcDeviceConfig.btnReboot"), ResourceUtil.GetResourceKey("UcDeviceConfigTip_43")))
                        {
                            return;
                        }
                        // Closes the video view before the reboot request is posted.
                        MonitorVideoViewModel.CloseVideo();
                        SetDeviceRebootParamInfoReq setInfo = new SetDeviceRebootParamInfoReq();
                        setInfo.Function = HttpReqConst.FunctionPut;
                        setInfo.Command = HttpReqCommand.Basic_Reboot;
                        // The authorization is built from the stored account and password; the URL
                        // template is filled with the device's IP address.
                        setInfo.Authorization = CommonUtil.GetAuthorization(deviceInfo.Account, deviceInfo.Pwd);
                        var json = JsonConvert.SerializeObject(setInfo);
                        var ret = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, deviceInfo.Ip), json);
                        // The success box is shown only when CheckHttpReqResult accepts the
                        // response.
                        if (HttpReqUtil.CheckHttpReqResult(ret))
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_3");
                        }
                    });
                }
                return rebootCommand;
            }
        }

        public ICommand ResetDeviceCommand
        {
            get
            {
                if (resetDeviceCommand == null)
                {
                    resetDeviceCommand = new RelayCommand(x =>
                    {
                        // 校验登录信息
                        if (!LoginUtil.IsLoginDevice(deviceInfo.Id, true))
                        {
                            return;
                        }
                        // The login check runs before the confirmation, so a device that is not
                        // logged in is never offered the reset dialog.
                        if (!ShowConfirmInfo(ResourceUtil.GetResourceKey("UcDeviceConfig.btnResetDevice"), ResourceUtil.GetResourceKey("UcDeviceConfigTip_39")))
                        {
                            return;
                        }
                        // The reset request is an SDK struct whose command field is set to 1. It
                        // is marshalled into unmanaged memory sized by Marshal.SizeOf, and the
                        // same size is passed to the call as the buffer length.
                        GPNPSDKBasic.ST_OPT_DEVICE_RESET resetDev = new GPNPSDKBasic.ST_OPT_DEVICE_RESET();
                        int dwLen = Marshal.SizeOf(typeof(GPNPSDKBasic.ST_OPT_DEVICE_RESET));
                        resetDev.u32ResetCommand = 1;
                        IntPtr ptrDevInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKBasic.ST_OPT_DEVICE_RESET)));
                        Marshal.StructureToPtr(resetDev, ptrDevInfo, true);
                        long ret = SDKUtil.ALVEREN_SDK_Operate(this.m_hUserID, netsdk.GPNPSDKBasic.Operate.NET_DVR_ALVEREN_SET_RESUMEOPTION, 0, ptrDevInfo, dwLen);
                        // On success the main window is told the device is offline through its
                        // login handle, and then the message is shown.
                        if (ret == 0)
                        {
                            (WindowUtil.MainWindow as MainWindow).DeviceOffline(m_hUserID,false);
                            MessageBox.Show(ResourceUtil.GetResourceKey("UcDeviceConfigTip_7"));
                        }
                        else
                        {
                            MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_8") + "{0}", ErroCodeUtil.GetErroInfoByCode(ret)));
                        }
                        // The unmanaged buffer is freed after either branch has shown its message.
                        Marshal.FreeHGlobal(ptrDevInfo);
                    });
                }
                return resetDeviceCommand;
            }
        }

        public ICommand RemoteOpenCommand
        {
            get
            {
                if (remoteOpenCommand == null)
                {
                    remoteOpenCommand = new RelayCommand(x =>
                    {
                        // Remote open sends only Function, Command and Authorization with the
                        // IO-control command; like reboot it skips the SDK login check.
                        if (!ShowConfirmInfo(ResourceUtil.GetResourceKey("UcDeviceConfig.btnRemoteOpen"), ResourceUtil.GetResourceKey("UcDeviceConfigTip_44")))
                        {
                            return;
                        }
                        SetDeviceOpenParamInfoReq setInfo = new SetDeviceOpenParamInfoReq();
                        setInfo.Function = HttpReqConst.FunctionPut;
                        setInfo.Command = HttpReqCommand.Gpacs_AccessIOCtl;
                        setInfo.Authorization = CommonUtil.GetAuthorization(deviceInfo.Account, deviceInfo.Pwd);
                        var json = JsonConvert.SerializeObject(setInfo);
                        var ret = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, deviceInfo.Ip), json);
                        if (HttpReqUtil.CheckHttpReqResult(ret))
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_9");
                        }
                    });
                }
                return remoteOpenCommand;
            }
        }

        public ICommand SetNetParamCommand
        {
            get
            {
                if (setNetParamCommand == null)
                {
                    setNetParamCommand = new RelayCommand(x =>
                    {
                        // Writes the Ethernet, Wi-Fi and 4G settings from the controls back to the
                        // device.
                        SetNetParamHandle();
                    });
                }
                return setNetParamCommand;
            }
        }
        public ICommand GetNetParamCommand
        {
            get
            {
                if (getNetParamCommand == null)
                {
                    getNetParamCommand = new RelayCommand(x =>
                    {
                        // Passes true so the DHCP box, Wi-Fi and 4G controls are refreshed along
                        // with the Ethernet fields.
                        GetNetParamHandle(true);
                    });
                }
                return getNetParamCommand;
            }
        }
        public ICommand SetWifiNetParamCommand
        {
            get
            {
                if (setWifiNetParamCommand == null)
                {
                    setWifiNetParamCommand = new RelayCommand(x =>
                    {
                        
                    });
                }
                return setWifiNetParamCommand;
            }
        }
        public ICommand GetWifiNetParamCommand
        {
            get
            {
                if (getWifiNetParamCommand == null)
                {
                    getWifiNetParamCommand = new RelayCommand(x =>
                    {
                        
                    });
                }
                return getWifiNetParamCommand;
            }
        }

        public ICommand SyncTimeCommand
        {
            get
            {
                if (syncTimeCommand == null)
                {
                    syncTimeCommand = new RelayCommand(x =>
                    {
                        // 校验登录信息
                        if (!LoginUtil.IsLoginDevice(deviceInfo.Id, true))
                        {
                            return;
                        }
                        GPNPSDKBasic.ST_CFG_DEVICE_TIME devTimeCfg = new GPNPSDKBasic.ST_CFG_DEVICE_TIME();
                        int dwLen = Marshal.SizeOf(typeof(GPNPSDKBasic.ST_CFG_DEVICE_TIME));

                        // Reads the PC's local clock once, so all six fields come from the same
                        // instant.
                        DateTime dateTime = DateTime.Now;

                        devTimeCfg.u32Year = (uint)dateTime.Year;
                        devTimeCfg.u32Month = (uint)dateTime.Month;
                        devTimeCfg.u32Day = (uint)dateTime.Day;
                        devTimeCfg.u32Hour = (uint)dateTime.Hour;
                        devTimeCfg.u32Minute = (uint)dateTime.Minute;
                        devTimeCfg.u32Second = (uint)dateTime.Second;
                        // The "%z" format gives the local UTC offset in whole hours with a sign
                        // and no padding: UTC+08:00 yields "+8", which parses to 8, and UTC-05:00
                        // yields "-5". Minutes of a half-hour offset are not included.
                        devTimeCfg.s32Timezone = int.Parse(dateTime.ToString("%z"));

                        IntPtr ptrDevInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKBasic.ST_CFG_DEVICE_TIME)));
                        Marshal.StructureToPtr(devTimeCfg, ptrDevInfo, true);
                        // The struct is copied into unmanaged memory, and its size is passed as
                        // the buffer length so the SDK knows how much to read.
                        long ret = SDKUtil.ALVEREN_SDK_Operate(this.m_hUserID, netsdk.GPNPSDKBasic.Operate.NET_DVR_ALVEREN_SET_TIME, 0, ptrDevInfo, dwLen);
                        if (ret == 0)
                        {
                            MessageBox.Show(ResourceUtil.GetResourceKey("UcDeviceConfigTip_16"));
                        }
                        else
                        {
                            MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_17") + "{0}", ErroCodeUtil.GetErroInfoByCode(ret)));
                        }
                        // Freed only after both message branches have run.
                        Marshal.FreeHGlobal(ptrDevInfo);
                    });
                }
                return syncTimeCommand;
            }
        }

        public ICommand GetTimeCommand
        {
            get
            {
                if (getTimeCommand == null)
                {
                    getTimeCommand = new RelayCommand(x =>
                    {
                        // This HTTP overload builds the request from the command and the device.
                        // Only the NTP settings are copied into the controls; the device's clock
                        // value is not shown anywhere.
                        var getDeviceDateTimeParamRes = HttpReqUtil.PostWebRequest<GetDeviceDateTimeParamInfoRes>(HttpReqCommand.Basic_DateTime, deviceInfo);
                        if (HttpReqUtil.CheckHttpReqResult(getDeviceDateTimeParamRes))
                        {
                            SetTimeCtrlValue(getDeviceDateTimeParamRes);
                        }
                    });
                }
                return getTimeCommand;
            }
        }

        public ICommand SetTimeCommand
        {
            get
            {
                if (setTimeCommand == null)
                {
                    setTimeCommand = new RelayCommand(x =>
                    {
                        // Sends the PC's current time together with the NTP settings taken from
                        // the controls, using the same DateTime command that GetTimeCommand reads.
                        SetDeviceDateTimeParamInfoReq setInfo = new SetDeviceDateTimeParamInfoReq();
                        setInfo.Function = HttpReqConst.FunctionPut;                        
                        setInfo.Command = HttpReqCommand.Basic_DateTime;
                        setInfo.Authorization = CommonUtil.GetAuthorization(deviceInfo.Account, deviceInfo.Pwd);
                        this.GetTimeCtrlValue(setInfo);
                        string json = JsonConvert.SerializeObject(setInfo);
                        var ret = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, deviceInfo.Ip), json);
                        if (HttpReqUtil.CheckHttpReqResult(ret))
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_19");
                        }
                    });
                }
                return setTimeCommand;
            }
        }

        public ICommand SelectFileCommand
        {
            get
            {
                if (selectFileCommand == null)
                {
                    selectFileCommand = new RelayCommand(x =>
                    {
                        // 校验登录信息
                        if (!LoginUtil.IsLoginDevice(deviceInfo.Id, true))
                        {
                            return;
                        }
                        // The chosen path goes into txtDFilePath, which UpgradeCommand reads
                        // later.
                        deviceConfig.txtDFilePath.Text = FileUtil.GetOponFilePath("rom | *.rom", "rom");
                    });
                }
                return selectFileCommand;
            }
        }

        public ICommand UpgradeCommand
        {
            get
            {
                if (upgradeCommand == null)
                {
                    upgradeCommand = new RelayCommand(x =>
                    {
                        // The path is read here on the UI thread and captured by the worker
                        // lambda, because WPF controls can't be read from the background threads
                        // started below.
                        string filePath = deviceConfig.txtDFilePath.Text.Trim();
                        if (string.IsNullOrEmpty(filePath))
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_34");
                            return;
                        }
                        // An upgrade is refused while video is playing or a recording is still
                        // being saved.
                        if (MonitorVideoViewModel.CheckPlaying(false))
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_37");
                            return;
                        }
                        if(!MonitorVideoViewModel.CheckSavingFile())
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_38");
                            return;
                        }
                        // Sending thread: it marshals the file path into the SDK update struct and
                        // starts the device update. A non-zero result sets isBreakUpgrade on the
                        // UI thread, so the polling loop stops at its next check.
                        Thread upgradeThread = new Thread(new ParameterizedThreadStart(o =>
                        {
                            try
                            {
                                // 校验登录信息
                                if (!LoginUtil.IsLoginDevice(deviceInfo.Id, true))
                                {
                                    return;
                                }
                                GPNPSDKBasic.ST_OPT_UPDATE_FILE upDateFile = new GPNPSDKBasic.ST_OPT_UPDATE_FILE();
                                Int32 dwLen = Marshal.SizeOf(typeof(GPNPSDKBasic.ST_OPT_UPDATE_FILE));
                                upDateFile.szFilePath = filePath;
                                IntPtr ptrDevInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKBasic.ST_OPT_UPDATE_FILE)));
                                Marshal.StructureToPtr(upDateFile, ptrDevInfo, true);
                                long retval = SDKUtil.ALVEREN_SDK_Operate(this.m_hUserID, GPNPSDKBasic.Operate.NET_DVR_UPDATE_DEVICE, 0, ptrDevInfo, dwLen);
                                // Dispatcher.Invoke is synchronous, so the flag is already set by
                                // the time this thread moves on to free its buffers.
                                Application.Current.Dispatcher.Invoke(() =>
                                {                                                                                              
                                    if (retval != 0)
                                    {
                                        isBreakUpgrade = true;
                                        MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_21") + "{0}", ErroCodeUtil.GetErroInfoByCode(retval)));                                        
                                    }
                                });                                
                                Marshal.FreeHGlobal(upDateFile.pszUpdateFile);
                                Marshal.FreeHGlobal(ptrDevInfo);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(string.Format("{0}\n\n{1}", ex.Message, ex.StackTrace), ResourceUtil.GetResourceKey("UcDeviceConfigTip_22"));
                            }
                        }))
                        { IsBackground = true };
                        upgradeThread.Start();
                        // Polling thread: runs ShowUpgradeStatus, which refreshes the progress
                        // window about once per second until the upgrade ends or fails.
                        Thread statusThread = new Thread(new ParameterizedThreadStart(o =>
                        {
                            try
                            {
                                ShowUpgradeStatus();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(string.Format("{0}\n\n{1}", ex.Message, ex.StackTrace), ResourceUtil.GetResourceKey("UcDeviceConfigTip_22"));
                            }
                        }))
                        { IsBackground = true };
                        statusThread.Start();
                        // ShowDialog is modal, so this handler blocks here until CloseProgressBar
                        // closes the window. The threads have to be started before this call,
                        // because nothing after it runs until the window closes.
                        ShowProgressBar();
                    });
                }
                return upgradeCommand;
            }
        }

        public ICommand UpdatePwdCommand
        {
            get
            {
                if (updatePwdCommand == null)
                {
                    updatePwdCommand = new RelayCommand(x =>
                    {
                        // The new password comes from the password box and is trimmed; an empty
                        // value is rejected before any device call is made.
                        string newPwd = deviceConfig.txtPwd.Password.Trim();
                        if (string.IsNullOrEmpty(newPwd))
                        {
                            MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_23")));
                            return;
                        }
                        if (MonitorVideoViewModel.CheckPlaying(false))
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_37");
                            return;
                        }
                        if (!MonitorVideoViewModel.CheckSavingFile())
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_38");
                            return;
                        }
                        GPNPSDKBasic.ST_CFG_USER_MODIFY user = new GPNPSDKBasic.ST_CFG_USER_MODIFY();
                        // The name and password buffers are fixed at 68 bytes. If the
                        // Encoding.Default bytes of the account or the new password are longer
                        // than that, Array.Copy throws an ArgumentException; shorter values leave
                        // the remaining bytes zero.
                        user.szUserName = new byte[68];
                        user.szPassword = new byte[68];
                        int dwLen = 0;
                        dwLen = Marshal.SizeOf(typeof(GPNPSDKBasic.ST_CFG_USER_MODIFY));

                        byte[] szUserByte = Encoding.Default.GetBytes(deviceInfo.Account);
                        byte[] szPsdByte = Encoding.Default.GetBytes(newPwd);

                        user.bEnable = true;
                        user.bCurUsed = true;
                        if (szUserByte != null)
                        {
                            Array.Copy(szUserByte, user.szUserName, szUserByte.Length);
                        }
                        if (szPsdByte != null)
                        {
                            Array.Copy(szPsdByte, user.szPassword, szPsdByte.Length);
                        }

                        // Priority is set to 2 and every permission flag is set to true, whatever
                        // the account had before.
                        user.s32Priority = 2;
                        user.bBackupPermission = true;
                        user.bLivePermission = true;
                        user.bPlayPermission = true;
                        user.bPtzCtrlPermission = true;
                        user.bSetPermission = true;
                        // Allocates exactly the struct's marshalled size, which is also passed to
                        // the SDK as the buffer length.
                        IntPtr ptrDevCfgInfo = Marshal.AllocHGlobal(dwLen);
                        Marshal.StructureToPtr(user, ptrDevCfgInfo, true);

                        int ret = SDKUtil.ALVEREN_SDK_SetDeviceConfig(this.m_hUserID, GPNPSDKBasic.Operate.NET_DVR_ALVEREN_SET_PWD, 0, ptrDevCfgInfo, dwLen);

                        // The buffer is freed before ret is checked, so it is released on both
                        // outcomes.
                        Marshal.FreeHGlobal(ptrDevCfgInfo);

                        if (ret == 0)
                        {
                            // A JSON round trip makes a separate copy of the device record; only
                            // the copy gets the new password and replaces the old record in the
                            // main list. This view model's deviceInfo field still holds the old
                            // object. The device is then reported offline through the current
                            // handle.
                            var newDev = JsonConvert.DeserializeObject<DeviceInfo>(JsonConvert.SerializeObject(deviceInfo));
                            newDev.Pwd = newPwd;
                            MainViewModel.ReplaceDeviceInfo(deviceInfo, newDev);
                            MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_24")));
                            (WindowUtil.MainWindow as MainWindow).DeviceOffline(m_hUserID,false);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_25") + "{0}", ErroCodeUtil.GetErroInfoByCode(ret)));
                        }
                    });
                }
                return updatePwdCommand;
            }
        }

        public ICommand RefreshUserCommand
        {
            get
            {
                if (refreshUserCommand == null)
                {
                    refreshUserCommand = new RelayCommand(x =>
                    {
                        RefreshUser();
                    });
                }
                return refreshUserCommand;
            }
        }

        public ICommand AddUserCommand
        {
            get
            {
                if (addUserCommand == null)
                {
                    addUserCommand = new RelayCommand(x =>
                    {
                        // Opens the add-user dialog modally; this view model is passed in so the
                        // form can reach it.
                        FormAddUser form = new FormAddUser(OperationType.Add, deviceInfo, this);
                        form.ShowDialog();
                    });
                }
                return addUserCommand;
            }
        }

        public ICommand UpdateUserCommand
        {
            get
            {
                if (updateUserCommand == null)
                {
                    updateUserCommand = new RelayCommand(x =>
                    {
                        // The command parameter must be the row's Button, whose DataContext is the
                        // UserInfo to edit; any other parameter makes the cast throw.
                        UserInfo info = (UserInfo)((System.Windows.Controls.Button)x).DataContext;
                        FormAddUser form = new FormAddUser(OperationType.Update, deviceInfo, this, info);
                        form.ShowDialog();
                    });
                }
                return updateUserCommand;
            }
        }

        public ICommand DelUserCommand
        {
            get
            {
                if (delUserCommand == null)
                {
                    delUserCommand = new RelayCommand(x =>
                    {
                        // Deletes the users selected in the grid, one HTTP request per user. The
                        // admin account is never sent for deletion; it only sets a flag.
                        System.Collections.IList selectedItems = deviceConfig.dgUsers.SelectedItems;
                        if (selectedItems == null || selectedItems.Count <= 0)
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_26");
                            return;
                        }
                        List<int> result = new List<int>();
                        bool isSuccess;
                        bool isExistAdmin = false;
                        for (int i = 0; i < selectedItems.Count; i++)
                        {
                            var info = selectedItems[i] as UserInfo;
                            // SzUserName must not be null here, since Equals is called on it.
                            if (info.SzUserName.Equals(CommonConst.UserAdmin))
                            {
                                isExistAdmin = true;
                                continue;
                            }
                            SetDeviceUserParamInfoReq setParam = new SetDeviceUserParamInfoReq();
                            setParam.Function = HttpReqConst.FunctionPut;
                            setParam.Command = HttpReqCommand.Basic_UserManage;
                            setParam.Authorization = CommonUtil.GetAuthorization(deviceInfo.Account, deviceInfo.Pwd);
                            setParam.UserInfo = new DeviceUserInfoBase();
                            setParam.UserInfo.UserName = info.SzUserName;
                            // Deletion identifies the user by name only; the password field is
                            // sent empty.
                            setParam.UserInfo.UserPassword = "";

                            setParam.CommandSub = HttpReqCommand.Basic_UserManage_UserDelete;
                            string json = JsonConvert.SerializeObject(setParam);
                            var ret = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, deviceInfo.Ip), json);
                            isSuccess = HttpReqUtil.CheckHttpReqResult(ret);
                            // Records 0 for each accepted delete and 1 for each refused one, in
                            // selection order, leaving out the admin.
                            result.Add(isSuccess ? 0 : 1);
                        }

                        if (isExistAdmin)
                        {
                            CommonUtil.ShowBox("UcDeviceConfigTip_42");
                        }
                        // The summary is skipped only when the admin was the single selected user.
                        // Example: admin plus two others, where one delete succeeds, gives the
                        // admin notice and then result [0,1], which shows the mixed-outcome
                        // message.
                        if (!isExistAdmin || selectedItems.Count != 1)
                        {
                            // This LINQ query is lazy, so each Count() call below counts the
                            // result list again.
                            var sucTemp = result.Where(o => { return o == 0; });
                            if (sucTemp.Count() == 0)
                            {
                                CommonUtil.ShowBox("UcDeviceConfigTip_27");
                            }
                            else if (sucTemp.Count() == result.Count)
                            {
                                CommonUtil.ShowBox("UcDeviceConfigTip_28");
                            }
                            else
                            {
                                CommonUtil.ShowBox("UcDeviceConfigTip_29");
                            }
                        }
                        // The list is reloaded after every delete attempt, whatever the outcome.
                        RefreshUser();
                    });
                }
                return delUserCommand;
            }
        }

        /// <summary>
        /// Creates the progress window, sets its view model's maximum to 100 to match the clamp in
        /// ShowUpgradeStatus, and then blocks in ShowDialog.
        /// </summary>
        private void ShowProgressBar()
        {
            this.windowProgressBar = new FormShowProgressBar();
            if (this.windowProgressBar != null)
            {
                ShowProgressViewModel viewModel = this.windowProgressBar.DataContext as ShowProgressViewModel;
                viewModel.Max = 100;
            }
            this.windowProgressBar.ShowDialog();
        }
        private void CloseProgressBar()
        {
            // Marshals onto the UI thread so the polling thread can call this method; when the
            // caller is already on the UI thread, Dispatcher.Invoke runs the delegate directly.
            // Setting the field to null also tells the polling loop to stop.
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (this.windowProgressBar != null)
                {
                    this.windowProgressBar.Close();
                    this.windowProgressBar = null;
                }
            });
        }
        #endregion

        /// <summary>
        /// Keeps the received Ethernet object as the cache that GetNetDeviceValueReq later fills,
        /// then shows its MAC, addresses and MTU. The DHCP box is updated only when asked;
        /// bool.Parse accepts "true" or "false" in any letter case and throws on anything else,
        /// including null.
        /// </summary>
        private void SetNetworkCtrlValue(Entity.HttpReqInfo.Ethernet param,bool isSetDhcp)
        {
            this.ethernet = param;
            this.deviceConfig.txtDMac.Text = param.hwaddr;
            this.ipAddrViewModel.SetAddress(param.ipv4);
            this.netmaskViewModel.SetAddress(param.netmask);
            this.gatewayViewModel.SetAddress(param.gateway);
            this.dns1ViewModel.SetAddress(param.dns1);
            this.dns2ViewModel.SetAddress(param.dns2);
            this.deviceConfig.txtDMtu.Text = param.mtu.ToString();
            if(isSetDhcp)
            { this.deviceConfig.chkDhcp.IsChecked = bool.Parse(param.dhcp); }
        }

        /// <summary>
        /// Copies the controls back into the cached Ethernet object. If no read has cached one yet,
        /// this returns null. A missing ethname defaults to "ethname1". The MTU text must be an
        /// integer, or int.Parse throws, and DHCP is written as lowercase "true" or "false", the
        /// same form SetNetworkCtrlValue parses.
        /// </summary>
        private Entity.HttpReqInfo.Ethernet GetNetDeviceValueReq()
        {
            if (this.ethernet != null)
            {
                if (string.IsNullOrEmpty(ethernet.ethname))
                {
                    ethernet.ethname = "ethname1";
                }
                ethernet.hwaddr = this.deviceConfig.txtDMac.Text.Trim();
                // The addresses are read from the IP text controls themselves, not from the
                // address view models.
                ethernet.ipv4 = this.deviceConfig.txtDIp.GetIPText();
                ethernet.netmask = this.deviceConfig.txtDNetmask.GetIPText();
                ethernet.gateway = this.deviceConfig.txtDGateway.GetIPText();
                ethernet.dns1 = this.deviceConfig.txtDDns1.GetIPText();
                ethernet.dns2 = this.deviceConfig.txtDDns2.GetIPText();
                ethernet.mtu =int.Parse( this.deviceConfig.txtDMtu.Text.Trim());
                ethernet.dhcp = CommonUtil.GetIsChecked(this.deviceConfig.chkDhcp.IsChecked).ToString().ToLower();                
            }                
            return ethernet;
        }

        /// <summary>
        /// Same in-place pattern for Wi-Fi: null is returned if the device never sent a Wi-Fi
        /// section. Both combo boxes must have a selection, since their SelectedValue is unboxed to
        /// int.
        /// </summary>
        private Entity.HttpReqInfo.WifiEth GetWifiCtrlValue()
        {
            if (this.wifiEth != null)
            {
                wifiEth.enableWifi = CommonUtil.GetIsChecked(this.deviceConfig.chkOpenWifi.IsChecked).ToString().ToLower();
                wifiEth.ssid = this.deviceConfig.txtDSsid.Text.Trim();
                wifiEth.ssid_pwd = this.deviceConfig.txtDWifiPwd.Password.Trim();
                wifiEth.enWiFiMode = (int)this.deviceConfig.cbEncryptType.SelectedValue;
                wifiEth.wifi_chn = (int)this.deviceConfig.cbSignal.SelectedValue;                                
            }
            return wifiEth;
        }

        /// <summary>
        /// A null Wi-Fi section leaves the controls and the cache as they were. An empty enableWifi
        /// unchecks the box, and a channel of 0 or less shows channel 6, so 0 becomes 6 while 11
        /// stays 11.
        /// </summary>
        private void SetWifiCtrlValue(Entity.HttpReqInfo.WifiEth param)
        {
            if (param != null)
            {
                this.wifiEth = param;
                this.deviceConfig.chkOpenWifi.IsChecked = !string.IsNullOrEmpty(param.enableWifi) && bool.Parse(param.enableWifi);
                this.deviceConfig.txtDSsid.Text = param.ssid;
                this.deviceConfig.txtDWifiPwd.Password = param.ssid_pwd;
                // The mode is cast to the encryption enum before it is assigned as SelectedValue.
                this.deviceConfig.cbEncryptType.SelectedValue = (GPNPSDKBasic.EN_WIFI_PWD_ENCRYPTION_TYPE)param.enWiFiMode;
                this.deviceConfig.cbSignal.SelectedValue = param.wifi_chn <= 0 ? 6 : param.wifi_chn;                                         
            }
        }

        private void Set4GCtrlValue(Entity.HttpReqInfo.G4 param)
        {
            // Requires a non-null 4G section whose Enable value is "true" or "false"; anything
            // else throws.
            this.deviceConfig.chk4G.IsChecked = bool.Parse(param.Enable);
        }

        private Entity.HttpReqInfo.G4 Get4GCtrlValue()
        {
            // Unlike Ethernet and Wi-Fi, the 4G section is built fresh on each call, with only
            // Enable set from the checkbox.
            return new Entity.HttpReqInfo.G4() { Enable = CommonUtil.GetIsChecked(this.deviceConfig.chk4G.IsChecked).ToString().ToLower() };
        }

        #region 设置时间控制集
        /// <summary>
        /// Copies only the NTP enable flag, server, port and interval into the controls; NTPEnable
        /// must parse as a boolean.
        /// </summary>
        private void SetTimeCtrlValue(GetDeviceDateTimeParamInfoRes param)
        {
            this.deviceConfig.chkSyncTime.IsChecked = bool.Parse(param.NTPEnable);
            this.deviceConfig.txtDHostUrl.Text = param.NTPServer;
            this.deviceConfig.txtDServicePort.Text = param.NTPPort.ToString();
            this.deviceConfig.txtDInterval.Text = param.NTPInterval.ToString();
        }
        private void GetTimeCtrlValue(SetDeviceDateTimeParamInfoReq param)
        {
            // The time sent is the PC's clock when the request is built, formatted with
            // CommonConst.ISO8601time, not a value typed into the form.
            param.DateTime = DateTime.Now.ToString(CommonConst.ISO8601time); 
            var temp = this.deviceConfig.txtDHostUrl.Text;
            param.NTPEnable = CommonUtil.GetIsChecked(this.deviceConfig.chkSyncTime.IsChecked).ToString().ToLower();
            param.NTPServer = string.IsNullOrEmpty(temp) ? "" : temp;
            temp = this.deviceConfig.txtDServicePort.Text;
            // An empty port or interval box becomes 0; otherwise the text must be an integer. For
            // example, "123" becomes 123 and "" becomes 0. NTPServerIP is always sent empty.
            param.NTPPort = String.IsNullOrEmpty(temp) ?  0 : int.Parse(temp) ;
            temp =this.deviceConfig.txtDInterval.Text;
            param.NTPInterval = string.IsNullOrEmpty(temp) ? 0 : int.Parse(temp);
            param.NTPServerIP = "";

        }
        #endregion

        //设置网络参数
        private void SetNetParamHandle()
        {
            // Builds a network write from the cached sections, which the controls update first. A
            // changed IP is detected by comparing it with the stored device IP. If no Ethernet
            // section was ever read, setInfo.Ethernet is null and the comparison throws.
            Entity.HttpReqInfo.SetDeviceNetworkParamInfoReq setInfo = new Entity.HttpReqInfo.SetDeviceNetworkParamInfoReq();
            setInfo.Function = HttpReqConst.FunctionPut;
            setInfo.Command = HttpReqCommand.Basic_Network;
            AuthorizationBase AuthorizationBase = new AuthorizationBase(deviceInfo.Account, deviceInfo.Pwd);
            setInfo.Authorization = AuthorizationBase;
            this.GetDeviceNetworkParamCtrl(setInfo);
            //修改ip
            if (!deviceInfo.Ip.Equals(setInfo.Ethernet.ipv4))
            {
                // Changing the address is refused while video plays or a file is being saved;
                // writes that keep the same IP skip these checks.
                if (MonitorVideoViewModel.CheckPlaying(false))
                {
                    CommonUtil.ShowBox("UcDeviceConfigTip_37");
                    return;
                }
                if(!MonitorVideoViewModel.CheckSavingFile())
                {
                    CommonUtil.ShowBox("UcDeviceConfigTip_38");
                    return;
                }
            }
            string json = JsonConvert.SerializeObject(setInfo);
            // The request always goes to the old stored IP, since deviceInfo is not updated here.
            var ret = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, deviceInfo.Ip), json);
            if (HttpReqUtil.CheckHttpReqResult(ret, "UcDeviceConfig.groupBox2", true))
            {
                // After a successful IP change the device is reported offline, because
                // deviceInfo.Ip no longer matches the device. When the IP is unchanged, the
                // settings are read back to refresh the controls.
                if (!deviceInfo.Ip.Equals(setInfo.Ethernet.ipv4))
                {
                    (WindowUtil.MainWindow as MainWindow).DeviceOffline(this.m_hUserID, false);
                }
                else
                {
                    GetNetParamHandle(true);
                }
            }

        }

        //刷新网络参数
        public void GetNetParamHandle(bool isSetDhcp = true)
        {
            // Queries the network settings. With isSetDhcp false, only the Ethernet address, MAC
            // and MTU controls are refreshed, and the DHCP box, Wi-Fi and 4G controls are left
            // alone.
            var getNetParamRes = HttpReqUtil.PostWebRequest<Entity.HttpReqInfo.DeviceNetworkParamInfoRes>(HttpReqCommand.Basic_Network, deviceInfo);
            if (HttpReqUtil.CheckHttpReqResult(getNetParamRes, "UcDeviceConfig.groupBox2", false))
            {
                this.SetDeviceNetworkParamCtrl(getNetParamRes, isSetDhcp);
            }
        }

        //获取升级状态
        public  void ShowUpgradeStatus()
        {
            // 校验登录信息
            if (!LoginUtil.IsLoginDevice(deviceInfo.Id, true))
            {
                // Runs on the polling thread. Without a valid login it closes the progress window
                // so the modal call in UpgradeCommand returns.
                CloseProgressBar();
                return;
            }
            // One unmanaged query buffer is allocated and reused for every poll, then freed once
            // after the loop ends.
            GPNPSDKBasic.ST_OPT_UPDATE_QUERY upgStatus = new GPNPSDKBasic.ST_OPT_UPDATE_QUERY();
            upgStatus.u32UpdateRate = 0;
            int dwLen = Marshal.SizeOf(typeof(GPNPSDKBasic.ST_OPT_UPDATE_QUERY));
            IntPtr ptrDevInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKBasic.ST_OPT_UPDATE_QUERY)));
            Marshal.StructureToPtr(upgStatus, ptrDevInfo, true);
            int max = 100;//进度条最大值
            while (true)
            {
                // A failed status query stops polling: it shows the error, clears the flag and
                // closes the window.
                long ret = SDKUtil.ALVEREN_SDK_Operate(this.m_hUserID, GPNPSDKBasic.Operate.NET_DVR_ALVEREN_GET_UPDATE_STATUS, 0, ptrDevInfo, dwLen);
                if (ret != 0)
                {
                    MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_31") + "{0}", ErroCodeUtil.GetErroInfoByCode(ret)));
                    isBreakUpgrade = false;
                    CloseProgressBar();
                    break;
                }

                // Reads back the struct the SDK filled in, then updates the UI synchronously on
                // the dispatcher.
                GPNPSDKBasic.ST_OPT_UPDATE_QUERY param = (GPNPSDKBasic.ST_OPT_UPDATE_QUERY)Marshal.PtrToStructure(ptrDevInfo, typeof(GPNPSDKBasic.ST_OPT_UPDATE_QUERY));
                Application.Current.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        // 设备下线后，出现页面为空的情况
                        if (null == this.windowProgressBar)
                        {
                            // A missing window counts as the end of the upgrade.
                            this.isBreakUpgrade = true;
                        }
                        else
                        {
                            var viewModel = this.windowProgressBar.DataContext as ShowProgressViewModel;
                            // Clamps the rate to the maximum: 57 shows as 57 and 120 shows as 100.
                            // DoEvents lets the bar repaint inside this callback.
                            viewModel.ProgressNum = Convert.ToInt32(param.u32UpdateRate) >= max ? max : Convert.ToInt32(param.u32UpdateRate);
                            App.DoEvents();
                            if (viewModel.ProgressNum >= max)
                            {
                                // Reaching 100 also ends the upgrade.
                                this.isBreakUpgrade = true;
                            }
                        }
                        if (this.isBreakUpgrade)
                        {
                            // When the upgrade ends, the completion message is shown, the window
                            // is closed and the device is reported offline.
                            MessageBox.Show(ResourceUtil.GetResourceKey("UcDeviceConfigTip_33"));
                            this.CloseProgressBar();
                            (WindowUtil.MainWindow as MainWindow).DeviceOffline(this.m_hUserID, false);
                        }                        
                    }
                    catch (Exception ex)
                    {                      
                        MessageBox.Show(string.Format("{0}\n\n{1}", ex.Message, ex.StackTrace), ResourceUtil.GetResourceKey("UcDeviceConfigTip_22"));
                        this.CloseProgressBar();
                    }
                });

                // Because Invoke is synchronous, the flag checked here already reflects the
                // callback; it is reset so the next upgrade starts clear.
                if (isBreakUpgrade)
                {
                    this.isBreakUpgrade = false;
                    break;
                }
                // Polls about once per second.
                Thread.Sleep(1000);
            }
            Marshal.FreeHGlobal(ptrDevInfo);
        }

        /// <summary>
        /// Asks for the user list over HTTP. The collection is replaced only when the call succeeds
        /// and returns at least one user, so a failed or empty reply leaves the old rows showing.
        /// </summary>
        public void RefreshUser()
        {
            Entity.DeviceUserParamInfoReq param = new Entity.DeviceUserParamInfoReq();
            param.CommandSub = HttpReqCommand.Basic_UserManage_UserList;
            var getUserRes = HttpReqUtil.PostWebRequest<Entity.GetDeviceUserParamInfoRes>(HttpReqCommand.Basic_UserManage, deviceInfo, param);
            if (HttpReqUtil.CheckHttpReqResult(getUserRes, "", false) && getUserRes.UserInfoList != null && getUserRes.UserInfoList.Count > 0)
            {
                this.UserInfoList.Clear();
                for (int i = 0; i < getUserRes.UserInfoList.Count; i++)
                {
                    var curInfo = getUserRes.UserInfoList[i];
                    // Integer flags from the device become booleans through GetIntToBool, and
                    // UserType is stored as S32Priority.
                    UserInfo userInfo = new UserInfo()
                    {
                        BBackupPermission = CommonUtil.GetIntToBool(curInfo.BackupPermission),
                        BCurUsed = CommonUtil.GetIntToBool(curInfo.CurUsed),
                        BEnable = CommonUtil.GetIntToBool(curInfo.Enable),
                        BLivePermission = CommonUtil.GetIntToBool(curInfo.LivePermission),
                        BPlayPermission = CommonUtil.GetIntToBool(curInfo.PlayPermission),
                        BPtzCtrlPermission = CommonUtil.GetIntToBool(curInfo.PtzCtrlPermission),
                        BSetPermission = CommonUtil.GetIntToBool(curInfo.SetPermission),
                        S32Priority = curInfo.UserType,
                        SzPassword = curInfo.UserPassword,
                        SzUserName = curInfo.UserName,
                    };
                    UserInfoList.Add(userInfo);
                }
            }
        }

        //获取设备配置信息
        public void GetDeviceConfigInfo()
        {
            // Refreshes the login handle before the query, so SDK commands used afterwards carry
            // the current handle.
            this.setLoginId();
            var getDevCfgRes = HttpReqUtil.PostWebRequest<Entity.HttpReqInfo.DeviceConfigParamInfoRes>(HttpReqCommand.Basic_DeviceInfo, deviceInfo);
            // The device's identity fields are shown only when CheckHttpReqResult accepts the
            // response.
            if (HttpReqUtil.CheckHttpReqResult(getDevCfgRes, "UcDeviceConfig.groupBox1", false))
            {
                this.SetDeviceConfigParam(getDevCfgRes);
            }
        }
        private void SetDeviceConfigParam(Entity.HttpReqInfo.DeviceConfigParamInfoRes param)
        {
            this.deviceConfig.txtDID.Text = param.DeviceId;
            this.deviceConfig.txtDName.Text = param.DeviceName;
            this.deviceConfig.txtDModel.Text = param.DeviceModel;
            this.deviceConfig.txtDFirmwareVer.Text = param.FirmwareVersion;
            // BuildDate must be parseable by DateTime.Parse under the current culture, or this
            // throws; it is shown in CommonConst.DateFormat_YMD format.
            this.deviceConfig.txtDFirmwareDate.Text = DateTime.Parse(param.BuildDate).ToString(CommonConst.DateFormat_YMD);
            this.deviceConfig.txtDAlgorithm.Text = param.AlgorithmVersion;
            this.deviceConfig.txtDHardware.Text = param.HardwareVersion;
        }

        //设备网络配置
        private void SetDeviceNetworkParamCtrl(Entity.HttpReqInfo.DeviceNetworkParamInfoRes param,bool isSetDhcp)
        {
            // Ethernet is always applied; Wi-Fi and 4G are applied only for a full refresh, the
            // same flag that controls the DHCP box.
            this.SetNetworkCtrlValue(param.Ethernet,isSetDhcp);
            if (isSetDhcp)
            {
                this.SetWifiCtrlValue(param.WifiEth);
                this.Set4GCtrlValue(param.g4);
            }
        }
        /// <summary>
        /// Fills all three request sections from the controls: Ethernet and Wi-Fi come from the
        /// cached objects, and 4G is built new.
        /// </summary>
        private void GetDeviceNetworkParamCtrl(Entity.HttpReqInfo.SetDeviceNetworkParamInfoReq param)
        {
            param.Ethernet = this.GetNetDeviceValueReq();
            param.g4 = this.Get4GCtrlValue();
            param.WifiEth = this.GetWifiCtrlValue();
        }

    }
}
