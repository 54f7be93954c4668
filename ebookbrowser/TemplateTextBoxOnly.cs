/*
 * Runs one window in two modes, chosen by IsCalendar: a text editor for .txt and .rtf files, or a
 * month calendar whose days carry notes that are edited on a second tab. The owner fills
 * AppProperties, IsCalendar and HTMLDocItem, and DayNotes once IsCalendar is set, then calls
 * Initialize. Initialize rearranges the designer layout and loads the file or the selected date.
 * Editing features (list numbering, speech, find and replace, printing, saving) run from the
 * context menus and the menu strip, and timer1 ticks every 250 ms to sync menu checks, auto-save
 * and renumber. Requests for the owner are raised as public flags such as RequestNewWindow,
 * DeleteThisOne, UpdateHTMLDocToDAT and UpdateDayNote, which this class only ever sets to true,
 * leaving them for the owner to read and clear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace ebookbrowser
{
    public partial class TemplateTextBoxOnly : Form
    {
        /// <summary>
        /// Helper for conversions, splitting and error reporting. Initialize points its error log
        /// and exception mode at the Application settings, and the constructor tags its reports
        /// with the form's design name.
        /// </summary>
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private obmeNo.FilesLib FIL = new obmeNo.FilesLib();
        private ImageUtil imu = new ImageUtil();
        /// <summary>
        /// Speech engine shared by read-aloud, speak-as-I-type and audio-file output. timer1 copies
        /// its pause state into the menu, and ByServerStopSpeaking reports on it and stops it.
        /// </summary>
        private SpeakIt spk = new SpeakIt();
        /// <summary>
        /// Print document used by both PrintPreviewControl and PrintFile. Each of them attaches
        /// docToPrint_PrintPage to it exactly once and resets printLineOffset before showing its
        /// dialog.
        /// </summary>
        private System.Drawing.Printing.PrintDocument docToPrint = new System.Drawing.Printing.PrintDocument();
        /// <summary>
        /// Count of text lines already printed by earlier pages of the current job.
        /// docToPrint_PrintPage advances it after each page and sets it back to 0 after the last
        /// page.
        /// </summary>
        private int printLineOffset = 0;
        private enum ReadingTags : int { StartTag = 0, StopTag, NextPageTag }
        private string StartTag = string.Empty;
        private string StopTag = string.Empty;
        private string NextPageTag = string.Empty;
        private bool m_useReadingTags = true;
        private bool m_StatusBar = true;
        private string SpeakBuffer = string.Empty;
        private System.Windows.Forms.StatusBar statusBar = new System.Windows.Forms.StatusBar();
        private obmeNo.NameValueCategories Links = new obmeNo.NameValueCategories();
        /// <summary>
        /// Set by InsertLineSeparatorChars while it sends keys, so textBox1_KeyDown lets those keys
        /// through without list numbering or speech.
        /// </summary>
        private bool IgnoreKeyInput = false;
        /// <summary>
        /// One-shot switch: when set, the next textBox1_SelectionChanged shows the file status
        /// instead of a selection count, then clears it.
        /// </summary>
        private bool bypassTextSelectionChange = false;
        private bool bypassYearChange = false;
        /// <summary>
        /// True while ShowDayCalc runs its loop, so the Date Calculator menu item and toolbar
        /// button do not start a second calculator.
        /// </summary>
        private bool DayCalcOpen = false;
        private bool wTimerDone = true;
        private int lastspeakposition = 0;
        /// <summary>
        /// Follows the Speak As I Type check. While true, typed keys gather in collectedText and
        /// are spoken on Space or Enter.
        /// </summary>
        private bool bSpeakAsIType = false;
        /// <summary>
        /// Follows the Auto-Renumbering check. While it is true, timer1 renumbers the whole list
        /// every 8000 ticks.
        /// </summary>
        private bool bAutoRenumber = false;
        private string textsubchar = "-";
        /// <summary>
        /// Ticks of timer1 since start or since the last auto-save. It drives both the auto-save
        /// and the periodic renumber.
        /// </summary>
        private int saveCount = 0;
        /// <summary>
        /// List mode: in textBox1_KeyDown, Enter starts a numbered item and Shift+Enter starts a
        /// sub-line.
        /// </summary>
        private bool bListMode = false;
        /// <summary>
        /// Set while textBox1_KeyDown sends its own keys, so those keys re-enter that handler
        /// without being processed a second time.
        /// </summary>
        private bool bEnterKeys = false;
        /// <summary>
        /// Text length and caret position saved by GetCaret, so PutCaret can shift the caret by
        /// however much the text grew or shrank in between.
        /// </summary>
        private int totalChars = 0;
        private int selStart = 0;
        private bool bAUDIOBook = false;
        private bool bAUDIOBookONLY = false;
        private int AUDIOBookFileINC = 0;
        private string AUDIOBookFileName = string.Empty;
        private enum YearChangedTypes { ChangeControlYear, UpdateCurrentDate }
        private string m_AddToPronounce = string.Empty;
        private obmeNo.NameValueCategories m_Pronounce = new obmeNo.NameValueCategories();
        private obmeNo.NameValueCategories m_Badwords = new obmeNo.NameValueCategories();
        private bool m_UpdateFormImages = false;
        private bool m_DeleteThisOne = false;
        private bool m_DeleteALLButThisOne = false;
        private bool m_ConvertToTabs = false;
        private bool m_SetCurrentElement = false;
        private obmeNo.NameValueCategory m_Aproperty = new obmeNo.NameValueCategory();
        private bool m_AddProperty = false;
        private obmeNo.NameValueCategories m_AppProperties = new obmeNo.NameValueCategories();
        private bool m_RequestNewWindow = false;
        private bool m_UpdateHTMLDocToDAT = false;
        private HTMLDoc m_HTMLDocItem = new HTMLDoc();
        private HTMLDoc.HTMLDocsTypes m_BrowserType = HTMLDoc.HTMLDocsTypes.TextBox;
        private int m_ID = -1;
        private string m_RequestNewURL = string.Empty;
        private bool m_AddToHistory = false;
        private bool m_DeleteDayNote = false;
        private string m_DayNoteDate = string.Empty;
        private string m_DayNoteData = string.Empty;
        private bool m_UpdateDayNote = false;
        private bool m_IsCalendar = false;
        /// <summary>
        /// Selected calendar day as a short date string in the current culture. Every reader turns
        /// it back into a DateTime with DateTime.Parse, so it must stay in that format; it is also
        /// the key for day notes.
        /// </summary>
        private string m_CalendarSelectedDate = DateTime.Now.ToShortDateString();
        /// <summary>
        /// Day notes, with the date string as each item's name. GetCurrentDayNote reads a note by
        /// the selected date, and GetDaysWithNotes bolds every name.
        /// </summary>
        private obmeNo.NameValueCategories m_DayNotes = new obmeNo.NameValueCategories();
        /// <summary>
        /// Path the editor reads and writes. LoadEditor sets it only for .rtf and .txt files it
        /// puts in the box, and timer1 auto-saves to it or deletes it.
        /// </summary>
        private string m_FileName = string.Empty;
        /// <summary>
        /// Set by every TextChanged and cleared when a file is loaded or written. FormClosing
        /// offers to save while it is true, and timer1 deletes an empty file only while it is
        /// false.
        /// </summary>
        private bool m_TextHasChanged = false;

        /// <summary>
        /// Selection the user asked to add to the pronunciation list (toolStripMenuItem28_Click),
        /// left here for the owner to read.
        /// </summary>
        public string AddToPronounce
        {
            get { return m_AddToPronounce; }
            set { m_AddToPronounce = value; }
        }

        /// <summary>
        /// Setting true repaints the window with the toolbar image settings from AppProperties. The
        /// field is reset inside the setter, so the property always reads back false.
        /// </summary>
        public bool UpdateFormImages
        {
            get { return m_UpdateFormImages; }
            set
            {
                m_UpdateFormImages = value;
                if (value)
                {
                    PutBackGroundImage();
                }
                m_UpdateFormImages = false;
            }
        }

        public obmeNo.NameValueCategories Pronounce
        {
            get { return m_Pronounce; }
            set { m_Pronounce = value; }
        }

        public obmeNo.NameValueCategories Badwords
        {
            get { return m_Badwords; }
            set { m_Badwords = value; }
        }

        /// <summary>
        /// DeleteThisOne, DeleteALLButThisOne and ConvertToTabs are requests to the owner raised
        /// from the window context menu. DeleteThisOne is also raised on closing and when
        /// LoadEditor gets no file name.
        /// </summary>
        public bool DeleteThisOne
        {
            get { return m_DeleteThisOne; }
            set { m_DeleteThisOne = value; }
        }

        public bool DeleteALLButThisOne
        {
            get { return m_DeleteALLButThisOne; }
            set { m_DeleteALLButThisOne = value; }
        }

        public bool ConvertToTabs
        {
            get { return m_ConvertToTabs; }
            set { m_ConvertToTabs = value; }
        }

        /// <summary>
        /// True once a document is assigned or the group box is entered, and false again when the
        /// group box is left.
        /// </summary>
        public bool SetCurrentElement
        {
            get { return m_SetCurrentElement; }
            set { m_SetCurrentElement = value; }
        }

        public obmeNo.NameValueCategory Aproperty
        {
            get { return m_Aproperty; }
            set { m_Aproperty = value; }
        }

        /// <summary>
        /// Raised, with Aproperty filled, when the font dialog picks a new font, so the owner can
        /// store that one setting.
        /// </summary>
        public bool AddProperty
        {
            get { return m_AddProperty; }
            set { m_AddProperty = value; }
        }

        public obmeNo.NameValueCategories AppProperties
        {
            get { return m_AppProperties; }
            set { m_AppProperties = value; }
        }

        /// <summary>
        /// Assigning a document also copies its ID and browser type, retitles the window and stores
        /// this window's handle in the document's properties, all through UpdateHTMLDoc.
        /// </summary>
        public HTMLDoc HTMLDocItem
        {
            get { return m_HTMLDocItem; }
            set
            {
                m_HTMLDocItem = value;
                UpdateHTMLDoc();
            }
        }

        public HTMLDoc.HTMLDocsTypes BrowserType
        {
            get { return m_BrowserType; }
            set { m_BrowserType = value; }
        }

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Raised with RequestNewURL filled when a link is clicked, help or a word lookup is asked
        /// for, or a browser-type file is opened.
        /// </summary>
        public bool RequestNewWindow
        {
            get { return m_RequestNewWindow; }
            set { m_RequestNewWindow = value; }
        }

        public string RequestNewURL
        {
            get { return m_RequestNewURL; }
            set { m_RequestNewURL = value; }
        }

        /// <summary>
        /// Raised after the window handle, a loaded file or a saved file is written into
        /// HTMLDocItem, so the owner can store the item.
        /// </summary>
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
        /// Raised after the user confirms deleting the note for DayNoteDate. The note text itself
        /// stays in the box.
        /// </summary>
        public bool DeleteDayNote
        {
            get { return m_DeleteDayNote; }
            set { m_DeleteDayNote = value; }
        }

        public string DayNoteDate
        {
            get { return m_DayNoteDate; }
            set { m_DayNoteDate = value; }
        }

        public string DayNoteData
        {
            get { return m_DayNoteData; }
            set { m_DayNoteData = value; }
        }

        /// <summary>
        /// Raised on every text change in calendar mode, with DayNoteDate holding the selected date
        /// and DayNoteData holding the whole box text.
        /// </summary>
        public bool UpdateDayNote
        {
            get { return m_UpdateDayNote; }
            set { m_UpdateDayNote = value; }
        }

        public bool IsCalendar
        {
            get { return m_IsCalendar; }
            set { m_IsCalendar = value; }
        }

        public string CalendarSelectedDate
        {
            get { return m_CalendarSelectedDate; }
            set { m_CalendarSelectedDate = value; }
        }

        /// <summary>
        /// Ignored unless IsCalendar is already true, so the owner must set IsCalendar first. An
        /// accepted list is bolded on the calendar straight away.
        /// </summary>
        public obmeNo.NameValueCategories DayNotes
        {
            get { return m_DayNotes; }
            set
            {
                if (m_IsCalendar)
                {
                    m_DayNotes = value;
                    GetDaysWithNotes();
                }
            }
        }

        /// <summary>
        /// Setting this opens the file through LoadEditor instead of storing the value. The getter
        /// changes only for a .txt or .rtf file that LoadEditor actually loads, and an empty value
        /// brings up the open dialog.
        /// </summary>
        public string FileName
        {
            get { return m_FileName; }
            set
            {
                LoadEditor(value);
            }
        }

        /// <summary>
        /// Setting swaps in another RichTextBox and makes it read-only. The handlers that
        /// InitializeComponent wired stay on the old box, and the new box is not added to any
        /// control collection here.
        /// </summary>
        public RichTextBox textBox
        {
            get { return textBox1; }
            set
            {
                textBox1 = value;
                textBox1.ReadOnly = true;
            }
        }

        public bool TextHasChanged
        {
            get { return m_TextHasChanged; }
            set { m_TextHasChanged = value; }
        }

        public GroupBox ttbGroupBox
        {
            get { return groupBox1; }
        }


        private bool m_StopSpeaking = false;
        /// <summary>
        /// Reads true while the speaker is speaking or paused. Assigning true stops it at once, and
        /// the backing field drops straight back to false.
        /// </summary>
        public bool ByServerStopSpeaking
        {
            get { return (spk.IsSpeaking || spk.IsPaused); }
            set { m_StopSpeaking = value; if (m_StopSpeaking) { spk.StopSpeaking(); m_StopSpeaking = false; } }
        }


        public TemplateTextBoxOnly()
        {
            InitializeComponent();
            // Reads the designer-set name before Initialize may rename a calendar window to
            // frmCalendar, so error reports keep the form's class name.
            gen.CallingClassName = this.Name;
        }


        /// <summary>
        /// Must run after AppProperties, IsCalendar and HTMLDocItem are set, because it reads
        /// settings, picks the layout by IsCalendar and loads HTMLDocItem's file. Any exception is
        /// handed to gen.SetErrors, and the layout stays as far as it got.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // Error settings are applied to gen, FIL and the speaker before anything else, so
                // failures further down are logged the configured way.
                bool ThrowErrors = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "ThrowExceptions"));
                string ELog = m_AppProperties.GetItemValueByCategoryName("Application", "ErrorLog");
                gen.ErrorLogFile = ELog;
                gen.ThrowExceptions = ThrowErrors;
                FIL.ErrorLogFile = ELog;
                spk.ErrorLog = ELog;
                spk.ThrowExceptions = ThrowErrors;
                // Starts the speaker's status timer, without which IsSpeaking never falls back
                // to false, as the browser window does in its Initialize.
                spk.Initialize();

                // Will not show in property tab otherwise.
                this.Controls.Remove(statusStrip1);
                // Adding the strip to groupBox1 takes it out of tabPage2, so in calendar mode one
                // status line sits under both tabs.
                groupBox1.Controls.Add(statusStrip1);
                statusStrip1.Dock = DockStyle.Bottom;

                // Calendar mode keeps the tab control: page 0 holds the month calendar and its
                // toolbar, and page 1 holds the note editor with its menu.
                if (m_IsCalendar)
                {
                    this.Tag = "Calendar";
                    this.Name = "frmCalendar";
                    // change dock to grow the whole window
                    tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                    tabControl1.Visible = true;
                    tabControl1.SelectedIndex = 0;
                    monthCalendar1.Visible = true;
                    monthCalendar1.ShowToday = false;
                    monthCalendar1.ShowTodayCircle = true;
                    // Passing false leaves m_CalendarSelectedDate as the owner set it. The year
                    // combo is still empty at this point, so PutcboYears below is what selects the
                    // year.
                    PutSelectedDate(m_CalendarSelectedDate, false);
                    GetDaysWithNotes();
                    PutcboYears();
                    this.fileToolStripMenuItem.Visible = false;
                }
                else
                {
                    // Editor mode drops the tab control and moves the text box, menu strip and
                    // status strip from tabPage2 straight into the group box.
                    monthCalendar1.Visible = false;
                    tabControl1.Visible = false;

                    // SET UP SECOND TABCONTROL PAGE ON TextEditors.

                    textBox1.Dock = DockStyle.None;
                    textBox1.Visible = false;
                    tabControl1.TabPages[1].Controls.Remove(textBox1);

                    menuStrip1.Dock = DockStyle.None;
                    menuStrip1.Visible = false;
                    tabControl1.TabPages[1].Controls.Remove(menuStrip1);

                    statusStrip1.Dock = DockStyle.None;
                    statusStrip1.Visible = false;
                    tabControl1.TabPages[1].Controls.Remove(statusStrip1);

                    // The emptied tab control is disabled and removed, so the group box shows only
                    // the three moved controls.
                    tabControl1.Enabled = false;
                    groupBox1.Controls.Remove(tabControl1);

                    // set group controls to match first tabpage formatting
                    groupBox1.Controls.Add(statusStrip1);
                    statusStrip1.Visible = true;
                    statusStrip1.Dock = DockStyle.Bottom;

                    groupBox1.Controls.Add(menuStrip1);
                    menuStrip1.Visible = true;
                    menuStrip1.Dock = DockStyle.Top;

                    groupBox1.Controls.Add(textBox1);
                    textBox1.Visible = true;
                    textBox1.Left = statusStrip1.Left;
                    textBox1.Top = menuStrip1.Top + menuStrip1.Height + 3;
                    textBox1.Width = statusStrip1.Width;
                    // The box is placed by hand between the menu and status strips and then
                    // anchored to all four sides. With the designer sizes this gives 451 - 24 - 22
                    // - 20 = 385 pixels of height.
                    textBox1.Height = groupBox1.Height - menuStrip1.Height - statusStrip1.Height - 20;
                    textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    textBox1.ContextMenuStrip = this.contextMenuStrip1;

                    // LoadEditor sets m_FileName only for a file it loads into the box, so a
                    // refused or handed-on file is never the one timer1 deletes when the box is
                    // empty. A stored item's URL carries the 'File: ' prefix, stripped as SaveFile
                    // does.
                    LoadEditor(m_HTMLDocItem.URL.Replace("File:", "").Trim());
                }

                textsubchar = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "TextSubLineCharacter"), "-");
                SetupTextBox();
                PutStatus();
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "Initialize", false);
            }
        }

        /// <summary>
        /// Fills the year list newest first. A YearBegin outside 1920-2020 becomes 1920, and a
        /// YearEnd before next year becomes next year. If begin still ends up after end, both
        /// reset to 1920 and next year.
        /// </summary>
        private void PutcboYears()
        {
            try
            {
                int YearB = gen.GetNumber(m_AppProperties.GetItemValueByCategoryName("Application", "YearBegin"));
                int YearE = gen.GetNumber(m_AppProperties.GetItemValueByCategoryName("Application", "YearEnd"));
                if (!gen.IsNumberInRange(YearB, 1920, 2020)) YearB = 1920;
                // The end year must lie between next year and DateTime.MaxValue.Year (9999), so a
                // YearEnd equal to the current year is too small and becomes next year.
                if (!gen.IsNumberInRange(YearE, DateTime.Now.Year + 1, DateTime.MaxValue.Year)) YearE = DateTime.Now.Year + 1;
                if (YearB > YearE) { YearB = 1920; YearE = DateTime.Now.Year + 1; }
                // reload
                System.Collections.ArrayList arrYear = new System.Collections.ArrayList();
                int i = 0;
                for (i = YearB; i <= YearE; i++)
                {
                    arrYear.Add(i.ToString());
                }

                arrYear.Reverse();
                for (i = 0; i < arrYear.Count; i++)
                {
                    cboYear.Items.Add(arrYear[i].ToString());
                    // Selecting the shown date's year raises cboYear_SelectedIndexChanged, which
                    // applies the combo's year to the selected date, so the date keeps its year.
                    if (gen.IsDuplicate(arrYear[i].ToString(), monthCalendar1.SelectionStart.Year.ToString()))
                        cboYear.SelectedIndex = i;
                }

            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PutcboYears", false);
            }
        }

        /// <summary>
        /// Selects the first combo item that matches the year of m_CalendarSelectedDate, raising
        /// bypassYearChange just before the selection changes. If no item matches, the selection
        /// stays as it was.
        /// </summary>
        private void PutSelectedYearToCboYear()
        {
            string eYear = DateTime.Parse(m_CalendarSelectedDate).Year.ToString();
            for (int i = 0; i < cboYear.Items.Count; i++)
            {
                if (gen.IsDuplicate(eYear, cboYear.Items[i].ToString()))
                {
                    bypassYearChange = true;
                    cboYear.SelectedIndex = i;
                    return;
                }
            }
        }

        private void SetupTextBox()
        {
            try
            {
                // get default font information
                Font textBoxFont = new Font("verdana", 12);
                string eFont = m_AppProperties.GetItemValueByCategoryName("Application", "TextBoxFont");
                float eFontSize = gen.GetDefaultValue(gen.GetNumber(m_AppProperties.GetItemValueByCategoryName("Application", "TextBoxFontSize")), 12);
                // The size setting is used only when a font name is set. An empty TextBoxFont
                // keeps Verdana 12 whatever TextBoxFontSize says.
                if (!gen.IsEmpty(eFont)) textBoxFont = new Font(eFont, eFontSize);

                textBox1.Font = textBoxFont;
                textBox1.ShortcutsEnabled = true;
                textBox1.BulletIndent = 4;
                textBox1.DetectUrls = true;
                textBox1.EnableAutoDragDrop = true;
                textBox1.SelectionBullet = false;
                textBox1.SelectionHangingIndent = 4;
                textBox1.SelectionIndent = 4;
                // Twenty tab stops 4 pixels apart, at 4, 8, … 80. SelectionTabs takes positions in
                // pixels.
                int[] arr80Tabs = new int[20];
                int i = 0;
                int j = 0;
                while (j < 20)
                {
                    i = i + 4;
                    arr80Tabs[j] = i;
                    j++;
                }
                textBox1.AcceptsTab = true;
                textBox1.SelectionTabs = arr80Tabs;
                textBox1.ShowSelectionMargin = true;
                textBox1.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "SetupTextbox");
            }
        }

        /// <summary>
        /// Captions the two tabs: page 0 with the selected year, page 1 with the selected day or
        /// "No Date Selected".
        /// </summary>
        private void UpdatePageText()
        {
            // Update the Page Text
            if (!gen.IsEmpty(monthCalendar1.SelectionStart.ToShortDateString()))
            {
                tabControl1.TabPages[0].Text = "YEAR: " + monthCalendar1.SelectionStart.Year.ToString();
            }
            else
            {
                tabControl1.TabPages[0].Text = "YEAR: " + DateTime.Now.Year.ToString();
            }
            tabControl1.TabPages[1].Text = "Day Notes For: " + gen.GetDefaultValue(m_CalendarSelectedDate, "No Date Selected");
        }

        /// <summary>
        /// Every edit is forwarded in calendar mode. Setting the text in GetCurrentDayNote also
        /// lands here, so merely showing a note raises UpdateDayNote and TextHasChanged with the
        /// text just read.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            m_TextHasChanged = true;
            if (m_IsCalendar)
            {
                m_DayNoteData = textBox1.Text;
                m_DayNoteDate = CalendarSelectedDate;
                m_UpdateDayNote = true;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
            m_SetCurrentElement = true;
        }

        private void groupBox1_Leave(object sender, EventArgs e)
        {
            m_SetCurrentElement = false;
        }

        private void selectALLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBox1.SelectAll();
            CopyTextToClipboard();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyTextToClipboard();
        }

        /// <summary>
        /// Copies only a non-empty selection; with nothing selected the clipboard keeps its old
        /// contents.
        /// </summary>
        private void CopyTextToClipboard()
        {
            string cText = textBox1.SelectedText;
            if (!gen.IsEmpty(cText)) Clipboard.SetData(DataFormats.Text, cText);
        }

        private void speakALLTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SpeakTheText(textBox1.Text);
        }

        private void speakSelectedTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SpeakTheText(textBox1.SelectedText);
        }

        /// <summary>
        /// Speaks cText with the pronunciation and bad-word lists applied when their Application
        /// settings are on. The settings are read on every call, so changes take effect at once,
        /// and empty text does nothing.
        /// </summary>
        private void SpeakTheText(string cText)
        {
            try
            {
                if (!gen.IsEmpty(cText))
                {
                    bool usePronunciation = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "usePronunciation"));
                    bool useBadwords = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "useBadwords"));

                    spk.UsePronunciation = usePronunciation;
                    if (usePronunciation) spk.Pronounce = m_Pronounce;
                    spk.UseBadwords = useBadwords;
                    if (useBadwords) spk.BadWords = m_Badwords;

                    PutStatus("Reading the page");
                    spk.SpeakText(cText);
                    // Speaker errors are moved into gen's error report and cleared on the speaker,
                    // so the next call starts clean.
                    if (spk.HasError)
                    {
                        gen.SetErrors(new Exception(spk.ErrorMessage), "SpeakTheText");
                        spk.ResetErrors();
                    }
                    PutStatus();
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "SpeakTheText");
            }
        }

        /// <summary>
        /// Toggles on the speaker's own state, not on the menu check. timer1 copies IsPaused back
        /// into the check on every tick.
        /// </summary>
        private void pauseSpeakingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (spk.IsPaused) spk.ResumeSpeaking();
            else spk.PauseSpeaking();
        }

        private void stopSpeakingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            spk.StopSpeaking();
        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPreviewControl();
        }

        private void PrintPreviewControl()
        {
            try
            {
                // save the file just to be sure
                obmeNo.clsFileInfo fInfo = FIL.GetFileInfo(m_FileName);
                // The text box is written out first. .rtf keeps its rich format; every other
                // extension is written as plain text. The page handler prints the box's plain
                // text.
                switch (fInfo.Extension.ToLower())
                {
                    case "rtf":
                        textBox1.SaveFile(m_FileName, RichTextBoxStreamType.RichText);
                        break;
                    default:
                        textBox1.SaveFile(m_FileName, RichTextBoxStreamType.PlainText);
                        break;
                }

                // prepare the print document for printing
                docToPrint.DocumentName = m_FileName;
                // Detaching before attaching keeps exactly one PrintPage handler on the shared
                // docToPrint however often preview or print is chosen. Resetting the offset makes
                // page 1 begin at the first line.
                printLineOffset = 0;
                docToPrint.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(docToPrint_PrintPage);
                docToPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(docToPrint_PrintPage);

                printPreviewDialog1.Document = docToPrint;
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PrintPreview", false);
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintFile();
        }

        /// <summary>
        /// Uses the same save and document setup as PrintPreviewControl, then shows the print
        /// dialog. Only OK prints, and it prints on the printer chosen there.
        /// </summary>
        private void PrintFile()
        {
            try
            {
                // save the file just to be sure
                obmeNo.clsFileInfo fInfo = FIL.GetFileInfo(m_FileName);
                switch (fInfo.Extension.ToLower())
                {
                    case "rtf":
                        textBox1.SaveFile(m_FileName, RichTextBoxStreamType.RichText);
                        break;
                    default:
                        textBox1.SaveFile(m_FileName, RichTextBoxStreamType.PlainText);
                        break;
                }

                // prepare the print document for printing
                docToPrint.DocumentName = m_FileName;
                printLineOffset = 0;
                docToPrint.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(docToPrint_PrintPage);
                docToPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(docToPrint_PrintPage);
                printDialog1.AllowPrintToFile = true;
                printDialog1.AllowCurrentPage = true;
                printDialog1.AllowSelection = true;
                printDialog1.AllowSomePages = true;
                printDialog1.Document = docToPrint;
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    docToPrint.PrinterSettings.PrinterName = printDialog1.PrinterSettings.PrinterName;
                    docToPrint.Print();
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PrintFile");
            }
        }

        /// <summary>
        /// Page handler for docToPrint. It reads the text box's plain text, not m_FileName, so an
        /// .rtf file prints its text and not its markup; each page skips the lines that earlier
        /// pages printed. printLineOffset carries that count from one call to the next.
        /// </summary>
        private void docToPrint_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPos = 0;
            int iLoop = 0;
            float xPos = ev.MarginBounds.Left;
            float tPos = ev.MarginBounds.Top;

            string lineOfStuff = null;

            linesPerPage = ev.MarginBounds.Height / textBox1.Font.GetHeight(ev.Graphics);
            using (StringReader sr = new StringReader(textBox1.Text))
            {
                // skip the lines already printed on earlier pages
                for (int skip = 0; skip < printLineOffset && sr.ReadLine() != null; skip++) { }
                while (iLoop < linesPerPage && (lineOfStuff = sr.ReadLine()) != null)
                {
                    yPos = tPos + (iLoop * this.textBox1.Font.GetHeight(ev.Graphics));
                    ev.Graphics.DrawString(lineOfStuff, this.textBox1.Font, Brushes.Black, xPos, yPos, new StringFormat());
                    iLoop++;
                }
            }

            // A non-null last line means the loop stopped because the page filled, so another page
            // follows, starting iLoop lines further on. A null means the text ran out, and the
            // offset is reset for the next job.
            if (lineOfStuff != null)
            {
                ev.HasMorePages = true;
                printLineOffset += iLoop;
            }
            else
            {
                ev.HasMorePages = false;
                printLineOffset = 0;
            }
        }

        /// <summary>
        /// Splits text into lines at \n and cuts any line longer than plength. The remainder is
        /// inserted right after the cut part, so the next pass cuts it again: a 200-character line
        /// with plength 80 becomes lines of 80, 80 and 40. Empty text gives an empty list.
        /// </summary>
        private ArrayList ReformatForPrintArray(string p, int plength)
        {
            ArrayList AL = new ArrayList();
            try
            {
                if (!gen.IsEmpty(p))
                {
                    // Both \n\r and \r\n become \n, so a single split handles either line ending.
                    p = p.Replace("\n\r", "\n").Replace("\r\n", "\n");
                    AL = gen.Split(p, "\n");
                    if (AL.Count > 0)
                    {
                        int x = 0;
                        string LineIn = string.Empty;

                        while (x < AL.Count)
                        {
                            LineIn = gen.GetDefaultValue(AL[x].ToString(), string.Empty);
                            if (LineIn.Length > plength)
                            {
                                AL.RemoveAt(x);
                                AL.Insert(x, LineIn.Substring(0, plength));
                                if ((x + 1) < AL.Count) AL.Insert((x + 1), LineIn.Substring(plength));
                                else AL.Add(LineIn.Substring(plength));
                            }
                            x++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "ReformatForPrintArray", false);
            }
            return AL;
        }

        private string ReformatForPrint(string p)
        {
            return ReformatForPrint(p, 80);
        }

        /// <summary>
        /// Joins the cut lines with FIL.CR. When the list is empty the input comes back unchanged,
        /// and the one-argument overload cuts at 80 characters.
        /// </summary>
        private string ReformatForPrint(string p, int plength)
        {
            string rStr = p;
            try
            {
                ArrayList AL = new ArrayList();
                AL = ReformatForPrintArray(p, plength);

                if (AL.Count > 0)
                {
                    rStr = gen.ArrayListToString(AL, FIL.CR);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "ReformatForPrint", false);
            }
            return rStr;
        }

        /// <summary>
        /// Takes the ID and browser type from the new document and titles the window with
        /// m_FileName, or with the browser type when there is no file. It then replaces any stored
        /// windowhandle property with this window's handle and asks the owner to store the item.
        /// </summary>
        private void UpdateHTMLDoc()
        {
            m_ID = m_HTMLDocItem.ID;
            m_BrowserType = m_HTMLDocItem.BrowserType;
            m_SetCurrentElement = true;

            if (!gen.IsEmpty(m_FileName)) this.Text = m_FileName.Trim();
            else this.Text = m_BrowserType.ToString();
            this.Tag = m_BrowserType.ToString();

            ArrayList AL = new ArrayList();
            obmeNo.SearchTypes eSearch = new obmeNo.SearchTypes();
            eSearch.SearchType = obmeNo.NameValueCategories.GetItemTypes.byName;
            eSearch.SearchValue = "windowhandle";
            AL.Add(eSearch);
            // Removing by name first keeps a single windowhandle entry however often a document is
            // assigned.
            m_HTMLDocItem.Properties.Remove(AL);
            m_HTMLDocItem.Properties.Add("window", "windowhandle", this.Handle.ToString());
            m_UpdateHTMLDocToDAT = true;
        }

        /// <summary>
        /// The control's Tag supplies the message, so Tag must be set: a null Tag fails here,
        /// before the emptiness check in the other overload.
        /// </summary>
        private void Balloon(Control ControlName)
        {
            string Message = ControlName.Tag.ToString().Trim();
            Balloon(Message, ControlName);
        }

        /// <summary>
        /// Shows Message as a balloon tip on ControlName; the delays are in milliseconds. Nothing
        /// is attached when either argument is empty.
        /// </summary>
        private void Balloon(string Message, Control ControlName)
        {
            toolTip1.IsBalloon = true;
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.StripAmpersands = true;
            if (!gen.IsEmpty(Message) && !gen.IsEmpty(ControlName))
            {
                toolTip1.ShowAlways = true;
                toolTip1.SetToolTip(ControlName, Message);
            }
        }

        private void sAVEThisFileASToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileAS();
        }

        /// <summary>
        /// Asks for a target name and writes the box there. Calendar windows propose a .day file in
        /// DataPath named after the selected date with '/' turned to '-'; editor windows keep the
        /// current extension, or .txt if there is none. The folder used is remembered in
        /// DayNotePath or TextFilesPath.
        /// </summary>
        private void SaveFileAS()
        {
            try
            {
                PutStatus("Save File AS");

                // Restored when the user declines an overwrite or when the plain-text write fails.
                string eOldFileName = m_FileName;
                string eDefPath = FIL.NormalizePath(m_AppProperties.GetItemValueByCategoryName("Application", "DataPath"));
                string eDayNotePath = m_AppProperties.GetItemValueByCategoryName("Application", "DayNotePath");
                string eTextFilesPath = m_AppProperties.GetItemValueByCategoryName("Application", "TextFilesPath");

                obmeNo.clsFileInfo fInfo = FIL.GetFileInfo(m_FileName);

                if (m_IsCalendar) m_FileName = eDefPath + m_CalendarSelectedDate.Replace("/", "-") + ".day";

                saveFileDialog1.FileName = m_FileName;
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                // With CheckFileExists off, a new name gets through the dialog. CreatePrompt asks
                // before a new file is made, and the overwrite question is asked by the code
                // below.
                saveFileDialog1.CreatePrompt = true;
                string eExt = string.Empty;
                if (m_IsCalendar)
                {
                    eExt = "day";
                    saveFileDialog1.DefaultExt = eExt;
                    saveFileDialog1.Filter = @"DAY File (*.day)|*.day|ALL Files (*.*)|*.*";
                    saveFileDialog1.InitialDirectory = gen.GetDefaultValue(eDayNotePath, eDefPath);
                }
                else
                {
                    eExt = gen.GetDefaultValue(fInfo.Extension, "txt");
                    saveFileDialog1.DefaultExt = eExt;
                    saveFileDialog1.Filter = "Text File (*." + eExt + ")|*." + eExt + "|ALL Files (*.*)|*.*";
                    saveFileDialog1.InitialDirectory = gen.GetDefaultValue(eTextFilesPath, eDefPath);
                }
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.Title = "Save File AS";
                saveFileDialog1.ValidateNames = false;


                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!gen.IsEmpty(saveFileDialog1.FileName))
                    {
                        m_FileName = saveFileDialog1.FileName;
                        bool SaveIt = true;
                        fInfo = FIL.GetFileInfo(m_FileName);
                        // A name without an extension gets the proposed one, so "notes" becomes
                        // "notes.txt" in an editor window with no prior extension.
                        if (gen.IsEmpty(fInfo.Extension)) m_FileName = m_FileName + "." + eExt;
                        // An existing file is deleted before writing only after the user answers
                        // Yes; No brings back the old name and skips the write.
                        if (FIL.FileExist(m_FileName))
                        {
                            SaveIt = false;
                            DialogResult msRes = MessageBox.Show("Overwrite this file?", "Overwrite File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (msRes == DialogResult.Yes)
                            {
                                FIL.DeleteFile(m_FileName);
                                SaveIt = true;
                            }
                            else
                            {
                                m_FileName = eOldFileName;
                            }
                        }
                        // ONLY saving text types for now..
                        if (SaveIt)
                        {
                            // Only .rtf keeps rich formatting. Every other extension, .day
                            // included, is written as plain text through WriteFileSR with
                            // Overwrite.
                            switch (fInfo.Extension.Trim().ToLower())
                            {
                                case "rtf": // editor only type
                                    try
                                    {
                                        m_AppProperties.Add("Application", "TextFilesPath", fInfo.Path);
                                        textBox1.SaveFile(m_FileName, System.Windows.Forms.RichTextBoxStreamType.RichText);
                                    }
                                    catch (Exception ex)
                                    {
                                        gen.SetErrors(ex, "SaveFileAS", false);
                                        MessageBox.Show("Unable to save file at this time!", "File Error");
                                    }
                                    break;
                                default:
                                    if (!(FIL.WriteFileSR(m_FileName, obmeNo.FilesLib.WriteFileTypes.Overwrite, textBox1.Text)))
                                    {
                                        m_FileName = eOldFileName;
                                        MessageBox.Show("Unable to save file at this time!", "File Error");
                                    }
                                    else
                                    {
                                        // After a good write the document takes the new file's
                                        // name, its URL becomes the bare path, and the owner is
                                        // asked to store it.
                                        m_TextHasChanged = false;
                                        m_HTMLDocItem.Name = fInfo.FileName;
                                        m_HTMLDocItem.URL = m_FileName;
                                        m_UpdateHTMLDocToDAT = true;
                                    }

                                    if (m_IsCalendar) m_AppProperties.Add("Application", "DayNotePath", fInfo.Path);
                                    else m_AppProperties.Add("Application", "TextFilesPath", fInfo.Path);
                                    break;
                            }
                        }
                    }
                    gen.MakeNothing(fInfo);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "SaveFileAS");
            }

            // Runs even after an error, so the status line always returns to its normal text after
            // the dialog.
            PutStatus();
        }

        /// <summary>
        /// Writes the box to a unique temporary file with the same extension and returns its path,
        /// or an empty string if anything fails.
        /// </summary>
        private string SaveTmpFile()
        {
            string tmpFile = string.Empty;

            try
            {
                obmeNo.clsFileInfo fInfo = FIL.GetFileInfo(m_FileName);

                obmeNo.TempFiles TMP = new obmeNo.TempFiles();
                tmpFile = TMP.GetUniqueFileName("", fInfo.Extension);

                switch (fInfo.Extension.ToLower())
                {
                    case "rtf":
                        textBox1.SaveFile(tmpFile, RichTextBoxStreamType.RichText);
                        break;
                    default:
                        textBox1.SaveFile(tmpFile, RichTextBoxStreamType.PlainText);
                        break;
                }
            }
            catch (Exception ex)
            {
                tmpFile = string.Empty;
                gen.SetErrors(ex, "SaveTmpFile", false);
            }

            return tmpFile;
        }

        /// <summary>
        /// Runs every 250 ms, since timer1 is enabled in the designer. It mirrors the speaker's
        /// pause state into the menu, counts ticks, auto-saves or deletes the file, renumbers and
        /// refreshes the status every 8000 ticks, and syncs the word-wrap and list-mode indicators.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            pauseSpeakingToolStripMenuItem.Checked = spk.IsPaused;
            saveCount = saveCount + 1;

            // every saveXcount ticks save the text
            int saveXcount = 300000;
            // 300000 ticks of 250 ms is 75000 seconds, a little under 21 hours of open time. An
            // empty box never auto-saves.
            if (saveCount >= saveXcount && !gen.IsEmpty(textBox1.Text))
            {
                PutStatus("Auto-Saving this file");
                FIL.WriteFileSR(m_FileName, obmeNo.FilesLib.WriteFileTypes.Overwrite, textBox1.Text);
                saveCount = 0;
            }
            else if (gen.IsEmpty(textBox1.Text) && !m_TextHasChanged && FIL.FileExist(m_FileName))
            {
                // An empty editor unchanged since its file was loaded or saved (so the file is blank
                // too, like the one LoadEditor creates for a new name) removes that file from disk.
                FIL.DeleteFile(m_FileName);
            }

            // every turnOffX ticks renumber the list and refresh the status
            int turnOffX = 8000;
            // 8000 ticks of 250 ms is 2000 seconds, about 33 minutes. An auto-save resets
            // saveCount to 0 in the same tick, so it also passes this test.
            if (saveCount % turnOffX == 0)
            {
                if (bAutoRenumber) CountBack(true);
                PutStatus();
            }

            // task bar check menu items to preferences
            wordWrapToolStripMenuItem.Checked = this.textBox1.WordWrap;
            // The status-strip labels show only while their modes are on; the word-wrap check
            // itself is taken from the box on the line above.
            statusWordWrap.Visible = wordWrapToolStripMenuItem.Checked;
            statusListMode.Visible = listModeToolStripMenuItem.Checked;
        }

        private void GetCurrentDayNote()
        {
            GetCurrentDayNote(false);
        }

        /// <summary>
        /// Puts the selected day's note in the editor, captions and tags page 1 with the date, and,
        /// with ShowNote, switches to that page. The lookup uses the date string as the name, so it
        /// must match the form in which the notes were stored.
        /// </summary>
        private void GetCurrentDayNote(bool ShowNote)
        {
            try
            {
                textBox1.Text = m_DayNotes.GetItemValueByName(m_CalendarSelectedDate);
                tabControl1.TabPages[1].Text = "Day Note for: " + m_CalendarSelectedDate;
                tabControl1.TabPages[1].Tag = m_CalendarSelectedDate;
                if (ShowNote) tabControl1.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetCurrentDayNote", false);
            }
        }

        /// <summary>
        /// Copies the calendar's selection into m_CalendarSelectedDate and redraws from it. Passing
        /// false avoids storing the same value a second time.
        /// </summary>
        private void SelectedDate()
        {
            try
            {
                m_CalendarSelectedDate = monthCalendar1.SelectionStart.ToShortDateString();
                PutSelectedDate(m_CalendarSelectedDate, false);
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "SelectedDate", false);
            }
        }

        private void PutSelectedDate(string selectedDate)
        {
            PutSelectedDate(selectedDate, true);
        }

        private void PutSelectedDate(string selectedDate, bool updateProperty)
        {
            PutSelectedDate(selectedDate, updateProperty, true);
        }

        /// <summary>
        /// Central date setter. It optionally stores selectedDate, moves the calendar to it,
        /// recaptions the tabs, optionally writes the year into cboYear, and refreshes the status
        /// line; updateCboYear is false only when the combo itself started the change.
        /// </summary>
        private void PutSelectedDate(string selectedDate, bool updateProperty, bool updateCboYear)
        {
            try
            {
                if (updateProperty) m_CalendarSelectedDate = selectedDate;
                // Parsing uses the current culture, matching the ToShortDateString values kept in
                // m_CalendarSelectedDate. An unparsable string is reported and leaves the calendar
                // where it was.
                monthCalendar1.SetDate(DateTime.Parse(m_CalendarSelectedDate));
                monthCalendar1.MaxSelectionCount = 1;
                // TodayDate is moved to the selection so the today circle (ShowTodayCircle on,
                // ShowToday off) marks the selected day.
                monthCalendar1.TodayDate = monthCalendar1.SelectionStart;
                UpdatePageText();
                if (updateCboYear) YearChanged(YearChangedTypes.ChangeControlYear);
                PutStatus();
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PutSelectedDate", false);
            }
        }

        /// <summary>
        /// Rebolds the calendar from the names in DayNotes, clearing old bolding first so deleted
        /// notes lose theirs. Every name is parsed before BoldedDates is assigned, so one name that
        /// is not a date leaves no day bold at all.
        /// </summary>
        private void GetDaysWithNotes()
        {
            try
            {
                monthCalendar1.RemoveAllBoldedDates();
                ArrayList dates = m_DayNotes.GetUniqueNames();
                if (dates.Count > 0)
                {
                    DateTime[] monthDates = new DateTime[dates.Count];
                    for (int i = 0; i < dates.Count; i++)
                    {
                        monthDates[i] = DateTime.Parse(dates[i].ToString());
                    }
                    monthCalendar1.BoldedDates = monthDates;
                    monthCalendar1.UpdateBoldedDates();
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetDaysWithNotes", false);
            }
        }

        /// <summary>
        /// A single selection shows the note in the editor without switching tabs; a double-click,
        /// handled in monthCalendar1_MouseDown, also switches to the note page.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            SelectedDate();
            GetCurrentDayNote();
        }

        private void createDayNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetCurrentDayNote(true);
        }

        private void deleteDayNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteThisDayNote();
        }

        /// <summary>
        /// Only asks the user and raises DeleteDayNote; removing the note is left to the owner.
        /// DayNoteDate is set even when the answer is No.
        /// </summary>
        private void DeleteThisDayNote()
        {
            try
            {
                m_DayNoteDate = m_CalendarSelectedDate;
                DialogResult msRes = MessageBox.Show("Delete Day Note for: " + m_DayNoteDate + "?", "Delete Day Note", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msRes == DialogResult.Yes)
                {
                    m_DeleteDayNote = true;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "DeleteThisDayNote", false);
            }
        }

        private void monthCalendar1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 2)
                {
                    SelectedDate();
                    GetCurrentDayNote(true);
                }
            }
        }

        /// <summary>
        /// A changed editor window offers to save through SaveFileAS. Closing goes ahead whatever
        /// the answer, and DeleteThisOne is raised in every case; calendar windows are never asked
        /// because their edits went out through UpdateDayNote.
        /// </summary>
        private void TemplateTextBoxOnly_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_TextHasChanged & !m_IsCalendar)
            {
                obmeNo.clsFileInfo fInfo = FIL.GetFileInfo(m_FileName);
                DialogResult dsRes = MessageBox.Show(fInfo.FileName + "\nhas not been saved.. Save it NOW", "Save File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dsRes == DialogResult.Yes) SaveFileAS();
            }
            m_DeleteThisOne = true;
        }

        /// <summary>
        /// Word wrap follows the check state that CheckOnClick has already toggled.
        /// </summary>
        private void wordWrapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBox1.WordWrap = wordWrapToolStripMenuItem.Checked;
            PutStatus("Word Wrap is " + gen.Iff(textBox1.WordWrap, "ON", "OFF"));
        }

        /// <summary>
        /// Toggles the text box between contextMenuStrip1 and no context menu.
        /// </summary>
        private void resetContextMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!gen.IsEmpty(textBox1.ContextMenuStrip))
            {
                textBox1.ContextMenuStrip = null;
            }
            else
            {
                textBox1.ContextMenuStrip = contextMenuStrip1;
            }
        }

        private void listModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PutListMode(listModeToolStripMenuItem.Checked, false);
        }

        /// <summary>
        /// Sets list mode, optionally ticks the menu item to match, and records the mode in the
        /// document's Textbox properties. An empty box is sent an Enter: with list mode on,
        /// textBox1_KeyDown turns it into a blank line and "1. ", because CountBack finds no
        /// numbered line above.
        /// </summary>
        private void PutListMode(bool p, bool changemenu)
        {
            PutStatus("Setting ListMode...");
            bListMode = p;
            if (changemenu) listModeToolStripMenuItem.Checked = p;
            if (gen.IsEmpty(textBox1.Text))
            {
                textBox1.Focus();
                // SendKeys goes to the focused control, so the Enter is sent only once the box
                // really has focus.
                if (textBox1.Focused)
                {
                    SendKeys.SendWait("{ENTER}");
                }
            }
            m_HTMLDocItem.Properties.Add("Textbox", "ListMode", bListMode.ToString());
            PutStatus("Setting ListMode..." + gen.Iff(bListMode, "ON", "OFF"));
        }

        private void smallerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes the font one point smaller per click. Font refuses a size of 0 or less,
                // which lands in the catch and shows the message.
                Font newFont = new Font(textBox1.Font.FontFamily, textBox1.Font.SizeInPoints - 1);
                textBox1.Font = newFont;
                m_AppProperties.Add("Application", "TextboxFont", textBox1.Font.ToString());
            }
            catch
            {
                MessageBox.Show("Font cannot go smaller");
            }
        }

        private void largerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes the font one point larger per click; any failure to build the font shows
                // the message.
                Font newFont = new Font(textBox1.Font.FontFamily, textBox1.Font.SizeInPoints + 1);
                textBox1.Font = newFont;
                m_AppProperties.Add("Application", "TextboxFont", textBox1.Font.ToString());
            }
            catch
            {
                MessageBox.Show("Font cannot go larger");
            }
        }

        private void useDefaultContextMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBox1.ContextMenuStrip = null;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = textBox1.Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Font = fontDialog1.Font;
                // Name and size are stored as separate settings. Aproperty with AddProperty
                // publishes the name.
                m_AppProperties.Add("Application", "TextboxFont", textBox1.Font.Name);
                m_AppProperties.Add("Application", "TextboxFontSize", textBox1.Font.Size.ToString());
                m_Aproperty.Category = "Application";
                m_Aproperty.Name = "TextboxFont";
                m_Aproperty.Value = textBox1.Font.Name;
                m_AddProperty = true;
            }
        }

        /// <summary>
        /// Drives list mode and speak-as-I-type from key presses. Keys that this handler sends
        /// itself (bEnterKeys) or that InsertLineSeparatorChars sends (IgnoreKeyInput) pass through
        /// untouched. Return and Space speak what has been gathered, and any other key adds a
        /// character to collectedText.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (IgnoreKeyInput) return;
                e.SuppressKeyPress = false;
                if (!bEnterKeys)
                {
                    // Each key press turns bullets off for the current selection, so list items
                    // stay plain numbered text.
                    textBox1.SelectionBullet = false;
                    bool Shift = e.Shift;
                    bool Control = e.Control;
                    bool Alt = e.Alt;

                    int LineNum = textBox1.GetLineFromCharIndex(textBox1.GetFirstCharIndexOfCurrentLine());

                    switch (e.KeyCode)
                    {
                        // Backspace drops the last gathered character so the speech matches what
                        // remains; an empty buffer stays empty.
                        case Keys.Back:
                            if (bSpeakAsIType)
                            {
                                if (collectedText.Length > 1) collectedText = collectedText.Substring(0, collectedText.Length - 1);
                                else if (collectedText.Length == 1) collectedText = string.Empty;
                            }
                            break;
                        case Keys.Return:
                            // Shift+Enter in list mode starts a sub-line: Enter plus "    >> ",
                            // then every ">>" in the whole text becomes the TextSubLineCharacter
                            // setting ("-" by default). Assigning Text moves the caret, so it is
                            // put back at the saved position shifted by the length difference;
                            // with "-", adjust is 1 - 2 = -1.
                            if (bListMode && Shift)
                            {
                                e.SuppressKeyPress = true;
                                this.Focus();
                                bEnterKeys = true;
                                SendKeys.SendWait("{ENTER}");
                                SendKeys.SendWait("    >> ");
                                bEnterKeys = false;
                                // The Text assignment below raises SelectionChanged; this flag
                                // makes that event show the file status instead of a selection
                                // count.
                                bypassTextSelectionChange = true;
                                textBox1.SelectionLength = 0;
                                int sPosition = textBox1.SelectionStart;
                                string rChar = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "TextSubLineCharacter"), "-");
                                textBox1.Text = textBox1.Text.Replace(">>", rChar);
                                int adjust = (rChar.Length - ">>".Length);
                                textBox1.SelectionStart = sPosition + adjust;
                            }
                            else if (bListMode)
                            {
                                // Plain Enter in list mode: the key is swallowed, and two Enters
                                // leave a blank line before the next number, which is one more
                                // than the last numbered line above the caret. After "3. milk",
                                // CountBack returns 3 and "4. " is typed.
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                                bEnterKeys = true;
                                SendKeys.SendWait("{ENTER}");
                                SendKeys.SendWait("{ENTER}");
                                int counter = (CountBack() + 1);
                                SendKeys.SendWait(counter.ToString() + ". ");
                                bEnterKeys = false;
                            }
                            // Enter also speaks the gathered word. Shift is passed on so the
                            // buffer's key codes go through the speaker's translation first.
                            SpeakCurrentChars(Shift);
                            break;
                        case Keys.Space:
                            SpeakCurrentChars();
                            break;
                        default:
                            try
                            {
                                // KeyValue is the key code, not the typed character, so "a" and
                                // "A" both add "A", and punctuation keys add whatever character
                                // their key code maps to.
                                string p = ((char)e.KeyValue).ToString();
                                PutText(p);
                            }
                            catch { ; }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "KeyDown");
            }
        }

        /// <summary>
        /// Returns the trimmed text before the first letter, less the character just before that
        /// letter: "12. abc" gives "12." and "12.abc" gives "12". A line that starts with a letter,
        /// or that has no letter, gives an empty string.
        /// </summary>
        private string GetPreviousLineChars(string p)
        {
            string rStr = string.Empty;
            try
            {
                if (!gen.IsEmpty(p))
                {
                    string t = p.Trim();
                    if (!gen.IsEmpty(t))
                    {
                        for (int i = 0; i < p.Length; i++)
                        {
                            string cTestChar = t.Substring(i, 1);
                            int cAsc = gen.ASC(cTestChar.ToLower());
                            if (cAsc >= 97 && cAsc <= 122)
                            {
                                rStr = t.Substring(0, (i - 1)).Trim();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetPreviousLineChars", false);
            }
            return rStr;
        }

        private string collectedText = string.Empty;

        private void PutText(string p)
        {
            PutText(p, false);
        }

        /// <summary>
        /// Gathers typed characters only while speak-as-I-type is on; with it off, every call
        /// empties the buffer. reset clears the buffer before p is added, and an empty p adds
        /// nothing.
        /// </summary>
        private void PutText(string p, bool reset)
        {
            if (bSpeakAsIType)
            {
                if (reset) collectedText = string.Empty;
                if (p != "")
                {
                    collectedText = collectedText + p;
                }
            }
            else
            {
                collectedText = string.Empty;
            }
        }

        private void SpeakCurrentChars()
        {
            SpeakCurrentChars(false);
        }

        /// <summary>
        /// Speaks collectedText and then empties it; SpeakTheText skips an empty buffer. With
        /// Shift, the buffer first goes through the speaker's key translation.
        /// </summary>
        private void SpeakCurrentChars(bool ShiftKey)
        {
            try
            {
                if (bSpeakAsIType)
                {
                    // SORT OUT ASCII FOR SHIFT CHARS
                    if (ShiftKey)
                    {
                        collectedText = spk.TranslateKeyChars(collectedText);
                    }
                    SpeakTheText(collectedText);
                    PutText("", true);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "SpeakCurrentChars", false);
            }
        }

        private int CountBack()
        {
            return CountBack(false);
        }

        /// <summary>
        /// Without Renumber, it scans the lines above the caret line and returns the number of the
        /// last one that starts with digits followed by ".", or 0 if there is none. With Renumber,
        /// it walks every line and numbers the numbered ones in sequence, restarting at any line
        /// numbered 1, keeping other lines and writing blank ones as empty: "1. a", "3. b", "7. c"
        /// becomes "1. a", "2. b", "3. c". The caret is saved first and restored in finally.
        /// </summary>
        private int CountBack(bool Renumber)
        {
            GetCaret();
            int rNum = 0;
            int counter = 0;
            bool changed = false;
            ArrayList AL = new ArrayList();
            try
            {
                int FirstCharIndexOfCurrentLine = textBox1.GetFirstCharIndexOfCurrentLine();
                int CurrentLine = textBox1.GetLineFromCharIndex(FirstCharIndexOfCurrentLine);
                int LastLine = 0;
                LastLine = CurrentLine - 1;
                if (Renumber) LastLine = textBox1.Lines.GetUpperBound(0);
                for (int i = 0; i <= LastLine; i++)
                {
                    string cUse = textBox1.Lines[i].Trim();
                    if (!gen.IsEmpty(cUse))
                    {
                        if (gen.ExistIn(cUse, "."))
                        {
                            // x > 0 needs at least one character before the first ".", so a line
                            // such as ".5" is kept as it is.
                            int x = cUse.IndexOf(".");
                            if (x > 0)
                            {
                                string nStr = cUse.Substring(0, x);
                                if (!gen.IsEmpty(nStr))
                                {
                                    if (gen.IsNumeric(nStr))
                                    {
                                        rNum = gen.GetNumber(nStr);
                                        if (Renumber)
                                        {
                                            // A line numbered 1 restarts the count, so separate
                                            // lists in one text each start again at 1.
                                            if (rNum == 1) counter = 0;
                                            counter = counter + 1;
                                            if (rNum != counter)
                                            {
                                                // The new number replaces only the digits, and the
                                                // text from the "." onward is kept: "7. c" with
                                                // counter 3 becomes "3. c".
                                                string nText = counter.ToString() + textBox1.Lines[i].Substring(x);
                                                AL.Add(nText);
                                                changed = true;
                                            }
                                            else if (Renumber) AL.Add(textBox1.Lines[i]);
                                        }
                                    }
                                    else if (Renumber) AL.Add(textBox1.Lines[i]);
                                }
                                else if (Renumber) AL.Add(textBox1.Lines[i]);
                            }
                            else if (Renumber) AL.Add(textBox1.Lines[i]);
                        }
                        else if (Renumber) AL.Add(textBox1.Lines[i]);
                    }
                    else if (Renumber) AL.Add(string.Empty);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "CountBack");
            }
            finally
            {
                // The text is rewritten only if some number changed; the caret is restored in
                // every case.
                if (changed) UpdateTextbox(AL);
                PutCaret();
            }
            return rNum;
        }

        private void GetCaret()
        {
            try
            {
                textBox1.SelectionLength = 0;
                selStart = textBox1.SelectionStart;
                totalChars = textBox1.TextLength;
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetCaret", false);
            }
        }

        private void PutCaret()
        {
            try
            {
                if (totalChars > -1)
                {
                    // The caret moves by the change in length: a caret at 50 in 200 characters,
                    // with the text now 198 long, goes to 48. A negative result is clamped to 0.
                    int newText = textBox1.TextLength - totalChars;
                    textBox1.SelectionLength = 0;
                    int newStart = selStart + newText;
                    if (newStart > -1) textBox1.SelectionStart = newStart;
                    else textBox1.SelectionStart = 0;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PutCaret", false);
            }
        }

        /// <summary>
        /// Replaces the whole text with nLines, each followed by "\n", the last one included: a
        /// lone CR (FIL.CR) breaks the line in Windows' RichTextBox but not in Mono's. An
        /// empty list leaves the box untouched. When called from CountBack, PutCaret runs
        /// afterwards and sets the final caret.
        /// </summary>
        private void UpdateTextbox(ArrayList nLines)
        {
            try
            {
                if (nLines.Count > 0)
                {
                    textBox1.SuspendLayout();
                    int selStart = textBox1.GetCharIndexFromPosition(textBox1.Cursor.HotSpot);
                    textBox1.Clear();
                    foreach (object o in nLines)
                    {
                        this.textBox1.Text += o.ToString() + "\n";
                    }
                    textBox1.ResumeLayout();
                    textBox1.SelectionStart = selStart;
                    textBox1.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "UpdateTextbox");
            }
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            // Mono's RichTextBox.SelectAll() selects nothing when the caret stands on an empty last line,
            // so the whole text is selected by its length.
            textBox1.Select(0, textBox1.TextLength);
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            try
            {
                this.textBox1.Copy();
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "CopyText");
            }
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            // Mono's RichTextBox cannot read back the rich text it copies (accents, braces, a missing
            // rich text ends the program), so there the text is pasted as plain text.
            if (Type.GetType("Mono.Runtime") != null) this.textBox1.Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
            else this.textBox1.Paste();
        }

        private void wTimer_Tick(object sender, EventArgs e)
        {
            wTimerDone = true;
        }

        public void Wait(double SecondsToWait)
        {
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            this.CountBack(true);
        }

        /// <summary>
        /// Links found by DetectUrls are not opened here; the owner gets the link text through
        /// RequestNewURL.
        /// </summary>
        private void textBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            m_RequestNewURL = e.LinkText;
            m_RequestNewWindow = true;
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            FindInTextbox();
        }

        /// <summary>
        /// Asks for a search word. A cancelled or empty answer keeps the previous searchWord, so
        /// the last search runs again, and an answer matching "&lt;findreplace&gt;" (through
        /// gen.IsDuplicate) opens find-replace instead.
        /// </summary>
        private void FindInTextbox()
        {
            string imageFile = m_AppProperties.GetItemValueByCategoryName("Application", "ImageFile");
            ImageLayout imageLayout = imu.GetImageLayout(m_AppProperties.GetItemValueByCategoryName("Application", "ImageFileLayout"));
            QuestionBox Q = new QuestionBox();
            Q.Text = "Search";
            Q.Question = "Enter your search word or phrase below.\nSearches are NOT case sensitive.";
            Q.TopMost = true;
            Q.StartPosition = FormStartPosition.CenterParent;
            Q.BackgroundImageFile = imageFile;
            Q.BackgroundImageLayout = imageLayout;
            Q.Initialize();
            if (Q.ShowDialog() == DialogResult.OK)
            {
                if (!gen.IsEmpty(Q.QuestionResults)) searchWord = Q.QuestionResults;
            }
            Q.Dispose();
            if (!gen.IsEmpty(searchWord))
            {
                if (gen.IsDuplicate(searchWord, "<findreplace>"))
                {
                    FindReplaceCharacters();
                }
                else
                {
                    // Setting -1 makes SearchForWords start at character 0.
                    searchPtr = -1;
                    SearchForWords();
                }
            }
        }

        /// <summary>
        /// The last searched word and the index of the last match, shared by Find, Find Next and
        /// find-replace; -1 means start from the top.
        /// </summary>
        private string searchWord = string.Empty;
        private int searchPtr = -1;

        private void SearchForWords()
        {
            SearchForWords(false, string.Empty);
        }

        /// <summary>
        /// Finds searchWord after the last match and selects it. For find-replace, the replacement
        /// is put on the clipboard so the user can paste it over each match.
        /// </summary>
        private void SearchForWords(bool bfindreplace, string replaceWord)
        {
            searchPtr = searchPtr + 1;
            // start at the top if not done previously...
            if (searchPtr > -1 & searchPtr < textBox1.Text.Length)
            {
                // Find without MatchCase ignores case. On a miss it returns -1, so the next call
                // starts again at 0 without asking.
                searchPtr = textBox1.Find(searchWord, searchPtr, RichTextBoxFinds.None);
                // Mono's Find returns the match without selecting it, so the match is selected
                // here as Windows does.
                if (searchPtr > -1) textBox1.Select(searchPtr, searchWord.Length);
                if (bfindreplace)
                {
                    Clipboard.SetText(replaceWord);
                    PutStatus("When search word is highlighted, hit Control-V to replace it");
                }
                else
                {
                    PutStatus("Hit Control-Shift-F to find the next instance");
                }
            }
            else
            {
                // Reached only once the pointer has passed the last character, or when the box is
                // empty. Yes restarts from the top through a recursive call.
                searchPtr = -1;
                DialogResult dsRes = MessageBox.Show("Reached the end of the document.\nSearch again from the top?", "Search Again?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dsRes == DialogResult.Yes)
                {
                    textBox1.Focus();
                    if (textBox1.Focused)
                    {
                        SendKeys.SendWait("^{HOME}");
                        SearchForWords(bfindreplace, replaceWord); // recursive call
                    }
                }
            }
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            SearchForWords();
        }

        private void hELPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_RequestNewURL = m_AppProperties.GetItemObjectValueByCategoryName("dwp", "texthelpURL").ToString();
            m_RequestNewWindow = true;
        }

        /// <summary>
        /// Close Window, Close ALL but this one and Convert To Tabs only raise requests; the owner
        /// does the closing or converting.
        /// </summary>
        private void closeWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_DeleteThisOne = true;
        }

        private void closeALLButThisOneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_DeleteALLButThisOne = true;
        }

        private void convertToTabsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ConvertToTabs = true;
        }

        private void PutStatus()
        {
            PutStatus(string.Empty);
        }

        /// <summary>
        /// An explicit message wins and gets "..." added. With no message, calendar windows show
        /// the selected day, and editor windows show the file name and character count.
        /// </summary>
        private void PutStatus(string Message)
        {
            if (!gen.IsEmpty(Message))
            {
                toolStripStatusLabel1.Text = Message + "...";
            }
            else if (m_IsCalendar)
            {
                toolStripStatusLabel1.Text = "Selected Day is: " + m_CalendarSelectedDate;
            }
            else
            {
                toolStripStatusLabel1.Text = "Editing File: " + m_FileName + " [chars: " + textBox1.Text.Length.ToString() + "]";
            }
        }

        /// <summary>
        /// Turning auto-renumbering on also turns list mode on and ticks its menu item; turning it
        /// off leaves list mode alone. The choice is stored in the document's Textbox properties.
        /// </summary>
        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            bAutoRenumber = toolStripMenuItem17.Checked;
            m_HTMLDocItem.Properties.Add("Textbox", "AutoRenumber", bAutoRenumber.ToString());
            PutStatus("Auto-Renumbering is " + gen.Iff(bAutoRenumber, "ON", "OFF"));
            if (bAutoRenumber) PutListMode(true, true);
        }

        /// <summary>
        /// Reads the toolbar image file, its layout and a background colour given as a hex string
        /// from AppProperties, then applies them.
        /// </summary>
        private void PutBackGroundImage()
        {
            clsImageSettings cI = new clsImageSettings();
            string imageFilePath = m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsImagesPath");
            string file = m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsImageFile");
            string imageLayout = m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsImageFileLayout");
            Color bgColor = cI.ColorFromHexString(m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsBackgroundcolor"));

            PutBackGroundImage(file, imu.GetImageLayout(imageLayout), bgColor);
        }

        private void PutBackGroundImage(string ImageFileName)
        {
            PutBackGroundImage(ImageFileName, ImageLayout.Stretch, Color.Black);
        }

        /// <summary>
        /// Applies one loaded Image, layout and colour to the form, the group box, both tab pages,
        /// both strips and the three context menus. Nothing changes when the file does not exist.
        /// </summary>
        private void PutBackGroundImage(string ImageFileName, ImageLayout iType, Color bgColor)
        {
            if (FIL.FileExist(ImageFileName))
            {
                //
                // form
                //
                // An ImageList would hand back a 16x16 copy, so the image is used as loaded.
                Image bgImage = Image.FromFile(ImageFileName);
                this.BackgroundImage = bgImage;
                this.BackgroundImageLayout = iType;
                this.BackColor = bgColor;
                this.Update();

                //
                //  objects
                //
                groupBox1.BackgroundImage = bgImage;
                groupBox1.BackgroundImageLayout = iType;
                groupBox1.BackColor = bgColor;
                groupBox1.Update();

                tabPage1.BackgroundImage = bgImage;
                tabPage1.BackgroundImageLayout = iType;
                tabPage1.BackColor = bgColor;
                tabPage1.Update();

                tabPage2.BackgroundImage = bgImage;
                tabPage2.BackgroundImageLayout = iType;
                tabPage2.BackColor = bgColor;
                tabPage2.Update();

                menuStrip1.BackgroundImage = bgImage;
                menuStrip1.BackgroundImageLayout = iType;
                menuStrip1.BackColor = bgColor;
                menuStrip1.Update();

                statusStrip1.BackgroundImage = bgImage;
                statusStrip1.BackgroundImageLayout = iType;
                statusStrip1.BackColor = bgColor;
                statusStrip1.Update();

                contextMenuStrip1.BackgroundImage = bgImage;
                contextMenuStrip1.BackgroundImageLayout = iType;
                contextMenuStrip1.BackColor = bgColor;
                contextMenuStrip1.Update();

                contextMenuStrip2.BackgroundImage = bgImage;
                contextMenuStrip2.BackgroundImageLayout = iType;
                contextMenuStrip2.BackColor = bgColor;
                contextMenuStrip2.Update();

                contextMenuStrip3.BackgroundImage = bgImage;
                contextMenuStrip3.BackgroundImageLayout = iType;
                contextMenuStrip3.BackColor = bgColor;
                contextMenuStrip3.Update();
            }
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FindInTextbox();
        }

        private void findNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchForWords();
        }

        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            CreateAudioBook();
        }

        /// <summary>
        /// Asks for a .wav name, deletes any existing file of that name, and renders the whole text
        /// to it.
        /// </summary>
        private void CreateAudioBook()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "AUDIO BOOK Files (*.wav)|*.wav";
            saveFileDialog1.Title = "Create AUDIO Book";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!gen.IsEmpty(saveFileDialog1.FileName))
                {
                    // nuke it...
                    if (FIL.FileExist(saveFileDialog1.FileName))
                        FIL.DeleteFile(saveFileDialog1.FileName);
                    // save it..
                    SpeakToFile(saveFileDialog1.FileName);
                }
            }
            saveFileDialog1.Dispose();
        }

        /// <summary>
        /// On failure, the speaker's error is moved into gen, gen's message is shown on the status
        /// line, and then it is cleared.
        /// </summary>
        private void SpeakToFile(string FileName)
        {
            if (spk.SaveSpeechToFileName(FileName, textBox1.Text))
            {
                PutStatus("Audio Book File: " + FileName + "...Completed");
            }
            else
            {
                if (spk.HasError)
                {
                    gen.SetErrors(spk.ErrorMessage);
                    spk.ResetErrors();
                }
                PutStatus(gen.ErrorMessage);
                gen.ResetErrors();
            }
        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            bSpeakAsIType = toolStripMenuItem20.Checked;
        }

        private void findReplaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FindReplaceCharacters();
        }

        /// <summary>
        /// Shows the find-replace dialog. Both texts must be non-empty, so an empty replacement
        /// does nothing. Replace-all rewrites the whole text with whole-word matching, ignoring
        /// case unless case-sensitive was chosen; otherwise the user steps through matches with
        /// SearchForWords, with the replacement on the clipboard.
        /// </summary>
        private void FindReplaceCharacters()
        {
            try
            {
                string imageFile = m_AppProperties.GetItemValueByCategoryName("Application", "ImageFile");
                string imageLayout = m_AppProperties.GetItemValueByCategoryName("Application", "ImageFileLayout");
                FindReplace FR = new FindReplace();
                FR.BackgroundImageFile = imageFile;
                FR.BackgroundImageLayout = imu.GetImageLayout(imageLayout);
                FR.Initialize();
                if (FR.ShowDialog() == DialogResult.OK)
                {
                    string FindText = FR.FindText;
                    string ReplaceText = FR.ReplaceText;
                    if (FindText.Length > 0 && ReplaceText.Length > 0)
                    {
                        if (FR.ReplaceALLInstances)
                        {
                            obmeNo.NameValuePairs NVP = new obmeNo.NameValuePairs();
                            NVP.Add(FindText, ReplaceText);
                            textBox1.Text = gen.ReplaceChars(textBox1.Text, NVP, obmeNo.GenericLib.ReplaceCharsTypes.ReplaceAsWholeWords, false, (!FR.CaseSensitiveReplacement ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal));
                        }
                        else
                        {
                            searchPtr = -1;
                            searchWord = FindText;
                            SearchForWords(true, ReplaceText);
                        }
                    }
                }
                FR.Dispose();
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "FindReplaceCharacters", false);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadEditor();
        }

        private void LoadEditor()
        {
            LoadEditor(string.Empty);
        }

        /// <summary>
        /// An empty name opens the file dialog, and getting no name at all raises DeleteThisOne. A
        /// missing file is created holding four spaces so there is something to open. Extensions
        /// listed in ADMIN RestrictedExtensions, compared ignoring case, are not opened.
        /// </summary>
        private void LoadEditor(string eFileName)
        {
            try
            {
                // Extra types offered in the open dialog: "rtf" unless BrowserExtensions is set.
                string eExtensions = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "BrowserExtensions"), "rtf");
                string splitChar = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "SplitCharacter"), ",");


                // With no name given, the dialog asks for one. Cancelling leaves the name empty,
                // and the else branch at the end asks the owner to close this window.
                if (gen.IsEmpty(eFileName)) eFileName = GetOpenFileDialog(string.Empty, "txt", eExtensions, "Open a File");
                if (!gen.IsEmpty(eFileName))
                {
                    // create empty file for TextEdit to open...
                    bool exists = true;
                    if (!FIL.FileExist(eFileName))
                    {
                        FIL.WriteFile(eFileName, "    ");
                        exists = FIL.FileExist(eFileName);
                    }

                    if (exists)
                    {
                        obmeNo.clsFileInfo fInfo = FIL.GetFileInfo(eFileName);

                        // check if allow to edit this type
                        string Restricted = m_AppProperties.GetItemValueByCategoryName("ADMIN", "RestrictedExtensions");
                        ArrayList AL = gen.Split(Restricted, splitChar);
                        // A restricted extension stops here without a message and leaves the box
                        // as it was.
                        if (!gen.ExistInArray(AL, fInfo.Extension, obmeNo.GenericLib.ExistInTypes.SearchForIdentical))
                        {
                            switch (fInfo.Extension.ToLower())
                            {
                                case "rtf":
                                    m_FileName = eFileName;
                                    textBox1.LoadFile(m_FileName);
                                    m_HTMLDocItem.Name = "File: " + m_FileName;
                                    // URL gets the same 'File: ' prefix as Name; Initialize and
                                    // SaveFile strip it off again.
                                    m_HTMLDocItem.URL = m_HTMLDocItem.Name;
                                    //-- update the properties object..
                                    m_HTMLDocItem.Properties.Add("Window", "Filename", m_FileName);
                                    m_UpdateHTMLDocToDAT = true;
                                    break;
                                case "txt":
                                    m_FileName = eFileName;
                                    // The lines are joined with CRLF as they are read.
                                    textBox1.Text = FIL.ReadFile(m_FileName, "\r\n");
                                    m_HTMLDocItem.Name = "File: " + m_FileName;
                                    m_HTMLDocItem.URL = m_HTMLDocItem.Name;
                                    //-- update the properties object..
                                    m_HTMLDocItem.Properties.Add("Window", "Filename", m_FileName);
                                    m_UpdateHTMLDocToDAT = true;
                                    break;
                                default:
                                    string otherNames = m_AppProperties.GetItemValueByCategoryName("Application", "BrowserExtensions");
                                    ArrayList AL2 = gen.Split(otherNames, splitChar);
                                    if (gen.ExistInArray(AL2, fInfo.Extension, obmeNo.GenericLib.ExistInTypes.SearchForIdentical))
                                    {
                                        if (!eFileName.ToLower().StartsWith("file:///")) eFileName = @"file:///" + eFileName;
                                        m_RequestNewURL = eFileName;
                                        m_RequestNewWindow = true;
                                    }
                                    else
                                    {
                                        gen.ExecCmd(eFileName);
                                    }
                                    break;
                            }
                            // Loading the text raised TextChanged; a file just opened is unchanged.
                            m_TextHasChanged = false;
                        }
                    }
                }
                else
                {
                    m_DeleteThisOne = true;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "LoadEditor", false);
                MessageBox.Show(ex.Message, "Error");
            }
        }

        public string GetOpenFileDialog()
        {
            return GetOpenFileDialog("", "", "", "", true);
        }

        public string GetOpenFileDialog(string FullPathFileName)
        {
            return GetOpenFileDialog(FullPathFileName, "", "", "", true);
        }

        public string GetOpenFileDialog(string FullPathFileName, string Extension, string ExtensionType, string Title)
        {
            return GetOpenFileDialog(FullPathFileName, Extension, ExtensionType, Title, true);
        }

        /// <summary>
        /// Shows an open dialog and returns the chosen path, or an empty string on cancel or error.
        /// Extension and OtherFileExtentionsToInclude build the filter list, which always ends with
        /// ALL Files; FullPathFileName supplies the proposed name and starting folder, with
        /// DataPath used when there is none.
        /// </summary>
        public string GetOpenFileDialog(string FullPathFileName, string Extension, string OtherFileExtentionsToInclude, string Title, bool ForReadOnly)
        {
            string cFileName = string.Empty;
            try
            {
                // find out curren pathing/file location
                obmeNo.clsFileInfo fInfo = new obmeNo.clsFileInfo();
                if (!gen.IsEmpty(FullPathFileName)) fInfo = FIL.GetFileInfo(FullPathFileName);

                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.AddExtension = true;
                openFileDialog1.CheckFileExists = false;
                openFileDialog1.CheckPathExists = true;
                if (!gen.IsEmpty(fInfo.FileName) && !gen.IsEmpty(fInfo.Extension))
                {
                    openFileDialog1.FileName = fInfo.FileName + "." + fInfo.Extension;
                }
                string eAlsoAllow = @"ALL Files (*.*)|*.*";
                if (!gen.IsEmpty(Extension) && !gen.IsEmpty(OtherFileExtentionsToInclude))
                {
                    string eExt = Extension.ToUpper() + @" Files (*." + Extension.ToLower() + @")|*." + Extension.ToLower() + @"|";
                    openFileDialog1.DefaultExt = Extension.ToLower();
                    // get ext split character
                    string splitChar = m_AppProperties.GetItemValueByCategoryName("Application", "SplitCharacter");
                    // we have an alternate split character
                    if (gen.ExistIn(OtherFileExtentionsToInclude, splitChar))
                    {
                        // With Extension "txt", others "rtf,htm" and "," as the split character,
                        // the filter becomes "TXT Files (*.txt)|*.txt|RTF Files (*.rtf)|*.rtf|HTM
                        // Files (*.htm)|*.htm|ALL Files (*.*)|*.*".
                        ArrayList AL = gen.Split(OtherFileExtentionsToInclude, splitChar);
                        string extAdd = eExt;
                        foreach (string x in AL)
                        {
                            extAdd = extAdd + x.Trim().ToUpper() + " Files (*." + x.Trim().ToLower() + ")|*." + x.Trim().ToLower() + "|";
                        }
                        extAdd = extAdd + eAlsoAllow;
                        openFileDialog1.Filter = extAdd;
                    }
                    else
                    {
                        openFileDialog1.Filter = eExt + OtherFileExtentionsToInclude.Trim().ToUpper() + " Files (*." + Extension.Trim().ToLower() + ")|*." + Extension.Trim().ToLower() + "|" + eAlsoAllow;
                    }
                }
                else if (!gen.IsEmpty(Extension) && gen.IsEmpty(fInfo.Extension))
                {
                    openFileDialog1.DefaultExt = Extension.ToLower();
                    openFileDialog1.Filter = Extension.Trim().ToUpper() + @" Files (*." + Extension.Trim().ToLower() + @")|*." + Extension.Trim().ToLower() + "|" + eAlsoAllow;
                }
                else if (gen.IsEmpty(Extension) && !gen.IsEmpty(fInfo.Extension))
                {
                    openFileDialog1.DefaultExt = fInfo.Extension.ToLower();
                    openFileDialog1.Filter = fInfo.Extension.Trim().ToUpper() + @" Files (*." + fInfo.Extension.Trim().ToLower() + @")|*." + fInfo.Extension.Trim().ToLower() + "|" + eAlsoAllow;
                }
                else
                {
                    openFileDialog1.Filter = eAlsoAllow;
                }
                openFileDialog1.FilterIndex = 0;
                openFileDialog1.InitialDirectory = gen.GetDefaultValue(fInfo.Path, m_AppProperties.GetItemValueByCategoryName("Application", "DataPath"));
                openFileDialog1.Multiselect = false;
                openFileDialog1.ReadOnlyChecked = ForReadOnly;
                openFileDialog1.Title = gen.GetDefaultValue(Title, "Open File");
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (!gen.IsEmpty(openFileDialog1.FileName)) cFileName = openFileDialog1.FileName;
                }
                openFileDialog1.Dispose();
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetOpenFileDialog");
            }
            return cFileName;
        }

        private void saveASToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        /// <summary>
        /// Save (AS): asks for a name, starting from the document's folder, and writes .rtf as rich
        /// text or .txt as plain text; other extensions are refused.
        /// </summary>
        private void SaveFile()
        {
            // The URL may carry a "File:" prefix (as LoadEditor stores it) or not (as SaveFileAS
            // and this method store it); both forms strip to the same path.
            m_FileName = m_HTMLDocItem.URL.Replace("File:", "").Trim();
            SaveFileDialog SD = new SaveFileDialog();
            SD.FileName = m_FileName;
            obmeNo.clsFileInfo fInfo = FIL.GetFileInfo(m_FileName);
            SD.InitialDirectory = fInfo.Path;
            if (SD.ShowDialog() == DialogResult.OK)
            {
                if (!gen.IsEmpty(SD.FileName))
                {
                    m_FileName = SD.FileName;
                    fInfo = FIL.GetFileInfo(m_FileName);
                    switch (fInfo.Extension.ToLower())
                    {
                        case "rtf":
                            // RichTextBox.SaveFile with only a path writes rich text.
                            textBox1.SaveFile(m_FileName);
                            m_TextHasChanged = false;
                            break;
                        case "txt":
                            FIL.WriteFileSR(m_FileName, textBox1.Text);
                            m_TextHasChanged = false;
                            break;
                        default:
                            MessageBox.Show("Unrecognized File Format");
                            // Only a written file renames the document.
                            m_FileName = m_HTMLDocItem.URL.Replace("File:", "").Trim();
                            return;
                    }
                    m_HTMLDocItem.Name = "File: " + m_FileName;
                    m_HTMLDocItem.URL = m_FileName;
                    //-- update the properties object..
                    m_HTMLDocItem.Properties.Add("Window", "Filename", m_FileName);
                    m_UpdateHTMLDocToDAT = true;
                }
            }
        }

        /// <summary>
        /// Shows the file and its length, or the selection size when text is selected; PutStatus
        /// appends "...".
        /// </summary>
        private void textBox1_SelectionChanged(object sender, EventArgs e)
        {
            string Message = "File: " + m_FileName + "[" + textBox1.Text.Length + " chars]";
            if (!bypassTextSelectionChange)
            {
                if (textBox1.SelectedText.Length > 0)
                {
                    Message = "Selected = " + textBox1.SelectionLength.ToString() + " characters.";
                }
            }
            else
            {
                bypassTextSelectionChange = false;
            }
            PutStatus(Message);
        }

        /// <summary>
        /// NEW opens the same dialog as Open. CheckFileExists is off there, so a new name can be
        /// typed and LoadEditor creates the file.
        /// </summary>
        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            LoadEditor();
        }

        private void GetNewFile()
        {
            GetNewFile(string.Empty);
        }

        /// <summary>
        /// Writes a single space to the given name, or to a unique .txt name, and opens that file
        /// in the editor.
        /// </summary>
        private void GetNewFile(string tmpFile)
        {
            if (gen.IsEmpty(tmpFile)) tmpFile = FIL.GetUniqueFileName("", "txt");
            FIL.WriteFileSR(tmpFile, obmeNo.FilesLib.WriteFileTypes.Overwrite, " ");
            m_FileName = tmpFile;
            LoadEditor(m_FileName);
        }

        private void toolStripMenuItem23_Click(object sender, EventArgs e)
        {
            FindReplaceCharacters();
        }

        private void toolStripMenuItem24_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.m_CalendarSelectedDate);
            PutStatus("Saved " + this.m_CalendarSelectedDate + " to the Clipboard");
        }

        private void dateCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.DayCalcOpen) this.ShowDayCalc();
        }

        /// <summary>
        /// Shows the day calculator without blocking and loops on Application.DoEvents while it
        /// reports IsActive, so the calendar stays live. Each result date that differs from the
        /// last one is moved into the calendar when ShowInCalendar is on.
        /// </summary>
        private void ShowDayCalc()
        {
            try
            {
                using (DayCalc DC = new DayCalc())
                {
                    string lastDate = string.Empty;
                    string resultDate = string.Empty;

                    this.DayCalcOpen = true;
                    DC.FromDate = DateTime.Parse(this.m_CalendarSelectedDate);
                    DC.ShowInCalendar = true;
                    DC.Show();
                    DC.Initialize();
                    do
                    {
                        Application.DoEvents();
                        resultDate = DC.ResultDate.ToShortDateString();
                        if (!gen.IsEmpty(resultDate) && !gen.IsDuplicate(lastDate, resultDate))
                        {
                            lastDate = resultDate;
                            if (DC.ShowInCalendar) this.PutSelectedDate(resultDate);
                        }
                    }
                    while (DC.IsActive);
                    this.DayCalcOpen = false;
                }

            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "ShowDayCalc", false);
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            this.PutSelectedDate(DateTime.Now.ToShortDateString());
        }

        private void toolStripMenuItem27_Click(object sender, EventArgs e)
        {
            LookUpWord();
        }

        /// <summary>
        /// Replaces "&lt;lookupword&gt;" in the LookUpURL setting with the selection and asks the
        /// owner to open the result. No selection does nothing, and a missing setting is reported
        /// as an error.
        /// </summary>
        private void LookUpWord()
        {
            try
            {
                string tURL = m_AppProperties.GetItemValueByCategoryName("Application", "LookUpURL");
                if (!gen.IsEmpty(tURL))
                {
                    obmeNo.NameValuePairs NVP = new obmeNo.NameValuePairs();
                    string RS = "<lookupword>";
                    string RW = textBox1.SelectedText;
                    if (!gen.IsEmpty(RW))
                    {
                        NVP.Add(RS, RW);
                        tURL = this.gen.ReplaceChars(tURL, NVP, obmeNo.GenericLib.ReplaceCharsTypes.ReplaceAsWholeWords);
                        if (!gen.IsEmpty(tURL))
                        {
                            this.m_RequestNewURL = tURL;
                            this.m_RequestNewWindow = true;
                        }
                    }
                }
                else
                {
                    gen.SetErrors(new Exception("LookUpURL has not been set in Preferences"), "LookUpWord");
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "LookUpWord", false);
            }

        }

        private void toolStripMenuItem28_Click(object sender, EventArgs e)
        {
            string RM = textBox1.SelectedText;
            if (!gen.IsEmpty(RM)) m_AddToPronounce = RM;
            else PutStatus("Select the text to add to Pronunciations, FIRST!");
        }

        /// <summary>
        /// Returning to the calendar tab rebolds the days, so changes to DayNotes made meanwhile
        /// show up.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_IsCalendar && tabControl1.SelectedIndex == 0)
            {
                this.GetDaysWithNotes();
            }
        }

        private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            YearChanged(YearChangedTypes.UpdateCurrentDate);
        }

        /// <summary>
        /// UpdateCurrentDate swaps the year in the selected date string for the combo's text, so a
        /// date ending /2010 with 2012 chosen ends /2012, and redraws without writing back to the
        /// combo. ChangeControlYear puts the date's year into the combo.
        /// </summary>
        private void YearChanged(YearChangedTypes yType)
        {
            try
            {
                DateTime Dnow = DateTime.Parse(m_CalendarSelectedDate);
                string Ynow = Dnow.Year.ToString();
                switch (yType)
                {
                    case YearChangedTypes.UpdateCurrentDate:
                        m_CalendarSelectedDate = (Dnow.ToShortDateString()).Replace(Ynow, cboYear.Text);
                        PutSelectedDate(m_CalendarSelectedDate, false, false);
                        break;
                    case YearChangedTypes.ChangeControlYear:
                        cboYear.Text = Ynow;
                        break;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "YearChanged", false);
            }
        }

        /// <summary>
        /// On entering the combo, a typed year between YearBegin and YearEnd (given defaults of
        /// 1920 and 2020 here) is applied to the date; any other text is replaced by the date's
        /// year.
        /// </summary>
        private void cboYear_Enter(object sender, EventArgs e)
        {
            try
            {
                int YB = gen.GetDefaultValue(gen.GetNumber(m_AppProperties.GetItemValueByCategoryName("Application", "YearBegin")), 1920);
                int YE = gen.GetDefaultValue(gen.GetNumber(m_AppProperties.GetItemValueByCategoryName("Application", "YearEnd")), 2020);
                int YN = gen.GetNumber(cboYear.Text);
                if (gen.IsNumberInRange(YN, YB, YE))
                {
                    YearChanged(YearChangedTypes.UpdateCurrentDate);
                }
                else
                {
                    YearChanged(YearChangedTypes.ChangeControlYear);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "cboYear_Enter", false);
            }
        }

        private void toolStripMenuItem29_Click(object sender, EventArgs e)
        {
            InsertLineSeparatorChars();
        }

        /// <summary>
        /// Inserts a separator line by sending keys: an Enter first if the caret line has text,
        /// then the TextLineSeparatorCharacter setting or 35 dashes, then Enter. IgnoreKeyInput
        /// keeps KeyDown from numbering or speaking these keys and is cleared in finally.
        /// </summary>
        private void InsertLineSeparatorChars()
        {
            try
            {
                IgnoreKeyInput = true;
                string LSPChar = string.Empty;

                int LineNum = textBox1.GetLineFromCharIndex(textBox1.GetFirstCharIndexOfCurrentLine());
                // A line index past the end of Lines counts as an empty line.
                string eVal = (LineNum < textBox1.Lines.Length) ? textBox1.Lines[LineNum] : string.Empty;
                if (!gen.IsEmpty(eVal))
                {
                    SendKeys.SendWait("{ENTER}");
                    LineNum++;
                }

                LSPChar = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "TextLineSeparatorCharacter"), gen.Pad(LSPChar, "-", 35, obmeNo.GenericLib.PadTypes.PadRight));
                SendKeys.SendWait(LSPChar);
                SendKeys.SendWait("{ENTER}");

            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "InsertLineSeparatorChars", false);
            }
            finally
            {
                IgnoreKeyInput = false;
            }
        }
    }
}
