/*
 * Declares the enums behind the firmware tables and builds the static per-upload-type lookup
 * tables. Version rows go into a table keyed by No. Transition rows go into a nested table:
 * direction, then From, then the list of To numbers. Each build step works on a local dictionary
 * and replaces s_FwVersionDataDic or s_FwStateTransitionDataDic in one assignment.
 * GetFwVersionData then finds the row whose Min..Max range contains a numeric version.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// Version番号（表の番号は1から）
    /// </summary>
    public enum eVersionTypeNo
    {
        /// <summary>
        /// Table numbers from 1 are cast from int, so 0 means "no entry".
        /// </summary>
        Default = 0,
    }

    /// <summary>
    /// Firmware種別
    /// </summary>
    public enum eFirmwareType
    {
        Default,
        Normal,
        Intermediate,
        /// <summary>
        /// Only rows of this type feed the intermediate OS version lists.
        /// </summary>
        Intermediate_OS,
    }

    /// <summary>
    /// 上げ/下げ
    /// </summary>
    public enum eVersionUpDownType
    {
        Default,
        Up,
        Down,
    }

    /// <summary>
    /// パラメータチェック対象
    /// </summary>
    [Flags]
    public enum eCheckParam
    {
        FwVersionData = 1,
        FwStateTransitionData = 2,
        /// <summary>
        /// Both is 1 | 2, meaning both tables are checked.
        /// </summary>
        Both = 3,
    }

    /// <summary>
    /// CSVコラム
    /// </summary>
    public enum eFwCsvColumn
    {
        /// <summary>
        /// Version rows and transition rows share column positions. Column 0 holds No or From,
        /// column 1 holds Max or the up/down direction, and column 2 holds Min or To.
        /// </summary>
        No_From,
        Max_VerUpDown,
        Min_To,
        Priority,
        FirmwareType,
        TimeFactor,
    }

    /// <summary>
    /// CSVコラム種別
    /// </summary>
    public enum eFwCsvColumnType
    {
        /// <summary>
        /// Groups the columns by how their text is parsed: integers, doubles, or enum names.
        /// </summary>
        Int_No_Priority_From_To,
        Double_Min_Max_TimeFactor,
        STR_Enum_FirmwareType,
        STR_Enum_VerUpDown,
    }

    /// <summary>
    /// Firmware遷移情報管理クラス（表の読み込みと検索）
    /// </summary>
    public partial class FwStateTransitionManager
    {
        /// <summary>
        /// Firmware情報辞書作成。中間(OS)のFirmwareがあれば、その一覧をMinの昇順で返す。
        /// </summary>
        /// <param name="fwVersionDatas">Firmware情報リスト</param>
        /// <param name="intermediateOSVersionList">中間(OS)バージョン一覧（文字列）</param>
        /// <param name="intermediateOSVersionOrderList">中間(OS)バージョン一覧（数値）</param>
        /// <returns></returns>
        static private bool InitFwVersionDataDic(Dictionary<DevSettingData.eFirmUploadType, List<FwVersionData>> fwVersionDatas
                                                 , ref List<string> intermediateOSVersionList, ref List<double> intermediateOSVersionOrderList)
        {
            // A null input returns false and leaves the previously loaded table unchanged.
            if (fwVersionDatas == null)
            {
                return false;
            }

            // The table is built locally, so an exception partway through leaves the old static
            // table in place.
            var versionDataDic = new Dictionary<DevSettingData.eFirmUploadType, FwVersionDataMgr>();
            foreach (var upLoad in fwVersionDatas)
            {
                var noDic = new Dictionary<eVersionTypeNo, FwVersionData>();
                foreach (var fwVersionData in upLoad.Value)
                {
                    // A duplicate No within one upload type makes Dictionary.Add throw
                    // ArgumentException, which propagates to the caller.
                    noDic.Add(fwVersionData.No, fwVersionData);
                }
                versionDataDic[upLoad.Key] = new FwVersionDataMgr(noDic);
            }
            s_FwVersionDataDic = versionDataDic;

            // OS rows are collected across all upload types together and sorted by Min. Mins 3.10
            // and 2.05 give ["2.05", "3.10"] and [2.05, 3.10].
            List<FwVersionData> osDatas = fwVersionDatas.Values.SelectMany(list => list)
                                          .Where(data => data.FirmwareType == eFirmwareType.Intermediate_OS)
                                          .OrderBy(data => data.Min).ToList();
            // With no OS rows, both ref lists keep whatever the caller passed in.
            if (osDatas.Count > 0)
            {
                intermediateOSVersionList = osDatas.Select(data => data.Min.ToString("0.00", CultureInfo.InvariantCulture)).ToList();
                intermediateOSVersionOrderList = osDatas.Select(data => data.Min).ToList();
            }

            return true;
        }

        /// <summary>
        /// Firmware遷移情報辞書作成（アップ種別 → 上げ/下げ → From → Toの一覧）
        /// </summary>
        /// <param name="fwStateTransitionDatas">Fermware遷移情報リスト</param>
        /// <returns></returns>
        static private bool InitFwStateTransitionDataDic(Dictionary<DevSettingData.eFirmUploadType, List<FwStateTransitionData>> fwStateTransitionDatas)
        {
            if (fwStateTransitionDatas == null)
            {
                return false;
            }

            var transitionDataDic = new Dictionary<DevSettingData.eFirmUploadType, FwStateTransitionMgr>();
            foreach (var upLoad in fwStateTransitionDatas)
            {
                // Rows stay in input order and duplicates are kept. The example table gives Up:
                // 1→[2, 3] and 2→[3]; Down: 3→[1] and 2→[1].
                var upDownDic = new Dictionary<eVersionUpDownType, Dictionary<eVersionTypeNo, List<eVersionTypeNo>>>();
                foreach (var transition in upLoad.Value)
                {
                    if (upDownDic.ContainsKey(transition.UpDown) == false)
                    {
                        upDownDic[transition.UpDown] = new Dictionary<eVersionTypeNo, List<eVersionTypeNo>>();
                    }
                    var fromDic = upDownDic[transition.UpDown];
                    if (fromDic.ContainsKey(transition.From) == false)
                    {
                        fromDic[transition.From] = new List<eVersionTypeNo>();
                    }
                    fromDic[transition.From].Add(transition.To);
                }
                transitionDataDic[upLoad.Key] = new FwStateTransitionMgr(upDownDic);
            }
            // Swapped in whole, like the version table.
            s_FwStateTransitionDataDic = transitionDataDic;

            return true;
        }

        /// <summary>
        /// Versionを含むFirmware情報取得（Min ≦ Version ≦ Max、複数あれば優先度の小さい方、同じなら表の順）
        /// </summary>
        /// <param name="firmUpLoadType">アップ種別</param>
        /// <param name="dVersion">Version</param>
        /// <returns>無ければnull</returns>
        static private FwVersionData GetFwVersionData(DevSettingData.eFirmUploadType firmUpLoadType, double dVersion)
        {
            // Returns null whenever IsCheckParam rejects this upload type for the version table.
            if (!IsCheckParam(firmUpLoadType, eCheckParam.FwVersionData))
            {
                return null;
            }

            // Both bounds are inclusive, and OrderBy is stable, so equal priorities keep
            // enumeration order. With the example table, 2.30 finds only No 2, and 2.495 falls
            // between the ranges and gives null.
            return s_FwVersionDataDic[firmUpLoadType].FwVersionDataDic.Values
                   .Where(data => data.Min <= dVersion && dVersion <= data.Max)
                   .OrderBy(data => data.Priority)
                   .FirstOrDefault();
        }
    }
}
