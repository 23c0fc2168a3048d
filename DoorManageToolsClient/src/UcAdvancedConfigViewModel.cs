/*
 * Reads and writes one device's advanced settings over HTTP and mirrors them into the controls of
 * a UcAdvancedConfig view. There are seven settings groups: image, video, audio, temperature,
 * server, device language and records. Each has a pair of lazily built RelayCommands. The read
 * path posts a query for DevInfo, checks the response, and hands it to a SetXxx(response) overload
 * that fills the controls. The write path builds a PUT request with DevInfo's account and
 * password, fills it through a GetXxx(request) overload that reads the controls, serializes it
 * with Json.NET and posts it to HttpReqUtil.Url formatted with DevInfo.Ip. So SetXxx writes to the
 * screen and GetXxx reads from it, and same-named overloads differ only by parameter type.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.UCControl;
using DoorManageToolsClient.Util;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using static netsdk.GPNPSDKEnum;

namespace DoorManageToolsClient
{
    /// <summary>
    /// Apart from the injected view, DevInfo and MonitorVideoVM, the only state held is periodDic
    /// and ipAddrViewModel. Every read queries the device again and every save sends whatever the
    /// controls show at that moment.
    /// </summary>
    internal class UcAdvancedConfigViewModel : ViewModelBase
    {
        /// <summary>
        /// Seconds per minute and per hour, used to turn the IR-cut day
        /// window between seconds since midnight and h:m:s text.
        /// </summary>
        private const int secondsPerMinute = 60;
        private const int secondsPerHour = 3600;

        /// <summary>
        /// The view whose named controls every SetXxx/GetXxx overload touches directly. It is
        /// assigned only in the constructor.
        /// </summary>
        private UcAdvancedConfig advancedConfig;
        /// <summary>
        /// Supplies Account, Pwd and Ip for every request. Each save dereferences it while building
        /// the request, so it must be assigned before any save command runs, or the save throws
        /// before anything is posted.
        /// </summary>
        public DeviceInfo DevInfo { get; set; }
        /// <summary>
        /// Used only by the video save, which refuses to send when its CheckPlaying(false) returns
        /// true. It must be set before that command runs.
        /// </summary>
        public UcMonitorVideoViewModel MonitorVideoVM { get; set; }
        /// <summary>
        /// Backing field for IpAddrViewModel. The constructor gives it a fresh instance, so
        /// SetServerParam(response) can call SetAddress even if no other view model is ever
        /// assigned.
        /// </summary>
        private IpAddressViewModel ipAddrViewModel;

        /// <summary>
        /// 图像参数 
        /// </summary>
        /// <summary>
        /// 获取图像参数 接口
        /// </summary>
        public ICommand OnGetImageParam
        {
            get
            {
                // Built on first access and cached in the field, so every binding gets the same
                // command instance. The command parameter x is ignored by this and every other
                // command here.
                if (onGetImageParam == null)
                {
                    onGetImageParam = new RelayCommand(x =>
                    {
                        OnCmdGetImageParam();
                    });
                }
                return onGetImageParam;
            }
        }
        private RelayCommand onGetImageParam;

        /// <summary>
        /// 设置图像参数 接口
        /// </summary>
        public ICommand OnSetImageParam
        {
            get
            {
                if (onSetImageParam == null)
                {
                    // The lambda calls the save directly, so the HTTP post runs on whatever thread
                    // executes the command.
                    onSetImageParam = new RelayCommand(x =>
                    {
                        OnCmdSetImageParam();
                    });
                }
                return onSetImageParam;
            }
        }
        private RelayCommand onSetImageParam;

        /// <summary>
        /// 视频参数 接口
        /// </summary>
        /// <summary>
        /// 获取视频参数 接口
        /// </summary>
        public ICommand OnGetVideoParam
        {
            get
            {
                if (onGetVideoParam == null)
                {
                    // The command discards the Property that OnCmdGetVideoParam returns; only the
                    // control update matters here.
                    onGetVideoParam = new RelayCommand(x =>
                    {
                        OnCmdGetVideoParam();
                    });
                }
                return onGetVideoParam;
            }
        }
        private RelayCommand onGetVideoParam;

        /// <summary>
        /// 设置视频参数 接口
        /// </summary>
        public ICommand OnSetVideoParam
        {
            get
            {
                if (onSetVideoParam == null)
                {
                    onSetVideoParam = new RelayCommand(x =>
                    {
                        OnCmdSetVideoParam();
                    });
                }
                return onSetVideoParam;
            }
        }
        private RelayCommand onSetVideoParam;

        /// <summary>
        /// 音频参数 接口
        /// </summary>
        /// <summary>
        /// 获取音频参数 接口
        /// </summary>
        public ICommand OnGetAudioParam
        {
            get
            {
                if (onGetAudioParam == null)
                {
                    onGetAudioParam = new RelayCommand(x =>
                    {
                        OnCmdGetAudioParam();
                    });
                }
                return onGetAudioParam;
            }
        }
        private RelayCommand onGetAudioParam;

        /// <summary>
        /// 设置音频参数 接口
        /// </summary>
        public ICommand OnSetAudioParam
        {
            get
            {
                if (onSetAudioParam == null)
                {
                    onSetAudioParam = new RelayCommand(x =>
                    {
                        OnCmdSetAudioParam();
                    });
                }
                return onSetAudioParam;
            }
        }
        private RelayCommand onSetAudioParam;

        /// <summary>
        /// 体温测温参数 接口
        /// </summary>
        /// <summary>
        /// 获取体温测温参数 接口
        /// </summary>
        public ICommand OnGetTemperatureParam
        {
            get
            {
                if (onGetTemperatureParam == null)
                {
                    // Calls the reader with its default isSetCtrlVal of true, so the controls are
                    // filled, and drops the returned response.
                    onGetTemperatureParam = new RelayCommand(x =>
                    {
                        OnCmdGetTemperatureParam();
                    });
                }
                return onGetTemperatureParam;
            }
        }
        private RelayCommand onGetTemperatureParam;

        /// <summary>
        /// 设置体温测温参数 接口
        /// </summary>
        public ICommand OnSetTemperatureParam
        {
            get
            {
                if (onSetTemperatureParam == null)
                {
                    onSetTemperatureParam = new RelayCommand(x =>
                    {
                        OnCmdSetTemperatureParam();
                    });
                }
                return onSetTemperatureParam;
            }
        }
        private RelayCommand onSetTemperatureParam;

        /// <summary>
        /// 服务器参数 接口
        /// </summary>
        /// <summary>
        /// 获取服务器参数 接口
        /// </summary>
        public ICommand OnGetServerParam
        {
            get
            {
                if (onGetServerParam == null)
                {
                    onGetServerParam = new RelayCommand(x =>
                    {
                        // The parameterless GetServerParam is the device read. The overload taking
                        // SetServerParamInfoReq instead copies the controls into a request.
                        GetServerParam();
                    });
                }
                return onGetServerParam;
            }
        }
        private RelayCommand onGetServerParam;

        /// <summary>
        /// 设置服务器参数 接口
        /// </summary>
        public ICommand OnSetServerParam
        {
            get
            {
                if (onSetServerParam == null)
                {
                    onSetServerParam = new RelayCommand(x =>
                    {
                        // The parameterless SetServerParam is the save. The overload taking
                        // GetServerParamInfoRes fills the controls from a response.
                        SetServerParam();
                    });
                }
                return onSetServerParam;
            }
        }
        private RelayCommand onSetServerParam;

        /// <summary>
        /// 设备语言参数 接口
        /// </summary>
        /// <summary>
        /// 获取设备语言参数 接口
        /// </summary>
        public ICommand OnGetDeviceLangParam
        {
            get
            {
                if (onGetDeviceLangParam == null)
                {
                    onGetDeviceLangParam = new RelayCommand(x =>
                    {
                        // As with the server group, the parameterless overload talks to the device
                        // and the overload with a request or response argument works on the
                        // controls.
                        GetDeviceLangParam();
                    });
                }
                return onGetDeviceLangParam;
            }
        }
        private RelayCommand onGetDeviceLangParam;

        /// <summary>
        /// 设置设备语言参数 接口
        /// </summary>
        public ICommand OnSetDeviceLangParam
        {
            get
            {
                if (onSetDeviceLangParam == null)
                {
                    onSetDeviceLangParam = new RelayCommand(x =>
                    {
                        SetDeviceLangParam();
                    });
                }
                return onSetDeviceLangParam;
            }
        }
        private RelayCommand onSetDeviceLangParam;

        /// <summary>
        /// 设备记录参数 接口
        /// </summary>
        /// <summary>
        /// 获取设备记录参数 接口
        /// </summary>
        public ICommand OnGetDeviceRecordParam
        {
            get
            {
                if (onGetDeviceRecordParam == null)
                {
                    onGetDeviceRecordParam = new RelayCommand(x =>
                    {
                        // Same overload split as the other record, language and server commands:
                        // no argument means a device call.
                        GetDeviceRecordParam();
                    });
                }
                return onGetDeviceRecordParam;
            }
        }
        private RelayCommand onGetDeviceRecordParam;

        /// <summary>
        /// 设置设备记录参数 接口
        /// </summary>
        public ICommand OnSetDeviceRecordParam
        {
            get
            {
                if (onSetDeviceRecordParam == null)
                {
                    onSetDeviceRecordParam = new RelayCommand(x =>
                    {
                        SetDeviceRecordParam();
                    });
                }
                return onSetDeviceRecordParam;
            }
        }
        private RelayCommand onSetDeviceRecordParam;
        /// <summary>
        /// Value-to-label map for the power-line combo. SetDeviceImageParam rebuilds it on each
        /// image read and hands it to BindingComboBox.
        /// </summary>
        private Dictionary<string, string> periodDic = new Dictionary<string, string>();

        /// <summary>
        /// Only the view is passed in. DevInfo and MonitorVideoVM are left null here and must be
        /// assigned by the caller before the commands run.
        /// </summary>
        public UcAdvancedConfigViewModel(UcAdvancedConfig ucAdvancedConfig)
        {
            advancedConfig = ucAdvancedConfig;
            ipAddrViewModel = new IpAddressViewModel();
        }

        /// <summary>
        /// Setting it replaces the instance used by SetServerParam(response) and raises
        /// PropertyChanged so bindings pick up the new one.
        /// </summary>
        public IpAddressViewModel IpAddrViewModel
        {
            set
            {
                ipAddrViewModel = value;
                OnPropertyChanged("IpAddrViewModel");
            }
            get
            {
                return ipAddrViewModel;
            }
        }

        /// <summary>
        /// 获取图像参数
        /// </summary>
        public void OnCmdGetImageParam()
        {
            // Reads go through the PostWebRequest overload that takes the command and DevInfo,
            // unlike saves, which post a serialized request to the formatted URL.
            var result = HttpReqUtil.PostWebRequest<DeviceImageParamInfoRes>(HttpReqCommand.Basic_ImageInfo, DevInfo);
            var isSuccess = HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupImageParam");
            // The controls are touched only when the check returns true, so a failed read leaves
            // the previous values on screen.
            if (isSuccess)
            {
                SetDeviceImageParam(result);
            }
        }

        /// <summary>
        /// 设置图像参数
        /// </summary>
        private void OnCmdSetImageParam()
        {
            // A fresh request is built for each save, so nothing from an earlier save is carried
            // into it.
            var param = new SetDeviceImageParamInfoReq();
            param.Function = HttpReqConst.FunctionPut;
            param.Command = HttpReqCommand.Basic_ImageInfo;
            param.Authorization = new AuthorizationBase(DevInfo.Account, DevInfo.Pwd);
            // Copies every image control into param. A non-integer width or height box, or a combo
            // with no selection, throws here before anything is posted.
            GetDeviceImageParam(param);
            var json = JsonConvert.SerializeObject(param);
            // The whole request, including Function, Command and Authorization, goes as the JSON
            // body to the URL built from DevInfo.Ip.
            var result = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, DevInfo.Ip), json);
            // Like every save, the result is checked with the extra true argument and nothing
            // more. The controls are not reloaded from the device afterwards.
            HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupImageParam", true);
        }

        /// <summary>
        /// 获取视频参数
        /// </summary>
        /// <returns></returns>
        public Property OnCmdGetVideoParam()
        {
            var reqParam = new GetDeviceVideoParamInfoReq();
            // The read always asks for the first channel key in ChannelIdDic, whatever
            // cmbChannelId currently shows. FirstOrDefault yields the key type's default if the
            // dictionary is empty.
            reqParam.ChannelId = ComboBoxDicUtil.ChannelIdDic().Keys.FirstOrDefault();
            var resInfo = HttpReqUtil.PostWebRequest<DeviceVideoParamInfoRes>(HttpReqCommand.Basic_VideoInfo, DevInfo, reqParam);
            var isSuccess = HttpReqUtil.CheckHttpReqResult(resInfo, "UcAdvancedConfig.groupVideoParam");
            if (isSuccess)
            {
                // Only the nested Property reaches the controls. Its ChannelId then selects the
                // item in cmbChannelId.
                SetDeviceVideoParam(resInfo.Property);
            }

            // The property is returned even when the check fails, so callers get whatever the
            // response held without the success test; null when the device gave no response.
            return resInfo?.Property;
        }

        /// <summary>
        /// 设置视频参数
        /// </summary>
        private void OnCmdSetVideoParam()
        {
            // When CheckPlaying(false) returns true, the tip is shown and the method returns
            // before any request is built. Video settings are not sent while MonitorVideoVM
            // reports playing.
            var isPlaying = MonitorVideoVM.CheckPlaying(false);
            if (isPlaying)
            {
                CommonUtil.ShowBox("UcDeviceConfigTip_37");
                return;
            }

            var param = new SetDeviceVideoParamInfoReq();
            param.Function = HttpReqConst.FunctionPut;
            param.Command = HttpReqCommand.Basic_VideoInfo;
            param.Authorization = new AuthorizationBase(DevInfo.Account, DevInfo.Pwd);
            // Sends the channel currently selected in cmbChannelId. This can differ from the
            // first-key channel that the last read asked for.
            GetDeviceVideoParam(param);
            var json = JsonConvert.SerializeObject(param);
            var result = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, DevInfo.Ip), json);
            HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupVideoParam", true);
        }

        /// <summary>
        /// 获取音频参数
        /// </summary>
        public void OnCmdGetAudioParam()
        {
            // Same read pattern as the image group: query, check, then fill the controls only on
            // success.
            var result = HttpReqUtil.PostWebRequest<DeviceAudioParamInfoRes>(HttpReqCommand.Basic_AudioInfo, DevInfo);
            var isSuccess = HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupAudioParam");
            if (isSuccess)
            {
                SetDeviceAudioParam(result);
            }
        }

        /// <summary>
        /// 设置音频参数
        /// </summary>
        private void OnCmdSetAudioParam()
        {
            var param = new SetDeviceAudioParamInfoReq();
            param.Function = HttpReqConst.FunctionPut;
            param.Command = HttpReqCommand.Basic_AudioInfo;
            param.Authorization = new AuthorizationBase(DevInfo.Account, DevInfo.Pwd);
            // The sample-rate combo's value is unboxed to int inside GetDeviceAudioParam, so a
            // missing selection throws there.
            GetDeviceAudioParam(param);
            var json = JsonConvert.SerializeObject(param);
            var result = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, DevInfo.Ip), json);
            HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupAudioParam", true);
        }

        /// <summary>
        /// 获取体温测温参数
        /// </summary>
        /// <returns></returns>
        public GetTemperatureParamInfoRes OnCmdGetTemperatureParam(bool isSetCtrlVal = true)
        {
            // Passing isSetCtrlVal as false lets a caller fetch the settings without changing any
            // control.
            var result = HttpReqUtil.PostWebRequest<GetTemperatureParamInfoRes>(HttpReqCommand.Gpacs_Temperature, DevInfo);
            var isSuccess = HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupTemperatureParam");
            if (isSuccess)
            {
                if (isSetCtrlVal)
                {
                    SetTemperatureParam(result);
                }

            }

            // Returned whether or not the check passed, so a caller receives the response even
            // when it failed the check and must test it itself.
            return result;
        }

        /// <summary>
        /// 设置体温测温参数
        /// </summary>
        private void OnCmdSetTemperatureParam()
        {
            var param = new SetTemperatureParamInfoReq();
            param.Function = HttpReqConst.FunctionPut;
            param.Command = HttpReqCommand.Gpacs_Temperature;
            param.Authorization = new AuthorizationBase(DevInfo.Account, DevInfo.Pwd);
            // The unit handling in GetTemperatureParam follows the type selected in
            // cmbTemperatureType at save time, not the type last read from the device.
            GetTemperatureParam(param);
            var json = JsonConvert.SerializeObject(param);
            var result = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, DevInfo.Ip), json);
            HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupTemperatureParam", true);
        }

        public void GetServerParam()
        {
            // Server read: on success SetServerParam(response) fills the address view model and
            // the port, key, password and code boxes.
            var result = HttpReqUtil.PostWebRequest<GetServerParamInfoRes>(HttpReqCommand.Gpacs_Servercfg, DevInfo);
            var isSuccess = HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupServerParam");
            if (isSuccess)
            {
                SetServerParam(result);
            }
        }

        private void SetServerParam()
        {
            var param = new SetServerParamInfoReq();
            param.Function = HttpReqConst.FunctionPut;
            param.Command = HttpReqCommand.Gpacs_Servercfg;
            param.Authorization = new AuthorizationBase(DevInfo.Account, DevInfo.Pwd);
            // An empty port box becomes 5000 inside GetServerParam. Port text that is not an
            // integer throws there, before the check below runs.
            GetServerParam(param);
            // If the IP, the key, either password or the module code is null or empty, the tip is
            // shown and nothing is sent, so a partly filled form is not posted.
            if (string.IsNullOrEmpty(param.ServerIP) || string.IsNullOrEmpty(param.ServerPort.ToString())
                || string.IsNullOrEmpty(param.PwdLogin) || string.IsNullOrEmpty(param.PwdKey) || string.IsNullOrEmpty(param.PwdAuthorization)
                || string.IsNullOrEmpty(param.ModuleCode))
            {
                CommonUtil.ShowBox("UcAdvancedConfigTip_10");
                return;
            }

            var json = JsonConvert.SerializeObject(param);
            var result = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, DevInfo.Ip), json);
            HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupServerParam", true);
        }

        public void GetDeviceLangParam()
        {
            // Language read: the single DeviceLanguage value selects an item in cmbDeviceLang.
            var result = HttpReqUtil.PostWebRequest<GetDeviceLangParamInfoRes>(HttpReqCommand.Basic_DeviceLanguage, DevInfo);
            var isSuccess = HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupLangParam");
            if (isSuccess)
            {
                SetDeviceLangParam(result);
            }
        }

        private void SetDeviceLangParam()
        {
            var param = new SetDeviceLangParamInfoReq();
            param.Function = HttpReqConst.FunctionPut;
            param.Command = HttpReqCommand.Basic_DeviceLanguage;
            param.Authorization = new AuthorizationBase(DevInfo.Account, DevInfo.Pwd);
            // cmbDeviceLang's value is unboxed to int, so it needs a selection whose value is an
            // int, or the save throws before posting.
            GetDeviceLangParam(param);
            var json = JsonConvert.SerializeObject(param);
            var result = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, DevInfo.Ip), json);
            HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupLangParam", true);
        }

        public void GetDeviceRecordParam()
        {
            // Record read: fills the delete switch, delete time and the two display combos on
            // success.
            var result = HttpReqUtil.PostWebRequest<GetDeviceRecordParamInfoRes>(HttpReqCommand.Gpacs_RecordParam, DevInfo);
            var isSuccess = HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupRecordParam");
            if (isSuccess)
            {
                SetDeviceRecordParam(result);
            }
        }

        private void SetDeviceRecordParam()
        {
            var param = new SetDeviceRecordParamInfoReq();
            param.Function = HttpReqConst.FunctionPut;
            param.Command = HttpReqCommand.Gpacs_RecordParam;
            param.Authorization = new AuthorizationBase(DevInfo.Account, DevInfo.Pwd);
            // A bad delete-time box does not stop this save. TryParse in GetDeviceRecordParam
            // turns it into 0.
            GetDeviceRecordParam(param);
            var json = JsonConvert.SerializeObject(param);
            var result = HttpReqUtil.PostWebRequest<HttpBaseInfoRes>(string.Format(HttpReqUtil.Url, DevInfo.Ip), json);
            HttpReqUtil.CheckHttpReqResult(result, "UcAdvancedConfig.groupRecordParam", true);
        }

        /// <summary>
        /// 设置图像参数
        /// </summary>
        /// <param name="param"></param>
        private void SetDeviceImageParam(DeviceImageParamInfoRes param)
        {
            // periodDic is a field that is refilled on every read, so it is cleared first.
            // Dictionary.Add throws if Powerlineoption repeats a value. The option equal to the
            // EN_GALTERIO_FALSE number gets its localized label; every other option is shown as its raw
            // value.
            periodDic.Clear();
            // A null Powerlineoption throws here. An empty one leaves periodDic empty, so the
            // combo gets no entries.
            foreach (var type in param.Powerlineoption)
            {
                // The options are strings, so the enum member is cast to int and formatted as text
                // before the ordinal Equals compare.
                if (type.Equals(((int)EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE).ToString()))
                {
                    periodDic.Add(type, ResourceUtil.GetResourceKey("EN_GALTERIO_FALSE"));
                }
                else
                {
                    periodDic.Add(type, type);
                }
            }
            ComboBoxDicUtil.BindingComboBox(advancedConfig.cmbPowerline, periodDic, param.Powerline);
            advancedConfig.txtCaptureWidth.Text = param.CaptureWidth.ToString();
            advancedConfig.txtCaptureHeight.Text = param.CaptureHeight.ToString();
            // The device booleans are shown as EN_GALTERIO_BOOL_TYPE items. GetDeviceImageParam turns
            // them back into booleans by comparing with EN_GALTERIO_TRUE.
            advancedConfig.cmbMirror.SelectedValue = param.Mirror ? EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE : EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE;
            // Every device boolean shown this way needs a combo whose items carry
            // EN_GALTERIO_BOOL_TYPE values, because GetDeviceImageParam unboxes them straight to
            // that enum.
            advancedConfig.cmbFlip.SelectedValue = param.Flip ? EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE : EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE;
            advancedConfig.sldContrast.Value = param.Contrast;
            advancedConfig.sldBrightness.Value = param.Brightness;
            advancedConfig.sldSaturation.Value = param.Saturation;
            advancedConfig.sldHue.Value = param.Hue;
            advancedConfig.sldSharpness.Value = param.Sharpness;
            ComboBoxDicUtil.BindingComboBox(advancedConfig.cmbIRcut, param.IRcutoption, param.IRcut);
            advancedConfig.cmbIRcutDayTimeEnable.SelectedValue = param.IRcutDayTimeEnable ? EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE : EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE;
            // IRcutDayTime格式 start08:00:00 end18:00:00
            var start = param.IRcutDayTime[0];
            // IRcutDayTime must hold at least two entries, start at index 0 and end at index 1,
            // each in seconds since midnight. A shorter list throws here.
            var end = param.IRcutDayTime[1];
            // Integer division splits the seconds. For 30645: h = 30645 / 3600 = 8, the remainder
            // is 1845, m = 1845 / 60 = 30 and s = 1845 % 60 = 45, so the time is 8:30:45 before
            // formatting.
            var h = start / secondsPerHour;
            var m = (start % secondsPerHour) / secondsPerMinute;
            // Taking % 60 of the hour remainder equals start % 60 because 3600 is a multiple of
            // 60. A value of 86400 or more gives an hour of 24 or above.
            var s = (start % secondsPerHour) % secondsPerMinute;
            var startTime = string.Format(CommonConst.TimeFormatStr, h, m, s);

            // Same split for the end of the window: 64800 gives h = 18, m = 0, s = 0.
            h = end / secondsPerHour;
            m = (end % secondsPerHour) / secondsPerMinute;
            s = (end % secondsPerHour) % secondsPerMinute;
            var endTime = string.Format(CommonConst.TimeFormatStr, h, m, s);

            // Both times are passed as formatted strings. GetDeviceImageParam reads them back
            // through GetStartTime/GetEndTime and expects three colon-separated numbers.
            advancedConfig.dtpIRcutDayTime.SetStartEndTime(startTime, endTime);
            advancedConfig.sldIRcutSensitivity.Value = param.IRcutSensitivity;
            advancedConfig.cmbOverLight.SelectedValue = param.OverLight ? EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE : EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE;
            advancedConfig.sldThreeDnr.Value = param.ThreeDnr;
            ComboBoxDicUtil.BindingComboBox(advancedConfig.cmbAwb, param.Awboption, param.Awb);
            advancedConfig.cmbWDR.SelectedValue = param.WDR ? EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE : EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE;
            advancedConfig.sldWDRValue.Value = param.WDRvalue;
            // ImageStyle, DigitalNR and BackLightRegion arrive as ints and are cast to their enums
            // so the combos can match enum item values. GetDeviceImageParam casts them back to
            // int.
            advancedConfig.cmbImageStyle.SelectedValue = (EN_IMAGE_STYLE_TYPE)param.ImageStyle;
            advancedConfig.sldBackRate.Value = param.BackRate;
            // Shutter-speed choices come from the fixed ComboBoxDicUtil.ShutterSpeedList, not from
            // the response; only the current value comes from the device.
            ComboBoxDicUtil.BindingComboBox(advancedConfig.cmbShutterSpeed, ComboBoxDicUtil.ShutterSpeedList, param.ShutterSpeed);
            advancedConfig.cmbDigitalNR.SelectedValue = (EN_DIGITAL_NR_TYPE)param.DigitalNR;
            advancedConfig.sldDigitalNRLevel.Value = param.DigitalNRLevel;
            advancedConfig.sldTmprFltNRLevel.Value = param.TmprFltNRLevel;
            advancedConfig.sldSpatiaFltNRLevel.Value = param.SpatiaFltNRLevel;
            advancedConfig.cmbBackLightRegion.SelectedValue = (EN_BACK_LIGHT_REGION_TYPE)param.BackLightRegion;
        }

        private void GetDeviceImageParam(SetDeviceImageParamInfoReq param)
        {
            // ToString on a null SelectedValue throws, so every string-valued combo needs a
            // selected item before saving.
            param.Powerline = advancedConfig.cmbPowerline.SelectedValue.ToString();
            // The capture size boxes are free text. int.Parse throws FormatException on empty or
            // non-digit text such as "12a", aborting the save.
            param.CaptureWidth = int.Parse(advancedConfig.txtCaptureWidth.Text);
            param.CaptureHeight = int.Parse(advancedConfig.txtCaptureHeight.Text);
            // The combo value is unboxed to the enum, so it must be an EN_GALTERIO_BOOL_TYPE item
            // as SetDeviceImageParam puts there. A null selection throws.
            param.Mirror = (EN_GALTERIO_BOOL_TYPE)advancedConfig.cmbMirror.SelectedValue == EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE;
            param.Flip = (EN_GALTERIO_BOOL_TYPE)advancedConfig.cmbFlip.SelectedValue == EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE;
            // Slider values are doubles, and the int cast truncates toward zero, so 45.9 is sent
            // as 45.
            param.Contrast = (int)advancedConfig.sldContrast.Value;
            param.Brightness = (int)advancedConfig.sldBrightness.Value;
            param.Saturation = (int)advancedConfig.sldSaturation.Value;
            param.Hue = (int)advancedConfig.sldHue.Value;
            param.Sharpness = (int)advancedConfig.sldSharpness.Value;
            param.IRcut = advancedConfig.cmbIRcut.SelectedValue.ToString();
            param.IRcutDayTimeEnable = (EN_GALTERIO_BOOL_TYPE)advancedConfig.cmbIRcutDayTimeEnable.SelectedValue == EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE;
            // IRcutDayTime 的格式 start08:00:00 end18:00:00
            var start = advancedConfig.dtpIRcutDayTime.GetStartTime();
            var end = advancedConfig.dtpIRcutDayTime.GetEndTime();
            // Expects exactly h:m:s. "08:30:45" gives 8*3600 + 30*60 + 45 = 30645, the inverse of
            // the split in SetDeviceImageParam. Fewer parts throw IndexOutOfRangeException;
            // non-digits throw FormatException.
            var strings = start.Split(":".ToCharArray());
            var startInt = int.Parse(strings[0]) * secondsPerHour + int.Parse(strings[1]) * secondsPerMinute + int.Parse(strings[2]);
            // Appends the start before the end, so the list order [start, end] matches the indices
            // 0 and 1 that SetDeviceImageParam reads.
            param.IRcutDayTime.Add(startInt);

            strings = end.Split(":".ToCharArray());
            var endInt = int.Parse(strings[0]) * secondsPerHour + int.Parse(strings[1]) * secondsPerMinute + int.Parse(strings[2]);
            param.IRcutDayTime.Add(endInt);

            param.IRcutSensitivity = (int)advancedConfig.sldIRcutSensitivity.Value;
            param.OverLight = (EN_GALTERIO_BOOL_TYPE)advancedConfig.cmbOverLight.SelectedValue == EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE;
            param.ThreeDnr = (int)advancedConfig.sldThreeDnr.Value;
            param.Awb = advancedConfig.cmbAwb.SelectedValue.ToString();
            param.WDR = (EN_GALTERIO_BOOL_TYPE)advancedConfig.cmbWDR.SelectedValue == EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_TRUE;
            param.WDRvalue = (int)advancedConfig.sldWDRValue.Value;
            param.ImageStyle = (int)advancedConfig.cmbImageStyle.SelectedValue;
            param.BackRate = (int)advancedConfig.sldBackRate.Value;
            param.ShutterSpeed = advancedConfig.cmbShutterSpeed.SelectedValue.ToString();
            param.DigitalNR = (int)advancedConfig.cmbDigitalNR.SelectedValue;
            param.DigitalNRLevel = (int)advancedConfig.sldDigitalNRLevel.Value;
            param.TmprFltNRLevel = (int)advancedConfig.sldTmprFltNRLevel.Value;
            param.SpatiaFltNRLevel = (int)advancedConfig.sldSpatiaFltNRLevel.Value;
            param.BackLightRegion = (int)advancedConfig.cmbBackLightRegion.SelectedValue;
        }

        /// <summary>
        /// 设置视频参数
        /// </summary>
        /// <param name="param"></param>
        private void SetDeviceVideoParam(Property param)
        {
            // The response's ChannelId selects cmbChannelId's item by value. GetDeviceVideoParam
            // later sends that item's value as text.
            advancedConfig.cmbChannelId.SelectedValue = param.ChannelId;
            // The codec, profile, bitrate-type and resolution lists all come from the response,
            // together with each one's current value.
            ComboBoxDicUtil.BindingComboBox(advancedConfig.cmbCodeType, param.CodeTypeoption, param.CodeType);
            ComboBoxDicUtil.BindingComboBox(advancedConfig.cmbEncodeProfile, param.EncodeProfileoption, param.EncodeProfile);
            advancedConfig.sldFrameRate.Value = param.FrameRate;
            advancedConfig.txtBitrate.Text = param.Bitrate.ToString();
            ComboBoxDicUtil.BindingComboBox(advancedConfig.cmbBitrateType, param.BitrateTypeoption, param.BitrateType);
            ComboBoxDicUtil.BindingComboBox(advancedConfig.cmbResolution, param.Resolutionoption, param.Resolution);
            advancedConfig.txtFrameGOP.Text = param.FrameGOP.ToString();
            advancedConfig.txtKeyFrameInterval.Text = param.KeyFrameInterval.ToString();
            advancedConfig.sldQuality.Value = param.Quality;
        }

        private void GetDeviceVideoParam(SetDeviceVideoParamInfoReq param)
        {
            // The channel is sent as the text of the selected value, so a combo with no selection
            // throws here.
            param.ChannelId = advancedConfig.cmbChannelId.SelectedValue.ToString();
            param.CodeType = advancedConfig.cmbCodeType.SelectedValue.ToString();
            param.EncodeProfile = advancedConfig.cmbEncodeProfile.SelectedValue.ToString();
            param.FrameRate = (int)advancedConfig.sldFrameRate.Value;
            // Bitrate, GOP and key-frame interval are free text and must parse as int, or the save
            // throws FormatException before posting.
            param.Bitrate = int.Parse(advancedConfig.txtBitrate.Text);
            param.BitrateType = advancedConfig.cmbBitrateType.SelectedValue.ToString();
            param.resolution = advancedConfig.cmbResolution.SelectedValue.ToString();
            param.FrameGOP = int.Parse(advancedConfig.txtFrameGOP.Text);
            param.KeyFrameInterval = int.Parse(advancedConfig.txtKeyFrameInterval.Text);
            param.Quality = (int)advancedConfig.sldQuality.Value;
        }

        /// <summary>
        /// 获取音频参数
        /// </summary>
        /// <param name="param"></param>
        private void GetDeviceAudioParam(SetDeviceAudioParamInfoReq param)
        {
            // Input type and audio type are sent as the text of their selected values, so both
            // combos need a selection.
            param.AudioInputType = advancedConfig.cmbAudioInputType.SelectedValue.ToString();
            param.AudioType = advancedConfig.cmbAudioType.SelectedValue.ToString();
            // The sample-rate value is unboxed straight to int, so the combo's item values must be
            // boxed ints.
            param.sampleRate = (int)advancedConfig.cmbSampleFrequency.SelectedValue;
            param.Volumein = (int)advancedConfig.sldVolumeIn.Value;
            param.Volumeout = (int)advancedConfig.sldVolumeOut.Value;
        }

        /// <summary>
        /// 设置音频参数
        /// </summary>
        /// <param name="param"></param>
        private void SetDeviceAudioParam(DeviceAudioParamInfoRes param)
        {
            advancedConfig.cmbAudioInputType.SelectedValue = param.AudioInputType;
            // Assigning a rate that no item carries leaves SelectedValue null. The check below
            // then selects index 0, so the form shows the first rate instead of a blank, and a
            // later save still has a value to unbox.
            advancedConfig.cmbSampleFrequency.SelectedValue = param.sampleRate;
            if (advancedConfig.cmbSampleFrequency.SelectedValue == null)
            {
                advancedConfig.cmbSampleFrequency.SelectedIndex = 0;
            }
            advancedConfig.sldVolumeIn.Value = param.Volumein;
            advancedConfig.sldVolumeOut.Value = param.Volumeout;
            // AudioType is bound from the response's own option list, unlike the input type and
            // sample rate, which select from items already in their combos.
            ComboBoxDicUtil.BindingComboBox(advancedConfig.cmbAudioType, param.AudioTypeoption, param.AudioType);
        }

        /// <summary>
        /// 设置体温测温参数
        /// </summary>
        /// <param name="param"></param>
        private void SetTemperatureParam(GetTemperatureParamInfoRes param)
        {
            // WorkMode and TemperatureType select existing items by value. The type read here
            // decides which branch below formats the three numbers.
            advancedConfig.cmbWorkMode.SelectedValue = param.WorkMode;
            advancedConfig.cmbTemperatureType.SelectedValue = param.TemperatureType;
            advancedConfig.chkFaceEnable.IsChecked = param.FaceEnable;
            advancedConfig.chkThermometryEnable.IsChecked = param.ThermometryEnable;
            advancedConfig.chkMarkEnable.IsChecked = param.MarkEnable;
            // When the type equals the first key of TemperatureTypeDic, the three values are shown
            // unchanged. Any other type passes each one through ConvertUtil.CToF.
            if (param.TemperatureType == ComboBoxDicUtil.TemperatureTypeDic().Keys.FirstOrDefault())
            {
                // Only in this branch is an alarm value of zero or less replaced by the text 37.3.
                // For example, AlarmValue 0 shows 37.3, while 38.5 shows its own ToString.
                advancedConfig.txtAlarmValue.Text = param.AlarmValue <= 0 ? "37.3" : param.AlarmValue.ToString();
                advancedConfig.txtTempMigrationValue.Text = param.Compensation.ToString();
                advancedConfig.txtInvalidValue.Text = param.InvalidValue.ToString();
            }
            else
            {
                // No default is applied in this branch, so an alarm value of zero or less is
                // converted as it is.
                advancedConfig.txtAlarmValue.Text = ConvertUtil.CToF(param.AlarmValue);
                advancedConfig.txtTempMigrationValue.Text = ConvertUtil.CToF(param.Compensation);
                advancedConfig.txtInvalidValue.Text = ConvertUtil.CToF(param.InvalidValue);
            }
        }

        private void GetTemperatureParam(SetTemperatureParamInfoReq param)
        {
            // Both combos are unboxed to int, so a missing selection or a non-int item value
            // throws.
            param.WorkMode = (int)advancedConfig.cmbWorkMode.SelectedValue;
            param.TemperatureType = (int)advancedConfig.cmbTemperatureType.SelectedValue;
            // CommonUtil.GetIsChecked turns each nullable IsChecked into the flag that is sent.
            param.FaceEnable = CommonUtil.GetIsChecked(advancedConfig.chkFaceEnable.IsChecked);
            param.ThermometryEnable = CommonUtil.GetIsChecked(advancedConfig.chkThermometryEnable.IsChecked);
            param.MarkEnable = CommonUtil.GetIsChecked(advancedConfig.chkMarkEnable.IsChecked);

            // The branch mirrors SetTemperatureParam and uses the type just taken from
            // cmbTemperatureType. The first type sends the boxes as typed; any other type runs
            // each number through ConvertUtil.FToC and parses its string result.
            if (param.TemperatureType == ComboBoxDicUtil.TemperatureTypeDic().Keys.FirstOrDefault())
            {
                // float.Parse uses the current culture, matching the ToString used when the boxes
                // were filled. Empty or non-numeric text throws FormatException.
                param.AlarmValue = float.Parse(advancedConfig.txtAlarmValue.Text);
                param.Compensation = float.Parse(advancedConfig.txtTempMigrationValue.Text);
                param.InvalidValue = float.Parse(advancedConfig.txtInvalidValue.Text);
            }
            else
            {
                param.AlarmValue = float.Parse(ConvertUtil.FToC(float.Parse(advancedConfig.txtAlarmValue.Text)));
                param.Compensation = float.Parse(ConvertUtil.FToC(float.Parse(advancedConfig.txtTempMigrationValue.Text)));
                param.InvalidValue = float.Parse(ConvertUtil.FToC(float.Parse(advancedConfig.txtInvalidValue.Text)));
            }
        }

        /// <summary>
        /// 设置服务器参数
        /// </summary>
        /// <param name="param"></param>
        private void SetServerParam(GetServerParamInfoRes param)
        {
            // The address is shown through ipAddrViewModel.SetAddress, while GetServerParam reads
            // it back from txtServerIp.GetIPText().
            ipAddrViewModel.SetAddress(param.ServerIP);
            advancedConfig.txtServerPort.Text = param.ServerPort.ToString();
            advancedConfig.txtServerKey.Text = param.PwdKey;
            // Both passwords go into password boxes through Password. The key and module code use
            // plain text boxes.
            advancedConfig.txtPwd.Password = param.PwdLogin;
            advancedConfig.txtAuthPwd.Password = param.PwdAuthorization;
            advancedConfig.txtDeviceCode.Text = param.ModuleCode;
        }

        private void GetServerParam(SetServerParamInfoReq param)
        {
            param.ServerIP = advancedConfig.txtServerIp.GetIPText();
            // An empty port box sends 5000. For example, "" gives 5000, "8080" gives 8080, and
            // "80a" throws FormatException.
            param.ServerPort = string.IsNullOrEmpty(advancedConfig.txtServerPort.Text) ? 5000 : int.Parse(advancedConfig.txtServerPort.Text);
            param.PwdKey = advancedConfig.txtServerKey.Text;
            param.PwdLogin = advancedConfig.txtPwd.Password;
            param.PwdAuthorization = advancedConfig.txtAuthPwd.Password;
            param.ModuleCode = advancedConfig.txtDeviceCode.Text;
        }

        /// <summary>
        /// 设置设备语言参数
        /// </summary>
        /// <param name="param"></param>
        private void SetDeviceLangParam(GetDeviceLangParamInfoRes param)
        {
            // Selects the item by the int language value. GetDeviceLangParam unboxes the selection
            // back to int.
            advancedConfig.cmbDeviceLang.SelectedValue = param.DeviceLanguage;
        }

        private void GetDeviceLangParam(SetDeviceLangParamInfoReq param)
        {
            param.DeviceLanguage = (int)advancedConfig.cmbDeviceLang.SelectedValue;
        }

        /// <summary>
        /// 设置设备记录参数
        /// </summary>
        /// <param name="param"></param>
        private void SetDeviceRecordParam(GetDeviceRecordParamInfoRes param)
        {
            // DeleteEnable arrives as an int and is shown as an EN_GALTERIO_BOOL_TYPE value.
            // GetDeviceRecordParam casts it back to int.
            advancedConfig.cmbDeleteEnable.SelectedValue = (EN_GALTERIO_BOOL_TYPE)param.DeleteEnable;
            // DeleteTime is shown as plain text and read back with TryParse rather than int.Parse.
            advancedConfig.txtDeleteTime.Text = param.DeleteTime.ToString();
            // Snapshot and TempDisp select items by value and are unboxed back to int on save.
            advancedConfig.cmbShowSnap.SelectedValue = param.Snapshot;
            advancedConfig.cmbShowTempDisp.SelectedValue = param.TempDisp;
        }

        private void GetDeviceRecordParam(SetDeviceRecordParamInfoReq param)
        {
            // A combo with no selection throws on this unboxing. DeleteEnable is sent as an int.
            param.DeleteEnable = (int)advancedConfig.cmbDeleteEnable.SelectedValue;
            // TryParse never throws. Empty or non-numeric text such as "abc" leaves deleteTime at
            // 0, so 0 is sent, while "30" sends 30.
            int.TryParse(advancedConfig.txtDeleteTime.Text, out int deleteTime);
            param.DeleteTime = deleteTime;
            param.Snapshot = (int)advancedConfig.cmbShowSnap.SelectedValue;
            param.TempDisp = (int)advancedConfig.cmbShowTempDisp.SelectedValue;
        }
    }
}
