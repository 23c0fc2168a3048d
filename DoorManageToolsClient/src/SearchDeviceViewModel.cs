/*
 * Drives the device search dialog. An SDK network search reports devices through a callback into
 * DeviceInfoSearchList, and rows are edited or moved into DeviceInfoResultList. OK merges the
 * results into the JSON device file and MainViewModel's static list. Batch commands act on the
 * rows selected in a DataGrid passed as the command parameter, either giving them consecutive
 * addresses or upgrading their firmware through per-device tasks whose shared upgradeCount tells
 * the waiting LoadingUpgradeStatus when every device has ended. WindowSelf must be set before
 * searching, OK or Cancel.
 */
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using static netsdk.GPNPSDK;
using static netsdk.GPNPSDKBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient
{
    /// <summary>
    /// 搜索设备的VM
    /// </summary>
    public class SearchDeviceViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Kept in a field so the delegate handed to the native search stays reachable while the
        /// SDK may still call it; a delegate referenced only from a local could be garbage
        /// collected.
        /// </summary>
        private ALVEREN_SDK_SEARCH_CALLBACK deviceSearchCallback;
        private FormSearchDevice formSearchDevice;
        // 设备信息
        private ObservableCollection<DeviceInfo> deviceInfoSearchList;
        /// <summary>
        /// Devices picked for adding to the main list. OkHandle merges only this list; the search
        /// list is just the pool the search found.
        /// </summary>
        private ObservableCollection<DeviceInfo> deviceInfoResultList;
        // 搜索窗口的ip
        private IpAddressViewModel ipStartViewModel;
        private IpAddressViewModel ipEndViewModel;
        /// <summary>
        /// The netmask and gateway view models are not created by the constructor and stay null
        /// until assigned through their properties.
        /// </summary>
        private IpAddressViewModel netmaskViewModel;
        private IpAddressViewModel gatewayViewModel;
        /// <summary>
        /// Counts devices whose upgrade has ended, whether it finished, the login failed, the start
        /// failed or threw, or a status query failed. LoadingUpgradeStatus waits until it equals
        /// the number of selected devices and then resets it to 0. It is written from worker tasks
        /// and from the UI thread, always through Interlocked.
        /// </summary>
        private volatile int upgradeCount = 0;
        // 用于批量升级的文件
        private string selectUpgradeFile;
        #endregion

        #region Constructor
        /// <summary>
        /// Only the two lists and the start and end address view models are created here.
        /// WindowSelf is set from outside afterwards.
        /// </summary>
        public SearchDeviceViewModel(FormSearchDevice formSearchDevice)
        {
            deviceInfoSearchList = new ObservableCollection<DeviceInfo>();
            deviceInfoResultList = new ObservableCollection<DeviceInfo>();
            ipStartViewModel = new IpAddressViewModel();
            ipEndViewModel = new IpAddressViewModel();
            this.formSearchDevice = formSearchDevice;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 搜索的设备信息
        /// </summary>
        public ObservableCollection<DeviceInfo> DeviceInfoSearchList
        {
            get
            {
                return deviceInfoSearchList;
            }
        }

        /// <summary>
        /// 搜索的结果信息
        /// </summary>
        public ObservableCollection<DeviceInfo> DeviceInfoResultList
        {
            get
            {
                return deviceInfoResultList;
            }
        }
        /// <summary>
        /// 搜索开始的ip
        /// </summary>
        public IpAddressViewModel IpStartViewModel
        {
            get
            {
                return ipStartViewModel;
            }
            set
            {
                ipStartViewModel = value;
                OnPropertyChanged("IpStartViewModel");
            }
        }
        /// <summary>
        /// 搜索结束的ip
        /// </summary>
        public IpAddressViewModel IpEndViewModel
        {
            get
            {
                return ipEndViewModel;
            }
            set
            {
                ipEndViewModel = value;
                OnPropertyChanged("IpEndViewModel");
            }
        }

        /// <summary>
        /// 掩码
        /// </summary>
        public IpAddressViewModel NetmaskViewModel
        {
            get
            {
                return netmaskViewModel;
            }
            set
            {
                netmaskViewModel = value;
                OnPropertyChanged("NetmaskViewModel");
            }
        }

        /// <summary>
        /// 网关
        /// </summary>
        public IpAddressViewModel GatewayViewModel
        {
            get
            {
                return gatewayViewModel;
            }
            set
            {
                gatewayViewModel = value;
                OnPropertyChanged("GatewayViewModel");
            }
        }

        /// <summary>
        /// 升级选中的文件
        /// </summary>
        public string SelectUpgradeFile
        {
            get
            {
                return selectUpgradeFile;
            }
            set
            {
                selectUpgradeFile = value;
                OnPropertyChanged("SelectUpgradeFile");
            }
        }
        /// <summary>
        /// The dialog's window. Its Dispatcher carries search results to the UI thread, OkHandle
        /// reads its Owner's DataContext, its handle goes to the search start, and CancelHandle
        /// closes it.
        /// </summary>
        public System.Windows.Window WindowSelf { get; set; }
        #endregion

        #region Commands
        private RelayCommand selectFileCommand;
        public System.Windows.Input.ICommand SelectFileCommand
        {
            get
            {
                if (selectFileCommand == null)
                {
                    // The chosen path goes through the property setter so the bound text updates.
                    selectFileCommand = new RelayCommand((x) =>
                    {
                        // 打开文件对话框
                        this.SelectUpgradeFile = FileUtil.GetOponFilePath("rom | *.rom", "rom");
                    });
                }
                return selectFileCommand;
            }
        }
        private RelayCommand batchUpgradeCommand;

        /// <summary>
        /// 批量升级文件
        /// </summary>
        public System.Windows.Input.ICommand BatchUpgradeCommand
        {
            get
            {
                if (batchUpgradeCommand == null)
                {
                    // The command parameter must be the DataGrid. Checks run in order and stop at
                    // the first failure: an upgrade file, at least one selected row, then a user
                    // name and password from the form.
                    batchUpgradeCommand = new RelayCommand((x) =>
                    {
                        string fileName = this.selectUpgradeFile;
                        if (string.IsNullOrEmpty(fileName))
                        {
                            // 请选择升级文件
                            CommonUtil.ShowBox("UcDeviceConfigTip_34", "");
                            return;
                        }
                        DataGrid dataGrid = x as DataGrid;
                        if (dataGrid.SelectedItems == null || dataGrid.SelectedItems.Count <= 0)
                        {
                            // 请选择设备
                            CommonUtil.ShowBox("FormSearchDevice.Tip1", "");
                            return;
                        }
                        if (string.IsNullOrEmpty(formSearchDevice.txtUser.Text) || string.IsNullOrEmpty(formSearchDevice.txtPwd.Password))
                        {
                            MessageBox.Show(ResourceUtil.GetResourceKey("FormAddUserTip_1"));
                            return;
                        }

                        int deviceCount = dataGrid.SelectedItems.Count;
                        UpgradeParam param = new UpgradeParam()
                        {
                            FilePath = fileName,
                            Account = this.formSearchDevice.txtUser.Text.Trim(),
                            Pwd = this.formSearchDevice.txtPwd.Password.Trim()
                        };
                        param.dInfos = new DeviceInfo[deviceCount];
                        // The selected rows are copied into an array, so later selection changes
                        // in the grid do not affect the running upgrade.
                        dataGrid.SelectedItems.CopyTo(param.dInfos, 0);

                        SubBaseForm subBaseForm = new SubBaseForm(ResourceUtil.GetResourceKey("FormShowProgressBar.txtLoading"));  //获取数据中...
                        SubBaseForm.DelegateHasParmAndNonReturn del = new SubBaseForm.DelegateHasParmAndNonReturn(LoadingUpgradeStatus);
                        // LoadingUpgradeStatus receives param through the SubBaseForm and does not
                        // return until every selected device has been counted as ended.
                        subBaseForm.HasParmAndNonReturnMethod(del, param);

                    });
                }
                return batchUpgradeCommand;
            }
        }

        private RelayCommand batchSetIpCommand;

        /// <summary>
        /// 批量设置ip
        /// </summary>
        public System.Windows.Input.ICommand BatchSetIpCommand
        {
            get
            {
                if (batchSetIpCommand == null)
                {
                    // The command parameter must be the DataGrid; its selection decides how many
                    // addresses are needed.
                    batchSetIpCommand = new RelayCommand((x) =>
                    {
                        DataGrid dataGrid = x as DataGrid;
                        string key = "FormSearchDevice.Tip2"; // 没有输入设备ip,请填写ip后重试!
                        if (dataGrid.SelectedItems == null || dataGrid.SelectedItems.Count <= 0)
                        {
                            // 请选择设备
                            CommonUtil.ShowBox("FormSearchDevice.Tip1", "");
                            return;
                        }
                        int deviceCount = dataGrid.SelectedItems.Count;
                        string ipStart = this.formSearchDevice.txtIPStart.GetIPText();
                        string ipEnd = this.formSearchDevice.txtIPEnd.GetIPText();
                        if (string.IsNullOrEmpty(ipStart) || string.IsNullOrEmpty(ipEnd))
                        {
                            // 设备ip不能为空
                            CommonUtil.ShowBox(key, "");
                            return;
                        }
                        if (string.IsNullOrEmpty(formSearchDevice.txtUser.Text) || string.IsNullOrEmpty(formSearchDevice.txtPwd.Password))
                        {
                            MessageBox.Show(ResourceUtil.GetResourceKey("FormAddUserTip_1"));
                            return;
                        }

                        string[] ipStartParts = ipStart.Split(".".ToCharArray());
                        string[] ipEndParts = ipEnd.Split(".".ToCharArray());

                        // 验证ip是否规范
                        IEnumerable<string> emptyStartParts = ipStartParts.Where(s => string.IsNullOrEmpty(s));
                        IEnumerable<string> emptyEndParts = ipEndParts.Where(s => string.IsNullOrEmpty(s));
                        // An address with an empty part, such as 192.168..5, is rejected.
                        if (emptyStartParts.Count() > 0 || emptyEndParts.Count() > 0)
                        {
                            // 设备ip不规范
                            CommonUtil.ShowBox(key, "");
                            return;
                        }

                        string strNetworkStart = ipStart.Substring(0, ipStart.LastIndexOf("."));
                        string strNetworkEnd = ipEnd.Substring(0, ipEnd.LastIndexOf("."));
                        if (strNetworkStart.Equals(strNetworkEnd))
                        {
                            int ipStartValue;
                            // A last part that fails to parse leaves the value at 0.
                            int.TryParse(ipStartParts[3], out ipStartValue);
                            int ipEndValue;
                            int.TryParse(ipEndParts[3], out ipEndValue);

                            // 设备ip不够 (the range includes both ends)
                            if ((ipEndValue - ipStartValue + 1) < deviceCount)
                            {
                                // 设备ip不规范
                                CommonUtil.ShowBox(key, "");
                                return;
                            }

                            // 批量修改ip
                            for (int i = 0; i < deviceCount; i++)
                            {
                                // Rows get addresses in the order SelectedItems lists them. The
                                // post-increment gives the first row the start value itself, then
                                // .11, .12 and so on. The form's user and password are stored on
                                // each row before SetDeviceIp sends the change.
                                DeviceInfo info = dataGrid.SelectedItems[i] as DeviceInfo;
                                info.Account = this.formSearchDevice.txtUser.Text.Trim();
                                info.Pwd = this.formSearchDevice.txtPwd.Password.Trim();
                                info.Ip = strNetworkStart + "." + (ipStartValue++);
                                this.SetDeviceIp(info);
                            }
                            // DeviceInfo raises no change notice, so the grid is redrawn to show
                            // the new addresses.
                            dataGrid.Items.Refresh();
                        }
                        else
                        {
                            // 设备ip不规范
                            CommonUtil.ShowBox(key, "");
                            return;
                        }
                    });
                }
                return batchSetIpCommand;
            }
        }

        private RelayCommand addDeviceCommand;
        /// <summary>
        /// 添加设备信息
        /// </summary>
        public System.Windows.Input.ICommand AddDeviceCommand
        {
            get
            {
                if (addDeviceCommand == null)
                {
                    // The parameter is the row's Button, whose DataContext is the device; false
                    // opens the dialog in Add mode and edits the result list.
                    addDeviceCommand = new RelayCommand((x) =>
                    {
                        SetDeviceInfo((Button)x, false);
                    });
                }
                return addDeviceCommand;
            }
        }
        private RelayCommand updateDeviceCommand;

        /// <summary>
        /// 编辑设备信息
        /// </summary>
        public System.Windows.Input.ICommand UpdateDeviceCommand
        {
            get
            {
                if (updateDeviceCommand == null)
                {
                    // true opens the dialog in Update mode and edits the search list.
                    updateDeviceCommand = new RelayCommand((x) =>
                    {
                        SetDeviceInfo((Button)x, true);
                    });
                }
                return updateDeviceCommand;
            }
        }
        private RelayCommand delDeviceCommand;

        /// <summary>
        /// 移除设备信息
        /// </summary>
        public System.Windows.Input.ICommand DelDeviceCommand
        {
            get
            {
                if (delDeviceCommand == null)
                {
                    delDeviceCommand = new RelayCommand((x) =>
                    {
                        Button button = (Button)x;
                        // Only the result list loses the row; the search list is left as it is.
                        DeviceInfo dInfo = (DeviceInfo)button.DataContext;

                        if (dInfo != null)
                        {
                            // 移除设备
                            deviceInfoResultList.Remove(dInfo);
                        }
                    });
                }
                return delDeviceCommand;
            }
        }

        private RelayCommand manuallyAddDeviceCommand;
        /// <summary>
        /// 手动添加设备信息
        /// </summary>
        public System.Windows.Input.ICommand ManuallyAddDeviceCommand
        {
            get
            {
                if (manuallyAddDeviceCommand == null)
                {
                    manuallyAddDeviceCommand = new RelayCommand((x) =>
                    {
                        FormAddDevice formAddDevice = new FormAddDevice(OperationType.Add, null, this);
                        formAddDevice.ShowDialog();
                    });
                }
                return manuallyAddDeviceCommand;
            }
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
                {
                    okCommand = new RelayCommand((x) =>
                    {
                        this.OkHandle();
                    });
                }
                return okCommand;
            }
        }

        private RelayCommand cancelCommand;
        /// <summary>
        /// 取消
        /// </summary>
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand((x) =>
                    {
                        CancelHandle();
                    });
                }
                return cancelCommand;
            }
        }


        private RelayCommand searchDeviceCommand;

        /// <summary>
        /// 搜索设备
        /// </summary>
        public System.Windows.Input.ICommand SearchDeviceCommand
        {
            get
            {
                if (searchDeviceCommand == null)
                {
                    searchDeviceCommand = new RelayCommand((x) =>
                    {
                        // The button's Tag holds the search state as text, "0" for idle and "1"
                        // for searching, and must be non-null. Any value other than "0" stops the
                        // search.
                        Button btnSearch = (Button)x;
                        if (btnSearch.Tag.ToString().Equals(0.ToString()))
                        {
                            btnSearch.Content = ResourceUtil.GetResourceKey("SearchDeviceTip_2");
                            btnSearch.Tag = 1.ToString();
                            // A new delegate is created and stored in the field on each start,
                            // before it is handed to the SDK.
                            deviceSearchCallback = new ALVEREN_SDK_SEARCH_CALLBACK(DeviceSearchCallback);
                            
                            ALVEREN_SDK_Search_Start(EN_ALVEREN_DEVICE_TYPE.EN_ALVEREN_DEVICE_NULL, deviceSearchCallback, WindowHandle.getWindowHanle(this.WindowSelf));
                        }
                        else
                        {
                            btnSearch.Content = ResourceUtil.GetResourceKey("FormSearchDevice.btnSearch");
                            btnSearch.Tag = 0.ToString();
                            ALVEREN_SDK_Search_Stop();
                        }
                    });
                }
                return searchDeviceCommand;
            }
        }
        #endregion

        #region MethodAndFunction

        private void OkHandle()
        {
            if (deviceInfoResultList != null && deviceInfoResultList.Count > 0)
            {
                string jsonPath = PathUtil.AppPath + "deviceInfos.json";
                ObservableCollection<DeviceInfo> deviceInfoList = null;
                if (File.Exists(jsonPath))
                {
                    deviceInfoList = JsonConvert.DeserializeObject<ObservableCollection<DeviceInfo>>(FileUtil.ReadFileToUTF8(jsonPath));
                }
                // A missing file and content that deserializes to null both start from an empty
                // list.
                if (deviceInfoList == null)
                {
                    deviceInfoList = new ObservableCollection<DeviceInfo>();
                }
                MainViewModel mainVM = (MainViewModel)WindowSelf.Owner.DataContext;
                foreach (DeviceInfo item in deviceInfoResultList)
                {
                    IEnumerable<DeviceInfo> list = deviceInfoList.Where(x => x.Ip.Equals(item.Ip));
                    if (list == null || list.ToList().Count <= 0)
                    {
                        deviceInfoList.Add(item);
                        // New devices get the same icon path that MainViewModel sets on devices
                        // loaded from the file.
                        item.ImgProperty = "pack://application:,,,/DoorManageToolsClient;component/Themes/Images/property.png";
                        MainViewModel.DeviceInfoList.Add(item);
                    }
                }
                // The merged list is written back whole; entries already in the file are kept as
                // read.
                FileUtil.WriteFile(jsonPath, deviceInfoList);
                MessageBox.Show(ResourceUtil.GetResourceKey("SearchDeviceTip_3"));
            }
            CancelHandle();
        }

        private void CancelHandle()
        {
            // Stops the search whatever the button state, clears the found devices and closes the
            // window; the result list is not cleared.
            ALVEREN_SDK_Search_Stop();
            deviceInfoSearchList.Clear();
            this.WindowSelf.Close();
        }

        /// <summary>
        /// 搜索设备回调
        /// </summary>
        /// <param name="info"></param>
        /// <param name="infoSize"></param>
        /// <param name="pUser"></param>
        public void DeviceSearchCallback(ref netsdk.GPNPSDK.ST_ALVEREN_SEARCH_INFO info, int infoSize, IntPtr pUser)
        {
            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.Type = info.u32DeviceType;
            deviceInfo.Name = EncodingUtil.UTF8toANSI(info.szDeviceName);
            deviceInfo.Id = info.szDeviceID;
            deviceInfo.Dhcp = info.s32DHCP;
            deviceInfo.MacAddr = info.szMAC;
            deviceInfo.Ip = info.szIP;
            deviceInfo.Netmask = info.szNetmask;
            deviceInfo.GatewayAddr = info.szGateway;
            deviceInfo.FirstDns = info.szDNS;
            deviceInfo.OptionDns = info.szAltDNS;
            deviceInfo.NetMtu = info.u32MTU;
            deviceInfo.ServicePort = info.u32ServerPort;
            deviceInfo.BaseServicePort = info.u32BasicPort;
            deviceInfo.MediaServicePort = info.u32MediaPort;
            deviceInfo.HttpServicePort = info.u32HttpPort;

            WindowSelf.Dispatcher.BeginInvoke(new Action(() =>
            {
                lock (objLock)
                {
                    // A device whose Ip is already in the search list is dropped even if its Id
                    // differs, so repeated reports of one device add a single row.
                    IEnumerable<DeviceInfo> list = this.deviceInfoSearchList.Where(x => x.Ip.Equals(deviceInfo.Ip));
                    if (list == null || list.ToList().Count <= 0)
                    {
                        this.deviceInfoSearchList.Add(deviceInfo);
                    }
                }
            }));

            GC.KeepAlive(deviceSearchCallback);
        }

        /// <summary>
        /// 添加设备信息到搜索结果
        /// </summary>
        /// <param name="device"></param>
        public void AddDeviceToResultList(DeviceInfo device)
        {
            // Both add methods follow the same rule: a device whose Ip is already present is
            // ignored, and nothing tells the caller.
            IEnumerable<DeviceInfo> list = this.deviceInfoResultList.Where(c => c.Ip.Equals(device.Ip));
            if (list == null || list.ToList().Count <= 0)
            {
                deviceInfoResultList.Add(device);
            }
        }

        /// <summary>
        /// 添加设备信息到搜索
        /// </summary>
        /// <param name="device"></param>
        public void AddDeviceToSearchList(DeviceInfo device)
        {
            IEnumerable<DeviceInfo> list = this.deviceInfoSearchList.Where(c => c.Ip.Equals(device.Ip));
            if (list == null || list.ToList().Count <= 0)
            {
                deviceInfoSearchList.Add(device);
            }
        }

        private void SetDeviceInfo(Button button, bool isAddSearchList)
        {
            DeviceInfo dInfo = (DeviceInfo)button.DataContext;
            // A JSON round trip makes a separate copy, so oldDevice keeps the values from before
            // the modal dialog, which may edit dInfo in place.
            DeviceInfo oldDevice = JsonConvert.DeserializeObject<DeviceInfo>(JsonConvert.SerializeObject(dInfo));

            FormAddDevice formAddDevice = new FormAddDevice(isAddSearchList ? OperationType.Update : OperationType.Add, dInfo, this);
            formAddDevice.ShowDialog();
            // Only a change of Ip, netmask or gateway replaces the row. The copy takes these three
            // fields plus the credentials, so every other field keeps its value from before the
            // dialog. The new object is appended at the end of its list, and swapping objects
            // makes the collection raise Remove and Add so the grid shows the change.
            if (oldDevice.Ip != dInfo.Ip || oldDevice.Netmask != dInfo.Netmask || oldDevice.GatewayAddr != dInfo.GatewayAddr)
            {
                oldDevice.Ip = dInfo.Ip;
                oldDevice.Netmask = dInfo.Netmask;
                oldDevice.GatewayAddr = dInfo.GatewayAddr;
                oldDevice.Account = dInfo.Account;
                oldDevice.Pwd = dInfo.Pwd;

                if (isAddSearchList)
                {
                    deviceInfoSearchList.Remove(dInfo);
                    AddDeviceToSearchList(oldDevice);
                }
                else
                {
                    deviceInfoResultList.Remove(dInfo);
                    AddDeviceToResultList(oldDevice);
                }
            }
        }

        /// <summary>
        /// Polls one device's upgrade progress once a second until the progress reaches 100 or a
        /// query fails; either outcome counts the device as ended in upgradeCount. Reaching 100
        /// also logs the device out through LoginUtil. The query struct is marshalled into an
        /// unmanaged buffer once and read back after each call.
        /// </summary>
        private void ShowUpgradeStatus(Object upgradeStatusParam)
        {
            UpgradeStatusParam upgradeStatus = upgradeStatusParam as UpgradeStatusParam;
            long retval = 0;
            ST_OPT_UPDATE_QUERY optUpgradeFileQuery = new ST_OPT_UPDATE_QUERY();
            optUpgradeFileQuery.u32UpdateRate = 0;
            int inBufSize = Marshal.SizeOf(optUpgradeFileQuery);
            IntPtr pointerInBuf = Marshal.AllocHGlobal(inBufSize);
            Marshal.StructureToPtr(optUpgradeFileQuery, pointerInBuf, true);
            int finishRatio = 100;
            try
            {
                bool isBreakUpgrade = false;
                while (true)
                {
                    // A nonzero return from the query counts the device as ended and stops
                    // polling, after showing the error text for that code.
                    retval = SDKUtil.ALVEREN_SDK_Operate(upgradeStatus.m_hUserID, EN_ALVEREN_SDK_OPT.EN_ALVEREN_SDK_OPT_QUERY_UPDATE_INFO, 0, pointerInBuf, inBufSize);
                    if (retval != 0)
                    {
                        Interlocked.Increment(ref upgradeCount);
                        MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_31") + "{0}", ErroCodeUtil.GetErroInfoByCode(retval)));
                        break;
                    }

                    // 强制转换
                    ST_OPT_UPDATE_QUERY optUpgradeFile = (ST_OPT_UPDATE_QUERY)Marshal.PtrToStructure(pointerInBuf, typeof(ST_OPT_UPDATE_QUERY));

                    // Invoke is synchronous, so isBreakUpgrade set on the UI thread is already
                    // visible when the worker checks it after this call returns.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        try
                        {
                            // Progress is capped at 100: a reported rate of 57 shows 57, while a
                            // rate of 120 shows 100 and ends the polling.
                            upgradeStatus.dInfo.ShowProgressVM.ProgressNum = Convert.ToInt32(optUpgradeFile.u32UpdateRate) >= finishRatio
                                                                                            ? finishRatio
                                                                                            : Convert.ToInt32(optUpgradeFile.u32UpdateRate);
                            App.DoEvents();
                            if (upgradeStatus.dInfo.ShowProgressVM.ProgressNum >= finishRatio)
                            {
                                // 升级完成
                                Interlocked.Increment(ref upgradeCount);
                                isBreakUpgrade = true;
                                LoginUtil.DelLoginId(upgradeStatus.m_hUserID, false, false);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format("{0}\n\n{1}", ex.Message, ex.StackTrace), ResourceUtil.GetResourceKey("UcDeviceConfigTip_22"));
                        }
                    }));

                    if (isBreakUpgrade)
                    {
                        isBreakUpgrade = false;
                        break;
                    }
                    Thread.Sleep(1000);
                }
            }
            catch (Exception)
            {
                throw;
            }
            Marshal.FreeHGlobal(pointerInBuf);
        }

        /// <summary>
        /// Each selected device gets the batch credentials and login type and is logged in if
        /// needed; a login failure counts the device as ended at once. For each logged-in device a
        /// task starts the upgrade. The method then waits in half-second steps until upgradeCount
        /// equals the number of devices. Example: with three devices and one failed login the count
        /// starts at 1, and the two upgrades add one each when they reach 100 or fail, reaching 3.
        /// </summary>
        private void LoadingUpgradeStatus(Object obj)
        {
            // 解析输入结构体
            ST_OPT_UPDATE_FILE opt_updat_file = new ST_OPT_UPDATE_FILE();
            UpgradeParam param = (UpgradeParam)obj;
            int inBufSize = Marshal.SizeOf(opt_updat_file);
            // 初始化结构体信息和分配内存
            opt_updat_file.szFilePath = param.FilePath;
            // One unmanaged buffer is shared by all device tasks; each task marshals the same
            // struct into it just before its upgrade call.
            IntPtr pointerInBuf = Marshal.AllocHGlobal(Marshal.SizeOf(opt_updat_file));

            Action<Object> UpgradeAction = new Action<Object>(ShowUpgradeStatus);
            for (int i = 0; i < param.dInfos.Length; i++)
            {
                // dInfo is declared inside the loop, so each task's closure captures its own
                // device.
                DeviceInfo dInfo = param.dInfos[i];
                dInfo.Account = param.Account;
                dInfo.Pwd = param.Pwd;
                dInfo.LoginType = (int)EN_ALVEREN_LOGIN_TYPE.EN_ALVEREN_LOGIN_BOTH;
                // 判断是否已经登录，没登录则先登录
                bool isLogin = LoginUtil.IsLoginDevice(dInfo.Id);
                if (!isLogin)
                {
                    isLogin = LoginUtil.LoginDevice(dInfo);
                    if (!isLogin)
                    {
                        Interlocked.Increment(ref upgradeCount);
                    }
                }
                if (isLogin)
                {
                    // The login handle is fetched here, on the calling thread, and captured by the
                    // task.
                    IntPtr m_hUserID = LoginUtil.GetLoginId(dInfo.Id);
                    Task task = new Task(() =>
                    {
                        try
                        {
                            // 结构体封送到内存块    
                            Marshal.StructureToPtr(opt_updat_file, pointerInBuf, true);
                            long retval = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, EN_ALVEREN_SDK_OPT.EN_ALVEREN_SDK_OPT_UPGRADE_DEVICE, 0, pointerInBuf, inBufSize);
                            // The result is handled on the UI thread. On success a second task
                            // runs ShowUpgradeStatus with the handle and device; otherwise the
                            // device counts as ended.
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                if (retval == 0)
                                {
                                    UpgradeStatusParam upgradeStatus = new UpgradeStatusParam();
                                    upgradeStatus.m_hUserID = m_hUserID;
                                    upgradeStatus.dInfo = dInfo;
                                    Task taskSecond = new Task(UpgradeAction, upgradeStatus);
                                    taskSecond.Start();
                                }
                                else
                                {
                                    Interlocked.Increment(ref upgradeCount);
                                }
                            }));
                        }
                        catch (Exception ex)
                        {
                            // The device still counts as done, so the wait below can end.
                            Interlocked.Increment(ref upgradeCount);
                            MessageBox.Show(string.Format("{0}\n\n{1}", ex.Message, ex.StackTrace), ResourceUtil.GetResourceKey("UcDeviceConfigTip_22"));
                        }
                    });
                    task.Start();
                }
            }

            // 阻塞至升级完成or升级失败
            while (upgradeCount < param.dInfos.Length)
            {
                // upgradeCount is volatile, so each check of the loop condition rereads it.
                Thread.Sleep(500);
            }
            // Resetting only after the wait lets the next batch start counting from zero.
            upgradeCount = 0;

            Marshal.FreeHGlobal(opt_updat_file.pszUpdateFile);
            Marshal.FreeHGlobal(pointerInBuf);
        }

        /// <summary>
        /// 批量设置ip
        /// </summary>
        /// <param name="deviceInfo"></param>
        private void SetDeviceIp(DeviceInfo deviceInfo)
        {
            // The new address comes from the device's stored fields, which the batch command set
            // beforehand. The user name and password are read from the form again at this point.
            // The request goes through the search-side SDK call and takes no login handle.
            ST_ALVEREN_SEARCH_SET_IP net = new ST_ALVEREN_SEARCH_SET_IP();

            net.szDeviceID = deviceInfo.Id;
            net.szIP = deviceInfo.Ip;
            net.szNetmask = deviceInfo.Netmask;
            net.szGateway = deviceInfo.GatewayAddr;
            net.szDeviceMAC = deviceInfo.MacAddr;
            net.szPassword = this.formSearchDevice.txtPwd.Password.Trim();
            net.szUsername = this.formSearchDevice.txtUser.Text.Trim();

            ALVEREN_SDK_Search_SetIP(ref net);
        }

        #endregion

        //搜索设备的锁
        static object objLock = new object();
        static object objUpgradeLock = new object();
        /// <summary>
        /// Task state for ShowUpgradeStatus: the login handle to query and the device whose
        /// progress view model is updated.
        /// </summary>
        internal class UpgradeStatusParam
        {
            public IntPtr m_hUserID;
            public DeviceInfo dInfo;
        }

        /// <summary>
        /// Built by BatchUpgradeCommand from the chosen file, the trimmed form credentials and a
        /// snapshot of the selected rows, and read by LoadingUpgradeStatus.
        /// </summary>
        internal class UpgradeParam
        {
            public string FilePath;
            public DeviceInfo[] dInfos;
            public string Account;
            public string Pwd;
        }
    }
}
