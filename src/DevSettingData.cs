/*
 * Groups device and upload-type enumerations with the shared and per-channel setting item lists.
 * It also holds two process-wide dictionaries that map a setting item to the item whose wording
 * table should be read instead. The dictionaries start empty, are shared by every caller and can
 * be replaced as a whole through their setters.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// 機器設定データの種別と、文言表の読み替え表
    /// </summary>
    public class DevSettingData
    {
        /// <summary>
        /// 機器種別
        /// </summary>
        public enum DeviceType
        {
            /// <summary>
            /// DeviceType and eFirmUploadType list the same names in the same order but are
            /// separate types. No conversion between them is defined here.
            /// </summary>
            Camera,
            Recorder,
            Decorder,
        }

        /// <summary>
        /// Firmwareアップ種別
        /// </summary>
        public enum eFirmUploadType
        {
            /// <summary>
            /// This is the key type of the firmware version and transition tables in
            /// FwStateTransitionManager.
            /// </summary>
            Camera,
            Recorder,
            Decorder,
        }

        /// <summary>
        /// 共通設定項目
        /// </summary>
        public enum DeviceProperty
        {
            SET_INF_LIGHT,
            GENZO,
            GAIN_ABC,
            EXPO_AE,
            SHAT_GAIN,
            DGAIN_SENS,
            IRIS,
            WHITE_BALANCE,
            /// <summary>
            /// Counts the eight items above it, from SET_INF_LIGHT to WHITE_BALANCE.
            /// </summary>
            PROPERTY_DEVICEPROPERTY_MAX,
        }

        /// <summary>
        /// チャンネル毎設定項目
        /// </summary>
        public enum DevicePropertyCh
        {
            IVA_I_UPPER_CH,
            IVA_I_LOWER_CH,
            SET_RESOLUTION_CH,
            /// <summary>
            /// Counts the three per-channel items above it.
            /// </summary>
            PROPERTY_DEVICEPROPERTY_CH_MAX,
        }

        /// <summary>
        /// 日付・時刻の表示形式
        /// </summary>
        public enum DateTimeProperty
        {
            DATE_FORMAT,
            TIME_FORMAT,
            /// <summary>
            /// Counts the two format items above it.
            /// </summary>
            M_PROPERTY_DATE_TIME_MAX,
        }

        /// <summary>
        /// A missing key means the item reads its own wording table.
        /// </summary>
        private static Dictionary<DeviceProperty, DeviceProperty> m_ItemWordCtrlOnvifDic = new Dictionary<DeviceProperty, DeviceProperty>();
        private static Dictionary<DeviceProperty, DeviceProperty> m_ItemWordCtrlIproDic = new Dictionary<DeviceProperty, DeviceProperty>();

        /// <summary>
        /// ONVIF機器で文言表を読み替える項目（キー:項目、値:読む文言表）
        /// </summary>
        public static Dictionary<DeviceProperty, DeviceProperty> ItemWordCtrlOnvifDic
        {
            get
            {
                return m_ItemWordCtrlOnvifDic;
            }
            // Assigning replaces the whole dictionary for all callers; it does not merge with the
            // existing one.
            set
            {
                m_ItemWordCtrlOnvifDic = value;
            }
        }

        /// <summary>
        /// iPro機器で文言表を読み替える項目（キー:項目、値:読む文言表）
        /// </summary>
        public static Dictionary<DeviceProperty, DeviceProperty> ItemWordCtrlIproDic
        {
            get
            {
                return m_ItemWordCtrlIproDic;
            }
            set
            {
                m_ItemWordCtrlIproDic = value;
            }
        }
    }
}
