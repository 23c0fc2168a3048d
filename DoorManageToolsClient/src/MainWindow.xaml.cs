using DoorManageToolsClient.Control;
using DoorManageToolsClient.Util;
using netsdk;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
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
        private readonly GPNPSDK.ALVEREN_SDK_EVENT_CALLBACK eventCallback;

        /// <summary>
        /// 设备属性面板, one per logged-in device ID, built after its login. Keyed by ID because
        /// LoginUtil may hold another DeviceInfo object for the device than the grid row.
        /// </summary>
        private readonly Dictionary<string, UcDeviceProperty> devicePanels = new Dictionary<string, UcDeviceProperty>();

        public MainWindow()
        {
            InitializeComponent();
            WindowUtil.MainWindow = this;
            this.DataContext = new MainViewModel(this);
            dgDevices.ItemsSource = MainViewModel.DeviceInfoList;

            messageCallback = MessageCallback;
            GPNPSDK.ALVEREN_SDK_SetMessageCallback(messageCallback, IntPtr.Zero);
            eventCallback = EventCallback;
            GPNPSDK.ALVEREN_SDK_SetEventCallback(eventCallback, IntPtr.Zero);
            dgDevices.SelectionChanged += (sender, e) => ShowPanel(dgDevices.SelectedItem as DeviceInfo);
        }

        /// <summary>
        /// An access event goes, on the UI thread, to the live records of its device's panel.
        /// </summary>
        private void EventCallback(IntPtr hUserID, GPNPSDKEvent.EN_ALVEREN_EVENT_TYPE s32EventType, IntPtr pEventData, int s32DataLen, IntPtr pUser)
        {
            if (s32EventType != GPNPSDKEvent.EN_ALVEREN_EVENT_TYPE.EN_ALVEREN_EVENT_ACCESS || s32DataLen < GPNPSDK.ALVEREN_EVENT_DATA_SIZE)
            {
                return;
            }
            // The payload is copied now; the SDK owns pEventData only during this call.
            GPNPSDKEvent.ST_ALVEREN_EVENT_ACCESS access = Marshal.PtrToStructure<GPNPSDKEvent.ST_ALVEREN_EVENT_ACCESS>(pEventData);
            Dispatcher.BeginInvoke(new Action(() =>
            {
                DeviceInfo device = LoginUtil.GetLoginDeviceInfo(hUserID);
                if (device != null && devicePanels.TryGetValue(device.Id, out UcDeviceProperty panel))
                {
                    (panel.ucOpenRecord.DataContext as UcOpenRecordViewModel).AddOpenRecord(access, device.Ip);
                }
            }));
        }

        /// <summary>
        /// Shows the panel of the device, or none when it has no panel.
        /// </summary>
        private void ShowPanel(DeviceInfo device)
        {
            ccDeviceProperty.Content = device?.Id != null && devicePanels.TryGetValue(device.Id, out UcDeviceProperty panel) ? panel : null;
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
            if (id != null && devicePanels.TryGetValue(id, out UcDeviceProperty panel))
            {
                panel.ucMonitorVideoViewModel.CloseVideo();
                devicePanels.Remove(id);
                if (ccDeviceProperty.Content == panel)
                {
                    ccDeviceProperty.Content = null;
                }
            }
            LoginUtil.DelLoginId(hUserID, isPassive);
            if (device != null)
            {
                // DelLoginId marks the cached instance with Id "0000"; the row keeps its own Id so
                // it still matches its saved entry.
                device.Id = id;
            }
            dgDevices.Items.Refresh();
        }

        private void BtnLogin_Click(object sender, RoutedEventArgs e)
        {
            DeviceInfo device = (DeviceInfo)((FrameworkElement)sender).DataContext;
            // A device already logged in (from the search dialog) only gets its panel.
            if (device.IsOnline || LoginUtil.LoginDevice(device))
            {
                if (!devicePanels.ContainsKey(device.Id))
                {
                    devicePanels[device.Id] = new UcDeviceProperty(device);
                }
                dgDevices.Items.Refresh();
                dgDevices.SelectedItem = device;
                ShowPanel(device);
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
