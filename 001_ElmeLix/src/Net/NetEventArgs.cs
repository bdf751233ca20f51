using System;

namespace ElmeLix.Net
{
    /// <summary>
    /// Event Args of Net
    /// </summary>
    public class NetEventArgs : EventArgs
    {
        /// <summary>
        /// err
        /// </summary>
        private String m_sError = String.Empty;

        /// <summary>
        /// msg
        /// </summary>
        private String m_sMessage = String.Empty;

        /// <summary>
        /// message
        /// </summary>
        public String Message
        {
            set
            {
                m_sMessage = value;
            }
            get
            {
                return m_sMessage;
            }
        }

        /// <summary>
        /// err
        /// </summary>
        public String Error
        {
            set
            {
                m_sError = value;
            }
            // Both branches yield the stored text, so an empty error stays empty; a null passed to
            // the constructor or setter makes Equals throw here.
            get
            {
                if (m_sError.Equals(String.Empty) == false)
                {
                    return m_sError;
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Net Event
        /// </summary>
        /// <param name="error">error</param>
        /// <param name="message">messasge</param>
        public NetEventArgs(String error, String message)
        {
            // Values are stored as given with no null check, so a null error makes the Error
            // getter throw when read.
            m_sError = error;
            m_sMessage = message;
        }
    }
}
