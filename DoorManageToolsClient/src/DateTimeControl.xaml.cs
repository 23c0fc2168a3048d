/*
 * Provides a date picker plus hour, minute and second text boxes, with up and down buttons that
 * step whichever part the TimeControlViewModel in the DataContext marks as focused, wrapping at
 * that part's limit. On load it fills empty fields with today's date and CommonConst.TimeInit.
 * Callers read back the date text and the colon-joined time, and push new values in through
 * SetDateTimeText, which shares the load path's parsing.
 */
using DoorManageToolsClient.Util;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient
{
    public partial class DateTimeControl : System.Windows.Controls.UserControl
    {
        public DateTimeControl()
        {
            InitializeComponent();
            // Initialization waits for Loaded, so values the owner set before the control was
            // shown are kept, because InitTime only fills fields that are still empty.
            this.Loaded += new RoutedEventHandler(TimeControl_Loaded);
        }
      
        private void BtnDown_Click(object sender, RoutedEventArgs e)
        {
            SetTime(false);
        }

        private void BtnUp_Click(object sender, RoutedEventArgs e)
        {
            SetTime(true);
        }
        /// <summary>
        /// The DataContext must be a TimeControlViewModel; with none of its three focus flags set,
        /// the hour box is stepped. One leading zero is removed before parsing, and text that fails
        /// to parse counts as 0.
        /// </summary>
        private void SetTime(bool isUp)
        {
            TimeControlViewModel obj = this.DataContext as TimeControlViewModel;
            TextBox tb = txtHour;
            string strTime = "";
            if (obj.IsPart1Focused)
            {
                txtHour.SelectAll();
                strTime = txtHour.Text.Trim();
            }
            else if (obj.IsPart2Focused)
            {
                txtMin.SelectAll();
                strTime = txtMin.Text.Trim();
                tb = txtMin;
            }
            else if (obj.IsPart3Focused)
            {
                txtSec.SelectAll();
                strTime = txtSec.Text.Trim();
                tb = txtSec;
            }
            else
            {
                txtHour.SelectAll();
                strTime = txtHour.Text.Trim();
            }
            if (strTime.StartsWith("0"))
            {
                strTime = strTime.Substring(1);
            }
            int num = 0;
            Int32.TryParse(strTime, out num);
            if (isUp)
            {
                num++;
            }
            else
            {
                num--;
            }
            // Hours wrap within 00-23, minutes and seconds within 00-59.
            int range = (tb == txtHour) ? 24 : 60;
            // Adding range before the modulo turns a step below zero into the top value: minutes
            // "00" down gives -1, then (-1+60)%60 = 59; hours "23" up gives 24, then (24+24)%24 =
            // 0, shown as "00".
            num = (num + range) % range;
            strTime = (num < 10) ? ("0" + num.ToString()) : num.ToString();
            tb.Text = strTime;
        }

        private void TimeControl_Loaded(object sender, RoutedEventArgs e)
        {
            InitTime();
        }
       
        private void InitTime()
        {
            // sdate stays empty when the picker already shows a date, and SetCtrlDateTime then
            // leaves the date alone.
            string sdate="";
            if (String.IsNullOrEmpty(this.dpDate.Text))
            {
                sdate=System.DateTime.Now.ToString(CommonConst.DateFormat_YMD);

            }
            if (string.IsNullOrEmpty(this.txtHour.Text))
            {
                SetCtrlDateTime(sdate,CommonConst.TimeInit);
            }
        }

        public string GetDateText()
        {
            return this.dpDate.Text;
        }

        public string GetTimeText()
        {
            string strTime = this.txtHour.Text.Trim() + ":"
                + this.txtMin.Text.Trim() + ":"
                 + this.txtSec.Text.Trim();
            // Only all three boxes empty yields "::" and falls back to TimeInit; partly filled
            // boxes come back as typed, e.g. "5::".
            if (strTime.Equals("::") || string.IsNullOrEmpty(strTime))
            {
                strTime = CommonConst.TimeInit;
            }
            return strTime;
        }

        public void SetDateTimeText(string date, string time)
        {
            SetCtrlDateTime(date, time);
        }

        private void SetCtrlDateTime(string date, string time)
        {
            if (!string.IsNullOrEmpty(date))
            {
                this.dpDate.SelectedDate=DateTime.Parse(date);
            }
            if (string.IsNullOrEmpty(time))
            {
                time = CommonConst.TimeInit;
            }
            // time needs at least three colon-separated parts, which go into the boxes unpadded;
            // focus then moves to the date picker.
            string[] str = time.Split(":".ToCharArray());
            this.txtHour.Text = str[0];
            this.txtMin.Text = str[1];
            this.txtSec.Text = str[2];
            this.dpDate.Focus();
        }

    }

}
