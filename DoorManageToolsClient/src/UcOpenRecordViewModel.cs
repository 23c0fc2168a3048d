/*
 * Backs a door-access device's record screen. It reads stored access records from the logged-in
 * device through SDK calls that copy structs into unmanaged memory, shows them page by page in
 * OpenRecordInfoList, exports every record to CSV in batches of 500, and keeps a rolling list of
 * pushed live events. QueryInfos captures the filter fields, and both GetRecordCount and
 * SearchRecords build their request from them, so the count and the pages always describe the same
 * query. DevInfo must be set before any command runs, because it supplies the device id and login
 * handle. UcPageVM and UcAdvancedConfigVM must be assigned before searching.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using DoorManageToolsClient.UCControl;
using static netsdk.GPNPSDKEvent;
using static netsdk.GPNPSDKFaceAccess;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using System.Threading;

namespace DoorManageToolsClient
{
    public class UcOpenRecordViewModel : ViewModelBase
    {
        public const String ImgFile = "person.jpg";
        public const String jpg = ".jpg";
        /// <summary>
        /// Pad character for date and time parts, so month 7 becomes "07" and minute 5 becomes
        /// "05".
        /// </summary>
        public const char zero = '0';
        private DeviceInfo deviceInfo;
        /// <summary>
        /// Login handle for deviceInfo, set by the DevInfo setter and fetched again by setLoginId
        /// before each count query.
        /// </summary>
        private IntPtr m_hUserID;
        /// <summary>
        /// The filter fields below stay as QueryInfos left them until it runs again. Empty strings
        /// together with default dates mean no filter.
        /// </summary>
        private String department;
        private String name;
        private String code;
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Created by ShowProgressBar when an export starts, and closed in the finally block of
        /// ExportRecordToCSV.
        /// </summary>
        private FormShowProgressBar windowProgressBar;
        private UcAdvancedConfigViewModel ucAdvancedConfigVM;
        /// <summary>
        /// Holds the current page of queried records. The live event list below holds pushed
        /// events, newest first.
        /// </summary>
        private ObservableCollection<OpenRecordInfo> openRecordInfoList;
        private ObservableCollection<OpenRecordInfo> realTimeRecordInfoList;
        /// <summary>
        /// Both collections are created once here and only cleared and refilled later, so bindings
        /// to the returned instances stay attached.
        /// </summary>
        public UcOpenRecordViewModel()
        {
            openRecordInfoList = new ObservableCollection<OpenRecordInfo>();
            realTimeRecordInfoList = new ObservableCollection<OpenRecordInfo>();
        }
        public ObservableCollection<OpenRecordInfo> OpenRecordInfoList
        {
            get { return openRecordInfoList; }
        }

        public ObservableCollection<OpenRecordInfo> RealTimeRecordInfoList
        {
            get { return realTimeRecordInfoList; }
        }
        private RelayCommand searchCommand;
        public ICommand SearchCommand
        {
            get
            {
                // Created on first access and cached, so every read returns the same command.
                if (searchCommand == null)
                {
                    searchCommand = new RelayCommand((x) =>
                    {
                        // The command parameter must be the UcOpenRecord control, since QueryInfos
                        // reads the filter text boxes from it.
                        QueryInfos(x);
                    });
                }
                return searchCommand;
            }
        }

        private RelayCommand delCommand;
        public ICommand DelCommand
        {
            get
            {
                if (delCommand == null)
                {
                    delCommand = new RelayCommand((x) =>
                    {
                        // Does nothing when the device is not logged in. deviceInfo must already
                        // be set, or this line throws.
                        if (!LoginUtil.IsLoginDevice(deviceInfo.Id))
                        {
                            return;
                        }
                        // The dialog receives this view model along with the device, and is shown
                        // modally.
                        FormDeleteRecord formDeleteRecord = new FormDeleteRecord(deviceInfo, this);
                        formDeleteRecord.ShowDialog();
                    });
                }
                return delCommand;
            }
        }

        private RelayCommand exportCommand;
        public ICommand ExportCommand
        {
            get {
                if (exportCommand == null)
                {
                    exportCommand = new RelayCommand((x) =>
                    {
                        //导出数据至csv
                        string path = FileUtil.GetSavePath();
                        if (String.IsNullOrEmpty(path))
                        {
                            return;
                        }
                        // Passes the device's total record count together with the chosen path to
                        // the disk-space check. The export body later queries the count a second
                        // time.
                        if (!CommonUtil.CheckDiskSpace(GetRecordCount(), path))
                        {
                            return;
                        }
                        // The worker receives the path as its object argument. Because it is a
                        // background thread, it does not keep the process alive on exit.
                        Thread thread = new Thread(new ParameterizedThreadStart(ExportRecordToCSV)) { IsBackground = true };
                        thread.Start(path);
                        // The progress window is created after the thread starts. The export body
                        // tests windowProgressBar for null before it sets the maximum.
                        ShowProgressBar();
                    });
                }
                return exportCommand;
            }
        }

        private void ExportRecordToCSV(object obj)
        {
            //在线程中进行UI的操作必须用如下方式
            Application.Current.Dispatcher.Invoke(() =>
            {
                try
                {
                    int countTotle = GetRecordCount();
                    // Rounds the batch count up. For 1234 records this gives 2 + 1 = 3 batches.
                    // With 0 records no batch runs, but the done message still shows.
                    int loops = countTotle / 500 + (countTotle % 500 > 0 ? 1 : 0);
                    ShowProgressViewModel windowProgressBarViewModel = null;
                    if (windowProgressBar != null)
                    {
                        windowProgressBarViewModel = windowProgressBar.DataContext as ShowProgressViewModel;
                        // The maximum is the total record count, which lets the exporter advance
                        // the progress bar record by record.
                        windowProgressBarViewModel.Max = countTotle;
                    }
                    List<OpenRecordInfo> infosTemp = new List<OpenRecordInfo>();
                    // The list is passed to the exporter in this order, including Header12 ahead
                    // of Header11.
                    List<string> headerTemp = new List<string>() {
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header1"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header2"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header3"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header4"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header5"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header6"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header7"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header8"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header9"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header10"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header12"),
                         ResourceUtil.GetResourceKey("UcOpenRecord.Export.Header11")
                     };
                    for (int i = 1; i <= loops; i++)
                    {
                        // Batch i starts at (i-1)*500. For i = 3 the start is 1000 and the end
                        // 1500, which SearchRecords sends to the device as records 1001 through
                        // 1500.
                        Int32 start = (i - 1) * 500;
                        List<OpenRecordInfo> recordTemp = SearchRecords(start, start + 500);
                        infosTemp.Clear();
                        infosTemp.AddRange(recordTemp);
                        // Each call receives the batch number and the save path, so the exporter
                        // can tell the first batch from later ones written to the same file.
                        ExcelUtil.ExportRecordsToCSV(ResourceUtil.GetResourceKey("UcOpenRecord.Export.Title"), infosTemp, headerTemp, deviceInfo, this, windowProgressBarViewModel, obj.ToString(), i);
                    }
                    MessageBox.Show(ResourceUtil.GetResourceKey("UcOpenRecordTip_8"));
                }
                catch (Exception e)
                {
                    // Shows the exception message and stack trace. The finally block still closes
                    // the progress window.
                    MessageBox.Show(String.Format("{0}\n\n{1}", e.Message, e.StackTrace), ResourceUtil.GetResourceKey("CommonTip_2"));
                }
                finally
                {
                    // windowProgressBar is used here without a null check.
                    windowProgressBar.CloseProgressBar();
                }
            });
        }



        private void ShowProgressBar()
        {
            windowProgressBar = new FormShowProgressBar();
            windowProgressBar.ShowProgressBar();
        }


        public Window WindowSelf
        {
            get; set;
        }
        private UcPageViewModel ucPageVM;
        public UcPageViewModel UcPageVM
        {
            get { return ucPageVM; }
            set
            {
                ucPageVM = value;
                // Assigning the pager wires page changes to SearchHandle(false). That call keeps
                // the current page info and only fetches the rows of the selected page.
                ucPageVM.PaginationDelegate = (o) =>
                {
                    SearchHandle(false);
                };
            }
        }

        public DeviceInfo DevInfo
        {
            get { return deviceInfo; }
            set
            {
                deviceInfo = value;
                // The setter also caches the login handle, so value must not be null.
                m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
            }
        }

        internal UcAdvancedConfigViewModel UcAdvancedConfigVM
        {
            get { return ucAdvancedConfigVM; }
            set { ucAdvancedConfigVM = value; }
        }

        /// <summary>
        /// Reads the filters from the control and then runs a fresh search that resets to page 1.
        /// DateTime.Parse throws if the date control returns text it cannot parse.
        /// </summary>
        public void QueryInfos(object ucCtrl)
        {
            UcOpenRecord ucQry = ucCtrl as UcOpenRecord;
            department = ucQry.txtDepartment.Text;
            name = ucQry.txtName.Text;
            code = ucQry.txtCode.Text;
            startDate = DateTime.Parse(ucQry.dtcDate.GetStartDateTime());
            endDate = DateTime.Parse(ucQry.dtcDate.GetEndDateTime());
            SearchHandle();
        }

        public Int32 GetRecordCount()
        {
            // Stays 0 when the device is not logged in or the SDK call fails, so paging then shows
            // no records.
            Int32 cpCount = 0;
            if (LoginUtil.IsLoginDevice(deviceInfo.Id))
            {
                // Fetches the login handle again in case the device session changed after DevInfo
                // was set.
                setLoginId();
                ST_OPT_FACE_RECORD_COUNT stFaceRecord = new ST_OPT_FACE_RECORD_COUNT();
                int size = 0; //结构体的大小
                size = Marshal.SizeOf(typeof(ST_OPT_FACE_RECORD_COUNT));
                //下面代码作用：初始化结构体成员
                stFaceRecord.stInParam.u32QueryType = 0; //结构体类型  //查询类型标志：0表示按时间或者按类型查询，1表示按人员查询
                stFaceRecord.stInParam.u32ListNum = 0; //人数
                stFaceRecord.stInParam.stList = new ST_OPT_FACE_QUERY_CRITERIA[10];

                // True only when all three text filters are empty and both dates are DateTime's
                // default. In that case the request stays at type 0 with no criteria entry. Once
                // QueryInfos has run, the dates come from the date control, so type 1 with one
                // entry is used unless both parse to the default.
                Boolean searchFlag = String.IsNullOrEmpty(department) && String.IsNullOrEmpty(name) && String.IsNullOrEmpty(code) && startDate == default(DateTime) && endDate == default(DateTime);
                if (!searchFlag)
                {
                    //按人员查询
                    stFaceRecord.stInParam.u32QueryType = 1;//按人员查询
                    stFaceRecord.stInParam.u32ListNum = 1;
                    // The ID is assigned as a string directly. Name and group are converted to
                    // UTF-8 byte arrays.
                    stFaceRecord.stInParam.stList[0].szID = code;
                    // The converted bytes are cut to the 64-byte field, and shorter input leaves the
                    // rest of the field zero.
                    stFaceRecord.stInParam.stList[0].szName = new byte[64];
                    byte[] nameTemp = EncodingUtil.ANSItoUTF8(name);
                    if (nameTemp != null)
                        Array.Copy(nameTemp, stFaceRecord.stInParam.stList[0].szName, Math.Min(nameTemp.Length, stFaceRecord.stInParam.stList[0].szName.Length));
                    stFaceRecord.stInParam.stList[0].szGroupID = new byte[64];
                    nameTemp = EncodingUtil.ANSItoUTF8(department);
                    if (nameTemp != null)
                        Array.Copy(nameTemp, stFaceRecord.stInParam.stList[0].szGroupID, Math.Min(nameTemp.Length, stFaceRecord.stInParam.stList[0].szGroupID.Length));
                    // Start and end are copied field by field into the SDK's separate date and
                    // time parts, down to whole seconds.
                    stFaceRecord.stInParam.stStartDate.stDate.s32Year = startDate.Year;
                    stFaceRecord.stInParam.stStartDate.stDate.u32Month = Convert.ToUInt32(startDate.Month);
                    stFaceRecord.stInParam.stStartDate.stDate.u32Day = Convert.ToUInt32(startDate.Day);
                    stFaceRecord.stInParam.stStartDate.stTime.u32Hour = Convert.ToUInt32(startDate.Hour);
                    stFaceRecord.stInParam.stStartDate.stTime.u32Minute = Convert.ToUInt32(startDate.Minute);
                    stFaceRecord.stInParam.stStartDate.stTime.u32Second = Convert.ToUInt32(startDate.Second);
                    stFaceRecord.stInParam.stEndDate.stDate.s32Year = endDate.Year;
                    stFaceRecord.stInParam.stEndDate.stDate.u32Month = Convert.ToUInt32(endDate.Month);
                    stFaceRecord.stInParam.stEndDate.stDate.u32Day = Convert.ToUInt32(endDate.Day);
                    stFaceRecord.stInParam.stEndDate.stTime.u32Hour = Convert.ToUInt32(endDate.Hour);
                    stFaceRecord.stInParam.stEndDate.stTime.u32Minute = Convert.ToUInt32(endDate.Minute);
                    stFaceRecord.stInParam.stEndDate.stTime.u32Second = Convert.ToUInt32(endDate.Second);
                }
                //为结构体分配一个非托管的堆上内存空间返回分配内存块的地址（句柄）
                IntPtr ptrStFaceRecord = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ST_OPT_FACE_RECORD_COUNT)));
                Marshal.StructureToPtr(stFaceRecord, ptrStFaceRecord, true);
                // Runs the count operation on the unmanaged copy. A return of 0 means success, and
                // the struct is then read back to get the count.
                long ret = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_RECORD_COUNT, 0, ptrStFaceRecord, size);
                if (ret == 0)
                {
                    stFaceRecord = (ST_OPT_FACE_RECORD_COUNT)Marshal.PtrToStructure(ptrStFaceRecord, typeof(ST_OPT_FACE_RECORD_COUNT));
                    // The unsigned device count is converted to Int32 for the pager and the export
                    // loop.
                    cpCount = Convert.ToInt32(stFaceRecord.stOutParam.u32RecordConut);
                }
                else
                {
                    MessageBox.Show(String.Format(ResourceUtil.GetResourceKey("UcOpenRecordTip_3") + "{0}", ErroCodeUtil.GetErroInfoByCode(ret)));
                }
                // Reached on both the success and the error path, so the block is freed once after
                // each call.
                Marshal.FreeHGlobal(ptrStFaceRecord);
            }
            return cpCount;
        }

        /// <summary>
        /// startNum is 0-based and exclusive, endNum inclusive. For startNum 20 and endNum 40 the
        /// device is asked for its 1-based records 21 through 40. This method neither checks the
        /// login nor refreshes m_hUserID, so callers run GetRecordCount or SearchHandle first.
        /// </summary>
        private List<OpenRecordInfo> SearchRecords(int startNum, int endNum)
        {
            //拿到设备的温度类型
            GetTemperatureParamInfoRes getTemperatureParamInfoRes = ucAdvancedConfigVM.OnCmdGetTemperatureParam(false);
            ST_OPT_FACE_RECORD_LIST stFaceRecord = new ST_OPT_FACE_RECORD_LIST();
            int size = Marshal.SizeOf(typeof(ST_OPT_FACE_RECORD_LIST));
            //下面代码作用：初始化结构体成员
            stFaceRecord.stInParam.u32QueryType = 0; //结构体类型  //查询类型标志：0表示按时间或者按类型查询，1表示按人员查询
            stFaceRecord.stInParam.u32ListNum = 0; //人数
            stFaceRecord.stInParam.u32StartNum = Convert.ToUInt32(startNum + 1); //开始数量
            stFaceRecord.stInParam.u32EndNum = Convert.ToUInt32(endNum);//结束数量;
            // The output array is allocated at the SDK's maximum list size. Only the first
            // u32ListInfoNum entries are read back.
            stFaceRecord.stInParam.stList = new ST_OPT_FACE_QUERY_CRITERIA[100];
            stFaceRecord.stOutParam.stListInfo = new ST_OPT_FACE_RECORD_QUERY_RECORD[ALVEREN_FACE_INFO_LIST_OUT_MAX];
            Boolean searchFlag = String.IsNullOrEmpty(department) && String.IsNullOrEmpty(name) && String.IsNullOrEmpty(code) && startDate == default(DateTime) && endDate == default(DateTime);
            // Uses the same filter rule and field copying as GetRecordCount, so pages match the
            // counted total.
            if (!searchFlag)
            {
                //按人员查询
                stFaceRecord.stInParam.u32QueryType = 1;//按人员查询
                stFaceRecord.stInParam.u32ListNum = 1;
                stFaceRecord.stInParam.stList[0].szID = code;
                stFaceRecord.stInParam.stList[0].szName = new byte[64];
                byte[] nameTemp = EncodingUtil.ANSItoUTF8(name);
                if (nameTemp != null)
                    Array.Copy(nameTemp, stFaceRecord.stInParam.stList[0].szName, Math.Min(nameTemp.Length, stFaceRecord.stInParam.stList[0].szName.Length));
                stFaceRecord.stInParam.stList[0].szGroupID = new byte[64];
                nameTemp = EncodingUtil.ANSItoUTF8(department);
                if (nameTemp != null)
                    Array.Copy(nameTemp, stFaceRecord.stInParam.stList[0].szGroupID, Math.Min(nameTemp.Length, stFaceRecord.stInParam.stList[0].szGroupID.Length));
                stFaceRecord.stInParam.stStartDate.stDate.s32Year = startDate.Year;
                stFaceRecord.stInParam.stStartDate.stDate.u32Month = Convert.ToUInt32(startDate.Month);
                stFaceRecord.stInParam.stStartDate.stDate.u32Day = Convert.ToUInt32(startDate.Day);
                stFaceRecord.stInParam.stStartDate.stTime.u32Hour = Convert.ToUInt32(startDate.Hour);
                stFaceRecord.stInParam.stStartDate.stTime.u32Minute = Convert.ToUInt32(startDate.Minute);
                stFaceRecord.stInParam.stStartDate.stTime.u32Second = Convert.ToUInt32(startDate.Second);
                stFaceRecord.stInParam.stEndDate.stDate.s32Year = endDate.Year;
                stFaceRecord.stInParam.stEndDate.stDate.u32Month = Convert.ToUInt32(endDate.Month);
                stFaceRecord.stInParam.stEndDate.stDate.u32Day = Convert.ToUInt32(endDate.Day);
                stFaceRecord.stInParam.stEndDate.stTime.u32Hour = Convert.ToUInt32(endDate.Hour);
                stFaceRecord.stInParam.stEndDate.stTime.u32Minute = Convert.ToUInt32(endDate.Minute);
                stFaceRecord.stInParam.stEndDate.stTime.u32Second = Convert.ToUInt32(endDate.Second);
            }
            //为结构体分配一个非托管的堆上内存空间返回分配内存块的地址（句柄）
            IntPtr ptrStFaceRecord = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ST_OPT_FACE_RECORD_LIST)));
            Marshal.StructureToPtr(stFaceRecord, ptrStFaceRecord, true);
            long ret = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_RECORD_LIST, 0, ptrStFaceRecord, size);
            List<OpenRecordInfo> recordInfos = new List<OpenRecordInfo>();
            if (ret == 0)
            {
                stFaceRecord = (ST_OPT_FACE_RECORD_LIST)Marshal.PtrToStructure(ptrStFaceRecord, typeof(ST_OPT_FACE_RECORD_LIST));
                uint listInfoNum = stFaceRecord.stOutParam.u32ListInfoNum;
                if (listInfoNum > 0)
                {
                    int num = Convert.ToInt32(listInfoNum);
                    OpenRecordInfo openRecordInfo = null;
                    // The device IP is used to turn each record's relative image path into a URL.
                    String ip = LoginUtil.GetLoginDevice(deviceInfo.Id).Ip;
                    for (int i = 0; i < num; ++i)
                    {
                        ST_OPT_FACE_RECORD_QUERY_RECORD item = stFaceRecord.stOutParam.stListInfo[i];
                        // A null holder is passed in. The callee creates a new OpenRecordInfo for
                        // each record and appends it to recordInfos.
                        AddOpenRecord(openRecordInfo, item, getTemperatureParamInfoRes, recordInfos, ip);
                    }
                }
            }
            else if (ret == 0xfffffffc)
            {
                //提示无数据
                CommonUtil.ShowBox("UcOpenRecordTip_11");
            }
            else
            {
                MessageBox.Show(String.Format(ResourceUtil.GetResourceKey("UcOpenRecordTip_4") + "{0}", ErroCodeUtil.GetErroInfoByCode(ret)));
            }
            // The caller always gets a list, empty when the call failed or found nothing.
            Marshal.FreeHGlobal(ptrStFaceRecord);
            return recordInfos;
        }

        /// <summary>
        /// With isInitPage true, the records are counted again and the pager is reset to page 1.
        /// With false, the pager's current page is kept.
        /// </summary>
        public void SearchHandle(Boolean isInitPage = true)
        {
            if (!LoginUtil.IsLoginDevice(deviceInfo.Id))
            {
                return;
            }
            //初始化页码分页
            if (isInitPage)
            {
                Int32 countTotle = GetRecordCount();
                ucPageVM.setPageInfo(countTotle, 1, ucPageVM.PageSize);
            }
            if (ucPageVM.RecordsCount > 0)
            {
                // Page 3 with a page size of 20 gives start 40, so the device returns records 41
                // through 60.
                Int32 start = (ucPageVM.CurPage - 1) * ucPageVM.PageSize;
                List<OpenRecordInfo> recordTemp = SearchRecords(start, start + ucPageVM.PageSize);
                // The existing collection is cleared and refilled, not replaced, so the bound view
                // sees the change.
                openRecordInfoList.Clear();
                recordTemp.ForEach(x =>
                {
                    openRecordInfoList.Add(x);
                });
            }
            else if (openRecordInfoList.Count > 0)
            {
                openRecordInfoList.Clear();
            }
        }

        //获取人员图片
        public BitmapImage GetPersonImage(DeviceInfo device, OpenRecordInfo recordInfo, String imgFile)
        {
            ST_OPT_FACE_IMAGE stPersonInfo;
            stPersonInfo = new ST_OPT_FACE_IMAGE();
            int size = 0;
            size = Marshal.SizeOf(typeof(ST_OPT_FACE_IMAGE));
            stPersonInfo.stInParam.szFaceID = recordInfo.SzFaceID;
            // The image buffer is sized to the SDK's maximum before marshalling, so the device has
            // room to fill it.
            stPersonInfo.szImageBuf = new byte[ALVEREN_ACCESS_FACE_IMAGE_MAX];

            IntPtr ptrPersonInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ST_OPT_FACE_IMAGE)));
            Marshal.StructureToPtr(stPersonInfo, ptrPersonInfo, false);
            long ret = SDKUtil.ALVEREN_SDK_Operate(LoginUtil.GetLoginId(device.Id), (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_IMAGE, 0, ptrPersonInfo, size);
            if (ret == 0)
            {
                ST_OPT_FACE_IMAGE recodeInfo = new ST_OPT_FACE_IMAGE();
                recodeInfo = (ST_OPT_FACE_IMAGE)Marshal.PtrToStructure(ptrPersonInfo, typeof(ST_OPT_FACE_IMAGE));
                if (recodeInfo.u32ImageSize > 0)
                {
                    // On this path the block is freed early and the method returns. Every other
                    // path reaches the free at the end, so each call frees exactly once.
                    Marshal.FreeHGlobal(ptrPersonInfo);
                    List<byte> data = new List<byte>();
                    data.AddRange(recodeInfo.szImageBuf);
                    // Only the first u32ImageSize bytes of the fixed buffer are written. With a
                    // size of 5000, bytes 0 through 4999 go to the file.
                    FileUtil.WriteFile(imgFile, data.GetRange(0, Convert.ToInt32(recodeInfo.u32ImageSize)).ToArray());
                    Int64 startPosition = 0;
                    return FileUtil.LoadImageFreeze(imgFile, out startPosition);
                }
            }
            else
            {
                MessageBox.Show(String.Format(ResourceUtil.GetResourceKey("UcOpenRecordTip_5") + "{0}", ErroCodeUtil.GetErroInfoByCode(ret)));
            }
            Marshal.FreeHGlobal(ptrPersonInfo);
            return null;
        }

        /// <summary>
        /// Turns one pushed access event into a row in the live event list. Unlike the query path,
        /// most of its text fields arrive as UTF-8 bytes and are converted here.
        /// </summary>
        public void AddOpenRecord(ST_ALVEREN_EVENT_ACCESS param, String ip)
        {
            OpenRecordInfo openRecordInfo = new OpenRecordInfo();
            openRecordInfo.U32TableID = Convert.ToInt32(param.u32TableID);
            openRecordInfo.SzFaceID = EncodingUtil.UTF8toANSI(param.szFaceID);
            openRecordInfo.SzName = EncodingUtil.UTF8toANSI(param.szName);
            openRecordInfo.SzID = EncodingUtil.UTF8toANSI(param.szID);
            openRecordInfo.S32Gender = Convert.ToInt32(param.s32Gender);
            String birthday = EncodingUtil.UTF8toANSI(param.szBirthday);
            try
            {
                // A birthday that cannot be parsed is ignored, and SzBirthday keeps its default
                // value.
                openRecordInfo.SzBirthday = String.IsNullOrEmpty(birthday) ? "" : DateTime.Parse(birthday).ToString(CommonConst.DateFormat_YMD);
            }
            catch (Exception e) { }
            openRecordInfo.SzNationality = EncodingUtil.UTF8toANSI(param.szNationality);
            openRecordInfo.SzProvince = EncodingUtil.UTF8toANSI(param.szProvince);
            openRecordInfo.SzCity = EncodingUtil.UTF8toANSI(param.szCity);
            openRecordInfo.SzIdNo = EncodingUtil.UTF8toANSI(param.szIdNo);
            openRecordInfo.U32ImageSize = 0;
            openRecordInfo.SzCardID = EncodingUtil.UTF8toANSI(param.szCardID);
            openRecordInfo.S32OpenStatus = (param.s32OpenStatus);
            openRecordInfo.S32RecordType = Convert.ToInt32(param.u32Type);
            // Formats the reading with one decimal, so 36.47 becomes "36.5".
            openRecordInfo.FTemperature = param.fTemperature.ToString("f1");
            //判断当前设备的温度类型
            GetTemperatureParamInfoRes getTemperatureParamInfoRes = UcAdvancedConfigVM.OnCmdGetTemperatureParam(false);
            if (getTemperatureParamInfoRes != null && getTemperatureParamInfoRes.TemperatureType != ComboBoxDicUtil.TemperatureTypeDic().Keys.FirstOrDefault())
            {
                openRecordInfo.FTemperature = ConvertUtil.CToF(param.fTemperature);
            }
            String smallImagePath = EncodingUtil.UTF8toANSI(param.szDetectionImagePath);
            // An empty detection image path gives "". Otherwise the device IP and the path are
            // filled into LoginUtil.HttpUrl.
            openRecordInfo.SzSmallImagePath = String.IsNullOrEmpty(smallImagePath) ? "" : String.Format(LoginUtil.HttpUrl, ip, smallImagePath);
            // Month 7 and day 4 are padded to "07" and "04" before being filled into DateFormatStr
            // with the year.
            openRecordInfo.StDate = String.Format(CommonConst.DateFormatStr, param.stDateTime.stDate.s32Year, param.stDateTime.stDate.u32Month.ToString().PadLeft(2, zero), param.stDateTime.stDate.u32Day.ToString().PadLeft(2, zero));
            // Hour 9, minute 5 and second 3 become "09:05:03".
            openRecordInfo.StTime = param.stDateTime.stTime.u32Hour.ToString().PadLeft(2, zero) + ":" + param.stDateTime.stTime.u32Minute.ToString().PadLeft(2, zero) + ":" + param.stDateTime.stTime.u32Second.ToString().PadLeft(2, zero);
            openRecordInfo.U32Milliseconds = Convert.ToInt32(param.stDateTime.u32Milliseconds);
            int count = realTimeRecordInfoList.Count;
            // Rows are trimmed once there are 20, so after the insert the list holds 20 rows,
            // newest first.
            if (count >= 20)
            {
                realTimeRecordInfoList.RemoveAt(count - 1);
            }
            realTimeRecordInfoList.Insert(0, openRecordInfo);
        }

        /// <summary>
        /// Maps one queried record into a new OpenRecordInfo and appends it to recordInfos. The
        /// openRecordInfo argument is overwritten at once. Fields that the query struct holds as
        /// strings are copied directly, and the rest are converted from UTF-8.
        /// </summary>
        private void AddOpenRecord(OpenRecordInfo openRecordInfo, ST_OPT_FACE_RECORD_QUERY_RECORD item, GetTemperatureParamInfoRes getTemperatureParamInfoRes, List<OpenRecordInfo> recordInfos, String ip)
        {
            openRecordInfo = new OpenRecordInfo();
            openRecordInfo.U32TableID = Convert.ToInt32(item.u32TableID);
            openRecordInfo.SzFaceID = (item.szFaceID);
            openRecordInfo.SzName = EncodingUtil.UTF8toANSI(item.szName);
            openRecordInfo.SzID = (item.szID);
            openRecordInfo.S32Gender = Convert.ToInt32(item.s32Gender);
            try
            {
                openRecordInfo.SzBirthday = String.IsNullOrEmpty(item.szBirthday) ? "" : DateTime.Parse(item.szBirthday).ToString(CommonConst.DateFormat_YMD);
            }
            catch (Exception e) { }
            openRecordInfo.SzNationality = EncodingUtil.UTF8toANSI(item.szNationality);
            openRecordInfo.SzProvince = EncodingUtil.UTF8toANSI(item.szProvince);
            openRecordInfo.SzCity = EncodingUtil.UTF8toANSI(item.szCity);
            openRecordInfo.SzIdNo = (item.szIdNo);
            openRecordInfo.U32ImageSize = 0;
            // Each queried record gets its own empty 128 * 1024 = 131072-byte image buffer.
            openRecordInfo.SzImageBuf = new byte[128 * 1024];
            // Group, card, open status and record type come from the nested stAccessFace part of
            // the record.
            openRecordInfo.SzGroupID = EncodingUtil.UTF8toANSI(item.stAccessFace.szGroupID);
            openRecordInfo.SzCardID = (item.stAccessFace.szCardID);
            openRecordInfo.FRecognitionScore = item.fRecognitionScore;
            openRecordInfo.BAccessFace = item.bAccessFace;
            openRecordInfo.S32OpenStatus = (item.stAccessFace.s32OpenStatus);
            openRecordInfo.S32RecordType = (item.stAccessFace.s32RecordType);
            openRecordInfo.FTemperature = item.fTemperature.ToString("f1");
            // Uses the Fahrenheit rule of the live path, but with the setting fetched once per
            // SearchRecords call.
            if (getTemperatureParamInfoRes != null && getTemperatureParamInfoRes.TemperatureType != ComboBoxDicUtil.TemperatureTypeDic().Keys.FirstOrDefault())
            {
                openRecordInfo.FTemperature = ConvertUtil.CToF(item.fTemperature);
            }
            // A relative image path is turned into a URL with the device IP. An empty path stays
            // "".
            openRecordInfo.SzSmallImagePath = String.IsNullOrEmpty(item.szSmallImagePath) ? "" : String.Format(LoginUtil.HttpUrl, ip, item.szSmallImagePath);
            openRecordInfo.StDate = String.Format(CommonConst.DateFormatStr, item.stDatetime.stDate.s32Year, item.stDatetime.stDate.u32Month.ToString().PadLeft(2, zero), item.stDatetime.stDate.u32Day.ToString().PadLeft(2, zero));
            openRecordInfo.StTime = item.stDatetime.stTime.u32Hour.ToString().PadLeft(2, zero) + ":" + item.stDatetime.stTime.u32Minute.ToString().PadLeft(2, zero) + ":" + item.stDatetime.stTime.u32Second.ToString().PadLeft(2, zero);
            openRecordInfo.U32Milliseconds = Convert.ToInt32(item.stDatetime.u32Milliseconds);
            recordInfos.Add(openRecordInfo);
        }
        /// <summary>
        /// Returns the answer of ShowConfirmInfo for the resource title and message shown.
        /// </summary>
        private Boolean isDeletePerson()
        {
            // 提示是否删除人员信息
            return ShowConfirmInfo(ResourceUtil.GetResourceKey("UcOpenRecordTip_6"), ResourceUtil.GetResourceKey("UcOpenRecordTip_7"));
        }
        /// <summary>
        /// Reads the current login handle for deviceInfo into m_hUserID, which the SDK calls in
        /// this class use.
        /// </summary>
        private void setLoginId()
        {
            m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
        }
    }
}
