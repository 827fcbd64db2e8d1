/*
 * Builds one batched CGI request for each of two H.264 stream settings sets from the pending edits
 * held in the shared m_PropertyValue and m_ValueChangeFlag tables, both indexed by TableNoH264.
 * Each method walks a fixed list of settings in a fixed order. For each setting whose change flag
 * is set and whose value is usable, it asks CreateCGIParm for one parameter string and collects it
 * in a local list. If that list ends up non-empty, CombainCGIParms merges the strings into a
 * single SendCGIText, which is appended to m_CgiSendTable; neither method sends anything itself.
 * CreateCgiTextH264_3 reads the base table entries and targets CAM_ST2_H264_1, while
 * CreateCgiTextH264_4 reads the _SET2 entries and targets CAM_ST3_H264_1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// CGIパラメータを作って返します
    /// </summary>
    public partial class CgiCreate
    {
        /// <summary>H.264(3)用のCGIテキストを作成し返します</summary>
        public int CreateCgiTextH264_3()
        {
            // Every change flag is compared against this constant, so a section runs only when its
            // flag is true; a value that is present but not flagged as changed is never sent.
            bool IsChanged = true;
            object val;
            // Each section resets this before building its own parameter, so a string from one
            // section is never added by the next.
            string parm = null;
            // Collects parameter strings in the order the sections below run, and that order is
            // the order handed to CombainCGIParms. Each section adds at most one string, so with
            // fifteen sections the list never holds more than fifteen. Nothing reaches
            // m_CgiSendTable until every section has finished without error.
            List<string> cgiParmTable = new List<string>();
            // Holds the status of the latest CreateCGIParm call. The first status other than
            // COMPLETED is returned at once, so the parameters gathered so far are dropped and
            // this call adds no SendCGIText at all.
            int ret;

            // フレームレート
            if (m_ValueChangeFlag[(int)TableNoH264.FPS_INT_GW] == IsChanged)
            {
                // The unboxing cast below accepts only a boxed int, so this entry must hold one.
                // ENU_INIT_VAL marks a value that was never set, and such an entry is skipped like
                // a null one even when its flag is set.
                val = m_PropertyValue[(int)TableNoH264.FPS_INT_GW];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.FPS_INT_GW2, (int)val , out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // カメラとの通信間隔
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.FPS_INT_CAM] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.FPS_INT_CAM];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    // Values 0 through 12 go out as a camera interval parameter, while 13 through
                    // 21 and 30 go out as a thinning parameter instead. For example, 12 yields an
                    // FPS_INT_CAM2 parameter and 30 yields a USE_THINNING one. Any other value,
                    // such as 22 or 31, matches neither branch and adds nothing, even though the
                    // flag is set and no error is returned.
                    if ((int)val == 0 || (int)val == 1 || (int)val == 2 || (int)val == 3 || (int)val == 4 ||
                        (int)val == 5 || (int)val == 6 || (int)val == 7 || (int)val == 8 || (int)val == 9 || (int)val == 10 ||
                        (int)val == 11 || (int)val == 12)
                    {
                        ret = CreateCGIParm(CGI_TYPE.FPS_INT_CAM2, (int)val, out parm);
                        if (ret != COMPLETED)
                        {
                            return ret;
                        }
                        cgiParmTable.Add(parm);
                    }
                    else if ((int)val == 13 || (int)val == 14 || (int)val == 15 || (int)val == 16 || (int)val == 17 ||
                        (int)val == 18 || (int)val == 19 || (int)val == 20 || (int)val == 30 || (int)val == 21)
                    {
                        ret = CreateCGIParm(CGI_TYPE.USE_THINNING, (int)val, out parm);
                        if (ret != COMPLETED)
                        {
                            return ret;
                        }
                        cgiParmTable.Add(parm);
                    }
                }
            }

            // SSRC
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.SSRC] == IsChanged)
            {
                // SSRC follows the same checks as the frame rate: a set flag, a non-null value and
                // a value other than ENU_INIT_VAL.
                val = m_PropertyValue[(int)TableNoH264.SSRC];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.SSRC2, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // VSYNC間隔
            parm = null;
            // Unlike the other sections, the value is read before the flag is checked. The &&
            // chain still tests the flag first and null before the cast, so an unflagged or null
            // entry never reaches the unboxing.
            val = m_PropertyValue[(int)TableNoH264.INTERVAL_W];
            if (m_ValueChangeFlag[(int)TableNoH264.INTERVAL_W] == IsChanged && val != null && (int)val != PropertyParm.ENU_INIT_VAL)
            {
                ret = CreateCGIParm(CGI_TYPE.INTERVAL_W, (int)val, out parm);
                if (ret != COMPLETED)
                {
                    return ret;
                }
                cgiParmTable.Add(parm);
            }

            // LD使用サイズ
            parm = null;
            // The flag tested here is also read by the SD section below, so a change to the LD
            // size causes the SD half correction to be sent again as well.
            if (m_ValueChangeFlag[(int)TableNoH264.TRANS_FRA_SHAPE_LD] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.TRANS_FRA_SHAPE_LD];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.CAM2_LD_H264_SIZE, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // SDラインハーフ補正
            parm = null;
            // Because the flags are bools, this condition reduces to "SD flag set or LD flag set".
            // An LD size change alone is therefore enough to emit the SD half correction
            // parameter, built from the current SD value even if that value itself did not change.
            if ((m_ValueChangeFlag[(int)TableNoH264.TRANS_FRA_SHAPE_SD] == IsChanged) ||
                    ((m_ValueChangeFlag[(int)TableNoH264.TRANS_FRA_SHAPE_SD] == false) && (m_ValueChangeFlag[(int)TableNoH264.TRANS_FRA_SHAPE_LD] == true)))
            {
                val = m_PropertyValue[(int)TableNoH264.TRANS_FRA_SHAPE_SD];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    // When the SD value equals SUIKHAKAN_OFF, the parameter is not built from the
                    // SD value at all. Instead, the POWER_CONTROL_BY_AC2 entry is read and passed
                    // in its string form to the string overload of CreateCGIParm. Any other SD
                    // value goes through the int overload. Both branches share the status check
                    // and list add below.
                    if ((int)val == (int)SD_SUIKHAKAN.SUIKHAKAN_OFF)
                    {
                        val = m_PropertyValue[(int)TableNoH264.POWER_CONTROL_BY_AC2];
                        ret = CreateCGIParm(CGI_TYPE.SD_HALF_CORRECT, val.ToString(), out parm);
                    }
                    else
                    {
                        ret = CreateCGIParm(CGI_TYPE.SD_HALF_CORRECT, (int)val, out parm);
                    }
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // トリミング(H)
            parm = null;
            // Trimming, CABAC, baseline and pixel unit each map one table entry to one CAM2-side
            // CGI type. Each uses the same flag, null and ENU_INIT_VAL checks as the frame rate
            // section.
            if (m_ValueChangeFlag[(int)TableNoH264.TRIMMING_POS] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.TRIMMING_POS];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.TRIMMING_2, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // CABACモード
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.CABAC_ENABLE] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.CABAC_ENABLE];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.CAM2_CABAC_ENABLE, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // H.264_BASELINE_MODE
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.CAM2_BASELINE_SELECTION] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.CAM2_BASELINE_SELECTION];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.CAM2_BASELINE_SELECTION, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // コーデック設定(ピクセルユニット)
            parm = null;
            // The table entry and the CGI type share the name CAM2_PIXEL_UNIT_SEL, but they are
            // still two different enums cast separately.
            if (m_ValueChangeFlag[(int)TableNoH264.CAM2_PIXEL_UNIT_SEL] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.CAM2_PIXEL_UNIT_SEL];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.CAM2_PIXEL_UNIT_SEL, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Inter Max QP
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTER_MAX_QP] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTER_MAX_QP];
                // The QP entries are handled as strings rather than ints. The cast accepts only a
                // string or null, and a null or empty string skips the section. No ENU_INIT_VAL
                // check applies here, and the text goes unchanged to the string overload of
                // CreateCGIParm.
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTER_MAX_QP, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Inter Min QP
            parm = null;
            // The remaining QP sections repeat the string handling of the Inter Max QP section,
            // each with its own table entry and CGI type.
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTER_MIN_QP] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTER_MIN_QP];
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTER_MIN_QP, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Inter Start QP
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTER_START_QP] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTER_START_QP];
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTER_START_QP, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Intra Max QP
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTRA_MAX_QP] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTRA_MAX_QP];
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTRA_MAX_QP, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Intra Min QP
            parm = null;
            // This is the last section. After it, the list holds one string for each section whose
            // checks passed.
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTRA_MIN_QP] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTRA_MIN_QP];
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTRA_MIN_QP, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // An empty list means no tracked setting was flagged, or none held a usable value. In
            // that case the method adds nothing and still returns COMPLETED, so callers cannot
            // tell "nothing to send" from "request queued" by the return value alone.
            if (0 < cgiParmTable.Count)
            {
                SendCGIText cgiText = new SendCGIText();
                // CGIType stores the enum as an int, while GetCgiName looks up CGIName from the
                // same CGI_TYPE, so both fields describe the same request.
                cgiText.CGIType = (int)CGI_TYPE.CAM_ST2_H264_1;
                cgiText.CGIName = GetCgiName(CGI_TYPE.CAM_ST2_H264_1);
                cgiText.CGIParm = CombainCGIParms(cgiParmTable);
                // m_CgiSendTable is shared class state. Each call that gathers at least one
                // parameter appends one more entry, so two calls before the table is consumed
                // queue two requests.
                m_CgiSendTable.Add(cgiText);
            }
            return COMPLETED;
        }

        /// <summary>H.264(4)用のCGIテキストを作成し返します</summary>
        public int CreateCgiTextH264_4()
        {
            // Matches CreateCgiTextH264_3 section for section and in the same order. It reads the
            // _SET2 table entries and uses the third-stream CGI types, such as FPS_INT_GW3, SSRC3
            // and the CAM3 variants. The same early return on the first failed CreateCGIParm call
            // applies here.
            bool IsChanged = true;
            object val;
            string parm = null;
            List<string> cgiParmTable = new List<string>();
            int ret;

            // フレームレート
            if (m_ValueChangeFlag[(int)TableNoH264.FPS_INT_GW_SET2] == IsChanged)
            {
                // As in the first method, this entry must hold a boxed int for the cast below, and
                // ENU_INIT_VAL or null skips it.
                val = m_PropertyValue[(int)TableNoH264.FPS_INT_GW_SET2];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.FPS_INT_GW3, (int)val , out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // カメラとの通信間隔
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.FPS_INT_CAM_SET2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.FPS_INT_CAM_SET2];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    // The split is the same as in the first method: 0 to 12 become FPS_INT_CAM3,
                    // and 13 to 21 and 30 become USE_THINNING2. Any other value, for example 25,
                    // is dropped with no error.
                    if ((int)val == 0 || (int)val == 1 || (int)val == 2 || (int)val == 3 || (int)val == 4 ||
                        (int)val == 5 || (int)val == 6 || (int)val == 7 || (int)val == 8 || (int)val == 9 || (int)val == 10 ||
                        (int)val == 11 || (int)val == 12)
                    {
                        ret = CreateCGIParm(CGI_TYPE.FPS_INT_CAM3, (int)val, out parm);
                        if (ret != COMPLETED)
                        {
                            return ret;
                        }
                        cgiParmTable.Add(parm);
                    }
                    else if ((int)val == 13 || (int)val == 14 || (int)val == 15 || (int)val == 16 || (int)val == 17 ||
                        (int)val == 18 || (int)val == 19 || (int)val == 20 || (int)val == 30 || (int)val == 21)
                    {
                        ret = CreateCGIParm(CGI_TYPE.USE_THINNING2, (int)val, out parm);
                        if (ret != COMPLETED)
                        {
                            return ret;
                        }
                        cgiParmTable.Add(parm);
                    }
                }
            }

            // SSRC
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.SSRC_SET2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.SSRC_SET2];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.SSRC3, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // VSYNC間隔
            parm = null;
            // The flag is still evaluated first in the condition below, so reading the value early
            // has no effect when the flag is not set.
            val = m_PropertyValue[(int)TableNoH264.INTERVAL_W_SET2];
            if (m_ValueChangeFlag[(int)TableNoH264.INTERVAL_W_SET2] == IsChanged && val != null && (int)val != PropertyParm.ENU_INIT_VAL)
            {
                ret = CreateCGIParm(CGI_TYPE.INTERVAL_W2, (int)val, out parm);
                if (ret != COMPLETED)
                {
                    return ret;
                }
                cgiParmTable.Add(parm);
            }

            // LD使用サイズ
            parm = null;
            // The LD_SET2 flag is also read by the SD section below, so an LD size change here
            // resends the SD half correction for this set.
            if (m_ValueChangeFlag[(int)TableNoH264.TRANS_FRA_SHAPE_LD_SET2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.TRANS_FRA_SHAPE_LD_SET2];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.CAM3_LD_H264_SIZE, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // SDラインハーフ補正
            parm = null;
            // This reduces to "SD_SET2 flag set or LD_SET2 flag set", mirroring the first method's
            // condition for the other stream.
            if ((m_ValueChangeFlag[(int)TableNoH264.TRANS_FRA_SHAPE_SD_SET2] == IsChanged) ||
                    ((m_ValueChangeFlag[(int)TableNoH264.TRANS_FRA_SHAPE_SD_SET2] == false) && (m_ValueChangeFlag[(int)TableNoH264.TRANS_FRA_SHAPE_LD_SET2] == true)))
            {
                val = m_PropertyValue[(int)TableNoH264.TRANS_FRA_SHAPE_SD_SET2];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    // For SUIKHAKAN_OFF, the parameter comes from POWER_CONTROL_BY_AC3 as a string
                    // rather than from the SD value. Other SD values go through the int overload
                    // with SD_HALF_CORRECT2.
                    if ((int)val == (int)SD_SUIKHAKAN.SUIKHAKAN_OFF)
                    {
                        val = m_PropertyValue[(int)TableNoH264.POWER_CONTROL_BY_AC3];
                        ret = CreateCGIParm(CGI_TYPE.SD_HALF_CORRECT2, val.ToString(), out parm);
                    }
                    else
                    {
                        ret = CreateCGIParm(CGI_TYPE.SD_HALF_CORRECT2, (int)val, out parm);
                    }
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // トリミング(H)
            parm = null;
            // Trimming, CABAC, baseline and pixel unit use the same checks as the frame rate
            // section, now with the CAM3 and numbered-2 CGI types.
            if (m_ValueChangeFlag[(int)TableNoH264.TRIMMING_POS_SET2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.TRIMMING_POS_SET2];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.TRIMMING2_2, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // CABACモード
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.CABAC_ENABLE_SET2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.CABAC_ENABLE_SET2];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.CAM3_CABAC_ENABLE, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // H.264_BASELINE_MODE
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.CAM3_BASELINE_SELECTION] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.CAM3_BASELINE_SELECTION];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.CAM3_BASELINE_SELECTION, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // コーデック設定(ピクセルユニット)
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.CAM3_PIXEL_UNIT_SEL] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.CAM3_PIXEL_UNIT_SEL];
                if (val != null && (int)val != PropertyParm.ENU_INIT_VAL)
                {
                    ret = CreateCGIParm(CGI_TYPE.CAM3_PIXEL_UNIT_SEL, (int)val, out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Inter Max QP
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTER_MAX_QP2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTER_MAX_QP2];
                // As with the first method's QP sections, these entries must be strings or null.
                // Null or empty text skips the section, and no ENU_INIT_VAL check is made.
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTER_MAX_QP2, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Inter Min QP
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTER_MIN_QP2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTER_MIN_QP2];
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTER_MIN_QP2, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Inter Start QP
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTER_START_QP2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTER_START_QP2];
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTER_START_QP2, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Intra Max QP
            parm = null;
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTRA_MAX_QP2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTRA_MAX_QP2];
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTRA_MAX_QP2, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // LD Intra Min QP
            parm = null;
            // This is the last QP section for this set, and it closes the same fifteen-section
            // list as the first method.
            if (m_ValueChangeFlag[(int)TableNoH264.LD_INTRA_MIN_QP2] == IsChanged)
            {
                val = m_PropertyValue[(int)TableNoH264.LD_INTRA_MIN_QP2];
                if (!String.IsNullOrEmpty((string)val))
                {
                    ret = CreateCGIParm(CGI_TYPE.LD_INTRA_MIN_QP2, val.ToString(), out parm);
                    if (ret != COMPLETED)
                    {
                        return ret;
                    }
                    cgiParmTable.Add(parm);
                }
            }

            // Only a non-empty list produces a request, so a call with no usable changes adds
            // nothing and still returns COMPLETED.
            if (0 < cgiParmTable.Count)
            {
                SendCGIText cgiText = new SendCGIText();
                // Uses CAM_ST3_H264_1 for both the type number and the name lookup, which keeps
                // this set's request apart from the CAM_ST2_H264_1 request built by the first
                // method.
                cgiText.CGIType = (int)CGI_TYPE.CAM_ST3_H264_1;
                cgiText.CGIName = GetCgiName(CGI_TYPE.CAM_ST3_H264_1);
                cgiText.CGIParm = CombainCGIParms(cgiParmTable);
                // Appended to the same shared send table as the first method's request. When both
                // methods are called, their entries appear in call order.
                m_CgiSendTable.Add(cgiText);
            }
            return COMPLETED;
        }
    }
}
