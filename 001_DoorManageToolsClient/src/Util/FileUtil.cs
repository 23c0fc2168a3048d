using Microsoft.Win32;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Text;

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
    }
}
