using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// A window's mode and placement, handed between a browser window and the main window. The
    /// browser fills it and sets ValuesChanged; the main window applies it and clears
    /// ValuesChanged, which ends the browser's wait.
    /// </summary>
    public class CurrentWindows
    {
        #region private variables
        private mpCommon.AppMode m_Appmode = mpCommon.AppMode.Windows;
        private FormWindowState m_FormWindowState = FormWindowState.Normal;
        private int m_Top = 0;
        private int m_Left = 0;
        private int m_Width = 0;
        private int m_Height = 0;
        private int m_X = 0;
        private int m_Y = 0;
        private int m_WindowHandle = 0;
        private bool m_ValuesChanged = false;
        #endregion

        #region properties
        public mpCommon.AppMode Appmode { get { return m_Appmode; } set { m_Appmode = value; } }
        public FormWindowState FormWindowState { get { return m_FormWindowState; } set { m_FormWindowState = value; } }
        public int Top { get { return m_Top; } set { m_Top = value; } }
        public int Left { get { return m_Left; } set { m_Left = value; } }
        public int Width { get { return m_Width; } set { m_Width = value; } }
        public int Height { get { return m_Height; } set { m_Height = value; } }
        /// <summary>
        /// Mouse position on the screen.
        /// </summary>
        public int X { get { return m_X; } set { m_X = value; } }
        public int Y { get { return m_Y; } set { m_Y = value; } }
        public int WindowHandle { get { return m_WindowHandle; } set { m_WindowHandle = value; } }
        /// <summary>
        /// True while the values wait to be applied by the main window.
        /// </summary>
        public bool ValuesChanged { get { return m_ValuesChanged; } set { m_ValuesChanged = value; } }
        #endregion

        /// <summary>
        /// Puts every value back to the state a new object has.
        /// </summary>
        public void Reset()
        {
            m_Appmode = mpCommon.AppMode.Windows;
            m_FormWindowState = FormWindowState.Normal;
            m_Top = 0;
            m_Left = 0;
            m_Width = 0;
            m_Height = 0;
            m_X = 0;
            m_Y = 0;
            m_WindowHandle = 0;
            m_ValuesChanged = false;
        }
    }
}
