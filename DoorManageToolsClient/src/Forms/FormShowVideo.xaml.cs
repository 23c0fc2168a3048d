/*
 * Plays a video from a URI in a window sized once from the main window during construction. Later
 * resizing of the main window does not change it. The source is set on the media element after
 * loading, and the close button closes the window.
 */
using System.Windows;

namespace DoorManageToolsClient.Forms
{

    public partial class FormShowVideo : WindowBase
    {

        private System.Uri uri;

        #region Constructor
        public FormShowVideo(System.Uri uri)
        {
            InitializeComponent();
            SetWindowProperty(this);
            this.Loaded += FormShowVideo_Loaded;
            this.uri = uri;
            // A main window under 1600 wide gives half its width (1200 gives 600); a wider one
            // gives a fixed 800.
            if (WindowUtil.MainWindow.ActualWidth < 1600)
            {
                this.Width = WindowUtil.MainWindow.ActualWidth / 2;
            }
            else
            {
                this.Width = 800;
            }
            if (WindowUtil.MainWindow.ActualHeight < 900)
            {

                // A main window under 900 high gives its ActualHeight minus 200 (850 gives 650);
                // otherwise the height is 768.
                this.Height = WindowUtil.MainWindow.ActualHeight - 200;
            }
            else
            {
                this.Height = 768;
            }
        }
        #endregion

        #region Event
        private void FormShowVideo_Loaded(object sender, RoutedEventArgs e)
        {
            meShowVideo.Source = uri;
        }
        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            base.Close();
        }
        #endregion
    }
}
