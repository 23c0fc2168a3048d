/*
 * Time-only counterpart of the date-time control: hour, minute and second boxes with up and down
 * buttons that step the part the TimeControlViewModel marks as focused, wrapping at 24 or 60. On
 * load, an empty hour box causes all three boxes to receive the current time formatted with
 * TimeFormat_HMS. GetTimeText returns the parts zero-padded to two digits.
 */
using DoorManageToolsClient.Util;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient
{
    public partial class TimeControl : System.Windows.Controls.UserControl
    {
        const char zero = '0';//获得'0'字符  
        public TimeControl()
        {
            InitializeComponent();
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
        /// With no focus flag set, the hour box is stepped. Text that fails to parse counts as 0,
        /// so "ab" stepped up becomes 1, then (1+24)%24 = 1, shown as "01".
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
            // For example, seconds "59" stepped up gives 60, then (60+60)%60 = 0, shown as "00".
            num = (num + range) % range;
            strTime = (num < 10) ? ("0" + num.ToString()) : num.ToString();
            tb.Text = strTime;
        }

        private void TimeControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Only an empty hour box triggers this, so a time set earlier through SetTimeText is
            // kept.
            if (string.IsNullOrEmpty(this.txtHour.Text))
            {
                string time=System.DateTime.Now.ToString(CommonConst.TimeFormat_HMS);

                SetCtrlTime(time);
            }
        }
        public string GetTimeText()
        {
            // Each part is padded on the left, so boxes holding "5", "7" and nothing give
            // "05:07:00".
            string strTime = this.txtHour.Text.Trim().PadLeft(2, zero)+ ":"
                + this.txtMin.Text.Trim().PadLeft(2, zero) + ":"
                 + this.txtSec.Text.Trim().PadLeft(2, zero);
           
            return strTime;
        }

        public void SetTimeText(string time)
        {
            SetCtrlTime(time);
        
        }
        private void SetCtrlTime(string time)
        {
            // time needs at least three colon-separated parts; after the boxes are filled, focus
            // moves to the hour box.
            string[] str = time.Split(":".ToCharArray());
            this.txtHour.Text = str[0];
            this.txtMin.Text = str[1];
            this.txtSec.Text = str[2];
            this.txtHour.Focus();
        }
    
    }

}
