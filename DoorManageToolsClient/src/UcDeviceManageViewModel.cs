/*
 * Loads a device's access-control settings over HTTP into the controls of a UcDeviceManage view,
 * lets the user edit them and a list of time sections, and posts the result back.
 * OnCmdGetAccessParam fetches a DeviceManageInfoRes, stores it in deviceManageInfoRes and copies
 * each field to a control through SetDeviceParam. OnCmdSetAccessParam validates texts and images,
 * builds a put request through GetDeviceParam, posts it and refetches on success. The stored
 * response is shared state: the save path compares the current image boxes with its old image
 * paths to decide whether to send each image again or keep it. Time sections live in
 * TimeScheduleInfoList, which the add command caps at three entries.
 */
using System;
using System.Linq;
using DoorManageToolsClient.UCControl;
using System.Windows.Input;
using DoorManageToolsClient.Util;
using DoorManageToolsClient.Entity;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using System.Windows;
using System.Runtime.Remoting.Messaging;
using static netsdk.GPNPSDKFaceAccess;

namespace DoorManageToolsClient
{
    /// <summary>
    /// Holds a reference to the view and reads and writes its named controls directly. The
    /// time-section list is also exposed as a property so the grid can show it.
    /// </summary>
    class UcDeviceManageViewModel : ViewModelBase
    {
        private static readonly string jpgFilter = "";
        private static readonly string jpgExt = "*";
        /// <summary>
        /// Target device. It supplies the IP for the URLs and the account and password for the save
        /// request. Both the fetch and the save read it, so it must be set through DevInfo before
        /// either command runs.
        /// </summary>
        private DeviceInfo deviceInfo;
        private TimeScheduleInfo timeScheduleInfo;
        /// <summary>
        /// Last response whose check passed, and null until then. It is replaced only after
        /// CheckHttpReqResult accepts a new result, so a failed refetch keeps the previous one.
        /// </summary>
        private DeviceManageInfoRes deviceManageInfoRes;
        private UcDeviceManage deviceManage;

        /// <summary>
        /// Rows of the schedule grid. SetDeviceParam replaces its contents from the device, and
        /// GetDeviceParam sends it back in list order.
        /// </summary>
        private ObservableCollection<TimeScheduleInfo> timeScheduleInfoList;
        private RelayCommand onTimeScheduleAdd;
        private RelayCommand onTimeScheduleDelete;
        private RelayCommand onGetAccessParam;
        private RelayCommand onSetAccessParam;
        private RelayCommand OnDisplayPhotoPath;
        private RelayCommand onCmdScreenImgPath;

        public DeviceInfo DevInfo { get => deviceInfo; set => deviceInfo = value; }

        public UcDeviceManageViewModel(UcDeviceManage ucDeviceManage)
        {
            // Every command handler goes through this view to reach its controls.
            this.deviceManage = ucDeviceManage;
            timeScheduleInfoList = new ObservableCollection<TimeScheduleInfo>();
        }

        public ObservableCollection<TimeScheduleInfo> TimeScheduleInfoList => timeScheduleInfoList;

        public ICommand OnTimeScheduleAdd
        {
            get
            {
                // Each command is created on first access and then cached, so a binding gets the
                // same instance every time it reads the property.
                if (onTimeScheduleAdd == null)
                {
                    onTimeScheduleAdd = new RelayCommand(x => OnCmdTimeScheduleAdd());
                }
                return onTimeScheduleAdd;
            }
        }

        public ICommand OnTimeScheduleDelete
        {
            get
            {
                if (onTimeScheduleDelete == null)
                {
                    onTimeScheduleDelete = new RelayCommand(x => OnCmdTimeScheduleDelete());
                }
                return onTimeScheduleDelete;
            }
        }

        public ICommand OnGetAccessParam
        {
            get
            {
                if (onGetAccessParam == null)
                {
                    onGetAccessParam = new RelayCommand(x => OnCmdGetAccessParam());
                }
                return onGetAccessParam;
            }
        }

        public ICommand OnSetAccessParam
        {
            get
            {
                if (onSetAccessParam == null)
                {
                    onSetAccessParam = new RelayCommand(x => OnCmdSetAccessParam());
                }
                return onSetAccessParam;
            }
        }

