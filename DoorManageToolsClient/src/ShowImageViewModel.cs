/*
 * Backs a dialog that shows one image and offers to save it as a JPEG file at a path chosen
 * through a save dialog, closing the window once saved.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace DoorManageToolsClient
{
    public class ShowImageViewModel : ViewModelBase
    {
        private BitmapImage bitmap;

        public ShowImageViewModel(BitmapImage bitmap)
        {
            this.bitmap = bitmap;
        }

		private RelayCommand saveCommand;

		/// <summary>
		/// 另存为
		/// </summary>
		public RelayCommand SaveCommand
		{
			get
			{
				if (saveCommand == null)
					saveCommand = new RelayCommand((x) =>
					{
						// An empty or null path writes nothing and leaves the window open.
						var str = FileUtil.GetSaveFilePath("jpg(*.jpg) | *.jpg ", CommonConst.Jpg);

						if (!string.IsNullOrEmpty(str))
						{
							FileUtil.SaveBitmapImageToFile(bitmap, str);

							CancelHandle();
						}
					});

				return this.saveCommand;
			}
		}
		/// <summary>
		/// 主窗口
		/// </summary>
		public System.Windows.Window WindowSelf { get; set; }

		private void CancelHandle()
		{
			this.WindowSelf.Close();
		}
	}
}
