using DoorManageToolsClient.Util;
using netsdk;
using System;
using System.Windows;

namespace DoorManageToolsClient
{
    /// <summary>
    /// 主窗口: the saved device list
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Held in a field so the delegate stays alive while the SDK holds its pointer.
        /// </summary>
        private readonly GPNPSDK.ALVEREN_SDK_MESSAGE_CALLBACK messageCallback;

        public MainWindow()
        {
            InitializeComponent();
            WindowUtil.MainWindow = this;
            this.DataContext = new MainViewModel(this);
            dgDevices.ItemsSource = MainViewModel.DeviceInfoList;

            messageCallback = MessageCallback;
            GPNPSDK.ALVEREN_SDK_SetMessageCallback(messageCallback, IntPtr.Zero);
        }

        /// <summary>
        /// A broken link logs the device out passively, on the UI thread.
        /// </summary>
        private void MessageCallback(IntPtr hUserID, GPNPSDK.EN_ALVEREN_SDK_MESSAGE_TYPE s32MsgType, IntPtr pMsgData, int s32DataLen, IntPtr pUser)
        {
            if (s32MsgType == GPNPSDK.EN_ALVEREN_SDK_MESSAGE_TYPE.ALVEREN_SDK_MESSAGE_SOCKET)
            {
                Dispatcher.BeginInvoke(new Action(() => DeviceOffline(hUserID, true)));
            }
        }

        /// <summary>
        /// Logs the handle out (the SDK logout is skipped when isPassive) and shows its row offline.
        /// </summary>
        public void DeviceOffline(IntPtr hUserID, bool isPassive)
        {
            DeviceInfo device = LoginUtil.GetLoginDeviceInfo(hUserID);
            string id = device?.Id;
            LoginUtil.DelLoginId(hUserID, isPassive);
            if (device != null)
            {
                // DelLoginId marks the cached instance with Id "0000"; the row keeps its own Id so
                // it still matches its saved entry.
                device.Id = id;
                device.IsOnline = false;
            }
            dgDevices.Items.Refresh();
        }

        private void BtnLogin_Click(object sender, RoutedEventArgs e)
        {
            DeviceInfo device = (DeviceInfo)((FrameworkElement)sender).DataContext;
            if (LoginUtil.GetLoginId(device.Id) == IntPtr.Zero && LoginUtil.LoginDevice(device))
            {
                device.IsOnline = true;
                dgDevices.Items.Refresh();
            }
        }

        private void BtnLogout_Click(object sender, RoutedEventArgs e)
        {
            DeviceInfo device = (DeviceInfo)((FrameworkElement)sender).DataContext;
            IntPtr hUserID = LoginUtil.GetLoginId(device.Id);
            if (hUserID != IntPtr.Zero)
            {
                DeviceOffline(hUserID, false);
            }
        }

        private void BtnProperty_Click(object sender, RoutedEventArgs e)
        {
            DeviceInfo device = (DeviceInfo)((FrameworkElement)sender).DataContext;
            new FormDeviceProperty(device).ShowDialog();
        }
    }
}
