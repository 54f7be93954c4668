using System;
using System.Drawing;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// Modal question window. It shows Question and, closed with OK, hands back the typed answer,
    /// or the entry picked from comboxBox, in QuestionResults.
    /// </summary>
    public partial class QuestionBox : Form
    {
        /// <summary>
        /// Which control takes the answer: a text box, or a list of entries in comboxBox.
        /// </summary>
        public enum ControlUseTypes { useTextBox, useComboBox }

        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private obmeNo.FilesLib FIL = new obmeNo.FilesLib();
        private string m_Question = string.Empty;
        private string m_QuestionResults = string.Empty;
        private string m_BackgroundImageFile = string.Empty;
        private ControlUseTypes m_UseControlType = ControlUseTypes.useTextBox;

        #region Properties

        public string Question
        {
            get { return m_Question; }
            set { m_Question = value; }
        }

        /// <summary>
        /// Set before Initialize, it is the answer offered; after OK, it is the answer given.
        /// </summary>
        public string QuestionResults
        {
            get { return m_QuestionResults; }
            set { m_QuestionResults = value; }
        }

        /// <summary>
        /// Image file shown behind the question; nothing is shown if the file is missing.
        /// </summary>
        public string BackgroundImageFile
        {
            get { return m_BackgroundImageFile; }
            set { m_BackgroundImageFile = value; }
        }

        public ControlUseTypes UseControlType
        {
            get { return m_UseControlType; }
            set { m_UseControlType = value; }
        }

        /// <summary>
        /// The list the answer is picked from when UseControlType is useComboBox.
        /// </summary>
        public ComboBox comboxBox
        {
            get { return comboBox1; }
        }

        #endregion

        #region QuestionBox

        public QuestionBox()
        {
            InitializeComponent();
            gen.CallingClassName = this.Name;
        }

        /// <summary>
        /// Call after the properties are set: it shows the question, the answer offered and the
        /// control chosen by UseControlType.
        /// </summary>
        public void Initialize()
        {
            try
            {
                lblQuestion.Text = m_Question;
                textBox1.Visible = (m_UseControlType == ControlUseTypes.useTextBox);
                comboBox1.Visible = (m_UseControlType == ControlUseTypes.useComboBox);
                textBox1.Text = m_QuestionResults;
                comboBox1.Text = m_QuestionResults;
                if (FIL.FileExist(m_BackgroundImageFile)) this.BackgroundImage = Image.FromFile(m_BackgroundImageFile);
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "Initialize", false);
            }
        }

        #endregion

        #region Buttons

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_UseControlType == ControlUseTypes.useComboBox) m_QuestionResults = comboBox1.Text;
            else m_QuestionResults = textBox1.Text;
        }

        #endregion
    }
}
