using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// The main window: it loads the application settings, shows the splash, and creates, hosts
    /// and polls the browser, editor and tree windows.
    /// </summary>
    public partial class Form1 : Form
    {
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private obmeNo.FilesLib FIL = new obmeNo.FilesLib();
        private obmeNo.NameValueCategories m_AppProperties = new obmeNo.NameValueCategories();
        private string m_SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ebookbrowser.settings.txt");
        private splash m_Splash = null;

        #region Properties

        /// <summary>
        /// The application settings, one object handed to every child window
        /// </summary>
        public obmeNo.NameValueCategories AppProperties
        {
            get { return m_AppProperties; }
        }

        /// <summary>
        /// The settings file that ships beside the program
        /// </summary>
        public string SettingsFile
        {
            get { return m_SettingsFile; }
        }

        public splash Splash
        {
            get { return m_Splash; }
        }

        #endregion

        #region Form1

        public Form1()
        {
            InitializeComponent();
            LoadSettings();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            m_Splash = new splash();
            m_Splash.StartPosition = FormStartPosition.CenterScreen;
            m_Splash.Show();
        }

        #endregion

        #region Settings

        /// <summary>
        /// Reads the settings file into AppProperties, one value per name in each category
        /// </summary>
        public void LoadSettings()
        {
            m_AppProperties = new obmeNo.NameValueCategories();
            m_AppProperties.UseUniqueNamePerCategory = true;
            FIL.ReadINIFile(m_SettingsFile, "//", m_AppProperties);
            if (gen.IsEmpty(GetSetting("DataPath")))
            {
                m_AppProperties.Add("Application", "DataPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data") + Path.DirectorySeparatorChar);
            }
            Directory.CreateDirectory(GetSetting("DataPath"));
            this.Text = GetSetting("AppName");
        }

        /// <summary>
        /// Writes AppProperties back to the settings file
        /// </summary>
        public bool SaveSettings()
        {
            return FIL.WriteINIFile(m_SettingsFile, m_AppProperties, "//");
        }

        /// <summary>
        /// An "Application" setting as text, empty when it is not set
        /// </summary>
        public string GetSetting(string Name)
        {
            return m_AppProperties.GetItemValueByCategoryName("Application", Name);
        }

        #endregion

        #region Menu

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
