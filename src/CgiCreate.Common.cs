/*
 * Keeps the setting values to send in two tables, shared and per channel, each with a parallel
 * change-flag table, plus the queue of SendCGIText commands. Callers store a value, set its flag,
 * then call the CreateCgiTextH264 builders, which append commands to CgiSendTable. The helpers
 * here format "NAME=value" parameters, look up command names from enum members and join parameters
 * with '&'.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lorvolin.Bus.Common;
using Lorvolin.Bus.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// CGI作成機能（設定値の表と、パラメータ・コマンドの組み立て）
    /// </summary>
    public partial class CgiCreate
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        public const int COMPLETED = (int)ACS_ERROR.ACS_OK;

        /// <summary>
        /// チャンネル数の上限（チャンネル番号は0～2）
        /// </summary>
        public const int CH_MAX = 3;

        // 共通設定値と変更フラグ（PARAMETER_POSとTableNoH264で引く）
        private object[] m_PropertyValue;
        /// <summary>
        /// Both shared arrays are TABLE_NO_H264_MAX long. PARAMETER_POS positions and the
        /// TableNoH264 positions that follow them therefore index one array without overlap.
        /// </summary>
        private bool[] m_ValueChangeFlag;
        // チャンネル毎設定値と変更フラグ（行0が2番目のチャンネル、PARAMETER_POS_CHで引く）
        private object[,] m_PropertyValue_Ch;
        /// <summary>
        /// Each channel array has CH_MAX - 1 rows and PARAMETER_POS_CH_MAX columns.
        /// </summary>
        private bool[,] m_ValueChangeFlag_Ch;
        // 送信待ちのCGIコマンド
        private List<SendCGIText> m_CgiSendTable;

        /// <summary>
        /// 共通設定値
        /// </summary>
        public object[] PropertyValue
        {
            get
            {
                return m_PropertyValue;
            }
            // A replacement array shorter than TABLE_NO_H264_MAX would make indexing by the enum
            // positions go out of range.
            set
            {
                m_PropertyValue = value;
            }
        }

        /// <summary>
        /// 共通設定の変更フラグ
        /// </summary>
        public bool[] ValueChangeFlag
        {
            get
            {
                return m_ValueChangeFlag;
            }
            set
            {
                m_ValueChangeFlag = value;
            }
        }

        /// <summary>
        /// チャンネル毎設定値
        /// </summary>
        public object[,] PropertyValue_Ch
        {
            get
            {
                return m_PropertyValue_Ch;
            }
            set
            {
                m_PropertyValue_Ch = value;
            }
        }

        /// <summary>
        /// チャンネル毎設定の変更フラグ
        /// </summary>
        public bool[,] ValueChangeFlag_Ch
        {
            get
            {
                return m_ValueChangeFlag_Ch;
            }
            set
            {
                m_ValueChangeFlag_Ch = value;
            }
        }

        /// <summary>
        /// 送信待ちのCGIコマンド
        /// </summary>
        public List<SendCGIText> CgiSendTable
        {
            get
            {
                return m_CgiSendTable;
            }
            set
            {
                m_CgiSendTable = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CgiCreate()
        {
            // A TableNoH264 member's index is PARAMETER_POS_MAX plus its offset, so one allocation
            // covers both enums.
            m_PropertyValue = new object[(int)TableNoH264.TABLE_NO_H264_MAX];
            m_ValueChangeFlag = new bool[(int)TableNoH264.TABLE_NO_H264_MAX];
            // CH_MAX is 3, so each channel array has 2 rows.
            m_PropertyValue_Ch = new object[CH_MAX - 1, (int)PARAMETER_POS_CH.PARAMETER_POS_CH_MAX];
            m_ValueChangeFlag_Ch = new bool[CH_MAX - 1, (int)PARAMETER_POS_CH.PARAMETER_POS_CH_MAX];
            // The queue starts empty. Successive builder calls on one instance add to this same
            // list, which the example program relies on.
            m_CgiSendTable = new List<SendCGIText>();
        }

        /// <summary>
        /// CGIパラメータ作成（"CT43=1"）
        /// </summary>
        /// <returns>ACS_OK、parmIdがCGIPARM_IDに無ければCOMMON_INVAL</returns>
        public int CreateCGIParm(int parmId, int value, ref string parm)
        {
            // The number is formatted in invariant culture before the string overload runs, so
            // (43, 1) gives "CT43=1".
            return CreateCGIParm(parmId, value.ToString(CultureInfo.InvariantCulture), ref parm);
        }

        /// <summary>
        /// CGIパラメータ作成（値はエスケープする）
        /// </summary>
        /// <returns>ACS_OK、parmIdがCGIPARM_IDに無ければCOMMON_INVAL</returns>
        public int CreateCGIParm(int parmId, string value, ref string parm)
        {
            // IsDefined checks for a named member with this number. On failure the method returns
            // COMMON_INVAL and parm keeps its previous value.
            if (Enum.IsDefined(typeof(CGIPARM_ID), parmId) == false)
            {
                return (int)ACS_ERROR.COMMON_INVAL;
            }
            // The value is percent-encoded, so "cam&1" becomes "cam%261" and cannot split the
            // '&'-joined parameter list.
            parm = ((CGIPARM_ID)parmId).ToString() + "=" + Uri.EscapeDataString(value);
            return (int)ACS_ERROR.ACS_OK;
        }

        /// <summary>
        /// CGIパラメータ作成（"FPS_INT_GW2=1"）
        /// </summary>
        public int CreateCGIParm(CGI_TYPE type, int value, out string parm)
        {
            // Unlike the int-id overloads, the CGI_TYPE overloads make no check and always return
            // COMPLETED.
            return CreateCGIParm(type, value.ToString(CultureInfo.InvariantCulture), out parm);
        }

        /// <summary>
        /// CGIパラメータ作成（値はエスケープする）
        /// </summary>
        public int CreateCGIParm(CGI_TYPE type, string value, out string parm)
        {
            // For example (FPS_INT_GW2, "1") gives "FPS_INT_GW2=1".
            parm = type.ToString() + "=" + Uri.EscapeDataString(value);
            return COMPLETED;
        }

        /// <summary>
        /// CGI名取得
        /// </summary>
        public string GetCgiName(int cgiTextType)
        {
            // 0 gives "PICTURE" and 1 gives "PICTURE_ENC"; a number with no member gives null.
            return Enum.GetName(typeof(CGITEXT_TYPE), cgiTextType);
        }

        /// <summary>
        /// CGI名取得
        /// </summary>
        public string GetCgiName(CGI_TYPE type)
        {
            return type.ToString();
        }

        /// <summary>
        /// CGIパラメータ連結（'&amp;'区切り）
        /// </summary>
        public string CombainCGIParms(List<string> parms)
        {
            // Parameters are joined in list order, so ["CT31=0", "CT36=1"] gives "CT31=0&CT36=1".
            // An empty list gives an empty string.
            return string.Join("&", parms);
        }
    }
}
