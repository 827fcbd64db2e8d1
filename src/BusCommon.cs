/*
 * Declares the shared result codes, a selection value, the CGI parameter identifiers and the CGI
 * command types. ACS_OK is 0 and COMMON_INVAL follows it as 1. The CGI builders turn CGIPARM_ID
 * and CGITEXT_TYPE members into wire text by their names, so these names are part of the protocol
 * text.
 */
namespace Lorvolin.Bus.Common
{
    /// <summary>
    /// 処理結果コード
    /// </summary>
    public enum ACS_ERROR
    {
        /// <summary>成功</summary>
        ACS_OK = 0,
        /// <summary>引数不正</summary>
        COMMON_INVAL,
    }
}

namespace Lorvolin.Bus.AcCommon
{
    /// <summary>
    /// 感度の選択値
    /// </summary>
    public enum IVA_SENTYO_VALUE
    {
        /// <summary>固定</summary>
        FIX,
    }
}

namespace Lorvolin.Bus.AcProtocol
{
    /// <summary>
    /// CGIパラメータ識別子。名前がそのままCGIのパラメータ名になる。
    /// </summary>
    public enum CGIPARM_ID
    {
        /// <summary>
        /// Each value equals the number in its name. An int id cast to this enum and turned into a
        /// string therefore gives "CT" plus that number; 43 becomes "CT43". Numbers with no member
        /// here, such as 42, are rejected by CreateCGIParm through Enum.IsDefined.
        /// </summary>
        CT31 = 31,
        CT36 = 36,
        CT38 = 38,
        CT39 = 39,
        CT40 = 40,
        CT41 = 41,
        CT43 = 43,
        CT44 = 44,
        CT45 = 45,
        CT46 = 46,
        CT47 = 47,
        CT48 = 48,
        CT49 = 49,
        CT50 = 50,
        CT51 = 51,
        CT52 = 52,
        CT59 = 59,
        CT82 = 82,
        CT83 = 83,
        CT84 = 84,
        CT85 = 85,
        CT86 = 86,
        CT87 = 87,
        CT88 = 88,
        CT89 = 89,
        CT92 = 92,
        CT93 = 93,
        CT94 = 94,
        CT95 = 95,
        CT96 = 96,
        CT98 = 98,
        CT99 = 99,
        CT100 = 100,
        CT101 = 101,
        CT104 = 104,
        CT105 = 105,
        CT116 = 116,
        CT117 = 117,
        CT118 = 118,
        CT138 = 138,
        CT139 = 139,
        CT140 = 140,
        CT141 = 141,
        CT142 = 142,
        CT143 = 143,
        CT156 = 156,
        CT157 = 157,
        CT158 = 158,
        CT159 = 159,
        CT160 = 160,
        CT161 = 161,
        CT162 = 162,
        CT163 = 163,
        CT164 = 164,
        CT165 = 165,
        CT166 = 166,
        CT167 = 167,
        CT168 = 168,
        CT180 = 180,
        CT181 = 181,
        CT183 = 183,
        CT184 = 184,
        CT185 = 185,
        CT187 = 187,
        CT188 = 188,
        CT189 = 189,
        CT190 = 190,
        CT191 = 191,
        CT196 = 196,
        CT197 = 197,
        CT202 = 202,
        CT203 = 203,
        CT205 = 205,
        /// <summary>
        /// Renaming or renumbering a member changes the parameter text sent and the ids
        /// CreateCGIParm accepts.
        /// </summary>
        CT208 = 208,
    }
}

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// CGIコマンド種別。名前がそのままCGI名になる。
    /// </summary>
    public enum CGITEXT_TYPE
    {
        /// <summary>映像・画質</summary>
        PICTURE,
        /// <summary>映像エンコード</summary>
        PICTURE_ENC,
    }
}
