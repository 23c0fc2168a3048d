/*
 * Shows one bitmap in a window: the bitmap goes to a ShowImageViewModel and is also kept in a
 * field, so the Loaded handler can put it into the image control.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace DoorManageToolsClient.Forms
{

    public partial class FormShowImage : WindowBase
    {

        System.Windows.Media.Imaging.BitmapImage bitmap = null;
        #region Constructor
        public FormShowImage(System.Windows.Media.Imaging.BitmapImage bitmap)
        {
            InitializeComponent();
            SetWindowProperty(this);
            this.Loaded += FormShowImage_Loaded;
            this.bitmap = bitmap;
            this.DataContext = new ShowImageViewModel(bitmap) { WindowSelf = this };
        }
        #endregion

        #region Event
        private void FormShowImage_Loaded(object sender, RoutedEventArgs e)
        {
            // A null bitmap leaves the image control empty.
            imgShow.Source = bitmap;
        }

        #endregion
    }
}
