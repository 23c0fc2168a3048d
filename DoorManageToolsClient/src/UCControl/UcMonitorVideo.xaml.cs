/*
 * Shows the video monitor page. It sizes the picture area from the main window, shows the device's
 * codec and the stream type, and lists stored images and videos from a media folder. The
 * constructor creates the view model with a reference to this control and passes it the picture
 * control's Handle. On Loaded, the codec is read from the advanced config view model, which the
 * device property view links after construction. Both combo boxes are then bound and the media
 * folder is loaded.
 */
using DoorManageToolsClient.Converter;
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using System;
using System.Configuration;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DoorManageToolsClient.UCControl
{
    /// <summary>
    /// UcMonitorVideo.xaml 的交互逻辑
    /// </summary>
    public partial class UcMonitorVideo : UserControl
    {
        UcMonitorVideoViewModel monitorViewModel;

        //基础属性
        double imgBorderWidth = 1000;

        double imgBorderHeight = 800;

        int imgVideoWidth = 600;

        int imgVideoHeight = 790;


        public UcMonitorVideo()
        {
            InitializeComponent();

            this.Loaded += UcMonitorVideo_Loaded;

            monitorViewModel = new UcMonitorVideoViewModel(this);

            this.DataContext = monitorViewModel;

            monitorViewModel.ImageVideoHandle = imgVideo.Handle;

            // The codec box only displays the codec read from the device, and this control never
            // enables it.
            cmbVideoCode.IsEnabled = false;

            SizeChanged += UcMonitorVideo_SizeChanged;
        }

        /// <summary>
        /// Sizes follow the main window, not this control's new size. Below 1600 wide, the border
        /// takes half the window and the picture 50 less, so a 1400 wide window gives 700 and 650.
        /// Wider windows get the fixed 1000 and 600.
        /// </summary>
        private void UcMonitorVideo_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //MainWindow是否最大化
            if (WindowUtil.MainWindow.ActualWidth < 1600) 
            {
                imgBorder.Width = WindowUtil.MainWindow.ActualWidth / 2;
                imgVideo.Width = (int)imgBorder.Width - 50;
            }
            else 
            {
                //720P 1080
                imgBorder.Width = imgBorderWidth;
                imgVideo.Width = imgVideoWidth;
            }

            //判断高度
            if (WindowUtil.MainWindow.ActualHeight < 900)
            {
                // An 800 high window gives a 600 border and a 595 picture, and any result that is
                // not positive falls back to 790.
                imgBorder.Height = (WindowUtil.MainWindow.ActualHeight - 200) > 0 ? (WindowUtil.MainWindow.ActualHeight - 200) : imgVideoHeight;
                imgVideo.Height = (int)((imgBorder.Height - 5) > 0 ? (imgBorder.Height - 5) : imgVideoHeight);
            }
            else 
            {
                imgBorder.Height = imgBorderHeight;
                imgVideo.Height = imgVideoHeight;
            }
        }

        private void UcMonitorVideo_Loaded(object sender, RoutedEventArgs e)
        {
            GPNPSDKEnum.EN_VIDEO_CODETYPE_TYPE videoCode = GPNPSDKEnum.EN_VIDEO_CODETYPE_TYPE.EN_CODETYPE_H264;
            // Loaded can fire more than once in WPF, so the codec is queried and both boxes are
            // rebound each time.
            if (monitorViewModel.AdvancedConfigVM != null) 
            {
                DoorManageToolsClient.Entity.Property param = monitorViewModel.AdvancedConfigVM.OnCmdGetVideoParam();
                if (param != null)
                {
                    // Any CodeType other than exactly "H264" selects H265. H264 stays when there
                    // is no advanced config or no parameter.
                    videoCode = param.CodeType.Equals("H264") ? GPNPSDKEnum.EN_VIDEO_CODETYPE_TYPE.EN_CODETYPE_H264 : GPNPSDKEnum.EN_VIDEO_CODETYPE_TYPE.EN_CODETYPE_H265;
                }
            }
            //编码类型
            ComboBoxDicUtil.BindingComboBox(cmbVideoCode, ComboBoxDicUtil.VideoCodeTypeDic(), videoCode);
            //码流类型
            ComboBoxDicUtil.BindingComboBox(cmbBitrateType, ComboBoxDicUtil.VideoBitrateTypeDic(), 0);

            LoadData();
        }

        private void LoadData()
        {
            // The task only hands the work straight back to the UI thread. The whole body
            // therefore runs there later, where it can set the text box.
            Task.Run(() =>
            {
                this.Dispatcher.BeginInvoke(new Action(() => 
                {
                    string path = ConfigurationManager.AppSettings[CommonConst.MediaPath];
                    if (string.IsNullOrEmpty(path))
                    {
                        // Without a configured MediaPath, the part of AppPath before its last
                        // backslash is used, so C:\Tools\App gives C:\Tools.
                        path = PathUtil.AppPath.Substring(0, PathUtil.AppPath.LastIndexOf('\\'));
                    }
                    txtStoragePath.Text = path;
                    if (!string.IsNullOrEmpty(path))
                    {
                        monitorViewModel.LoadedImage(path);
                        monitorViewModel.LoadedVideo(path);
                    }
                }));
            });
        }
    }
}
