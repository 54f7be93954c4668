using System;
using System.Windows.Forms;
using obmeNo;

namespace ebookbrowser
{
    /// <summary>
    /// Modeless picker of links. The caller pumps messages while IsActive and then reads
    /// SelectedIndex, the position of the pick in Selections (-1 when closed without a pick).
    /// </summary>
    public partial class GetLink : Form, IGetLink
    {
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();

        #region Properties
        private bool m_IsActive = true;
        public bool IsActive { get { return m_IsActive; } }

        private string m_Instructions = string.Empty;
        public string Instructions { set { m_Instructions = value; } }

        private ComboBox m_PassedComboBox = null;
        /// <summary>
        /// A combo box whose entries are offered when no Selections are given.
        /// </summary>
        public ComboBox PassedComboBox { get { return m_PassedComboBox; } set { m_PassedComboBox = value; } }

        private int m_SelectedIndex = -1;
        public int SelectedIndex { get { return m_SelectedIndex; } set { m_SelectedIndex = value; } }

        private string m_SelectedText = string.Empty;
        public string SelectedText { get { return m_SelectedText; } set { m_SelectedText = value; } }

        private NameValueCategories m_Selections = new NameValueCategories();
        public NameValueCategories Selections { get { return m_Selections; } set { m_Selections = value; } }
        #endregion

        public GetLink()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the links in the order of Selections, so a list position is an index into it, with
        /// the first one chosen. A link without text is shown by its inner HTML.
        /// </summary>
        public void Initialize()
        {
            lblInstructions.Text = m_Instructions;
            cboLinks.Items.Clear();
            if (m_Selections.Count > 0)
            {
                for (int i = 0; i < m_Selections.Count; i++)
                {
                    NameValueCategory link = m_Selections.GetItemByIndex(i);
                    cboLinks.Items.Add(gen.GetDefaultValue(link.Name, Convert.ToString(link.Value)));
                }
            }
            else if (m_PassedComboBox != null)
            {
                foreach (object item in m_PassedComboBox.Items)
                    cboLinks.Items.Add(item.ToString());
            }
            if (cboLinks.Items.Count > 0)
                cboLinks.SelectedIndex = 0;
            m_SelectedIndex = -1;
            m_SelectedText = string.Empty;
        }

        #region Responses
        private void btnSelect_Click(object sender, EventArgs e)
        {
            m_SelectedIndex = cboLinks.SelectedIndex;
            m_SelectedText = cboLinks.Text;
            m_IsActive = false;
        }

        /// <summary>
        /// Closing the picker without a pick leaves SelectedIndex at -1.
        /// </summary>
        private void GetLink_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_IsActive = false;
        }
        #endregion
    }
}
