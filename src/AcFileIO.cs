/*
 * Holds the process-wide intermediate OS version lists and reads the leading number out of version
 * strings. The lists stay null until InitIntermediateOSVersionList stores them.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// Firmware更新ファイル管理
    /// </summary>
    public class FirmUpFileManager
    {
        /// <summary>
        /// These two lists are parallel: the string at index i and the number at index i describe
        /// the same version.
        /// </summary>
        private static List<string> m_IntermediateOSVersionList;
        private static List<double> m_IntermediateOSVersionOrderList;

        /// <summary>
        /// 中間(OS)バージョン一覧（表示文字列）
        /// </summary>
        public static List<string> IntermediateOSVersionList
        {
            get
            {
                return m_IntermediateOSVersionList;
            }
        }

        /// <summary>
        /// 中間(OS)バージョン一覧（数値、並び順）
        /// </summary>
        public static List<double> IntermediateOSVersionOrderList
        {
            get
            {
                return m_IntermediateOSVersionOrderList;
            }
        }

        /// <summary>
        /// 中間(OS)バージョン一覧の設定
        /// </summary>
        public static void InitIntermediateOSVersionList(List<string> versionList, List<double> orderList)
        {
            // Only the list references are stored, so later changes the caller makes to these
            // lists show through both properties.
            m_IntermediateOSVersionList = versionList;
            m_IntermediateOSVersionOrderList = orderList;
        }
    }

    /// <summary>
    /// バージョンアップファイル
    /// </summary>
    public class VersionUpFile
    {
        /// <summary>
        /// Version文字列の最初の数値（"V1.20"、"1.20.03"なら1.2）を取り出す。数字が無ければfalse。
        /// </summary>
        public bool SplitVersion(string strVersion, ref double dVersion)
        {
            if (strVersion == null)
            {
                return false;
            }

            // Matches the first run of digits with an optional fraction, ignoring any prefix or
            // sign. "V1.20" gives "1.20", and "1.20.03" stops at "1.20". "abc" fails and leaves
            // dVersion as it was.
            Match match = Regex.Match(strVersion, @"[0-9]+(\.[0-9]+)?");
            if (match.Success == false)
            {
                return false;
            }

            // Invariant culture keeps '.' as the decimal separator whatever the machine locale, so
            // "1.20" parses to 1.2 everywhere.
            dVersion = double.Parse(match.Value, CultureInfo.InvariantCulture);
            return true;
        }
    }
}
