using System;
using System.Linq;
using System.Runtime.InteropServices;
using netsdk;
using Xunit;

namespace DoorManageToolsClient.Tests
{
    public class NetsdkLayoutTests
    {
        [Theory]
        [InlineData(typeof(GPNPSDKDefine.ST_SDK_CFG_DATE_TIME), 28)]
        [InlineData(typeof(GPNPSDKEvent.ST_ALVEREN_EVENT_ACCESS), GPNPSDK.ALVEREN_EVENT_DATA_SIZE)]
        [InlineData(typeof(GPNPSDK.ST_ALVEREN_EVENT), 700)]
        [InlineData(typeof(GPNPSDKFace.ST_CFG_DETECTION_POLYGON), 84)]
        [InlineData(typeof(GPNPSDKOutin.ST_CFG_OUTIN_VL_POLYGON), 84)]
        [InlineData(typeof(GPNPSDKOutin.ST_CFG_OUTIN_VIRTUALLOOP), 192)]
        [InlineData(typeof(GPNPSDKOutin.ST_CFG_ALGORITHM_PARAMCFG), 220)]
        [InlineData(typeof(GPNPSDKOutin.ST_CFG_OUTIN_WHITELIST_UPDATE), 11608)]
        [InlineData(typeof(GPNPSDKOutin.ST_CFG_OUTIN_WHITELIST_DEL), 4804)]
        [InlineData(typeof(GPNPSDKFaceAccess._ST_OPT_FACE_REC_DELETE), 68)]
        [InlineData(typeof(GPNPSDKFaceAccess.ST_ALVEREN_ACCESS_HOLIDAY), 4 + 366 * 12)]
        [InlineData(typeof(GPNPSDKFaceAccess.ST_OPT_ACCESS_TIMESEC_LIST), 93708)]
        [InlineData(typeof(GPNPSDKFaceAccess.ST_OPT_FACE_RECORD_QUERY_RECORD), 616)]
        [InlineData(typeof(GPNPSDKBasic.ST_DEVICE_MODULE_STATUS), 12)]
        [InlineData(typeof(GPNPSDKBasic.ST_CFG_SNAPSHOT_INFO), 12 + 12 + 4 + 10 * 12)]
        [InlineData(typeof(GPNPSDKBasic.ST_OPT_IMAGE_DOWNLOAD_FILE), 64 + 4 + 5242880)]
        [InlineData(typeof(GPNPSDKEvent.ST_ALVEREN_EVENT_FACE_COMPARISON), 644)]
        public void StructSizesMatchTheirNativeLayout(Type type, int size)
        {
            Assert.Equal(size, Marshal.SizeOf(type));
        }

        [Fact]
        public void PointerStructsArePackedAndTrackIdsAreInt()
        {
            Assert.Equal(64 + 4 + IntPtr.Size + 4 + IntPtr.Size, Marshal.SizeOf<GPNPSDKBasic.ST_OPT_FACTORY_LICENSE>());
            Assert.Equal(Marshal.SizeOf<GPNPSDKEvent.ST_ALVEREN_EVENT_VEHICLE_CAPTURE_IMAGE>(), Marshal.SizeOf<GPNPSDKEvent.ST_ALVEREN_EVENT_FACE_RECOGNITION_IMAGE>());
            Assert.Equal(196 + IntPtr.Size, Marshal.SizeOf<GPNPSDKEvent.ST_ALVEREN_EVENT_FACE_RECOGNITION_IMAGE>());
            Assert.Equal(404 + IntPtr.Size, Marshal.SizeOf<GPNPSDKEvent.ST_ALVEREN_EVENT_FACE_COMPARISON_EXT>());
        }

        [Fact]
        public void StructFieldsRoundTripThroughNativeMemory()
        {
            var polygon = new GPNPSDKOutin.ST_CFG_OUTIN_VL_POLYGON { u32PointNum = 4, stPoint = new GPNPSDKOutin.ST_CFG_OUTIN_VL_POINT[10] };
            polygon.stPoint[3].fX = 0.5f;
            Assert.Equal(0.5f, RoundTrip(polygon).stPoint[3].fX);
            Assert.Equal(4u, RoundTrip(polygon).u32PointNum);

            var delete = new GPNPSDKFaceAccess._ST_OPT_FACE_REC_DELETE { enDelType = GPNPSDKFaceAccess.EN_OPT_FACE_REC_DELETE_TYPE.EN_FACE_REC_DELETE_TYPE_CONDITION, szName = new byte[64] };
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(delete));
            Marshal.StructureToPtr(delete, p, false);
            Assert.Equal(2, Marshal.ReadInt32(p));
            Marshal.FreeHGlobal(p);

