/*
 * Holds a start and an end TimeControl under a TimeControlExViewModel and passes time reads and
 * writes through to them.
 */
using DoorManageToolsClient.Util;
using System;

namespace DoorManageToolsClient
{
    public partial class TimeControlEx : System.Windows.Controls.UserControl
    {
        public TimeControlEx()
        {
            InitializeComponent();
            DataContext = new TimeControlExViewModel();
        }

        public string GetStartTime()
        {
            return this.tcStartTime.GetTimeText();
        }
        public string GetEndTime()
        {
            return this.tcEndTime.GetTimeText();
        }

        public void SetStartEndTime(string startTime, string endTime)
        {
            this.tcStartTime.SetTimeText(startTime);
            this.tcEndTime.SetTimeText(endTime);
        }
       
        public void InitTime()
        {
            string sdate = GetStartTime();
            string edate = GetEndTime();
            // If either time is empty or equals CommonConst.TimeInit, both are reset to the
            // current time, so a valid start time with an unset end is overwritten too.
            if (string.IsNullOrEmpty(sdate) || sdate.Equals(CommonConst.TimeInit)
                 || string.IsNullOrEmpty(edate) || edate.Equals(CommonConst.TimeInit))
            {
                SetStartEndTime(System.DateTime.Now.ToString(CommonConst.TimeFormat_HMS), System.DateTime.Now.ToString(CommonConst.TimeFormat_HMS));
            }
        }

    }
}