        public ICommand OnCmdDisplayPhotoPath
        {
            get
            {
                if (OnDisplayPhotoPath == null)
                {
                    OnDisplayPhotoPath = new RelayCommand(x => CmdDisplayPhotoPath());
                }
                return OnDisplayPhotoPath;
            }
        }


        public ICommand OnCmdScreenImgPath
        {
            get
            {
                if (onCmdScreenImgPath == null)
                {
                    onCmdScreenImgPath = new RelayCommand(x => CmdScreenImgPath());
                }
                return onCmdScreenImgPath;
            }
        }
        private void CmdDisplayPhotoPath()
        {
            // When the picker returns null or empty, the box keeps its current text. That text may
            // be the device URL filled in by SetDeviceParam, which then counts as an unchanged
            // image when saving.
            string localPath = FileUtil.GetOponFilePath(jpgFilter, jpgExt);
            if (!string.IsNullOrEmpty(localPath))
            {
                deviceManage.txtDisplayPhotoPath.Text = localPath;
            }
        }

        private void CmdScreenImgPath()
        {
            string localPath = FileUtil.GetOponFilePath(jpgFilter, jpgExt);
            if (!string.IsNullOrEmpty(localPath))
            {
                deviceManage.txtScreenImgPath.Text = localPath;
            }
        }

        internal TimeScheduleInfo TimeScheduleInfo { get => timeScheduleInfo; set => timeScheduleInfo = value; }

        private void OnCmdTimeScheduleAdd()
        {
            // With three sections already in the list, the tip is shown and nothing is added, so
            // the fourth add attempt stops here.
            if (TimeScheduleInfoList.Count >= 3)
            {
                CommonUtil.ShowBox("UcDeviceManageTip_4","");
                return;
            }
            TimeScheduleInfo timeScheduleInfo = new TimeScheduleInfo();
            timeScheduleInfo.SzTimeStart = deviceManage.dtpTimeSchedule.GetStartTime();
            timeScheduleInfo.SzTimeEnd = deviceManage.dtpTimeSchedule.GetEndTime();
            TimeScheduleInfoList.Add(timeScheduleInfo);

            deviceManage.dgTimeSchedule.ItemsSource = TimeScheduleInfoList;
        }

        /// <summary>
        /// When every row is selected the whole list is cleared. Otherwise every selected row is
        /// removed, and nothing happens when no row is selected.
        /// </summary>
        private void OnCmdTimeScheduleDelete()
        {
            if (deviceManage.dgTimeSchedule.SelectedItems == null)
            {
                return;
            }
            if (deviceManage.dgTimeSchedule.SelectedItems.Count == TimeScheduleInfoList.Count)
            {
                TimeScheduleInfoList.Clear();
            }
            else
            {                
                // The selection is copied with ToList before anything is removed. Removing items
                // from the bound list changes SelectedItems while the loop would still be
                // enumerating it.
                foreach (TimeScheduleInfo selected in deviceManage.dgTimeSchedule.SelectedItems.Cast<TimeScheduleInfo>().ToList())
                {
                    TimeScheduleInfoList.Remove(selected);
                }
            }
            deviceManage.dgTimeSchedule.ItemsSource = TimeScheduleInfoList;
        }

        public void OnCmdGetAccessParam()
        {
            // Only a result that passes CheckHttpReqResult is stored and shown. Otherwise the
            // controls and the stored response keep their previous values.
            DeviceManageInfoRes result = HttpReqUtil.PostWebRequest<DeviceManageInfoRes>(HttpReqCommand.Gpacs_Accessinfo, deviceInfo, null);
            if (HttpReqUtil.CheckHttpReqResult(result, "UcDeviceManage.groupBox", false))
            {
                deviceManageInfoRes = result;
                SetDeviceParam(result);
            }
        }

