using DoorManageToolsClient.Entity;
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
    }
}
