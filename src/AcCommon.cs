/*
 * Declares device kind and model enumerations and a few model tests built on them. Also provides a
 * number-to-text wording table, a tab-separated logger on standard error, and one shared static
 * instance of each. Callers fill the wording table through SharedInstance.Wording.Words, and every
 * user of that instance sees the same table.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    /// <summary>
    /// 機器種別
    /// </summary>
    public enum eSaDeviceKinds
    {
        Device_Camera,
        Device_Recorder,
    }

    /// <summary>
    /// カメラ機種。CameraTypeまでがカメラ。
    /// </summary>
    public enum ModelCamera
    {
        /// <summary>
        /// Unknown is 0, which is also the value of an unset ModelCamera field.
        /// </summary>
        Unknown = 0,
        StandardModel,
        Bb,
        /// <summary>通常カメラ</summary>
        BoxCamera,
        /// <summary>BBシリーズのカメラ</summary>
        BbCamera,
        /// <summary>エンコーダー</summary>
        Encoder,
        /// <summary>UniphierSカメラ</summary>
        UniphierSCamera,
        CameraType,
        E_MDL_MAX,
    }

    /// <summary>
    /// レコーダー機種。RecorderTypeまでがレコーダー。
    /// </summary>
    public enum ModelRecoder
    {
        Unknown = 0,
        StandardModel,
        RecorderType,
    }
}

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

    /// <summary>
    /// 機種の分類
    /// </summary>
    public static class DeviceInfoBasic
    {
        /// <summary>
        /// BBシリーズかどうか
        /// </summary>
        public static bool IsModelCameraBB(ModelCamera model)
        {
            // Both the series value and its camera value count as BB.
            return model == ModelCamera.Bb || model == ModelCamera.BbCamera;
        }

        /// <summary>
        /// エンコーダーかどうか
        /// </summary>
        public static bool IsModelEncoder(ModelCamera model)
        {
            return model == ModelCamera.Encoder;
        }

        /// <summary>
        /// UniphierSカメラかどうか
        /// </summary>
        public static bool IsModelUniphierS(ModelCamera model)
        {
            return model == ModelCamera.UniphierSCamera;
        }
    }

    /// <summary>
    /// 文言番号から表示文言を引く。文言表は呼び出し側が言語データから設定する。
    /// </summary>
    public class WordingCtrl
    {
        /// <summary>
        /// The setter can replace this table with any dictionary, including null, which is why
        /// GetWord checks for null.
        /// </summary>
        private Dictionary<int, string> m_Words;

        /// <summary>
        /// 文言表（キー:文言番号、値:文言）
        /// </summary>
        public Dictionary<int, string> Words
        {
            get
            {
                return m_Words;
            }
            set
            {
                m_Words = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WordingCtrl()
        {
            m_Words = new Dictionary<int, string>();
        }

        /// <summary>
        /// 文言を返す。無い番号は空文字列。
        /// </summary>
        public string GetWord(int wordNo)
        {
            string word;
            // A null table and an unknown number both give an empty string instead of an
            // exception.
            if (m_Words != null && m_Words.TryGetValue(wordNo, out word))
            {
                return word;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// アプリケーションログ。1件を1行、タブ区切りで標準エラーに書く。
    /// </summary>
    public class AppLogCtrl
    {
        /// <summary>
        /// ログレベル
        /// </summary>
        public enum LogLevel
        {
            FATAL,
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public void Write(LogLevel level, string text1, string text2, string text3, string text4, string text5, string text6, string text7)
        {
            // Writes the local time with milliseconds, the level name and seven texts on one
            // tab-joined line; null texts become empty fields.
            Console.Error.WriteLine(string.Join("\t", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"), level.ToString(),
                                                text1, text2, text3, text4, text5, text6, text7));
        }
    }

    /// <summary>
    /// 共有インスタンス
    /// </summary>
    public static class SharedInstance
    {
        /// <summary>
        /// Created once, when the type is initialised, and returned to every caller, so wording and
        /// logging state is process-wide.
        /// </summary>
        private static readonly WordingCtrl m_Wording = new WordingCtrl();
        private static readonly AppLogCtrl m_AppLog = new AppLogCtrl();

        /// <summary>
        /// 文言
        /// </summary>
        public static WordingCtrl Wording
        {
            get
            {
                return m_Wording;
            }
        }

        /// <summary>
        /// アプリケーションログ
        /// </summary>
        public static AppLogCtrl AppLog
        {
            get
            {
                return m_AppLog;
            }
        }
    }
}
