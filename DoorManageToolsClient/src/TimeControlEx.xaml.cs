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
            if (string.IsNullOrEmpty(sdate) || sdate.Equals("00:00:00")
                 || string.IsNullOrEmpty(edate) || edate.Equals("00:00:00"))
            {
                SetStartEndTime(System.DateTime.Now.ToString("HH:mm:ss"), System.DateTime.Now.ToString("HH:mm:ss"));
            }
        }

    }
}
