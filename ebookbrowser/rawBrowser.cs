/*
 * Hosts a hidden WebBrowser control that loads either supplied HTML text or a URL, and prints the
 * page once it has finished loading. A caller sets HTMLDocumentText or URL, calls Initialize to
 * start the load, then calls PrintDoc. PrintDoc pumps Windows messages until the DocumentCompleted
 * handler raises the shared completion flag or IsActive is cleared. The Navigating and
 * DocumentCompleted handlers keep that flag in step with the browser, lowering it when a load
 * starts and raising it when the load ends.
 */
namespace ebookbrowser
{
    using obmeNo;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class rawBrowser : Form
    {
        #region Declarations

        private IContainer components;
        private WebBrowser webBrowser1;

        private GenericLib gen = new GenericLib();
        /// <summary>
        /// Starts false and is changed only by Initialize and the two browser event handlers;
        /// PrintDoc blocks while it is false.
        /// </summary>
        private bool m_DocumentComplete;

        private int frmSelection = -1;

        /// <summary>
        /// Clearing this also ends PrintDoc's wait loop, and the print is then skipped.
        /// </summary>
        private bool m_IsActive = true;

        private string m_HTMLDocumentText = string.Empty;

        private string m_URL = string.Empty;

        private WebBrowser m_webBrowser = new WebBrowser();

        #endregion Declarations

        public bool IsActive
        {
            get { return m_IsActive; }
            set { m_IsActive = value; }
        }

        /// <summary>
        /// The getter reads the live browser's text, so a value set here is not returned until
        /// Initialize has loaded it.
        /// </summary>
        public string HTMLDocumentText
        {
            get
            {
                m_HTMLDocumentText = webBrowser1.DocumentText;
                return m_HTMLDocumentText;
            }
            set
            {
                m_HTMLDocumentText = value;
                frmSelection = 1;
            }
        }

        /// <summary>
        /// As with HTMLDocumentText, the getter reports the browser's current address rather than
        /// the stored one.
        /// </summary>
        public string URL
        {
            get
            {
                m_URL = webBrowser1.Url.ToString();
                return m_URL;
            }

            set
            {
                m_URL = value;
                frmSelection = 2;
            }
        }

        public WebBrowser WebBrowser
        {
            get
            {
                m_webBrowser = webBrowser1;
                return m_webBrowser;
            }
            set
            {
                m_webBrowser = value;
                webBrowser1 = m_webBrowser;
                // The given browser reports its loads here too, so PrintDoc waits for its page.
                webBrowser1.Navigating += new WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
                webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
                frmSelection = 3;
            }
        }

        #region rawBrowser

        public rawBrowser()
        {
            InitializeComponent();
            gen.CallingClassName = "rawBrowser";
        }

        /// <summary>
        /// Loads the stored HTML if there is any, otherwise navigates to the stored URL, so when
        /// both are set the HTML is used.
        /// </summary>
        public void Initialize()
        {
            if (!gen.IsEmpty(m_HTMLDocumentText))
            {
                // Setting DocumentText loads the text like a navigation, and DocumentCompleted
                // sets the flag again, so PrintDoc waits for this page.
                m_DocumentComplete = false;
                webBrowser1.DocumentText = m_HTMLDocumentText;
            }
            else if (!gen.IsEmpty(m_URL))
            {
                webBrowser1.Navigate(m_URL);
            }
        }

        /// <summary>
        /// Wait until the document has completed loading before printing. 
        /// Because IE doesn’t change it’s ReadyState to READY_STATE_COMPLETE 
        /// until the document has actually completed loading you can wait for this to happen 
        /// as a condition for doing the print.
        /// </summary>
        public void PrintDoc(string PrinterName, string PrintFileName)
        {
            if (!m_DocumentComplete)
            {
                do
                {
                    // Runs queued messages on this thread, including the DocumentCompleted event,
                    // so the flag can change while the loop spins.
                    Application.DoEvents();
                } while (m_IsActive && !m_DocumentComplete);
            }

            if (m_IsActive) webBrowser1.Print();
        }

        #endregion

        private void webBrowser1_DocumentCompleted(System.Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            m_DocumentComplete = true;
        }

        private void webBrowser1_Navigating(System.Object sender, WebBrowserNavigatingEventArgs e)
        {
            m_DocumentComplete = false;
        }

        #region InitializeComponent

        /// <summary>
        /// The browser stays invisible, with its context menu, shortcuts and drag-drop turned off
        /// and script errors suppressed, so it renders pages for printing without showing anything
        /// or raising script error prompts.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser1 = new WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new Size(292, 273);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Visible = false;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            this.webBrowser1.Navigating += new WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // rawBrowser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 273);
            this.Controls.Add(this.webBrowser1);
            this.Name = "rawBrowser";
            this.Text = "rawBrowser";
            this.ResumeLayout(false);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
