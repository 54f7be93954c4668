using System;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// The auto-scroll speed window: a slider from FormValueMIN to FormValueMAX in steps of
    /// Increments. FormValue is the time between page-downs in milliseconds. The browser window
    /// keeps one for its lifetime, so closing it only hides it.
    /// </summary>
    public partial class autoscroll : Form
    {
        #region Properties
        private int m_FormValue = 0;
        public int FormValue { get { return m_FormValue; } set { m_FormValue = value; } }

        private int m_FormValueMIN = 0;
        public int FormValueMIN { get { return m_FormValueMIN; } set { m_FormValueMIN = value; } }

        private int m_FormValueMAX = 0;
        public int FormValueMAX { get { return m_FormValueMAX; } set { m_FormValueMAX = value; } }

        private int m_Increments = 1;
        public int Increments { get { return m_Increments; } set { m_Increments = value; } }
        #endregion

        public autoscroll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each slider step is one increment above FormValueMIN. A FormValue outside the bounds
        /// is brought to the nearest bound.
        /// </summary>
        public void Initialize()
        {
            int iStep = (m_FormValue - m_FormValueMIN) / m_Increments;
            trackBar1.Minimum = 0;
            trackBar1.Maximum = (m_FormValueMAX - m_FormValueMIN) / m_Increments;
            trackBar1.Value = Math.Min(Math.Max(iStep, trackBar1.Minimum), trackBar1.Maximum);
            SetFormValue();
        }

        private void SetFormValue()
        {
            m_FormValue = m_FormValueMIN + trackBar1.Value * m_Increments;
            lblValue.Text = "Page down every " + (m_FormValue / 1000.0).ToString() + " seconds";
        }

        #region Responses
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            SetFormValue();
        }

        private void autoscroll_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
        #endregion
    }
}
