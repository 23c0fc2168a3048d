/*
 * Hosts the record list page. The constructor gives the view model the pager's view model and
 * presets the date range, and the device property view calls LoadData to run the query.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient.UCControl
{
    /// <summary>
    /// UcOpenRecord.xaml 的交互逻辑
    /// </summary>
    public partial class UcOpenRecord : UserControl
    {
        UcOpenRecordViewModel viewModel;

        public UcOpenRecord()
        {
            InitializeComponent();

            viewModel = new UcOpenRecordViewModel() { UcPageVM = ucPage.DataContext as UcPageViewModel };

            this.DataContext = viewModel;
            this.Loaded += UcOpenRecord_Loaded;

            // The range defaults to today through tomorrow, dates only, with empty time parts.
            dtcDate.SetStartDateTime(DateTime.Now.ToString(CommonConst.DateFormat_YMD), "");
            dtcDate.SetEndDateTime((DateTime.Now.AddDays(1)).ToString(CommonConst.DateFormat_YMD), "");
        }

        private void UcOpenRecord_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void LoadData() 
        {
            viewModel.QueryInfos(this);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Each row's button carries its OpenRecordInfo as DataContext. A record with no small
            // image shows a tip by resource key instead of opening an empty dialog.
            var obj = (sender as Button).DataContext as OpenRecordInfo;
            if (obj.SzSmallImage == null)
            {
                CommonUtil.ShowBox("UcOpenRecordTip_9");
                return;
            }
            FormShowImage form = new FormShowImage(obj.SzSmallImage);
            form.ShowDialog();
        }
    }
}
