/*
 * Collects one access period in a dialog: a name, a period type and a record type from two combo
 * boxes, up to three non-overlapping time segments, and one effective date range. The segments and
 * the range are held in observable collections that commands fill after checking order and
 * overlap; removal uses the rows selected in the dialog's dgTimes and dgDates grids. OK copies
 * these into a new PeriodInfo, carries over the ID of a period being edited, and hands it to the
 * weekly-plan view model's SetPeriod, closing the dialog only when that returns true. WindowSelf
 * must be a FormAddPeriod, since every command casts it without a null check.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;

namespace DoorManageToolsClient
{
    public class AddPeriodViewModel : ViewModelBase
    {
        /// <summary>
        /// 周次计划
        /// </summary>
        private UcPeriodInfoViewModel ucPeriodInfoView;

        private Entity.PeriodInfo periodInfo;

        /// <summary>
        /// The collections are created once here and never replaced, since their properties expose
        /// only getters; everything adds and removes through these same instances.
        /// </summary>
        public AddPeriodViewModel(UcPeriodInfoViewModel ucView)
        {
            ucPeriodInfoView = ucView;

            periodDateInfoList = new ObservableCollection<PeriodDateInfo>();

            periodTimeInfoList = new ObservableCollection<PeriodTimeInfo>();
        }

        private ObservableCollection<PeriodTimeInfo> periodTimeInfoList;

        public ObservableCollection<PeriodTimeInfo> PeriodTimeInfoList
        {
            get { return periodTimeInfoList; }
        }

        private ObservableCollection<PeriodDateInfo> periodDateInfoList;

        public ObservableCollection<PeriodDateInfo> PeriodDateInfoList
        {
            get { return periodDateInfoList; }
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

        private RelayCommand addTimeCommand;

        /// <summary>
        /// 增加时段
        /// </summary>
        public RelayCommand AddTimeCommand
        {
            get
            {
                if (addTimeCommand == null)
                    addTimeCommand = new RelayCommand((x) =>
                    {
                        // A fourth segment is refused: with three already in the list, Count > 2
                        // holds.
                        if (PeriodTimeInfoList.Count > 2)
                        {
                            CommonUtil.ShowBox("SetPeriodInfoTip_1");

                            return;
                        }

                        var windowSelf = this.WindowSelf as FormAddPeriod;

                        var model = new PeriodTimeInfo()
                        {
                            StartTime = windowSelf.dtpTimeSchedule.GetStartTime(),
                            EndTime = windowSelf.dtpTimeSchedule.GetEndTime()
                        };

                        int startMin;
                        int endMin;

                        // Times are compared as numbers with the colons removed, so "08:30"
                        // becomes 830 and "17:05" becomes 1705; a string that fails to parse
                        // leaves 0.
                        var startMinTemp = model.StartTime.Replace(":", "");
                        var endMinTemp = model.EndTime.Replace(":", "");

                        int.TryParse(startMinTemp, out startMin);
                        int.TryParse(endMinTemp, out endMin);

                        // A segment must end strictly after it starts; an equal start and end is
                        // refused too.
                        if (startMin >= endMin)
                        {
                            CommonUtil.ShowBox("SetPeriodInfoTip_4");

                            return;
                        }

                        // Num is one above the highest number in the list, so it stays unique
                        // after rows are removed.
                        model.Num = periodTimeInfoList.Select(t => t.Num).DefaultIfEmpty().Max() + 1;

                        // The first segment has nothing to overlap, so it is added without the
                        // loop below.
                        if (periodTimeInfoList.Count <= 0)
                        {
                            periodTimeInfoList.Add(model);

                            return;
                        }

                        var canAdd = true;

                        foreach (var item in periodTimeInfoList)
                        {
                            startMinTemp = item.StartTime.Replace(":", "");
                            endMinTemp = item.EndTime.Replace(":", "");

                            var itemStart = int.Parse(startMinTemp);
                            var itemEnd = int.Parse(endMinTemp);

                            var newStart = int.Parse(model.StartTime.Replace(":", ""));
                            var newEnd = int.Parse(model.EndTime.Replace(":", ""));

                            // Two segments clash if the new start or end lies inside the existing
                            // one, or the existing start lies inside the new one. Bounds are
                            // inclusive, so 08:00–12:00 and 12:00–13:00 clash because 800 <= 1200
                            // <= 1200. The first clash shows a tip and stops the loop.
                            if ((itemStart <= newStart && newStart <= itemEnd) ||
                                (itemStart <= newEnd && newEnd <= itemEnd) ||
                                (newStart <= itemStart && itemStart <= newEnd))
                            {
                                canAdd = false;

                                MessageBox.Show(ResourceUtil.GetResourceKey("SetPeriodInfoTip_2"));

                                break;
                            }
                        }

                        if (canAdd)
                        {
                            periodTimeInfoList.Add(model);
                        }
                    });

                return this.addTimeCommand;
            }
        }

        private RelayCommand removeTimeCommand;

        /// <summary>
        /// 删除时段
        /// </summary>
        public RelayCommand RemoveTimeCommand
        {
            get
            {
                if (removeTimeCommand == null)
                    removeTimeCommand = new RelayCommand((x) =>
                    {
                        var windowSelf = this.WindowSelf as FormAddPeriod;

                        IList selectedItems = windowSelf.dgTimes.SelectedItems;

                        if (selectedItems != null)
                        {
                            // Walking from the end keeps the remaining indices valid if the grid
                            // drops rows from SelectedItems as they leave the list; a null
                            // selection removes nothing.
                            for (int i = selectedItems.Count - 1; i >= 0; i--)
                            {
                                this.PeriodTimeInfoList.Remove(selectedItems[i] as PeriodTimeInfo);
                            }
                        }
                    });

                return this.removeTimeCommand;
            }
        }

        private RelayCommand addDateCommand;

        /// <summary>
        /// 增加有效日期
        /// </summary>
        public RelayCommand AddDateCommand
        {
            get
            {
                if (addDateCommand == null)
                    addDateCommand = new RelayCommand((x) =>
                    {
                        // Only one date range is kept; a second attempt shows a tip and changes
                        // nothing.
                        if (PeriodDateInfoList.Count > 0)
                        {
                            MessageBox.Show(ResourceUtil.GetResourceKey("SetPeriodInfoTip_3"));

                            return;
                        }

                        var windowSelf = this.WindowSelf as FormAddPeriod;

                        var model = new PeriodDateInfo()
                        {
                            StartDate = windowSelf.dpStartDate.Text,
                            EndDate = windowSelf.dpEndDate.Text
                        };

                        int startMin;
                        int endMin;

                        // Dates are compared as yyyyMMdd integers, e.g. 2024-01-31 becomes
                        // 20240131. An empty or unparseable date picker shows a tip instead.
                        DateTime startDate, endDate;
                        if (!DateTime.TryParse(model.StartDate, out startDate) || !DateTime.TryParse(model.EndDate, out endDate))
                        {
                            CommonUtil.ShowBox("FormAddPeriodTip_3");

                            return;
                        }
                        var startMinTemp = startDate.ToString(CommonConst.DateFormat_YMD2);
                        var endMinTemp = endDate.ToString(CommonConst.DateFormat_YMD2);

                        int.TryParse(startMinTemp, out startMin);
                        int.TryParse(endMinTemp, out endMin);

                        // Equal dates pass, so a one-day range is allowed; only a start after the
                        // end is refused.
                        if (startMin > endMin)
                        {
                            CommonUtil.ShowBox("SetPeriodInfoTip_5");

                            return;
                        }

                        // The guard above means the list is empty here, so Num is always 1 and the
                        // range is always added.
                        model.Num = periodDateInfoList.Count + 1;

                        if (periodDateInfoList.Count <= 0)
                        {
                            periodDateInfoList.Add(model);
                        }
                    });

                return this.addDateCommand;
            }
        }

        private RelayCommand removeDateCommand;

        /// <summary>
        /// 删除有效日期
        /// </summary>
        public RelayCommand RemoveDateCommand
        {
            get
            {
                if (removeDateCommand == null)
                    removeDateCommand = new RelayCommand((x) =>
                    {
                        var windowSelf = this.WindowSelf as FormAddPeriod;

                        IList selectedItems = windowSelf.dgDates.SelectedItems;

                        if (selectedItems != null)
                        {
                            // Same backward walk as for the time grid, for the same reason.
                            for (int i = selectedItems.Count - 1; i >= 0; i--)
                            {
                                this.PeriodDateInfoList.Remove(selectedItems[i] as PeriodDateInfo);
                            }
                        }
                    });

                return this.removeDateCommand;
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

        /// <summary>
        /// Validates the dialog and builds a new PeriodInfo rather than altering the one given
        /// through PeriodInfo; each failed check returns early and leaves the dialog open.
        /// </summary>
        private void OkHandle()
        {
            PeriodInfo tempModel = new PeriodInfo();

            var windowSelf = this.WindowSelf as FormAddPeriod;

            tempModel.SzName = windowSelf.txtPeriodName.Text.Trim();

            if (CommonUtil.IsNullOrEmpty(tempModel.SzName, "FormAddPeriodTip_1"))
                return;

            // The trimmed name may be at most 64 bytes in UTF-8, the size of the SDK's name field.
            if (Encoding.UTF8.GetByteCount(tempModel.SzName) > CommonConst.Len64)
            {
                CommonUtil.ShowBox("FormAddPeriodTip_4");

                return;
            }
                
            // Both combo boxes need a selection whose value parses as an integer; a null
            // SelectedValue throws here.
            tempModel.PeriodType = int.Parse(windowSelf.cbPeriodType.SelectedValue.ToString());

            tempModel.RecordType = int.Parse(windowSelf.cbRecordType.SelectedValue.ToString());

            tempModel.PeriodTimeInfos = new List<PeriodTimeInfo>();

            // The counts are taken from the same collections that are copied below, so they match
            // the lists. ToList makes new lists, so later edits to the dialog's collections do not
            // add or remove entries in the model.
            tempModel.TimeCount = this.PeriodTimeInfoList.Count;

            // At least one time segment is required, and below, one date range.
            if (this.PeriodTimeInfoList.Count > 0)
            {
                tempModel.PeriodTimeInfos = this.PeriodTimeInfoList.ToList();
            }
            else
            {
                CommonUtil.ShowBox("FormAddPeriodTip_2");

                return;
            }

            tempModel.EffectiveDateCount = this.PeriodDateInfoList.Count;

            tempModel.PeriodDateInfos = new List<PeriodDateInfo>();

            if (this.PeriodDateInfoList.Count > 0)
            {
                tempModel.PeriodDateInfos = this.PeriodDateInfoList.ToList();
            }
            else
            {
                CommonUtil.ShowBox("FormAddPeriodTip_3");

                return;
            }

            // When a period was supplied for editing, its U32TimeSecID is copied over; otherwise
            // the new model keeps its default ID.
            if (periodInfo != null && periodInfo.U32TimeSecID >= 0)
                tempModel.U32TimeSecID = periodInfo.U32TimeSecID;

            // SetPeriod decides whether the period is accepted; on false the dialog stays open
            // with its inputs.
            if (ucPeriodInfoView.SetPeriod(tempModel))
            {
                CancelHandle();
            }
        }

        private void CancelHandle()
        {
            this.WindowSelf.Close();
        }

        public Entity.PeriodInfo PeriodInfo { get => periodInfo; set => periodInfo = value; }
    }
}
