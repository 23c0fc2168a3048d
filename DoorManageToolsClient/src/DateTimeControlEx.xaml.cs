/*
 * Pairs a start and an end DateTimeControl under one TimeControlExViewModel DataContext and
 * forwards every read and write to them. The combined getters join a child's date text and time
 * text with one space, so an empty date gives a string that starts with a space.
 */
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient
{
    public partial class DateTimeControlEx : System.Windows.Controls.UserControl
    {
        public DateTimeControlEx()
        {
            InitializeComponent();
            DataContext = new TimeControlExViewModel();
        }

        public string GetStartDateTime()
        {
            return GetStartDate() + " " + GetStartTime();
        }
        public string GetEndDateTime()
        {
            return GetEndDate() + " " + GetEndTime();
        }
        public string GetStartDate()
        {
            return this.tcStartTime.GetDateText();
        }
        public string GetStartTime()
        {
            return this.tcStartTime.GetTimeText();
        }
        public string GetEndDate()
        {
            return this.tcEndTime.GetDateText();
        }
        public string GetEndTime()
        {
            return this.tcEndTime.GetTimeText();
        }

        /// <summary>
        /// An empty date leaves the picker unchanged, and an empty time falls back to TimeInit.
        /// </summary>
        public void SetStartDateTime(string startDate,string startTime)
        {
            this.tcStartTime.SetDateTimeText(startDate, startTime);
        }
        public void SetEndDateTime(string endDate, string endTime)
        {
            this.tcEndTime.SetDateTimeText(endDate, endTime);
        }

    }

}