        /// <summary>
        /// A fetch must have succeeded first, because deviceManageInfoRes is read for the old image
        /// paths; without one the save shows the unreachable tip and sends nothing. The checks run
        /// in this order: success text, failure text, screen saver image, logo. The first one that
        /// fails shows its tip and stops the save before any request is built.
        /// </summary>
        private void OnCmdSetAccessParam()
        {
            if (!HttpReqUtil.CheckHttpReqResult(deviceManageInfoRes, "UcDeviceManage.groupBox", false))
            {
                return;
            }
            //验证
            int length = 30;
            if (deviceManage.txtDisplaySuccessText.Text.Length > length)
            {
                CommonUtil.ShowBox("UCDeviceManage_DisplaySuccessText_Tip", "");
                return;
            }
            if (deviceManage.txtDisplayFailureText.Text.Length > length)
            {
                CommonUtil.ShowBox("UCDeviceManage_DisplayFailureText_Tip", "");
                return;
            }

            // The logo limit is 1,048,576 bytes and the picture limit is four times that,
            // 4,194,304 bytes. checkImgPath rejects only sizes strictly greater, so a file of
            // exactly the limit passes.
            int MAX_SIZE_QRCODE = 1024 * 1024;       // 最大logo大小(二维码)
            int MAX_SIZE_PICTURE = MAX_SIZE_QRCODE * 4;       // 最大图片大小
            string imgPath = deviceManage.txtScreenImgPath.Text;
            if (checkImgPath (deviceManageInfoRes.ScreenProtection.PicturePath, imgPath, MAX_SIZE_PICTURE) == false)
            {
                CommonUtil.ShowBox("UCDeviceManage_ScreenImgPath_Tip", "");
                return;
            }
            imgPath = deviceManage.txtDisplayPhotoPath.Text;
            if (checkImgPath(deviceManageInfoRes.Display.LogoPath, imgPath, MAX_SIZE_QRCODE) == false)
            {
                CommonUtil.ShowBox("UCDeviceManage_DisplayPhotoPath_Tip", "");
                return;
            }

            //设置开门策略
            SetDeviceManageInfoReq setDeviceManageInfo = new SetDeviceManageInfoReq
            {
                Function = HttpReqConst.FunctionPut
            };
            // The command is set after the initializer, and the authorization is built from the
            // account and password of deviceInfo.
            setDeviceManageInfo.Command = HttpReqCommand.Gpacs_Accessinfo;
            AuthorizationBase authorizationBase = new AuthorizationBase(this.deviceInfo.Account, this.deviceInfo.Pwd);
            setDeviceManageInfo.Authorization = authorizationBase;

            // GetDeviceParam parses several text boxes with int.Parse and float.Parse, which throw
            // on text that is not a number. Those boxes must hold numbers before the save reaches
            // this point.
            GetDeviceParam(setDeviceManageInfo);
            string strJson = JsonConvert.SerializeObject(setDeviceManageInfo);
            // The save serializes the request itself and posts the JSON to HttpReqUtil.Url
            // formatted with the device IP. The fetch, by contrast, hands deviceInfo and the
            // command to PostWebRequest.
            HttpBaseInfoRes ret = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, deviceInfo.Ip), strJson);

