/*
 * Hosts the period list page. The view model gets this control, and LoadData runs its search when
 * the device property view selects the tab. The select-all box selects or clears every row of
 * dgTimes.
 */
using DoorManageToolsClient.Util;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient.UCControl
{
    /// <summary>
    /// UcPeriodInfo.xaml 的交互逻辑
    /// </summary>
    public partial class UcPeriodInfo : UserControl
    {
        UcPeriodInfoViewModel viewModel;

        public UcPeriodInfo()
        {
            InitializeComponent();
            viewModel = new UcPeriodInfoViewModel(this);

            this.DataContext = viewModel;
            this.Loaded += UcPeriodInfo_Loaded;
        }

        private void UcPeriodInfo_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void LoadData()
        {
            viewModel.SearchPeriodInfos();
        }

        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            dgTimes.SelectAll();
        }

        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking clears all rows, including rows picked by hand.
            dgTimes.UnselectAll();
        }
    }
}
