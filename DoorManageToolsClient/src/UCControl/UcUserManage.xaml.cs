/*
 * Hosts the user list page. The view model gets the pager's view model, and LoadData queries with
 * this control. The select-all box selects or clears every row of dgSearchPersons.
 */
using DoorManageToolsClient.Util;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient.UCControl
{
    /// <summary>
    /// UcUserManage.xaml 的交互逻辑
    /// </summary>
    public partial class UcUserManage : UserControl
    {
        UcUserManageViewModel viewModel;

        public UcUserManage()
        {
            InitializeComponent();
            // ucPage exists only after InitializeComponent, and if its DataContext is not a
            // UcPageViewModel, UcPageVM is null.
            viewModel = new UcUserManageViewModel() { UcPageVM = ucPage.DataContext as UcPageViewModel };

            this.DataContext = viewModel;
            this.Loaded += UcUserManage_Loaded;
        }

        private void UcUserManage_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void LoadData() 
        {
            viewModel.QueryInfos(this);
        }

        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            dgSearchPersons.SelectAll();
        }

        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            dgSearchPersons.UnselectAll();
        }
    }
}
