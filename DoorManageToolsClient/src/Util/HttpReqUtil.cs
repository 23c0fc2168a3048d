using DoorManageToolsClient.Entity;
using Newtonsoft.Json;
using System.IO;
using System.Net;
using System.Text;
using System.Windows;

namespace DoorManageToolsClient.Util
{
    /// <summary>
    /// Posts JSON requests to a device's HTTP API and reads its JSON replies.
    /// </summary>
    public static class HttpReqUtil
    {
        private const int TimeoutMs = 10000;

        /// <summary> 设备HTTP接口, {0} = 设备IP </summary>
        public static string Url
        {
            get { return string.Format(LoginUtil.HttpUrl, "{0}", "/"); }
        }

        /// <summary>
        /// Posts json to url and parses the reply into T; null when the device cannot be reached
        /// or the reply is not JSON.
        /// </summary>
        public static T PostWebRequest<T>(string url, string json) where T : class
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = HttpReqConst.FunctionPost;
                request.ContentType = "application/json;charset=UTF-8";
                request.Timeout = TimeoutMs;
                byte[] body = Encoding.UTF8.GetBytes(json);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
                }
            }
            catch (WebException)
            {
                return null;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads command from the device: a GET request (param, or an empty request, carrying the
        /// command's own fields) with the device's authorization.
        /// </summary>
        public static T PostWebRequest<T>(string command, DeviceInfo device, HttpBaseInfoReq param = null) where T : class
        {
            HttpBaseInfoReq request = param ?? new HttpBaseInfoReq();
            request.Function = HttpReqConst.FunctionGet;
            request.Command = command;
            request.Authorization = CommonUtil.GetAuthorization(device.Account, device.Pwd);
            return PostWebRequest<T>(string.Format(Url, device.Ip), JsonConvert.SerializeObject(request));
        }

        /// <summary>
        /// True when the device answered 200; otherwise a message under the title key's text.
        /// With showSuccess a success is shown too.
        /// </summary>
        public static bool CheckHttpReqResult(HttpBaseInfoRes result, string titleKey = "", bool showSuccess = false)
        {
            string title = string.IsNullOrEmpty(titleKey) ? "" : ResourceUtil.GetResourceKey(titleKey);
            if (result == null)
            {
                MessageBox.Show(ResourceUtil.GetResourceKey("HttpReqUnreachable"), title);
                return false;
            }
            if (result.StatusCode != HttpReqConst.StateCodeSuccess)
            {
                MessageBox.Show(ResourceUtil.GetResourceKey("HttpReqFailed") + result.StatusCode + " " + result.StatusString, title);
                return false;
            }
            if (showSuccess)
            {
                MessageBox.Show(ResourceUtil.GetResourceKey("HttpReqSuccess"), title);
            }
            return true;
        }
    }
}
