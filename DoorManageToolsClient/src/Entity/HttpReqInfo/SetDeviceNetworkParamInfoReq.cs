/*
 * Defines the JSON bodies used to set and read a device's network settings, plus a device identity
 * and version reply. SetDeviceNetworkParamInfoReq and DeviceNetworkParamInfoRes share the
 * Ethernet, WifiEth and G4 classes, so a read reply and a set request have the same nested shape.
 * Most properties serialize under their own lower-case names, which therefore must match the
 * device's field names exactly. Several on/off values (dhcp, ipv6enable, enableWifi, Enable) are
 * strings rather than bools, so they travel as JSON strings.
 */
using Newtonsoft.Json;
namespace DoorManageToolsClient.Entity.HttpReqInfo
{
    public class SetDeviceNetworkParamInfoReq : HttpBaseInfoReq
    {
        public Ethernet Ethernet { get; set; }
        public WifiEth WifiEth { get; set; }
        /// <summary>
        /// A C# identifier cannot begin with a digit, so the "4G" key is mapped onto the g4
        /// property here.
        /// </summary>
        [JsonProperty(PropertyName = "4G")]
        public G4 g4 { get; set; }
    }
    public class Ethernet
    {
        public string ethname { get; set; }
        public string hwaddr { get; set; }
        public string ipv4 { get; set; }
        public string netmask { get; set; }
        public string gateway { get; set; }
        /// <summary>
        /// mtu is an int, so it serializes as a JSON number, unlike the string-typed fields around
        /// it.
        /// </summary>
        public int mtu { get; set; }
        public string dns1 { get; set; }
        public string dns2 { get; set; }
        public string dhcp { get; set; }
        public string ipv6enable { get; set; }
        public string ipv6 { get; set; }
        public string ipv6_iaid { get; set; }
        public string ipv6_uuid { get; set; }
    }
    public class WifiEth
    {
        public string eth_name { get; set; }
        public string ssid { get; set; }
        public string ssid_pwd { get; set; }
        public string hwaddr { get; set; }
        public string ipv4 { get; set; }
        public string netmask { get; set; }
        public string gateway { get; set; }
        public string dns1 { get; set; }
        public string dns2 { get; set; }
        public string dhcp { get; set; }
        /// <summary>
        /// wifi_chn and enWiFiMode are ints and go out as numbers; the other Wi-Fi fields are
        /// strings.
        /// </summary>
        public int wifi_chn { get; set; }
        public string wifi_region { get; set; }
        public int enWiFiMode { get; set; }
        public string enableWifi { get; set; }
        public string ipv6enable { get; set; }
        public string ipv6 { get; set; }
        public string ipv6_iaid { get; set; }
        public string ipv6_uuid { get; set; }
    }

    public class G4
    {
        public string Enable { get; set; }
    }

    public class DeviceNetworkParamInfoRes : HttpBaseInfoRes
    {
        public Ethernet Ethernet { get; set; }
        public WifiEth WifiEth { get; set; }
        /// <summary>
        /// Uses the same "4G" key mapping as the request, so a value read here can be set back
        /// through SetDeviceNetworkParamInfoReq.
        /// </summary>
        [JsonProperty(PropertyName = "4G")]
        public G4 g4 { get; set; }
    }


    /// <summary>
    /// Holds the device's identity and version text; every field is a string and none is checked or
    /// parsed here.
    /// </summary>
    public class DeviceConfigParamInfoRes : HttpBaseInfoRes
    {
        public string DeviceName { get; set; }
        public string DeviceId { get; set; }
        public string DeviceModel { get; set; }
        public string ALVERENVersion { get; set; }
        public string FirmwareVersion { get; set; }
        public string HardwareVersion { get; set; }
        public string BuildDate { get; set; }
        public string AlgorithmVersion { get; set; }
        public string MAC { get; set; }
    }
}
