namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// Holds one code and its display text.
    /// </summary>
    public class LanguageItemInfo
    {
        private int m_Value;
        private string m_ValueStr;
        public int Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
        public string ValueStr
        {
            get
            {
                return m_ValueStr;
            }
            set
            {
                m_ValueStr = value;
            }
        }

        /// <summary>
        /// The text starts as an empty string.
        /// </summary>
        public LanguageItemInfo()
        {
            m_Value = 0;
            m_ValueStr = string.Empty;
        }
    }
}
