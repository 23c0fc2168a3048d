using DoorManageToolsClient.Util;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Linq;
using System;

namespace DoorManageToolsClient
{
    /// <summary>
    /// CalendarEx.xaml 的交互逻辑
    /// </summary>
    public partial class CalendarEx : UserControl
    {
        /// <summary>
        /// Always in "yyyy-MM" form. The title and every button tag are built from it.
        /// </summary>
        private string currentYearMonth;

        /// <summary>
        /// Holds dates as "yyyy-MM-dd", the same form as the button tags, in the order they were
        /// clicked.
        /// </summary>
        private List<string> selectedDates = new List<string>();

        /// <summary>
        /// Keyed by day text, "1" to "31". Add throws on a repeated key, so this must be cleared
        /// before a month is rebuilt.
        /// </summary>
        private Dictionary<string, Button> buttonDic = new Dictionary<string, Button>();

        public CalendarEx()
        {
            InitializeComponent();
            // A new control has no month yet, so it opens on the current month.
            if (string.IsNullOrEmpty(currentYearMonth))
            {
                currentYearMonth = DateTime.Now.ToString(CommonConst.DateFormat_YM);
            }
            this.SetCurrentYearMonth(currentYearMonth);
        }

        public List<string> SelectedDates
        {
            get
            {
                return selectedDates;
            }
            set
            {
                selectedDates = value;
            }
        }

        private void AddTextBlock()
        {
            SetTextBlock(ResourceUtil.GetResourceKey("UcPeriodInfo.Week.Header1"), 0, 0);
            SetTextBlock(ResourceUtil.GetResourceKey("UcPeriodInfo.Week.Header2"), 0, 1);
            SetTextBlock(ResourceUtil.GetResourceKey("UcPeriodInfo.Week.Header3"), 0, 2);
            SetTextBlock(ResourceUtil.GetResourceKey("UcPeriodInfo.Week.Header4"), 0, 3);
            SetTextBlock(ResourceUtil.GetResourceKey("UcPeriodInfo.Week.Header5"), 0, 4);
            SetTextBlock(ResourceUtil.GetResourceKey("UcPeriodInfo.Week.Header6"), 0, 5);
            SetTextBlock(ResourceUtil.GetResourceKey("UcPeriodInfo.Week.Header7"), 0, 6);
        }

        private void SetTextBlock(string text, int row, int column)
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Text = text;
            textBlock.SetValue(Grid.RowProperty, row);
            textBlock.SetValue(Grid.ColumnProperty, column);
            textBlock.FontSize = 14;
            PART_MonthView.Children.Add(textBlock);
        }

        private void SetButton(string text, int row, int column)
        {
            var button = new Button();
            button.Content = text;
            button.FontSize = 13;
            button.SetValue(Grid.RowProperty, row);
            button.SetValue(Grid.ColumnProperty, column);
            button.Margin = new Thickness(1, 1, 0, 0);
            // The tag holds the full date. For example, day "5" in "2024-03" gives "2024-03-05".
            // This means currentYearMonth must be set before the buttons are created.
            button.Tag = currentYearMonth + "-" + text.PadLeft(2, '0');
            button.Click += Button_Click;
            buttonDic.Add(text, button);
            PART_MonthView.Children.Add(button);
        }

        /// <summary>
        /// Toggles one date. Code also calls this with a null event argument, so e must not be
        /// used.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button buttonClick = sender as Button;
            string dateString = buttonClick.Tag.ToString();
            if (selectedDates.Contains(dateString))
            {
                selectedDates.Remove(dateString);
                buttonClick.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#4079C4"));
            }
            else
            {
                selectedDates.Add(dateString);
                buttonClick.BorderBrush = Brushes.Red;
                buttonClick.BorderThickness = new Thickness(1);
            }
        }

        /// <summary>
        /// Toggles every button whose date is in the list, so a date that is already selected
        /// becomes deselected. A null list means the current selection, which clears it.
        /// </summary>
        private void SelectButton(List<string> dates)
        {
            if (dates == null)
            {
                dates = selectedDates;
            }
            foreach (var buttonItem in buttonDic.Values)
            {
                string itemText = buttonItem.Tag.ToString();
                if (dates.Contains(itemText))
                {
                    Button_Click(buttonItem, null);
                }
            }
        }

        public void SetCurrentYearMonth(string yearMonth)
        {
            this.currentYearMonth = yearMonth;
            string[] yearMonthArray = currentYearMonth.Split('-');
            if (yearMonthArray != null && yearMonthArray.Length > 1)
            {
                this.tbYearMonth.Text = yearMonthArray[0] + (WindowBaseEx.CurLang.Equals("zh_Hans") ? ResourceUtil.GetResourceKey("FormAddHoliday.cbYear") : "/") + yearMonthArray[1] + (WindowBaseEx.CurLang.Equals("zh_Hans") ? ResourceUtil.GetResourceKey("FormAddHoliday.cbMonth") : "");
                int month = 0, year = 0;
                int.TryParse(yearMonthArray[1], out month);
                int.TryParse(yearMonthArray[0], out year);
                
                if (month > 0)
                {
                    PART_MonthView.Children.Clear();
                    buttonDic.Clear();
                    AddTextBlock();

                    int numDays = DateTime.DaysInMonth(year, month);
                    DateTime firstDayOfMonth = DateTime.Parse(currentYearMonth + "-01");
                    // Columns run Monday to Sunday. Monday (DayOfWeek 1) maps to column 0, and
                    // Sunday (0) maps to the last column, 6.
                    int firstWeekDay = (int)firstDayOfMonth.DayOfWeek;
                    int currentRow = 1;
                    int currentCol = 0;
                    if (firstWeekDay > 0)//周日为0,周一为1...
                    {
                        currentCol = firstWeekDay - 1;
                    }
                    else
                    {
                        currentCol = PART_MonthView.ColumnDefinitions.Count - 1;
                    }

                    // Row 0 holds the headers. Six rows of days are enough: a 31-day month
                    // starting on Sunday ends in row 6.
                    for (int i = 1; i <= numDays; i++)
                    {
                        SetButton(i + "", currentRow, currentCol++);
                        if (currentCol > 6)
                        {
                            currentRow++;
                            currentCol = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The numbers are grid columns, 0 for Monday through 6 for Sunday. This only adds dates
        /// and never removes them. Dates already selected are skipped so the toggle does not undo
        /// them.
        /// </summary>
        public void SelectWeekend(List<int> weeks)
        {
            foreach (var buttonItem in buttonDic.Values)
            {
                string itemText = buttonItem.Tag.ToString();
                int column = (int)buttonItem.GetValue(Grid.ColumnProperty);
                if (weeks.Contains(column))
                {
                    if (!selectedDates.Contains(itemText))
                    {
                        Button_Click(buttonItem, null);
                    }
                }
            }

        }

        /// <summary>
        /// Replaces this month's selection. Clearing first matters because SelectButton toggles.
        /// Clearing the list also drops dates that have no button.
        /// </summary>
        public void SelectHolidays(List<string> dates)
        {
            ClearSelectedDates();
            selectedDates.Clear();
            SelectButton(dates);
        }

        public void ClearSelectedDates()
        {
            if (selectedDates.Count <= 0)
            {
                return;
            }
            SelectButton(null);
        }
    }
}