            if (HttpReqUtil.CheckHttpReqResult(ret, "UcDeviceManage.groupBox", true))
            {
                // After a successful save, the settings are fetched again so the controls and
                // deviceManageInfoRes match what the device now reports. This includes any new
                // image paths, so the next save does not send an unchanged image again.
                OnCmdGetAccessParam();
            }
        }
        
        /// <summary>
        /// Copies every response field into its control. Integer codes are cast to the SDK enums
        /// before being set as SelectedValue, and GetDeviceParam casts SelectedValue back to int on
        /// save.
        /// </summary>
        private void SetDeviceParam(DeviceManageInfoRes param)
        {
            deviceManage.cmbOpenWay.SelectedValue = (EN_ACCESS_OPEN_WAY)param.OpenWay;
            // Integer flags become check states: any non-zero value checks the box and 0 clears
            // it.
            deviceManage.chkDoorContact.IsChecked = param.DoorContact != 0;
            deviceManage.txtOpenDelay.Text = param.OpenDelay.ToString();
            deviceManage.cmbDoorAct.SelectedValue = (EN_ACCESS_DOOR_STATUS)param.DoorAct;

            deviceManage.cmbWiegandMode.SelectedValue = (EN_ACCESS_WIEGAND_MODE)param.Wiegand.Mode;
            deviceManage.cmbWiegandType.SelectedValue = (EN_ACCESS_WIEGAND_TYPE)param.Wiegand.Type;
            deviceManage.cmbWiegandData.SelectedValue = (EN_ACCESS_WIEGAND_DATA)param.Wiegand.Data;

            deviceManage.chkAlarmEnable.IsChecked = param.AlarmIn.Enable != 0;
            deviceManage.cmbAlarmStatus.SelectedValue = (EN_ACCESS_DOOR_STATUS)param.AlarmIn.Status;
            deviceManage.chkLinkageDoor.IsChecked = param.AlarmIn.LinkageDoor.Enable != 0;
            deviceManage.cmbLinkageDoor.SelectedValue = (EN_ACCESS_DOOR_STATUS)param.AlarmIn.LinkageDoor.Operation;
            deviceManage.chkAlarmLogEnable.IsChecked = param.AlarmIn.AlarmLog != 0;

            deviceManage.txtScreenTime.Text = param.ScreenProtection.Time.ToString();
            deviceManage.txtScreenText.Text = param.ScreenProtection.Text;
            // An empty path leaves the box empty. Otherwise the relative path is formatted with
            // the device IP into LoginUtil.HttpUrl. GetDeviceParam and checkImgPath strip that
            // same prefix to get the relative path back.
            deviceManage.txtScreenImgPath.Text = string.IsNullOrEmpty(param.ScreenProtection.PicturePath) ? "" : string.Format(LoginUtil.HttpUrl, deviceInfo.Ip, param.ScreenProtection.PicturePath);
            deviceManage.txtScreenOffTime.Text = param.ScreenOff.Time.ToString();
            deviceManage.sldBackLight.Value = param.ScreenOff.Backlight;

            deviceManage.chkDisplayTimeEnable.IsChecked = param.Display.Time != 0;
            deviceManage.chkDisplayPhotoEnable.IsChecked = param.Display.Photo != 0;
            deviceManage.chkDisplayNameEnable.IsChecked = param.Display.Name != 0;
            deviceManage.chkDisplayIDEnable.IsChecked = param.Display.Id != 0;
            deviceManage.chkDisplayIpEnable.IsChecked = param.Display.IP != 0;
            deviceManage.chkDisplayMask.IsChecked = param.Display.Mask != 0;
            deviceManage.chkDisplayQrCode.IsChecked = param.Display.QrCode != 0;
            deviceManage.txtDisplaySuccessText.Text = param.Display.SuccessText;
            deviceManage.txtDisplayFailureText.Text = param.Display.FailureText;
            deviceManage.cmbDisplaySuccessVoice.SelectedValue = (EN_ACCESS_SUCCESS_VOICE)param.Display.SuccessVoice;
            deviceManage.cmbDisplayFailureVoice.SelectedValue = (EN_ACCESS_FAILURE_VOICE)param.Display.FailureVoice;
            deviceManage.txtDisplayPhotoPath.Text = string.IsNullOrEmpty(param.Display.LogoPath) ? "" : string.Format(LoginUtil.HttpUrl, deviceInfo.Ip, param.Display.LogoPath);

            deviceManage.txtRecogDistance.Text = param.Recognition.Distance.ToString();
            deviceManage.sldRecogInterval.Value = param.Recognition.Interval;
            deviceManage.sldRecogThreshold.Value = param.Recognition.Threshold;
            deviceManage.chkRecogWhiteLight.IsChecked = param.Recognition.LivingBody.WhiteLight != 0;
            deviceManage.chkRecogInfrared.IsChecked = param.Recognition.LivingBody.Infrared != 0;

            deviceManage.cmbTimeSchedule.SelectedValue = (EN_ACCESS_TIME_SCHEDULE)param.TimeStrategy;
            deviceManage.txtFillLightTime.Text = param.Filllight.Time.ToString();
            deviceManage.sldFillLight.Value = param.Filllight.Brightness; ;

            // The list is cleared and then refilled, so it ends up holding exactly the device's
            // sections in the device's order.
            TimeScheduleInfoList.Clear();
            for (int i = 0; i < param.TimeSection.Count; i++)
            {
                TimeScheduleInfo timeScheduleInfo = new TimeScheduleInfo();
                timeScheduleInfo.SzTimeStart = param.TimeSection[i].Start;
                timeScheduleInfo.SzTimeEnd = param.TimeSection[i].Stop;
                TimeScheduleInfoList.Add(timeScheduleInfo);
            }
        }

        /// <summary>
        /// Does the reverse of SetDeviceParam and writes the control values into the request. For
        /// each image the size field carries the case. It is -1 when the box is empty. It is 0 when
        /// the box still points at the device's current image. Otherwise it holds the byte size,
        /// with the file's Base64 in the picture or logo field. For example, an unchanged URL gives
        /// size 0 with an empty picture, while a newly picked local file gives its Base64 and its
        /// size.
        /// </summary>
        private void GetDeviceParam(SetDeviceManageInfoReq param)
        {
            param.OpenWay = (int)deviceManage.cmbOpenWay.SelectedValue;
            param.DoorContact = CommonUtil.GetIsCheckedToInt(deviceManage.chkDoorContact.IsChecked); ;
            // int.Parse accepts only whole-number text in this box.
            param.OpenDelay = int.Parse(deviceManage.txtOpenDelay.Text);
            param.DoorAct = (int)deviceManage.cmbDoorAct.SelectedValue;

            param.Wiegand.Mode = (int)deviceManage.cmbWiegandMode.SelectedValue;
            param.Wiegand.Type = (int)deviceManage.cmbWiegandType.SelectedValue;
            param.Wiegand.Data = (int)deviceManage.cmbWiegandData.SelectedValue;

            param.AlarmIn.Enable = CommonUtil.GetIsCheckedToInt(deviceManage.chkAlarmEnable.IsChecked);
            param.AlarmIn.Status = (int)deviceManage.cmbAlarmStatus.SelectedValue;
            param.AlarmIn.LinkageDoor.Enable = CommonUtil.GetIsCheckedToInt(deviceManage.chkLinkageDoor.IsChecked);
            param.AlarmIn.LinkageDoor.Operation = (int)deviceManage.cmbLinkageDoor.SelectedValue;
            param.AlarmIn.AlarmLog = CommonUtil.GetIsCheckedToInt(deviceManage.chkAlarmLogEnable.IsChecked);

            param.ScreenProtection.Time = int.Parse(deviceManage.txtScreenTime.Text);
            string imgPath = deviceManage.txtScreenImgPath.Text;
            // Formatting the prefix with an empty path and removing it leaves only the part the
            // device returned, so an unchanged image compares equal to the old path. A path picked
            // from disk stays as it is unless it contains that prefix.
            imgPath = imgPath.Replace(string.Format(LoginUtil.HttpUrl, deviceInfo.Ip, ""), "");
            // The field starts empty, so it stays empty in the unchanged case and in the cleared
            // case.
            param.ScreenProtection.Picture = "";
            if (!string.IsNullOrEmpty(imgPath))
            {
                // A null old path counts as a change, so any chosen file is encoded and sent.
                if (deviceManageInfoRes.ScreenProtection.PicturePath == null || !deviceManageInfoRes.ScreenProtection.PicturePath.Equals(imgPath))
                {
                    int size;
                    param.ScreenProtection.Picture = FileUtil.ImgToBase64(imgPath, out size);
                    param.ScreenProtection.PictureSize = size;
                }
                else
                {
                    param.ScreenProtection.PictureSize = 0;
                }
            }
            else
            {
                param.ScreenProtection.PictureSize = -1;
            }

            param.ScreenProtection.Text = deviceManage.txtScreenText.Text;
            param.ScreenOff.Time = int.Parse(deviceManage.txtScreenOffTime.Text);
            param.ScreenOff.Backlight = (int)deviceManage.sldBackLight.Value;

            param.Display.Time = CommonUtil.GetIsCheckedToInt(deviceManage.chkDisplayTimeEnable.IsChecked);
            param.Display.Photo = CommonUtil.GetIsCheckedToInt(deviceManage.chkDisplayPhotoEnable.IsChecked);
            param.Display.Name = CommonUtil.GetIsCheckedToInt(deviceManage.chkDisplayNameEnable.IsChecked);
            param.Display.Id = CommonUtil.GetIsCheckedToInt(deviceManage.chkDisplayIDEnable.IsChecked);
            param.Display.Mask = CommonUtil.GetIsCheckedToInt(deviceManage.chkDisplayMask.IsChecked);
            param.Display.QrCode = CommonUtil.GetIsCheckedToInt(deviceManage.chkDisplayQrCode.IsChecked);
            param.Display.IP = CommonUtil.GetIsCheckedToInt(deviceManage.chkDisplayIpEnable.IsChecked);
            param.Display.SuccessText = deviceManage.txtDisplaySuccessText.Text;
            param.Display.FailureText = deviceManage.txtDisplayFailureText.Text;
            param.Display.SuccessVoice = (int)deviceManage.cmbDisplaySuccessVoice.SelectedValue;
            param.Display.FailureVoice = (int)deviceManage.cmbDisplayFailureVoice.SelectedValue;
            imgPath = deviceManage.txtDisplayPhotoPath.Text;
            imgPath = imgPath.Replace(string.Format(LoginUtil.HttpUrl, deviceInfo.Ip, ""), "");
            param.Display.Logo = "";
            if (!string.IsNullOrEmpty(imgPath))
            {
                if (deviceManageInfoRes.Display.LogoPath == null || !deviceManageInfoRes.Display.LogoPath.Equals(imgPath))
                {
                    int size;
                    param.Display.Logo = FileUtil.ImgToBase64(imgPath, out size);
                    param.Display.LogoSize = size;
                }
                else
                {
                    param.Display.LogoSize = 0;
                }
            }
            else
            {
                param.Display.LogoSize = -1;
            }

            // float.Parse uses the current culture, so the decimal separator expected in the
            // distance box follows the system settings.
            param.Recognition.Distance = float.Parse(deviceManage.txtRecogDistance.Text);
            param.Recognition.Interval = (int)deviceManage.sldRecogInterval.Value;
            param.Recognition.Threshold = (int)deviceManage.sldRecogThreshold.Value;
            param.Recognition.LivingBody.WhiteLight = CommonUtil.GetIsCheckedToInt(deviceManage.chkRecogWhiteLight.IsChecked);
            param.Recognition.LivingBody.Infrared = CommonUtil.GetIsCheckedToInt(deviceManage.chkRecogInfrared.IsChecked);

            param.TimeStrategy = (int)deviceManage.cmbTimeSchedule.SelectedValue;
            param.Filllight.Time = int.Parse(deviceManage.txtFillLightTime.Text);
            param.Filllight.Brightness = (int)deviceManage.sldFillLight.Value;
            // One TimeSection is appended per list entry, in list order.
            for (int i = 0; i < TimeScheduleInfoList.Count; i++)
            {
                TimeSection timeSection = new TimeSection();
                timeSection.Start = TimeScheduleInfoList[i].SzTimeStart;
                timeSection.Stop = TimeScheduleInfoList[i].SzTimeEnd;
                param.TimeSection.Add(timeSection);
            }
        }

        /// <summary>
        /// Returns false only when a changed image file is read and is longer than size bytes. An
        /// empty box, an unchanged path, or a file that cannot be read (null bytes) all pass. For
        /// example, a new logo of 1,048,577 bytes checked against 1,048,576 returns false and the
        /// save shows the logo tip.
        /// </summary>
        private bool checkImgPath(string oldPath, string newPath , int size)
        {
            if (!string.IsNullOrEmpty(newPath))
            {
                // This strips the same device URL prefix as GetDeviceParam, so an unchanged image
                // is recognised here and its file is not read.
                newPath = newPath.Replace(string.Format(LoginUtil.HttpUrl, deviceInfo.Ip, ""), "");
                if (oldPath == null || (deviceManageInfoRes != null && !oldPath.Equals(newPath)))
                {
                    // A null result counts as passing, so an unreadable file is not rejected here.
                    byte[] bytes = FileUtil.ReadFileToByte(newPath);
                    if (bytes != null && bytes.Length > size)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
