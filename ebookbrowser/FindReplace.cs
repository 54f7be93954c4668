using System;
using System.Drawing;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// Modal find-and-replace window. Closed with OK, it hands back the text to find, its
    /// replacement, and whether to replace every instance at once and to match case.
    /// </summary>
    public partial class FindReplace : Form
    {
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private obmeNo.FilesLib FIL = new obmeNo.FilesLib();
        private string m_BackgroundImageFile = string.Empty;
        private string m_FindText = string.Empty;
        private string m_ReplaceText = string.Empty;
        private bool m_ReplaceALLInstances = false;
        private bool m_CaseSensitiveReplacement = false;

        #region Properties

        /// <summary>
        /// Image file shown behind the fields; nothing is shown if the file is missing.
        /// </summary>
        public string BackgroundImageFile
        {
            get { return m_BackgroundImageFile; }
            set { m_BackgroundImageFile = value; }
        }

        public string FindText
        {
            get { return m_FindText; }
        }

        public string ReplaceText
        {
            get { return m_ReplaceText; }
        }

        public bool ReplaceALLInstances
        {
            get { return m_ReplaceALLInstances; }
        }

        public bool CaseSensitiveReplacement
        {
            get { return m_CaseSensitiveReplacement; }
        }

        #endregion

        #region FindReplace

        public FindReplace()
        {
            InitializeComponent();
            gen.CallingClassName = this.Name;
        }

        public void Initialize()
        {
            try
            {
                if (FIL.FileExist(m_BackgroundImageFile)) this.BackgroundImage = Image.FromFile(m_BackgroundImageFile);
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "Initialize", false);
            }
        }

        #endregion

        #region Buttons

        /// <summary>
        /// The answers are kept only when the window is closed with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            m_FindText = txtFind.Text;
            m_ReplaceText = txtReplace.Text;
            m_ReplaceALLInstances = chkReplaceALL.Checked;
            m_CaseSensitiveReplacement = chkCaseSensitive.Checked;
        }

        #endregion
    }
}
