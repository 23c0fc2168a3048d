using Microsoft.Win32;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;

namespace DoorManageToolsClient.Util
{
    public static class FileUtil
    {
        public static string ReadFileToUTF8(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }

        /// <summary>
        /// The devices saved in path; an empty list when the file is missing or holds none.
        /// </summary>
        public static List<DeviceInfo> GetDeviceInfos(string path)
        {
            List<DeviceInfo> list = null;
            if (File.Exists(path))
            {
                list = JsonConvert.DeserializeObject<List<DeviceInfo>>(ReadFileToUTF8(path));
            }
            return list ?? new List<DeviceInfo>();
        }

        /// <summary>
        /// Writes data to path, replacing the file.
        /// </summary>
        public static void WriteFile(string path, byte[] data)
        {
            File.WriteAllBytes(path, data);
        }

        /// <summary>
        /// Writes obj to path as UTF-8 JSON.
        /// </summary>
        public static void WriteFile(string path, object obj)
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(obj, Formatting.Indented), Encoding.UTF8);
        }

        /// <summary>
        /// The file chosen in an open-file dialog, or "" on cancel.
        /// </summary>
        public static string GetOponFilePath(string filter, string defaultExt)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = filter, DefaultExt = defaultExt };
            return dialog.ShowDialog() == true ? dialog.FileName : "";
        }

        /// <summary>
        /// The folder chosen in a folder dialog, or "" on cancel.
        /// </summary>
        public static string GetSavePath()
        {
            using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dialog.SelectedPath : "";
            }
        }

        /// <summary>
        /// The file chosen in a save-file dialog, or "" on cancel.
        /// </summary>
        public static string GetSaveFilePath(string filter, string defaultExt)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = filter, DefaultExt = defaultExt };
            return dialog.ShowDialog() == true ? dialog.FileName : "";
        }

        /// <summary>
        /// Writes key = value into the appSettings of the program's config file.
        /// </summary>
        public static void UpdateAppConfig(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public static BitmapImage BitmapToBitmapImage(System.Drawing.Bitmap bitmap)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                return LoadImage(stream);
            }
        }

        /// <summary>
        /// The image of path, read at once so the file is not kept open; fileSize is its length.
        /// Null, with fileSize 0, when the file cannot be read or is not an image.
        /// </summary>
        public static BitmapImage LoadImageFreeze(string path, out long fileSize)
        {
            fileSize = 0;
            try
            {
                byte[] data = File.ReadAllBytes(path);
                using (MemoryStream stream = new MemoryStream(data))
                {
                    BitmapImage image = LoadImage(stream);
                    fileSize = data.Length;
                    return image;
                }
            }
            catch (System.Exception ex) when (ex is IOException || ex is System.UnauthorizedAccessException
                || ex is System.NotSupportedException || ex is FileFormatException)
            {
                return null;
            }
        }

        private static BitmapImage LoadImage(Stream stream)
        {
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = stream;
            image.EndInit();
            image.Freeze();
            return image;
        }

        public static void SaveBitmapImageToFile(BitmapImage bitmap, string path)
        {
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                encoder.Save(stream);
            }
        }

        /// <summary>
        /// The files of directory with the extension, oldest first.
        /// </summary>
        public static List<FileInfo> GetFiles(string directory, string extension)
        {
            return new DirectoryInfo(directory).GetFiles("*" + extension)
                .OrderBy(f => f.LastWriteTime).ToList();
        }

        /// <summary>
        /// The file's bytes, or null when it cannot be read.
        /// </summary>
        public static byte[] ReadFileToByte(string path)
        {
            try
            {
                return File.ReadAllBytes(path);
            }
            catch (IOException)
            {
                return null;
            }
            catch (System.UnauthorizedAccessException)
            {
                return null;
            }
        }

        /// <summary>
        /// The file as Base64, with its length in bytes in size.
        /// </summary>
        public static string ImgToBase64(string path, out int size)
        {
            byte[] data = File.ReadAllBytes(path);
            size = data.Length;
            return System.Convert.ToBase64String(data);
        }

        /// <summary>
        /// The image at url, or null when it cannot be fetched or read.
        /// </summary>
        public static BitmapImage LoadHttpUrlImg(string url)
        {
            try
            {
                using (System.Net.WebClient client = new System.Net.WebClient())
                using (MemoryStream stream = new MemoryStream(client.DownloadData(url)))
                {
                    return LoadImage(stream);
                }
            }
            catch (System.Net.WebException)
            {
                return null;
            }
            catch (System.NotSupportedException)
            {
                return null;
            }
            catch (FileFormatException)
            {
                return null;
            }
        }
    }
}
