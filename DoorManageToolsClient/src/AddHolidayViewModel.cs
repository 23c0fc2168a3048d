/*
 * Edits a door device's holiday calendar. Dates are picked on the dialog's calendar control. The
 * commands either mark checked weekdays as weekend, clear the selection locally, or call
 * SDKUtil.ALVEREN_SDK_Operate with the login handle taken from DevInfo to read the holiday list
 * back into the calendar, clear it on the device, or write the selected dates. Reads and writes
 * pass an ST_ALVEREN_ACCESS_HOLIDAY structure through an unmanaged buffer that is allocated,
 * marshalled, handed to the SDK and freed within one method. WindowSelf must be a FormAddHoliday
 * and DevInfo must be set before any command runs, since the commands cast the window and use the
 * handle without checks.
 */
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using static netsdk.GPNPSDKDefine;
using static netsdk.GPNPSDKFaceAccess;

namespace DoorManageToolsClient
{
    public class AddHolidayViewModel : ViewModelBase
    {
        /// <summary>
        /// 周次计划
        /// </summary>
        private UcPeriodInfoViewModel ucPeriodInfoView;

        private DeviceInfo deviceInfo;

        /// <summary>
        /// Login handle for every SDK call here; only the DevInfo setter fills it, so it stays
        /// IntPtr.Zero until a device is assigned.
        /// </summary>
        private IntPtr m_hUserID;

        private Entity.PeriodInfo periodInfo;

        public AddHolidayViewModel(UcPeriodInfoViewModel ucView)
        {
            ucPeriodInfoView = ucView;
        }

        private RelayCommand selectedWeekendCommand;

        /// <summary>
        /// 设置周末
        /// </summary>
        public RelayCommand SelectedWeekendCommand
        {
            get
            {
                // Each command is built on first access and cached, so every binding gets the same
                // instance.
                if (selectedWeekendCommand == null)
                    selectedWeekendCommand = new RelayCommand((x) =>
                    {
                        var windowSelf = this.WindowSelf as FormAddHoliday;

                        var gWeeks = new List<int>();

                        // Only direct children whose exact type is CheckBox count, and a box whose
                        // IsChecked is null is skipped like an unchecked one. A checked box's Tag
                        // must hold an integer string, or int.Parse throws.
                        foreach (var child in windowSelf.spWeekList.Children)
                        {
                            if (child.GetType().Equals(typeof(CheckBox)))
                            {
                                var chk = child as CheckBox;

                                if (chk.IsChecked == true)
                                    gWeeks.Add(int.Parse(chk.Tag.ToString()));
                            }
                        }

                        // With no weekday ticked, the calendar is left unchanged and a tip is
                        // shown.
                        if(gWeeks.Count <= 0)
                        {
                            MessageBox.Show(ResourceUtil.GetResourceKey("SelectWeekendFailed_Tip"));

                            return;
                        }

                        windowSelf.ucCanlendar.SetWeekend(gWeeks);
                    });

                return this.selectedWeekendCommand;
            }
        }

        private RelayCommand clearCommand;

        /// <summary>
        /// 清除选择
        /// </summary>
        public RelayCommand ClearCommand
        {
            get
            {
                if (clearCommand == null)
                    clearCommand = new RelayCommand((x) =>
                    {
                        ClearSelectedDates();
                    });

                return this.clearCommand;
            }
        }

        private RelayCommand refreshCommand;

        /// <summary>
        /// 刷新配置
        /// </summary>
        public RelayCommand RefreshCommand
        {
            get
            {
                if (refreshCommand == null)
                    refreshCommand = new RelayCommand((x) =>
                    {
                        RefreshConfig();
                    });

                return this.refreshCommand;
            }
        }

        private RelayCommand clearConfigCommand;

