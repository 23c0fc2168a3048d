/*
 * Manages the person and face records stored on one access-control device through the native SDK's
 * operate call, and shows them in a paged WPF grid. Each device operation copies a request struct
 * into unmanaged memory, calls ALVEREN_SDK_Operate with the m_hUserID login handle, reads the
 * struct back on a zero return and frees the buffer. The filters stored by QueryInfos and the
 * pager's current page decide what GetPersonCount and SearchRecords fetch, for the grid, paging
 * and CSV export alike. Imports go through AddPerson in batches of 100, which waits on the
 * device's write flag and completion counters. DevInfo, UcPageVM and UcPeriodInfoVM must be set
 * before any command runs.
 */
using DoorManageToolsClient;
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.UCControl;
using DoorManageToolsClient.Util;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using netsdk;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace DoorManageToolsClient
{
    public class UcUserManageViewModel : ViewModelBase
    {
        #region 变量

        public const string ImgFile = "person.jpg";
        public const string jpg = ".jpg";

        /// <summary>
        /// The device every command works on. It is set only through DevInfo, which also looks up
        /// m_hUserID. Commands read deviceInfo.Id without a null check, so DevInfo must be assigned
        /// before any command runs.
        /// </summary>
        private DeviceInfo deviceInfo;
        /// <summary>
        /// Login handle passed to the SDK by every device call here except the GetPersonImage
        /// overloads, which look up their own from the device they are given. It is fetched in the
        /// DevInfo setter and fetched again by GetPersonCount through setLoginId.
        /// </summary>
        private IntPtr m_hUserID;

        /// <summary>
        /// Last search filters, copied from the view's text boxes by QueryInfos. They stay in place
        /// between calls, so paging, refreshes after edits and export all reuse the last search.
        /// When any of them is non-empty, the count and list queries switch from query type 0 to
        /// type 1 with one criterion.
        /// </summary>
        private string department;
        private string name;
        private string code;

        /// <summary>
        /// Progress window of the running import or export, replaced by ShowProgressBar each time
        /// and null until the first one. AddPerson only reports progress when it is set.
        /// </summary>
        private FormShowProgressBar windowProgressBar = null;

        #endregion

        /// <summary>
        /// The collection is created once and PersonInfoList has no setter, so the grid stays bound
        /// to this instance. SearchHandle clears and refills it rather than replacing it.
        /// </summary>
        public UcUserManageViewModel()
        {
            personInfoList = new ObservableCollection<PersonInfo>();
        }

        #region UI绑定属性

        private ObservableCollection<PersonInfo> personInfoList;
        public ObservableCollection<PersonInfo> PersonInfoList
        {
            get { return personInfoList; }
        }

        /// <summary>
        /// Needed by SearchRecords, which refreshes the period list through it and uses its
        /// PeriodInfoDic to turn each person's time-section ID into PeriodName.
        /// </summary>
        public UcPeriodInfoViewModel UcPeriodInfoVM { get; set; }

        #endregion

        #region 方法集
        #region 按钮绑定事件

        private RelayCommand searchCommand;

        /// <summary>
        /// The command parameter must be the UcUserManage control, because QueryInfos casts it to
        /// read the filter text boxes.
        /// </summary>
        public System.Windows.Input.ICommand SearchCommand
        {
            get
            {
                if (searchCommand == null)
                {
                    searchCommand = new RelayCommand(x =>
                    {
                        QueryInfos(x);
                    });
                }
                return searchCommand;
            }
        }

        private RelayCommand addCommand;
        /// <summary>
        /// Opens the person form in add mode with no person, and hands it the device and this view
        /// model.
        /// </summary>
        public System.Windows.Input.ICommand AddPersonCommand
        {
            get
            {
                if (addCommand == null)
                {
                    addCommand = new RelayCommand(x =>
                    {
                        FormAddPerson addPersonForm = new FormAddPerson(OperationType.Add, deviceInfo, this, null);
                        addPersonForm.ShowDialog();
                    });
                }
                return addCommand;
            }
        }

        private RelayCommand delCommand;
        /// <summary>
        /// Deletes every person selected in the DataGrid passed as parameter, in one SDK call. The
        /// order is: check the selection, confirm, check the login, then open the device session
        /// with BeginInitDevice and close it with EndInitDevice around the delete.
        /// </summary>
        public System.Windows.Input.ICommand DelCommand
        {
            get
            {
                if (delCommand == null)
                {
                    delCommand = new RelayCommand(x =>
                    {
                        DataGrid mydatagrid = x as DataGrid;
                        // With nothing selected the user gets a tip and no device call is made.
                        if (mydatagrid.SelectedItems == null || mydatagrid.SelectedItems.Count <= 0)
                        {
                            CommonUtil.ShowBox("CommonTip_1");
                            return;
                        }

                        if (!isDeletePerson())
                        {
                            return;
                        }

                        // When the device is not logged in the command stops here without a
                        // message.
                        if (!LoginUtil.IsLoginDevice(deviceInfo.Id))
                        {
                            return;
                        }

                        LoginUtil.BeginInitDevice(deviceInfo.Id);

                        //删除人员参数结构体
                        GPNPSDKFaceAccess.ST_OPT_FACE_DELETE stFaceDeleteInfos = new GPNPSDKFaceAccess.ST_OPT_FACE_DELETE();
                        int structSize = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_DELETE));

                        // The ID list is allocated at the SDK's list maximum rather than the
                        // selection size, and only the first u32ListNum entries are filled. For
                        // example, with three rows selected, entries 0 to 2 hold their face IDs
                        // and u32ListNum is 3.
                        stFaceDeleteInfos.stFaceIDList = new GPNPSDKFaceAccess.ST_OPT_FACE_FACEID[GPNPSDKFaceAccess.ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX];
                        stFaceDeleteInfos.u32DeleteType = 1;
                        stFaceDeleteInfos.u32ListNum = Convert.ToUInt32(mydatagrid.SelectedItems.Count);

                        // 分配内存
                        IntPtr pBuf = Marshal.AllocHGlobal(structSize);

                        // Rows are identified to the device by face ID, not by person ID.
                        for (int i = 0; i < mydatagrid.SelectedItems.Count; i++)
                        {
                            PersonInfo personInfo = mydatagrid.SelectedItems[i] as PersonInfo;
                            stFaceDeleteInfos.stFaceIDList[i].szFaceID = personInfo.SzFaceID;
                        }

                        Marshal.StructureToPtr(stFaceDeleteInfos, pBuf, true);

                        long iRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_DELETE, 0, pBuf, structSize);

                        // The session is closed before the result is checked, so it is closed for
                        // either return code.
                        LoginUtil.EndInitDevice(deviceInfo.Id);

                        // 释放内存
                        Marshal.FreeHGlobal(pBuf);

                        // On success SearchHandle(true) recounts and returns the pager to page 1,
                        // since the total has changed.
                        if (iRet == 0)
                        {
                            MessageBox.Show(ResourceUtil.GetResourceKey("UcUserManageTip_1"));

                            SearchHandle(true);
                        }
                        else
                        {
                            // A failure appends ErroCodeUtil's description of the SDK code to the
                            // resource text.
                            MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcUserManageTip_2") + "{0}", ErroCodeUtil.GetErroInfoByCode(iRet)));
                        }
                    });
                }
                return delCommand;
            }
        }

        private RelayCommand updatePersonCommand;
        /// <summary>
        /// Bound on a grid row's button: the parameter is that Button, and its DataContext is the
        /// row's PersonInfo, which the form receives in update mode.
        /// </summary>
        public System.Windows.Input.ICommand UpdatePersonCommand
        {
            get
            {
                if (updatePersonCommand == null)
                {
                    updatePersonCommand = new RelayCommand(x =>
                    {
                        Button button = (Button)x;
                        PersonInfo personInfoButton = (PersonInfo)button.DataContext;
                        FormAddPerson addPersonForm = new FormAddPerson(OperationType.Update, deviceInfo, this, personInfoButton);
                        addPersonForm.ShowDialog();
                    });
                }
                return updatePersonCommand;
            }
        }

        private RelayCommand delPersonCommand;
        /// <summary>
        /// Deletes the single person of the row whose button was clicked. The confirmation comes
        /// first, before the button's DataContext is read. A row without a PersonInfo does nothing.
        /// </summary>
        public System.Windows.Input.ICommand DelPersonCommand
        {
            get
            {
                if (delPersonCommand == null)
                {
                    delPersonCommand = new RelayCommand(x =>
                    {
                        if (!isDeletePerson())
                        {
                            return;
                        }

                        Button button = (Button)x;
                        PersonInfo personInfoButton = (PersonInfo)button.DataContext;

                        if (personInfoButton != null)
                        {
                            //删除人员参数结构体
                            GPNPSDKFaceAccess.ST_OPT_FACE_DELETE stFaceDeleteInfos = new GPNPSDKFaceAccess.ST_OPT_FACE_DELETE();
                            stFaceDeleteInfos.stFaceIDList = new GPNPSDKFaceAccess.ST_OPT_FACE_FACEID[GPNPSDKFaceAccess.ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX];
                            int structSize = 0;
                            structSize = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_DELETE));
                            stFaceDeleteInfos.u32DeleteType = 1;
                            // Same request as the multi-delete, with only entry 0 filled.
                            stFaceDeleteInfos.u32ListNum = 1;

                            stFaceDeleteInfos.stFaceIDList[0].szFaceID = personInfoButton.SzFaceID;

                            IntPtr pBuf = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_DELETE)));
                            Marshal.StructureToPtr(stFaceDeleteInfos, pBuf, true);

                            string id = deviceInfo.Id;
                            // The device session is opened only around the SDK call. The buffer is
                            // freed after the result messages.
                            LoginUtil.BeginInitDevice(id);
                            long lRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_DELETE, 0, pBuf, structSize);
                            LoginUtil.EndInitDevice(id);

                            if (lRet == 0)
                            {
                                MessageBox.Show(ResourceUtil.GetResourceKey("UcUserManageTip_1"));
                                SearchHandle(true);
                            }
                            else
                            {
                                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcUserManageTip_2") + "{0}", ErroCodeUtil.GetErroInfoByCode(lRet)));
                            }

                            Marshal.FreeHGlobal(pBuf);
                        }
                    });
                }
                return delPersonCommand;
            }
        }

        private RelayCommand importCommand;

        /// <summary>
        /// Picks a CSV file, then runs ImportPersonsToDevice on a background thread and shows the
        /// progress window. Cancelling the file dialog gives a null or empty path and does nothing.
        /// </summary>
        public System.Windows.Input.ICommand ImportCommand
        {
            get
            {
                if (importCommand == null)
                {
                    importCommand = new RelayCommand(x =>
                    {
                        string selectFilePath = FileUtil.GetOponFilePath("csv|*.csv", "csv");

                        if (string.IsNullOrEmpty(selectFilePath))
                        {
                            return;
                        }

                        Thread thread = new Thread(new ParameterizedThreadStart(ImportPersonsToDevice));
                        thread.IsBackground = true;
                        thread.Start(selectFilePath);

                        // The window is created after the thread starts. The thread only queues
                        // its work on the UI dispatcher, and this handler runs on that same UI
                        // thread, so windowProgressBar is assigned before the queued import can
                        // run.
                        ShowProgressBar();
                    });
                }
                return importCommand;
            }
        }

        /// <summary>
        /// Although started on its own thread, the whole body is marshalled onto the UI thread with
        /// Dispatcher.Invoke. The import, its SDK calls and its waits therefore run there, and the
        /// worker thread only waits for them. EndInitDevice in finally runs on every exit path.
        /// </summary>
        private void ImportPersonsToDevice(object obj)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                string id = deviceInfo.Id;

                try
                {
                    string path = obj.ToString();

                    // ExcelUtil reads the CSV rows into PersonInfo objects. A null or empty result
                    // ends the import with a tip.
                    List<PersonInfo> personInfos = ExcelUtil.ImportPersonToDevice(path);

                    //获取文件所在目录
                    string dirPath = path.Substring(0, path.LastIndexOf("\\"));

                    if (personInfos == null || personInfos.Count <= 0)
                    {
                        CommonUtil.ShowBox("UcUserManageTip_9");

                        windowProgressBar.CloseProgressBar();

                        return;
                    }

                    List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA> faceDatas = new List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA>();

                    // The bar's maximum is the number of rows. AddPerson moves ProgressNum toward
                    // it from the device's counters.
                    if (windowProgressBar != null)
                    {
                        (windowProgressBar.DataContext as ShowProgressViewModel).Max = personInfos.Count;
                    }

                    // failDic maps a person ID to the error code of its failure, merged across all
                    // batches. failPersonInfos gathers the rows shown in the failure form.
                    List<PersonInfo> failPersonInfos = new List<PersonInfo>();
                    Dictionary<string, long> failDic = new Dictionary<string, long>();

                    //连接设备
                    if (LoginUtil.BeginInitDevice(id))
                    {
                        Dictionary<string, long> failDicTemp;

                        // Collects the failed device records of all batches.
                        List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA> faceDatasFail = new List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA>();

                        int count = personInfos.Count;
                        bool isAdd = false;
                        // temp counts the batches sent. u32Index numbers records within the
                        // current batch from 0, so AddError can match the device's error reports
                        // back by index.
                        int temp = 0;

                        int u32Index = 0;

                        for (int i = 0; i < count; i++)
                        {
                            GPNPSDKFaceAccess.ST_OPT_FACE_DATA faceData = GetST_OPT_FACE_DATA(personInfos[i], path, dirPath, u32Index++);
                            faceDatas.Add(faceData);

                            // Integer division flushes a batch after every 100th row, and the last
                            // row flushes whatever is left. For 250 rows, i = 99 gives 100 / 100 =
                            // 1 > 0 and sends rows 0 to 99, i = 199 sends 100 to 199, and i = 249
                            // sends the last 50. u32Index was already used for row i, so resetting
                            // it here makes the next batch start at 0.
                            if (((i + 1) / 100) > temp)
                            {
                                isAdd = true;
                                u32Index = 0;
                            }
                            else if (i == count - 1)
                            {
                                isAdd = true;
                            }

                            if (isAdd)
                            {
                                // Only the final batch passes isShowTip, and only when no earlier
                                // batch failed, so at most one success box appears for the whole
                                // file. recordCount is what the device has already finished of
                                // earlier batches; records their send call rejected never reach
                                // the device's counters.
                                GPNPSDKFaceAccess.ST_OPT_FACE_COMPLETE_NUM stDoneNum = GetFaceCompleteNum();
                                List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA> failFaceDatas = AddPerson(faceDatas, out failDicTemp, true, i == count - 1 && faceDatasFail.Count == 0, stDoneNum.s32SuccessNum + stDoneNum.s32FailureNum);

                                if (failDicTemp != null && failDicTemp.Keys.Count > 0)
                                {
                                    foreach (string key in failDicTemp.Keys)
                                    {
                                        // The same person ID may fail in more than one batch; the
                                        // latest code is kept.
                                        failDic[key] = failDicTemp[key];
                                    }
                                }

                                if (failFaceDatas != null && failFaceDatas.Count > 0)
                                {
                                    faceDatasFail.AddRange(failFaceDatas);
                                }

                                // faceDatas is reused for the next batch, so it is cleared only
                                // after AddPerson and the failure merge are done.
                                faceDatas.Clear();
                                isAdd = false;
                                temp++;
                            }
                        }


                        //关闭进度条
                        windowProgressBar.CloseProgressBar();



                        // Each failed record is mapped back to every CSV row with the same person
                        // ID, and its code from failDic, written as a number, becomes that row's
                        // ErrorInfo. Every record in faceDatasFail was also added to failDic, in
                        // AddPerson or AddError, so the lookup finds its key.
                        if (faceDatasFail.Count > 0)
                        {
                            foreach (GPNPSDKFaceAccess.ST_OPT_FACE_DATA faceData in faceDatasFail)
                            {
                                string personId = faceData.szID;

                                var personTemp = personInfos.Where(o => o.SzID.Equals(personId)).ToList();

                                foreach (var info in personTemp)
                                {
                                    info.ErrorInfo = failDic[info.SzID].ToString();
                                }

                                failPersonInfos.AddRange(personTemp);
                            }

                            FormShowImportFail form = new FormShowImportFail(failPersonInfos);
                            form.ShowDialog();
                        }

                        // The grid is reloaded from page 1 whether or not some rows failed.
                        SearchHandle(true);
                    }
                    else
                    {
                        windowProgressBar.CloseProgressBar();
                    }
                }
                catch (Exception e)
                {
                    // Any exception is shown with its stack trace. This includes one from the CSV
                    // reader or from a photo larger than the image buffer. The progress window is
                    // closed here because the normal close was skipped.
                    MessageBox.Show(string.Format("{0}\n\n{1}", e.Message, e.StackTrace), ResourceUtil.GetResourceKey("UcUserManageTip_3"));

                    windowProgressBar.CloseProgressBar();
                }
                finally
                {
                    LoginUtil.EndInitDevice(id);
                }
            });
        }

        /// <summary>
        /// Converts one imported person into the device record. Name, group, nationality, province
        /// and city are UTF-8 encoded into fixed buffers of 64 or 32 bytes. Longer text is cut
        /// at the buffer's end.
        /// </summary>
        private GPNPSDKFaceAccess.ST_OPT_FACE_DATA GetST_OPT_FACE_DATA(PersonInfo person, string fileName, string filePath, int index)
        {
            byte[] bytTemp;

            GPNPSDKFaceAccess.ST_OPT_FACE_DATA stFaceData = new GPNPSDKFaceAccess.ST_OPT_FACE_DATA();
            // The person ID and other string fields are assigned as strings and left to the
            // struct's marshalling. Only the five text fields handled below are converted to UTF-8
            // bytes.
            stFaceData.szID = person.SzID;
            stFaceData.szName = new byte[64];
            bytTemp = EncodingUtil.ANSItoUTF8(person.SzName);
            if (bytTemp != null)
            {
                Array.Copy(bytTemp, stFaceData.szName, Math.Min(bytTemp.Length, stFaceData.szName.Length));
            }
            // Gender is stored unsigned, so a negative S32Gender makes Convert.ToUInt32 throw.
            stFaceData.s32Gender = Convert.ToUInt32(person.S32Gender);
            stFaceData.stAccessFace.szGroupID = new byte[64];
            bytTemp = EncodingUtil.ANSItoUTF8(person.SzGroupID);
            if (bytTemp != null)
            {
                Array.Copy(bytTemp, stFaceData.stAccessFace.szGroupID, Math.Min(bytTemp.Length, stFaceData.stAccessFace.szGroupID.Length));
            }
            stFaceData.szBirthday = person.SzBirthday;
            stFaceData.szNationality = new byte[32];
            bytTemp = EncodingUtil.ANSItoUTF8(person.SzNationality);
            if (bytTemp != null)
            {
                Array.Copy(bytTemp, stFaceData.szNationality, Math.Min(bytTemp.Length, stFaceData.szNationality.Length));
            }
            stFaceData.szProvince = new byte[32];
            bytTemp = EncodingUtil.ANSItoUTF8(person.SzProvince);
            if (bytTemp != null)
            {
                Array.Copy(bytTemp, stFaceData.szProvince, Math.Min(bytTemp.Length, stFaceData.szProvince.Length));
            }
            stFaceData.szCity = new byte[32];
            bytTemp = EncodingUtil.ANSItoUTF8(person.SzCity);
            if (bytTemp != null)
            {
                Array.Copy(bytTemp, stFaceData.szCity, Math.Min(bytTemp.Length, stFaceData.szCity.Length));
            }
            stFaceData.szIdNo = person.SzIdNo;
            stFaceData.stAccessFace.szCardID = person.SzCardID;
            // Every imported person gets time section 0 and starts with no image. u32ImageSize
            // stays 0 unless a photo file is found.
            stFaceData.stAccessFace.u32TimeSecID = 0;
            stFaceData.u32ImageSize = 0;
            stFaceData.szImageBuf = new byte[GPNPSDKFaceAccess.ALVEREN_ACCESS_FACE_IMAGE_MAX];

            // The CSV path passed in as fileName is replaced by the photo path built from the
            // folder and the row's JpgName. A missing folder or file leaves the record without a
            // photo.
            if (Directory.Exists(filePath))
            {
                fileName = filePath + @"\" + person.JpgName;
                if (File.Exists(fileName))
                {
                    // The photo is compressed by CompressUtil before copying. The copy length is
                    // the compressed size, which is also sent as u32ImageSize.
                    bytTemp = CompressUtil.GetCompressImageBytes(fileName, 90, 64);
                    stFaceData.u32ImageSize = Convert.ToUInt32(bytTemp.Length);
                    Array.Copy(bytTemp, stFaceData.szImageBuf, bytTemp.Length);
                }
            }

            // u32Index is the record's position in its batch, which AddError uses to match the
            // device's error reports.
            stFaceData.u32Index = Convert.ToUInt32(index);

            return stFaceData;
        }

        /// <summary>
        /// Creates a fresh progress window for each import or export and keeps it in
        /// windowProgressBar, where the worker code updates and closes it.
        /// </summary>
        private void ShowProgressBar()
        {
            windowProgressBar = new FormShowProgressBar();
            windowProgressBar.ShowProgressBar();
        }

        private RelayCommand exportCommand;
        /// <summary>
        /// Asks for a save path and returns early when CommonUtil.CheckDiskSpace, given the current
        /// filtered person count and that path, returns false. It then exports on a background
        /// thread behind the progress window, with the same threading pattern as import.
        /// </summary>
        public System.Windows.Input.ICommand ExportCommand
        {
            get
            {
                if (exportCommand == null)
                {
                    exportCommand = new RelayCommand(x =>
                    {
                        string filePath = FileUtil.GetSavePath();

                        if (string.IsNullOrEmpty(filePath))
                        {
                            return;
                        }

                        if (!CommonUtil.CheckDiskSpace(GetPersonCount(), filePath))
                        {
                            return;
                        }

                        Thread thread = new Thread(new ParameterizedThreadStart(ExportPersonsToCSV));
                        thread.IsBackground = true;
                        thread.Start(filePath);

                        ShowProgressBar();
                    });
                }
                return exportCommand;
            }
        }

        private RelayCommand downloadTemplateCommand;
        /// <summary>
        /// Writes a CSV template with one sample row. It needs no device connection.
        /// </summary>
        public System.Windows.Input.ICommand DownloadTemplateCommand
        {
            get
            {
                if (downloadTemplateCommand == null)
                {
                    downloadTemplateCommand = new RelayCommand(x =>
                    {
                        string filePath = FileUtil.GetSavePath();

                        if (string.IsNullOrEmpty(filePath))
                        {
                            return;
                        }

                        List<PersonInfo> personInfos = new List<PersonInfo>();

                        // This is a sample row for the template. SzFaceID is the first four
                        // characters of the template's "temp.jpg", which is "temp".
                        PersonInfo info = new PersonInfo()
                        {
                            SzName = "XXX",
                            SzID = "XXX",
                            S32Gender = 0,
                            SzNationality = "XXX",
                            SzProvince = "XXX",
                            SzCity = "XXX",
                            SzIdNo = "XXX",
                            SzGroupID = "XXX",
                            SzCardID = "XXX",
                            SzBirthday = DateTime.Now.ToString(CommonConst.DateFormat_YMD),
                            JpgName = CommonConst.TemplateJpgName,
                            SzFaceID = CommonConst.TemplateJpgName.Substring(0, 4)
                        };
                        personInfos.Add(info);

                        // GetHeaders builds a new list on each call, so swapping the fourth column
                        // header (index 3) for Header12 here does not change the export headers.
                        List<string> list = GetHeaders();

                        list.RemoveAt(3);
                        list.Insert(3, ResourceUtil.GetResourceKey("UcUserManage.Export.Header12"));

                        //导出模板文件
                        ExcelUtil.ExportTemplateToCSV(ResourceUtil.GetResourceKey("UcUserManage.ImportTemplate.Title"), personInfos, list, filePath);

                        //提示导出信息成功
                        MessageBox.Show(ResourceUtil.GetResourceKey("UcOpenRecordTip_8"));
                    });
                }
                return downloadTemplateCommand;
            }
        }

        private RelayCommand clearPersonCommand;
        /// <summary>
        /// Deletes all persons on the device after a confirmation. On success it calls QueryInfos
        /// with the command parameter, so that parameter must be the UcUserManage control, and the
        /// list is re-read with the filters from its text boxes.
        /// </summary>
        public System.Windows.Input.ICommand ClearPersonCommand
        {
            get
            {
                if (clearPersonCommand == null)
                {
                    //清空人员
                    clearPersonCommand = new RelayCommand(x =>
                    {
                        //确认操作
                        if (!ShowConfirmInfo(ResourceUtil.GetResourceKey("UcDeviceConfigTip_35"), ResourceUtil.GetResourceKey("UcDeviceConfigTip_36")))
                        {
                            return;
                        }

                        if (!LoginUtil.IsLoginDevice(deviceInfo.Id))
                        {
                            return;
                        }

                        if (LoginUtil.BeginInitDevice(deviceInfo.Id))
                        {
                            // The delete-all command takes no buffer, so IntPtr.Zero and a size of
                            // 0 are passed.
                            long lRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_DELETE_ALL, 0, IntPtr.Zero, 0);

                            if (lRet == 0)
                            {
                                MessageBox.Show(ResourceUtil.GetResourceKey("UcDeviceConfigTip_5"));
                                QueryInfos(x);
                            }
                            else
                            {
                                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcDeviceConfigTip_6") + "{0}", ErroCodeUtil.GetErroInfoByCode(lRet)));
                            }

                            // EndInitDevice is only reached when BeginInitDevice succeeded, which
                            // keeps the two paired.
                            LoginUtil.EndInitDevice(deviceInfo.Id);
                        }
                    });
                }
                return clearPersonCommand;
            }
        }

        /// <summary>
        /// Exports every person matching the current filters to the chosen CSV path, in pages of
        /// 500. As with import, the body runs on the UI thread through Dispatcher.Invoke. finally
        /// frees the shared image buffer and closes the progress window on success and failure
        /// alike.
        /// </summary>
        private void ExportPersonsToCSV(object obj)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                IntPtr ptr = IntPtr.Zero;
                try
                {
                    //获取人员总数
                    int count = GetPersonCount();

                    // Ceiling division: 1234 persons give 2 + 1 = 3 pages, starting at 0, 500 and
                    // 1000. A count of 0, which is also returned when not logged in or when the
                    // count query fails, runs no pages but still shows the success message.
                    int pageCount = (count / 500) + (count % 500 > 0 ? 1 : 0);

                    ShowProgressViewModel showProgressViewModel = null;

                    if (windowProgressBar != null)
                    {
                        showProgressViewModel = windowProgressBar.DataContext as ShowProgressViewModel;
                        showProgressViewModel.Max = count;
                    }

                    List<PersonInfo> personInfos = new List<PersonInfo>();

                    List<string> headers = GetHeaders();

                    // One unmanaged image buffer is shared by every photo fetch of the export and
                    // freed once at the end, on the error path too. The fetch overload that takes
                    // pBuf does not free it.
                    ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE)));

                    for (int i = 1; i <= pageCount; i++)
                    {
                        int startNum = (i - 1) * 500;

                        // For the third page this asks the device for records 1001 to 1500 and
                        // receives only those that exist.
                        List<PersonInfo> personInfoForExports = SearchRecords(startNum, startNum + 500);
                        personInfos.Clear();
                        personInfos.AddRange(personInfoForExports);

                        // Each page's rows are written with the same path and headers, and the
                        // page number i is passed along with them.
                        ExcelUtil.ExportPersonsToCSV(ResourceUtil.GetResourceKey("UcUserManage.Export.Title"), personInfos,
                            headers, deviceInfo, this, showProgressViewModel, obj.ToString(), i, ptr);
                    }

                    //提示导出信息成功
                    MessageBox.Show(ResourceUtil.GetResourceKey("UcOpenRecordTip_8"));
                }
                catch (Exception e)
                {
                    MessageBox.Show(string.Format("{0}\n\n{1}", e.Message, e.StackTrace), ResourceUtil.GetResourceKey("CommonTip_2"));
                }
                finally
                {
                    // FreeHGlobal ignores IntPtr.Zero, which ptr still holds if the failure came
                    // before the allocation.
                    Marshal.FreeHGlobal(ptr);
                    windowProgressBar.CloseProgressBar();
                }
            }));
        }

        /// <summary>
        /// Returns the eleven export column titles from resources in column order. It builds a new
        /// list on each call, so callers may change it.
        /// </summary>
        private List<string> GetHeaders()
        {
            List<string> list = new List<string>()
            {
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header1"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header2"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header3"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header4"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header5"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header6"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header7"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header8"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header9"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header10"),
                     ResourceUtil.GetResourceKey("UcUserManage.Export.Header11"),
            };

            return list;
        }

        #endregion

        public System.Windows.Window WindowSelf { get; set; }

        private UcPageViewModel ucPageVM;
        /// <summary>
        /// Setting the pager also hooks its page-change callback to SearchHandle(false). That keeps
        /// the total and page size and loads the rows of the newly selected page. The value must
        /// not be null.
        /// </summary>
        public UcPageViewModel UcPageVM
        {
            get { return ucPageVM; }
            set
            {
                ucPageVM = value;
                ucPageVM.PaginationDelegate = new PaginationDelegate((o) =>
                {
                    SearchHandle(false);
                });
            }
        }

        /// <summary>
        /// 设备信息
        /// </summary>
        public DeviceInfo DevInfo
        {
            get
            {
                return deviceInfo;
            }
            set
            {
                deviceInfo = value;
                // The login handle is looked up once here from the device ID. A later change is
                // picked up only when GetPersonCount calls setLoginId.
                m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
            }
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <param name="ucCtrl"></param>
        public void QueryInfos(object ucCtrl)
        {
            // The parameter is cast with as, so anything other than a UcUserManage makes the next
            // line throw a NullReferenceException.
            var ucControl = ucCtrl as UcUserManage;

            department = ucControl.txtDepartment.Text;
            name = ucControl.txtName.Text;
            code = ucControl.txtCode.Text;

            // SearchHandle with its default of true recounts for the new filters and returns to
            // page 1.
            SearchHandle();
        }

        /// <summary>
        /// 获取人员总数
        /// </summary>
        /// <returns></returns>
        public int GetPersonCount()
        {
            // Returns 0 when the device is not logged in. It also returns 0 after a failed count
            // query, once it has shown the error.
            if (!LoginUtil.IsLoginDevice(deviceInfo.Id))
            {
                return 0;
            }

            // Re-reads m_hUserID from LoginUtil before the count query. The list query that
            // follows in the same refresh uses the handle read here.
            setLoginId();

            GPNPSDKFaceAccess.ST_OPT_FACE_COUNT stFaceCount = new GPNPSDKFaceAccess.ST_OPT_FACE_COUNT();
            int structSize = 0;

            structSize = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_COUNT));

            // With query type 0 and no criteria the device counts all persons. Below, a non-empty
            // filter puts the code in as the ID and the name and department in as UTF-8 bytes in
            // 64-byte fields, cut to fit.
            stFaceCount.stInParam.u32QueryType = 0;
            stFaceCount.stInParam.u32ListNum = 0;
            stFaceCount.stInParam.stList = new GPNPSDKFaceAccess.ST_OPT_FACE_QUERY_CRITERIA[GPNPSDKFaceAccess.ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX];

            if (!string.IsNullOrEmpty(department) || !string.IsNullOrEmpty(name) || !string.IsNullOrEmpty(code))
            {
                stFaceCount.stInParam.u32QueryType = 1;
                stFaceCount.stInParam.u32ListNum = 1;
                stFaceCount.stInParam.stList[0].szID = code;

                stFaceCount.stInParam.stList[0].szName = new byte[64];

                byte[] bytTemp = EncodingUtil.ANSItoUTF8(name);

                if (bytTemp != null)
                {
                    Array.Copy(bytTemp, stFaceCount.stInParam.stList[0].szName, Math.Min(bytTemp.Length, stFaceCount.stInParam.stList[0].szName.Length));
                }

                stFaceCount.stInParam.stList[0].szGroupID = new byte[64];

                bytTemp = EncodingUtil.ANSItoUTF8(department);

                if (bytTemp != null)
                {
                    Array.Copy(bytTemp, stFaceCount.stInParam.stList[0].szGroupID, Math.Min(bytTemp.Length, stFaceCount.stInParam.stList[0].szGroupID.Length));
                }
            }

            IntPtr inPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_COUNT)));
            // The same unmanaged struct carries the filter in and the count out, so it is read
            // back from inPtr after a zero return.
            Marshal.StructureToPtr(stFaceCount, inPtr, true);

            long iRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_COUNT, 0, inPtr, structSize);

            if (iRet == 0)
            {
                stFaceCount = (GPNPSDKFaceAccess.ST_OPT_FACE_COUNT)Marshal.PtrToStructure(inPtr, typeof(GPNPSDKFaceAccess.ST_OPT_FACE_COUNT));
                Marshal.FreeHGlobal(inPtr);

                // Convert.ToInt32 throws if the unsigned count is above int.MaxValue.
                return Convert.ToInt32(stFaceCount.stOutParam.u32RecordConut);
            }
            else
            {
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcUserManageTip_4") + "{0}", ErroCodeUtil.GetErroInfoByCode(iRet)));
                Marshal.FreeHGlobal(inPtr);
            }

            return 0;
        }

        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="startNum"></param>
        /// <param name="endNum"></param>
        private List<PersonInfo> SearchRecords(int startNum, int endNum)
        {
            //查询时段信息
            UcPeriodInfoVM.SearchPeriodInfos();

            // SearchPeriodInfos has just reloaded the period list, so the PeriodName lookups below
            // use current data.
            GPNPSDKFaceAccess.ST_OPT_FACE_LIST stFaceList = new GPNPSDKFaceAccess.ST_OPT_FACE_LIST();
            int structSize = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_LIST));

            stFaceList.stInParam.u32QueryType = 0;
            stFaceList.stInParam.u32ListNum = 0;
            // startNum is zero-based and the device range is sent as startNum + 1 to endNum, so
            // consecutive pages follow on without overlap.
            stFaceList.stInParam.u32StartNum = Convert.ToUInt32(startNum + 1);
            stFaceList.stInParam.u32EndNum = Convert.ToUInt32(endNum);
            stFaceList.stInParam.stList = new GPNPSDKFaceAccess.ST_OPT_FACE_QUERY_CRITERIA[GPNPSDKFaceAccess.ALVEREN_FACE_IMPORTFACE_DELETE_LIST_MAX];
            stFaceList.stOutParam.stPersonInfoList = new GPNPSDKFaceAccess.ST_OPT_FACE_PERSON_INFO[GPNPSDKFaceAccess.ALVEREN_FACE_INFO_LIST_OUT_MAX];

            if (!string.IsNullOrEmpty(department) || !string.IsNullOrEmpty(name) || !string.IsNullOrEmpty(code))
            {
                stFaceList.stInParam.u32QueryType = 1;
                stFaceList.stInParam.u32ListNum = 1;
                stFaceList.stInParam.stList[0].szID = code;

                stFaceList.stInParam.stList[0].szName = new byte[64];

                byte[] bytTemp = EncodingUtil.ANSItoUTF8(name);

                if (bytTemp != null)
                {
                    Array.Copy(bytTemp, stFaceList.stInParam.stList[0].szName, Math.Min(bytTemp.Length, stFaceList.stInParam.stList[0].szName.Length));
                }

                stFaceList.stInParam.stList[0].szGroupID = new byte[64];

                bytTemp = EncodingUtil.ANSItoUTF8(department);

                if (bytTemp != null)
                {
                    Array.Copy(bytTemp, stFaceList.stInParam.stList[0].szGroupID, Math.Min(bytTemp.Length, stFaceList.stInParam.stList[0].szGroupID.Length));
                }
            }

            IntPtr inPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_LIST)));
            Marshal.StructureToPtr(stFaceList, inPtr, true);

            long iRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_LIST, 0, inPtr, structSize);

            List<PersonInfo> personInfos = new List<PersonInfo>();

            if (iRet == 0)
            {
                // On success the struct is read back from the same buffer, and only the first
                // u32PersonInfoListNum entries are converted.
                stFaceList = (GPNPSDKFaceAccess.ST_OPT_FACE_LIST)Marshal.PtrToStructure(inPtr, typeof(GPNPSDKFaceAccess.ST_OPT_FACE_LIST));
                uint num = stFaceList.stOutParam.u32PersonInfoListNum;

                if (num > 0)
                {
                    int iNum = Convert.ToInt32(num);

                    for (int i = 0; i < iNum; i++)
                    {
                        GPNPSDKFaceAccess.ST_OPT_FACE_PERSON_INFO personInfo = stFaceList.stOutParam.stPersonInfoList[i];

                        PersonInfo info = new PersonInfo();
                        info.U32TableID = (int)personInfo.u32TableID;
                        info.SzFaceID = personInfo.szFaceID;
                        // Text fields come back as UTF-8 bytes and are converted with
                        // EncodingUtil.UTF8toANSI. The ID, ID number, card and face ID strings are
                        // taken as they are.
                        info.SzName = EncodingUtil.UTF8toANSI(personInfo.szName);
                        info.SzID = personInfo.szID;
                        info.S32Gender = Convert.ToInt32(personInfo.s32Gender);

                        try
                        {
                            // A birthday that cannot be parsed is skipped and leaves SzBirthday as
                            // the new PersonInfo has it. A parsed one is reformatted to
                            // CommonConst.DateFormat_YMD.
                            info.SzBirthday = string.IsNullOrEmpty(personInfo.szBirthday) ? "" : DateTime.Parse(personInfo.szBirthday).ToString(CommonConst.DateFormat_YMD);
                        }
                        catch (Exception)
                        { }

                        info.SzNationality = EncodingUtil.UTF8toANSI(personInfo.szNationality);
                        info.SzProvince = EncodingUtil.UTF8toANSI(personInfo.szProvince);
                        info.SzCity = EncodingUtil.UTF8toANSI(personInfo.szCity);
                        info.SzIdNo = personInfo.szIdNo;
                        // Photos are not fetched here. GetPersonImage loads them separately by
                        // face ID.
                        info.U32ImageSize = 0;
                        info.SzGroupID = EncodingUtil.UTF8toANSI(personInfo.stAccessFace.szGroupID);
                        info.SzCardID = personInfo.stAccessFace.szCardID;
                        info.U32TimeSecID = Convert.ToInt32(personInfo.stAccessFace.u32TimeSecID);

                        // PeriodName stays unset when the time-section ID is not in the period
                        // list.
                        if (UcPeriodInfoVM.PeriodInfoDic.ContainsKey(info.U32TimeSecID))
                        {
                            info.PeriodName = UcPeriodInfoVM.PeriodInfoDic[info.U32TimeSecID];
                        }

                        personInfos.Add(info);
                    }
                }
            }
            else
            {
                // A failed query shows the error and returns an empty list, so SearchHandle leaves
                // the grid empty.
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcUserManageTip_5") + "{0}", ErroCodeUtil.GetErroInfoByCode(iRet)));
            }

            Marshal.FreeHGlobal(inPtr);

            return personInfos;
        }

        /// <summary>
        /// Asks whether the device can take another face record now. On a failed query the
        /// zero-initialised struct is returned, so bIsWrite reads false and AddPerson keeps
        /// waiting.
        /// </summary>
        private GPNPSDKFaceAccess.ST_OPT_FACE_ISWRITE CheckDeviceIsWrite()
        {
            //查询结构体参数
            GPNPSDKFaceAccess.ST_OPT_FACE_ISWRITE stFaceIsWrite = new GPNPSDKFaceAccess.ST_OPT_FACE_ISWRITE();
            Type packType = typeof(GPNPSDKFaceAccess.ST_OPT_FACE_ISWRITE);
            int structSize = Marshal.SizeOf(packType);

            IntPtr pBuf = Marshal.AllocHGlobal(structSize);
            Marshal.StructureToPtr(stFaceIsWrite, pBuf, true);

            //查询输出参数

            long lRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_ISWRITE, 0, pBuf, structSize);

            if (lRet == 0)
            {
                stFaceIsWrite = (GPNPSDKFaceAccess.ST_OPT_FACE_ISWRITE)Marshal.PtrToStructure(pBuf, packType);
            }

            Marshal.FreeHGlobal(pBuf);

            return stFaceIsWrite;
        }

        /// <summary>
        /// Reads the device's s32SuccessNum and s32FailureNum counters, which AddPerson compares
        /// against the records sent. A failed query returns both as 0.
        /// </summary>
        private GPNPSDKFaceAccess.ST_OPT_FACE_COMPLETE_NUM GetFaceCompleteNum()
        {
            //查询结构体参数
            GPNPSDKFaceAccess.ST_OPT_FACE_COMPLETE_NUM stFaceCompleteNum = new GPNPSDKFaceAccess.ST_OPT_FACE_COMPLETE_NUM();
            Type packType = typeof(GPNPSDKFaceAccess.ST_OPT_FACE_COMPLETE_NUM);
            int structSize = Marshal.SizeOf(packType);

            IntPtr pBuf = Marshal.AllocHGlobal(structSize);
            Marshal.StructureToPtr(stFaceCompleteNum, pBuf, true);

            //查询输出参数

            long lRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_COMPLETE_NUM, 0, pBuf, structSize);

            if (lRet == 0)
            {
                stFaceCompleteNum = (GPNPSDKFaceAccess.ST_OPT_FACE_COMPLETE_NUM)Marshal.PtrToStructure(pBuf, packType);
            }

            Marshal.FreeHGlobal(pBuf);

            return stFaceCompleteNum;
        }

        /// <summary>
        /// Reads the device's error report, a count and its entries. A failed query returns
        /// s32ErrorInfoNum as 0, which ends the loop in AddError.
        /// </summary>
        private GPNPSDKFaceAccess.ST_OPT_FACE_ERRORCODE GetFaceErrorCodes()
        {
            //查询结构体参数
            GPNPSDKFaceAccess.ST_OPT_FACE_ERRORCODE stFaceCompleteNums = new GPNPSDKFaceAccess.ST_OPT_FACE_ERRORCODE();
            Type packType = typeof(GPNPSDKFaceAccess.ST_OPT_FACE_ERRORCODE);
            int structSize = Marshal.SizeOf(packType);

            IntPtr pBuf = Marshal.AllocHGlobal(structSize);
            Marshal.StructureToPtr(stFaceCompleteNums, pBuf, true);

            //查询输出参数

            long lRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_ERRORCODE, 0, pBuf, structSize);

            if (lRet == 0)
            {
                stFaceCompleteNums = (GPNPSDKFaceAccess.ST_OPT_FACE_ERRORCODE)Marshal.PtrToStructure(pBuf, packType);
            }

            Marshal.FreeHGlobal(pBuf);

            return stFaceCompleteNums;
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        /// <param name="isInitPage"></param>
        public void SearchHandle(bool isInitPage = true)
        {
            // Does nothing when the device is not logged in, and the grid keeps its rows.
            if (!LoginUtil.IsLoginDevice(deviceInfo.Id))
            {
                return;
            }

            // With isInitPage the total is recounted and the pager is reset to page 1, keeping its
            // page size. Without it, as for page changes, the pager's current values are used as
            // they stand.
            if (isInitPage)
            {
                //获取人员总数
                int totalCount = GetPersonCount();

                ucPageVM.setPageInfo(totalCount, 1, ucPageVM.PageSize);
            }

            // RecordsCount is the pager's total. When it is 0 no list query is sent and the grid
            // is just emptied.
            if (ucPageVM.RecordsCount > 0)
            {
                // Page 3 with a page size of 20 gives startNum 40, and SearchRecords then asks the
                // device for records 41 to 60.
                int startNum = (ucPageVM.CurPage - 1) * ucPageVM.PageSize;

                // This local list shadows the personInfoList field, which is why the field is
                // reached through this below.
                List<PersonInfo> personInfoList = SearchRecords(startNum, startNum + ucPageVM.PageSize);

                this.personInfoList.Clear();

                personInfoList.ForEach(x =>
                {
                    this.personInfoList.Add(x);
                });
            }
            else
            {
                if (this.personInfoList.Count > 0)
                {
                    this.personInfoList.Clear();
                }
            }
        }

        /// <summary>
        /// Sends each face record to the device as an add, or as an update when isAdd is false,
        /// then waits until the device has finished them and collects the failures. It returns the
        /// failed records, whether the call rejected them at once or AddError reported them later.
        /// It also fills failDic with their codes by person ID. isShowTip controls the success box,
        /// and recordCount is how many records the device had already finished before this call.
        /// </summary>
        public List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA> AddPerson(List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA> faceDatas, out Dictionary<string, long> failDic, bool isAdd = true, bool isShowTip = true, int recordCount = 0)
        {
            List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA> faceDatasFail = new List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA>();

            failDic = new Dictionary<string, long>();

            int structSize = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_DATA));
            // One unmanaged buffer is reused for every record and freed at the end. Each record is
            // marshalled into it just before it is sent.
            IntPtr pBuf = Marshal.AllocHGlobal(structSize);

            ShowProgressViewModel showProgressViewModel = null;

            if (windowProgressBar != null)
            {
                showProgressViewModel = windowProgressBar.DataContext as ShowProgressViewModel;
            }

            foreach (GPNPSDKFaceAccess.ST_OPT_FACE_DATA faceData in faceDatas)
            {
                Marshal.StructureToPtr(faceData, pBuf, true);

                // Before each send the device is polled once a second until it reports that it can
                // accept a write. This wait has no time limit.
                while (true)
                {
                    GPNPSDKFaceAccess.ST_OPT_FACE_ISWRITE stFaceIsWrite = CheckDeviceIsWrite();

                    if (stFaceIsWrite.bIsWrite == true)
                    {
                        break;
                    }

                    Thread.Sleep(1000);
                }

                // A non-zero return is taken as an immediate rejection. A zero return is treated
                // as accepted, and the final result is awaited below in the device's counters and
                // error report.
                long lRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, isAdd == true ? (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_ADD : (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_UPDATE, 0, pBuf, structSize);

                if (lRet != 0)
                {
                    faceDatasFail.Add(faceData);
                    // failDic is keyed by szID. Of two immediately failing records with the same
                    // ID, the later code is kept.
                    failDic[faceData.szID] = lRet;
                }

                // Progress is the device's finished count plus this call's immediate rejections.
                // In a later import batch it therefore includes the records of earlier batches.
                if (showProgressViewModel != null)
                {
                    GPNPSDKFaceAccess.ST_OPT_FACE_COMPLETE_NUM stCompleteNum = GetFaceCompleteNum();
                    showProgressViewModel.ProgressNum = stCompleteNum.s32SuccessNum + stCompleteNum.s32FailureNum + faceDatasFail.Count;
                }

                // App.DoEvents is called after each record, as during imports this loop runs on
                // the UI thread.
                App.DoEvents();
            }



            GPNPSDKFaceAccess.ST_OPT_FACE_COMPLETE_NUM stFaceCompleteNum = GetFaceCompleteNum();

            // Wait until the device has finished every record sent so far. Its success and failure
            // counters are compared against this batch plus recordCount, the records of earlier
            // batches of the same import that the device had finished. Records rejected by the
            // call itself are added from faceDatasFail. For example, a third batch of 50 after 200
            // finished earlier records waits until the total reaches 250. The loop polls once a
            // second and has no limit.
            while ((stFaceCompleteNum.s32SuccessNum + stFaceCompleteNum.s32FailureNum + faceDatasFail.Count) != (faceDatas.Count + recordCount))
            {
                Thread.Sleep(1000);
                stFaceCompleteNum = GetFaceCompleteNum();
            }

            // AddError adds the records the device reported as failed and skips IDs already in
            // failDic. The counts must have settled first.
            AddError(faceDatas, failDic, faceDatasFail);

            // The success box is shown only when nothing failed and isShowTip is set. The add and
            // update paths use different tip keys.
            if (faceDatasFail.Count == 0)
            {
                if (isShowTip)
                {
                    if (isAdd)
                    {
                        CommonUtil.ShowBox("UcUserManageTip_6");
                    }
                    else
                    {
                        CommonUtil.ShowBox("AddPersonTip_4");
                    }
                }
            }

            Marshal.FreeHGlobal(pBuf);

            return faceDatasFail;
        }

        /// <summary>
        /// 获取人员图片
        /// </summary>
        /// <param name="device"></param>
        /// <param name="person"></param>
        /// <param name="imgFile"></param>
        /// <returns></returns>
        public BitmapImage GetPersonImage(DeviceInfo device, PersonInfo person, string imgFile)
        {
            //人员入参结构体
            GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE image = new GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE();
            // Fetches one person's photo by face ID, writes its bytes to imgFile and loads the
            // image from that file. It uses the login handle of the device passed in, not
            // m_hUserID, and allocates and frees its own buffer.
            int structSize = 0;
            structSize = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE));
            image.stInParam.szFaceID = person.SzFaceID;
            image.szImageBuf = new byte[GPNPSDKFaceAccess.ALVEREN_ACCESS_FACE_IMAGE_MAX];

            IntPtr pBuf = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE)));
            // The request is written with fDeleteOld false, as the freshly allocated buffer holds
            // nothing to release.
            Marshal.StructureToPtr(image, pBuf, false);

            long iRet = SDKUtil.ALVEREN_SDK_Operate(LoginUtil.GetLoginId(device.Id), (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_IMAGE, 0, pBuf, structSize);

            if (iRet == 0)
            {
                GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE imageResult = new GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE();
                imageResult = (GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE)Marshal.PtrToStructure(pBuf, typeof(GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE));

                // Only the first u32ImageSize bytes of the fixed-size buffer are the image. For a
                // 20000-byte photo, bytes 0 to 19999 are written to the file.
                if (imageResult.u32ImageSize > 0)
                {
                    List<byte> data = new List<byte>();
                    data.AddRange(imageResult.szImageBuf);
                    FileUtil.WriteFile(imgFile, data.GetRange(0, Convert.ToInt32(imageResult.u32ImageSize)).ToArray());

                    // This return path frees the buffer before loading the file, and the other
                    // paths free it below.
                    Marshal.FreeHGlobal(pBuf);

                    long pixels;

                    return FileUtil.LoadImageFreeze(imgFile, out pixels);
                }
            }
            else
            {
                // A failed fetch shows the error and returns null. A successful fetch with an
                // image size of 0 returns null without a message.
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcUserManageTip_7") + "{0}", ErroCodeUtil.GetErroInfoByCode(iRet)));
            }

            Marshal.FreeHGlobal(pBuf);

            return null;
        }

        /// <summary>
        /// Same fetch, but into a caller-owned buffer, which must be at least the size of
        /// ST_OPT_FACE_IMAGE because the whole struct is written into it on each call.
        /// </summary>
        public BitmapImage GetPersonImage(DeviceInfo device, PersonInfo person, string imgFile, IntPtr pBuf)
        {
            //人员入参结构体
            GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE image = new GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE();
            int structSize = 0;
            structSize = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE));
            image.stInParam.szFaceID = person.SzFaceID;
            image.szImageBuf = new byte[GPNPSDKFaceAccess.ALVEREN_ACCESS_FACE_IMAGE_MAX];

            Marshal.StructureToPtr(image, pBuf, false);

            long iRet = SDKUtil.ALVEREN_SDK_Operate(LoginUtil.GetLoginId(device.Id), (int)GPNPSDKConfigAndOperate.EN_ALVEREN_SDK_CFG_COMMAND.EN_OPT_FACE_IMAGE, 0, pBuf, structSize);

            if (iRet == 0)
            {
                GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE imageResult = new GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE();
                imageResult = (GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE)Marshal.PtrToStructure(pBuf, typeof(GPNPSDKFaceAccess.ST_OPT_FACE_IMAGE));

                if (imageResult.u32ImageSize > 0)
                {
                    List<byte> data = new List<byte>();
                    data.AddRange(imageResult.szImageBuf);
                    FileUtil.WriteFile(imgFile, data.GetRange(0, Convert.ToInt32(imageResult.u32ImageSize)).ToArray());

                    long pixels;

                    return FileUtil.LoadImageFreeze(imgFile, out pixels);
                }
            }
            else
            {
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcUserManageTip_7") + "{0}", ErroCodeUtil.GetErroInfoByCode(iRet)));
            }

            return null;
        }

        #endregion

        #region 辅助函数

        /// <summary>
        /// Shows the delete confirmation. True means the user agreed and the delete goes ahead.
        /// </summary>
        private bool isDeletePerson()
        {
            return ShowConfirmInfo(ResourceUtil.GetResourceKey("UcPeriodInfoTip_10"), ResourceUtil.GetResourceKey("UcUserManageTip_8"));
        }

        /// <summary>
        /// Re-reads the login handle for the current device into m_hUserID.
        /// </summary>
        private void setLoginId()
        {
            m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
        }

        /// <summary>
        /// 添加错误信息
        /// </summary>
        /// <param name="faceDatas"></param>
        /// <param name="failDic"></param>
        /// <param name="faceDatasFail"></param>
        private void AddError(List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA> faceDatas, Dictionary<string, long> failDic, List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA> faceDatasFail)
        {
            // Reads the device's error report and turns each non-success entry into a failure of
            // the batch record with the same u32Index. It reads again until a report has no
            // entries. Records whose ID already has a failure, from an immediate rejection or an
            // earlier entry, are not added again here.
            GPNPSDKFaceAccess.ST_OPT_FACE_ERRORCODE stFaceCompleteNums = GetFaceErrorCodes();

            while (stFaceCompleteNums.s32ErrorInfoNum > 0)
            {
                var errors = stFaceCompleteNums.stErrorInfo.Where(x => x.enErrorCode != GPNPSDKConfigAndOperate.EN_ALVEREN_ERROR_TYPE.EN_FACE_SUCCESS);

                if (errors != null)
                {
                    foreach (var error in errors)
                    {
                        // Indices run from 0 within a batch, so this matches only records of the
                        // list passed in. In import, u32Index is reset for each batch so the
                        // numbers line up.
                        var facedatas = faceDatas.Where(x => x.u32Index == error.u32Index);

                        if (facedatas != null && facedatas.Count() > 0)
                        {
                            foreach (var faceData in facedatas)
                            {
                                if (!failDic.ContainsKey(faceData.szID))
                                {
                                    faceDatasFail.Add(faceData);
                                    // The device's error enum is stored as its unsigned value
                                    // widened to long, the same type as the SDK return codes kept
                                    // in failDic.
                                    failDic.Add(faceData.szID, Convert.ToInt64((uint)error.enErrorCode));
                                }
                            }
                        }
                    }
                }

                // The loop re-queries without a pause. It ends only when a report has no entries,
                // or when the query fails, which also yields 0 entries.
                stFaceCompleteNums = GetFaceErrorCodes();
            }
        }


        #endregion
    }
}
