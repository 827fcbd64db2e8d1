/*
 * Holds the display-text tables for camera models, recorder models, device settings, per-channel
 * settings and date/time settings, and translates between numbers and text in both directions.
 * Each table is a list of LanguageItemInfo entries pairing an integer Value with its ValueStr
 * text. The constructor creates the tables empty; they are filled or replaced through the
 * properties, and the lookups only read them. Text-to-number lookups take the first entry whose
 * text matches, while number-to-text lookups scan the whole list, so the last match wins. Each
 * lookup first rejects a key at or beyond its enum's MAX member and reports failure with false or
 * an empty string.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    public class ItemWordCtrl
    {
        /// <summary>
        /// Model table: Value holds a ModelCamera number cast to int and ValueStr holds its text,
        /// as searched by GetModelString.
        /// </summary>
        private List<LanguageItemInfo> m_ModelPropertyString;
        private List<LanguageItemInfo> m_RecorderModelPropertyString;
        /// <summary>
        /// Word tables keyed by DeviceProperty, read by the non-channel GetItemStringValue
        /// overloads and by GetPropertyStringTable.
        /// </summary>
        private Dictionary<DevSettingData.DeviceProperty, List<LanguageItemInfo>> m_PropertyString;
        /// <summary>
        /// Read only by the channel overload of GetItemStringValue; the date/time map below is read
        /// by GetDateTimeStringValue and GetDateTimeStringTable.
        /// </summary>
        private Dictionary<DevSettingData.DevicePropertyCh, List<LanguageItemInfo>> m_PropertyString_Ch;
        private Dictionary<DevSettingData.DateTimeProperty, List<LanguageItemInfo>> m_DateTimeString;

        /// <summary>
        /// These properties hand out and replace the collection references themselves, so changes a
        /// caller makes to a returned collection change this object's tables.
        /// </summary>
        public List<LanguageItemInfo> ModelProperty
        {
            get
            {
                return this.m_ModelPropertyString;
            }
            set
            {
                this.m_ModelPropertyString = value;
            }
        }

        public List<LanguageItemInfo> RecorderModelProperty
        {
            get
            {
                return this.m_RecorderModelPropertyString;
            }
            set
            {
                this.m_RecorderModelPropertyString = value;
            }
        }

        public Dictionary<DevSettingData.DeviceProperty, List<LanguageItemInfo>> PropertyString
        {
            get
            {
                return this.m_PropertyString;
            }
            set
            {
                this.m_PropertyString = value;
            }
        }

        public Dictionary<DevSettingData.DevicePropertyCh, List<LanguageItemInfo>> PropertyString_Ch
        {
            get
            {
                return this.m_PropertyString_Ch;
            }
            set
            {
                this.m_PropertyString_Ch = value;
            }
        }

        public Dictionary<DevSettingData.DateTimeProperty, List<LanguageItemInfo>> DateTimeString
        {
            get
            {
                return this.m_DateTimeString;
            }
            set
            {
                this.m_DateTimeString = value;
            }
        }

        /// <summary>
        /// Every table starts empty, so each lookup fails until the tables are filled.
        /// </summary>
        public ItemWordCtrl()
        {
            this.m_ModelPropertyString = new List<LanguageItemInfo>();
            this.m_RecorderModelPropertyString = new List<LanguageItemInfo>();
            this.m_PropertyString = new Dictionary<DevSettingData.DeviceProperty, List<LanguageItemInfo>>();
            this.m_PropertyString_Ch = new Dictionary<DevSettingData.DevicePropertyCh, List<LanguageItemInfo>>();
            this.m_DateTimeString = new Dictionary<DevSettingData.DateTimeProperty, List<LanguageItemInfo>>();
        }

        /// <summary>
        /// Returns the text of the first entry whose Value equals the model number. Returns an
        /// empty string when model is at or past E_MDL_MAX or when no entry matches.
        /// </summary>
        public string GetModelString(ModelCamera model)
        {
            int Index;
            string strModel;


            strModel = string.Empty;

            if (model >= ModelCamera.E_MDL_MAX)
            {
                return string.Empty;
            }

            for (Index = 0; Index < this.m_ModelPropertyString.Count; Index++)
            {
                if (this.m_ModelPropertyString[Index].Value == (int)model)
                {
                    strModel = this.m_ModelPropertyString[Index].ValueStr;
                    break;
                }
            }

            return strModel;
        }

        /// <summary>
        /// Converts display text to a setting value, accepting only values listed in paramRange.
        /// For example, the table may hold "Auto"→0 and "Auto"→5 while
        /// paramRange[(int)deviceProperty] is {5}; the first "Auto" is skipped and intItem becomes
        /// 5.
        /// </summary>
        public bool GetItemStringValue(DevSettingData.DeviceProperty deviceProperty, string strItem, Dictionary<int, List<int>> paramRange, ref int intItem, bool isOnvif)
        {
            bool bRet;
            int Index;
            List<LanguageItemInfo> list;
            int tempValue;
            Dictionary<DevSettingData.DeviceProperty, DevSettingData.DeviceProperty> _tempDic;
            if (deviceProperty >= DevSettingData.DeviceProperty.PROPERTY_DEVICEPROPERTY_MAX)
            {
                return false;
            }

            // A null range map, or one with no entry for this property, fails before any table
            // lookup and leaves intItem unchanged.
            if (paramRange == null || (!paramRange.ContainsKey((int)deviceProperty)))
            {
                return false;
            }

            bRet = false;

            // The range list is looked up by the original deviceProperty, but the word table may
            // belong to the remapped property chosen below.
            var param = paramRange[(int)deviceProperty];
            DevSettingData.DeviceProperty createDevProp;
            if (isOnvif)
                _tempDic = DevSettingData.ItemWordCtrlOnvifDic;
            else
                _tempDic = DevSettingData.ItemWordCtrlIproDic;
            // The remap applies only when the Onvif or Ipro dictionary lists this property;
            // otherwise the property's own table is used.
            if (_tempDic != null && _tempDic.ContainsKey(deviceProperty))
                createDevProp = _tempDic[deviceProperty];
            else
                createDevProp = deviceProperty;
            if (this.m_PropertyString.ContainsKey(createDevProp) == true)
            {
                list = this.m_PropertyString[createDevProp];

                for (Index = 0; Index < list.Count; Index++)
                {
                    // string.CompareTo is culture-sensitive, so matching follows current-culture
                    // rules rather than ordinal equality.
                    if (list[Index].ValueStr.CompareTo(strItem) == 0)
                    {
                        tempValue = list[Index].Value;

                        // A text match whose value is not allowed does not end the search; a later
                        // entry with the same text can still succeed.
                        if (param.Contains(tempValue) == true)
                        {
                            intItem = tempValue;
                            bRet = true;
                            break;
                        }
                    }
                }
            }

            return bRet;

        }

        /// <summary>
        /// Looks up text with no range filter: the first entry whose text equals strItem sets
        /// intItem, and on failure intItem keeps its previous value.
        /// </summary>
        public bool GetItemStringValue(DevSettingData.DeviceProperty deviceProperty, string strItem, ref int intItem)
        {
            int Index;
            List<LanguageItemInfo> list;
            bool bRet;


            bRet = false;

            if(deviceProperty >= DevSettingData.DeviceProperty.PROPERTY_DEVICEPROPERTY_MAX)
            {
                return false;
            }
    
            if (this.m_PropertyString.ContainsKey(deviceProperty) == true)
            {
                list = this.m_PropertyString[deviceProperty];

                for (Index = 0; Index < list.Count; Index++ )
                {
                    if (list[Index].ValueStr.CompareTo(strItem) == 0)
                    {
                        intItem = list[Index].Value;
                        bRet = true;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Converts a value to text for per-channel settings. nChNo must lie between 0 and 2, but
        /// the same table serves every channel.
        /// </summary>
        public bool GetItemStringValue(DevSettingData.DevicePropertyCh deviceProperty, int value, ref string strValue, int nChNo)
        {
            int Index;
            List<LanguageItemInfo> list;
            bool bRet;


            bRet = false;

            if(deviceProperty >= DevSettingData.DevicePropertyCh.PROPERTY_DEVICEPROPERTY_CH_MAX)
            {
                return false;
            }
            
            if(nChNo >= 0 && nChNo <= 2)
            {
                // strValue is cleared only after both checks pass, so an out-of-range property or
                // channel leaves it as the caller passed it.
                strValue = string.Empty;

                if (this.m_PropertyString_Ch.ContainsKey(deviceProperty) == true)
                {
                    list = this.m_PropertyString_Ch[deviceProperty];

                    // There is no break, so when several entries share the value, the last one's
                    // text is returned.
                    for (Index = 0; Index < list.Count; Index++)
                    {
                        if (list[Index].Value == value)
                        {
                            strValue = list[Index].ValueStr;
                            bRet = true;
                        }
                    }
                }

                return bRet;
            }

            return false;
        }


        public bool GetItemStringValue(DevSettingData.DeviceProperty deviceProperty, int value, ref string strValue)
        {
            int Index;
            List<LanguageItemInfo> list;
            bool bRet;


            bRet = false;

            if (deviceProperty >= DevSettingData.DeviceProperty.PROPERTY_DEVICEPROPERTY_MAX)
            {
                return false;
            }

            // strValue is cleared only for a valid property, so it comes back empty when there is
            // no table or no match.
            strValue = string.Empty;

            if (this.m_PropertyString.ContainsKey(deviceProperty) == true)
            {
                list = this.m_PropertyString[deviceProperty];

                for (Index = 0; Index < list.Count; Index++)
                {
                    if (list[Index].Value == value)
                    {
                        strValue = list[Index].ValueStr;
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Converts text to a value for date/time settings. The first matching text wins, and
        /// intItem is untouched on failure.
        /// </summary>
        public bool GetDateTimeStringValue(DevSettingData.DateTimeProperty deviceProperty, string strItem, ref int intItem)
        {
            int Index;
            List<LanguageItemInfo> list;
            bool bRet;


            bRet = false;

            if (deviceProperty >= DevSettingData.DateTimeProperty.M_PROPERTY_DATE_TIME_MAX)
            {
                return false;
            }

            if (this.m_DateTimeString.ContainsKey(deviceProperty) == true)
            {
                list = this.m_DateTimeString[deviceProperty];

                for (Index = 0; Index < list.Count; Index++)
                {
                    if (list[Index].ValueStr.CompareTo(strItem) == 0)
                    {
                        intItem = list[Index].Value;
                        bRet = true;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Gives the caller the stored list itself, not a copy, so edits to it change the table.
        /// list keeps its old value when false is returned.
        /// </summary>
        public bool GetPropertyStringTable(DevSettingData.DeviceProperty type, ref List<LanguageItemInfo> list)
        {
            bool bRet;


            bRet = false;

            if (type >= DevSettingData.DeviceProperty.PROPERTY_DEVICEPROPERTY_MAX)
            {
                return false;
            }

            if (this.m_PropertyString.ContainsKey(type) == true)
            {
                list = this.m_PropertyString[type];
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Date/time counterpart of GetPropertyStringTable, with the same sharing and failure
        /// behaviour.
        /// </summary>
        public bool GetDateTimeStringTable(DevSettingData.DateTimeProperty type, ref List<LanguageItemInfo> list)
        {
            bool bRet;


            bRet = false;

            if (type >= DevSettingData.DateTimeProperty.M_PROPERTY_DATE_TIME_MAX)
            {
                return false;
            }

            if (this.m_DateTimeString.ContainsKey(type) == true)
            {
                list = this.m_DateTimeString[type];
                bRet = true;
            }

            return bRet;
        }
    }
}
