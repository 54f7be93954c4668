using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ebookbrowser
{
    /// <summary>
    /// The main window: it loads the application settings, shows the splash, and creates, hosts
    /// and polls the browser, editor and tree windows. The children never call it: they raise
    /// public flags that the timer polls and resets.
    /// </summary>
    public partial class Form1 : Form
    {
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private obmeNo.FilesLib FIL = new obmeNo.FilesLib();
        private obmeNo.NameValueCategories m_AppProperties = new obmeNo.NameValueCategories();
        private string m_SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ebookbrowser.settings.txt");
        private splash m_Splash = null;
        private static obmeNo.NameValueCategories m_CurrentAppProperties = null;
        private ArrayList m_Windows = new ArrayList();
        private Form m_CurrentWindow = null;
        private TemplateTextBoxOnly m_PreferencesWindow = null;
        private CurrentWindows m_CurWin = new CurrentWindows();
        private mpCommon.AppMode m_AppMode = mpCommon.AppMode.Windows;
        private bool m_Polling = false;
        private obmeNo.NameValueCategories m_Pronounce = new obmeNo.NameValueCategories();
        private obmeNo.NameValueCategories m_BadWords = new obmeNo.NameValueCategories();
        private obmeNo.NameValueCategories m_DayNotes = new obmeNo.NameValueCategories();
        private Hashtable m_HTMLDocsLists = new Hashtable();
        private HTMLDoc.HTMLDocsTypes[] ListTypes = { HTMLDoc.HTMLDocsTypes.History, HTMLDoc.HTMLDocsTypes.Favorites, HTMLDoc.HTMLDocsTypes.Library, HTMLDoc.HTMLDocsTypes.Bookmarks, HTMLDoc.HTMLDocsTypes.Search };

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

        /// <summary>
        /// The open child windows, in the order they were opened
        /// </summary>
        public ArrayList Windows
        {
            get { return m_Windows; }
        }

        /// <summary>
        /// The child window that last asked to be the current one; main-menu commands act on it
        /// </summary>
        public Form CurrentWindow
        {
            get { return m_CurrentWindow; }
        }

        /// <summary>
        /// The placement of this window, handed to every browser window for the next-page-by-location hand-shake
        /// </summary>
        public CurrentWindows CurWin
        {
            get { return m_CurWin; }
        }

        public mpCommon.AppMode AppMode
        {
            get { return m_AppMode; }
        }

        public TabControl Tabs
        {
            get { return tabControl1; }
        }

        public obmeNo.NameValueCategories Pronounce
        {
            get { return m_Pronounce; }
        }

        public obmeNo.NameValueCategories BadWords
        {
            get { return m_BadWords; }
        }

        public obmeNo.NameValueCategories DayNotes
        {
            get { return m_DayNotes; }
        }

        #endregion

        #region Form1

        public Form1()
        {
            InitializeComponent();
            gen.CallingClassName = "Form1";
            LoadSettings();
            LoadData();
            m_AppMode = GetAppModeSetting();
            IsMdiContainer = (m_AppMode == mpCommon.AppMode.MdiWindows);
            tabControl1.Visible = (m_AppMode == mpCommon.AppMode.Tabs);
            ApplySettings();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            m_Splash = new splash();
            m_Splash.StartPosition = FormStartPosition.CenterScreen;
            m_Splash.Show();
            timer1.Start();
        }

        /// <summary>
        /// Closing the main window closes every child first, so an editor with unsaved text asks to save it
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            foreach (Form child in (ArrayList)m_Windows.Clone())
            {
                CloseWindow(child);
            }
        }

        #endregion

        #region Settings

        /// <summary>
        /// Reads the settings file into AppProperties, one value per name in each category. A second
        /// call reads it again into the same object, so every child window sees the new values.
        /// </summary>
        public void LoadSettings()
        {
            m_AppProperties.UseUniqueNamePerCategory = true;
            FIL.ReadINIFile(m_SettingsFile, "//", m_AppProperties);
            if (gen.IsEmpty(GetSetting("DataPath")))
            {
                m_AppProperties.Add("Application", "DataPath", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data") + Path.DirectorySeparatorChar);
            }
            Directory.CreateDirectory(GetSetting("DataPath"));
            m_CurrentAppProperties = m_AppProperties;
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

        private void PutSetting(string Name, string Value)
        {
            m_AppProperties.Add("Application", Name, Value);
            SaveSettings();
        }

        private mpCommon.AppMode GetAppModeSetting()
        {
            foreach (mpCommon.AppMode mode in Enum.GetValues(typeof(mpCommon.AppMode)))
            {
                if (gen.IsDuplicate(GetSetting("AppMode"), mode.ToString())) return mode;
            }
            return mpCommon.AppMode.Windows;
        }

        /// <summary>
        /// Applies the settings the main window itself shows: its title, menu bar and address bar
        /// </summary>
        private void ApplySettings()
        {
            this.Text = gen.GetDefaultValue(GetSetting("AppName"), "eBook Browser");
            menuStrip1.Visible = gen.CBool(gen.GetDefaultValue(GetSetting("ShowMenuBar"), "True"));
            toolStrip1.Visible = gen.CBool(gen.GetDefaultValue(GetSetting("ShowAddressBar"), "True"));
        }

        /// <summary>
        /// A setting a child window asks to keep is stored and the settings file saved
        /// </summary>
        private void AddAProperty(obmeNo.NameValueCategory Aproperty)
        {
            m_AppProperties.Add(Aproperty.Category, Aproperty.Name, Aproperty.Value);
            SaveSettings();
        }

        /// <summary>
        /// Saves the settings and every list (control-shift-S)
        /// </summary>
        public void SaveConfiguration()
        {
            SaveSettings();
            foreach (HTMLDoc.HTMLDocsTypes lType in ListTypes)
            {
                SaveList(lType);
            }
            SaveData(m_Pronounce, "Pronounce");
            SaveData(m_BadWords, "BadWords");
            SaveData(m_DayNotes, "DayNotes");
        }

        #endregion

        #region Data: pronunciation, bad words, day notes and the page lists

        private string DataFile(string Name)
        {
            return GetSetting("DataPath") + Name;
        }

        /// <summary>
        /// Loads the pronunciation list, the bad-word list, the day notes and the page lists from DataPath
        /// </summary>
        private void LoadData()
        {
            m_Pronounce = ReadData("Pronounce");
            m_BadWords = ReadData("BadWords");
            m_DayNotes = ReadData("DayNotes");
            foreach (HTMLDoc.HTMLDocsTypes lType in ListTypes)
            {
                HTMLDocs lst = new HTMLDocs();
                if (File.Exists(DataFile(lType.ToString() + ".dat"))) lst.ReadINI(DataFile(lType.ToString() + ".dat"));
                m_HTMLDocsLists[lType] = lst;
            }
        }

        private obmeNo.NameValueCategories ReadData(string Name)
        {
            obmeNo.NameValueCategories nvc = new obmeNo.NameValueCategories();
            nvc.UseUniqueNamePerCategory = true;
            FIL.ReadINIFile(DataFile(Name + ".ini"), "//", nvc);
            return nvc;
        }

        /// <summary>
        /// Writes one data list; an empty list leaves no file behind
        /// </summary>
        private void SaveData(obmeNo.NameValueCategories nvc, string Name)
        {
            if (nvc.Count > 0)
                FIL.WriteINIFile(DataFile(Name + ".ini"), nvc, "//");
            else if (File.Exists(DataFile(Name + ".ini")))
                File.Delete(DataFile(Name + ".ini"));
        }

        /// <summary>
        /// The page list of one kind: History, Favorites, Library, Bookmarks or Search
        /// </summary>
        public HTMLDocs GetList(HTMLDoc.HTMLDocsTypes lType)
        {
            return (HTMLDocs)m_HTMLDocsLists[lType];
        }

        private void SaveList(HTMLDoc.HTMLDocsTypes lType)
        {
            GetList(lType).WriteINI(DataFile(lType.ToString() + ".dat"));
        }

        /// <summary>
        /// A copy of a page for a list or a window, with its reading tags and next-page settings
        /// </summary>
        private HTMLDoc CopyDocItem(HTMLDoc doc, HTMLDoc.HTMLDocsTypes bType)
        {
            HTMLDoc copy = new HTMLDoc();
            copy.Name = gen.GetDefaultValue(doc.Name, doc.URL);
            copy.URL = doc.URL;
            copy.BaseURL = gen.GetDefaultValue(doc.BaseURL, doc.GetBaseURL(doc.URL));
            copy.CreateDate = doc.CreateDate;
            copy.CreateTime = doc.CreateTime;
            copy.CreateDateTime = doc.CreateDateTime;
            copy.BrowserType = bType;
            copy.Properties.UseUniqueNamePerCategory = true;
            for (int i = 0; i < doc.Properties.Count; i++)
            {
                copy.Properties.Add(doc.Properties.GetItem(i));
            }
            return copy;
        }

        /// <summary>
        /// A page joins a list (a page already there by address is replaced), the list is saved and its trees rebuilt
        /// </summary>
        public void AddToList(HTMLDoc doc, HTMLDoc.HTMLDocsTypes lType)
        {
            if (gen.IsEmpty(doc.URL)) return;
            GetList(lType).AddHTMLDoc(CopyDocItem(doc, lType), HTMLDocs.AddHTMLDocTypes.byURL);
            SaveList(lType);
            UpdateTrees(lType);
        }

        /// <summary>
        /// The page's changed properties are written back into every list that holds it
        /// </summary>
        private void UpdateHTMLDocToDAT(HTMLDoc doc)
        {
            if (gen.IsEmpty(doc.URL)) return;
            foreach (HTMLDoc.HTMLDocsTypes lType in ListTypes)
            {
                HTMLDocs lst = GetList(lType);
                int element = lst.GetElementbyURL(doc.URL);
                if (lst.IsValidElement(element))
                {
                    HTMLDoc copy = CopyDocItem(doc, lType);
                    copy.ID = lst.GetItemByElement(element, false).ID;
                    lst.AddHTMLDoc(copy, HTMLDocs.AddHTMLDocTypes.byID);
                    SaveList(lType);
                }
            }
        }

        /// <summary>
        /// Asks how to say a word and adds it to the pronunciation list that every speaking window uses
        /// </summary>
        public void AddToPronounce(string Word)
        {
            Word = Word.Trim();
            if (gen.IsEmpty(Word)) return;
            QuestionBox qb = new QuestionBox();
            qb.Text = "Add to Pronunciation Library";
            qb.Question = "How should \"" + Word + "\" be said?";
            qb.QuestionResults = gen.GetDefaultValue(m_Pronounce.GetItemValueByName(Word), Word);
            qb.Initialize();
            if (qb.ShowDialog() == DialogResult.OK && !gen.IsEmpty(qb.QuestionResults))
            {
                m_Pronounce.Add("Pronounce", Word, qb.QuestionResults.Trim());
                SaveData(m_Pronounce, "Pronounce");
            }
            qb.Dispose();
        }

        /// <summary>
        /// Keeps a day note under its date; an empty note removes it
        /// </summary>
        private void PutDayNote(string NoteDate, string NoteData)
        {
            if (gen.IsEmpty(NoteDate)) return;
            if (gen.IsEmpty(NoteData))
                m_DayNotes.RemoveByCategoryName("DayNotes", NoteDate);
            else
                m_DayNotes.Add("DayNotes", NoteDate, NoteData);
            SaveData(m_DayNotes, "DayNotes");
        }

        #endregion

        #region Opening windows

        /// <summary>
        /// An address opens a browser window, a mailto or any other file goes to the shell
        /// </summary>
        public void OpenURL(string URL, HTMLDoc DocItem)
        {
            URL = URL.Trim();
            if (gen.IsEmpty(URL)) return;
            if (!URL.ToLower().StartsWith("mailto:") && gen.IsValidURL(URL))
                OpenBrowserWindow(URL, DocItem);
            else
                gen.ExecCmd(URL);
        }

        /// <summary>
        /// A browser window on an address; a page from a list brings its reading tags and next-page method
        /// </summary>
        public TemplateBrowserOnly OpenBrowserWindow(string URL, HTMLDoc DocItem)
        {
            TemplateBrowserOnly browser = new TemplateBrowserOnly();
            if (DocItem == null)
            {
                DocItem = new HTMLDoc();
                DocItem.URL = URL;
                DocItem.Name = URL;
                DocItem.BaseURL = DocItem.GetBaseURL(URL);
                DocItem.Properties.UseUniqueNamePerCategory = true;
            }
            DocItem.BrowserType = HTMLDoc.HTMLDocsTypes.Browser;
            browser.AppProperties = m_AppProperties;
            browser.HTMLDocItem = DocItem;
            browser.NavigateTo = URL;
            browser.Pronounce = m_Pronounce;
            browser.BadWords = m_BadWords;
            browser.CurWin = m_CurWin;
            browser.Text = gen.GetDefaultValue(DocItem.Name, "eBook Browser");
            browser.Initialize();
            AddWindow(browser);
            return browser;
        }

        /// <summary>
        /// The text editor on a file (an empty name lets the editor ask for one), or the day-notes calendar
        /// </summary>
        public TemplateTextBoxOnly OpenEditor(string FileName, bool IsCalendar)
        {
            TemplateTextBoxOnly editor = new TemplateTextBoxOnly();
            editor.AppProperties = m_AppProperties;
            editor.IsCalendar = IsCalendar;
            if (IsCalendar)
            {
                editor.CalendarSelectedDate = DateTime.Now.ToShortDateString();
                editor.DayNotes = m_DayNotes;
            }
            HTMLDoc doc = new HTMLDoc();
            doc.URL = FileName;
            doc.BrowserType = IsCalendar ? HTMLDoc.HTMLDocsTypes.Calendar : HTMLDoc.HTMLDocsTypes.TextBox;
            editor.HTMLDocItem = doc;
            editor.Pronounce = m_Pronounce;
            editor.Badwords = m_BadWords;
            editor.Initialize();
            if (editor.DeleteThisOne)
            {
                editor.Dispose();
                return null;
            }
            AddWindow(editor);
            return editor;
        }

        /// <summary>
        /// A tree window on one page list
        /// </summary>
        public TemplateTreeBrowserForm OpenTree(HTMLDoc.HTMLDocsTypes lType)
        {
            TemplateTreeBrowserForm tree = new TemplateTreeBrowserForm();
            tree.AppProperties = m_AppProperties;
            HTMLDoc doc = new HTMLDoc();
            doc.BrowserType = lType;
            doc.Name = lType.ToString();
            tree.HTMLDocItem = doc;
            tree.Initialize();
            FillTree(tree);
            AddWindow(tree);
            return tree;
        }

        private void FillTree(TemplateTreeBrowserForm tree)
        {
            HTMLDocs lst = GetList(tree.BrowserType);
            HTMLDocs.TreeviewTypes tType = HTMLDocs.TreeviewTypes.Unknown;
            if (Enum.IsDefined(typeof(HTMLDocs.TreeviewTypes), tree.BrowserType.ToString()))
                tType = (HTMLDocs.TreeviewTypes)Enum.Parse(typeof(HTMLDocs.TreeviewTypes), tree.BrowserType.ToString());
            lst.GetTreeView(tree, tType, lst.GetCategorizeBy(GetSetting("CategorizeBy")));
        }

        /// <summary>
        /// Rebuilds every open tree window on one list
        /// </summary>
        private void UpdateTrees(HTMLDoc.HTMLDocsTypes lType)
        {
            foreach (Form child in m_Windows)
            {
                if (child is TemplateTreeBrowserForm && ((TemplateTreeBrowserForm)child).BrowserType == lType)
                    FillTree((TemplateTreeBrowserForm)child);
            }
        }

        #endregion

        #region Hosting: separate windows, MDI windows or tabs

        private void AddWindow(Form child)
        {
            m_Windows.Add(child);
            m_CurrentWindow = child;
            HostWindow(child);
        }

        private GroupBox GetGroupBox(Form child)
        {
            if (child is TemplateBrowserOnly) return ((TemplateBrowserOnly)child).ttbGroupBox;
            if (child is TemplateTextBoxOnly) return ((TemplateTextBoxOnly)child).ttbGroupBox;
            return ((TemplateTreeBrowserForm)child).ttbGroupBox;
        }

        /// <summary>
        /// Shows a child as the current mode says: a window of its own, an MDI child, or its
        /// group box moved into a tab page of this window
        /// </summary>
        private void HostWindow(Form child)
        {
            switch (m_AppMode)
            {
                case mpCommon.AppMode.Tabs:
                    TabPage page = new TabPage(child.Text);
                    page.Tag = child;
                    GroupBox box = GetGroupBox(child);
                    box.Parent = page;
                    box.Dock = DockStyle.Fill;
                    tabControl1.TabPages.Add(page);
                    tabControl1.SelectedTab = page;
                    child.Hide();
                    break;
                case mpCommon.AppMode.MdiWindows:
                    if (!child.IsMdiChild)
                    {
                        child.Hide();
                        child.MdiParent = this;
                    }
                    child.Show();
                    break;
                default:
                    // An MDI child stays inside this window: Mono cannot turn one back into a window of its own
                    child.Show();
                    break;
            }
        }

        /// <summary>
        /// Takes a child out of its tab page
        /// </summary>
        private void UnhostWindow(Form child)
        {
            foreach (TabPage page in tabControl1.TabPages)
            {
                if (page.Tag == child)
                {
                    GroupBox box = GetGroupBox(child);
                    box.Dock = DockStyle.None;
                    box.Parent = child;
                    box.Dock = DockStyle.Fill;
                    tabControl1.TabPages.Remove(page);
                    page.Dispose();
                    break;
                }
            }
        }

        /// <summary>
        /// Moves every child window into the new mode and keeps the mode in the settings
        /// </summary>
        public void SetAppMode(mpCommon.AppMode mode)
        {
            if (mode == m_AppMode) return;
            foreach (Form child in m_Windows) UnhostWindow(child);
            m_AppMode = mode;
            bool mdiChildren = (mode == mpCommon.AppMode.MdiWindows);
            if (mdiChildren) IsMdiContainer = true;
            tabControl1.Visible = (mode == mpCommon.AppMode.Tabs);
            foreach (Form child in m_Windows)
            {
                HostWindow(child);
                mdiChildren = mdiChildren || (child.IsMdiChild && child.Visible);
            }
            IsMdiContainer = mdiChildren;
            PutSetting("AppMode", mode.ToString());
        }

        /// <summary>
        /// Closes a child window (if it is still open) and forgets it
        /// </summary>
        private void CloseWindow(Form child)
        {
            m_Windows.Remove(child);
            if (m_CurrentWindow == child) m_CurrentWindow = null;
            if (!child.IsDisposed)
            {
                UnhostWindow(child);
                child.Close();
                child.Dispose();
            }
            else
            {
                foreach (TabPage page in tabControl1.TabPages)
                    if (page.Tag == child) { tabControl1.TabPages.Remove(page); page.Dispose(); break; }
            }
        }

        private void CloseALLButThisOne(Form keep)
        {
            foreach (Form child in (ArrayList)m_Windows.Clone())
            {
                if (child != keep) CloseWindow(child);
            }
        }

        /// <summary>
        /// Brings a child to the front at once
        /// </summary>
        private void FocusWindow(Form child)
        {
            this.Activate();
            foreach (TabPage page in tabControl1.TabPages)
            {
                if (page.Tag == child) tabControl1.SelectedTab = page;
            }
            if (child.Visible)
            {
                child.Activate();
                child.BringToFront();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab != null) m_CurrentWindow = (Form)tabControl1.SelectedTab.Tag;
        }

        #endregion

        #region Polling the child windows

        /// <summary>
        /// Serves and resets the requests the child windows raise, and answers the window
        /// placement hand-shake. A modal dialog opened here lets the timer tick again, so a
        /// tick that comes while another is still running is skipped.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_Polling) return;
            m_Polling = true;
            try
            {
                PollCurWin();
                foreach (Form child in (ArrayList)m_Windows.Clone())
                {
                    if (child is TemplateBrowserOnly) PollBrowser((TemplateBrowserOnly)child);
                    else if (child is TemplateTextBoxOnly) PollEditor((TemplateTextBoxOnly)child);
                    else if (child is TemplateTreeBrowserForm) PollTree((TemplateTreeBrowserForm)child);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "timer1_Tick", false);
            }
            finally
            {
                m_Polling = false;
            }
        }

        /// <summary>
        /// Runs one round of polling at once (the timer does it four times a second)
        /// </summary>
        public void PollWindows()
        {
            timer1_Tick(this, EventArgs.Empty);
        }

        /// <summary>
        /// A browser asking for another window placement (next page by screen location) gets it,
        /// then ValuesChanged is cleared; otherwise CurWin follows this window.
        /// </summary>
        private void PollCurWin()
        {
            if (m_CurWin.ValuesChanged)
            {
                SetAppMode(m_CurWin.Appmode);
                WindowState = m_CurWin.FormWindowState;
                if (m_CurWin.FormWindowState == FormWindowState.Normal && m_CurWin.Width > 0 && m_CurWin.Height > 0)
                {
                    Top = m_CurWin.Top;
                    Left = m_CurWin.Left;
                    Width = m_CurWin.Width;
                    Height = m_CurWin.Height;
                }
                m_CurWin.ValuesChanged = false;
            }
            else
            {
                m_CurWin.Appmode = m_AppMode;
                m_CurWin.FormWindowState = WindowState;
                m_CurWin.Top = Top;
                m_CurWin.Left = Left;
                m_CurWin.Width = Width;
                m_CurWin.Height = Height;
                m_CurWin.WindowHandle = (int)Handle.ToInt64();
            }
        }

        private void PollBrowser(TemplateBrowserOnly browser)
        {
            if (browser.RequestNewWindow)
            {
                string url = browser.RequestNewURL;
                browser.RequestNewWindow = false;
                browser.RequestNewURL = string.Empty;
                OpenURL(url, null);
            }
            if (browser.SetCurrentElement) { browser.SetCurrentElement = false; m_CurrentWindow = browser; }
            if (browser.GetFocus) { browser.GetFocus = false; FocusWindow(browser); }
            if (browser.AddToHistory) { browser.AddToHistory = false; AddToList(browser.HTMLDocItem, HTMLDoc.HTMLDocsTypes.History); }
            if (browser.AddToHTMLDocs != HTMLDoc.HTMLDocsTypes.undefined)
            {
                HTMLDoc.HTMLDocsTypes lType = browser.AddToHTMLDocs;
                browser.AddToHTMLDocs = HTMLDoc.HTMLDocsTypes.undefined;
                AddToList(browser.HTMLDocItem, lType);
            }
            if (browser.UpdateHTMLDocToDAT) { browser.UpdateHTMLDocToDAT = false; UpdateHTMLDocToDAT(browser.HTMLDocItem); }
            if (browser.MakeHomePage) { browser.MakeHomePage = false; PutSetting("HomePage", browser.HTMLDocItem.URL); }
            if (browser.AddProperty) { browser.AddProperty = false; AddAProperty(browser.Aproperty); }
            if (!gen.IsEmpty(browser.AddToPronounce))
            {
                string word = browser.AddToPronounce;
                browser.AddToPronounce = string.Empty;
                AddToPronounce(word);
            }
            if (browser.ConvertToTabs) { browser.ConvertToTabs = false; SetAppMode(mpCommon.AppMode.Tabs); }
            if (browser.DeleteALLButThisOne) { browser.DeleteALLButThisOne = false; CloseALLButThisOne(browser); }
            if (browser.DeleteThisOne) { browser.DeleteThisOne = false; CloseWindow(browser); }
        }

        private void PollEditor(TemplateTextBoxOnly editor)
        {
            if (editor.RequestNewWindow)
            {
                string url = editor.RequestNewURL;
                editor.RequestNewWindow = false;
                editor.RequestNewURL = string.Empty;
                OpenURL(url, null);
            }
            if (editor.SetCurrentElement) { editor.SetCurrentElement = false; m_CurrentWindow = editor; }
            if (editor.UpdateHTMLDocToDAT)
            {
                editor.UpdateHTMLDocToDAT = false;
                UpdateHTMLDocToDAT(editor.HTMLDocItem);
                if (editor == m_PreferencesWindow) ReadPreferences();
            }
            if (editor.AddProperty) { editor.AddProperty = false; AddAProperty(editor.Aproperty); }
            if (!gen.IsEmpty(editor.AddToPronounce))
            {
                string word = editor.AddToPronounce;
                editor.AddToPronounce = string.Empty;
                AddToPronounce(word);
            }
            if (editor.UpdateDayNote) { editor.UpdateDayNote = false; PutDayNote(editor.DayNoteDate, editor.DayNoteData); editor.DayNotes = m_DayNotes; }
            if (editor.DeleteDayNote) { editor.DeleteDayNote = false; PutDayNote(editor.DayNoteDate, string.Empty); editor.DayNotes = m_DayNotes; }
            if (editor.ConvertToTabs) { editor.ConvertToTabs = false; SetAppMode(mpCommon.AppMode.Tabs); }
            if (editor.DeleteALLButThisOne) { editor.DeleteALLButThisOne = false; CloseALLButThisOne(editor); }
            if (editor.DeleteThisOne)
            {
                editor.DeleteThisOne = false;
                if (editor == m_PreferencesWindow) m_PreferencesWindow = null;
                CloseWindow(editor);
            }
        }

        private void PollTree(TemplateTreeBrowserForm tree)
        {
            HTMLDocs lst = GetList(tree.BrowserType);
            if (tree.RequestNewWindow)
            {
                string url = tree.RequestNewURL;
                HTMLDoc item = tree.RequestNewID > 0 ? lst.GetItemByID(tree.RequestNewID) : null;
                tree.RequestNewWindow = false;
                tree.RequestNewURL = string.Empty;
                tree.RequestNewID = -1;
                OpenURL(url, (item != null && item.ID > 0) ? CopyDocItem(item, HTMLDoc.HTMLDocsTypes.Browser) : null);
            }
            if (tree.SetCurrentElement) { tree.SetCurrentElement = false; m_CurrentWindow = tree; }
            if (tree.DeleteNode)
            {
                tree.DeleteNode = false;
                int id = tree.DeleteNodeID > 0 ? tree.DeleteNodeID : lst.GetItemByElement(lst.GetElementbyURL(tree.DeleteNodePath), false).ID;
                lst.RemoveItemByID(id);
                SaveList(tree.BrowserType);
                UpdateTrees(tree.BrowserType);
            }
            if (tree.UpdateTreeView) { tree.UpdateTreeView = false; FillTree(tree); }
            // Docked as a separate window, the tree goes inside this window; undocked it is a window of its own again
            if (m_AppMode == mpCommon.AppMode.Windows && !tree.IsMdiChild && tree.TopLevel == (tree.Dock != DockStyle.None))
            {
                tree.Hide();
                if (tree.TopLevel)
                {
                    tree.TopLevel = false;
                    Controls.Add(tree);
                    tree.BringToFront();
                }
                else
                {
                    Controls.Remove(tree);
                    tree.TopLevel = true;
                    // Mono keeps a removed form's window under a hidden parent; a new handle makes it a window of its own
                    typeof(Control).GetMethod("RecreateHandle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree, null);
                }
                tree.Show();
            }
            if (tree.UpdateHTMLDocToDAT) { tree.UpdateHTMLDocToDAT = false; UpdateHTMLDocToDAT(tree.HTMLDocItem); }
            if (tree.AddProperty) { tree.AddProperty = false; AddAProperty(tree.Aproperty); }
            if (tree.ConvertToTabs) { tree.ConvertToTabs = false; SetAppMode(mpCommon.AppMode.Tabs); }
            if (tree.DeleteALLButThisOne) { tree.DeleteALLButThisOne = false; CloseALLButThisOne(tree); }
            if (tree.DeleteThisOne) { tree.DeleteThisOne = false; CloseWindow(tree); }
        }

        #endregion

        #region Preferences

        /// <summary>
        /// The settings file opened in the program's own editor; when it is saved the settings are read again
        /// </summary>
        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveSettings();
            if (m_PreferencesWindow == null) m_PreferencesWindow = OpenEditor(m_SettingsFile, false);
            else FocusWindow(m_PreferencesWindow);
        }

        /// <summary>
        /// Reads the settings again, applies them here and sends UpdateFormImages to the open windows
        /// </summary>
        public void ReadPreferences()
        {
            LoadSettings();
            ApplySettings();
            SetAppMode(GetAppModeSetting());
            foreach (Form child in m_Windows)
            {
                if (child is TemplateBrowserOnly) ((TemplateBrowserOnly)child).UpdateFormImages = true;
                else if (child is TemplateTextBoxOnly) ((TemplateTextBoxOnly)child).UpdateFormImages = true;
                else ((TemplateTreeBrowserForm)child).UpdateFormImages = true;
            }
        }

        #endregion

        #region Menu

        private TemplateBrowserOnly CurrentBrowser
        {
            get { return m_CurrentWindow as TemplateBrowserOnly; }
        }

        private void newBrowserWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenBrowserWindow(GetSetting("HomePage"), null);
        }

        private void openTextFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenEditor(string.Empty, false);
        }

        private void dayNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenEditor(string.Empty, true);
        }

        private void historyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenTree((HTMLDoc.HTMLDocsTypes)((ToolStripMenuItem)sender).Tag);
        }

        private void saveConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveConfiguration();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void speakPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentBrowser != null) CurrentBrowser.SpeakText = true;
        }

        private void stopSpeakingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form child in m_Windows)
            {
                if (child is TemplateBrowserOnly) ((TemplateBrowserOnly)child).ByServerStopSpeaking = true;
                else if (child is TemplateTextBoxOnly) ((TemplateTextBoxOnly)child).ByServerStopSpeaking = true;
            }
        }

        /// <summary>
        /// Gives the current browser window its own right-click menu back
        /// </summary>
        private void resetMenusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentBrowser == null) return;
            CurrentBrowser.UpdateContextMenuChange = false;
            CurrentBrowser.UpdateContextMenuChange = true;
        }

        private void addClipboardToPronunciationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText()) AddToPronounce(Clipboard.GetText());
        }

        private void selectingTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CurrentBrowser != null) CurrentBrowser.GetTagInstructions();
        }

        /// <summary>
        /// Enter in the address bar navigates the current browser window, or opens one
        /// </summary>
        private void addressToolStripTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) goToolStripButton_Click(sender, e);
        }

        private void goToolStripButton_Click(object sender, EventArgs e)
        {
            string url = addressToolStripTextBox.Text.Trim();
            if (CurrentBrowser != null && gen.IsValidURL(url))
            {
                CurrentBrowser.HTMLDocItem.URL = url;
                CurrentBrowser.webBrowser.Navigate(url);
            }
            else
                OpenURL(url, null);
        }

        #endregion

        #region clsWebContent

        /// <summary>
        /// Fetches the quick instructions that the setting QuickInstructions points at (an address
        /// or a file) and gives them as text
        /// </summary>
        public class clsWebContent
        {
            private obmeNo.GenericLib gen = new obmeNo.GenericLib();
            private string m_Content = string.Empty;

            public string Content
            {
                get { return m_Content; }
            }

            public void GetContent()
            {
                m_Content = string.Empty;
                try
                {
                    string address = m_CurrentAppProperties.GetItemValueByCategoryName("Application", "QuickInstructions");
                    string page;
                    using (WebClient client = new WebClient())
                    {
                        page = client.DownloadString(address);
                    }
                    m_Content = HTMLEditor.GetTextOnly(page);
                }
                catch (Exception ex)
                {
                    gen.SetErrors(ex, "GetContent", false);
                }
            }
        }

        #endregion
    }
}
