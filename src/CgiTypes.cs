/*
 * Defines the queued command item, the storage positions for the H.264 (3)(4) settings, the
 * CGI_TYPE names used for their parameters and commands, and a few value constants. TableNoH264
 * continues the numbering of PARAMETER_POS, so both sets of settings share the CgiCreate value and
 * flag arrays. CGI_TYPE names are sent as text, so a member's name is its parameter or command
 * name on the wire.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// 送信待ちのCGIコマンド1件
    /// </summary>
    public class SendCGIText
    {
        /// <summary>
        /// The tests show CGIType holding a CGITEXT_TYPE value for the H264_1 and H264_2 commands
        /// and a CGI_TYPE value for H264_3 and H264_4. Which enum applies depends on the builder
        /// that queued the item.
        /// </summary>
        private int m_CGIType;
        private string m_CGIName;
        private string m_CGIParm;

        /// <summary>
        /// コマンド種別
        /// </summary>
        public int CGIType
        {
            get
            {
                return m_CGIType;
            }
            set
            {
                m_CGIType = value;
            }
        }

        /// <summary>
        /// CGI名
        /// </summary>
        public string CGIName
        {
            get
            {
                return m_CGIName;
            }
            set
            {
                m_CGIName = value;
            }
        }

        /// <summary>
        /// パラメータ部（'&amp;'区切り）
        /// </summary>
        public string CGIParm
        {
            get
            {
                return m_CGIParm;
            }
            set
            {
                m_CGIParm = value;
            }
        }
    }

    /// <summary>
    /// H.264(3)(4)設定の格納位置。PARAMETER_POSの後に続き、同じ表を使う。
    /// </summary>
    public enum TableNoH264
    {
        /// <summary>
        /// Starting at PARAMETER_POS_MAX puts the first entry right after the last shared setting.
        /// Each later member is one higher.
        /// </summary>
        FPS_INT_GW = PARAMETER_POS.PARAMETER_POS_MAX,
        FPS_INT_CAM,
        SSRC,
        INTERVAL_W,
        TRANS_FRA_SHAPE_LD,
        TRANS_FRA_SHAPE_SD,
        POWER_CONTROL_BY_AC2,
        TRIMMING_POS,
        CABAC_ENABLE,
        CAM2_BASELINE_SELECTION,
        CAM2_PIXEL_UNIT_SEL,
        LD_INTER_MAX_QP,
        LD_INTER_MIN_QP,
        LD_INTER_START_QP,
        LD_INTRA_MAX_QP,
        LD_INTRA_MIN_QP,
        /// <summary>
        /// The _SET2 block repeats the first block in the same order. The tests map its entries to
        /// the "3" parameter names and the CAM_ST3_H264_1 command.
        /// </summary>
        FPS_INT_GW_SET2,
        FPS_INT_CAM_SET2,
        SSRC_SET2,
        INTERVAL_W_SET2,
        TRANS_FRA_SHAPE_LD_SET2,
        TRANS_FRA_SHAPE_SD_SET2,
        POWER_CONTROL_BY_AC3,
        TRIMMING_POS_SET2,
        CABAC_ENABLE_SET2,
        CAM3_BASELINE_SELECTION,
        CAM3_PIXEL_UNIT_SEL,
        LD_INTER_MAX_QP2,
        LD_INTER_MIN_QP2,
        LD_INTER_START_QP2,
        LD_INTRA_MAX_QP2,
        LD_INTRA_MIN_QP2,
        /// <summary>
        /// Sizes the shared arrays, so an entry added before it grows them automatically.
        /// </summary>
        TABLE_NO_H264_MAX,
    }

    /// <summary>
    /// H.264(3)(4)のCGIパラメータ・コマンド種別。名前がそのままCGIの名前になる。
    /// </summary>
    public enum CGI_TYPE
    {
        /// <summary>
        /// Members count from 0 in declaration order, and these numbers are what CGIType stores for
        /// H264_3 and H264_4 commands.
        /// </summary>
        FPS_INT_GW2,
        FPS_INT_CAM2,
        USE_THINNING,
        SSRC2,
        INTERVAL_W,
        CAM2_LD_H264_SIZE,
        SD_HALF_CORRECT,
        TRIMMING_2,
        CAM2_CABAC_ENABLE,
        CAM2_BASELINE_SELECTION,
        CAM2_PIXEL_UNIT_SEL,
        LD_INTER_MAX_QP,
        LD_INTER_MIN_QP,
        LD_INTER_START_QP,
        LD_INTRA_MAX_QP,
        LD_INTRA_MIN_QP,
        /// <summary>
        /// Used as a command name rather than a parameter. The tests expect it as CGIName for the
        /// second stream.
        /// </summary>
        CAM_ST2_H264_1,
        FPS_INT_GW3,
        FPS_INT_CAM3,
        USE_THINNING2,
        SSRC3,
        INTERVAL_W2,
        CAM3_LD_H264_SIZE,
        SD_HALF_CORRECT2,
        TRIMMING2_2,
        CAM3_CABAC_ENABLE,
        CAM3_BASELINE_SELECTION,
        CAM3_PIXEL_UNIT_SEL,
        LD_INTER_MAX_QP2,
        LD_INTER_MIN_QP2,
        LD_INTER_START_QP2,
        LD_INTRA_MAX_QP2,
        LD_INTRA_MIN_QP2,
        /// <summary>
        /// The command name for the third stream, as CAM_ST2_H264_1 is for the second.
        /// </summary>
        CAM_ST3_H264_1,
    }

    /// <summary>
    /// 設定値の定数
    /// </summary>
    public static class PropertyParm
    {
        /// <summary>
        /// 実際の値が一度も設定されていない
        /// </summary>
        public const int ENU_INIT_VAL = -1;
    }

    /// <summary>
    /// SDラインハーフ補正
    /// </summary>
    public enum SD_SUIKHAKAN
    {
        /// <summary>
        /// SUIKHAKAN_OFF is 0. Tests store it as an int, and the builder then sends
        /// POWER_CONTROL_BY_AC2 in place of the SD value.
        /// </summary>
        SUIKHAKAN_OFF,
    }
}
