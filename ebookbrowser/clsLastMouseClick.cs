/*
 * Holds the most recent mouse event, the object that raised it and a bypass flag as plain
 * read-write properties. ResetEvents returns all three to the same state a new instance starts in.
 */
using System;
using System.Windows.Forms;

namespace ebookbrowser
{
    public class clsLastMouseClick : IclsLastMouseClick
    {
        /// <summary>
        /// Starts as a no-button event at 0,0 with no clicks and no wheel delta, so MouseEvents is
        /// not null unless a caller assigns null.
        /// </summary>
        private MouseEventArgs m_MouseEvents = new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0);
        /// <summary>
        /// A placeholder object rather than null, so SenderObject can be read without a null check.
        /// </summary>
        private Object m_senderObject = new object();
        private bool m_byPass;

        public bool ByPass
        {
            get { return m_byPass; }
            set { m_byPass = value; }
        }
        public MouseEventArgs MouseEvents
        {
            get { return m_MouseEvents; }
            set { m_MouseEvents = value; }
        }

        public Object SenderObject
        {
            get { return m_senderObject; }
            set { m_senderObject = value; }
        }
        public clsLastMouseClick()
        {
        }
        public void ResetEvents()
        {
            m_byPass = false;
            // A new placeholder each time, so a sender captured before the reset no longer matches
            // by reference.
            m_senderObject = new object();
            m_MouseEvents = new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0);
        }
    }
}
