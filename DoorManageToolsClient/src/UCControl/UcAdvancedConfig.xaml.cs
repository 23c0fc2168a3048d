/*
 * A WPF control for advanced device settings; the constructor creates the view model, sets it as
 * DataContext and hooks the work-mode and temperature-unit combo boxes. LoadData binds every combo
 * box to its option dictionary and default, then calls the view model's image, video, audio,
 * temperature, server, language and record methods in turn. Last, it applies the work-mode rule to
 * three checkboxes. Changing the temperature unit rewrites the alarm, invalid and migration text
 * boxes in the new unit.
 */
using DoorManageToolsClient.Util;
using System.Windows.Controls;
using System.Linq;
using System.Windows;
using static netsdk.GPNPSDKEnum;

namespace DoorManageToolsClient.UCControl
{
    /// <summary>
    /// UcAdvancedConfig.xaml 的交互逻辑
    /// </summary>
    public partial class UcAdvancedConfig : UserControl
	{
		/// <summary>
		/// Built with a reference to this control and also used as the DataContext, so bindings and
		/// view model calls share one instance.
		/// </summary>
		private UcAdvancedConfigViewModel viewModel;

		public UcAdvancedConfig()
		{
			InitializeComponent();
			viewModel = new UcAdvancedConfigViewModel(this);
			this.DataContext = viewModel;

			cmbTemperatureType.SelectionChanged += CmbTemperatureType_SelectionChanged;
			cmbWorkMode.SelectionChanged += CmbWorkMode_SelectionChanged;
			// Gives the invalid value a parsable starting text before any unit conversion reads
			// it.
			txtInvalidValue.Text = "0.00";
		}

		private void CmbWorkMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			WorkMode_SelectionChanged();
		}

		private void CmbTemperatureType_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (cmbTemperatureType.SelectedValue == null)
			{
				return;
			}
			// Assumes the temperature-type keys are ints; a key of another type would make this
			// cast throw.
			int itemValue = (int)cmbTemperatureType.SelectedValue;
			float v = 0;

