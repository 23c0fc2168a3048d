/*
 * Holds the minimum, maximum and current value of a progress display; each setter raises a change
 * notification under the property's own name so bound controls update.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient
{
    public class ShowProgressViewModel : ViewModelBase
    {
        /// <summary>
        /// 主窗口
        /// </summary>
        public System.Windows.Window WindowSelf { get; set; }

        /// <summary>
        /// Defaults give a range of 0 to 100; the setters store values as given, without checking
        /// them against each other.
        /// </summary>
        private int max = 100;

        public int Max
        {
            get { return max; }
            set
            {
                max = value;

                OnPropertyChanged("Max");
            }
        }

        private int min = 0;

        public int Min
        {
            get { return min; }
            set
            {
                min = value;

                OnPropertyChanged("Min");
            }
        }

        private int progressNum = 0;

        public int ProgressNum
        {
            get { return progressNum; }
            set
            {
                progressNum = value;

                OnPropertyChanged("ProgressNum");
            }
        }
        private void CancelHandle()
        {
            this.WindowSelf.Close();
        }
    }
}
