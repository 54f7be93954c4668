using System;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// Loads an address (URL) or an HTML string (Content) in a WebBrowser hosted in this form,
    /// which stays off screen. Callers pump Application.DoEvents until IsDone or haserror: when
    /// the document has completed, RESULTS holds its source and InnerResults its text; when no
    /// document completes within TimeOut seconds, the wait ends with an error.
    /// </summary>
    public partial class BrowserWS : Form
    {
        #region private variables
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private SingleTimer m_Timer = new SingleTimer();
        private string m_URL = string.Empty;
        private string m_Content = string.Empty;
        private string m_RESULTS = string.Empty;
        private string m_InnerResults = string.Empty;
        private bool m_IsDone = false;
        private int m_TimeOut = 30;
        #endregion

        /// <summary>
        /// Raised when the whole document has completed, after RESULTS and InnerResults are set.
        /// </summary>
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        #region properties
        /// <summary>
        /// The address to load; it goes before Content.
        /// </summary>
        public string URL { get { return m_URL; } set { m_URL = value; } }
        /// <summary>
        /// An HTML page to load when URL is empty.
        /// </summary>
        public string Content { get { return m_Content; } set { m_Content = value; } }
        /// <summary>
        /// Seconds to wait for the document.
        /// </summary>
        public int TimeOut { get { return m_TimeOut; } set { m_TimeOut = value; } }
        public bool IsDone { get { return m_IsDone; } set { m_IsDone = value; } }
        /// <summary>
        /// The source of the completed document.
        /// </summary>
        public string RESULTS { get { return m_RESULTS; } }
        /// <summary>
        /// The text of the completed document, without markup.
        /// </summary>
        public string InnerResults { get { return m_InnerResults; } }

        /// <summary>
        /// True after an error, or once TimeOut has passed without a completed document.
        /// </summary>
        public bool haserror
        {
            get
            {
                if (!m_IsDone && m_Timer.HasExpired && !gen.HasError)
                {
                    gen.SetErrors("No document completed within " + m_TimeOut.ToString() + " seconds", "TimeOut");
                }
                return gen.HasError || m_Timer.HasError;
            }
        }
        public string errormessage { get { return gen.HasError ? gen.ErrorMessage : m_Timer.ErrorMessage; } }
        public string errorLog { set { gen.ErrorLogFile = value; } }
        #endregion

        public BrowserWS()
        {
            InitializeComponent();
            // A derived class is named after itself.
            this.Name = this.GetType().Name;
            gen.CallingClassName = this.Name;
        }

        #region methods
        public void ResetErrors()
        {
            gen.ResetErrors();
        }

        /// <summary>
        /// Starts loading URL (or Content) and the TimeOut.
        /// </summary>
        public virtual void Initialize()
        {
            try
            {
                m_IsDone = false;
                m_RESULTS = string.Empty;
                m_InnerResults = string.Empty;
                m_Timer.Reset();
                m_Timer.IntervalToExpire = m_TimeOut;
                m_Timer.TimerType = SingleTimer.TimerIntervalType.seconds;
                m_Timer.Start();
                if (!gen.IsEmpty(m_URL))
                {
                    webBrowser1.Navigate(m_URL);
                }
                else
                {
                    webBrowser1.DocumentText = m_Content;
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "Initialize", false);
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Frames complete one by one; the page is done when the browser says so. A form page
                // composed in Content (SendReceiveWS) is done at the server's reply, not at itself.
                if (webBrowser1.ReadyState == WebBrowserReadyState.Complete
                    && !(gen.IsEmpty(m_URL) && e.Url.ToString() == "about:blank" && gen.ExistIn(m_Content, "<form")))
                {
                    m_Timer.Stop();
                    m_RESULTS = webBrowser1.DocumentText;
                    if (webBrowser1.Document != null && webBrowser1.Document.Body != null)
                    {
                        m_InnerResults = webBrowser1.Document.Body.InnerText;
                    }
                    m_IsDone = true;
                    if (DocumentCompleted != null)
                    {
                        DocumentCompleted(this, e);
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "DocumentCompleted", false);
            }
        }
        #endregion
    }
}
