/*
 * Carries one advice row as four strings: project name, value, color and advice text. The class
 * has no logic beyond plain get/set properties.
 */
namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    public class LprAdviceInfo
    {
        private string m_ProjectName;
        private string m_Value;
        private string m_Color;
        private string m_Advice;
        public string ProjectName
        {
            get
            {
                return m_ProjectName;
            }
            set
            {
                m_ProjectName = value;
            }
        }
        public string Value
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
        public string Color
        {
            get
            {
                return m_Color;
            }
            set
            {
                m_Color = value;
            }
        }
        public string Advice
        {
            get
            {
                return m_Advice;
            }
            set
            {
                m_Advice = value;
            }
        }

        /// <summary>
        /// Every field starts as an empty string rather than null, so a new object can be read or
        /// displayed before any property is set.
        /// </summary>
        public LprAdviceInfo()
        {
            m_ProjectName = string.Empty;
            m_Value = string.Empty;
            m_Color = string.Empty;
            m_Advice = string.Empty;
        }
    }
}
