/*
 * An access-control settings panel: the constructor creates its view model and makes it the
 * DataContext, and a load handler binds ten drop-downs to their dictionaries, giving each one a
 * default choice. LoadData runs that binding first and then asks the view model for the access
 * parameters, so every drop-down is bound before OnCmdGetAccessParam is called.
 */
using DoorManageToolsClient.Util;
using netsdk;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient.UCControl {
    /// <summary> 设备管理 </summary>
    public partial class UcDeviceManage : UserControl {
        private UcDeviceManageViewModel viewModel;
        public UcDeviceManage() {
            InitializeComponent();
            // The view model is handed this control and also becomes the data context for the XAML
            // bindings.
            viewModel = new UcDeviceManageViewModel(this);
            this.DataContext = viewModel;
        }

        private void UcDeviceManage_Loaded(object sender, RoutedEventArgs e) {
            // Each call pairs a combo box with its dictionary and a starting value from the SDK
            // enum, for example face only for the opening way and 26 for the Wiegand type.
            ComboBoxDicUtil.BindingComboBox(cmbOpenWay, ComboBoxDicUtil.AccessOpenWayDic(), GPNPSDKFaceAccess.EN_ACCESS_OPEN_WAY.EN_ACCESS_OPEN_WAY_FACEONLY);
            ComboBoxDicUtil.BindingComboBox(cmbDoorAct, ComboBoxDicUtil.AccessDoorStatusDic(), GPNPSDKFaceAccess.EN_ACCESS_DOOR_STATUS.EN_ACCESS_DOOR_STATUS_OPEN);
            ComboBoxDicUtil.BindingComboBox(cmbWiegandMode, ComboBoxDicUtil.AccessWiegandModeDic(), GPNPSDKFaceAccess.EN_ACCESS_WIEGAND_MODE.EN_ACCESS_WIEGAND_MODE_INPUT);
            ComboBoxDicUtil.BindingComboBox(cmbWiegandType, ComboBoxDicUtil.AccessWiegandTypeDic(), GPNPSDKFaceAccess.EN_ACCESS_WIEGAND_TYPE.EN_ACCESS_WIEGAND_TYPE_26);
            ComboBoxDicUtil.BindingComboBox(cmbWiegandData, ComboBoxDicUtil.AccessWiegandDataDic(), GPNPSDKFaceAccess.EN_ACCESS_WIEGAND_DATA.EN_ACCESS_WIEGAND_DATA_ID);
            // The door status dictionary also backs cmbDoorAct and cmbLinkageDoor; all three start
            // at its first status.
            ComboBoxDicUtil.BindingComboBox(cmbAlarmStatus, ComboBoxDicUtil.AccessDoorStatusDic(), GPNPSDKFaceAccess.EN_ACCESS_DOOR_STATUS.EN_ACCESS_DOOR_STATUS_OPEN);
            ComboBoxDicUtil.BindingComboBox(cmbLinkageDoor, ComboBoxDicUtil.AccessDoorStatusDic(), GPNPSDKFaceAccess.EN_ACCESS_DOOR_STATUS.EN_ACCESS_DOOR_STATUS_OPEN);
            // The time schedule starts at the all-day strategy, and the two voice boxes start at
            // welcome on success and unregistered on failure.
            ComboBoxDicUtil.BindingComboBox(cmbTimeSchedule, ComboBoxDicUtil.AccessTimeScheduledic(), GPNPSDKFaceAccess.EN_ACCESS_TIME_SCHEDULE.EN_ACCESS_TIME_STRATEGY_ALLDAY);
            ComboBoxDicUtil.BindingComboBox(cmbDisplaySuccessVoice, ComboBoxDicUtil.AccessVoiceSuccessDic(), GPNPSDKFaceAccess.EN_ACCESS_SUCCESS_VOICE.EN_ACCESS_VOICE_WELCOME);
            ComboBoxDicUtil.BindingComboBox(cmbDisplayFailureVoice, ComboBoxDicUtil.AccessVoiceFailureDic(), GPNPSDKFaceAccess.EN_ACCESS_FAILURE_VOICE.EN_ACCESS_VOICE_UNREGISTERED);
        }

        /// <summary> 界面初始化</summary>
        public void LoadData() {
            // Null sender and event arguments are passed because the handler ignores both, and
            // every drop-down is bound again on each load.
            UcDeviceManage_Loaded(null, null);
            viewModel.OnCmdGetAccessParam();
        }
        #region 表格处理

        /// <summary> 全选 </summary>
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e) {
            // Ticking the header checkbox selects every row of the time schedule grid, and
            // unticking it clears the selection.
            dgTimeSchedule.SelectAll();
        }
        /// <summary> 全部取消选择 </summary> 
        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e) {
            dgTimeSchedule.UnselectAll();
        }
        #endregion
    }
}
