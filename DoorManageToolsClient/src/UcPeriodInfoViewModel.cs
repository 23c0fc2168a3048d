/*
 * Manages the access time periods stored on a door device and shows them to a WPF view as an
 * observable list plus an ID-to-name map. Commands from the view open the add, update and holiday
 * dialogs, or delete periods. SearchPeriodInfos reads all periods in one SDK call and SetPeriod
 * writes one. Each device operation copies an SDK struct into unmanaged memory, calls
 * SDKUtil.ALVEREN_SDK_Operate with the login handle, treats 0 as success and frees the buffer.
 * DevInfo must be assigned before any device call, and the add and update commands store the
 * operation type that SetPeriod later reads.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Util;
using netsdk;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.UCControl;


namespace DoorManageToolsClient
{
    public class UcPeriodInfoViewModel : ViewModelBase
    {
        /// <summary>
        /// Maps each period ID seen by SearchPeriodInfos to its name; this class only adds or
        /// overwrites entries and never clears the map, so emptying the list does not reset it.
        /// </summary>
        private Dictionary<int, string> periodInfoDic = new Dictionary<int, string>();
        private DeviceInfo deviceInfo;
        /// <summary>
        /// Device login handle passed to every SDK call; it is set from LoginUtil by the DevInfo
        /// setter and by setLoginId at the start of each search.
        /// </summary>
        IntPtr m_hUserID;

        /// <summary>
        /// Kept so DelPeriod can read the rows selected in its dgTimes grid.
        /// </summary>
        private UcPeriodInfo ucPeriodInfo;

        private PeriodInfo periodInfo;
        /// <summary>
        /// Written only by AddPeriodCommand and UpdatePeriodCommand before they open FormAddPeriod;
        /// SetPeriod sends an add request only when it is Add, otherwise an update carrying the
        /// period's ID.
        /// </summary>
        private OperationType operationType;

        public UcPeriodInfoViewModel(UcPeriodInfo ucPeriodInfo)
        {
            periodInfoList = new ObservableCollection<PeriodInfo>();
            this.ucPeriodInfo = ucPeriodInfo;
        }
        private ObservableCollection<PeriodInfo> periodInfoList;
        public ObservableCollection<PeriodInfo> PeriodInfoList { get { return periodInfoList; } }

        public Dictionary<int, string> PeriodInfoDic { get { return periodInfoDic; } }

        private RelayCommand holidayConfigCommand;
        public ICommand HolidayConfigCommand
        {
            get
            {
                // Each command is created once, on first read, and cached in its backing field.
                if (holidayConfigCommand == null)
                {
                    holidayConfigCommand = new RelayCommand(x =>
                    {
                        // Opens the holiday dialog modally with this view model and the current
                        // device.
                        FormAddHoliday formAddHoliday = new FormAddHoliday(this, null, deviceInfo);
                        formAddHoliday.ShowDialog();
                    });
                }

                return holidayConfigCommand;
            }
        }

        public ICommand AddPeriodCommand
        {
            get
            {
                if (addCommand == null)
                {
                    addCommand = new RelayCommand(x =>
                    {
                        // Marks the coming save as an add before the dialog opens, because
                        // SetPeriod reads this field; no existing period is passed to the dialog.
                        operationType = OperationType.Add;
                        FormAddPeriod formAddPeriod = new FormAddPeriod(this, null);
                        formAddPeriod.ShowDialog();
                    });
                }

                return addCommand;
            }
        }

        private RelayCommand addCommand;
        public ICommand DelCommand
        {
            get
            {
                if (delCommand == null)
                {
                    delCommand = new RelayCommand(x =>
                    {
                        // Deletes every row selected in the grid, after the checks in DelPeriod.
                        DelPeriod();
                    });
                }

                return delCommand;
            }
        }

        private RelayCommand delCommand;

        public ICommand RefreshCommand
        {
            get
            {
                if(refreshCommand==null)
                {
                    refreshCommand = new RelayCommand(x =>
                    {
                        // Reloads the whole list from the device.
                        SearchPeriodInfos();
                    });
                }

                return refreshCommand;
            }
        }
        private RelayCommand refreshCommand;

        // 更新时间段
        public ICommand UpdatePeriodCommand
        {
            get
            {
                if(updatePeriodCommand==null)
                {
                    updatePeriodCommand = new RelayCommand(x =>
                    {
                        // The command parameter must be the row's Button, whose DataContext is
                        // that row's PeriodInfo; any other parameter type makes this cast throw.
                        PeriodInfo periodInfo = (PeriodInfo)((System.Windows.Controls.Button)x).DataContext;
                        // Set before the dialog opens so that SetPeriod sends an update with this
                        // period's ID instead of an add.
                        operationType = OperationType.Update;
                        FormAddPeriod formAddPeriod = new FormAddPeriod(this, periodInfo);
                        formAddPeriod.ShowDialog();
                    });
                }

                return updatePeriodCommand;
            }
        }
        private RelayCommand updatePeriodCommand;

        public ICommand DelPeriodCommand
        {
            get
            {
                if(delPeriodCommand==null)
                {
                    delPeriodCommand = new RelayCommand(x =>
                    {
                        // Asks for confirmation before touching the row; if the user declines,
                        // nothing is sent.
                        if (!isDelete())
                        {
                            return;
                        }

                        PeriodInfo periodInfo = (PeriodInfo)((System.Windows.Controls.Button)x).DataContext;
                        if(periodInfo!=null)
                        {
                            GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA stTimeSecData = new GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA();

                            // Only the ID is filled in, because the delete request identifies the
                            // period by it.
                            stTimeSecData.u32TimeSecID = Convert.ToUInt32(periodInfo.U32TimeSecID);

                            int nInLen = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA));
                            IntPtr pInBuf = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA)));

                            Marshal.StructureToPtr(stTimeSecData, pInBuf, true);

                            // A result of 0 is success and triggers a reload from the device; any
                            // other code is turned into text by ErroCodeUtil.
                            long result = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_DEL, 0, pInBuf, nInLen);
                            if (result == 0)
                            {
                                MessageBox.Show(ResourceUtil.GetResourceKey("UcPeriodInfoTip_1"));                              
                                SearchPeriodInfos();
                            }
                            else
                            {
                                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcPeriodInfoTip_2") + "{0}", ErroCodeUtil.GetErroInfoByCode(result)));
                            }
                            // The buffer is freed on both outcomes, after the message is shown.
                            Marshal.FreeHGlobal(pInBuf);
                        }
                    });
                }

                return delPeriodCommand;
            }
        }
        private RelayCommand delPeriodCommand;

        public System.Windows.Window WindowSelf { get; set; }
        public DeviceInfo DevInfo
        {
            get
            {
                return deviceInfo;
            }
            set
            {
                deviceInfo = value;
                // Looks up the login handle for the new device at once so the commands use it; the
                // value must not be null, because its Id is read.
                m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
            }
        }
        public PeriodInfo PeriodInfo
        {
            get
            {
                return periodInfo;
            }
            set
            {
                periodInfo = value;
            }
        }

        /// <summary>
        /// 获取时间段数量
        /// </summary>
        /// <returns></returns>
        public int GetPeriodCount()
        {
            // If the device is not logged in, the method returns 0 without calling the SDK, so a 0
            // result can mean no login, an error, or truly no periods.
            if (!LoginUtil.IsLoginDevice(deviceInfo.Id, true))
            {
                return 0;
            }

            int nTempLen = 0;
            IntPtr pPtr = IntPtr.Zero;

            nTempLen = 0;
            GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_COUNT stCount = new GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_COUNT();
            nTempLen = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_COUNT));
            pPtr = Marshal.AllocHGlobal(nTempLen);
            // The empty count struct is copied to unmanaged memory as the buffer the SDK fills.
            Marshal.StructureToPtr(stCount, pPtr, true);

            long lRes = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_COUNT, 0, pPtr, nTempLen);
            if (lRes == 0)
            {
                // Reads the count back from the same buffer, then frees the buffer and returns, so
                // the later free is not reached on this path.
                int count = Convert.ToInt32(((GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_COUNT)Marshal.PtrToStructure(pPtr, typeof(GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_COUNT))).u32Count);
                Marshal.FreeHGlobal(pPtr);
                return count;
            }
            else
            {
                // On failure the error is shown, and the method falls through to free the buffer
                // and return 0.
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcPeriodInfoTip_3") + "{0}", ErroCodeUtil.GetErroInfoByCode(lRes)));
            }

            Marshal.FreeHGlobal(pPtr);
            return 0;
        }

        /// <summary>
        /// 搜索时间段
        /// </summary>
        public void SearchPeriodInfos()
        {
            // The list is emptied first, so it stays empty if the request fails. The handle is
            // re-read from LoginUtil so the request uses the current login for this device.
            periodInfoList.Clear();
            this.setLoginId();

            GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_LIST stPeriodList = new GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_LIST();
            Type realType = typeof(GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_LIST);
            int nTempLen = Marshal.SizeOf(realType);
            // Requests entries with start 0 and end 128 in a single call; stList is allocated with
            // ALVEREN_ACCESS_TIMESEC_LIST_MAX entries before the struct is copied to unmanaged
            // memory.
            stPeriodList.u32Start = 0;
            stPeriodList.u32End = 128;
            stPeriodList.stList = new GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA[GPNPSDKFaceAccess.ALVEREN_ACCESS_TIMESEC_LIST_MAX];

            IntPtr pPtr = Marshal.AllocHGlobal(Marshal.SizeOf(realType));
            Marshal.StructureToPtr(stPeriodList, pPtr, true);

            long result = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_GET, 0, pPtr, nTempLen);
            if (result == 0)
            {
                // On success the device has written into the buffer, so the struct is read back
                // from it.
                stPeriodList = (GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_LIST)Marshal.PtrToStructure(pPtr, realType);

                uint iSize = stPeriodList.u32ListNumber;
                // u32ListNumber is unsigned, so this test only catches zero: the buffer is freed
                // and the list stays empty.
                if (iSize <= 0)
                {
                    Marshal.FreeHGlobal(pPtr);
                    return;
                }

                // Only the first u32ListNumber entries of stList are read; a count above the array
                // length would throw.
                for (int i = 0; i < iSize; i++)
                {
                    GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA stPeriodDatas = stPeriodList.stList[i];
                    uint iTimeCount = stPeriodDatas.u32Number;
                    int iDateCount = stPeriodDatas.s32DateTimeSecNumber;

                    PeriodInfo pModel = new PeriodInfo();
                    pModel.U32TimeSecID = Convert.ToInt32(stPeriodDatas.u32TimeSecID);
                    pModel.PeriodType = stPeriodDatas.s32DateType;
                    pModel.RecordType =Convert.ToInt32(stPeriodDatas.s32RecordType);
                    pModel.TimeCount = Convert.ToInt32(stPeriodDatas.u32Number);
                    pModel.EffectiveDateCount = stPeriodDatas.s32DateTimeSecNumber;
                    // The name bytes from the device are converted from UTF-8 by EncodingUtil;
                    // SetPeriod applies the reverse conversion when writing.
                    pModel.SzName = EncodingUtil.UTF8toANSI(stPeriodDatas.szName);

                    // A repeated ID overwrites the stored name instead of throwing, as
                    // Dictionary.Add would.
                    if (periodInfoDic.ContainsKey(pModel.U32TimeSecID))
                    {
                        periodInfoDic[pModel.U32TimeSecID] = pModel.SzName;
                    }
                    else
                    {
                        periodInfoDic.Add(pModel.U32TimeSecID, pModel.SzName);
                    }                    

                    // The time and date lists are built only when their counts are positive;
                    // otherwise PeriodTimeInfos or PeriodDateInfos keeps whatever PeriodInfo sets
                    // by default.
                    if (iTimeCount > 0)
                    {
                        List<PeriodTimeInfo> listItme = new List<PeriodTimeInfo>();

                        for (int j = 0; j < iTimeCount; j++)
                        {
                            GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_TIME_SECTION stStime = stPeriodDatas.stOnedayTimeSec[j];

                            // Each hour, minute and second is formatted with NumFormat and then
                            // joined by TimeFormatStr; SetPeriod later splits these strings on
                            // ':', so the two formats must agree.
                            string strStart = string.Format(CommonConst.TimeFormatStr, string.Format(CommonConst.NumFormat, stStime.stStartTime.u32Hour), string.Format(CommonConst.NumFormat, stStime.stStartTime.u32Minute), string.Format(CommonConst.NumFormat, stStime.stStartTime.u32Second));
                            string strEnd = string.Format(CommonConst.TimeFormatStr, string.Format(CommonConst.NumFormat, stStime.stEndTime.u32Hour), string.Format(CommonConst.NumFormat, stStime.stEndTime.u32Minute), string.Format(CommonConst.NumFormat, stStime.stEndTime.u32Second));

                            PeriodTimeInfo ptModel = new PeriodTimeInfo();
                            ptModel.StartTime = strStart;
                            ptModel.EndTime = strEnd;
                            // Num numbers the sections from 1 in device order; for example, the
                            // third section gets 3.
                            ptModel.Num = j + 1;
                            listItme.Add(ptModel);
                        }
                        pModel.PeriodTimeInfos = listItme;
                    }

                    if (iDateCount > 0)
                    {
                        List<PeriodDateInfo> listItem = new List<PeriodDateInfo>();

                        for (int j = 0; j < iDateCount; j++)
                        {
                            GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_DATETIME_SECTION stDtime = stPeriodDatas.stDateTimeSec[j];
                            // Dates are built the same way with DateFormatStr; SetPeriod accepts
                            // '-' or '/' as the separator when parsing them back.
                            string strStartDate = string.Format(CommonConst.DateFormatStr, string.Format(CommonConst.NumFormat, stDtime.stStartDateTime.s32Year), string.Format(CommonConst.NumFormat, stDtime.stStartDateTime.u32Month), string.Format(CommonConst.NumFormat, stDtime.stStartDateTime.u32Day));
                            string strEndDate = string.Format(CommonConst.DateFormatStr, string.Format(CommonConst.NumFormat, stDtime.stEndDateTime.s32Year), string.Format(CommonConst.NumFormat, stDtime.stEndDateTime.u32Month), string.Format(CommonConst.NumFormat, stDtime.stEndDateTime.u32Day));

                            PeriodDateInfo pdModel = new PeriodDateInfo();
                            pdModel.StartDate = strStartDate;
                            pdModel.EndDate = strEndDate;
                            pdModel.Num = j + 1;
                            listItem.Add(pdModel);
                        }
                        pModel.PeriodDateInfos = listItem;
                    }

                    periodInfoList.Add(pModel);
                }
            }
            else
            {
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcPeriodInfoTip_4") + "{0}", ErroCodeUtil.GetErroInfoByCode(result)));
            }

            // This free covers both the success path with entries and the failure path.
            Marshal.FreeHGlobal(pPtr);
        }
        /// <summary>
        /// Builds one period struct from a PeriodInfo, sends it as an add or an update according to
        /// operationType, shows the outcome and reloads the list on success. It returns true only
        /// when the SDK returns 0. TimeCount and EffectiveDateCount must not exceed the number of
        /// entries in PeriodTimeInfos and PeriodDateInfos, or indexing throws.
        /// </summary>
        public bool SetPeriod(PeriodInfo periodInfo)
        {
            GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA timeInfo = new GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA();

            int iCount = periodInfo.TimeCount;
            timeInfo.u32Number = Convert.ToUInt32(iCount);
            timeInfo.s32DateType = 0;
            // These arrays have fixed sizes of 24 time sections and 3 date sections; a TimeCount
            // above 24 or a date count above 3 throws IndexOutOfRangeException when the loops
            // store entries.
            timeInfo.stOnedayTimeSec = new GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_TIME_SECTION[24];
            timeInfo.stDateTimeSec = new GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_DATETIME_SECTION[3];
            timeInfo.s32RecordType = periodInfo.RecordType;
            timeInfo.s32DateType = periodInfo.PeriodType;
            timeInfo.s32DateTimeSecNumber = periodInfo.EffectiveDateCount;

            byte[] szName = EncodingUtil.ANSItoUTF8(periodInfo.SzName);
            // The name buffer is fixed at 64 bytes; AddPeriodViewModel lets no longer UTF-8 name through.
            timeInfo.szName = new byte[64];
            String[] strArray = null;
            if (szName != null)
            {
                // Copies the UTF-8 name into the zero-filled buffer, so unused bytes stay zero; a
                // null conversion result leaves the name buffer untouched.
                Array.Copy(szName, timeInfo.szName, szName.Length);
            }

            for (int i = 0; i < iCount; i++)
            {
                GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_TIME_SECTION stime = new GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_TIME_SECTION();
                // Each time string is split on ':' and its first three parts are parsed as hour,
                // minute and second; for example, "08:30:00" gives 8, 30 and 0. Fewer than three
                // parts, or a non-numeric part, throws.
                strArray = periodInfo.PeriodTimeInfos[i].StartTime.Split(":".ToArray());
                stime.stStartTime = new GPNPSDKDefine.ST_ALVEREN_SDK_TIME();
                stime.stStartTime.u32Hour = uint.Parse(strArray[0]);
                stime.stStartTime.u32Minute = uint.Parse(strArray[1]);
                stime.stStartTime.u32Second = uint.Parse(strArray[2]);

                strArray = periodInfo.PeriodTimeInfos[i].EndTime.Split(":".ToArray());
                stime.stEndTime = new GPNPSDKDefine.ST_ALVEREN_SDK_TIME();
                stime.stEndTime.u32Hour = uint.Parse(strArray[0]);
                stime.stEndTime.u32Minute = uint.Parse(strArray[1]);
                stime.stEndTime.u32Second = uint.Parse(strArray[2]);

                timeInfo.stOnedayTimeSec[i] = stime;
            }

            // The date loop uses the count already copied into the struct, which came from
            // EffectiveDateCount.
            int dCount = timeInfo.s32DateTimeSecNumber;
            for (int i = 0; i < dCount; i++)
            {
                GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_DATETIME_SECTION stDatetime = new GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_DATETIME_SECTION();
                string str = periodInfo.PeriodDateInfos[i].StartDate;
                // Dates may use either "-" or "/" between year, month and day. Each date starts
                // with no split, so an earlier time or date is never read as this one.
                strArray = null;
                if (str.Contains("-"))
                {
                    strArray = str.Split("-".ToArray());
                }
                else if (str.Contains("/"))
                {
                    strArray = str.Split("/".ToArray());
                }

                // If neither separator is found, or the split does not give three parts, this end
                // of the section keeps its default value instead of throwing.
                if (strArray != null && strArray.Length == 3)
                {
                    stDatetime.stStartDateTime = new GPNPSDKDefine.ST_ALVEREN_SDK_DATE();
                    stDatetime.stStartDateTime.s32Year = int.Parse(strArray[0]);
                    stDatetime.stStartDateTime.u32Month = uint.Parse(strArray[1]);
                    stDatetime.stStartDateTime.u32Day = uint.Parse(strArray[2]);
                }

                str = periodInfo.PeriodDateInfos[i].EndDate;
                strArray = null;
                if (str.Contains("-"))
                {
                    strArray = str.Split("-".ToArray());
                }
                else if (str.Contains("/"))
                {
                    strArray = str.Split("/".ToArray());
                }

                if (strArray != null && strArray.Length == 3)
                {
                    stDatetime.stEndDateTime = new GPNPSDKDefine.ST_ALVEREN_SDK_DATE();
                    stDatetime.stEndDateTime.s32Year = int.Parse(strArray[0]);
                    stDatetime.stEndDateTime.u32Month = uint.Parse(strArray[1]);
                    stDatetime.stEndDateTime.u32Day = uint.Parse(strArray[2]);
                }
                // The section is stored even if one or both of its dates were left at their
                // default.
                timeInfo.stDateTimeSec[i] = stDatetime;
            }

            int nLen = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA));
            IntPtr pPtr = Marshal.AllocHGlobal(nLen);
            long result = -1;
            // An add sends the struct without setting u32TimeSecID; any other operation type
            // copies the period's ID in and sends a SET command instead.
            if (operationType == OperationType.Add)
            {
                Marshal.StructureToPtr(timeInfo, pPtr, true);
                result = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_ADD, 0, pPtr, nLen);
            }
            else
            {
                timeInfo.u32TimeSecID = Convert.ToUInt32(periodInfo.U32TimeSecID);
                Marshal.StructureToPtr(timeInfo, pPtr, true);
                result = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_SET, 0, pPtr, nLen);
            }
            if (result == 0)
            {
                MessageBox.Show(ResourceUtil.GetResourceKey("UcPeriodInfoTip_5"));
                SearchPeriodInfos();
            }
            else
            {
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcPeriodInfoTip_6") + "{0}", ErroCodeUtil.GetErroInfoByCode(result)));
            }
            // The buffer is freed after either outcome, and the return value repeats the SDK
            // result test.
            Marshal.FreeHGlobal(pPtr);

            return result == 0;
        }

        /// <summary>
        /// Deletes each selected row with its own DEL request, then reports the outcome based on
        /// how many requests succeeded.
        /// </summary>
        private void DelPeriod()
        {
            // 此列表必须为多选
            if (ucPeriodInfo.dgTimes.SelectedItems == null || ucPeriodInfo.dgTimes.SelectedItems.Count <= 0)
            {
                // If nothing is selected, the common tip is shown and the method stops before
                // asking for confirmation.
                CommonUtil.ShowBox("CommonTip_1", "");
                return;
            }

            if (!isDelete())
            {
                return;
            }


            List<long> listRes = new List<long>();
            for (int i = 0; i < ucPeriodInfo.dgTimes.SelectedItems.Count; i++)
            {
                // Each row's ID goes into its own struct and buffer, and the buffer is freed right
                // after its call, so one failed request does not stop the others.
                PeriodInfo pModel = ucPeriodInfo.dgTimes.SelectedItems[i] as PeriodInfo;

                GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA stTimeSecData = new GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA();

                stTimeSecData.u32TimeSecID = Convert.ToUInt32(pModel.U32TimeSecID);
                stTimeSecData.stOnedayTimeSec = new GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_TIME_SECTION[24];
                stTimeSecData.stDateTimeSec = new GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_DATETIME_SECTION[3];

                int nInLen = Marshal.SizeOf(typeof(GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_DATA));
                IntPtr pInBuf = Marshal.AllocHGlobal(nInLen);

                Marshal.StructureToPtr(stTimeSecData, pInBuf, true);

                long result = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_DEL, 0, pInBuf, nInLen);
                Marshal.FreeHGlobal(pInBuf);
                listRes.Add(result);
            }

            // Compares successes with attempts: for example, 3 selected rows with 2 returning 0
            // gives the partial message and a reload, while 0 successes shows the failure message
            // and skips the reload.
            var v = listRes.Where(x => x == 0);
            if (v != null && v.Count() == listRes.Count)
            {
                MessageBox.Show(ResourceUtil.GetResourceKey("UcPeriodInfoTip_7"));
                SearchPeriodInfos();
            }
            else if (v.Count() > 0)
            {
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcPeriodInfoTip_8")));
                SearchPeriodInfos();
            }
            else
            {
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UcPeriodInfoTip_9")));
            }
        }

        private bool isDelete()
        {
            // Returns the answer from ShowConfirmInfo for two resource strings; callers stop when
            // it is false.
            return ShowConfirmInfo(ResourceUtil.GetResourceKey("UcPeriodInfoTip_10"), ResourceUtil.GetResourceKey("UcPeriodInfoTip_11"));
        }

        private void setLoginId()
        {
            // Re-reads the login handle for the current device; deviceInfo must already be set.
            m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
        }
    }
}