        /// <summary>
        /// 清除配置
        /// </summary>
        public RelayCommand ClearConfigCommand
        {
            get
            {
                if (clearConfigCommand == null)
                    clearConfigCommand = new RelayCommand((x) =>
                    {
                        // Asks the device to drop its whole holiday configuration; the command
                        // carries no payload, so a zero pointer and size 0 are passed.
                        var error = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)netsdk.GPNPSDKFaceAccess.EmALVERENAccess.EMGPNPHOLIDAYSETCLEAR, 0, IntPtr.Zero, 0);

                        // A result of 0 means success, and only then is the local calendar
                        // selection cleared too, so a failed clear leaves the picks on screen;
                        // other codes are turned into text by ErroCodeUtil.
                        if (error == 0)
                        {
                            MessageBox.Show(ResourceUtil.GetResourceKey("ClearConfigSuccess"));

                            ClearSelectedDates();
                        }
                        else
                        {
                            MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("ClearConfigFailed_Reason") + "{0}", ErroCodeUtil.GetErroInfoByCode(error)));
                        }
                    });

                return this.clearConfigCommand;
            }
        }

        private RelayCommand updateConfigCommand;

        /// <summary>
        /// 更新配置
        /// </summary>
        public System.Windows.Input.ICommand UpdateConfigCommand
        {
            get
            {
                if (updateConfigCommand == null)
                    updateConfigCommand = new RelayCommand((x) =>
                    {
                        var windowSelf = this.WindowSelf as FormAddHoliday;

                        int count = 0;

                        // A null SelectedDates counts as no selection, so nothing is sent and a
                        // tip is shown.
                        if (windowSelf.ucCanlendar.SelectedDates != null)
                            count = windowSelf.ucCanlendar.SelectedDates.Count;

                        if (count <= 0)
                        {
                            MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("SelectPartDateUpdate")));

                            return;
                        }

                        // The write runs through SubBaseForm, labelled with the updating message,
                        // which calls UpdateConfig with the selected dates as its argument; that
                        // object must be a List<string> for the cast inside UpdateConfig.
                        SubBaseForm subForm = new SubBaseForm(ResourceUtil.GetResourceKey("UpdatingHolidayConfigData"));
                        SubBaseForm.DelegateHasParmAndNonReturn handler = new SubBaseForm.DelegateHasParmAndNonReturn(UpdateConfig);

                        subForm.HasParmAndNonReturnMethod(handler, windowSelf.ucCanlendar.SelectedDates);
                    });

                return this.updateConfigCommand;
            }
        }

        /// <summary>
        /// 主窗口
        /// </summary>
        public System.Windows.Window WindowSelf { get; set; }

        private void OkHandle()
        {

        }

        private void CancelHandle()
        {
            this.WindowSelf.Close();
        }

        /// <summary>
        /// Resets only the calendar control's selection; the device configuration is untouched.
        /// </summary>
        private void ClearSelectedDates()
        {
            var windowSelf = this.WindowSelf as FormAddHoliday;

            windowSelf.ucCanlendar.ClearSelectedDates();
        }

        /// <summary>
        /// Builds an ST_ALVEREN_ACCESS_HOLIDAY from date strings and sends it with the set-config
        /// command; a nonzero result is reported by message box.
        /// </summary>
        private void UpdateConfig(object obj)
        {
            ST_ALVEREN_ACCESS_HOLIDAY data = new ST_ALVEREN_ACCESS_HOLIDAY();

            // The date array gets ALVEREN_ACCESS_HOLIDAY_MAX entries before marshalling; a list
            // with more dates than that throws at the index before anything is sent.
            data.stHolidayDate = new ST_ALVEREN_SDK_DATE[ALVEREN_ACCESS_HOLIDAY_MAX];

            int s32Size = Marshal.SizeOf(typeof(ST_ALVEREN_ACCESS_HOLIDAY));

            var list = obj as List<string>;

            var len = list.Count;

            for (int i = 0; i < len; i++)
            {
                // Each string is split on '-' and read as year, month and day, so "2024-05-01"
                // gives 2024, 5 and 1; a string with fewer than three parts or a non-numeric part
                // throws.
                string[] dtStr = list[i].Split('-');

                if (dtStr != null && dtStr.Length > 0)
                {
                    ST_ALVEREN_SDK_DATE dt = new ST_ALVEREN_SDK_DATE();

                    dt.s32Year = int.Parse(dtStr[0]);
                    dt.u32Month = UInt32.Parse(dtStr[1]);
                    dt.u32Day = UInt32.Parse(dtStr[2]);

                    data.stHolidayDate[i] = dt;
                }
            }

            // The count is the full list length, matching the entries filled above, since Split
            // always yields at least one part.
            data.u32HolidayDateNumber = Convert.ToUInt32(len);

            // Allocated only once every date has been read, so a date that throws leaks nothing.
            IntPtr lpInBuffer = Marshal.AllocHGlobal(s32Size);
            Marshal.StructureToPtr(data, lpInBuffer, true);

            // Any nonzero result is shown as an error; the buffer is freed after the call on both
            // paths.
            long error = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)netsdk.GPNPSDKFaceAccess.EmALVERENAccess.EMGPNPHOLIDAYSETCFG, 0, lpInBuffer, s32Size);

            if (error != 0)
            {
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("UpdateConfigInfoFailed_Reason") + "{0}", ErroCodeUtil.GetErroInfoByCode(error)));
            }

            Marshal.FreeHGlobal(lpInBuffer);
        }

        public DeviceInfo DevInfo
        {
            get { return deviceInfo; }
            // Assigning a device also looks up its login handle by Id, so the value must not be
            // null; later SDK calls use whatever handle LoginUtil returns here.
            set
            {
                deviceInfo = value;

                m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
            }
        }

        public Entity.PeriodInfo PeriodInfo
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
        /// 刷新配置
        /// </summary>
        public void RefreshConfig()
        {
            // Reads the device's holiday list and shows it on the calendar. An empty structure
            // with the date array at full size is marshalled first, so the buffer has the
            // structure's layout for the get command to fill.
            ST_ALVEREN_ACCESS_HOLIDAY data = new ST_ALVEREN_ACCESS_HOLIDAY();

            data.stHolidayDate = new ST_ALVEREN_SDK_DATE[ALVEREN_ACCESS_HOLIDAY_MAX];

            var t = typeof(ST_ALVEREN_ACCESS_HOLIDAY);

            int s32Size = Marshal.SizeOf(t);

            IntPtr lpInBuffer = Marshal.AllocHGlobal(s32Size);

            Marshal.StructureToPtr(data, lpInBuffer, true);

            long lRet = SDKUtil.ALVEREN_SDK_Operate(m_hUserID, (int)netsdk.GPNPSDKFaceAccess.EmALVERENAccess.EMGPNPHOLIDAYGETCFG, 0, lpInBuffer, s32Size);

            if (lRet == 0)
            {
                // On success the buffer is read back into data, and only the first
                // u32HolidayDateNumber entries are formatted, each part through
                // CommonConst.NumFormat and joined by CommonConst.DateFormatStr.
                data = (ST_ALVEREN_ACCESS_HOLIDAY)Marshal.PtrToStructure(lpInBuffer, t);

                int len = Convert.ToInt32(data.u32HolidayDateNumber);

                List<string> list = new List<string>();

                for (int i = 0; i < len; i++)
                {
                    ST_ALVEREN_SDK_DATE dt = data.stHolidayDate[i];

                    string str = string.Format(CommonConst.DateFormatStr,
                        string.Format(CommonConst.NumFormat, dt.s32Year),
                        string.Format(CommonConst.NumFormat, dt.u32Month),
                        string.Format(CommonConst.NumFormat, dt.u32Day));

                    list.Add(str);
                }

                var windowSelf = this.WindowSelf as FormAddHoliday;

                // SetHoliday receives the formatted strings; on failure the calendar is left as it
                // was and the error text is shown.
                windowSelf.ucCanlendar.SetHoliday(list);
            }
            else
            {
                MessageBox.Show(string.Format(ResourceUtil.GetResourceKey("RefreshConfigInfoFailed_Reason") + "{0}", ErroCodeUtil.GetErroInfoByCode(lRet)));
            }

            // Freed on both paths only after the read-back, because PtrToStructure copies out of
            // this buffer.
            Marshal.FreeHGlobal(lpInBuffer);
        }
    }
}
