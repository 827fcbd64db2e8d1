/*
 * Keeps static lookup tables that all instances share: per-model support levels for cameras,
 * recorders and decoders, and two firmware-upgrade tables keyed by current version and target
 * version. Instances fill and read these tables through properties. The static checks then answer
 * from the same data. Camera model numbers are first folded into a few representative keys
 * (StandardModel or Bb) before the lookup, so one table entry covers a whole family. Construct an
 * instance before calling any static check, because only the constructor creates the tables.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    public class DeviceModel
    {

        // 1：カメラ/2：レコーダー対応レベル（キー:機種型番、値:サポートレベル）
        static Dictionary<int, int> m_SupportedCameraLevel;
        /// <summary>
        /// Same key and value layout as the camera table, read when the device type is Recorder.
        /// </summary>
        static Dictionary<int, int> m_SupportedRecorderLevel;
        /// <summary>
        /// Same layout, read when the device type is Decorder.
        /// </summary>
        static Dictionary<int, int> m_SupportedDecorderLevel;


        /// <summary>
        /// Outer key is the device's current version, inner key is the target version, and the list
        /// is what a successful check hands back.
        /// </summary>
        static Dictionary<int, Dictionary<int, List<int>>> m_FirmverupCombination_999;

        /// <summary>
        /// Same layout as the table above, read by FirmVerUpVersionCheck40x.
        /// </summary>
        static Dictionary<int, Dictionary<int, List<int>>> m_FirmverupCombination_40x;


        // 1：カメラ/2：レコーダー対応レベル（キー:機種型番、値:サポートレベル）
        public Dictionary<int, int> SupportedCameraLevel
        {
            // The setter replaces the shared static table, so the new dictionary is seen by every
            // instance and by the static checks.
            set
            {
                m_SupportedCameraLevel = value;
            }
            get
            {
                return m_SupportedCameraLevel;
            }
        }

        public Dictionary<int, int> SupportedRecorderLevel
        {
            set
            {
                m_SupportedRecorderLevel = value;
            }
            get
            {
                return m_SupportedRecorderLevel;
            }
        }

        public Dictionary<int, int> SupportedDecorderLevel
        {
            set
            {
                m_SupportedDecorderLevel = value;
            }
            get
            {
                return m_SupportedDecorderLevel;
            }
        }


        public Dictionary<int, Dictionary<int, List<int>>> FirmverupCombination_999
        {
            set
            {
                m_FirmverupCombination_999 = value;
            }
            get
            {
                return m_FirmverupCombination_999;
            }
        }

        public Dictionary<int, Dictionary<int, List<int>>> FirmverupCombination_40x
        {
            set
            {
                m_FirmverupCombination_40x = value;
            }
            get
            {
                return m_FirmverupCombination_40x;
            }
        }

        /// <summary>
        /// Each construction replaces all five static tables with empty dictionaries, discarding
        /// anything an earlier instance loaded.
        /// </summary>
        public DeviceModel()
        {
            m_SupportedCameraLevel = new Dictionary<int, int>();
            m_SupportedRecorderLevel = new Dictionary<int, int>();
            m_SupportedDecorderLevel = new Dictionary<int, int>();

            m_FirmverupCombination_999 = new Dictionary<int, Dictionary<int, List<int>>>();
            m_FirmverupCombination_40x = new Dictionary<int, Dictionary<int, List<int>>>();
        }

        /// <summary>
        /// Returns false only when model is at or above CameraType; every other value returns true.
        /// </summary>
        public bool GetCameraClass(ModelCamera model, ref DevSettingData camera)
        {
            // 受け渡しされた機種番号がCameraTypeよりも上の場合は、機種一覧取得をせずに戻る。
            if (model >= ModelCamera.CameraType) return false;

            // Ordinary camera models collapse to StandardModel. Unknown, Bb, encoder and UniphierS
            // models keep their own number, and BB-family models become Bb.
            if (model != ModelCamera.Unknown && model != ModelCamera.Bb &&
                DeviceInfoBasic.IsModelCameraBB(model) == false && DeviceInfoBasic.IsModelEncoder(model) == false)
            {
                if (DeviceInfoBasic.IsModelUniphierS(model) == false)
                {
                    model = ModelCamera.StandardModel;
                }
            }
            else if (DeviceInfoBasic.IsModelCameraBB(model) == true)
            {
                model = ModelCamera.Bb;
            }

            return true;
        }

        /// <summary>
        /// </summary>
        /// <param name="model"></param>
        /// <param name="camera"></param>
        /// <returns></returns>
        public bool GetDeviceClass(int model, eSaDeviceKinds deviceType, ref DevSettingData camera)
        {

            // Only Camera and Recorder kinds have a range check; any other kind returns true.
            if (deviceType == eSaDeviceKinds.Device_Camera)
            {

                // 受け渡しされた機種番号がCameraTypeよりも上の場合は、機種一覧取得をせずに戻る。
                if (model >= (int)ModelCamera.CameraType) return false;

                if (model != (int)ModelCamera.Unknown && model != (int)ModelCamera.Bb &&
                    DeviceInfoBasic.IsModelCameraBB((ModelCamera)model) == false && DeviceInfoBasic.IsModelEncoder((ModelCamera)model) == false)
                {
                    if (DeviceInfoBasic.IsModelUniphierS((ModelCamera)model) == false)
                    {
                        model = (int)ModelCamera.StandardModel;
                    }
                }
                else if (DeviceInfoBasic.IsModelCameraBB((ModelCamera)model) == true)
                {

                    model = (int)ModelCamera.Bb;
                }
            }
            else if (deviceType == eSaDeviceKinds.Device_Recorder)
            {
                // 受け渡しされた機種番号がCameraTypeよりも上の場合は、機種一覧取得をせずに戻る。
                if (model >= (int)ModelRecoder.RecorderType) return false;
            }

            return true;
        }

        /// <summary>
        /// 渡されたcamera型番が対応レベル一覧に定義されているかどうかを返す
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SupportedCameraCheck(ModelCamera model)
        {

            // flgOk is only a true constant used in the comparison below.
            bool flgOk = true;

            // 受け渡しされた機種番号がCameraTypeよりも上の場合は、機種一覧取得をせずに戻る。
            if (model >= ModelCamera.CameraType) return false;

            // Folds the model as GetCameraClass does, so the camera table needs entries only for
            // representative keys. For example, an ordinary camera is looked up as StandardModel,
            // and a BB-family camera as Bb.
            if (model != ModelCamera.Unknown && model != ModelCamera.Bb &&
                DeviceInfoBasic.IsModelCameraBB(model) == false && DeviceInfoBasic.IsModelEncoder(model) == false)
            {
                if (DeviceInfoBasic.IsModelUniphierS(model) == false)
                {
                    model = ModelCamera.StandardModel;
                }
            }
            else if (DeviceInfoBasic.IsModelCameraBB(model) == flgOk)
            {

                model = ModelCamera.Bb;
            }

            // Only the presence of the key is tested here; the stored level value is not examined.
            return (m_SupportedCameraLevel.ContainsKey((int)model));
        }

        /// <summary>
        /// </summary>
        /// <param name="modelname"></param>
        public string ChangeModelName(string modelname)
        {
            string str = string.Empty;

            // 110000842:NP24
            if (SharedInstance.Wording.GetWord(110000842).CompareTo(modelname) == 0)
            {
                str = "NP24";
            }
            else
            {
                // Any other input, including an empty string, is returned unchanged.
                str = modelname;
            }

            return str;
        }

        /// <summary>
        /// 指定した機種がサポート対象であるかを判定する
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="modelNo"></param>
        /// <returns></returns>
        static public bool SendCameraCgiLevelCheck(int modelType, int modelNo)
        {

            bool flgOk = true;
            bool flgRet = false;

            // modelType is compared against DevSettingData.DeviceType values. A type matching none
            // of the three branches leaves flgRet false.
            if (modelType == (int)DevSettingData.DeviceType.Camera)
            {
                // True only when the model is listed with level 1, 2 or 3. For example, a stored
                // level of 2 gives true, while level 0, level 4 or a missing key gives false.
                if ((m_SupportedCameraLevel.ContainsKey(modelNo) == flgOk) &&
                    (m_SupportedCameraLevel[modelNo] == 1 || m_SupportedCameraLevel[modelNo] == 2 || m_SupportedCameraLevel[modelNo] == 3))
                {
                    flgRet = true;
                }
            }
            else if (modelType == (int)DevSettingData.DeviceType.Recorder)
            {
                if ((m_SupportedRecorderLevel.ContainsKey(modelNo) == flgOk) &&
                    (m_SupportedRecorderLevel[modelNo] == 1 || m_SupportedRecorderLevel[modelNo] == 2 || m_SupportedRecorderLevel[modelNo] == 3))
                {
                    flgRet = true;
                }
            }
            else if (modelType == (int)DevSettingData.DeviceType.Decorder)
            {
                // Same rule as the camera and recorder branches, written as nested ifs.
                if ((m_SupportedDecorderLevel.ContainsKey(modelNo) == flgOk))
                {
                    if ((m_SupportedDecorderLevel[modelNo] == 1 || m_SupportedDecorderLevel[modelNo] == 2 || m_SupportedDecorderLevel[modelNo] == 3))
                    {
                        flgRet = true;
                    }
                }
            }

            return flgRet;
        }

        /// <summary>
        /// devVersion must already be an outer key; if it is not, the first indexer throws
        /// KeyNotFoundException instead of returning false.
        /// </summary>
        static public bool FirmVerUpVersionCheck999(int devVersion, int desigVersion, ref List<int> versionList)
        {
            // A missing target version returns false and leaves versionList as the caller passed
            // it.
            if (m_FirmverupCombination_999[devVersion].ContainsKey(desigVersion) == false)
            {
                return false;
            }
            else
            {
                Dictionary<int, List<int>> versionInfo = m_FirmverupCombination_999[devVersion];
                // versionList receives the list object stored in the table, so changes made
                // through it alter the shared table.
                versionList = versionInfo[desigVersion];
                return true;
            }
        }

        /// <summary>
        /// Same lookup as FirmVerUpVersionCheck999, against the 40x table, with the same
        /// KeyNotFoundException when devVersion is absent.
        /// </summary>
        static public bool FirmVerUpVersionCheck40x(int devVersion, int desigVersion, ref List<int> versionList)
        {
            if (m_FirmverupCombination_40x[devVersion].ContainsKey(desigVersion) == false)
            {
                return false;
            }
            else
            {
                Dictionary<int, List<int>> versionInfo = m_FirmverupCombination_40x[devVersion];
                versionList = versionInfo[desigVersion];
                return true;
            }
        }
    }
}