			//固定华氏度：摄氏度=(华氏度-32)*5/9
			if (itemValue == ComboBoxDicUtil.TemperatureTypeDic().Keys.FirstOrDefault())//摄氏度
			{
				// A failed TryParse leaves v at 0, so blank or unparsable text is converted as 0
				// rather than kept.
				float.TryParse(txtAlarmValue.Text, out v);
				txtAlarmValue.Text = ConvertUtil.FToC(v);

				float.TryParse(txtInvalidValue.Text, out v);
				txtInvalidValue.Text = ConvertUtil.FToC(v);

				float.TryParse(txtTempMigrationValue.Text, out v);
				// Only a positive migration value is converted here; zero, negative or unparsable
				// text is left unchanged, unlike the Fahrenheit branch, which always converts.
				if (v > 0)
				{
					// Parse cannot fail here, because v > 0 means the TryParse above succeeded on
					// the same text.
					txtTempMigrationValue.Text = ConvertUtil.FToC(float.Parse(txtTempMigrationValue.Text));
				}
			}
			else
			{
				//固定华氏度：华氏度=(摄氏度/0.5556+32); 
				float.TryParse(txtAlarmValue.Text, out v);
				txtAlarmValue.Text = ConvertUtil.CToF(v);

				float.TryParse(txtInvalidValue.Text, out v);
				txtInvalidValue.Text = ConvertUtil.CToF(v);

				float.TryParse(txtTempMigrationValue.Text, out v);
				// No positive check on this path, so a migration value of 0 is still rewritten
				// through CToF.
				txtTempMigrationValue.Text = ConvertUtil.CToF(v);
			}
		}

		/// <summary>
		/// 绑定控件数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UcAdvancedConfig_Loaded(object sender, RoutedEventArgs e)
		{
			//图像参数
			ComboBoxDicUtil.BindingComboBox(cmbMirror, ComboBoxDicUtil.BooleanDic(), EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE);
			ComboBoxDicUtil.BindingComboBox(cmbFlip, ComboBoxDicUtil.BooleanDic(), EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE);
			ComboBoxDicUtil.BindingComboBox(cmbIRcutDayTimeEnable, ComboBoxDicUtil.BooleanDic(), EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE);
			ComboBoxDicUtil.BindingComboBox(cmbOverLight, ComboBoxDicUtil.BooleanDic(), EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE);
			ComboBoxDicUtil.BindingComboBox(cmbWDR, ComboBoxDicUtil.BooleanDic(), EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE);
			ComboBoxDicUtil.BindingComboBox(cmbImageStyle, ComboBoxDicUtil.ImageStyleDic(), EN_IMAGE_STYLE_TYPE.EN_IMAGE_STYLE_1);
			ComboBoxDicUtil.BindingComboBox(cmbDigitalNR, ComboBoxDicUtil.DigitalNRDic(), EN_DIGITAL_NR_TYPE.EN_DIGITALNR_MODE_NORMAL);
			ComboBoxDicUtil.BindingComboBox(cmbBackLightRegion, ComboBoxDicUtil.BackLightRegionDic(), EN_BACK_LIGHT_REGION_TYPE.EN_BACK_LIGHT_REGION_NULL);

			//视频参数
			ComboBoxDicUtil.BindingComboBox(cmbChannelId, ComboBoxDicUtil.ChannelIdDic(), null);

			//音频参数
			ComboBoxDicUtil.BindingComboBox(cmbSampleFrequency, ComboBoxDicUtil.SampleFrequencyDic(), ComboBoxDicUtil.SampleFrequencyDic().Keys.FirstOrDefault());
			ComboBoxDicUtil.BindingComboBox(cmbAudioInputType, ComboBoxDicUtil.AudioInputTypeDic(), ComboBoxDicUtil.AudioInputTypeDic().Keys.FirstOrDefault());

			//温度参数
			ComboBoxDicUtil.BindingComboBox(cmbWorkMode, ComboBoxDicUtil.WorkModeDic(), ComboBoxDicUtil.WorkModeDic().Keys.FirstOrDefault());
			ComboBoxDicUtil.BindingComboBox(cmbTemperatureType, ComboBoxDicUtil.TemperatureTypeDic(), ComboBoxDicUtil.TemperatureTypeDic().Keys.FirstOrDefault());

			//设备语言
			ComboBoxDicUtil.BindingComboBox(cmbDeviceLang, ComboBoxDicUtil.DeviceLangDic(), ComboBoxDicUtil.DeviceLangDic().Keys.FirstOrDefault());

			//录像统计参数
			ComboBoxDicUtil.BindingComboBox(cmbDeleteEnable, ComboBoxDicUtil.BooleanDic(), EN_GALTERIO_BOOL_TYPE.EN_GALTERIO_FALSE);
			ComboBoxDicUtil.BindingComboBox(cmbShowSnap, ComboBoxDicUtil.SnapshotDic(), ComboBoxDicUtil.SnapshotDic().Keys.FirstOrDefault());
			ComboBoxDicUtil.BindingComboBox(cmbShowTempDisp, ComboBoxDicUtil.TempDispDic(), ComboBoxDicUtil.TempDispDic().Keys.FirstOrDefault());
		}

		public void LoadData()
		{
			// The handler ignores its arguments, so passing null is enough to rebuild every combo
			// box before the view model calls run.
			UcAdvancedConfig_Loaded(null, null);

			//图像参数
			viewModel.OnCmdGetImageParam();
			//视频参数
			viewModel.OnCmdGetVideoParam();
			//音频参数
			viewModel.OnCmdGetAudioParam();
			//温度参数
			viewModel.OnCmdGetTemperatureParam(true);
			// 获取服务器参数
			viewModel.GetServerParam();
			// 获取设备语言参数
			viewModel.GetDeviceLangParam();
			// 获取录像统计参数
			viewModel.GetDeviceRecordParam();

			// Runs after the view model calls so the checkboxes follow the work mode they
			// selected.
			WorkMode_SelectionChanged();
		}

		/// <summary>
		/// 工作模式
		/// </summary>
		private void WorkMode_SelectionChanged()
		{
			bool isEnable = true;
			// Only work mode 1 enables the three checkboxes; a null selection or any other value
			// disables them.
			if (cmbWorkMode.SelectedValue != null && (int)cmbWorkMode.SelectedValue == 1)
			{
				this.chkFaceEnable.IsEnabled = isEnable;
				this.chkMarkEnable.IsEnabled = isEnable;
				this.chkThermometryEnable.IsEnabled = isEnable;
			}
			else
			{
				isEnable = false;
				this.chkFaceEnable.IsEnabled = isEnable;
				this.chkMarkEnable.IsEnabled = isEnable;
				this.chkThermometryEnable.IsEnabled = isEnable;

				// Clearing the checks keeps options from staying on while they cannot be edited.
				this.chkFaceEnable.IsChecked = false;
				this.chkMarkEnable.IsChecked = false;
				this.chkThermometryEnable.IsChecked = false;
			}
		}
	}
}
