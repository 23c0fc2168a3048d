using System.Globalization;
using System.Text;
using System.Threading;
using DoorManageToolsClient.Util;
using Xunit;

namespace DoorManageToolsClient.Tests
{
    public class UtilTests
    {
        public UtilTests()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        [Fact]
        public void EncodingUtilRoundTripsChineseTextAndHandlesEmptyInput()
        {
            byte[] utf8 = "门禁设备\0".ANSItoUTF8();
            Assert.Equal(Encoding.UTF8.GetBytes("门禁设备"), utf8);
            Assert.Equal("门禁设备", utf8.UTF8toANSI());
            Assert.Equal("张三", new byte[] { 0xE5, 0xBC, 0xA0, 0xE4, 0xB8, 0x89, 0, 0 }.UTF8toANSI());

            Assert.Null(((string)null).ANSItoUTF8());
            Assert.Null("".ANSItoUTF8());
            Assert.Equal("", ((byte[])null).UTF8toANSI());
            Assert.Equal("", new byte[0].UTF8toANSI());
            Assert.Equal("", ((string)null).GetCtrlText());
            Assert.Equal("a b", "  a b ".GetCtrlText());
        }

        [Fact]
        public void ConvertUtilConvertsTemperatureUnits()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("37.0", ConvertUtil.FToC(98.6f));
                Assert.Equal("98.6", ConvertUtil.CToF(37f));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void MillisecondTimestampFormatEndsWithTheMilliseconds()
        {
            var time = new System.DateTime(2024, 1, 2, 3, 4, 5, 678);
            Assert.Equal("2024-01-02 03:04:05:678", time.ToString(CommonConst.DateTimFormat_YMDHMS_MS, CultureInfo.InvariantCulture));
        }
    }
}
