/*
 * Runs the live-view panel for one device. It starts and stops a real-time stream, feeds that
 * stream to a player that draws into ImageVideoHandle, takes snapshots, records manually or within
 * a chosen time window, and shows the newest snapshot and video files from the storage folder.
 * CmdVideoCtrl opens the stream with RealPlayDataCallback as its data sink and creates the player.
 * The callback pushes media packets into the player until CloseVideo or the finalizer stops the
 * stream and releases the player. Snapshot and recording commands need a login for DevInfo, a live
 * player handle and a non-empty storage path, and they write into ImgPath and VideoPath
 * subfolders. The Tag values on the view's buttons hold each toggle's state, so the view and this
 * class share that state.
 */
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Properties;
using DoorManageToolsClient.UCControl;
using DoorManageToolsClient.Util;
using netsdk;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace DoorManageToolsClient
{
    public class UcMonitorVideoViewModel : ViewModelBase
    {
        #region 成员变量
        /// <summary>
        /// Seconds the preview clips play before timerEvent stops them.
        /// </summary>
        const int durTime = 2;//播放视频等待2秒
        private DispatcherTimer timerPlay = new DispatcherTimer();
        /// <summary>
        /// Non-zero while a stream from the device is open. CloseVideo and the finalizer reset it
        /// to zero after stopping the stream.
        /// </summary>
        IntPtr m_hRealHandle = IntPtr.Zero;
        /// <summary>
        /// Non-zero while a player exists. CheckPlaying uses it as the test for whether video is
        /// playing, and the snapshot and recording calls pass it to the player.
        /// </summary>
        IntPtr m_hPlayHandle = IntPtr.Zero;
        /// <summary>
        /// Window handle the player draws into. It is set from outside through ImageVideoHandle
        /// before playback starts.
        /// </summary>
        IntPtr m_imgVideoHandle = IntPtr.Zero;
        DeviceInfo deviceInfo;
        /// <summary>
        /// Stream request whose channel and stream type are filled in before every start. It is
        /// passed by reference to the start call.
        /// </summary>
        GPNPSDKRealPlay.ST_ALVEREN_REALPLAY_INFO m_rinfo;
        /// <summary>
        /// Keeps the delegate handed to native code in a field, so the garbage collector does not
        /// collect it while the stream can still call it.
        /// </summary>
        GPNPSDKRealPlay.ALVEREN_REALPLAY_DATA_CALLBACK realPlayDataCallback;
        UcMonitorVideo monitorConfig;
        UcAdvancedConfigViewModel advancedConfigVM;

        private DispatcherTimer timerRecording = new DispatcherTimer();//定时录制
        #endregion

        public UcMonitorVideoViewModel(UcMonitorVideo ucMonitorConfig)
        {
            this.monitorConfig = ucMonitorConfig;
            timerRecording.Tick += new EventHandler(VideoRecordingTimer);
            // Ticks once a second while running. Only StartRecordingTaskHandle starts it, and
            // VideoRecordEnd stops it.
            timerRecording.Interval = new TimeSpan(0, 0, 0, 1);//每一秒判断下时间是否一致
        }

        /// <summary>
        /// Stops the stream before releasing the player, in the same order CloseVideo uses. A zero
        /// handle means that part is already closed and is skipped.
        /// </summary>
        ~UcMonitorVideoViewModel()
        {
            if (m_hRealHandle != IntPtr.Zero)
            {
                GPNPSDKRealPlay.ALVEREN_SDK_RealPlay_Stop(m_hRealHandle);
                m_hRealHandle = IntPtr.Zero;
            }
            if (m_hPlayHandle != IntPtr.Zero)
            {
                GalterioPlayerSDK.GalterioPlayer_Stop(m_hPlayHandle);
                GalterioPlayerSDK.GalterioPlayer_Release(m_hPlayHandle);
                m_hPlayHandle = IntPtr.Zero;
            }
        }

        #region 命令
        private RelayCommand OnBrowsePath;
        public System.Windows.Input.ICommand OnCmdBrowsePath
        {
            get
            {
                // Each command is created on first access and then cached, so the view always
                // binds the same instance.
                if (OnBrowsePath == null)
                    OnBrowsePath = new RelayCommand(x => this.CmdBrowsePath());
                return OnBrowsePath;
            }
        }

        private RelayCommand OnVideoCtrl;
        public System.Windows.Input.ICommand OnCmdVideoCtrl
        {
            get
            {
                if (OnVideoCtrl == null)
                    OnVideoCtrl = new RelayCommand(x => this.CmdVideoCtrl());
                return OnVideoCtrl;
            }
        }

        private RelayCommand OnImageSnap;
        public System.Windows.Input.ICommand OnCmdImageSnap
        {
            get
            {
                if (OnImageSnap == null)
                    OnImageSnap = new RelayCommand(x => this.CmdImageSnap());
                return OnImageSnap;
            }
        }

        private RelayCommand OnVideoRecording;
        /// <summary>
        /// 视频录制命令
        /// </summary>
        public System.Windows.Input.ICommand OnCmdVideoRecording
        {
            get
            {
                if (OnVideoRecording == null)
                    OnVideoRecording = new RelayCommand(x => this.CmdVideoRecording());
                return OnVideoRecording;
            }
        }

        private RelayCommand startRecordingTaskCommand;
        /// <summary>
        /// 开启定时录制任务
        /// </summary>
        public System.Windows.Input.ICommand StartRecordingTaskCommand
        {
            get
            {
                if (startRecordingTaskCommand == null)
                {
                    startRecordingTaskCommand = new RelayCommand(x => this.StartRecordingTaskHandle());
                }
                return startRecordingTaskCommand;
            }
        }


        #endregion

        /// <summary>
        /// 窗口对象
        /// </summary>
        public System.Windows.Window WindowSelf { get; set; }

        /// <summary>
        /// Runs once per data packet from the stream. pData points to an ST_ALVEREN_REALPLAY_DATA
        /// whose own pointer and length carry the payload. Only STREAM packets reach the player,
        /// and packets arriving after the player is released are dropped.
        /// </summary>
        public void RealPlayDataCallback(IntPtr hRealPlayHandle, GPNPSDKRealPlay.EN_ALVEREN_REALPLAY_DATA_TYPE enType,
                                            IntPtr pData, int s32DataLen, IntPtr pUser)
        {
            GPNPSDKRealPlay.ST_ALVEREN_REALPLAY_DATA stRealData = new GPNPSDKRealPlay.ST_ALVEREN_REALPLAY_DATA();
            // The packet header is copied out of native memory on every call, but its payload is
            // used only for media packets.
            stRealData = (GPNPSDKRealPlay.ST_ALVEREN_REALPLAY_DATA)Marshal.PtrToStructure(pData, typeof(GPNPSDKRealPlay.ST_ALVEREN_REALPLAY_DATA));

            //回调实时码流数据输入收流器
            if (GPNPSDKRealPlay.EN_ALVEREN_REALPLAY_DATA_TYPE.EN_ALVEREN_REALPLAY_DATA_MEDIA == enType)
            {
                if (m_hPlayHandle != IntPtr.Zero)
                {
                    // The payload pointer and length come from the unmarshalled header, not from
                    // the pData and s32DataLen parameters.
                    GalterioPlayerSDK.GalterioPlayer_InputData(m_hPlayHandle, stRealData.pData, (uint)stRealData.s32DataLength);
                }
            }

            GC.KeepAlive(realPlayDataCallback);
        }

        private void CmdBrowsePath()
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            System.Windows.Forms.DialogResult result = fbd.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                monitorConfig.txtStoragePath.Text = fbd.SelectedPath;
                // The chosen folder is also stored in the application config under
                // CommonConst.MediaPath.
                FileUtil.UpdateAppConfig(CommonConst.MediaPath, fbd.SelectedPath);
            }
        }

        private void CmdVideoCtrl()
        {
            // If the device is not logged in, the method returns before any button or stream state
            // changes.
            IntPtr hLoginID = LoginUtil.GetLoginId(DevInfo.Id);
            if (!LoginUtil.IsLoginDevice(DevInfo.Id)) { return; }

            // The Tag holds CommonConst.Play while idle and CommonConst.Stop while streaming.
            // Convert.ToInt32 accepts either a boxed number or numeric text from the markup.
            if (Convert.ToInt32(monitorConfig.btnVideoCtrl.Tag) == CommonConst.Play)
            {
                SetFormHostVisibility(Visibility.Visible);
                monitorConfig.btnVideoCtrl.Tag = CommonConst.Stop;
                monitorConfig.btnVideoCtrl.Content = ResourceUtil.GetResourceKey("UcMonitorVideo.btnStop");
                monitorConfig.btnVideoCtrl.Icon = FileUtil.BitmapToBitmapImage(Resources.stop);
                // The stream type is read only when the stream starts, so its selector stays
                // locked until playback stops.
                monitorConfig.cmbBitrateType.IsEnabled = false;
                //开始
                m_rinfo.s32Channel = 0;
                // Always channel 0. The stream type is the selected value of the bitrate combo,
                // unboxed as an int.
                m_rinfo.s32StreamType = (int)monitorConfig.cmbBitrateType.SelectedValue;
                realPlayDataCallback = RealPlayDataCallback;
                m_hRealHandle = GPNPSDKRealPlay.ALVEREN_SDK_RealPlay_Start(hLoginID, ref m_rinfo, realPlayDataCallback, IntPtr.Zero);
                m_hPlayHandle = GalterioPlayerSDK.GalterioPlayer_Create(1);//主线程
                if (m_hPlayHandle != IntPtr.Zero)
                {
                    // H.265 selects the H.265 decoder. H.264 and any other codec value start the
                    // player with the H.264 decoder.
                    GPNPSDKEnum.EN_VIDEO_CODETYPE_TYPE videoCodeType = (GPNPSDKEnum.EN_VIDEO_CODETYPE_TYPE)monitorConfig.cmbVideoCode.SelectedValue;

                    #region 播放视频
                    if (GPNPSDKEnum.EN_VIDEO_CODETYPE_TYPE.EN_CODETYPE_H264 == videoCodeType)
                    {
                        GalterioPlayerSDK.GalterioPlayer_Start(m_hPlayHandle, m_imgVideoHandle, GalterioPlayerSDK.GPLAY_VIDEO_ENCODE_TYPE_FFMPEG_H264);
                    }
                    else if (GPNPSDKEnum.EN_VIDEO_CODETYPE_TYPE.EN_CODETYPE_H265 == videoCodeType)
                    {
                        GalterioPlayerSDK.GalterioPlayer_Start(m_hPlayHandle, m_imgVideoHandle, GalterioPlayerSDK.GPLAY_VIDEO_ENCODE_TYPE_FFMPEG_H265);
                    }
                    else
                    {
                        GalterioPlayerSDK.GalterioPlayer_Start(m_hPlayHandle, m_imgVideoHandle, GalterioPlayerSDK.GPLAY_VIDEO_ENCODE_TYPE_FFMPEG_H264);
                    }

                    GalterioPlayerSDK.GalterioPlayer_SetPlayScale(m_hPlayHandle, 2);//按比例拉伸显示
                    #endregion
                }
            }
            else
            {
                // CheckSavingFile returns false while a file is being written, so Stop is refused
                // during a recording and only shows a tip. The user must end the recording first.
                if (!CheckSavingFile())
                {
                    CommonUtil.ShowBox("UcDeviceConfigTip_38");
                    return;
                }
                monitorConfig.btnVideoCtrl.Tag = CommonConst.Play;
                monitorConfig.btnVideoCtrl.Content = ResourceUtil.GetResourceKey("UcMonitorVideo.btnVideoCtrl");
                monitorConfig.btnVideoCtrl.Icon = FileUtil.BitmapToBitmapImage(Resources.play);
                monitorConfig.cmbBitrateType.IsEnabled = true;

                // Closing also hides the video host.
                CloseVideo();
            }
        }

        /// <summary>
        /// When nothing is playing, both handles are already zero and this method only hides the
        /// video host.
        /// </summary>
        public void CloseVideo()
        {
            //表格本地视频处于播放状态时，则直接停止播放视频
            if (m_hRealHandle != IntPtr.Zero)
            {
                GPNPSDKRealPlay.ALVEREN_SDK_RealPlay_Stop(m_hRealHandle);
                m_hRealHandle = IntPtr.Zero;
            }
            if (m_hPlayHandle != IntPtr.Zero)
            {
                // If a recording is still being written, saving is stopped before the player is
                // stopped and released.
                if (!CheckSavingFile())
                {
                    GalterioPlayerSDK.GalterioPlayer_StopSaveFile(m_hPlayHandle);
                }

                GalterioPlayerSDK.GalterioPlayer_Stop(m_hPlayHandle);
                GalterioPlayerSDK.GalterioPlayer_Release(m_hPlayHandle);
                m_hPlayHandle = IntPtr.Zero;
            }
            SetFormHostVisibility(Visibility.Hidden);
        }

        /// <summary>
        /// 设置视频窗口可见性
        /// </summary>
        /// <param name="visibility"></param>
        private void SetFormHostVisibility(Visibility visibility)
        {
            monitorConfig.imgFormHost.Visibility = visibility;
        }

        private void CmdImageSnap()
        {
            // Needs a login for DevInfo and a live player. CheckPlaying(true) shows the
            // not-playing tip before returning false.
            if (LoginUtil.GetLoginId(DevInfo.Id) == IntPtr.Zero) { return; }
            if (!CheckPlaying(true)) { return; }
            string mediaPath = monitorConfig.txtStoragePath.Text.ToString() + @"\ImgPath";
            if (monitorConfig.txtStoragePath.Text.ToString() == "")
            {
                CommonUtil.ShowBox("UcMonitorVideoTip_1");
                return;
            }
            if (!System.IO.Directory.Exists(mediaPath))
            {
                System.IO.Directory.CreateDirectory(mediaPath);
            }

            // The name is the local time as DateTime.ToFileTime, a count of 100-nanosecond
            // intervals since 1601, so names sort by capture time.
            string fileName = mediaPath + @"\" + System.DateTime.Now.ToFileTime().ToString() + ".jpg";
            GalterioPlayerSDK.GalterioPlayer_Snap(m_hPlayHandle, fileName);
            CommonUtil.ShowBox("UcMonitorVideoTip_2");


            // The strip holds three images. With three present, the last child is removed, and
            // inserting the new snapshot at the front brings the count back to three.
            if (monitorConfig.spImageShow.Children.Count > 2)//大于2张则移除最后一张添加最新
            {
                int num = monitorConfig.spImageShow.Children.Count;
                num = num - 1;
                monitorConfig.spImageShow.Children.RemoveAt(num);
            }

            monitorConfig.spImageShow.Children.Insert(0, GetImage(fileName));
        }

        /// <summary>
        /// Ends a scheduled recording. It resets the schedule button to Tag 1, stops writing the
        /// file and the one-second timer, re-enables the time picker and path button, and reloads
        /// the video strip.
        /// </summary>
        private void VideoRecordEnd()
        {
            //修改录制按钮为可用状态
            string content = ResourceUtil.GetResourceKey("UcMonitorVideo.btnStartRecordingTask");
            monitorConfig.btnStartRecordingTask.Tag = 1;
            monitorConfig.btnStartRecordingTask.Content = content;
            //-关闭保存视频 
            GalterioPlayerSDK.GalterioPlayer_StopSaveFile(m_hPlayHandle);

            //关闭定时录制
            timerRecording.Stop();

            // These flip rather than set the state, and undo the flips StartRecordingTaskHandle
            // made when the schedule began. Each pair of flips restores the original state.
            monitorConfig.ucTimeEx.IsEnabled = !monitorConfig.ucTimeEx.IsEnabled;
            monitorConfig.btnBrowsePath.IsEnabled = !monitorConfig.btnBrowsePath.IsEnabled;//控制修改路径按钮

            //处理显示的录制文件
            LoadedVideo(monitorConfig.txtStoragePath.Text.ToString());
        }

        /// <summary>
        /// Both bounds are today's date plus the picker's times. For example, with a start of
        /// 10:00:00 and an end of 10:30:00, the first tick after 10:00:00 starts a file if the
        /// player exists and nothing is being saved. The first tick after 10:30:00 with a file
        /// still being saved calls VideoRecordEnd.
        /// </summary>
        public void VideoRecordingTimer(object obj, EventArgs args)
        {
            DateTime now = DateTime.Now;
            // DateTime.Parse throws FormatException if the formatted date plus the picker text
            // cannot be read as a date and time.
            DateTime startRecordTime = DateTime.Parse(now.ToString(CommonConst.DateFormat_YMD) + " " + monitorConfig.ucTimeEx.GetStartTime());
            DateTime endRecordTime = DateTime.Parse(now.ToString(CommonConst.DateFormat_YMD) + " " + monitorConfig.ucTimeEx.GetEndTime());

            if (m_hPlayHandle != IntPtr.Zero && CheckSavingFile() && checkDateTime(startRecordTime))
            {
                string mediaPath = monitorConfig.txtStoragePath.Text.ToString() + @"\VideoPath";
                if (!System.IO.Directory.Exists(mediaPath))
                {
                    System.IO.Directory.CreateDirectory(mediaPath);
                }

                Int64 time = DateTime.Now.ToFileTime();
                string fileName = mediaPath + @"\" + time.ToString() + ".mp4";
                GalterioPlayerSDK.GalterioPlayer_SaveFile(m_hPlayHandle, fileName);
            }

            // Runs in the same tick as the start branch, so when the end time has already passed,
            // a file started just above is ended immediately.
            if (m_hPlayHandle != IntPtr.Zero && !CheckSavingFile() && checkDateTime(endRecordTime))
            {
                VideoRecordEnd();
            }
        }

        /// <summary>
        /// Strictly after. A moment equal to the given time returns false, so the action falls to a
        /// later tick.
        /// </summary>
        private bool checkDateTime(DateTime dateTime)
        {
            DateTime now = DateTime.Now;
            if (now > dateTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 开启定时录制任务
        /// </summary>
        private void StartRecordingTaskHandle()
        {
            // Needs a login and a non-empty storage path. The VideoPath folder is created before
            // the schedule can start.
            if (LoginUtil.GetLoginId(DevInfo.Id) == IntPtr.Zero) { return; }

            string mediaPath = monitorConfig.txtStoragePath.Text.ToString() + @"\VideoPath";
            if (monitorConfig.txtStoragePath.Text.ToString() == "")
            {
                CommonUtil.ShowBox("UcMonitorVideoTip_1");
                return;
            }
            if (!System.IO.Directory.Exists(mediaPath))
            {
                System.IO.Directory.CreateDirectory(mediaPath);
            }

            // Tag 1 means no schedule is active and 2 means one is waiting or recording. Any other
            // value ends the schedule.
            if (Convert.ToInt32(monitorConfig.btnStartRecordingTask.Tag) == 1)
            {
                if (!CheckPlaying()) { return; }

                if (CheckSavingFile())
                {
                    // Both times are compared as integers after stripping separators. For example,
                    // a start of 09:30:00 becomes 93000, and a current time of 101500 is later, so
                    // the schedule is refused. int.Parse needs TimeFormat_HMS2 to produce digits
                    // only.
                    string sysTime = DateTime.Now.ToString(CommonConst.TimeFormat_HMS2);
                    string start = monitorConfig.ucTimeEx.GetStartTime().Replace(":", "");

                    if (int.Parse(sysTime) > int.Parse(start))
                    {
                        CommonUtil.ShowBox("UcMonitorVideoTip_5");
                        return;
                    }
                    // The gap is measured in seconds; 30 is the smallest gap accepted.
                    if ((TimeSpan.Parse(monitorConfig.ucTimeEx.GetEndTime()) - TimeSpan.Parse(monitorConfig.ucTimeEx.GetStartTime())).TotalSeconds < 30)
                    {
                        CommonUtil.ShowBox("UcMonitorVideoTip_6");
                        return;
                    }

                    // Locks the time picker and the path button for the duration of the schedule.
                    // VideoRecordEnd flips them back.
                    monitorConfig.ucTimeEx.IsEnabled = !monitorConfig.ucTimeEx.IsEnabled;
                    monitorConfig.btnStartRecordingTask.Tag = 2;
                    monitorConfig.btnStartRecordingTask.Content = ResourceUtil.GetResourceKey("UcMonitorVideo.btnStopTiming");
                    monitorConfig.btnBrowsePath.IsEnabled = !monitorConfig.btnBrowsePath.IsEnabled;

                    // From here the one-second timer decides when the file starts and ends.
                    timerRecording.Start();

                    return;
                }
                //提示不能重复录制
                CommonUtil.ShowBox("UcMonitorVideoTip_3");
                return;
            }
            else
            {
                VideoRecordEnd();
            }
        }

        /// <summary>
        /// // 视频录制
        /// </summary>
        private void CmdVideoRecording()
        {
            //当视频处于播放状态时
            if (!CheckPlaying()) { return; }

            // The player check comes first. The login and the storage path are checked next, and
            // the folder is created before anything is recorded.
            if (LoginUtil.GetLoginId(DevInfo.Id) == IntPtr.Zero) { return; }

            string mediaPath = monitorConfig.txtStoragePath.Text.ToString() + @"\VideoPath";
            if (monitorConfig.txtStoragePath.Text.ToString() == "")
            {
                MessageBox.Show(ResourceUtil.GetResourceKey("UcMonitorVideoTip_1"));
                return;
            }
            if (!System.IO.Directory.Exists(mediaPath))
            {
                System.IO.Directory.CreateDirectory(mediaPath);
            }

            // Tag 1 means idle and 2 means recording. Each click moves to the other state, and the
            // path button is toggled with it.
            if (Convert.ToInt32(monitorConfig.btnVideoRecording.Tag) == 1)
            {
                if (CheckSavingFile())
                {
                    monitorConfig.btnBrowsePath.IsEnabled = !monitorConfig.btnBrowsePath.IsEnabled;//控制修改路径按钮

                    monitorConfig.btnVideoRecording.Tag = 2;
                    monitorConfig.btnVideoRecording.Content = ResourceUtil.GetResourceKey("UcMonitorVideo.btnStopRecording");
                    // The file goes under VideoPath and is named by the file-time stamp, like
                    // snapshots are.
                    Int64 time = DateTime.Now.ToFileTime();
                    string fileName = mediaPath + @"\" + time.ToString() + ".mp4";

                    GalterioPlayerSDK.GalterioPlayer_SaveFile(m_hPlayHandle, fileName);
                }
                else
                {
                    MessageBox.Show(ResourceUtil.GetResourceKey("UcMonitorVideoTip_3"));
                }
            }
            else
            {
                monitorConfig.btnBrowsePath.IsEnabled = !monitorConfig.btnBrowsePath.IsEnabled;//控制修改路径按钮

                monitorConfig.btnVideoRecording.Tag = 1;
                monitorConfig.btnVideoRecording.Content = ResourceUtil.GetResourceKey("UcMonitorVideo.btnRecording");
                GalterioPlayerSDK.GalterioPlayer_StopSaveFile(m_hPlayHandle);

                // Reloads the strip so the file just closed can appear among the newest three.
                LoadedVideo(monitorConfig.txtStoragePath.Text.ToString());
            }
        }

        public DeviceInfo DevInfo
        {
            get { return deviceInfo; }
            set { deviceInfo = value; }
        }

        public IntPtr ImageVideoHandle
        {
            get { return m_imgVideoHandle; }
            set { m_imgVideoHandle = value; }
        }

        internal UcAdvancedConfigViewModel AdvancedConfigVM { get => advancedConfigVM; set => advancedConfigVM = value; }

        /// <summary>
        /// Builds a 140-wide thumbnail whose height is two thirds of groupBox1's current height.
        /// For example, 300 gives 200. Before layout ActualHeight is 0, so the height would be 0.
        /// The file stamp from LoadImageFreeze is not used.
        /// </summary>
        public Image GetImage(string fileName)
        {
            long stamFile;
            Image img = new Image
            {
                Width = 140,
                Margin = new System.Windows.Thickness(0, 10, 10, 10),
                Height = monitorConfig.groupBox1.ActualHeight - (monitorConfig.groupBox1.ActualHeight / 3),
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                Source = FileUtil.LoadImageFreeze(fileName, out stamFile),
                Stretch = System.Windows.Media.Stretch.Fill,
                StretchDirection = StretchDirection.Both //控制左右拉伸填充
            };
            img.MouseLeftButtonDown += Image_MouseLeftButtonDown;

            return img;
        }

        private void Image_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The "as" cast yields null if the source is not a BitmapImage, and that null is what
            // the viewer receives.
            FormShowImage form = new FormShowImage((sender as Image).Source as BitmapImage);
            form.ShowDialog();
        }

        /// <summary>
        /// 加载本地文件夹图片
        /// </summary>
        public void LoadedImage(string mediaPath)
        {
            // If the ImgPath folder does not exist, the strip is left as it is. Otherwise the
            // strip is cleared and refilled.
            string Imgpath = mediaPath + @"\ImgPath";

            if (System.IO.Directory.Exists(Imgpath))
            {
                this.monitorConfig.spImageShow.Children.Clear();//清空list
                //mediaPath + @"\ImgPath" 取本地目录下所有.jpg文件
                List<System.IO.FileInfo> fileInfoList = FileUtil.GetFiles(Imgpath, ".jpg");

                // Walks the file list from its end and stops once three images are shown, so at
                // most three files are loaded.
                for (int i = (fileInfoList.Count - 1); i >= 0; i--)
                {
                    if (this.monitorConfig.spImageShow.Children.Count > 2)//最多添加3张图片
                    {
                        break;
                    }

                    this.monitorConfig.spImageShow.Children.Add(GetImage(fileInfoList[i].FullName));
                }
            }
        }

        /// <summary>
        /// 加载本地文件夹视频
        /// </summary>
        public void LoadedVideo(string mediaPath)
        {
            string videoPath = mediaPath + @"\VideoPath";

            if (System.IO.Directory.Exists(videoPath))
            {
                this.monitorConfig.spVideoShow.Children.Clear();//先清空
                List<System.IO.FileInfo> mfileInfo = FileUtil.GetFiles(videoPath, ".mp4");

                // Same walk as for images: from the end of the list, with at most three clips.
                for (int i = (mfileInfo.Count - 1); i >= 0; i--)
                {
                    if (this.monitorConfig.spVideoShow.Children.Count > 2)//最多添加3个视频
                    {
                        break;
                    }
                    System.Windows.Controls.MediaElement me = new System.Windows.Controls.MediaElement();
                    me.Width = 140;
                    me.Margin = new System.Windows.Thickness(0, 10, 10, 10);
                    // Uses the same two-thirds height rule as the snapshots, based on groupBox2.
                    me.Height = monitorConfig.groupBox2.ActualHeight - (monitorConfig.groupBox2.ActualHeight / 3);
                    me.Source = new Uri(mfileInfo[i].FullName, UriKind.Absolute);
                    // With manual loading, the clips play only when Play is called. They start
                    // here, and timerEvent stops them after durTime seconds.
                    me.LoadedBehavior = System.Windows.Controls.MediaState.Manual;
                    me.Stretch = System.Windows.Media.Stretch.UniformToFill;
                    me.StretchDirection = System.Windows.Controls.StretchDirection.Both;//控制左右拉伸填充
                    me.MouseLeftButtonDown += MediaElement_MouseLeftButtonDown;
                    me.Play();
                    this.monitorConfig.spVideoShow.Children.Add(me);
                }

                //开启2秒定时器
                timerPlay.Interval = new System.TimeSpan(0, 0, 0, durTime);
                // Unsubscribed first, so repeated loads keep a single handler.
                timerPlay.Tick -= timerEvent;
                timerPlay.Tick += new System.EventHandler(timerEvent);
                timerPlay.Start();
            }
        }

        private void MediaElement_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FormShowVideo form = new FormShowVideo((sender as MediaElement).Source);
            form.ShowDialog();
        }

        /// <summary>
        /// Stops every clip in the strip, then stops the timer. If the strip is empty, the timer
        /// keeps ticking every durTime seconds.
        /// </summary>
        public void timerEvent(object sender, EventArgs e)
        {//视频开始数量大于0时开始播放视频
            if (this.monitorConfig.spVideoShow.Children.Count > 0)
            {
                foreach (var item in monitorConfig.spVideoShow.Children)
                {
                    (item as MediaElement).Stop();
                }
                //关闭定时器
                timerPlay.Stop();
            }
        }

        /// <summary>
        /// Only the player handle is tested. By default a zero handle also shows the not-playing
        /// tip.
        /// </summary>
        public bool CheckPlaying(bool isShowBox = true)
        {
            if (m_hPlayHandle == IntPtr.Zero)
            {
                if (isShowBox)
                {
                    //视频不处于播放状态，则提示
                    MessageBox.Show(ResourceUtil.GetResourceKey("UcMonitorVideoTip_4"));
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when GalterioPlayer_IsSavingFile reports 0. Callers treat true as "no file is being
        /// saved, a recording may start".
        /// </summary>
        public bool CheckSavingFile()
        {
            // Passes the current player handle, which may be zero when no player exists.
            int b = GalterioPlayerSDK.GalterioPlayer_IsSavingFile(m_hPlayHandle);
            if (0 == b)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// 属性变更通知扩展
    /// </summary>
    public static class NotificationExtensions
    {
        /// <summary>
        /// Raises PropertyChanged from a lambda such as () =&gt; this.Name. The body must be a
        /// property read directly on a constant, such as a captured this. Otherwise operand,
        /// constantExpression or propertyInfo is null and the method throws. A null handler returns
        /// at once.
        /// </summary>
        public static void Notify(this System.ComponentModel.PropertyChangedEventHandler eventHandler,
            System.Linq.Expressions.Expression<Func<object>> expression)
        {
            if (eventHandler == null)
            {
                return;
            }

            var lambda = (System.Linq.Expressions.LambdaExpression)expression;

            System.Linq.Expressions.MemberExpression operand;

            // A value-type property is wrapped in a Convert node when boxed to object, for example
            // () => this.Count with an int Count, so the member access is unwrapped first.
            if (lambda.Body is System.Linq.Expressions.UnaryExpression)
            {
                var unaryExpression = (lambda.Body as System.Linq.Expressions.UnaryExpression);
                operand = unaryExpression.Operand as System.Linq.Expressions.MemberExpression;
            }
            else
            {
                operand = (lambda.Body as System.Linq.Expressions.MemberExpression);
            }

            // The constant's value becomes the sender, and the property's name goes into the event
            // arguments.
            var constantExpression = (operand.Expression as System.Linq.Expressions.ConstantExpression);
            var propertyInfo = (operand.Member as System.Reflection.PropertyInfo);

            // Each subscriber is called separately through DynamicInvoke. An exception thrown by a
            // subscriber arrives wrapped in TargetInvocationException, and the remaining
            // subscribers are skipped.
            foreach (Delegate handler in eventHandler.GetInvocationList())
                handler.DynamicInvoke(constantExpression.Value, new System.ComponentModel.PropertyChangedEventArgs(propertyInfo.Name));
        }
    }
}
