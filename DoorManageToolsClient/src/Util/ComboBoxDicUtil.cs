/*
 * Supplies the key-to-label maps and string lists that WPF combo boxes in the client show, and
 * binds them to a ComboBox. Each map lives in a private static field. It is created on the first
 * request and handed back as the same instance on later calls, so every caller shares one object.
 * Maps over an enum type take each label from ResourceUtil.GetResourceKey, called with the
 * member's name, and rewrite those labels on every call. Maps with fixed int or string keys are
 * cleared and refilled on each call, and maps of literal text are built once and then left alone.
 * The BindingComboBox overloads attach one of these maps or lists, using the key as the selected
 * value and the label as the shown text.
 */
using netsdk;
using static netsdk.GPNPSDK;
using static netsdk.GPNPSDKBasic;
using static netsdk.GPNPSDKEnum;
using static netsdk.GPNPSDKFaceAccess;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace DoorManageToolsClient.Util
{
    /// <summary>
    /// Has only static members and no instance state. Every cached map below is shared by all
    /// callers in the process.
    /// </summary>
    class ComboBoxDicUtil
    {
        /// <summary>
        /// Each of these fields stays null until its accessor first runs. After that the accessor
        /// reuses it and never replaces it, so a ComboBox already bound to the object and any
        /// caller holding a reference keep seeing the same dictionary.
        /// </summary>
        static Dictionary<EN_ALVEREN_LOGIN_TYPE, string> loginTypeDic;
        static Dictionary<EN_ALVEREN_AUTHENTICATION_TYPE, string> checkTypeDic;
        static Dictionary<EN_WIFI_PWD_ENCRYPTION_TYPE, string> encryptTypeDic;
        /// <summary>
        /// Keys and values are the same page size, so the number shown in the list is also the
        /// value read back.
        /// </summary>
        static Dictionary<int, int> pageSizes;
        static Dictionary<int, int> signalChannel;
        static Dictionary<EN_VIDEO_CODETYPE_TYPE, string> videoCodeTypeDic;
        static Dictionary<EN_POWERLINE_TYPE, string> powerlineDic;
        static Dictionary<EN_GALTERIO_BOOL_TYPE, string> booleanDic;
        static Dictionary<EN_IRCUT_MODE_TYPE, string> ircutModeDic;
        static Dictionary<EN_IMAGE_STYLE_TYPE, string> imageStyleDic;
        static Dictionary<EN_SHUTTER_SPEED_TYPE, string> shutterSpeedDic;
        static Dictionary<EN_DIGITAL_NR_TYPE, string> digitalNRdDic;
        static Dictionary<EN_AWB_TYPE, string> awbModeDic;
        static Dictionary<EN_BACK_LIGHT_REGION_TYPE, string> backLightRegionDic;
        /// <summary>
        /// String keys, not numbers: the selected value a bound ComboBox returns from this map is
        /// text such as "101".
        /// </summary>
        static Dictionary<string, string> channelIdDic;
        static Dictionary<EN_CODETYPE_TYPE, string> codeTypeDic;
        static Dictionary<EN_ENCODE_PROFILE_TYPE, string> encodeProfileDic;
        static Dictionary<EN_BITRATETYPE_TYPE, string> bitrateTypeDic;
        static Dictionary<int, string> periodIDDic;
        static Dictionary<int, string> periodTypeDic;
        static Dictionary<int, string> sexDic;
        static Dictionary<int, string> openStatusDic;
        static Dictionary<int, string> recordTypeDic;
        static Dictionary<int, string> periodRecordTypeDic;
        static Dictionary<int, string> videoBitrateTypeDic;
        static Dictionary<EN_ACCESS_OPEN_WAY, string> accessOpenWayDic;
        static Dictionary<EN_ACCESS_WIEGAND_MODE, string> accessWiegandModeDic;
        static Dictionary<EN_ACCESS_WIEGAND_TYPE, string> accessWiegandTypeDic;
        static Dictionary<EN_ACCESS_WIEGAND_DATA, string> accessWiegandDataDic;
        static Dictionary<EN_ACCESS_DOOR_STATUS, string> accessDoorStatusDic;
        static Dictionary<EN_ACCESS_PROMPT_TYPE, string> accessPromptTypeDic;
        static Dictionary<EN_ACCESS_TIME_SCHEDULE, string> accessTimeScheduledic;
        static Dictionary<EN_ACCESS_SUCCESS_VOICE, string> accessVoiceSuccessDic;
        static Dictionary<EN_ACCESS_FAILURE_VOICE, string> accessVoiceFailureDic;
        /// <summary>
        /// Keyed by the strings "line-in" and "mic-in", so the selected value is that text.
        /// </summary>
        static Dictionary<string, string> audioInputTypeDic;
        static Dictionary<int, int> sampleFrequencyDic;
        static Dictionary<int, int> sampleBitDic;
        static Dictionary<EN_AUDIO_TYPE, string> audioTypeDic;
        static Dictionary<int, string> priorityDic;
        static Dictionary<int, string> workModeDic;
        static Dictionary<int, string> temperatureTypeDic;
        static Dictionary<int, string> deviceLangDic;
        static Dictionary<int, string> snapshotDic;
        static Dictionary<int, string> tempDispDic;

        /// <summary>
        /// A plain string list, not a map. Bound through the IList&lt;string&gt; overload of
        /// BindingComboBox, the selected value is the text itself. Its spacing around the slash
        /// differs from the labels in ShutterSpeedDic, so entries of the two cannot be matched by
        /// comparing strings.
        /// </summary>
        public static List<string> ShutterSpeedList = new List<string>() {
            "1",
            "1 / 3",
            "1 / 5",
            "1 / 25"
        };

        /// <summary>
        /// Maps every EN_ALVEREN_LOGIN_TYPE member to the string ResourceUtil.GetResourceKey
        /// returns for that member's name. The first call creates and fills the dictionary. Later
        /// calls overwrite each label in place on the same instance, so a changed lookup result
        /// reaches callers that already hold the map, with no new dictionary to rebind.
        /// </summary>
        public static Dictionary<EN_ALVEREN_LOGIN_TYPE, string> LoginTypeDic()
        {
            // Fetched once so that GetValues and GetName in both branches work on the same enum
            // type.
            Type type = typeof(EN_ALVEREN_LOGIN_TYPE);
            if (loginTypeDic == null)
            {
                loginTypeDic = new Dictionary<EN_ALVEREN_LOGIN_TYPE, string>();

                // Enum.GetValues yields one entry per declared name. If two names shared a numeric
                // value, both would map to the same key and Add would throw ArgumentException.
                foreach (EN_ALVEREN_LOGIN_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    loginTypeDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                // Refresh path. Assigning through the indexer replaces an existing label, or adds
                // the member if it is missing, and never throws on a key that is already there.
                // Add would throw on the second call.
                foreach (EN_ALVEREN_LOGIN_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    loginTypeDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            return loginTypeDic;
        }



        /// <summary>
        /// Same create-then-refresh pattern as LoginTypeDic, over the members of
        /// EN_ALVEREN_AUTHENTICATION_TYPE. Every label is looked up again on each call.
        /// </summary>
        public static Dictionary<EN_ALVEREN_AUTHENTICATION_TYPE, string> CheckTypeDic()
        {
            Type type = typeof(EN_ALVEREN_AUTHENTICATION_TYPE);
            if (checkTypeDic == null)
            {
                checkTypeDic = new Dictionary<EN_ALVEREN_AUTHENTICATION_TYPE, string>();

                foreach (EN_ALVEREN_AUTHENTICATION_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    checkTypeDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_ALVEREN_AUTHENTICATION_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    checkTypeDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            


            return checkTypeDic;
        }



        /// <summary>
        /// Built once with four sizes: 10, 20, 50 and 100. With BindingComboBox, picking the entry
        /// shown as 50 gives a SelectedValue of 50, because key and value match.
        /// </summary>
        public static Dictionary<int, int> PageSizes()
        {
            if (pageSizes == null)
            {
                pageSizes = new Dictionary<int, int>() {
                    {10,10},
                    {20,20},
                    {50,50},
                    {100,100}
                };
            }
            return pageSizes;
        }



        /// <summary>
        /// Filled once. The loop starts at 1 and stops before 14, giving 13 entries (1, 2, …, 13)
        /// whose value equals the key. There is no entry for 0.
        /// </summary>
        public static Dictionary<int, int> SignalChannel()
        {
            if (signalChannel == null)
            {
                signalChannel = new Dictionary<int, int>();
                for (int key = 1; key < 14; key++)
                {
                    signalChannel.Add(key, key);
                }
            }
            return signalChannel;
        }




        /// <summary>
        /// The labels are literal protocol names that do not pass through ResourceUtil, so they
        /// read the same whatever resource text is active.
        /// </summary>
        public static Dictionary<EN_WIFI_PWD_ENCRYPTION_TYPE, string> EncryptTypeDic()
        {
            if (encryptTypeDic == null)
            {
                // These fixed labels are built once and never refreshed.
                encryptTypeDic = new Dictionary<EN_WIFI_PWD_ENCRYPTION_TYPE, string>() {
                    { EN_WIFI_PWD_ENCRYPTION_TYPE.EN_WIFI_PWD_ENCRYPTION_WEP,"WEP"},
                    { EN_WIFI_PWD_ENCRYPTION_TYPE.EN_WIFI_PWD_ENCRYPTION_WPAPSK,"WPA - PSK"},
                    { EN_WIFI_PWD_ENCRYPTION_TYPE.EN_WIFI_PWD_ENCRYPTION_WPA2PSK,"WPA2 - PSK"},
                    { EN_WIFI_PWD_ENCRYPTION_TYPE.EN_WIFI_PWD_ENCRYPTION_WAPI,"WAPI"},
                };
            }
            return encryptTypeDic;
        }




        /// <summary>
        /// Binds a list of strings, so the selected value and the shown text are the same string.
        /// </summary>
        public static void BindingComboBox(ComboBox comboBox, IList<string> obj, Object selectedValue)
        {
            // Clearing first makes the ComboBox reload even when obj is the list it already shows.
            // Assigning an identical reference to ItemsSource is not treated as a change.
            comboBox.ItemsSource = null;
            comboBox.ItemsSource = obj;
            // When selectedValue is null, the first item is selected, so obj must then hold at
            // least one item or reading obj[0] throws.
            comboBox.SelectedValue = selectedValue ?? obj[0];
        }





        /// <summary>
        /// Binds any IDictionary, such as the maps returned above. Each entry exposes Key and
        /// Value, so SelectedValuePath makes the selection report the key and DisplayMemberPath
        /// shows the label. For example, with PowerlineDic the user sees "50Hz" while SelectedValue
        /// holds the EN_TYPE_50HZ member.
        /// </summary>
        public static void BindingComboBox(ComboBox comboBox, IDictionary dictionary, object selectedValue)
        {
            // Reset before assigning. A cached map whose labels were just rewritten by its
            // accessor is then re-read, even though it is the same object the ComboBox already
            // held.
            comboBox.ItemsSource = null;
            comboBox.ItemsSource = dictionary;
            comboBox.SelectedValuePath = "Key";
            comboBox.DisplayMemberPath = "Value";
            // With selectedValue null, the first entry's key is chosen, and an empty map leaves
            // nothing selected.
            comboBox.SelectedValue = selectedValue ?? dictionary.Keys.Cast<object>().FirstOrDefault();
        }




        /// <summary>
        /// Two fixed codec entries, built once. The labels are literal names, not resource lookups.
        /// </summary>
        public static Dictionary<EN_VIDEO_CODETYPE_TYPE, string> VideoCodeTypeDic()
        {
            if (videoCodeTypeDic == null)
            {
                videoCodeTypeDic = new Dictionary<EN_VIDEO_CODETYPE_TYPE, string>() {
                    {EN_VIDEO_CODETYPE_TYPE.EN_CODETYPE_H264, "H264"},
                    {EN_VIDEO_CODETYPE_TYPE.EN_CODETYPE_H265, "H265"}
                };
            }
            return videoCodeTypeDic;
        }





        /// <summary>
        /// Two fixed mains-frequency entries, built once with literal labels.
        /// </summary>
        public static Dictionary<EN_POWERLINE_TYPE, string> PowerlineDic()
        {
            if (powerlineDic == null)
            {
                powerlineDic = new Dictionary<EN_POWERLINE_TYPE, string>() {
                    {EN_POWERLINE_TYPE.EN_TYPE_50HZ, "50Hz"},
                    {EN_POWERLINE_TYPE.EN_TYPE_60HZ, "60Hz"}
                };
            }
            return powerlineDic;
        }




        /// <summary>
        /// Same create-then-refresh pattern as LoginTypeDic, over EN_GALTERIO_BOOL_TYPE. The yes/no
        /// style text therefore comes from the resource lookup and is refreshed on each call.
        /// </summary>
        public static Dictionary<EN_GALTERIO_BOOL_TYPE, string> BooleanDic()
        {
            Type type = typeof(EN_GALTERIO_BOOL_TYPE);
            if (booleanDic == null)
            {
                booleanDic = new Dictionary<EN_GALTERIO_BOOL_TYPE, string>();

                foreach (EN_GALTERIO_BOOL_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    booleanDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_GALTERIO_BOOL_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    booleanDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }


            return booleanDic;
        }




        /// <summary>
        /// Same create-then-refresh pattern over EN_IRCUT_MODE_TYPE. Every member of the enum gets
        /// an entry, with its label looked up by its name.
        /// </summary>
        public static Dictionary<EN_IRCUT_MODE_TYPE, string> IRcutModeDic()
        {
            Type type = typeof(EN_IRCUT_MODE_TYPE);
            if (ircutModeDic == null)
            {
                ircutModeDic = new Dictionary<EN_IRCUT_MODE_TYPE, string>();

                foreach (EN_IRCUT_MODE_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    ircutModeDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_IRCUT_MODE_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    ircutModeDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }


            return ircutModeDic;
        }




        /// <summary>
        /// Five fixed entries whose labels are just the digits 1 to 5. Built once.
        /// </summary>
        public static Dictionary<EN_IMAGE_STYLE_TYPE, string> ImageStyleDic()
        {
            if (imageStyleDic == null)
            {
                imageStyleDic = new Dictionary<EN_IMAGE_STYLE_TYPE, string>() {
                    {EN_IMAGE_STYLE_TYPE.EN_IMAGE_STYLE_1, "1"},
                    {EN_IMAGE_STYLE_TYPE.EN_IMAGE_STYLE_2, "2"},
                    {EN_IMAGE_STYLE_TYPE.EN_IMAGE_STYLE_3, "3"},
                    {EN_IMAGE_STYLE_TYPE.EN_IMAGE_STYLE_4, "4"},
                    {EN_IMAGE_STYLE_TYPE.EN_IMAGE_STYLE_5, "5"}
                };
            }
            return imageStyleDic;
        }




        /// <summary>
        /// Four fixed entries with compact fractions such as "1/25". Unlike ShutterSpeedList, these
        /// are keyed by enum member, so a bound ComboBox reports the member rather than the text.
        /// </summary>
        public static Dictionary<EN_SHUTTER_SPEED_TYPE, string> ShutterSpeedDic()
        {
            if (shutterSpeedDic == null)
            {
                shutterSpeedDic = new Dictionary<EN_SHUTTER_SPEED_TYPE, string>() {
                    {EN_SHUTTER_SPEED_TYPE.EN_SHUTTER_SPEED_1, "1"},
                    {EN_SHUTTER_SPEED_TYPE.EN_SHUTTER_SPEED_1_3, "1/3"},
                    {EN_SHUTTER_SPEED_TYPE.EN_SHUTTER_SPEED_1_5, "1/5"},
                    {EN_SHUTTER_SPEED_TYPE.EN_SHUTTER_SPEED_1_25, "1/25"}
                };
            }
            return shutterSpeedDic;
        }




        /// <summary>
        /// Two fixed entries with lowercase literal labels. They are not resource lookups, so they
        /// never change after the first call.
        /// </summary>
        public static Dictionary<EN_AWB_TYPE, string> AwbModeDic()
        {
            if (awbModeDic == null)
            {
                awbModeDic = new Dictionary<EN_AWB_TYPE, string>() {
                    {EN_AWB_TYPE.EN_AWB_AUTO, "auto"},
                    {EN_AWB_TYPE.EN_AWB_MANUAL, "manual"}
                };
            }
            return awbModeDic;
        }





        /// <summary>
        /// Same create-then-refresh pattern over EN_DIGITAL_NR_TYPE, with labels from the resource
        /// lookup by member name.
        /// </summary>
        public static Dictionary<EN_DIGITAL_NR_TYPE, string> DigitalNRDic()
        {
            Type type = typeof(EN_DIGITAL_NR_TYPE);
            if (digitalNRdDic == null)
            {
                digitalNRdDic = new Dictionary<EN_DIGITAL_NR_TYPE, string>();

                foreach (EN_DIGITAL_NR_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    digitalNRdDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_DIGITAL_NR_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    digitalNRdDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            return digitalNRdDic;
        }





        /// <summary>
        /// Same create-then-refresh pattern over EN_BACK_LIGHT_REGION_TYPE. Each member's label is
        /// looked up again on every call.
        /// </summary>
        public static Dictionary<EN_BACK_LIGHT_REGION_TYPE, string> BackLightRegionDic()
        {
            Type type = typeof(EN_BACK_LIGHT_REGION_TYPE);
            if (backLightRegionDic == null)
            {
                backLightRegionDic = new Dictionary<EN_BACK_LIGHT_REGION_TYPE, string>();

                foreach (EN_BACK_LIGHT_REGION_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    backLightRegionDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_BACK_LIGHT_REGION_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    backLightRegionDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            return backLightRegionDic;
        }



        /// <summary>
        /// Holds the two keys "101" and "102", with labels looked up by the resource names
        /// ChannelId_101 and ChannelId_102. The map is emptied and refilled on every call, so the
        /// labels are fresh while the instance stays the same.
        /// </summary>
        public static Dictionary<string, string> ChannelIdDic()
        {
            if (channelIdDic == null)
            {
                channelIdDic = new Dictionary<string, string>();
            }
            // Clear must come before the Adds. The map persists between calls, and Add throws on a
            // key that is already present, so a second call would fail without it.
            channelIdDic.Clear();
            channelIdDic.Add("101", ResourceUtil.GetResourceKey("ChannelId_101"));
            channelIdDic.Add("102", ResourceUtil.GetResourceKey("ChannelId_102"));

            return channelIdDic;
        }




        /// <summary>
        /// Like VideoCodeTypeDic, but keyed by EN_CODETYPE_TYPE and with a third MPEG entry. Built
        /// once with literal labels.
        /// </summary>
        public static Dictionary<EN_CODETYPE_TYPE, string> CodeTypeDic()
        {
            if (codeTypeDic == null)
            {
                codeTypeDic = new Dictionary<EN_CODETYPE_TYPE, string>() {
                    {EN_CODETYPE_TYPE.EN_CODETYPE_H264, "H264"},
                    {EN_CODETYPE_TYPE.EN_CODETYPE_H265, "H265"},
                    {EN_CODETYPE_TYPE.EN_CODETYPE_MPEG, "MPEG"}
                };
            }
            return codeTypeDic;
        }





        /// <summary>
        /// Three fixed profile entries with literal lowercase labels, built once.
        /// </summary>
        public static Dictionary<EN_ENCODE_PROFILE_TYPE, string> EncodeProfileDic()
        {
            if (encodeProfileDic == null)
            {
                encodeProfileDic = new Dictionary<EN_ENCODE_PROFILE_TYPE, string>() {
                    {EN_ENCODE_PROFILE_TYPE.EN_ENCODE_PROFILE_MAIN, "main"},
                    {EN_ENCODE_PROFILE_TYPE.EN_ENCODE_PROFILE_BASE, "base"},
                    {EN_ENCODE_PROFILE_TYPE.EN_ENCODE_PROFILE_HIGH, "high"}
                };
            }
            return encodeProfileDic;
        }




        /// <summary>
        /// Same create-then-refresh pattern over EN_BITRATETYPE_TYPE. It is keyed by enum member,
        /// unlike VideoBitrateTypeDic, which uses plain ints.
        /// </summary>
        public static Dictionary<EN_BITRATETYPE_TYPE, string> BitrateTypeDic()
        {
            Type type = typeof(EN_BITRATETYPE_TYPE);
            if (bitrateTypeDic == null)
            {
                bitrateTypeDic = new Dictionary<EN_BITRATETYPE_TYPE, string>();

                foreach (EN_BITRATETYPE_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    bitrateTypeDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_BITRATETYPE_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    bitrateTypeDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            return bitrateTypeDic;
        }




        /// <summary>
        /// Int keys 0 and 1, paired with labels from the resource names ChannelId_101 and
        /// ChannelId_102. These are the same lookups ChannelIdDic makes for its string keys "101"
        /// and "102". The map is cleared and refilled on each call.
        /// </summary>
        public static Dictionary<int, string> VideoBitrateTypeDic()
        {
            if (videoBitrateTypeDic == null)
            {
                videoBitrateTypeDic = new Dictionary<int, string>();
            }
            videoBitrateTypeDic.Clear();
            videoBitrateTypeDic.Add(0, ResourceUtil.GetResourceKey("ChannelId_101"));
            videoBitrateTypeDic.Add(1, ResourceUtil.GetResourceKey("ChannelId_102"));

           
            return videoBitrateTypeDic;
        }




        /// <summary>
        /// A single entry, key 0. BindingComboBox with a null selection therefore selects 0.
        /// </summary>
        public static Dictionary<int, string> PeriodIDDic()
        {
            if (periodIDDic == null)
            {
                periodIDDic = new Dictionary<int, string>();
            }
            periodIDDic.Clear();
            periodIDDic.Add(0, ResourceUtil.GetResourceKey("PeriodID_0"));


            return periodIDDic;
        }




        /// <summary>
        /// Keys 0, 1 and 2, each with the label for resource name Sex_ followed by the key. Cleared
        /// and refilled on every call.
        /// </summary>
        public static Dictionary<int, string> SexDic()
        {
            if (sexDic == null)
            {
                sexDic = new Dictionary<int, string>();
            }
            sexDic.Clear();
            sexDic.Add(0, ResourceUtil.GetResourceKey("Sex_0"));
            sexDic.Add(1, ResourceUtil.GetResourceKey("Sex_1"));
            sexDic.Add(2, ResourceUtil.GetResourceKey("Sex_2"));


            return sexDic;
        }


        /// <summary>
        /// Keys 0 and 1, with labels for OpenStatus_0 and OpenStatus_1, looked up again on every
        /// call.
        /// </summary>
        public static Dictionary<int, string> OpenStatusDic()
        {
            if (openStatusDic == null)
            {
                openStatusDic = new Dictionary<int, string>();
            }
            openStatusDic.Clear();
            openStatusDic.Add(0, ResourceUtil.GetResourceKey("OpenStatus_0"));
            openStatusDic.Add(1, ResourceUtil.GetResourceKey("OpenStatus_1"));

            return openStatusDic;
        }


        /// <summary>
        /// Six keys, 0 through 5. Each label comes from the resource name RecordType_ followed by
        /// the key, for example key 3 gets the lookup of RecordType_3.
        /// </summary>
        public static Dictionary<int, string> RecordTypeDic()
        {
            if (recordTypeDic == null)
            {
                recordTypeDic = new Dictionary<int, string>();
            }
            recordTypeDic.Clear();
            recordTypeDic.Add(0, ResourceUtil.GetResourceKey("RecordType_0"));
            recordTypeDic.Add(1, ResourceUtil.GetResourceKey("RecordType_1"));
            recordTypeDic.Add(2, ResourceUtil.GetResourceKey("RecordType_2"));
            recordTypeDic.Add(3, ResourceUtil.GetResourceKey("RecordType_3"));
            recordTypeDic.Add(4, ResourceUtil.GetResourceKey("RecordType_4"));
            recordTypeDic.Add(5, ResourceUtil.GetResourceKey("RecordType_5"));

            return recordTypeDic;
        }




        /// <summary>
        /// Same create-then-refresh pattern over EN_ACCESS_OPEN_WAY. Every member is listed, with
        /// its label looked up by its name.
        /// </summary>
        public static Dictionary<EN_ACCESS_OPEN_WAY, string> AccessOpenWayDic()
        {
            Type type = typeof(EN_ACCESS_OPEN_WAY);
            if (accessOpenWayDic == null)
            {
                accessOpenWayDic = new Dictionary<EN_ACCESS_OPEN_WAY, string>();

                foreach (EN_ACCESS_OPEN_WAY value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                 
                    accessOpenWayDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_ACCESS_OPEN_WAY value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    accessOpenWayDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            return accessOpenWayDic;
        }




        /// <summary>
        /// Same create-then-refresh pattern over EN_ACCESS_WIEGAND_MODE.
        /// </summary>
        public static Dictionary<EN_ACCESS_WIEGAND_MODE, string> AccessWiegandModeDic()
        {
            Type type = typeof(EN_ACCESS_WIEGAND_MODE);
            if (accessWiegandModeDic == null)
            {
                accessWiegandModeDic = new Dictionary<EN_ACCESS_WIEGAND_MODE, string>();

                foreach (EN_ACCESS_WIEGAND_MODE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    accessWiegandModeDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_ACCESS_WIEGAND_MODE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    accessWiegandModeDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }


            return accessWiegandModeDic;
        }




        /// <summary>
        /// Same create-then-refresh pattern over EN_ACCESS_WIEGAND_TYPE, except that the member
        /// named EN_ACCESS_WIEGAND_TYPE_37 is skipped. It never appears in the map and cannot be
        /// picked in a bound ComboBox. The test compares names, not values.
        /// </summary>
        public static Dictionary<EN_ACCESS_WIEGAND_TYPE, string> AccessWiegandTypeDic()
        {
            Type type = typeof(EN_ACCESS_WIEGAND_TYPE);
            if (accessWiegandTypeDic == null)
            {
                accessWiegandTypeDic = new Dictionary<EN_ACCESS_WIEGAND_TYPE, string>();

                foreach (EN_ACCESS_WIEGAND_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    if (!enumName.Equals("EN_ACCESS_WIEGAND_TYPE_37"))
                    {
                        accessWiegandTypeDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                    }
                }
            }
            else
            {
                foreach (EN_ACCESS_WIEGAND_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    // The same exclusion is repeated in the refresh branch. Without it, the
                    // indexer would add the skipped member on the second call.
                    if (!enumName.Equals("EN_ACCESS_WIEGAND_TYPE_37"))
                    {
                        accessWiegandTypeDic[value] = ResourceUtil.GetResourceKey(enumName);
                    }
                }
            }


            return accessWiegandTypeDic;
        }


        /// <summary>
        /// One fixed entry with the literal label "ID", built once.
        /// </summary>
        public static Dictionary<EN_ACCESS_WIEGAND_DATA, string> AccessWiegandDataDic()
        {
            if (accessWiegandDataDic == null)
            {
                accessWiegandDataDic = new Dictionary<EN_ACCESS_WIEGAND_DATA, string>() {
                    {EN_ACCESS_WIEGAND_DATA.EN_ACCESS_WIEGAND_DATA_ID, "ID"}
                };
            }

            return accessWiegandDataDic;
        }




        /// <summary>
        /// Same create-then-refresh pattern over EN_ACCESS_DOOR_STATUS, with labels from the
        /// resource lookup by member name.
        /// </summary>
        public static Dictionary<EN_ACCESS_DOOR_STATUS, string> AccessDoorStatusDic()
        {
            Type type = typeof(EN_ACCESS_DOOR_STATUS);
            if (accessDoorStatusDic == null)
            {
                accessDoorStatusDic = new Dictionary<EN_ACCESS_DOOR_STATUS, string>();

                foreach (EN_ACCESS_DOOR_STATUS value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    accessDoorStatusDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_ACCESS_DOOR_STATUS value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    accessDoorStatusDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            return accessDoorStatusDic;
        }





        /// <summary>
        /// Same create-then-refresh pattern over EN_ACCESS_TIME_SCHEDULE. Every label is rewritten
        /// on each call after the first.
        /// </summary>
        public static Dictionary<EN_ACCESS_TIME_SCHEDULE, string> AccessTimeScheduledic()
        {
            Type type = typeof(EN_ACCESS_TIME_SCHEDULE);
            if (accessTimeScheduledic == null)
            {
                accessTimeScheduledic = new Dictionary<EN_ACCESS_TIME_SCHEDULE, string>();

                foreach (EN_ACCESS_TIME_SCHEDULE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    accessTimeScheduledic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_ACCESS_TIME_SCHEDULE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    accessTimeScheduledic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            return accessTimeScheduledic;
        }




        /// <summary>
        /// Same create-then-refresh pattern over EN_ACCESS_PROMPT_TYPE.
        /// </summary>
        public static Dictionary<EN_ACCESS_PROMPT_TYPE, string> AccessPromptTypeDic()
        {
            Type type = typeof(EN_ACCESS_PROMPT_TYPE);
            if (accessPromptTypeDic == null)
            {
                accessPromptTypeDic = new Dictionary<EN_ACCESS_PROMPT_TYPE, string>();

                foreach (EN_ACCESS_PROMPT_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                   
                    accessPromptTypeDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_ACCESS_PROMPT_TYPE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    accessPromptTypeDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }


            return accessPromptTypeDic;
        }




        /// <summary>
        /// Same create-then-refresh pattern over EN_ACCESS_SUCCESS_VOICE, with each label looked up
        /// by its member name.
        /// </summary>
        public static Dictionary<EN_ACCESS_SUCCESS_VOICE, string> AccessVoiceSuccessDic()
        {
            Type type = typeof(EN_ACCESS_SUCCESS_VOICE);
            if (accessVoiceSuccessDic == null)
            {
                accessVoiceSuccessDic = new Dictionary<EN_ACCESS_SUCCESS_VOICE, string>();

                foreach (EN_ACCESS_SUCCESS_VOICE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    accessVoiceSuccessDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_ACCESS_SUCCESS_VOICE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    accessVoiceSuccessDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            return accessVoiceSuccessDic;
        }




        /// <summary>
        /// Same create-then-refresh pattern over EN_ACCESS_FAILURE_VOICE. It mirrors
        /// AccessVoiceSuccessDic but uses a separate enum and field.
        /// </summary>
        public static Dictionary<EN_ACCESS_FAILURE_VOICE, string> AccessVoiceFailureDic()
        {
            Type type = typeof(EN_ACCESS_FAILURE_VOICE);
            if (accessVoiceFailureDic == null)
            {
                accessVoiceFailureDic = new Dictionary<EN_ACCESS_FAILURE_VOICE, string>();

                foreach (EN_ACCESS_FAILURE_VOICE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);                    
                    accessVoiceFailureDic.Add(value, ResourceUtil.GetResourceKey(enumName));
                }
            }
            else
            {
                foreach (EN_ACCESS_FAILURE_VOICE value in Enum.GetValues(type))
                {
                    string enumName = Enum.GetName(type, value);
                    accessVoiceFailureDic[value] = ResourceUtil.GetResourceKey(enumName);
                }
            }

            return accessVoiceFailureDic;
        }




        /// <summary>
        /// Cleared and refilled on each call. The two string keys stay fixed while their labels are
        /// looked up again.
        /// </summary>
        public static Dictionary<string, string> AudioInputTypeDic()
        {
            if (audioInputTypeDic == null)
            {
                audioInputTypeDic = new Dictionary<string, string>();
            }

            audioInputTypeDic.Clear();
            audioInputTypeDic.Add("line-in", ResourceUtil.GetResourceKey("AudioInputType_Line"));
            audioInputTypeDic.Add("mic-in", ResourceUtil.GetResourceKey("AudioInputType_Mac"));
            
            return audioInputTypeDic;
        }




        /// <summary>
        /// A single fixed entry, 8000 mapped to itself, built once. Binding it always offers
        /// exactly one choice.
        /// </summary>
        public static Dictionary<int, int> SampleFrequencyDic()
        {
            if (sampleFrequencyDic == null)
            {
                sampleFrequencyDic = new Dictionary<int, int>() {
                    {8000,8000}
                };
            }
            return sampleFrequencyDic;
        }



        /// <summary>
        /// Two fixed entries, 8 and 16, each mapped to itself so the shown number is the selected
        /// value. Built once.
        /// </summary>
        public static Dictionary<int, int> SampleBitDic()
        {
            if (sampleBitDic == null)
            {
                sampleBitDic = new Dictionary<int, int>() {
                    {8,8},
                    {16,16}
                };
            }
            return sampleBitDic;
        }




        /// <summary>
        /// Keys 0, 1 and 2, with labels for PeriodType_0 to PeriodType_2. Cleared and refilled on
        /// every call.
        /// </summary>
        public static Dictionary<int, string> PeriodTypeDic()
        {
            if (periodTypeDic == null)
            {
                periodTypeDic = new Dictionary<int, string>();
            }
            periodTypeDic.Clear();
            periodTypeDic.Add(0, ResourceUtil.GetResourceKey("PeriodType_0"));
            periodTypeDic.Add(1, ResourceUtil.GetResourceKey("PeriodType_1"));
            periodTypeDic.Add(2, ResourceUtil.GetResourceKey("PeriodType_2"));


            return periodTypeDic;
        }




        /// <summary>
        /// Seven keys, 0 through 6, one more than RecordTypeDic. Each label comes from
        /// PeriodRecordType_ followed by the key.
        /// </summary>
        public static Dictionary<int, string> PeriodRecordTypeDic()
        {
            if (periodRecordTypeDic == null)
            {
                periodRecordTypeDic = new Dictionary<int, string>();
            }
            periodRecordTypeDic.Clear();
            periodRecordTypeDic.Add(0, ResourceUtil.GetResourceKey("PeriodRecordType_0"));
            periodRecordTypeDic.Add(1, ResourceUtil.GetResourceKey("PeriodRecordType_1"));
            periodRecordTypeDic.Add(2, ResourceUtil.GetResourceKey("PeriodRecordType_2"));
            periodRecordTypeDic.Add(3, ResourceUtil.GetResourceKey("PeriodRecordType_3"));
            periodRecordTypeDic.Add(4, ResourceUtil.GetResourceKey("PeriodRecordType_4"));
            periodRecordTypeDic.Add(5, ResourceUtil.GetResourceKey("PeriodRecordType_5"));
            periodRecordTypeDic.Add(6, ResourceUtil.GetResourceKey("PeriodRecordType_6"));

            return periodRecordTypeDic;
        }
        



        /// <summary>
        /// Three fixed audio codec entries with literal labels, built once.
        /// </summary>
        public static Dictionary<EN_AUDIO_TYPE, string> AudioTypeDic()
        {
            if (audioTypeDic == null)
            {
                audioTypeDic = new Dictionary<EN_AUDIO_TYPE, string>() {
                    {EN_AUDIO_TYPE.EN_AUDIO_TYPE_G711A, "G711A"},
                    {EN_AUDIO_TYPE.EN_AUDIO_TYPE_G711U, "G711U"},
                    {EN_AUDIO_TYPE.EN_AUDIO_TYPE_G726, "G726"}
                };
            }
            return audioTypeDic;
        }





        /// <summary>
        /// Keys 0, 1 and 2, with labels for Priority_0 to Priority_2, looked up again on each call.
        /// </summary>
        public static Dictionary<int, string> PriorityDic()
        {
            if (priorityDic == null)
            {
                priorityDic = new Dictionary<int, string>();
            }
            priorityDic.Clear();
            priorityDic.Add(0, ResourceUtil.GetResourceKey("Priority_0"));
            priorityDic.Add(1, ResourceUtil.GetResourceKey("Priority_1"));
            priorityDic.Add(2, ResourceUtil.GetResourceKey("Priority_2"));


            return priorityDic;
        }




        /// <summary>
        /// Keys 0, 1 and 2, with labels for WorkMode_0 to WorkMode_2. Cleared and refilled on every
        /// call.
        /// </summary>
        public static Dictionary<int, string> WorkModeDic()
        {
            if (workModeDic == null)
            {
                workModeDic = new Dictionary<int, string>();
            }
            workModeDic.Clear();
            workModeDic.Add(0, ResourceUtil.GetResourceKey("WorkMode_0"));
            workModeDic.Add(1, ResourceUtil.GetResourceKey("WorkMode_1"));
            workModeDic.Add(2, ResourceUtil.GetResourceKey("WorkMode_2"));

            return workModeDic;
        }




        /// <summary>
        /// Keys 0 and 1, with labels from the resource names written below. Cleared and refilled on
        /// every call.
        /// </summary>
        public static Dictionary<int, string> TemperatureTypeDic()
        {
            if (temperatureTypeDic == null)
            {
                temperatureTypeDic = new Dictionary<int, string>();
            }
            temperatureTypeDic.Clear();
            temperatureTypeDic.Add(0, ResourceUtil.GetResourceKey("TempeartureType_0"));
            temperatureTypeDic.Add(1, ResourceUtil.GetResourceKey("TempeartureType_1"));


            return temperatureTypeDic;
        }




        /// <summary>
        /// Keys 0 and 1, with labels for Snapshot_0 and Snapshot_1, looked up again on each call.
        /// </summary>
        public static Dictionary<int, string> SnapshotDic()
        {
            if (snapshotDic == null)
            {
                snapshotDic = new Dictionary<int, string>();
            }
            snapshotDic.Clear();
            snapshotDic.Add(0, ResourceUtil.GetResourceKey("Snapshot_0"));
            snapshotDic.Add(1, ResourceUtil.GetResourceKey("Snapshot_1"));


            return snapshotDic;
        }




        /// <summary>
        /// Keys 1 and 0, cleared and refilled on each call. Key 1 is added before key 0, the
        /// reverse of the order used by the other int maps.
        /// </summary>
        public static Dictionary<int, string> TempDispDic()
        {
            if (tempDispDic == null)
            {
                tempDispDic = new Dictionary<int, string>();
            }
            tempDispDic.Clear();
            tempDispDic.Add(1, ResourceUtil.GetResourceKey("TempDisp_1"));
            tempDispDic.Add(0, ResourceUtil.GetResourceKey("TempDisp_0"));
            return tempDispDic;
        }



        /// <summary>
        /// Thirteen entries, keys 0 through 12, cleared and refilled on each call. Unlike the other
        /// int maps, the labels are literal language names, each written in its own language and
        /// not passed through ResourceUtil, so they read the same whatever resource text is active.
        /// </summary>
        public static Dictionary<int, string> DeviceLangDic()
        {
            if (deviceLangDic == null)
            {
                deviceLangDic = new Dictionary<int, string>();
            }
            deviceLangDic.Clear();
            deviceLangDic.Add(0, "简体中文");
            deviceLangDic.Add(1, "English");
            deviceLangDic.Add(2, "繁体中文");
            deviceLangDic.Add(3, "العربية");
            deviceLangDic.Add(4, "Italiano");
            deviceLangDic.Add(5, "Русский");
            deviceLangDic.Add(6, "Español(ES)");
            deviceLangDic.Add(7, "Español(SA)");
            deviceLangDic.Add(8, "Tiếng việt");
            deviceLangDic.Add(9, "Türkçe");
            deviceLangDic.Add(10, "български");
            deviceLangDic.Add(11, "Português(PT)");
            deviceLangDic.Add(12, "Україна");
            return deviceLangDic;
        }
    }
}
