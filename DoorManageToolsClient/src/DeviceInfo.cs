using DoorManageToolsClient.Util;
using Newtonsoft.Json;
using System;

namespace DoorManageToolsClient
{
    /// <summary>
    /// 设备信息, saved as JSON in deviceInfos.json
    /// </summary>
    public class DeviceInfo
    {
        public bool IsChecked { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Ip { get; set; }
        public string Netmask { get; set; }
        public string GatewayAddr { get; set; }
        public string FirstDns { get; set; }
        public string OptionDns { get; set; }
        public string MacAddr { get; set; }
        public uint Type { get; set; }
        public uint Dhcp { get; set; }
        public uint NetMtu { get; set; }
        public uint ServicePort { get; set; }
        public uint BaseServicePort { get; set; }
        public uint MediaServicePort { get; set; }
        public uint HttpServicePort { get; set; }
        public string Account { get; set; }
        public string Pwd { get; set; }
        /// <summary> EN_ALVEREN_LOGIN_TYPE </summary>
        public int LoginType { get; set; }
        /// <summary> EN_ALVEREN_AUTHENTICATION_TYPE </summary>
        public int CheckType { get; set; }
        public string SzDeviceModel { get; set; }
        public string SzFirmwareVersion { get; set; }
        public string SzHardwareVersion { get; set; }
        public string SzBuildDate { get; set; }
        public string SzAlgorithmVersion { get; set; }
        public string ImgProperty { get; set; }

        /// <summary> 已登录 (LoginUtil holds a handle for this ID), shown in the main window's list </summary>
        [JsonIgnore]
        public bool IsOnline => LoginUtil.GetLoginId(Id) != IntPtr.Zero;

        /// <summary> 批量升级进度 </summary>
        [JsonIgnore]
        public ShowProgressViewModel ShowProgressVM { get; set; } = new ShowProgressViewModel();
    }
}
