using DoorManageToolsClient.Util;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace DoorManageToolsClient
{
    /// <summary>
    /// UCCalendar.xaml 的交互逻辑
    /// </summary>
    public partial class UCCalendar : UserControl
    {
        private string currentYearMonth;

        private List<string> selectedDates = new List<string>();

        /// <summary>
        /// Keyed by "yyyy-MM", one entry per shown month, matching each child's Tag.
        /// </summary>
        private Dictionary<string, CalendarEx> calendarExDic = new Dictionary<string, CalendarEx>();

        public UCCalendar()
        {
            InitializeComponent();
            if (string.IsNullOrEmpty(currentYearMonth))
            {
                currentYearMonth = DateTime.Now.ToString(CommonConst.DateFormat_YM);
            }
            this.SetCurrentYearMonth(currentYearMonth);
        }

        private void AddCalendar(DateTime dateTime, int row, int column)
        {
            CalendarEx calendarEx = new CalendarEx();
            string yearMonth = dateTime.ToString(CommonConst.DateFormat_YM);
            calendarEx.SetCurrentYearMonth(yearMonth);
            calendarEx.Name = "ce" + yearMonth.Replace("-", "");
            calendarEx.Tag = yearMonth;
            calendarEx.SetValue(Grid.RowProperty, row);
            calendarEx.SetValue(Grid.ColumnProperty, column);
            calendarEx.HorizontalAlignment = HorizontalAlignment.Center;
            calendarEx.VerticalAlignment = VerticalAlignment.Center;
            calendarMain.Children.Add(calendarEx);
            calendarExDic.Add(yearMonth, calendarEx);
        }

        /// <summary>
        /// Rebuilt from the twelve months on every read, so it includes clicks made inside the
        /// child calendars.
        /// </summary>
        public List<string> SelectedDates
        {
            get
            {
                selectedDates.Clear();
                foreach (var item in calendarExDic.Values)
                {
                    selectedDates.AddRange(item.SelectedDates);
                }
                return selectedDates;
            }
        }

        /// <summary>
        /// Shows twelve months starting at yearMonth, row by row in a 3x4 grid. For example,
        /// "2024-11" covers November 2024 to October 2025.
        /// </summary>
        public void SetCurrentYearMonth(string yearMonth)
        {
            this.currentYearMonth = yearMonth;

            int index = 0;
            DateTime currentDay = DateTime.Parse(currentYearMonth + "-01");

            // Selections are cleared before the children are removed and replaced, so the new
            // months start empty.
            ClearSelectedDates();

            calendarMain.Children.Clear();
            calendarExDic.Clear();
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    AddCalendar(currentDay.AddMonths(index++), i, j);
                }
            }
        }

        /// <summary>
        /// Column numbers work as in CalendarEx.SelectWeekend, 0 for Monday through 6 for Sunday.
        /// </summary>
        public void SetWeekend(List<int> weeks)
        {
            foreach (var calendarExItem in calendarExDic.Values)
            {
                calendarExItem.SelectWeekend(weeks);
            }
        }

        public void SetHoliday(List<string> dates)
        {
            selectedDates = dates;
            foreach (string keyItem in calendarExDic.Keys)
            {
                var item = calendarExDic[keyItem];
                // Matches by the "yyyy-MM" prefix, so dates outside the twelve shown months are
                // ignored. Each month receives its own list, possibly empty, which replaces its
                // selection.
                var selectList = selectedDates.Where(x => x.StartsWith(item.Tag.ToString()));
                if (selectList != null)
                {
                    item.SelectHolidays(selectList.ToList());
                }
            }
        }
        

        public void ClearSelectedDates()
        {
            foreach (var calendarExItem in calendarExDic.Values)
            {
                calendarExItem.ClearSelectedDates();
            }
        }

    }
}