            var file = new GPNPSDKBasic.ST_OPT_IMAGE_DOWNLOAD_FILE { szFileName = "a.jpg", szFileData = new byte[5242880] };
            file.szFileData[1] = 0xFF;
            file.szFileData[3] = 0xD8;
            var back = RoundTrip(file);
            Assert.Equal(0xFF, back.szFileData[1]);
            Assert.Equal(0xD8, back.szFileData[3]);

            var files = new GPNPSDKBasic.ST_OPT_RECORD_FILES_LIST();
            files.stEndTime.stDate.s32Year = 2024;
            Assert.Equal(2024, RoundTrip(files).stEndTime.stDate.s32Year);

            var alarmIn = new GPNPSDKBasic.ST_CFG_ALARMIN_INFO { stAlarmIn = new GPNPSDKBasic.stALVEREN_ALARMIN[10] };
            alarmIn.stAlarmIn[9].u32ChannelId = 7;
            Assert.Equal(7u, RoundTrip(alarmIn).stAlarmIn[9].u32ChannelId);
            var alarmOut = new GPNPSDKBasic.ST_CFG_ALARMOUT_INFO { stAlarmOut = new GPNPSDKBasic.stALVEREN_ALARMOUT[10] };
            alarmOut.stAlarmOut[9].u32ChannelId = 8;
            Assert.Equal(8u, RoundTrip(alarmOut).stAlarmOut[9].u32ChannelId);

            var remain = new GPNPSDKOutin.ST_CFG_OUTIN_OUTLINE_REMAINPLATE { stInletOutLine = new GPNPSDKOutin.ST_CFG_OUTIN_OUTLINE_IN[100], stOutletOutLine = new GPNPSDKOutin.ST_CFG_OUTIN_OUTLINE_OUT[100] };
            remain.stInletOutLine[0].szInletPlate = "A12345";
            remain.stOutletOutLine[99].stOutletTime.stDate.s32Year = 2024;
            var remainBack = RoundTrip(remain);
            Assert.Equal("A12345", remainBack.stInletOutLine[0].szInletPlate);
            Assert.Equal(2024, remainBack.stOutletOutLine[99].stOutletTime.stDate.s32Year);
        }

        [Theory]
        [InlineData(typeof(GPNPSDK.ALVEREN_SDK_EVENT_CALLBACK))]
        [InlineData(typeof(GPNPSDK.ALVEREN_SDK_MESSAGE_CALLBACK))]
        [InlineData(typeof(GPNPSDK.ALVEREN_SDK_SEARCH_CALLBACK))]
        [InlineData(typeof(GPNPSDKRealPlay.ALVEREN_REALPLAY_DATA_CALLBACK))]
        [InlineData(typeof(GPNPSDKVoiceCom.VOICE_DATA_CALLBACK))]
        [InlineData(typeof(GPNPSDKPlayBack.PLAYBACK_DATA_CALLBACK))]
        public void SdkCallbacksUseTheCdeclConventionOfTheExports(Type callback)
        {
            var attribute = (UnmanagedFunctionPointerAttribute)Attribute.GetCustomAttribute(callback, typeof(UnmanagedFunctionPointerAttribute));
            Assert.Equal(CallingConvention.Cdecl, attribute?.CallingConvention);
        }

        [Fact]
        public void HandlesCountsAndAudioBuffersKeepTheirNativeWidth()
        {
            Assert.Equal(typeof(IntPtr), typeof(GPNPSDKPlayBack).GetMethod("ALVEREN_SDK_FindFile").ReturnType);
            Assert.Equal(typeof(IntPtr), typeof(GPNPSDKPlayBack).GetMethod("ALVEREN_SDK_FindFileByEvent").ReturnType);
            Assert.Equal(typeof(int), typeof(GalterioPlayerSDK).GetMethod("GalterioPlayer_InputData").ReturnType);
            Assert.Equal(typeof(IntPtr), typeof(GPNPSDKVoiceCom.VOICE_DATA_CALLBACK).GetMethod("Invoke").GetParameters()[1].ParameterType);
        }

