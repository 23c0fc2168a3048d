using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Entity.HttpReqInfo;
using DoorManageToolsClient.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DoorManageToolsClient.Tests
{
    public class HttpEntityTests
    {
        [Fact]
        public void SetRequestsCarryCommandAuthorizationAndFieldsUnderTheirNames()
        {
            var param = new SetDeviceImageParamInfoReq
            {
                Function = HttpReqConst.FunctionPut,
                Command = HttpReqCommand.Basic_ImageInfo,
                Authorization = new AuthorizationBase("admin", "123456"),
                Brightness = 50,
            };
            param.IRcutDayTime.Add(6 * 3600);
            param.IRcutDayTime.Add(18 * 3600);

            JObject json = JObject.Parse(JsonConvert.SerializeObject(param));

            Assert.Equal("PUT", (string)json["Function"]);
            Assert.Equal("basic_imageinfo", (string)json["Command"]);
            Assert.Equal("admin", (string)json["Authorization"]["Username"]);
            Assert.Equal("123456", (string)json["Authorization"]["Password"]);
            Assert.Equal(50, (int)json["Brightness"]);
            Assert.Equal(new[] { 21600, 64800 }, json["IRcutDayTime"].ToObject<int[]>());

            JObject video = JObject.Parse(JsonConvert.SerializeObject(new SetDeviceVideoParamInfoReq { ChannelId = "101", CodeType = "H265", resolution = "1920*1080" }));
            Assert.Equal("101", (string)video["ChannelId"]);
            Assert.Equal("1920*1080", (string)video["resolution"]);
        }

        [Fact]
        public void RepliesReadTheStatusAndTheNestedVideoProperty()
        {
            var res = JsonConvert.DeserializeObject<DeviceVideoParamInfoRes>(
                "{\"StatusCode\":200,\"Property\":{\"ChannelId\":\"101\",\"CodeType\":\"H265\",\"CodeTypeoption\":[\"H264\",\"H265\"],\"Bitrate\":2048}}");

            Assert.Equal(HttpReqConst.StateCodeSuccess, res.StatusCode);
            Assert.Equal("H265", res.Property.CodeType);
            Assert.Equal(new[] { "H264", "H265" }, res.Property.CodeTypeoption);
            Assert.Equal(2048, res.Property.Bitrate);
        }

        [Fact]
        public void NetworkAndUserRequestsUseTheDeviceKeys()
        {
            var network = new SetDeviceNetworkParamInfoReq
            {
                Function = HttpReqConst.FunctionPut,
                Command = HttpReqCommand.Basic_Network,
                Ethernet = new Ethernet { ipv4 = "10.0.0.5", dhcp = "false" },
                WifiEth = new WifiEth { eth_name = "wlan0" },
                g4 = new G4 { Enable = "true" },
            };
            JObject json = JObject.Parse(JsonConvert.SerializeObject(network));
            Assert.Equal("basic_network", (string)json["Command"]);
            Assert.Equal("10.0.0.5", (string)json["Ethernet"]["ipv4"]);
            Assert.Equal("wlan0", (string)json["WifiEth"]["eth_name"]);
            Assert.Equal("true", (string)json["4G"]["Enable"]);
            Assert.Null(json["g4"]);
            Assert.Equal("true", JsonConvert.DeserializeObject<DeviceNetworkParamInfoRes>("{\"4G\":{\"Enable\":\"true\"}}").g4.Enable);

            var user = new SetDeviceUserParamInfoReq
            {
                Command = HttpReqCommand.Basic_UserManage,
                CommandSub = OperateType.UserManage_Sub.usermodify.ToString(),
                UserInfo = new DeviceUserInfoBase { UserName = "guest", Enable = 1 },
            };
            JObject userJson = JObject.Parse(JsonConvert.SerializeObject(user));
            Assert.Equal("basic_usermanage", (string)userJson["Command"]);
            Assert.Equal(HttpReqCommand.Basic_UserManage_UserModify, (string)userJson["CommandSub"]);
            Assert.Equal("guest", (string)userJson["UserInfo"]["UserName"]);
            Assert.Equal(1, (int)userJson["UserInfo"]["Enable"]);
        }

        [Fact]
        public void AccessRequestComesReadyToFillAndSendsOnlyNewPictures()
        {
            var req = new SetDeviceManageInfoReq { Command = HttpReqCommand.Gpacs_Accessinfo };
            req.AlarmIn.LinkageDoor.Enable = 1;
            req.Recognition.LivingBody.Infrared = 1;
            req.ScreenProtection.PictureSize = -1;
            req.Display.Logo = "AAEC";
            req.Display.LogoSize = 3;
            req.TimeSection.Add(new TimeSection { Start = "08:00:00", Stop = "12:00:00" });

            JObject json = JObject.Parse(JsonConvert.SerializeObject(req));

            Assert.Equal(1, (int)json["AlarmIn"]["LinkageDoor"]["Enable"]);
            Assert.Equal(1, (int)json["Recognition"]["LivingBody"]["Infrared"]);
            Assert.Equal("08:00:00", (string)json["TimeSection"][0]["Start"]);
            Assert.Equal(-1, (int)json["ScreenProtection"]["PictureSize"]);
            Assert.Null(json["ScreenProtection"]["Picture"]);
            Assert.Null(json["ScreenProtection"]["PicturePath"]);
            Assert.Equal("AAEC", (string)json["Display"]["Logo"]);

            var res = JsonConvert.DeserializeObject<DeviceManageInfoRes>("{\"ScreenProtection\":{\"PicturePath\":\"/img/s.jpg\"},\"TimeSection\":[{\"Start\":\"01:00:00\",\"Stop\":\"02:00:00\"}]}");
            Assert.Equal("/img/s.jpg", res.ScreenProtection.PicturePath);
            Assert.Equal("02:00:00", res.TimeSection[0].Stop);
        }
    }
}
