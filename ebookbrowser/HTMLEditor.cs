using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// The internal source viewer: shows the page at URL (a file or a web address) as its HTML
    /// source and as its text without markup, opening on InitialView. IsActive turns false when
    /// the viewer is closed.
    /// </summary>
    public partial class HTMLEditor : Form
    {
        public enum InitialViewTypes { HTML, Text }

        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private obmeNo.FilesLib FIL = new obmeNo.FilesLib();

        #region Properties
        private bool m_IsActive = true;
        public bool IsActive { get { return m_IsActive; } }

        private string m_URL = string.Empty;
        public string URL { get { return m_URL; } set { m_URL = value; } }

        private InitialViewTypes m_InitialView = InitialViewTypes.HTML;
        public InitialViewTypes InitialView { get { return m_InitialView; } set { m_InitialView = value; } }
        #endregion

        public HTMLEditor()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            string sSource = GetSource(m_URL);
            txtHTML.Text = sSource;
            txtText.Text = GetTextOnly(sSource);
            switch (m_InitialView)
            {
                case InitialViewTypes.HTML:
                    tabControl1.SelectedTab = tabHTML;
                    break;
                case InitialViewTypes.Text:
                    tabControl1.SelectedTab = tabText;
                    break;
            }
        }

        /// <summary>
        /// A web address is downloaded; anything else (a path or a file:// address) is read from
        /// disk. A failure leaves the source empty.
        /// </summary>
        private string GetSource(string sURL)
        {
            string sSource = string.Empty;
            try
            {
                Uri uri;
                if (Uri.TryCreate(sURL, UriKind.Absolute, out uri) && !uri.IsFile)
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.Encoding = Encoding.UTF8;
                        sSource = wc.DownloadString(uri);
                    }
                }
                else
                {
                    string sFile = (uri != null) ? uri.LocalPath : sURL;
                    sSource = FIL.ReadFile(sFile, Environment.NewLine);
                    if (FIL.HasError)
                        gen.SetErrors(FIL.ErrorMessage, "HTMLEditor.GetSource");
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "HTMLEditor.GetSource");
            }
            return sSource;
        }

        /// <summary>
        /// Drops scripts, styles, comments and tags, starts a line at each block tag, decodes the
        /// entities and keeps only the lines that hold text.
        /// </summary>
        internal static string GetTextOnly(string sSource)
        {
            string sText = Regex.Replace(sSource, @"<(script|style)\b.*?</\1\s*>|<!--.*?-->", " ", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            sText = Regex.Replace(sText, @"</?(br|p|div|li|tr|h[1-6]|title|table|ul|ol)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            sText = WebUtility.HtmlDecode(Regex.Replace(sText, "<[^>]*>", string.Empty));
            StringBuilder sb = new StringBuilder();
            foreach (string sLine in sText.Split('\n'))
            {
                string sWords = Regex.Replace(sLine, @"\s+", " ").Trim();
                if (sWords.Length > 0)
                    sb.Append(sWords).Append(Environment.NewLine);
            }
            return sb.ToString();
        }

        #region Responses
        private void HTMLEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_IsActive = false;
        }
        #endregion
    }
}
