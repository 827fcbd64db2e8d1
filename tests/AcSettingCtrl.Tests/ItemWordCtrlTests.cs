/*
 * Tests ItemWordCtrl's lookups between setting codes and display text, held as lists of
 * LanguageItemInfo per property, channel property, date-time property and model. Text-to-code can
 * take a dictionary of allowed codes per property and a flag choosing between the
 * ItemWordCtrlOnvifDic and ItemWordCtrlIproDic redirect maps. The facts cover duplicate text and
 * codes, channel limits, and the tables being handed out as stored.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Xunit;

namespace AcSettingCtrl.Tests
{
    public class ItemWordCtrlTests
    {
        private readonly ItemWordCtrl words = new ItemWordCtrl();

        /// <summary>
        /// Arguments alternate code then text; an odd count makes pairs[i + 1] run past the end and
        /// throw IndexOutOfRangeException, and a non-int code throws on the cast.
        /// </summary>
        private static List<LanguageItemInfo> Items(params object[] pairs)
        {
            List<LanguageItemInfo> list = new List<LanguageItemInfo>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                list.Add(new LanguageItemInfo { Value = (int)pairs[i], ValueStr = (string)pairs[i + 1] });
            }
            return list;
        }

        [Fact]
        public void GetModelString_FindsModelText()
        {
            words.ModelProperty = Items((int)ModelCamera.Bb, "BB");

            Assert.Equal("BB", words.GetModelString(ModelCamera.Bb));
            // A model with no entry, and E_MDL_MAX, give an empty string rather than failing.
            Assert.Equal(string.Empty, words.GetModelString(ModelCamera.Encoder));
            Assert.Equal(string.Empty, words.GetModelString(ModelCamera.E_MDL_MAX));
        }

        [Fact]
        public void TextToCode_WithRangePassesOverOutOfRangeMatch()
        {
            // "Auto" appears twice, as code 3 then code 1; with the range allowing only 1 and 2,
            // the first match is skipped and code 1 is returned.
            words.PropertyString[DevSettingData.DeviceProperty.GENZO] = Items(3, "Auto", 1, "Auto");
            Dictionary<int, List<int>> range = new Dictionary<int, List<int>> { { (int)DevSettingData.DeviceProperty.GENZO, new List<int> { 1, 2 } } };
            int code = -1;

            Assert.True(words.GetItemStringValue(DevSettingData.DeviceProperty.GENZO, "Auto", range, ref code, false));
            Assert.Equal(1, code);
            // IRIS has neither a table nor a range entry here, so the lookup fails.
            Assert.False(words.GetItemStringValue(DevSettingData.DeviceProperty.IRIS, "Auto", range, ref code, false));

            // The overload without a range takes the first matching entry, code 3.
            Assert.True(words.GetItemStringValue(DevSettingData.DeviceProperty.GENZO, "Auto", ref code));
            Assert.Equal(3, code);
        }

        [Fact]
        public void TextToCode_RedirectsOnvifAndIproTables()
        {
            words.PropertyString[DevSettingData.DeviceProperty.GENZO] = Items(1, "On");
            Dictionary<int, List<int>> range = new Dictionary<int, List<int>> { { (int)DevSettingData.DeviceProperty.IRIS, new List<int> { 1 } } };
            int code = 0;
            try
            {
                // The last argument chooses the redirect map: true follows the Onvif map from IRIS
                // to the GENZO table, while false uses the Ipro map and fails until that map has
                // an entry.
                DevSettingData.ItemWordCtrlOnvifDic[DevSettingData.DeviceProperty.IRIS] = DevSettingData.DeviceProperty.GENZO;
                Assert.True(words.GetItemStringValue(DevSettingData.DeviceProperty.IRIS, "On", range, ref code, true));
                Assert.False(words.GetItemStringValue(DevSettingData.DeviceProperty.IRIS, "On", range, ref code, false));

                DevSettingData.ItemWordCtrlIproDic[DevSettingData.DeviceProperty.IRIS] = DevSettingData.DeviceProperty.GENZO;
                Assert.True(words.GetItemStringValue(DevSettingData.DeviceProperty.IRIS, "On", range, ref code, false));
            }
            finally
            {
                // Both maps are static and shared across tests, so they are emptied in finally;
                // Clear drops every entry, not only the ones added here.
                DevSettingData.ItemWordCtrlOnvifDic.Clear();
                DevSettingData.ItemWordCtrlIproDic.Clear();
            }
        }

        [Fact]
        public void CodeToText_LastDuplicateWins()
        {
            // Code 1 appears twice, and the lookup returns the later text "Wide".
            words.PropertyString[DevSettingData.DeviceProperty.IRIS] = Items(1, "Open", 1, "Wide");
            string text = null;

            Assert.True(words.GetItemStringValue(DevSettingData.DeviceProperty.IRIS, 1, ref text));
            Assert.Equal("Wide", text);
            // A missing code returns false and still overwrites text with an empty string.
            Assert.False(words.GetItemStringValue(DevSettingData.DeviceProperty.IRIS, 2, ref text));
            Assert.Equal(string.Empty, text);
        }

        [Fact]
        public void ChannelCodeToText_RefusesChannelThree()
        {
            words.PropertyString_Ch[DevSettingData.DevicePropertyCh.SET_RESOLUTION_CH] = Items(5, "VGA");
            string text = "unchanged";

            // Channel 3 is refused and text keeps its old value, unlike the plain code lookup,
            // while channel 2 finds "VGA".
            Assert.False(words.GetItemStringValue(DevSettingData.DevicePropertyCh.SET_RESOLUTION_CH, 5, ref text, 3));
            Assert.Equal("unchanged", text);
            Assert.True(words.GetItemStringValue(DevSettingData.DevicePropertyCh.SET_RESOLUTION_CH, 5, ref text, 2));
            Assert.Equal("VGA", text);
        }

        [Fact]
        public void DateTimeTextToCode()
        {
            words.DateTimeString[DevSettingData.DateTimeProperty.DATE_FORMAT] = Items(2, "DD/MM/YYYY");
            int code = -1;

            Assert.True(words.GetDateTimeStringValue(DevSettingData.DateTimeProperty.DATE_FORMAT, "DD/MM/YYYY", ref code));
            Assert.Equal(2, code);
            // TIME_FORMAT has no table yet, so the same text that matched under DATE_FORMAT fails
            // there.
            Assert.False(words.GetDateTimeStringValue(DevSettingData.DateTimeProperty.TIME_FORMAT, "DD/MM/YYYY", ref code));
        }

        [Fact]
        public void TableGetters_HandOutStoredList()
        {
            // One list is stored under both a device property and a date-time property, so
            // Assert.Same checks that each getter returns the stored list itself, not a copy.
            List<LanguageItemInfo> table = Items(1, "A");
            words.PropertyString[DevSettingData.DeviceProperty.EXPO_AE] = table;
            words.DateTimeString[DevSettingData.DateTimeProperty.TIME_FORMAT] = table;
            List<LanguageItemInfo> found = null;

            // When the property has no table, the getter returns false and found stays null.
            Assert.False(words.GetPropertyStringTable(DevSettingData.DeviceProperty.IRIS, ref found));
            Assert.Null(found);
            Assert.True(words.GetPropertyStringTable(DevSettingData.DeviceProperty.EXPO_AE, ref found));
            Assert.Same(table, found);
            found = null;
            Assert.False(words.GetDateTimeStringTable(DevSettingData.DateTimeProperty.DATE_FORMAT, ref found));
            Assert.True(words.GetDateTimeStringTable(DevSettingData.DateTimeProperty.TIME_FORMAT, ref found));
            Assert.Same(table, found);
        }
    }
}
