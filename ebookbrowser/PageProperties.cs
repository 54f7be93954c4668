using System;
using System.Windows.Forms;
using obmeNo;

namespace ebookbrowser
{
    /// <summary>
    /// Shows a page's stored eBook settings: its name, address and every property (reading tags,
    /// next-page method, do-not-speak list, window settings). The browser window keeps one for its
    /// lifetime and passes it the page again while IsActive, so closing it only hides it and
    /// clears IsActive.
    /// </summary>
    public partial class PageProperties : Form
    {
        #region Properties
        private bool m_IsActive = false;
        public bool IsActive { get { return m_IsActive; } set { m_IsActive = value; } }

        private HTMLDoc m_HTMLDocItem = new HTMLDoc();
        /// <summary>
        /// Every assignment shows the page again, so changed properties appear.
        /// </summary>
        public HTMLDoc HTMLDocItem
        {
            get { return m_HTMLDocItem; }
            set { m_HTMLDocItem = value; ShowHTMLDocItem(); }
        }
        #endregion

        public PageProperties()
        {
            InitializeComponent();
        }

        private void ShowHTMLDocItem()
        {
            lblName.Text = m_HTMLDocItem.Name;
            lblURL.Text = m_HTMLDocItem.URL;
            lvProperties.BeginUpdate();
            lvProperties.Items.Clear();
            for (int i = 0; i < m_HTMLDocItem.Properties.Count; i++)
            {
                NameValueCategory item = m_HTMLDocItem.Properties.GetItemByIndex(i);
                lvProperties.Items.Add(new ListViewItem(new string[] { item.Category, item.Name, Convert.ToString(item.Value) }));
            }
            lvProperties.EndUpdate();
        }

        #region Responses
        private void PageProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                m_IsActive = false;
                Hide();
            }
        }
        #endregion
    }
}