        private static T RoundTrip<T>(T value) where T : struct
        {
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
            try
            {
                Marshal.StructureToPtr(value, p, false);
                return Marshal.PtrToStructure<T>(p);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        [Theory]
        [InlineData(GPNPSDKBasic.Operate.NET_DVR_ALVEREN_SET_CLEARLOG, 2011)]
        [InlineData(GPNPSDKBasic.Operate.NET_DVR_ALVEREN_SET_RESUMEOPTION, 6)]
        [InlineData(GPNPSDKBasic.Operate.NET_DVR_ALVEREN_SET_TIME, 2)]
        [InlineData(GPNPSDKBasic.Operate.NET_DVR_UPDATE_DEVICE, 15)]
        [InlineData(GPNPSDKBasic.Operate.NET_DVR_ALVEREN_GET_UPDATE_STATUS, 16)]
        [InlineData(GPNPSDKBasic.Operate.NET_DVR_ALVEREN_SET_PWD, 22)]
        [InlineData((int)GPNPSDKFaceAccess.EmALVERENAccess.EMGPNPHOLIDAYSETCFG, 3007)]
        [InlineData((int)GPNPSDKFaceAccess.EmALVERENAccess.EMGPNPHOLIDAYGETCFG, 3008)]
        [InlineData((int)GPNPSDKFaceAccess.EmALVERENAccess.EMGPNPHOLIDAYSETCLEAR, 3009)]
        [InlineData(GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_ADD, 3001)]
        [InlineData(GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_DEL, 3002)]
        [InlineData(GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_SET, 3003)]
        [InlineData(GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_COUNT, 3005)]
        [InlineData(GPNPSDKFaceAccess.ALVEREN_FACEACCESS_CMD_ACCESS_TIME_GET, 3006)]
        public void CommandConstantsAreTheDeviceCommandCodes(int constant, int code)
        {
            Assert.Equal(code, constant);
        }

        [Theory]
        [InlineData(typeof(GPNPSDK.EN_ALVEREN_LOGIN_TYPE))]
        [InlineData(typeof(GPNPSDKEnum.EN_ALVEREN_AUTHENTICATION_TYPE))]
        [InlineData(typeof(GPNPSDKEnum.EN_GALTERIO_BOOL_TYPE))]
        [InlineData(typeof(GPNPSDKEnum.EN_IRCUT_MODE_TYPE))]
        [InlineData(typeof(GPNPSDKEnum.EN_DIGITAL_NR_TYPE))]
        [InlineData(typeof(GPNPSDKEnum.EN_BACK_LIGHT_REGION_TYPE))]
        [InlineData(typeof(GPNPSDKEnum.EN_BITRATETYPE_TYPE))]
        [InlineData(typeof(GPNPSDKFaceAccess.EN_ACCESS_OPEN_WAY))]
        [InlineData(typeof(GPNPSDKFaceAccess.EN_ACCESS_WIEGAND_MODE))]
        [InlineData(typeof(GPNPSDKFaceAccess.EN_ACCESS_WIEGAND_TYPE))]
        [InlineData(typeof(GPNPSDKFaceAccess.EN_ACCESS_DOOR_STATUS))]
        [InlineData(typeof(GPNPSDKFaceAccess.EN_ACCESS_TIME_SCHEDULE))]
        [InlineData(typeof(GPNPSDKFaceAccess.EN_ACCESS_PROMPT_TYPE))]
        [InlineData(typeof(GPNPSDKFaceAccess.EN_ACCESS_SUCCESS_VOICE))]
        [InlineData(typeof(GPNPSDKFaceAccess.EN_ACCESS_FAILURE_VOICE))]
        public void DropDownEnumsHaveOneNamePerValue(Type enumType)
        {
            var values = Enum.GetValues(enumType).Cast<object>().ToList();
            Assert.Equal(values.Count, values.Distinct().Count());
        }
    }
}
