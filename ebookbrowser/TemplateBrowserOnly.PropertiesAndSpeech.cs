/*
 * Partial class of the browser form holding its state fields, its public properties, its start-up
 * and its page-reading logic. Several property setters act as commands: setting them runs an
 * action, such as repainting the background, speaking the page, applying reading tags or stopping
 * speech. Initialize reads AppProperties, HTMLDocItem and NavigateTo, so callers should set those
 * first. Reading goes from GetSpeakBuffer or ReadTagExist into SpeakBuffer, then through
 * FilterText to the speech object spk, or into numbered audio-book WAV files. The shared flags
 * checked by PreOccupied gate that path.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Timers;

using mshtml;

using obmeNo;

namespace ebookbrowser {
public partial class TemplateBrowserOnly : Form 
{
    private obmeNo.GenericLib gen = new obmeNo.GenericLib();
    private obmeNo.FilesLib FIL = new obmeNo.FilesLib();
    private obmeNo.TempFiles TMP = new obmeNo.TempFiles();
    private ImageUtil imu = new ImageUtil();
    private obmeNo.NameValueCategories Links = new obmeNo.NameValueCategories();
    private obmeNo.NameValuePairs nvpFrames = new obmeNo.NameValuePairs();
    /// <summary>
    /// URLstart and URLtimeout are reset on each NavigateWeb call. The timeout starts at 30 and is
    /// then read from the URLTimeOut application setting.
    /// </summary>
    private DateTime URLstart = DateTime.Now;
    private int URLtimeout = 30;
    private clsLastMouseClick LastClick = new clsLastMouseClick();
    private MouseEvents mouseEvents = new MouseEvents();
    /// <summary>
    /// GetMultipleItemsTags in music mode replaces m_MusicTags with the found tags and appends one
    /// word offset per tag to m_MusicWordOffset.
    /// </summary>
    private System.Collections.ArrayList m_MusicTags = new System.Collections.ArrayList();
    private int LastMusicElement = -1;
    private System.Collections.ArrayList m_MusicWordOffset = new System.Collections.ArrayList();
    /// <summary>
    /// Each string in this list is replaced by a single space in FilterText before anything is
    /// spoken.
    /// </summary>
    private System.Collections.ArrayList m_DoNotSpeak = new System.Collections.ArrayList();
    private autoscroll AutoScrollFrm = new autoscroll();
    private PageProperties PagePropertiesFrm = new PageProperties();
    /// <summary>
    /// Default refresh rate, overridden in Initialize only when the page's useWindowRefreshRate
    /// setting is true.
    /// </summary>
    private int iRefreshURLRate = 600;
    private string NavToURL = "";
    private int DocLoadTime = 12;
    private int MouseX = -1;
    private int MouseY = -1;
    private string PrintFileName = string.Empty;
    private string PrintFileExtension = string.Empty;
    private string previousbody = string.Empty;
    private obmeNo.clsWMPosition wmPositionX = new obmeNo.clsWMPosition();
    private obmeNo.clsWMPosition wmPositionY = new obmeNo.clsWMPosition();
    private string WordFileName = string.Empty;
    private string PDFFileName = string.Empty;
    /// <summary>
    /// When a StartTagType or StopTagType is "link", GetSpeakBuffer resolves the tag through
    /// GetLinkSearch instead of using the raw tag text.
    /// </summary>
    private string StartTag = string.Empty;
    private string StartTagLink = string.Empty;
    private string StartTagType = string.Empty;
    private string StopTag = string.Empty;
    private string StopTagLink = string.Empty;
    private string StopTagType = string.Empty;
    /// <summary>
    /// NextPageTag and its type and reference are filled from the first server-side
    /// &lt;nextpage&gt; block when NextPageTag is still empty.
    /// </summary>
    private string NextPageTag = string.Empty;
    private int NextPageTab = -1;
    private int NextPageLocX = -1;
    private int NextPageLocY = -1;
    private int NextPageLocClicks = -1;
    private int NextPageLocDelta = -1;
    private string NextPageTagType = string.Empty;
    private string NextPageTagRef = string.Empty;
    private string PrintLinkTag = string.Empty;
    private string PrintLinkTagType = string.Empty;
    private System.Collections.ArrayList ReadTags = new System.Collections.ArrayList();
    private System.Collections.ArrayList MusicTags = new System.Collections.ArrayList();
    private string MusicTag = string.Empty;
    /// <summary>
    /// Text queued for speech or audio-book output, built by GetSpeakBuffer or by ReadTagExist.
    /// </summary>
    private string SpeakBuffer = string.Empty;
    private string StatusBarText = string.Empty;
    private bool iInit = true;
    private DateTime StartTime = DateTime.Now;
    private DateTime EndTime = DateTime.Now;
    private Double diff = 120000;
    private string RawDocument = string.Empty;
    /// <summary>
    /// Source text for GetSpeakBuffer; when it is empty, GetSpeakBuffer neither speaks nor writes a
    /// file.
    /// </summary>
    private string BodyDocument = string.Empty;
    private string lastPageURL = string.Empty;
    private string PrinterName = string.Empty;
    private CurrentWindows m_lastWin = new CurrentWindows();
    private CurrentWindows m_tranWin = new CurrentWindows();
    private SingleTimer singleTimer = new SingleTimer();
    private CurrentWindows m_curWin = new CurrentWindows();
    public CurrentWindows CurWin
    {
        get { return m_curWin; }
        set { m_curWin = value; }
    }
    /// <summary>
    /// Setting true repaints the background image. The stored flag is then forced back to false, so
    /// reading it right after any set gives false.
    /// </summary>
    public bool UpdateFormImages
    {
        get { return m_UpdateFormImages; }
        set { 
          m_UpdateFormImages = value;
          if (value)
            PutBackGroundImage();
          m_UpdateFormImages = false;
        }
    }
    public bool MakeHomePage
    {
      get { return m_MakeHomePage; }
      set { m_MakeHomePage = value; }
    }
    public bool GetFocus
    {
      get { return m_GetFocus; }
      set { m_GetFocus = value; }
    }
    private obmeNo.NameValueCategory m_Aproperty = new obmeNo.NameValueCategory();
    public obmeNo.NameValueCategory Aproperty
    {
        get { return m_Aproperty; }
        set { m_Aproperty = value; }
    }
    public bool AddProperty
    {
        get { return m_AddProperty; }
        set { m_AddProperty = value; }
    }
    private string m_AddToPronounce = string.Empty;
    public string AddToPronounce
    {
        get { return m_AddToPronounce; }
        set { m_AddToPronounce = value; }
    }
    private obmeNo.NameValueCategories m_Pronounce = new obmeNo.NameValueCategories();
    public obmeNo.NameValueCategories Pronounce
    {
        get { return m_Pronounce; }
        set { m_Pronounce = value; }
    }
    private obmeNo.NameValueCategories m_BadWords = new obmeNo.NameValueCategories();
    public obmeNo.NameValueCategories BadWords
    {
        get { return m_BadWords; }
        set { m_BadWords = value; }
    }
    public bool ConvertToTabs
    {
      get { return m_ConvertToTabs; }
      set { m_ConvertToTabs = value; }
    }
    public bool DeleteALLButThisOne
    {
      get { return m_DeleteALLButThisOne; }
      set { m_DeleteALLButThisOne = value; }
    }
    public bool DeleteThisOne
    {
      get { return m_DeleteThisOne; }
      set { m_DeleteThisOne = value; }
    }
    public bool SetCurrentElement
    {
      get { return m_SetCurrentElement; }
      set { m_SetCurrentElement = value; }
    }
    string m_StatusBarText = string.Empty;
    /// <summary>
    /// UpdateContextMenu runs only when the value actually changes; setting the same value again
    /// does nothing.
    /// </summary>
    public bool UpdateContextMenuChange
    {
        get { return m_updateContextMenuChange; }
        set { 
            if (value != m_updateContextMenuChange) {
                m_updateContextMenuChange = value;
                UpdateContextMenu(m_updateContextMenuChange);
            }
        }
    }
    string m_TextToSpeak = string.Empty;
    SpeakIt spk = new SpeakIt();
    public SpeakIt Spk
    {
        get { return spk; }
        set { spk = value; }
    }
    obmeNo.NameValueCategories m_AppProperties = new obmeNo.NameValueCategories();
    public obmeNo.NameValueCategories AppProperties
    {
        get { return m_AppProperties; }
        set { m_AppProperties = value; }
    }
    public bool UseReadingTags
    {
        get { return m_useReadingTags; }
        set { m_useReadingTags = value; }
    }
    /// <summary>
    /// Any assignment also raises AskReadingTagsBack, which signals that an answer to the
    /// reading-tags question has arrived.
    /// </summary>
    public bool CbAskReadingTags
    {
        get { return m_cbAskReadingTags; }
        set { 
            m_cbAskReadingTags = value;
            m_AskReadingTagsBack = true;
        }
    }
    public bool AskReadingTagsBack
    {
        get { return m_AskReadingTagsBack; }
        set { m_AskReadingTagsBack = value; }
    }
    SearchReadingTagState m_SearchReadingTag = SearchReadingTagState.Done;
    public SearchReadingTagState SearchReadingTag
    {
        get { return m_SearchReadingTag; }
        set { m_SearchReadingTag = value; }
    }
    obmeNo.NameValueCategories m_newReadingTags = new obmeNo.NameValueCategories();
    /// <summary>
    /// Assigning new reading tags marks the tag search Done and applies them at once through
    /// ApplyReadingTags.
    /// </summary>
    public obmeNo.NameValueCategories NewReadingTags
    {
        get { return m_newReadingTags; }
        set {
            m_newReadingTags = value;
            m_SearchReadingTag = SearchReadingTagState.Done;
            ApplyReadingTags();
        }
    }
    private HTMLDoc.HTMLDocsTypes m_AddToHTMLDocs = HTMLDoc.HTMLDocsTypes.undefined;
    public HTMLDoc.HTMLDocsTypes AddToHTMLDocs
    {
        get { return m_AddToHTMLDocs; }
        set { m_AddToHTMLDocs = value; }
    }
    /// <summary>
    /// Setting true clears the flag first and then reads the whole page through
    /// GetSpeakBuffer(true), which stops current speech. The getter therefore stays false after the
    /// call.
    /// </summary>
    public bool SpeakText
    {
        get { return m_SpeakText; }
        set {
            m_SpeakText = value;
            if (m_SpeakText) {
                m_SpeakText = false;
                GetSpeakBuffer(true);
            }
        }
    }
    public string TextToSpeak
    {
        get { return m_TextToSpeak; }
        set { m_TextToSpeak = value; }
    }
    HTMLDoc m_HTMLDocItem = new HTMLDoc();
    /// <summary>
    /// Assigning a new document item also runs UpdateHTMLDoc.
    /// </summary>
    public HTMLDoc HTMLDocItem
    {
        get { return m_HTMLDocItem; }
        set { 
            m_HTMLDocItem = value;
            UpdateHTMLDoc();
        }
    }
    HTMLDoc.HTMLDocsTypes m_BrowserType = HTMLDoc.HTMLDocsTypes.Browser;
    public HTMLDoc.HTMLDocsTypes BrowserType
    {
        get { return m_BrowserType; }
        set { m_BrowserType = value; }
    }
    int m_ID = -1;
    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }
    string m_NavigateTo = string.Empty;
    /// <summary>
    /// The getter returns the browser's current Url, not the stored value. The setter only stores
    /// the target, which Initialize navigates to if it is a valid URL.
    /// </summary>
    public string NavigateTo
    {
        get { return webBrowser1.Url.ToString(); }
        set { 
            m_NavigateTo = value; 
        }
    }
    public WebBrowser webBrowser
    {
        get { return webBrowser1; }
    }
    public bool DocumentIsComplete
    {
        get { return m_DocumentIsComplete; }
        set { m_DocumentIsComplete = value; }
    }
    public GroupBox ttbGroupBox
    {
        get { return groupBox1; }
    }
     public bool RequestNewWindow
     {
         get { return m_RequestNewWindow; }
         set { m_RequestNewWindow = value; }
     }
     string m_RequestNewURL = string.Empty;
     public string RequestNewURL
     {
         get { return m_RequestNewURL; }
         set { m_RequestNewURL = value; }
     }
     public bool UpdateHTMLDocToDAT
     {
         get { return m_UpdateHTMLDocToDAT; }
         set { m_UpdateHTMLDocToDAT = value; }
     }
     public bool AddToHistory
     {
         get { return m_AddToHistory; }
         set { m_AddToHistory = value; }
     }
    /// <summary>
    /// The getter reports whether speech is running or paused. Setting true stops speech and resets
    /// the flag; setting false does nothing.
    /// </summary>
    public bool ByServerStopSpeaking
    {
      get { return spk.IsSpeaking || spk.IsPaused; }
      set { 
          m_StopSpeaking = value;
          if (m_StopSpeaking) {
              spk.StopSpeaking();
              m_StopSpeaking = false;
          }
      }
    }
    /// <summary>
    /// Base path for audio-book output; each page becomes a WAV file whose name has a five-digit
    /// counter appended.
    /// </summary>
    string AUDIOBookFileName = string.Empty;
    int NextPageNode = -1;
    obmeNo.NameValueCategories NextPageChoices = new obmeNo.NameValueCategories();
    int PrintPageNode = -1;
    obmeNo.NameValueCategories PrintPageChoices = new obmeNo.NameValueCategories();
    public TemplateBrowserOnly()
    {
        InitializeComponent();
        gen.CallingClassName = "TemplateBrowserOnly";
    }
    /// <summary>
    /// Reads settings from m_AppProperties and m_HTMLDocItem.Properties, so both must be filled
    /// before the call. Error-log settings are copied into the helpers, speech and menus are set
    /// up, timer1 is started and the stored NavigateTo target is opened.
    /// </summary>
    public void Initialize() 
    {
        webBrowser1.AccessibleName = "eBook Browser [" + m_AppProperties.GetItemValueByCategoryName("Application", "AppName") + "], " + m_AppProperties.GetItemValueByCategoryName("Application", "AppVersion");
        nvpFrames.useUniqueNames = true;
        AppProcess = Process.GetCurrentProcess();

        // Each timer is enabled and then stopped at once, so it exists in an idle state; only
        // timer1 is started again, at the end of this method.
        timer1.Enabled = true; timer1.Stop();
        timer2.Enabled = true; timer2.Stop();
        wTimer.Enabled = true; wTimer.Stop();
        docTimer.Enabled = true; docTimer.Stop();

        // The same error-log file and throw flag are passed to gen, FIL and spk so that all of
        // them report errors the same way.
        bool bThrowExceptions = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "ThrowExceptions"));
        string ErrorLog = m_AppProperties.GetItemValueByCategoryName("Application", "ErrorLog");
        bool locked = gen.CBool(m_HTMLDocItem.Properties.GetItemValueByCategoryName("Window", "IsLocked"));
        LockBrowserWindow(locked, true);
        gen.ErrorLogFile = ErrorLog;
        gen.ThrowExceptions = bThrowExceptions;
        FIL.ErrorLogFile = ErrorLog;
        spk.ErrorLog = ErrorLog;
        spk.ThrowExceptions = bThrowExceptions;
        PutBackGroundImage();
        spk.Initialize();
        toolStripMenuItem10.Checked = spk.IsPaused;
        SetupWMPosition();
        thesePagesUseAJAXToolStripMenuItem.Checked = gen.CBool(m_HTMLDocItem.Properties.GetItemValueByCategoryName("Pages", "AjaxAware")) ||
            gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "AjaxAware"));
        bool bWindowRefreshRate = gen.CBool(m_HTMLDocItem.Properties.GetItemValueByCategoryName("Pages", "useWindowRefreshRate"));
        if (bWindowRefreshRate) 
        {
            // The page's WindowRefreshRate is parsed, with the current iRefreshURLRate (600 by
            // default) given as the fallback value.
            iRefreshURLRate = gen.GetDefaultValue(gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("Pages", "WindowRefreshRate")), iRefreshURLRate);
            toolStripMenuItem34.Checked = bWindowRefreshRate;
            bRefreshURL = bWindowRefreshRate;
        }
        PutStatus();
        PagePropertiesFrm.HTMLDocItem = m_HTMLDocItem;
        PagePropertiesFrm.Hide();
        PagePropertiesFrm.Visible = false;
        PagePropertiesFrm.IsActive = false;
        bAutoScroll = gen.CBool(m_HTMLDocItem.Properties.GetItemValueByCategoryName("Reading", "AutoScrollFrm"));
        toolStripStatusLabel5.Visible = true;
        toolStripStatusLabel6.Visible = true;
        webBrowser1.ContextMenuStrip = contextMenuStrip1;
        webBrowser1.AllowWebBrowserDrop = true;
        GetReferencesMenus();
        bool bDisplayBrowserErrors = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "DisplayBrowserErrors"));
        // The setting is inverted: showing browser errors means not suppressing script errors.
        webBrowser1.ScriptErrorsSuppressed = !bDisplayBrowserErrors;

        displayBrowserErrorsToolStripMenuItem.Checked = bDisplayBrowserErrors;
        bool bDisplayBrowserStatusbar = gen.CBool(
                        m_AppProperties.GetItemValueByCategoryName("Application", "DisplayBrowserStatusbar"));
        ToggleStatusBar(bDisplayBrowserStatusbar);
        statusSpeak.Enabled = true;
        statusSpeak.Visible = true;

        // Subscribed here rather than in the constructor, so calling Initialize more than once
        // adds the handler again.
        contextMenuStrip1.Opened += new System.EventHandler(contextMenuStrip1_Opened);
        timer1.Start();

        if (gen.IsValidURL(m_NavigateTo))
            NavigateWeb(m_NavigateTo);
    }
    #region web_methods
    private void NavigateWeb(string URL) 
    {
        NavigateWeb(URL, false);
    }
    /// <summary>
    /// An invalid URL is ignored without a message. For a valid one, the start time and timeout are
    /// reset just before Navigate, and exceptions go to gen.SetErrors instead of propagating.
    /// </summary>
    private void NavigateWeb(string URL, bool newWindow) 
    {
        try {
            if (gen.IsValidURL(URL)) {
                URLstart = DateTime.Now;
                URLtimeout = gen.GetDefaultValue(gen.GetNumber(m_AppProperties.GetItemValueByCategoryName("Application", "URLTimeOut")), 30);
                webBrowser1.Navigate(URL, newWindow);
            }
        } catch (Exception ex) {
            gen.SetErrors(ex, "NavigateWeb", false);
        }
    }
    #endregion
    #region control_methods
    /// <summary>
    /// Records where the menu opened as a synthetic single left click in screen coordinates
    /// (Control.MousePosition), so later menu actions can tell which point of the page was
    /// targeted.
    /// </summary>
    private void contextMenuStrip1_Opened(object sender, EventArgs e) 
    {
        try {
            LastClick.ResetEvents();
            Point p = Control.MousePosition;
            LastClick.MouseEvents = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
        } catch (Exception ex) {
            gen.SetErrors(ex, "", false);
        }
    }
    #endregion

    // Get Selected text in html document
    // http://support.microsoft.com/?scid=kb%3Ben-us%3B311886&x=11&y=19
    #region speak_methods
    private bool ReadSelectedText() 
    {
        bool bError = false;
        try {
            string cSelectedText = GetSelectedText(); // gets the selected text.
            if (!gen.IsEmpty(cSelectedText)) {
                PutStatus("Reading Selected Text");
                spk.SpeakPuncuation = gen.CBool(m_AppProperties.GetItemObjectValueByCategoryName("Application", "SpeakPunctuation"));
                SpeakTheText(cSelectedText);
            }
        } catch (Exception ex) {
            gen.SetErrors(ex, "ReadSelectedText", false);
        }
        return bError;
    }
    /// <summary>
    /// Reads the selection through the MSHTML document's selection text range, keeps only keyboard
    /// characters, and returns an empty string when there is no selection or on error.
    /// </summary>
    private string GetSelectedText() 
    {
        string retVar = string.Empty;
        try {
            IHTMLDocument2 dom = (IHTMLDocument2)webBrowser1.Document.DomDocument;

            if (!gen.IsEmpty(dom)) {
                IHTMLSelectionObject currentSelection = dom.selection;
                if (!gen.IsEmpty(currentSelection)) {
                    IHTMLTxtRange range = (IHTMLTxtRange)currentSelection.createRange();
                    String selectedText = gen.KeyboardCharsONLY(range.text);
                    if (!gen.IsEmpty(selectedText))
                        retVar = selectedText;
                }
            }
        } catch (Exception ex) {
            gen.SetErrors(ex, "GetSelectedText", false);
        }
        return retVar;
    }
    /// <summary>
    /// SetupSpk runs before filtering and speaking. Speech errors are logged and then reset, so the
    /// next call does not report them again.
    /// </summary>
    private void SpeakTheText(string cText) 
    {
        try {
            if (!gen.IsEmpty(cText))
            {
                PutStatus("Reading the page");
                SetupSpk();
                cText = FilterText(cText);
                spk.SpeakText(cText);

                if (spk.HasError) {
                    gen.SetErrors(new Exception(spk.ErrorMessage), "SpeakTheText");
                    spk.ResetErrors();
                }

            }
        } catch (Exception ex) {
            gen.SetErrors(ex, "SpeakTheText");
        }
    }
    /// <summary>
    /// Entries are applied in list order to the already replaced text. For example, with "Advert"
    /// listed, "Buy Advert now" becomes "Buy   now", where the word turns into one extra space
    /// between the existing ones.
    /// </summary>
    private string FilterText(string fValue) 
    {
        string retVar = fValue;
        try {
            if (!gen.IsEmpty(retVar) && m_DoNotSpeak.Count > 0) {
                foreach (string ns in m_DoNotSpeak) {
                    if (retVar.IndexOf(ns) > -1) {
                        retVar = retVar.Replace(ns, " ");
                    }
                }
            }
        } catch (System.Exception ex) {
            gen.SetErrors(ex, "FilterText", false);
        }
        return retVar;
    }
    /// <summary>
    /// Scans the body's outer HTML, markup included, for server-side tags.
    /// </summary>
    private bool ReadTagExist() 
    {
        return ReadTagExist(webBrowser1.Document.Body.OuterHtml);
    }
    /// <summary>
    /// Acts only when ReadServerSideReadTags is on. Without a configured StartTag and StopTag, it
    /// joins all &lt;read&gt; blocks, collects music tags from them and speaks the result. It then
    /// takes the first &lt;nextpage&gt; block as the next-page link. The returned value is never
    /// set to true.
    /// </summary>
    private bool ReadTagExist(string rDocument) 
    {
        bool retVar = false;
        string cBody = rDocument;
        try {
            bool bServerSideReadTags = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "ReadServerSideReadTags"));
            if (bServerSideReadTags) {
                if (gen.IsEmpty(StartTag) && gen.IsEmpty(StopTag)) {
                    bool bFoundReadTags = false;
                    System.Collections.ArrayList ReadTags = GetMultipleItemsTags(rDocument, "<read>", "</read>");
                    if (ReadTags.Count > 0) {
                        SpeakBuffer = string.Empty;
                        // Blocks are joined with one space, so blocks "A" and "B" give "A B".
                        for (int i = 0; i < ReadTags.Count; i++) {
                            if (i > 0) SpeakBuffer += (" " + ReadTags[i].ToString());
                            else SpeakBuffer += ReadTags[i].ToString();
                        }
                        if (!gen.IsEmpty(SpeakBuffer)) {
                            ProcessMusicTags(SpeakBuffer);
                            bFoundReadTags = true;
                            // Leftover markup is rendered through a temporary page, so that only
                            // its text is spoken.
                            if (gen.ExistIn(SpeakBuffer, "<") && gen.ExistIn(SpeakBuffer, ">")) {
                                SpeakBuffer = GetPseudoWebDoc(SpeakBuffer);
                            }
                            SpeakTheText(SpeakBuffer);
                        }
                    }
                  // With no read blocks, music tags are looked for in the whole document instead.
                  if (!bFoundReadTags)
                    ProcessMusicTags(rDocument);
                }

                // Setting m_useReadingTags here makes later GetSpeakBuffer calls use reading tags
                // by default.
                if (gen.ExistIn(cBody, "<nextpage>") && gen.ExistIn(cBody, "</nextpage>") && gen.IsEmpty(NextPageTag)) {
                    System.Collections.ArrayList getPageBreaks = GetMultipleItemsTags(cBody, "<nextpage>", "</nextpage>");
                    if (getPageBreaks.Count > 0) {
                        NextPageTag = getPageBreaks[0].ToString();
                        NextPageTagType = "link";
                        NextPageTagRef = "serverside";
                        m_useReadingTags = true;
                    }
                }
            }

        } catch (Exception ex) {
            gen.SetErrors(ex, "ReadTagExist", false);
        }
        return retVar;
    }
    /// <summary>
    /// Runs only when ReadServerSideMusicTags is on and both &lt;music&gt; and &lt;/music&gt;
    /// appear. It then replaces m_MusicTags with the blocks found.
    /// </summary>
    private void ProcessMusicTags(string content) 
    {
        try
        {
            if (!gen.IsEmpty(content)) 
            {
                bool bServerSideMusicTags = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "ReadServerSideMusicTags"));
                if (bServerSideMusicTags) 
                {
                    if (gen.ExistIn(content, "<music>") && gen.ExistIn(content, "</music>")) 
                    {
                        m_MusicTags = GetMultipleItemsTags(content, "<music>", "</music>", GetMultipleItemsTagsTypes.ForMusicTags);
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            gen.SetErrors(ex, "ProcessMusicTags", false);
        }
    }
    private System.Collections.ArrayList GetMultipleItemsTags(string Source, string beginTag, string endTag) 
    {
        return GetMultipleItemsTags(Source, beginTag, endTag, GetMultipleItemsTagsTypes.ForReadTags);
    }
    /// <summary>
    /// Searches a lowercased copy of the trimmed source, so tags match in any case only when passed
    /// in lowercase, as every caller here does. Each match, from begin tag to end tag, is passed to
    /// GetPageText, and the next search starts just after the end tag. For example,
    /// "&lt;read&gt;Hi&lt;/read&gt; x &lt;read&gt;Yo&lt;/read&gt;" gives a first slice at 0..15,
    /// and the next search finds its begin tag at 18.
    /// </summary>
    private System.Collections.ArrayList GetMultipleItemsTags(string Source, string beginTag, string endTag, GetMultipleItemsTagsTypes gType) 
    {
        System.Collections.ArrayList retVarAL = new System.Collections.ArrayList();
        try {
            string cSource = Source.Trim();

            if (!gen.IsEmpty(cSource) && !gen.IsEmpty(beginTag) && !gen.IsEmpty(endTag)) {

                int iFindStart = -1;
                int iFindEnd = cSource.Length;
                int iNextStart = -1;
                int iNextEnd = 0;
                do {
                    iFindStart = cSource.ToLower().IndexOf(beginTag, iNextEnd);
                    if (iFindStart >= 0) {
                        iFindEnd = cSource.ToLower().IndexOf(endTag, iFindStart + beginTag.Length);
                        iNextEnd = iFindEnd + endTag.Length;
                        retVarAL.Add(GetPageText(cSource.Substring(iFindStart, iNextEnd - iFindStart), beginTag, endTag, false));
                        iNextStart = iNextEnd + 1;
                        if (gType == GetMultipleItemsTagsTypes.ForMusicTags) {
                            // For music tags, records gen.GetWordCount of the source up to where
                            // the closing tag starts, giving the tag's word position in the text.
                            m_MusicWordOffset.Add(gen.GetWordCount(cSource, iFindEnd, " "));
                        }
                    }
                } while (iNextStart > -1 && iNextStart < Source.Length && (iFindStart >= 0));
            }
        } catch (Exception ex) {
            gen.SetErrors(ex, "GetMultipleItemsTags", false);
        }
        return retVarAL;
    }
    /// <summary>
    /// Writes the buffer to a temporary .htm file and loads it through BrowserWS. It pumps messages
    /// until BrowserWS reports done or an error, takes InnerResults, then deletes the file. On an
    /// exception it returns the trimmed input.
    /// </summary>
    private string GetPseudoWebDoc(string SpeakBuffer) 
    {
        string retVar = SpeakBuffer.Trim();
        try {
            cpDone = false;

            string cDoc = "<html><head></head><body>" + retVar + "</body></html>";
            string cFile = TMP.WriteTempFile("", "htm", retVar);
            if (FIL.FileExist(cFile)) {
                using (BrowserWS cp = new BrowserWS()) {
                    cp.ResetErrors();
                    cp.URL = "file:///" + cFile;
                    cp.TimeOut = 20;
                    cp.Initialize();
                    // Application.DoEvents lets timers and UI events run while waiting, and the
                    // loop ends only when cp reports done or an error.
                    do {
                        Application.DoEvents();
                    } while (!cp.haserror && !cp.IsDone);

                    retVar = cp.InnerResults;
                    if (FIL.FileExist(cFile))
                        FIL.DeleteFile(cFile);
                }

            }
        } catch (Exception ex) {
            gen.SetErrors(ex, "GetPseudoWebDoc", false);
        }
        return retVar;
    }
    /// <summary>
    /// Marks the helper page load as finished by setting cpDone.
    /// </summary>
    private void cp_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) 
    {
        cpDone = true;
    }
    /// <summary>
    /// Keeps the button's visibility and its mirror flag in step.
    /// </summary>
    private void SetPauseButtonOnOff(bool OnOff) 
    {
        btnPAUSE.Visible = OnOff;
        btnPAUSEVisible = OnOff;
    }
    private void SetESCAPEButtonOnOff(bool OnOff) 
    {
        btnESCAPE.Visible = OnOff;
        btnESCAPEVisible = OnOff;
    }

    private bool PreOccupied() 
    {
        return PreOccupied(false);
    }
    /// <summary>
    /// True while another action (a next-page lookup, navigation, a hard stop, printing or a spoken
    /// message) is running. includeSpeakVars also counts speaking, paused or writing to a file as
    /// busy.
    /// </summary>
    private bool PreOccupied(bool includeSpeakVars) 
    {
        bool retVar = (
          bGettingNextPageLink ||
          bIsNavigating ||
          AbsoluteSTOP ||
          bAmPrinting ||
          bSpeakingMessage);
        if (includeSpeakVars) {
            retVar = (retVar || (spk.IsPaused || spk.IsSpeaking || spk.IsWritingFile));
        }
        return retVar;
    }
    private void GetSpeakBuffer() 
    {
        GetSpeakBuffer(false, m_useReadingTags, true);
    }
    private void GetSpeakBuffer(bool bReadPage) 
    {
        GetSpeakBuffer(bReadPage, m_useReadingTags, true);
    }
    private void GetSpeakBuffer(bool bReadPage, bool withReadingTags)  // use to trigger speak from client side
    {
        GetSpeakBuffer(bReadPage, withReadingTags, true);
    }
    /// <summary>
    /// Without includeSpeakVars, PreOccupied lets this run during speech. When ResetSpeakBuffer is
    /// false, the existing SpeakBuffer, such as one set by ReadTagExist, is kept and used as it is.
    /// </summary>
    private void GetSpeakBuffer(bool bReadPage, bool withReadingTags, bool ResetSpeakBuffer) // use to trigger speak from client side
    {
        try {
            bActionTaken = false;
            if (PreOccupied()) return;
            if (spk.IsSpeaking || spk.IsPaused) {
                if (bReadPage)
                    spk.StopSpeaking();
            }
            // Resetting clears the buffer before refilling it from BodyDocument.
            if (ResetSpeakBuffer)
                SpeakBuffer = string.Empty;
            if (!gen.IsEmpty(BodyDocument))
            {  // look for tags in the read buffer
                if (ResetSpeakBuffer) {
                    SpeakBuffer = BodyDocument;
                    if (!gen.IsEmpty(SpeakBuffer))
                    {
                        string cStatus = "Reading Entire Page or Selected Text";
                        PutStatus(cStatus);
                        if (withReadingTags) // determine speakbuffer
                        {
                            cStatus = "Reading Page using Reading tags";
                            PutStatus(cStatus);
                            // Reading tags are looked up only when either bound is missing.
                            // Link-type bounds go through GetLinkSearch, and the raw tag is the
                            // fallback.
                            if (gen.IsEmpty(StartTag) || gen.IsEmpty(StopTag)) {
                                GetReadingTags();
                            }
                            string start = StartTag;
                            string stop = StopTag;
                            if (gen.IsDuplicate(StartTagType, "link"))
                                start = gen.GetDefaultValue(GetLinkSearch(start, GetLinkSearchTypes.StartTag, 0), StartTag);
                            if (gen.IsDuplicate(StopTagType, "link"))
                                stop = gen.GetDefaultValue(GetLinkSearch(stop, GetLinkSearchTypes.StopTag, StopStartIndex), StopTag);
                            SpeakBuffer = GetPageText(SpeakBuffer, start, stop, false);
                        }
                    }
                } // end reset speakbuffer

                // Audio-book mode writes the buffer to the next numbered WAV file. A missing
                // folder or an empty file name sets AbsoluteSTOP, which makes PreOccupied block
                // later calls.
                if (bAUDIOBook && !gen.IsEmpty(AUDIOBookFileName)) {
                    SetPauseButtonOnOff(true);
                    SetESCAPEButtonOnOff(true);
                    PutStatus("Creating AUDIO BOOK page");
                    clsFileInfo fInfo = FIL.GetFileInfo(AUDIOBookFileName);
                    if (FIL.DirExist(fInfo.Path, false)) {
                        AUDIOBookFileINC++;
                        // Counter 7 gives "000007", whose last five characters give "_00007";
                        // "book.wav" in that folder becomes "book_00007.wav".
                        string c = "00000" + AUDIOBookFileINC.ToString();
                        c = "_" + c.Substring(c.Length - 5);
                        PutStatus("Creating AUDIO BOOK page" + c);
                        string fname = FIL.NormalizePath(fInfo.Path) + fInfo.FileName.Replace(fInfo.Extension, "") + c + ".wav";
                        SetupSpk();
                        SpeakToFile(fname);
                        bActionTaken = true;
                    } else {
                        AbsoluteSTOP = true;
                        gen.SetErrors(new Exception("No path found for Audiobooks"), "GetSpeakBuffer", false);
                        MessageBox.Show("Path to save AudioBooks not found!");
                    }
                } else if (bAUDIOBook && gen.IsEmpty(AUDIOBookFileName)) {
                    AbsoluteSTOP = true;
                    gen.SetErrors(new Exception("Audiobooks filename is empty"), "GetSpeakBuffer", false);
                    MessageBox.Show("Audiobooks filename is empty!");
                }
                // Speaks aloud on auto-speak or an explicit page read, unless in audio-book-only
                // mode. In that mode, once a file was written, it moves on through
                // GetNextPageEvent instead.
                if ((spk.AutoSpeak || bReadPage) && !bAUDIOBookONLY) {
                    SetPauseButtonOnOff(true);
                    SetESCAPEButtonOnOff(true);
                    SpeakTheText(SpeakBuffer);
                } else if ((bAUDIOBookONLY && bActionTaken)) {
                    GetNextPageEvent();
                }

            }
        } catch (Exception ex) {
            gen.SetErrors(ex, "GetSpeakBuffer");
        }
    }
    #endregion
}
}
