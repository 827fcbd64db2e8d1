using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// コラム情報
    /// </summary>
    public class FwCsvColumnInfoAttribute : Attribute
    {
        /// <summary>
        /// Column identifier this attribute assigns. Values such as No_From are shared by a
        /// FwVersionData property and a FwStateTransitionData property, so the same column holds No
        /// in one row type and From in the other.
        /// </summary>
        private eFwCsvColumn m_FwCsvColumn;
        /// <summary>
        /// Value kind of the column, such as an integer, a double or an enum name string.
        /// </summary>
        private eFwCsvColumnType m_FwCsvColumnType;

        /// <summary>
        /// 識別子
        /// </summary>
        public eFwCsvColumn FwCsvColumn { get { return m_FwCsvColumn; } }
        /// <summary>
        /// 種別
        /// </summary>
        public eFwCsvColumnType FwCsvColumnType { get { return m_FwCsvColumnType; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="column"></param>
        /// <param name="csvColumnType"></param>
        public FwCsvColumnInfoAttribute(eFwCsvColumn column, eFwCsvColumnType csvColumnType)
        {
            // Both values are fixed at construction and exposed only through getters, so a tagged
            // property's column mapping cannot change at run time.
            this.m_FwCsvColumn = column;
            this.m_FwCsvColumnType = csvColumnType;
        }
    }

    /// <summary>
    /// Firmwareバージョンデータ
    /// </summary>
    public class FwVersionData
    {
        /// <summary>
        /// Key of this row in FwVersionDataMgr's dictionary, and the value stored in transition
        /// lists and in search routes.
        /// </summary>
        private eVersionTypeNo m_No;
        private double m_Max;
        private double m_Min;
        private int m_Priority;
        /// <summary>
        /// FirmwareType decides which direction table GetVersionUpDownType chooses, and whether
        /// SearchRouteFirmware sets the checkbox flag.
        /// </summary>
        private eFirmwareType m_FirmwareType;
        private double m_TimeFactor;

        /// <summary>
        /// 番号
        /// </summary>
        [FwCsvColumnInfo(eFwCsvColumn.No_From, eFwCsvColumnType.Int_No_Priority_From_To)]
        public eVersionTypeNo No { get { return m_No; } set { m_No = value; } }
        /// <summary>
        /// 上限
        /// </summary>
        [FwCsvColumnInfo(eFwCsvColumn.Max_VerUpDown, eFwCsvColumnType.Double_Min_Max_TimeFactor)]
        public double Max { get { return m_Max; } set { m_Max = value; } }
        /// <summary>
        /// 下限
        /// </summary>
        [FwCsvColumnInfo(eFwCsvColumn.Min_To, eFwCsvColumnType.Double_Min_Max_TimeFactor)]
        public double Min { get { return m_Min; } set { m_Min = value; } }
        /// <summary>
        /// 優先度
        /// </summary>
        [FwCsvColumnInfo(eFwCsvColumn.Priority, eFwCsvColumnType.Int_No_Priority_From_To)]
        public int Priority { get { return m_Priority; } set { m_Priority = value; } }
        /// <summary>
        /// Firmware種別
        /// </summary>
        [FwCsvColumnInfo(eFwCsvColumn.FirmwareType, eFwCsvColumnType.STR_Enum_FirmwareType)]
        public eFirmwareType FirmwareType { get { return m_FirmwareType; } set { m_FirmwareType = value; } }
        /// <summary>
        /// 時間係数
        /// </summary>
        [FwCsvColumnInfo(eFwCsvColumn.TimeFactor, eFwCsvColumnType.Int_No_Priority_From_To)]
        public double TimeFactor { get { return m_TimeFactor; } set { m_TimeFactor = value; } }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public FwVersionData Clone()
        {
            // Every field is a number or an enum, so this member-wise copy gives a clone that
            // shares nothing with this instance.
            FwVersionData clone = new FwVersionData();
            clone.m_No = this.m_No;
            clone.m_Min = this.m_Min;
            clone.m_Max = this.m_Max;
            clone.m_FirmwareType = this.m_FirmwareType;
            clone.m_Priority = this.m_Priority;
            clone.m_TimeFactor = this.m_TimeFactor;
            return clone;
        }
    }

    /// <summary>
    /// Version情報
    /// </summary>
    public class FwVersionDataMgr
    {
        /// <summary>
        /// Maps each version number to its row. The constructor keeps the caller's dictionary
        /// itself, so later changes the caller makes to it show here too.
        /// </summary>
        private Dictionary<eVersionTypeNo, FwVersionData> m_FwVersionDataDic;

        /// <summary>
        /// Firmware情報辞書
        /// </summary>
        public Dictionary<eVersionTypeNo, FwVersionData>  FwVersionDataDic { get { return this.m_FwVersionDataDic; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fwVersionDataDic">Firmware情報辞書</param>
        public FwVersionDataMgr(Dictionary<eVersionTypeNo, FwVersionData> fwVersionDataDic)
        {
            this.m_FwVersionDataDic = fwVersionDataDic;
        }
    }

    /// <summary>
    /// Firmware遷移情報
    /// </summary>
    public class FwStateTransitionData
    {
        private eVersionTypeNo m_From;
        private eVersionTypeNo m_To;
        private eVersionUpDownType m_UpDown;

        /// <summary>
        /// From
        /// </summary>
        [FwCsvColumnInfo(eFwCsvColumn.No_From, eFwCsvColumnType.Int_No_Priority_From_To)]
        public eVersionTypeNo From { get { return m_From; } set { m_From = value; } }
        /// <summary>
        /// To
        /// </summary>
        [FwCsvColumnInfo(eFwCsvColumn.Min_To, eFwCsvColumnType.Int_No_Priority_From_To)]
        public eVersionTypeNo To { get { return m_To; } set { m_To = value; } }
        /// <summary>
        /// UpDown
        /// </summary>
        [FwCsvColumnInfo(eFwCsvColumn.Max_VerUpDown, eFwCsvColumnType.STR_Enum_VerUpDown)]
        public eVersionUpDownType UpDown { get { return m_UpDown; } set { m_UpDown = value; } }
    }

    /// <summary>
    /// Firmware遷移データ
    /// </summary>
    public class FwStateTransitionMgr
    {
        /// <summary>
        /// The outer key is the direction. The inner key is a start version number, and its list
        /// gives the numbers reachable in one step, in the order the recursive search tries them.
        /// </summary>
        private Dictionary<eVersionUpDownType, Dictionary<eVersionTypeNo, List<eVersionTypeNo>>> m_FwStateTransitionDataDic;

        /// <summary>
        /// Firmware遷移情報
        /// </summary>
        public Dictionary<eVersionUpDownType, Dictionary<eVersionTypeNo, List<eVersionTypeNo>>> FwStateTransitionDataDic { get { return this.m_FwStateTransitionDataDic; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fwStateTransitionDataDic">Firmware遷移情報辞書</param>
        public FwStateTransitionMgr(Dictionary<eVersionUpDownType, Dictionary<eVersionTypeNo, List<eVersionTypeNo>>> fwStateTransitionDataDic)
        {
            // Keeps the caller's dictionary itself rather than a copy.
            this.m_FwStateTransitionDataDic = fwStateTransitionDataDic;
        }
    }

    /// <summary>
    /// Firmware遷移情報管理クラス
    /// </summary>
    public partial class FwStateTransitionManager
    {
        // Firmware情報辞書
        static private Dictionary<DevSettingData.eFirmUploadType, FwVersionDataMgr> s_FwVersionDataDic = null;
        // Firmware遷移情報辞書
        static private Dictionary<DevSettingData.eFirmUploadType, FwStateTransitionMgr> s_FwStateTransitionDataDic = null;
        // Firmware遷移リスト
        private List<List<eVersionTypeNo>> m_FwStateTransitionDatas = null;
        // Versiom開始No.
        private eVersionTypeNo m_FromNo;

        /// <summary>
        /// 遷移情報検索
        /// </summary>
        /// <param name="upLoadDic">アップ種別</param>
        /// <param name="fromNo">version開始情報</param>
        /// <param name="toNo">version終了情報</param>
        /// <param name="tmpList">遷移情報リスト</param>
        private void SearchRouteFirmware(Dictionary<eVersionTypeNo, List<eVersionTypeNo>> upLoadDic, eVersionTypeNo fromNo, eVersionTypeNo toNo, List<eVersionTypeNo> tmpList)
        {
            // Depth-first search in which tmpList holds the current path from the start. Reaching
            // toNo records a copy of the path. Otherwise each listed neighbour not yet on the path
            // is appended, searched and removed again, so tmpList is back in its entry state when
            // the call returns. Results go into m_FwStateTransitionDatas, and the search reads
            // m_FromNo; the public overload sets both before the first call.
            if (fromNo == toNo)
            {
                if (!tmpList.Contains(fromNo))
                {
                    // The endpoint is normally already on the path, because the caller appended it
                    // before recursing; this adds it only when it is missing.
                    tmpList.Add(fromNo);
                }
                // A copy is stored because tmpList keeps changing as the search backtracks.
                m_FwStateTransitionDatas.Add(new List<eVersionTypeNo>(tmpList));

                // Remove deletes the first match; the caller's own Remove of the same item
                // afterwards finds nothing and leaves the list unchanged.
                tmpList.Remove(fromNo);

                return;
            }
            else if (upLoadDic.ContainsKey(fromNo) && upLoadDic[fromNo].Count > 0)
            {
                //AC1.0.1以降　中間バージョン上げ処理
                foreach (var item in upLoadDic[fromNo])
                {
                    // Self-loops and steps back to the search start are skipped, and the Contains
                    // check below blocks every other revisit. As a result routes never repeat a
                    // number and cyclic tables still terminate. Example: with the Up table A→[B,
                    // C] and B→[C, A], a search from A to C records A,B,C and then A,C, and the A
                    // in B's list is skipped here.
                    if (fromNo == item || m_FromNo == item) { continue; }
                    if (tmpList.Contains(item) == false)
                    {
                        tmpList.Add(item);
                        SearchRouteFirmware(upLoadDic, item, toNo, tmpList);
                        tmpList.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// 遷移情報取得
        /// </summary>
        /// <param name="firmUpLoadType">アップ種別</param>
        /// <param name="from">version開始情報</param>
        /// <param name="to">version終了情報</param>
        /// <param name="fromNo">version開始情報</param>
        /// <param name="toNo">version終了情報</param>
        /// <param name="isCheckBox">チェック有無</param>
        /// <returns></returns>
        public List<List<FwVersionData>> SearchRouteFirmware(DevSettingData.eFirmUploadType firmUpLoadType, string from, string to
                                                             , ref eVersionTypeNo fromNo, ref eVersionTypeNo toNo, ref bool isCheckBox)
        {
            // Both static tables must hold entries for this upload type. If not, the method
            // returns null, clears the flag and leaves fromNo and toNo as they were passed.
            if (!IsCheckParam(firmUpLoadType, eCheckParam.Both))
            {
                isCheckBox = false;
                return null;
            }
            Dictionary<eVersionTypeNo, FwVersionData> versionDic = s_FwVersionDataDic[firmUpLoadType].FwVersionDataDic;
            List<List<FwVersionData>> routesDatas = new List<List<FwVersionData>>();


            // Firmware遷移順データ取得

            // Versionから番号取得
            double dFrom = GetVersionByStr(from);
            // An unreadable string becomes double.MaxValue, so two unreadable strings compare
            // equal below and give the one-entry route.
            double dTo = GetVersionByStr(to);

            // 番号取得
            FwVersionData FromfwVersionData = GetFwVersionData(firmUpLoadType, dFrom);
            // When GetFwVersionData returns null, the number becomes eVersionTypeNo.Default. From
            // here on, the incoming fromNo and toNo values are overwritten.
            fromNo = FromfwVersionData == null ? eVersionTypeNo.Default : FromfwVersionData.No;

            FwVersionData ToFwVersionData = GetFwVersionData(firmUpLoadType, dTo);
            toNo = ToFwVersionData == null ? eVersionTypeNo.Default : ToFwVersionData.No;

            // バージョン同一
            if (dFrom == dTo)
            {
                // 1件返す
                List<eVersionTypeNo> listNo = new List<eVersionTypeNo>();
                listNo.Add(fromNo);
                // GetFwVersionDatas drops numbers that are missing from versionDic, so a Default
                // number can give a route with no entries.
                routesDatas.Add(GetFwVersionDatas(versionDic, listNo));

                // ComboBox不活性
                isCheckBox = false;

                return routesDatas;
            }

            // 番号同一
            if (fromNo == toNo)
            {
                // 2件返す
                List<eVersionTypeNo> listNo = new List<eVersionTypeNo>();
                // Two different versions that fall in the same numbered row produce a route
                // listing that number twice, so both entries are the same FwVersionData object.
                // For example, 1.2 to 1.4 in one row gives that row twice and sets the flag,
                // because 1.2 < 1.4.
                listNo.Add(fromNo);
                listNo.Add(toNo);
                routesDatas.Add(GetFwVersionDatas(versionDic, listNo));

                // 上げのみComboBox活性
                isCheckBox = dFrom < dTo;

                return routesDatas;
            }

            // Firmware情報取得
            Dictionary<eVersionUpDownType, Dictionary<eVersionTypeNo, List<eVersionTypeNo>>> upDownDic = s_FwStateTransitionDataDic[firmUpLoadType].FwStateTransitionDataDic;

            // Firmware更新タイプ取得
            eVersionUpDownType upDownType = GetVersionUpDownType(versionDic, upDownDic, fromNo, toNo, dFrom, dTo);

            // Indexing throws KeyNotFoundException when the table has no entry for the chosen
            // direction; IsCheckParam only requires the direction dictionary to be non-empty.
            Dictionary<eVersionTypeNo, List<eVersionTypeNo>> upLoadDic = upDownDic[upDownType];

            FwVersionData fromfwVersionData;
            FwVersionData tofwVersionData;

            // A Default number, or one absent from versionDic, yields null here, which clears the
            // flag below.
            if (versionDic.ContainsKey(fromNo))
            {
                fromfwVersionData = versionDic[fromNo];
            }
            else
            {
                fromfwVersionData = null;
            }
            if (versionDic.ContainsKey(toNo))
            {
                tofwVersionData = versionDic[toNo];
            }
            else
            {
                tofwVersionData = null;
            }

            // Flag rules: the same type on both sides (Normal or Intermediate) enables the flag
            // only when the version value rises. Any non-Normal start going to a Normal target
            // enables it. Every other pair, such as Normal to Intermediate, disables it. The flag
            // is set whether or not the search finds a route.
            if (fromfwVersionData != null && tofwVersionData != null)
            {
                // 「通常」⇒「通常」、「中間バージョン」⇒「中間バージョン」
                if ((fromfwVersionData.FirmwareType == eFirmwareType.Normal && tofwVersionData.FirmwareType == eFirmwareType.Normal) //通常⇒通常
                    || (fromfwVersionData.FirmwareType == eFirmwareType.Intermediate && tofwVersionData.FirmwareType == eFirmwareType.Intermediate)) //中間⇒中間
                {
                    //AC1.0.1以降　中間バージョン上げ処理
                    isCheckBox = dFrom < dTo;
                }
                // 「その他バージョン ⇒ 通常」可能
                else if (fromfwVersionData.FirmwareType != eFirmwareType.Normal && tofwVersionData.FirmwareType == eFirmwareType.Normal)
                {
                    isCheckBox = true;
                }
                // それ以外は不可能
                else
                {
                    isCheckBox = false;
                }
            }
            else
            {
                isCheckBox = false;
            }


            // 遷移情報取得
            m_FwStateTransitionDatas = new List<List<eVersionTypeNo>>();
            // Both fields are reset on each call so routes from an earlier search do not carry
            // over.
            m_FromNo = fromNo;

            // The path starts with fromNo itself, so every recorded route begins with the start
            // number and ends with toNo.
            SearchRouteFirmware(upLoadDic, fromNo, toNo, new List<eVersionTypeNo>() { fromNo });


            // 180617_アップ経路結果出力機能実装 ソート追加
            if (m_FwStateTransitionDatas != null)
            {
                //数が少ない順に並べと…
                // OrderBy is a stable sort, so routes of equal length keep the order the
                // depth-first search found them in, which follows the order of the transition
                // table lists.
                foreach (var noList in m_FwStateTransitionDatas.OrderBy(ListOrderByCount))
                {
                    // Routes come out shortest first; for example A,C (two numbers) comes before
                    // A,B,C (three). Numbers missing from versionDic are dropped from each
                    // converted list.
                    routesDatas.Add(GetFwVersionDatas(versionDic, noList));
                }

                // The list was created above, so a search that finds no route returns an empty
                // list rather than null.
                return routesDatas;
            }

            return null;
        }

        /// <summary>
        /// Firmware情報・Fermware遷移情報取得
        /// </summary>
        /// <param name="fwVersionDatas">Firmware情報リスト</param>
        /// <param name="fwStateTransitionDatas">Fermware遷移情報リスト</param>
        /// <returns></returns>
        static public bool LoadCsv(Dictionary<DevSettingData.eFirmUploadType, List<FwVersionData>> fwVersionDatas, Dictionary<DevSettingData.eFirmUploadType, List<FwStateTransitionData>> fwStateTransitionDatas)
        {
            // The result is true only when both loads succeed. If the version-data load fails, the
            // method returns false at once without loading transitions.
            bool ret = true;

            // AC1.0.1以降　中間バージョン上げ処理
            List<string> intermediateOSVersionList = null;
            List<double> intermediateOSVersionOrderList = null;
            try
            {
                intermediateOSVersionList = null;
                intermediateOSVersionOrderList = null;

                // Firmware情報取得
                if (InitFwVersionDataDic(fwVersionDatas, ref intermediateOSVersionList, ref intermediateOSVersionOrderList) == true)
                {
                    ret = true;
                    // The intermediate OS version lists are handed to FirmUpFileManager only when
                    // InitFwVersionDataDic has set both of them.
                    if (intermediateOSVersionList != null && intermediateOSVersionOrderList != null)
                    {
                        FirmUpFileManager.InitIntermediateOSVersionList(intermediateOSVersionList, intermediateOSVersionOrderList);
                    }
                }
                else
                {
                    ret &= false;
                    return ret;
                }

                // Firmware遷移順データ取得
                ret &= InitFwStateTransitionDataDic(fwStateTransitionDatas);
            }
            catch (Exception e)
            {
                // An exception from either load or from FirmUpFileManager is logged at FATAL level
                // with its text and stack trace, and the method returns false.
                ret = false;

                string dummy = "";
                SharedInstance.AppLog.Write(AppLogCtrl.LogLevel.FATAL, dummy, dummy, dummy, "LoadCsv", "Exception", e.ToString(), e.StackTrace.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Firmwareの種別を取得
        /// </summary>
        /// <param name="firmUpLoadType">アップ種別</param>
        /// <param name="strVersion"></param>
        /// <returns></returns>
        static public eFirmwareType GetFirmwareType(DevSettingData.eFirmUploadType firmUpLoadType, string strVersion)
        {
            // When GetFwVersionData returns null, the result is eFirmwareType.Default.
            double dVersion = GetVersionByStr(strVersion);

            FwVersionData fwVersionData = GetFwVersionData(firmUpLoadType, dVersion);
            return fwVersionData == null ? eFirmwareType.Default : fwVersionData.FirmwareType;
        }

        /// <summary>
        /// パラメータチェック
        /// </summary>
        /// <param name="firmUpLoadType">アップ種別</param>
        /// <param name="checkParam">チェック対象</param>
        /// <returns>パラメータチェック結果</returns>
        static private bool IsCheckParam(DevSettingData.eFirmUploadType firmUpLoadType, eCheckParam checkParam)
        {
            // Each flag set in checkParam adds one check. A table passes only when it is non-null
            // and non-empty, has the upload type as a key, and that key's inner dictionary is
            // non-null and non-empty.
            if (checkParam.HasFlag(eCheckParam.FwVersionData))
            {
                if (s_FwVersionDataDic == null || s_FwVersionDataDic.Count == 0 ||
                    s_FwVersionDataDic.ContainsKey(firmUpLoadType) == false ||
                    s_FwVersionDataDic[firmUpLoadType].FwVersionDataDic == null || s_FwVersionDataDic[firmUpLoadType].FwVersionDataDic.Count == 0)
                {
                    return false;
                }
            }

            if (checkParam.HasFlag(eCheckParam.FwStateTransitionData))
            {
                if (s_FwStateTransitionDataDic == null || s_FwStateTransitionDataDic.Count == 0 ||
                    s_FwStateTransitionDataDic.ContainsKey(firmUpLoadType) == false ||
                    s_FwStateTransitionDataDic[firmUpLoadType].FwStateTransitionDataDic == null || s_FwStateTransitionDataDic[firmUpLoadType].FwStateTransitionDataDic.Count == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// FwVersionDatas取得
        /// </summary>
        /// <param name="versionDic">Firmware番号辞書</param>
        /// <param name="noList">Firmware番号</param>
        /// <returns></returns>
        private List<FwVersionData> GetFwVersionDatas(Dictionary<eVersionTypeNo, FwVersionData> versionDic, List<eVersionTypeNo> noList)
        {
            // Returns null when either argument is null. Otherwise it returns a list in noList's
            // order that skips numbers absent from versionDic, so the list can be shorter than
            // noList or empty.
            if (versionDic != null && noList != null)
            {
                List<FwVersionData> versionDatas = new List<FwVersionData>();

                foreach (var no in noList)
                {
                    if (versionDic.ContainsKey(no))
                    {
                        versionDatas.Add(versionDic[no]);
                    }
                }

                return versionDatas;
            }
            return null;
        }

        /// <summary>
        /// listをcount順に指定するための関数
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        static int ListOrderByCount(List<eVersionTypeNo> list)
            {
            // Sort key for OrderBy: routes sort by their number count, and a null list gets
            // int.MaxValue so it sorts last.
            if (list != null)
            {
                return list.Count;
            }
            else
            {
                return int.MaxValue;
            }
        }

        /// <summary>
        /// Firmware更新タイプを取得
        /// </summary>
        /// <param name="versionDic">Firmware番号辞書</param>
        /// <param name="fwStateTransitionDataDic">Firmware遷移情報辞書</param>
        /// <param name="fromNo">version開始情報</param>
        /// <param name="toNo">version終了情報</param>
        /// <param name="dfromNo">Fromバージョン</param>
        /// <param name="dtoNo">Toバージョン</param>
        /// <returns></returns>
        private eVersionUpDownType GetVersionUpDownType(Dictionary<eVersionTypeNo, FwVersionData> versionDic
                                                        , Dictionary<eVersionUpDownType, Dictionary<eVersionTypeNo, List<eVersionTypeNo>>> fwStateTransitionDataDic
                                                        , eVersionTypeNo fromNo, eVersionTypeNo toNo
                                                        , double dfromNo, double dtoNo)
        {
            FwVersionData tofwVersionData;
            FwVersionData fromfwVersionData;

            // The type rules apply only when both numbers are in versionDic; otherwise the method
            // falls through to the value comparison at the end.
            if (versionDic != null && versionDic.ContainsKey(fromNo) && versionDic.ContainsKey(toNo))
            {
                fromfwVersionData = versionDic[fromNo];
                tofwVersionData = versionDic[toNo];

                // 「中間バージョン」からの上げ
                if ((fromfwVersionData.FirmwareType == eFirmwareType.Intermediate && tofwVersionData.FirmwareType == eFirmwareType.Normal) //中間⇒通常
                    || (fromfwVersionData.FirmwareType == eFirmwareType.Intermediate && tofwVersionData.FirmwareType == eFirmwareType.Intermediate) //中間⇒中間
                    || (fromfwVersionData.FirmwareType == eFirmwareType.Intermediate_OS && tofwVersionData.FirmwareType == eFirmwareType.Intermediate) //中間(OS)⇒中間
                    )
                {
                    // A start from an Intermediate row, or Intermediate_OS going to Intermediate,
                    // always searches the Up table, whatever the version values.
                    return eVersionUpDownType.Up;
                }
                // 遷移表で上げ/下げを判定
                else if ((fromfwVersionData.FirmwareType == eFirmwareType.Normal && tofwVersionData.FirmwareType == eFirmwareType.Intermediate) //通常⇒中間
                    || (fromfwVersionData.FirmwareType == eFirmwareType.Intermediate_OS && tofwVersionData.FirmwareType == eFirmwareType.Normal) //中間(OS)⇒通常
                    )
                {
                    // For Normal to Intermediate and Intermediate_OS to Normal, the table decides:
                    // Up if fromNo's Up list names toNo directly, else Down if its Down list does,
                    // else Up. Only direct entries count, not multi-step paths.
                    eVersionUpDownType retUp = GetUpDownTypeByTable(fwStateTransitionDataDic, eVersionUpDownType.Up, fromNo, toNo);
                    if (retUp == eVersionUpDownType.Default)
                    {
                        eVersionUpDownType retDown = GetUpDownTypeByTable(fwStateTransitionDataDic, eVersionUpDownType.Down, fromNo, toNo);
                        return retDown != eVersionUpDownType.Default ? retDown : eVersionUpDownType.Up;
                    }
                    else //遷移可能
                    {
                        return retUp;
                    }
                }
            }

            // All other pairs, and numbers missing from versionDic, go by value: a lower from
            // value gives Up and anything else gives Down. For example, 2.0 to 1.5 gives Down.
            return dfromNo < dtoNo ? eVersionUpDownType.Up : eVersionUpDownType.Down;
        }

        /// <summary>
        /// 遷移表からup/down方式を取得
        /// </summary>
        /// <param name="fwStateTransitionDataDic">Firmware遷移情報辞書</param>
        /// <param name="upDownType">up/down方式</param>
        /// <param name="fromNo">version開始情報</param>
        /// <param name="toNo">version終了情報</param>
        /// <returns></returns>
        private eVersionUpDownType GetUpDownTypeByTable(Dictionary<eVersionUpDownType, Dictionary<eVersionTypeNo, List<eVersionTypeNo>>> fwStateTransitionDataDic
                                          , eVersionUpDownType upDownType, eVersionTypeNo fromNo, eVersionTypeNo toNo)
        {
            // Returns upDownType only when that direction's dictionary has fromNo and its list
            // contains toNo; any null or missing level gives Default.
            if (fwStateTransitionDataDic != null && fwStateTransitionDataDic.ContainsKey(upDownType))
            {
                var tmpFromNoDic = fwStateTransitionDataDic[upDownType];
                if (tmpFromNoDic != null && tmpFromNoDic.ContainsKey(fromNo))
                {
                    List<eVersionTypeNo> toNoList = tmpFromNoDic[fromNo];
                    if (toNoList != null)
                    {
                        if (toNoList.Contains(toNo))
                        {
                            return upDownType;
                        }
                    }
                }
            }

            return eVersionUpDownType.Default;
        }


        /// <summary>
        /// Version番号を取得
        /// </summary>
        /// <param name="firmUpLoadType">アップ種別</param>
        /// <param name="strVersion"></param>
        /// <param name="dVersion"></param>
        /// <returns></returns>
        static private eVersionTypeNo GetVersionTypeNo(DevSettingData.eFirmUploadType firmUpLoadType, string strVersion, ref double dVersion)
        {
            // Same lookup as GetFirmwareType, but it returns the number and passes the parsed
            // double back through dVersion.
            dVersion = GetVersionByStr(strVersion);

            FwVersionData fwVersionData = GetFwVersionData(firmUpLoadType, dVersion);
            return fwVersionData == null ? eVersionTypeNo.Default : fwVersionData.No;
        }

        /// <summary>
        /// Version文字列⇒数値化
        /// </summary>
        /// <param name="strVersion"></param>
        /// <returns></returns>
        static private double GetVersionByStr(string strVersion)
        {
            // Plain numbers such as "1.5" parse directly under the current culture's rules. A
            // failed TryParse sets dVersion to 0 before SplitVersion receives it by ref.
            double dVersion = double.MaxValue;

            if (double.TryParse(strVersion, out dVersion) == false)
            {
                //Versionを数値化
                VersionUpFile vUpFile = new VersionUpFile();
                if (vUpFile.SplitVersion(strVersion, ref dVersion) == false)
                {
                    // double.MaxValue marks a string that neither parser could read.
                    return double.MaxValue;
                }
            }

            return dVersion;
        }
    }
}
