/*
 * Keeps the main window's device list in a static ObservableCollection that is filled at
 * construction from a JSON file in the application folder. SearchDeviceViewModel adds to the same
 * collection when its dialog is confirmed. Adding a row opens the search dialog modally and
 * refreshes the grid once it closes. Removing deletes the checked rows from both the collection
 * and the file, matching them by Id. Each new MainViewModel replaces the static collection with an
 * empty one before loading, so anything holding the earlier instance keeps that old one.
 */
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DoorManageToolsClient
{
    /// <summary>
    /// 主窗口的VM
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        #region Private Member
        // 设备信息文件
        private static string jsonFile = PathUtil.AppPath + "deviceInfos.json";
        private MainWindow mainWindow;
        private FormSearchDevice formSearchDevice;
        private static ObservableCollection<DeviceInfo> deviceInfoList;
        #endregion

        #region Constructor
        public MainViewModel(MainWindow window)
        {
            this.mainWindow = window;
            // Created before InitData because InitData adds the loaded devices to it through the
            // static property.
            deviceInfoList = new ObservableCollection<DeviceInfo>();
            InitData();
        }

        private void InitData()
        {
            // When the file does not exist the list stays empty. Content that deserializes to null
            // is skipped by the check below, while malformed JSON makes Newtonsoft throw out of
            // the constructor.
            if (File.Exists(JsonFile))
            {
                string deviceJson = FileUtil.ReadFileToUTF8(JsonFile);
                List<DeviceInfo> dInfos = null;

                dInfos = JsonConvert.DeserializeObject<List<DeviceInfo>>(deviceJson);
                if (dInfos != null)
                {
                    foreach (DeviceInfo item in dInfos)
                    {
                        // Every loaded device gets the same icon path whatever the file held, the
                        // same value OkHandle sets on newly added devices.
                        item.ImgProperty = "pack://application:,,,/DoorManageToolsClient;component/Themes/Images/property.png";
                        MainViewModel.DeviceInfoList.Add(item);
                    }
                }
            }
        }
        #endregion

        #region Public Member
        public static ObservableCollection<DeviceInfo> DeviceInfoList
        {
            get
            {
                return deviceInfoList;
            }
        }

        private RelayCommand addDeviceCommand;
        /// <summary>
        /// 添加设备行
        /// </summary>
        public System.Windows.Input.ICommand AddDeviceCommand
        {
            get
            {
                if (addDeviceCommand == null)
                {
                    addDeviceCommand = new RelayCommand((x) =>
                    {
                        AddRow();
                    });
                }
                return addDeviceCommand;
            }
        }

        private RelayCommand removeRowCommand;
        /// <summary>
        /// 移除设备行
        /// </summary>
        public System.Windows.Input.ICommand RemoveRowCommand
        {
            get
            {
                if (removeRowCommand == null)
                {
                    removeRowCommand = new RelayCommand((x) =>
                    {
                        RemoveRow();
                    });
                }
                return removeRowCommand;
            }
        }

        /// <summary>
        /// 文件路径
        /// </summary>
        public static string JsonFile
        {
            get
            {
                return jsonFile;
            }
        }

        #endregion

        #region MethodAndFunction
        private void AddRow()
        {
            formSearchDevice = new FormSearchDevice();
            formSearchDevice.ShowDialog();
            // A kept row whose device was logged in from the dialog shows its new state.
            mainWindow.dgDevices.Items.Refresh();
        }

        /// <summary>
        /// Rows are picked by IsChecked, not by grid selection. Each query is copied to a list
        /// before removing, because removing from a collection while its Where query is still being
        /// enumerated would throw. The file's entries are separate objects from the in-memory rows,
        /// so they are matched by Id. For example, checked rows A and B against a file holding A, A
        /// and C leave only C in the file.
        /// </summary>
        private void RemoveRow()
        {
            IEnumerable<DeviceInfo> deviceInfos = deviceInfoList.Where(x => x.IsChecked == true);
            if(deviceInfos != null && deviceInfos.Count() > 0)
            {
                List<DeviceInfo> list = FileUtil.GetDeviceInfos(JsonFile);
                List<DeviceInfo> devices = deviceInfos.ToList();
                for (int i = 0; i < devices.Count(); i++)
                {
                    IEnumerable<DeviceInfo> deviceInfoTemp = list.Where(x => x.Id.Equals(devices[i].Id));
                    deviceInfoList.Remove(devices[i]);
                    if (deviceInfoTemp != null)
                    {
                        List<DeviceInfo> selectList = deviceInfoTemp.ToList();
                        for (int j = 0; j < selectList.Count; j++)
                        {
                            list.Remove(selectList[j]);
                        }
                    }
                }
                // The file is rewritten once, after every checked row has been handled.
                FileUtil.WriteFile(JsonFile, list);
            }
            else
            {
                // 无法获取设备信息
                CommonUtil.ShowBox("CommonTip_1", "");
            }
        }
        #endregion

        /// <summary>
        /// Each entry whose Id matches sourceDevice is removed and destDevice is inserted at the
        /// same index, so the row keeps its place in the grid. If two entries share the Id, both
        /// become the same destDevice object. The file is then written from the whole collection,
        /// even when nothing matched.
        /// </summary>
        public static void ReplaceDeviceInfo(DeviceInfo sourceDevice, DeviceInfo destDevice)
        {
            IEnumerable<DeviceInfo> deviceInfos = DeviceInfoList.Where(x => x.Id.Equals(sourceDevice.Id));
            if(deviceInfos != null)
            {
                List<DeviceInfo> list = deviceInfos.ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    int index = DeviceInfoList.IndexOf(list[i]);
                    DeviceInfoList.Remove(list[i]);
                    DeviceInfoList.Insert(index, destDevice);
                }
                FileUtil.WriteFile(JsonFile, DeviceInfoList);
            }
        }
    }
}
