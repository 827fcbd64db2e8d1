/*
 * Turns pending edits, held in the class's shared change-flag and property-value arrays, into CGI
 * parameter strings for an H.264 device and queues one request per changed channel in
 * m_CgiSendTable. Both methods take two passes. The first marks each channel 0..chNum-1 that has a
 * set flag in a method-specific range. The second walks the marked channels in ascending order,
 * collects strings from CreateCGIParm and folds them into one SendCGIText through GetCgiName and
 * CombainCGIParms. Channel 0 reads m_ValueChangeFlag and m_PropertyValue, while channel n above 0
 * reads row n-1 of m_ValueChangeFlag_Ch and m_PropertyValue_Ch. CreateCgiTextH264_1 queues PICTURE
 * requests for image-quality and IVA settings, and CreateCgiTextH264_2 queues PICTURE_ENC requests
 * for network and encode settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lorvolin.Bus.Common;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AcCommon;
using Lorvolin.Bus.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// CGI作成機能
    /// </summary>
    public partial class CgiCreate
    {
        /// <summary>
        /// CGI電文の作成(H.264用 映像・画質メニューのCGIパラメータ部を作成)
        /// </summary>
        /// <param name="chNum">チャンネル数</param>
        /// <returns>0：成功、0以外：失敗</returns>

        //-----以下本体-----

        public int CreateCgiTextH264_1(int chNum)
        {
            // Receives the string that CreateCGIParm hands back through its ref argument for the
            // block being built. Most blocks reset it to null first, so each starts from an empty
            // value. The method returns COMMON_INVAL when chNum is below 1, returns the first
            // non-ACS_OK code from any CreateCGIParm call, and otherwise returns ACS_OK after
            // queuing zero or more PICTURE requests. Entries already in m_CgiSendTable are never
            // removed, so repeated calls keep appending.
            string t = null;
            // CGI文字列連結用
            List<string> parmArray = new List<string>();
            
            // 共通パラメータの変更判別
            if (chNum < 1)
            {
                // チャンネル数不正
                return (int)ACS_ERROR.COMMON_INVAL;
            }

            // 全チャンネルでの変更状態
            bool[] changed = new bool[chNum];
            // Pass one decides, per channel, whether anything was edited. For example, with chNum
            // 3, channel 0 checks the common flags, channel 1 checks row 0 of m_ValueChangeFlag_Ch
            // and channel 2 checks row 1. m_ValueChangeFlag_Ch therefore needs at least chNum-1
            // rows, or the indexing throws IndexOutOfRangeException. The marks are all false to
            // begin with because a new bool array starts zeroed.
            for (int ch = 0; ch < chNum; ch++)
            {
                // Channel 0 is marked only by a common flag whose position lies from
                // IVA_DETECT_MODE to IVA_R_SENS inclusive, or by IVA_OUTSIDE_MODE_CH. Every common
                // setting emitted for channel 0 in pass two is reached only through this mark. A
                // flag checked there therefore opens channel 0 on its own only if its enum
                // position falls inside this range.
                if (0 == ch)
                {
                    // IVAプロパティ(共通項目)の変更フラグ取得
                    // IVA-B出力モードはこの中に入っているのでフロントと同様にIVA1、IVA2の確認は行う必要がない
                    for (int i = (int)PARAMETER_POS.IVA_DETECT_MODE;
                        i <= (int)PARAMETER_POS.IVA_R_SENS; i++)
                    {
                        // The loop stops at the first set flag, because one changed position is
                        // enough to mark the channel and the remaining flags would not change the
                        // outcome.
                        if (m_ValueChangeFlag[i] == true)
                        {
                            changed[ch] = true;
                            break;
                        }
                    }

                    // This flag is tested apart from the range loop, so it marks channel 0 even
                    // when no flag in the range is set. If the loop already marked the channel,
                    // setting the mark to true again has no effect.
                    if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_OUTSIDE_MODE_CH] == true)
                    {
                        
                        changed[ch] = true;
                    }
                }
                else
                {
                    // Per-channel arrays start at channel 1, so channel ch reads row ch-1. The
                    // positions IVA_FACE_RECOG_CH through IVA_R_SENS_CH inclusive decide the mark.
                    // Any per-channel IVA flag emitted in pass two needs to sit in this range to
                    // open its channel.
                    int index = ch - 1;
                    // チャンネル毎のIVA設定
                    for (int pos = (int)PARAMETER_POS_CH.IVA_FACE_RECOG_CH; pos <= (int)PARAMETER_POS_CH.IVA_R_SENS_CH; pos++)
                    {
                        if (m_ValueChangeFlag_Ch[index, pos] == true)
                        {
                            changed[ch] = true;
                            break;
                        }
                    }
                }
            }

            // Pass two visits channels in ascending order, so m_CgiSendTable receives their
            // requests in channel order. For example, marks [true, false, true] queue channel 0
            // first and channel 2 second, and channel 1 adds nothing.
            int searchIndex = 0;
            while (searchIndex < changed.Length)
            {
                if (changed[searchIndex])
                {
                    // Clears the buffer before the channel-select parameter, so the CT31 string
                    // starts from an empty value.
                    t = null;
                    // カメラ番号がNO.1以外であれば、CT31を出力
                    if (chNum > 1)
                    {
                        // When more than one channel exists, each marked channel, channel 0
                        // included, gets a CT31 entry carrying its own index ahead of its other
                        // entries. For example, chNum 2 with only channel 1 marked yields CT31
                        // with value 1 followed by that channel's IVA strings. With chNum 1 no
                        // CT31 is written, and channel 0's entries stand alone.
                        int retCT31 = CreateCGIParm((int)CGIPARM_ID.CT31, searchIndex, ref t);
                        // A failure ends the whole call with CreateCGIParm's own code. Requests
                        // already queued for lower channels stay in m_CgiSendTable, and the
                        // strings gathered so far for this channel are dropped with the local
                        // list.
                        if ((int)ACS_ERROR.ACS_OK != retCT31)
                        {
                            // 処理終了
                            return retCT31;
                        }
                        // 文字列リスト追加
                        parmArray.Add(t);
                    }
                    // Channel 0 emits the common image-quality, masking, IVA and parallel-data
                    // settings from m_PropertyValue. A higher channel emits only the per-channel
                    // IVA entries in the else branch. Within channel 0, each block runs in a fixed
                    // order, and that order is the order of the strings handed to CombainCGIParms.
                    if (searchIndex == 0)
                    {
                        //---拡張設定
                        t = null;
                        // Each common block follows the same pattern: its change flag must be set
                        // and its stored value usable. Otherwise the block adds nothing and
                        // control moves on to the next block, so one skipped setting never stops
                        // the others.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.SET_INF_LIGHT] == true)
                        {
                            // Values in this group are boxed ints. ENU_INIT_VAL (-1) is treated as "no
                            // valid choice" and skipped, and a value of another boxed type would throw
                            // on the (int) cast.
                            object temp = m_PropertyValue[(int)PARAMETER_POS.SET_INF_LIGHT];
                            // 値変更、かつ、値が妥当の場合のみ、CGI電文を作成
                            if (temp != null && PropertyParm.ENU_INIT_VAL != (int)temp)
                            {
                                // 赤外線ライト OSD設定
                                int retCT52 = CreateCGIParm((int)CGIPARM_ID.CT52, (int)temp, ref t);
                                // Any code other than ACS_OK is passed straight back to the
                                // caller, and parmArray for this channel is abandoned without
                                // being queued.
                                if ((int)ACS_ERROR.ACS_OK != retCT52)
                                {
                                    // 処理終了
                                    return retCT52;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        //---画質メニュー項目

                        // 環境によって[手動/自動]
                        t = null;
                        // This block follows the infrared-light rule for boxed ints. Null and
                        // ENU_INIT_VAL are skipped, so a flagged setting still holding its initial
                        // marker adds no string.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.GENZO] == true)
                        {
                            object temp = m_PropertyValue[(int)PARAMETER_POS.GENZO];
                            // 値変更、かつ、値が妥当の場合のみ、CGI電文を作成
                            if (temp != null && PropertyParm.ENU_INIT_VAL != (int)temp)
                            {
                                // 現像 環境設定
                                int retCT36 = CreateCGIParm((int)CGIPARM_ID.CT36, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT36)
                                {
                                    // 処理終了
                                    return retCT36;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // ゲインアップ[手動/自動]
                        t = null;
                        // The gain-up mode uses the same boxed-int rule and goes through the int
                        // overload of CreateCGIParm as CT38.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.GAIN_ABC] == true)
                        {
                            object temp = m_PropertyValue[(int)PARAMETER_POS.GAIN_ABC];
                            // 値変更、かつ、値が妥当の場合のみ、CGI電文を作成
                            if (temp != null && PropertyParm.ENU_INIT_VAL != (int)temp)
                            {
                                // ゲインアップ AGC設定
                                int retCT38 = CreateCGIParm((int)CGIPARM_ID.CT38, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT38)
                                {
                                    // 処理終了
                                    return retCT38;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // 露出[手動/自動]
                        t = null;
                        // The exposure mode uses the same boxed-int rule and is sent as CT59. A
                        // non-int boxed value here would throw on the cast before the comparison.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.EXPO_AE] == true)
                        {
                            object temp = m_PropertyValue[(int)PARAMETER_POS.EXPO_AE];
                            // 値変更、かつ、値が妥当の場合のみ、CGI電文を作成
                            if (temp != null && PropertyParm.ENU_INIT_VAL != (int)temp)
                            {
                                // 露出 自動設定
                                int retCT59 = CreateCGIParm((int)CGIPARM_ID.CT59, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT59)
                                {
                                    // 処理終了
                                    return retCT59;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // シャッター速度 / ゲインアップ( /感度)
                        t = null;
                        // Shutter speed and gain share one entry, triggered only by the SHAT_GAIN
                        // flag. Here only null is filtered, not ENU_INIT_VAL, so any boxed int in
                        // SHAT_GAIN reaches CreateCGIParm.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.SHAT_GAIN] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.SHAT_GAIN];
                            Object tempCh;
                            int retCT39;
                            if (null != temp)
                            {
                                // When the selection equals IVA_SENTYO_VALUE.FIX, the sent value
                                // is the text of the IVA_D_SENS slot rather than the selection,
                                // and it goes through the string overload. For any other
                                // selection, the selection itself is sent as an int. On the FIX
                                // path, IVA_D_SENS must hold a non-null value, because ToString is
                                // called on it without a check.
                                if ((int)temp == (int)IVA_SENTYO_VALUE.FIX)
                                {
                                    tempCh = m_PropertyValue[(int)PARAMETER_POS.IVA_D_SENS];
                                    retCT39 = CreateCGIParm((int)CGIPARM_ID.CT39, tempCh.ToString(), ref t);

                                    // Either branch returns its failure code at once. Only a
                                    // successful CT39 reaches the shared Add below, which is why
                                    // that Add sits after both branches.
                                    if ((int)ACS_ERROR.ACS_OK != retCT39)
                                    {
                                        // 処理終了
                                        return retCT39;
                                    }
                                }
                                else
                                {
                                    // シャッター・ゲインアップ(感度)
                                    retCT39 = CreateCGIParm((int)CGIPARM_ID.CT39, (int)temp, ref t);
                                    if ((int)ACS_ERROR.ACS_OK != retCT39)
                                    {
                                        // 処理終了
                                        return retCT39;
                                    }
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // デジタルゲインアップ
                        t = null;
                        // The digital gain-up level is a boxed int and follows the same null and
                        // ENU_INIT_VAL rule, sent as CT40.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.DGAIN_SENS] == true)
                        {
                            object temp = m_PropertyValue[(int)PARAMETER_POS.DGAIN_SENS];
                            // 値変更、かつ、値が妥当の場合のみ、CGI電文を作成
                            if (temp != null && PropertyParm.ENU_INIT_VAL != (int)temp)
                            {
                                // デジタルゲイン設定
                                int retCT40 = CreateCGIParm((int)CGIPARM_ID.CT40, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT40)
                                {
                                    // 処理終了
                                    return retCT40;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // 光学絞り
                        t = null;
                        // The optical iris setting is a boxed int with the same rule, sent as
                        // CT41.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IRIS] == true)
                        {
                            object temp = m_PropertyValue[(int)PARAMETER_POS.IRIS];
                            // 値変更、かつ、値が妥当の場合のみ、CGI電文を作成
                            if (temp != null && PropertyParm.ENU_INIT_VAL != (int)temp)
                            {
                                // 光学絞り設定
                                int retCT41 = CreateCGIParm((int)CGIPARM_ID.CT41, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT41)
                                {
                                    // 処理終了
                                    return retCT41;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // ホワイトバランス
                        t = null;
                        // The white-balance mode is a boxed int with the same rule, sent as CT43.
                        // The AWC operation and the individual gains that follow are stored as
                        // strings instead.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.WHITE_BALANCE] == true)
                        {
                            object temp = m_PropertyValue[(int)PARAMETER_POS.WHITE_BALANCE];
                            // 値変更、かつ値が妥当の場合、CGI電文を作成
                            if (temp != null && PropertyParm.ENU_INIT_VAL != (int)temp)
                            {
                                // ホワイトバランス モード
                                int retCT43 = CreateCGIParm((int)CGIPARM_ID.CT43, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT43)
                                {
                                    // 処理終了
                                    return retCT43;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // ホワイトAWC動作
                        t = null;
                        // From here on, many common values are strings. The (String) cast lets
                        // null through, IsNullOrEmpty then skips both null and an empty string,
                        // and any other boxed type would raise InvalidCastException before the
                        // check. Non-empty text is passed unchanged to the string overload of
                        // CreateCGIParm.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.WB_AWC_MODE] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.WB_AWC_MODE];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // ホワイトAWC動作 AWCページ設定
                                int retCT44 = CreateCGIParm((int)CGIPARM_ID.CT44, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT44)
                                {
                                    // 処理終了
                                    return retCT44;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // ホワイトバランス独キャラ(Rゲイン)
                        t = null;
                        // The R gain for the individual white-balance setting is sent as CT45 when
                        // its text is non-empty. It has its own flag, so editing only the R gain
                        // sends only this entry.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.WHITE_B_R_GAIN] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.WHITE_B_R_GAIN];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // ホワイトバランス独キャラ(Rゲイン) Rゲイン
                                int retCT45 = CreateCGIParm((int)CGIPARM_ID.CT45, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT45)
                                {
                                    // 処理終了
                                    return retCT45;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // ホワイトバランス独キャラ(Bゲイン)
                        t = null;
                        // The B gain is handled like the R gain but has its own flag and is sent
                        // as CT46.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.WHITE_B_B_GAIN] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.WHITE_B_B_GAIN];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // ホワイトバランス独キャラ(Bゲイン) Bゲイン
                                int retCT46 = CreateCGIParm((int)CGIPARM_ID.CT46, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT46)
                                {
                                    // 処理終了
                                    return retCT46;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // ホワイトバランス独キャラ(色温度)
                        t = null;
                        // The colour-temperature text is sent as CT47 under the same string rule.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.WHITE_B_EXP] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.WHITE_B_EXP];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // ホワイトバランス独キャラ(色温度) 色温度
                                int retCT47 = CreateCGIParm((int)CGIPARM_ID.CT47, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT47)
                                {
                                    // 処理終了
                                    return retCT47;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // 焦点(フォーカス)
                        t = null;
                        // The main focus value is string-based and sent as CT48. An empty string
                        // counts as no value even if the flag is set.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.FOCUS_MAIN] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.FOCUS_MAIN];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // 焦点 メイン
                                int retCT48 = CreateCGIParm((int)CGIPARM_ID.CT48, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT48)
                                {
                                    // 処理終了
                                    return retCT48;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // 焦点(フォーカス範囲限定)
                        t = null;
                        // The limited focus range is sent as CT49 under the same string rule.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.FOCUS_ER] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.FOCUS_ER];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // 焦点 サブ
                                int retCT49 = CreateCGIParm((int)CGIPARM_ID.CT49, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT49)
                                {
                                    // 処理終了
                                    return retCT49;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // Wide端固定制御の実施
                        t = null;
                        // The Wide-end fixed control is sent as CT50 when flagged and non-empty.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.FOCUS_MAIN_ER_WIDE] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.FOCUS_MAIN_ER_WIDE];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT50 = CreateCGIParm((int)CGIPARM_ID.CT50, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT50)
                                {
                                    // 処理終了
                                    return retCT50;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // Tele端固定制御の実施
                        t = null;
                        // The Tele-end fixed control is sent as CT51 when flagged and non-empty.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.FOCUS_MAIN_ER_TELE] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.FOCUS_MAIN_ER_TELE];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT51 = CreateCGIParm((int)CGIPARM_ID.CT51, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT51)
                                {
                                    // 処理終了
                                    return retCT51;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング1(上部)
                        t = null;
                        // Each masking coordinate has its own flag, value slot and parameter ID,
                        // so editing one coordinate of one mask adds only that coordinate's
                        // string. The untouched coordinates of the same mask are not resent.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_UP] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_UP];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング1 - 上部
                                int retCT98 = CreateCGIParm((int)CGIPARM_ID.CT98, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT98)
                                {
                                    // 処理終了
                                    return retCT98;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング1(左下Ｘ)
                        t = null;
                        // The X coordinate of the lower-left corner of mask 1 follows the same
                        // string rule.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_X1] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_X1];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング1 - 左下X
                                int retCT99 = CreateCGIParm((int)CGIPARM_ID.CT99, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT99)
                                {
                                    // 処理終了
                                    return retCT99;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング1(左下Ｙ)
                        t = null;
                        // The Y coordinate of the lower-left corner of mask 1 is sent as CT104.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_Y1] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_Y1];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング1 - 左下Y
                                int retCT104 = CreateCGIParm((int)CGIPARM_ID.CT104, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT104)
                                {
                                    // 処理終了
                                    return retCT104;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング1(右下Ｘ)
                        t = null;
                        // The X coordinate of the lower-right corner of mask 1 is sent as CT105.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_X2] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_X2];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング1 - 右下X
                                int retCT105 = CreateCGIParm((int)CGIPARM_ID.CT105, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT105)
                                {
                                    // 処理終了
                                    return retCT105;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング2(上部)
                        t = null;
                        // The top value of mask 2 starts that mask's group of coordinate strings.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_UP2] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_UP2];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング2 - 上部
                                int retCT180 = CreateCGIParm((int)CGIPARM_ID.CT180, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT180)
                                {
                                    // 処理終了
                                    return retCT180;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング2(左下Ｘ)
                        t = null;
                        // The X coordinate of the lower-left corner of mask 2 is sent as CT187.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_X3] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_X3];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング2 - 左下X
                                int retCT187 = CreateCGIParm((int)CGIPARM_ID.CT187, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT187)
                                {
                                    // 処理終了
                                    return retCT187;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング2(左下Ｙ)
                        t = null;
                        // The Y coordinate of the lower-left corner of mask 2 is sent as CT188.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_Y3] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_Y3];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング2 - 左下Y
                                int retCT188 = CreateCGIParm((int)CGIPARM_ID.CT188, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT188)
                                {
                                    // 処理終了
                                    return retCT188;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング2(右下Ｘ)
                        t = null;
                        // The X coordinate of the lower-right corner of mask 2 is sent as CT189.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_X4] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_X4];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング2 - 右下X
                                int retCT189 = CreateCGIParm((int)CGIPARM_ID.CT189, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT189)
                                {
                                    // 処理終了
                                    return retCT189;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング2(右下Ｙ)
                        t = null;
                        // The Y coordinate of the lower-right corner of mask 2 is sent as CT190.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_Y4] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_Y4];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング2 - 右下Y
                                int retCT190 = CreateCGIParm((int)CGIPARM_ID.CT190, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT190)
                                {
                                    // 処理終了
                                    return retCT190;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング3(上部)
                        t = null;
                        // The top value of mask 3 starts that mask's coordinates.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_UP3] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_UP3];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング3 - 上部
                                int retCT191 = CreateCGIParm((int)CGIPARM_ID.CT191, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT191)
                                {
                                    // 処理終了
                                    return retCT191;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング3(左下Ｘ)
                        t = null;
                        // The X coordinate of the lower-left corner of mask 3 is sent as CT183.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_X5] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_X5];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング3 - 左下X
                                int retCT183 = CreateCGIParm((int)CGIPARM_ID.CT183, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT183)
                                {
                                    // 処理終了
                                    return retCT183;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング3(左下Ｙ)
                        t = null;
                        // The Y coordinate of the lower-left corner of mask 3 is sent as CT184.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_Y5] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_Y5];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング3 - 左下Y
                                int retCT184 = CreateCGIParm((int)CGIPARM_ID.CT184, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT184)
                                {
                                    // 処理終了
                                    return retCT184;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング3(右下Ｘ)
                        t = null;
                        // The X coordinate of the lower-right corner of mask 3 is sent as CT196.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_X6] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_X6];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング3 - 右下X
                                int retCT196 = CreateCGIParm((int)CGIPARM_ID.CT196, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT196)
                                {
                                    // 処理終了
                                    return retCT196;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング3(右下Ｙ)
                        t = null;
                        // The Y coordinate of the lower-right corner of mask 3 is sent as CT197.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_Y6] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_Y6];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング3 - 右下Y
                                int retCT197 = CreateCGIParm((int)CGIPARM_ID.CT197, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT197)
                                {
                                    // 処理終了
                                    return retCT197;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング4(上部)
                        t = null;
                        // The top value of mask 4 starts that mask's coordinates.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_UP4] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_UP4];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング4 - 上部
                                int retCT185 = CreateCGIParm((int)CGIPARM_ID.CT185, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT185)
                                {
                                    // 処理終了
                                    return retCT185;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング4(左下Ｘ)
                        t = null;
                        // The X coordinate of the lower-left corner of mask 4 is sent as CT202.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_X7] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_X7];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング4 - 左下X
                                int retCT202 = CreateCGIParm((int)CGIPARM_ID.CT202, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT202)
                                {
                                    // 処理終了
                                    return retCT202;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // マスキング4(左下Ｙ)
                        t = null;
                        // The Y coordinate of the lower-left corner of mask 4 is sent as CT203,
                        // closing the masking strings.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.MASK_Y7] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.MASK_Y7];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                // マスキング4 - 左下Y
                                int retCT203 = CreateCGIParm((int)CGIPARM_ID.CT203, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT203)
                                {
                                    // 処理終了
                                    return retCT203;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        #region IVA出力モード
                        // IVA１出力モード
                        t = null;

                        //流動物
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_SETTING_1] == true)
                        {
                            // The IVA output-mode group checks only for null. Any boxed int,
                            // ENU_INIT_VAL included, is passed to the int overload, and a boxed
                            // value of another type would throw on the cast. The three blocks here
                            // do not reset t between them.
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_SETTING_1];
                            if (null != temp)
                            {
                                int retC = CreateCGIParm((int)CGIPARM_ID.CT180, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retC)
                                {
                                    // 処理終了
                                    return retC;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        //侵入検知
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_SETTING_2] == true)
                        {
                            // The intrusion-detection output mode is sent as CT181 under the same
                            // null-only rule.
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_SETTING_2];
                            if (null != temp)
                            {
                                int retC = CreateCGIParm((int)CGIPARM_ID.CT181, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retC)
                                {
                                    // 処理終了
                                    return retC;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        //顔認識
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_SETTING_3] == true)
                        {
                            // The face-recognition output mode is sent as CT205 under the same
                            // null-only rule.
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_SETTING_3];
                            if (null != temp)
                            {
                                int retC = CreateCGIParm((int)CGIPARM_ID.CT205, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retC)
                                {
                                    // 処理終了
                                    return retC;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // This is the same flag that marks channel 0 in pass one. Editing it alone
                        // is therefore enough to produce a channel 0 request that contains this
                        // CT208 entry, plus CT31 when more than one channel exists.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_OUTSIDE_MODE_CH] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_OUTSIDE_MODE_CH];
                            if (null != temp)
                            {
                                int retC = CreateCGIParm((int)CGIPARM_ID.CT208, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retC)
                                {
                                    // 処理終了
                                    return retC;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // IVA感度
                        t = null;
                        // A flag on either IVA_SENTYO or IVA_D_SENS resends the sensitivity,
                        // because the sent value may come from either slot. For example, with
                        // IVA_SENTYO holding FIX and only IVA_D_SENS edited, the new IVA_D_SENS
                        // text is sent as CT92.
                        if ((m_ValueChangeFlag[(int)PARAMETER_POS.IVA_SENTYO]) ||
                                (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_D_SENS]))
                        {
                            // The null test covers only IVA_SENTYO. IVA_D_SENS is read only on the
                            // FIX branch and must then be non-null, since ToString is called on it
                            // directly.
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_SENTYO];
                            Object tempCh;
                            int retCT92;
                            if (null != temp)
                            {
                                if ((int)temp == (int)IVA_SENTYO_VALUE.FIX)
                                {
                                    // Off固定
                                    tempCh = m_PropertyValue[(int)PARAMETER_POS.IVA_D_SENS];
                                    // IVA1 および IVA2 感度
                                    retCT92 = CreateCGIParm((int)CGIPARM_ID.CT92, tempCh.ToString(), ref t);

                                    // Both branches return their own failure code. Only a
                                    // successful CT92 reaches the single Add after the if/else.
                                    if ((int)ACS_ERROR.ACS_OK != retCT92)
                                    {
                                        // 処理終了
                                        return retCT92;
                                    }
                                }
                                else
                                {
                                    // IVA感度
                                    retCT92 = CreateCGIParm((int)CGIPARM_ID.CT92, (int)temp, ref t);

                                    if ((int)ACS_ERROR.ACS_OK != retCT92)
                                    {
                                        // 処理終了
                                        return retCT92;
                                    }
                                }

                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // IVA変化量
                        t = null;
                        // The IVA change amount is a boxed int, filtered only for null, and sent
                        // as CT93.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_HENKA] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_HENKA];
                            if (null != temp)
                            {
                                // IVA変化量
                                int retCT93 = CreateCGIParm((int)CGIPARM_ID.CT93, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT93)
                                {
                                    // 処理終了
                                    return retCT93;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // IVA検知サイズ上限
                        t = null;
                        // The upper limit of the common IVA detection size is a boxed int sent as
                        // CT94. The per-channel counterpart for higher channels goes out as CT82.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_I_UPPER] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_I_UPPER];
                            if (null != temp)
                            {
                                // IVA検知サイズ上限
                                int retCT94 = CreateCGIParm((int)CGIPARM_ID.CT94, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT94)
                                {
                                    // 処理終了
                                    return retCT94;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // IVA小物体判断下限
                        t = null;
                        // The lower limit for small-object judgement is a boxed int sent as CT95.
                        // Channels above 0 send their own value as CT83.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_I_LOWER] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_I_LOWER];
                            if (null != temp)
                            {
                                // IVA小物体判断下限
                                int retCT95 = CreateCGIParm((int)CGIPARM_ID.CT95, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT95)
                                {
                                    // 処理終了
                                    return retCT95;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // IVA小物体
                        t = null;
                        // The small-object option is a boxed int sent as CT96 under the null-only
                        // rule.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_I_OPTION] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_I_OPTION];
                            if (null != temp)
                            {
                                // IVA小物体
                                int retCT96 = CreateCGIParm((int)CGIPARM_ID.CT96, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT96)
                                {
                                    // 処理終了
                                    return retCT96;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // INTFEREARNCE MODE
                        t = null;
                        // The interference mode is a boxed int sent as CT98 under the null-only
                        // rule.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IVA_INTFERA] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IVA_INTFERA];
                            if (null != temp)
                            {
                                int retCT98 = CreateCGIParm((int)CGIPARM_ID.CT98, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT98)
                                {
                                    // 処理終了
                                    return retCT98;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }

                        }

                        // IVA外部出力モード(変更なし)
                        t = null;

                        #endregion

                        // 画像並列データ選択
                        t = null;
                        // The parallel image-data selection is a boxed int, filtered only for
                        // null, and sent as CT183.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.SELECT_PARALLEL_IMG_DATA] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.SELECT_PARALLEL_IMG_DATA];
                            if (null != temp)
                            {
                                int retCT90 = CreateCGIParm((int)CGIPARM_ID.CT183, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT90)
                                {
                                    // 処理終了
                                    return retCT90;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // ＤＴＶＲ並列データ
                        t = null;
                        // The DTVR parallel-data setting is a boxed int sent as CT185.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.DTVR_PARALLEL_DATA] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.DTVR_PARALLEL_DATA];
                            if (null != temp)
                            {
                                int retCT91 = CreateCGIParm((int)CGIPARM_ID.CT185, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT91)
                                {
                                    // 処理終了
                                    return retCT91;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // ＳＤＩ並列データ
                        t = null;
                        // The SDI parallel-data setting is a boxed int sent as CT190.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.SDI_PARALLEL_DATA] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.SDI_PARALLEL_DATA];
                            if (null != temp)
                            {
                                int retCT92 = CreateCGIParm((int)CGIPARM_ID.CT190, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT92)
                                {
                                    // 処理終了
                                    return retCT92;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // Af範囲
                        t = null;
                        // The AF range is the last common entry for channel 0. It is a boxed int
                        // sent as CT196 under the null-only rule.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.AF_RANGE] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.AF_RANGE];
                            if (null != temp)
                            {                                
                                int retCT100 = CreateCGIParm((int)CGIPARM_ID.CT196, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT100)
                                {
                                    // 処理終了
                                    return retCT100;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                    }
                    else if (searchIndex >= 1)
                    {
                        // This is the row into the per-channel arrays. Channel 1 uses row 0,
                        // matching the index used in pass one, so the flags read here are the ones
                        // that marked this channel.
                        int index = searchIndex - 1;                        
                        int retCh;
                        t = null;
                        // IVA1のチャンネル処理
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_I_UPPER_CH] == true)
                        {
                            // The per-channel upper limit of the detection size is a boxed int,
                            // filtered only for null, and sent as CT82.
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_I_UPPER_CH];
                            if (null != temp)
                            {
                                // IVA検知サイズ上限
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT82, (int)temp, ref t);
                                // A failure on any per-channel entry returns at once. Entries
                                // already queued for lower channels remain in m_CgiSendTable.
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // IVA小物体判定下限CH
                        t = null;
                        // The per-channel small-object lower limit is a boxed int sent as CT83.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_I_LOWER_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_I_LOWER_CH];
                            if (null != temp)
                            {
                                // IVA小物体判断下限
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT83, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // IVAエリア横始点CH
                        t = null;
                        // The per-channel IVA area coordinates are strings. The (String) cast
                        // passes null, IsNullOrEmpty skips null and empty text, and the text is
                        // sent unchanged through the string overload.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_AREA_W_START_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_AREA_W_START_CH];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT84, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // IVAエリア横終点CH
                        t = null;
                        // The horizontal end of the IVA area is sent as CT85 under the string
                        // rule.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_AREA_W_END_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_AREA_W_END_CH];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT85, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // IVAエリア縦頂点
                        t = null;
                        // The vertical start of the IVA area is sent as CT86 under the string
                        // rule.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_AREA_H_START_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_AREA_H_START_CH];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT86, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // IVAエリア縦終点CH
                        t = null;
                        // The vertical end of the IVA area is sent as CT87 under the string rule.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_AREA_H_END_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_AREA_H_END_CH];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT87, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // IVA入退場ラインX１CH
                        t = null;
                        // The entry and exit line coordinates are four separate strings, each with
                        // its own flag. The X1 coordinate goes out as CT88.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_LINE_W_START_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_LINE_W_START_CH];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT88, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // IVA入退場ラインX2CH
                        t = null;
                        // The X2 coordinate of the entry and exit line is sent as CT89.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_LINE_W_END_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_LINE_W_END_CH];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT89, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // IVA入退場ラインY1CH
                        t = null;
                        // The Y1 coordinate of the entry and exit line is sent as CT100.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_LINE_H_START_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_LINE_H_START_CH];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT100, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // IVA入退場ラインY2CH
                        t = null;
                        // The Y2 coordinate of the entry and exit line is sent as CT101.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_LINE_H_END_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_LINE_H_END_CH];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT101, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // R検出感度CH
                        t = null;
                        // The per-channel R detection sensitivity is a string sent as CT118. It is
                        // the last per-channel position checked in pass one.
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.IVA_R_SENS_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.IVA_R_SENS_CH];
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                retCh = CreateCGIParm((int)CGIPARM_ID.CT118, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCh)
                                {
                                    // 処理終了
                                    return retCh;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                    }

                    // Each channel that produced at least one string becomes exactly one
                    // SendCGIText. When chNum exceeds 1, the CT31 entry makes this hold for every
                    // marked channel. With chNum 1, a marked channel 0 whose values were all
                    // skipped queues nothing.
                    if (0 < parmArray.Count)
                    {
                        // CGI送信フォーム用　分割CGI情報を作成
                        SendCGIText sndCgiTxt = new SendCGIText();
                        // Type and name both come from CGITEXT_TYPE.PICTURE, so every request from
                        // this method carries the same CGI name. CombainCGIParms receives the
                        // strings in the order the blocks added them, with CT31 first when
                        // present.
                        sndCgiTxt.CGIType = (int)CGITEXT_TYPE.PICTURE;
                        sndCgiTxt.CGIName = GetCgiName((int)CGITEXT_TYPE.PICTURE);
                        sndCgiTxt.CGIParm = CombainCGIParms(parmArray);
                        // CGI送信フォーム用　分割CGI用リスト格納
                        m_CgiSendTable.Add(sndCgiTxt);
                        // 文字列リスト解放
                        parmArray = new List<string>();
                    }
                }
                // The index advances whether or not the channel was marked or produced strings.
                // The loop therefore ends after exactly chNum iterations, with no early exit
                // except a failure return.
                searchIndex++;
            }
            // This line is reached only when every CreateCGIParm call succeeded. A run with no
            // marked channels returns ACS_OK having queued nothing.
            return (int)ACS_ERROR.ACS_OK;
        }

        /// <summary>
        /// CGI電文の作成(H.264用 映像エンコードのCGIパラメータ部を作成)
        /// </summary>
        /// <param name="chNum">チャンネル数</param>
        /// <returns>0：成功、0以外：失敗</returns>
        public int CreateCgiTextH264_2(int chNum)
        {
            // Builds PICTURE_ENC requests for network and live-encode settings with the same two
            // passes as the image-quality builder. It returns COMMON_INVAL when chNum is below 1,
            // the first failing CreateCGIParm code, or ACS_OK. The ref buffer t is reset before
            // most blocks.
            string t = null;

            // CGI文字列連結用
            List<string> parmArray = new List<string>();

            // 共通パラメータの変更判別
            if (chNum < 1)
            {
                // チャンネル数不正
                return (int)ACS_ERROR.COMMON_INVAL;
            }
            
            // 全チャンネルでの変更状態
            bool[] changed = new bool[chNum];
            // Pass one decides which channels carry encode edits. For example, chNum 2 checks the
            // common range for channel 0 and row 0 of m_ValueChangeFlag_Ch for channel 1.
            for (int ch = 0; ch < chNum; ch++)
            {
                // Channel 0 is marked by any common flag positioned from IP_ADDRESS to
                // ENCODE_NUMBER_ONETIME inclusive. A common encode setting emitted below opens the
                // channel on its own only if its position falls in that range.
                if (0 == ch)
                {
                    // エンコードプロパティ(共通項目)の変更フラグ取得
                    for (int i = (int)PARAMETER_POS.IP_ADDRESS;
                        i <= (int)PARAMETER_POS.ENCODE_NUMBER_ONETIME; i++)
                    {
                        if (m_ValueChangeFlag[i] == true)
                        {
                            changed[ch] = true;
                            break;
                        }
                    }

                    
                }
                else
                {
                    // Channel ch is marked by row ch-1, at positions LIVE_FRAME_RATE through
                    // ENCODE_NUMBER_ONETIME_CH inclusive, in the per-channel flag array.
                    int index = ch - 1;
                    // V.264設定
                    for (int pos = (int)PARAMETER_POS_CH.LIVE_FRAME_RATE; 
                        pos <=  (int)PARAMETER_POS_CH.ENCODE_NUMBER_ONETIME_CH; pos++)
                    {
                        if (m_ValueChangeFlag_Ch[index, pos] == true)
                        {
                            changed[ch] = true;
                            break;
                        }
                    }
                }
            }

            // Pass two visits channels in ascending order, so queued PICTURE_ENC requests follow
            // channel order, and unmarked channels add nothing.
            int searchIndex = 0;
            while (searchIndex < changed.Length)
            {
                if (changed[searchIndex])
                {
                    t = null;
                    // カメラ番号がNO.1以外であれば、CT31を出力
                    if (chNum > 1)
                    {
                        // As in the image-quality builder, each marked channel leads with CT31
                        // carrying its own index whenever chNum exceeds 1. With chNum 1 this entry
                        // is left out.
                        int retCT31 = CreateCGIParm((int)CGIPARM_ID.CT31, searchIndex, ref t);
                        if ((int)ACS_ERROR.ACS_OK != retCT31)
                        {
                            // 処理終了
                            return retCT31;
                        }
                        // 文字列リスト追加
                        parmArray.Add(t);
                    }
                    // Channel 0 sends the common network settings and then the live-encode
                    // settings. The block order here is the order of the resulting parameter
                    // strings.
                    if (searchIndex == 0)
                    {
                        //---ネットワーク設定項目

                        // IPアドレス
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.IP_ADDRESS] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.IP_ADDRESS];
                            // The network values are strings. Null and empty text are skipped,
                            // another boxed type would throw on the cast, and non-empty text is
                            // sent unchanged as CT116.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT116 = CreateCGIParm((int)CGIPARM_ID.CT116, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT116)
                                {
                                    // 処理終了
                                    return retCT116;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // サブネットマスク
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.SUBNET_MASK] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.SUBNET_MASK];
                            // The subnet mask is sent as CT117 under the same string rule.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT117 = CreateCGIParm((int)CGIPARM_ID.CT117, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT117)
                                {
                                    // 処理終了
                                    return retCT117;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // デフォルトゲートウエイ
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.DEFAULT_GATEWAY] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.DEFAULT_GATEWAY];
                            // The default gateway is sent as CT138 under the same string rule.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT138 = CreateCGIParm((int)CGIPARM_ID.CT138, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT138)
                                {
                                    // 処理終了
                                    return retCT138;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // プライマリDNSサーバーアドレス
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.PRIMARY_DNS] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.PRIMARY_DNS];
                            // The primary DNS server address is sent as CT139 when flagged and
                            // non-empty.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT139 = CreateCGIParm((int)CGIPARM_ID.CT139, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT139)
                                {
                                    // 処理終了
                                    return retCT139;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // セカンダリDNSサーバーアドレス
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.SECONDARY_DNS] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.SECONDARY_DNS];
                            // The secondary DNS server address is sent as CT140 when flagged and
                            // non-empty.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT140 = CreateCGIParm((int)CGIPARM_ID.CT140, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT140)
                                {
                                    // 処理終了
                                    return retCT140;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // ホスト名
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.HOST_NAME] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.HOST_NAME];
                            // The host name is sent as CT141 under the string rule.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT141 = CreateCGIParm((int)CGIPARM_ID.CT141, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT141)
                                {
                                    // 処理終了
                                    return retCT141;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // ドメイン名
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.DOMAIN_NAME] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.DOMAIN_NAME];
                            // The domain name is sent as CT142 and is the last network entry.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT142 = CreateCGIParm((int)CGIPARM_ID.CT142, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT142)
                                {
                                    // 処理終了
                                    return retCT142;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        //---ライブエンコード設定

                        // ライブ配信レート
                        t = null;
                        // The live delivery rate is a boxed int, filtered only for null, so
                        // ENU_INIT_VAL is not skipped here. It is sent as CT143.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_RATE] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_RATE];
                            if (null != temp)
                            {
                                int retCT143 = CreateCGIParm((int)CGIPARM_ID.CT143, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT143)
                                {
                                    // 処理終了
                                    return retCT143;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // 解像度（サイズ、品質）
                        t = null;
                        // Only the SET_RESOLUTION flag triggers this block. An edit to
                        // SET_RESOLUTION_NUMBER alone does not reach it, although its value may be
                        // what gets sent.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.SET_RESOLUTION] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.SET_RESOLUTION];
                            Object tempCh;
                            if (null != temp)
                            {
                                // ライブ
                                if ((int)temp == 22)
                                {
                                    // When the stored choice is exactly 22, the text of
                                    // SET_RESOLUTION_NUMBER is sent as CT156 instead of the
                                    // choice, so that slot must be non-null here because ToString
                                    // is called on it. Any other choice, for example 5, is sent
                                    // through the int overload as 5.
                                    tempCh = m_PropertyValue[(int)PARAMETER_POS.SET_RESOLUTION_NUMBER];
                                    int retCT156 = CreateCGIParm((int)CGIPARM_ID.CT156, tempCh.ToString(), ref t);
                                    if ((int)ACS_ERROR.ACS_OK != retCT156)
                                    {
                                        // 処理終了
                                        return retCT156;
                                    }
                                }
                                else
                                {
                                    // Both branches build CT156. The shared Add after the if/else
                                    // runs only when the chosen branch succeeded.
                                    int retCT156 = CreateCGIParm((int)CGIPARM_ID.CT156, (int)temp, ref t);
                                    if ((int)ACS_ERROR.ACS_OK != retCT156)
                                    {
                                        // 処理終了
                                        return retCT156;
                                    }
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // [２映像固定]なら、0、[１映像固定]なら、1固定
                        t = null;
                        // The stream count is a boxed int sent as CT157, filtered only for null.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_STREAM_NUM] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_STREAM_NUM];
                            if (null != temp)
                            {
                                int retCT157 = CreateCGIParm((int)CGIPARM_ID.CT157, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT157)
                                {
                                    // 処理終了
                                    return retCT157;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }

                        // コーデック動作
                        t = null;
                        // The codec operation is a boxed int sent as CT158 under the null-only
                        // rule.
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_OUTPUT] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_OUTPUT];
                            if (null != temp)
                            {
                                int retCT158 = CreateCGIParm((int)CGIPARM_ID.CT158, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT158)
                                {
                                    // 処理終了
                                    return retCT158;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // ライブ配信ポート(ユニキャスト)２映像固定
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_UNICAST_2_PORT] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_UNICAST_2_PORT];
                            // The ports are strings. The two-stream variant and the plain variant
                            // use separate flags and IDs, so each is sent only when its own flag
                            // is set and its text is non-empty.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT159 = CreateCGIParm((int)CGIPARM_ID.CT159, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT159)
                                {
                                    // 処理終了
                                    return retCT159;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // ライブ配信ポート(ユニキャスト)
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_UNICAST_PORT] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_UNICAST_PORT];
                            // The unicast port for the plain variant is sent as CT160.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT160 = CreateCGIParm((int)CGIPARM_ID.CT160, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT160)
                                {
                                    // 処理終了
                                    return retCT160;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // ライブ配信ポート(マルチキャスト)２映像固定
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_MULTICAST_2_PORT] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_MULTICAST_2_PORT];
                            // The multicast port for the two-stream variant is sent as CT161.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT161 = CreateCGIParm((int)CGIPARM_ID.CT161, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT161)
                                {
                                    // 処理終了
                                    return retCT161;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // ライブ配信ポート(マルチキャスト)
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_MULTICAST_PORT] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_MULTICAST_PORT];
                            // The multicast port for the plain variant is sent as CT162.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT162 = CreateCGIParm((int)CGIPARM_ID.CT162, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT162)
                                {
                                    // 処理終了
                                    return retCT162;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // TLレート２映像固定
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_BITRATE_2] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_BITRATE_2];
                            // The TL rate for the two-stream variant is a string sent as CT163.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT163 = CreateCGIParm((int)CGIPARM_ID.CT163, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT163)
                                {
                                    // 処理終了
                                    return retCT163;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // TLレート
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_BITRATE] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_BITRATE];
                            // The TL rate for the plain variant is a string sent as CT164.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT164 = CreateCGIParm((int)CGIPARM_ID.CT164, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT164)
                                {
                                    // 処理終了
                                    return retCT164;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // Frameレート２映像固定
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_FRAME_RATE_2] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_FRAME_RATE_2];
                            // The frame rate for the two-stream variant is a string sent as CT165.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT165 = CreateCGIParm((int)CGIPARM_ID.CT165, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT165)
                                {
                                    // 処理終了
                                    return retCT165;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // Frameレート
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_FRAME_RATE] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_FRAME_RATE];
                            // The frame rate for the plain variant is a string sent as CT166.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT166 = CreateCGIParm((int)CGIPARM_ID.CT166, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT166)
                                {
                                    // 処理終了
                                    return retCT166;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // 送出枚数２
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.LIVE_SENTOU_MAISUU_2] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.LIVE_SENTOU_MAISUU_2];
                            // The second send count is a string sent as CT167.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT167 = CreateCGIParm((int)CGIPARM_ID.CT167, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT167)
                                {
                                    // 処理終了
                                    return retCT167;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // 送出枚数
                        t = null;
                        if (m_ValueChangeFlag[(int)PARAMETER_POS.ENCODE_NUMBER_ONETIME] == true)
                        {
                            Object temp = m_PropertyValue[(int)PARAMETER_POS.ENCODE_NUMBER_ONETIME];
                            // The send count is the last common encode entry, sent as CT168. It is
                            // also the upper bound of the range that marks channel 0.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT168 = CreateCGIParm((int)CGIPARM_ID.CT168, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT168)
                                {
                                    // 処理終了
                                    return retCT168;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        
                    }
                    #region for2～

                    // Channels above 0 send a smaller per-channel subset. This is a separate if
                    // rather than an else, but searchIndex 0 never satisfies it, so the common and
                    // per-channel branches never both run for one channel.
                    if (searchIndex >= 1)
                    {
                        //個別CTコマンド(for2～)
                        int index = searchIndex - 1;
                        t = null;
                        // 映像エンコード設定
                        // 解像度（サイズ、品質）
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.SET_RESOLUTION_CH] == true)
                        {
                            // The per-channel resolution is sent directly as an int CT156 after a
                            // null check. Unlike channel 0, there is no special case for the value
                            // 22 here.
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.SET_RESOLUTION_CH];
                            if (null != temp)
                            {
                                int retCT156 = CreateCGIParm((int)CGIPARM_ID.CT156, (int)temp, ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT156)
                                {
                                    // 処理終了
                                    return retCT156;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // ライブ配信ポート(ユニキャスト)CH
                        t = null;
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.LIVE_UNICAST_PORT_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.LIVE_UNICAST_PORT_CH];
                            // The per-channel unicast port uses the string rule and is sent as
                            // CT160, the same ID channel 0 uses for its plain-variant port.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT160 = CreateCGIParm((int)CGIPARM_ID.CT160, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT160)
                                {
                                    // 処理終了
                                    return retCT160;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // ライブ配信ポート(マルチキャスト)CH
                        t = null;
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.LIVE_MULTICAST_PORT_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.LIVE_MULTICAST_PORT_CH];
                            // The per-channel multicast port uses the string rule and is sent as
                            // CT162.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT162 = CreateCGIParm((int)CGIPARM_ID.CT162, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT162)
                                {
                                    // 処理終了
                                    return retCT162;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // TLレートCH
                        t = null;
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.LIVE_BITRATE_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.LIVE_BITRATE_CH];
                            // The per-channel TL rate uses the string rule and is sent as CT164.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT164 = CreateCGIParm((int)CGIPARM_ID.CT164, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT164)
                                {
                                    // 処理終了
                                    return retCT164;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // Frameレート
                        t = null;
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.LIVE_FRAME_RATE_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.LIVE_FRAME_RATE_CH];
                            // The per-channel frame rate is sent as CT166. Its position is the
                            // lower bound of the per-channel range checked in pass one.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT166 = CreateCGIParm((int)CGIPARM_ID.CT166, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT166)
                                {
                                    // 処理終了
                                    return retCT166;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // 送出枚数２
                        t = null;
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.LIVE_SENTOU_MAISUU_2_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.LIVE_SENTOU_MAISUU_2_CH];
                            // The per-channel second send count is sent as CT167.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT167 = CreateCGIParm((int)CGIPARM_ID.CT167, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT167)
                                {
                                    // 処理終了
                                    return retCT167;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                        // 送出枚数
                        t = null;
                        if (m_ValueChangeFlag_Ch[index, (int)PARAMETER_POS_CH.ENCODE_NUMBER_ONETIME_CH] == true)
                        {
                            Object temp = m_PropertyValue_Ch[index, (int)PARAMETER_POS_CH.ENCODE_NUMBER_ONETIME_CH];
                            // The per-channel send count is sent as CT168 and is the upper bound
                            // of the per-channel range checked in pass one.
                            if (!String.IsNullOrEmpty((String)temp))
                            {
                                int retCT168 = CreateCGIParm((int)CGIPARM_ID.CT168, temp.ToString(), ref t);
                                if ((int)ACS_ERROR.ACS_OK != retCT168)
                                {
                                    // 処理終了
                                    return retCT168;
                                }
                                // 文字列リスト追加
                                parmArray.Add(t);
                            }
                        }
                    }
                    #endregion

                    // One PICTURE_ENC request is queued per channel with strings. When chNum
                    // exceeds 1, CT31 guarantees this for every marked channel, while a lone
                    // channel 0 whose values were all skipped queues nothing.
                    if (0 < parmArray.Count)
                    {
                        // CGI送信フォーム用　分割CGI情報を作成
                        SendCGIText sndCgiTxt = new SendCGIText();
                        // Type and name come from CGITEXT_TYPE.PICTURE_ENC, which keeps these
                        // requests apart from the PICTURE ones queued by the image-quality builder
                        // in the same table.
                        sndCgiTxt.CGIType = (int)CGITEXT_TYPE.PICTURE_ENC;
                        sndCgiTxt.CGIName = GetCgiName((int)CGITEXT_TYPE.PICTURE_ENC);
                        sndCgiTxt.CGIParm = CombainCGIParms(parmArray);
                        // CGI送信フォーム用　分割CGI用リスト格納
                        m_CgiSendTable.Add(sndCgiTxt);
                        // 文字列リスト解放
                        parmArray = new List<string>();
                    }
                }
                // The index advances for every channel, marked or not, so the loop runs exactly
                // chNum times unless a failure returns early.
                searchIndex++;
            }
            // This line is reached only when every CreateCGIParm call succeeded, including the
            // case where no channel was marked and nothing was queued.
            return (int)ACS_ERROR.ACS_OK;
        }
    }
}
