using System;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// Date calculator: a number of days added to (or, negative, taken from) a date gives
    /// ResultDate. Shown without blocking; its caller reads ResultDate while IsActive is true.
    /// </summary>
    public partial class DayCalc : Form
    {
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private DateTime m_FromDate = DateTime.Now.Date;
        private DateTime m_ResultDate = DateTime.Now.Date;
        private bool m_IsActive = true;
        private bool m_ShowInCalendar = false;

        #region Properties

        public DateTime FromDate
        {
            get { return m_FromDate; }
            set { m_FromDate = value; }
        }

        public DateTime ResultDate
        {
            get { return m_ResultDate; }
        }

        /// <summary>
        /// True until the window is closed.
        /// </summary>
        public bool IsActive
        {
            get { return m_IsActive; }
        }

        /// <summary>
        /// Whether the caller should move its calendar to each result; the user can change it.
        /// </summary>
        public bool ShowInCalendar
        {
            get { return m_ShowInCalendar; }
            set { m_ShowInCalendar = value; }
        }

        #endregion

        #region DayCalc

        public DayCalc()
        {
            InitializeComponent();
            gen.CallingClassName = this.Name;
        }

        /// <summary>
        /// Puts FromDate and ShowInCalendar into the window; the result starts as FromDate.
        /// </summary>
        public void Initialize()
        {
            try
            {
                dtpFromDate.Value = m_FromDate;
                nudDays.Value = 0;
                chkShowInCalendar.Checked = m_ShowInCalendar;
                CalculateDate();
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "Initialize", false);
            }
        }

        private void CalculateDate()
        {
            try
            {
                m_FromDate = dtpFromDate.Value.Date;
                m_ResultDate = m_FromDate.AddDays((double)nudDays.Value);
                lblResultDate.Text = m_ResultDate.ToLongDateString();
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "CalculateDate", false);
            }
        }

        #endregion

        #region Events

        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            CalculateDate();
        }

        private void nudDays_ValueChanged(object sender, EventArgs e)
        {
            CalculateDate();
        }

        private void chkShowInCalendar_CheckedChanged(object sender, EventArgs e)
        {
            m_ShowInCalendar = chkShowInCalendar.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DayCalc_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_IsActive = false;
        }

        #endregion
    }
}
