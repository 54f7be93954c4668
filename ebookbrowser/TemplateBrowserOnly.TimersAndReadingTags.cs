/*
 * Handles timer-driven status updates, reading-tag selection, source viewing, auto-scroll and
 * next-page navigation for a browser form that reads pages aloud. timer1 refreshes the speaking
 * and reading-tag labels, saves page properties while m_UpdateHTMLDocToDAT is set, and on every
 * fifth tick runs a page auto-refresh countdown. NextTimerEvent tracks the speaker: while speech,
 * file writing or pause is under way it sets waitNextPage; once that ends it either consumes a
 * pending AbsoluteSTOP or calls GetNextPageEvent to finish the run or move to the next page.
 * Shared flags such as waitNextPage, AbsoluteSTOP, m_useReadingTags and m_UpdateHTMLDocToDAT link
 * these handlers. Dialog forms are shown modelessly and held open by pumping Application.DoEvents
 * until their IsActive turns false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ebookbrowser
{
    public partial class TemplateBrowserOnly : Form
    {
        /// <summary>
        /// Chooses the instruction text and window title for the requested tag kind and passes them
        /// to GetReadingTagLinks, returning its result: the chosen link index, or -1. Start and
        /// Stop prompts speak of the HTML page, while Next Page and Print Link prompts speak of the
        /// web page.
        /// </summary>
        public int AskReadingTag(ReadingTags rType, obmeNo.NameValueCategories links)
        {
            // Both strings stay empty for any ReadingTags value the switch does not list, and the
            // dialog is still shown with them.
            string sInstructions = string.Empty;
            string sTitle = string.Empty;

            switch (rType)
            {
                case ReadingTags.StartTag:
                    sInstructions = "Select the Start Reading Link from the List of LINKS below. " +
                                    "These LINKS are collected from the HTML Page, so duplicate Link names " +
                                    "represent their position in the page from top to bottom.";
                    sTitle = "Select Start Reading Link";
                    break;
                case ReadingTags.StopTag:
                    sInstructions = "Select the Stop Reading Link from the List of LINKS below. " +
                                    "These LINKS are collected from the HTML Page, so duplicate Link names " +
                                    "represent their position in the page from top to bottom.";
                    sTitle = "Select Stop Reading Link";
                    break;
                case ReadingTags.NextPageTag:
                    sInstructions = "Select the Next Page Link from the List of LINKS below. " +
                                    "These LINKS are collected from the WEB Page, so duplicate Link names " +
                                    "represent their position in the page from top to bottom.";
                    sTitle = "Select Next Page Link";
                    break;
                case ReadingTags.PrintLinkTag:
                    sInstructions = "Select the Print Page Link from the List of LINKS below. " +
                                    "These LINKS are collected from the WEB Page, so duplicate Link names " +
                                    "represent their position in the page from top to bottom.";
                    sTitle = "Select Print Page Link";
                    break;
            }

            return GetReadingTagLinks(sInstructions, sTitle, links);
        }

        /// <summary>
        /// Shows a GetLink form with the given text and link list, blocks until the user is done,
        /// and returns the picked index. The result is -1 when the pick is not a valid element of
        /// links or when anything throws.
        /// </summary>
        public int GetReadingTagLinks(string Instructions, string Title, obmeNo.NameValueCategories links)
        {
            int iElement = -1;
            GetLink form = new GetLink();
            try
            {
                form.Text = Title;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Instructions = Instructions;
                form.Selections = links;
                // Initialize runs after Instructions and Selections are assigned, so the form can
                // build its list from them before it is shown.
                form.Initialize();
                // Show is modeless. The loop below keeps this window's message queue running, so
                // the dialog stays usable while this method waits for form.IsActive to turn false.
                form.Show();
                do
                {
                    Application.DoEvents();
                } while (form.IsActive);

                form.Hide();
                // SelectedIndex is read only after the loop ends. It is checked against links
                // before use, so an out-of-range or unset pick leaves the result at -1.
                int iID = form.SelectedIndex;
                if (links.IsValidElement(iID))
                    iElement = iID;

                form.Close();
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "GetReadingTagLinks");
            }
            finally
            {
                // Dispose runs in finally, so the form is released after a normal Close and also
                // when an exception skips the Close call.
                form.Dispose();
            }
            return iElement;
        }
        #region Setup Context Menu responses
        /// <summary>
        /// Only records which collection, Favorites here or Library below, the current page should
        /// be added to. Neither handler does anything more.
        /// </summary>
        private void addToFavoritesToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            m_AddToHTMLDocs = HTMLDoc.HTMLDocsTypes.Favorites;
        }

        private void addToLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_AddToHTMLDocs = HTMLDoc.HTMLDocsTypes.Library;
        }
        #endregion

        #region Spaker Context Actions
        /// <summary>
        /// Pause and resume go straight to the speaker. Pausing here does not set AbsoluteSTOP, so
        /// NextTimerEvent still treats a paused speaker as busy and keeps waitNextPage set.
        /// </summary>
        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            spk.PauseSpeaking();
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            spk.ResumeSpeaking();
        }
        #endregion

        #region View Source Text / HTML
        private void textViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewSource(EditorViewerTypes.Text);
        }

        private void hTMLEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewSource(EditorViewerTypes.HTML);
        }
        /// <summary>
        /// Opens the page source either in the internal viewer or in an external editor named by
        /// the HTMLEditor or TextEditor setting, which falls back to "Internal" when unset. When
        /// the configured editor file is missing, the user is asked whether to use the internal
        /// viewer, and answering No shows nothing. Otherwise the trimmed DocumentText is written to
        /// a temp file and that file is passed to the editor.
        /// </summary>
        public void ViewSource(EditorViewerTypes vType)
        {
            try
            {
                string sEditor = string.Empty;

                // For any other EditorViewerTypes value sEditor stays empty, so the flow falls
                // through to the external-editor checks below.
                switch (vType)
                {

                    case EditorViewerTypes.HTML:
                        sEditor = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "HTMLEditor"), "Internal");
                        break;
                    case EditorViewerTypes.Text:
                        sEditor = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "TextEditor"), "Internal");
                        break;
                }

                if (gen.IsDuplicate(sEditor, "internal"))
                {
                    GetInternalViewer(vType);
                }
                else
                {
                    if (!FIL.FileExist(sEditor))
                    {
                        DialogResult result = SpeakMsgBox("Your selected Editor not found..." + Environment.NewLine
                                            + "use Internal Viewer (y/n)?", "Use Internal Viewer", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                        if (result == DialogResult.Yes)
                        {
                            GetInternalViewer(vType);
                        }
                    }
                    else
                    {
                        // Errors are reset before the write so that HasError reports only this
                        // write. They are reset again after logging so later temp-file calls start
                        // clean.
                        TMP.ResetErrors();
                        string sFile = TMP.WriteTempFile(string.Empty, webBrowser1.DocumentText.Trim());
                        if (TMP.HasError)
                        {
                            gen.SetErrors(TMP.ErrorMessage, "View Source");
                            TMP.ResetErrors();
                            SpeakMsgBox("Source View not available at this time!");
                        }
                        else
                        {
                            // The editor receives the temp file path, not the URL, so it sees the
                            // document as the browser currently holds it.
                            gen.ExecCmd(sEditor, sFile, ProcessWindowStyle.Normal, true);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "View Source");
            }
        }

        /// <summary>
        /// Passes an empty title and source so that both defaults in the full overload apply.
        /// </summary>
        private void GetInternalViewer(EditorViewerTypes vType)
        {
            GetInternalViewer(string.Empty, string.Empty, vType);
        }

        /// <summary>
        /// The source defaults to the current page URL (the page's stored address while the
        /// browser holds none) and the title to "Internal Viewer". The viewer is kept open by
        /// pumping messages until it loses activation, then disposed.
        /// </summary>
        private void GetInternalViewer(string Title, string SourceURL, EditorViewerTypes vType)
        {
            // Convert.ToString turns a null Url into an empty string, which lets GetDefaultValue
            // fall through to m_HTMLDocItem.URL. An explicit SourceURL always wins over both.
            string sSource = gen.GetDefaultValue(SourceURL, gen.GetDefaultValue(Convert.ToString(webBrowser1.Url), m_HTMLDocItem.URL));

            if (gen.IsEmpty(Title))
                Title = "Internal Viewer";

            if (!gen.IsEmpty(sSource))
            {
                try
                {
                    // The viewer only opens when some address was found; otherwise the user is
                    // told that source view is unavailable.
                    HTMLEditor form = new HTMLEditor();
                    form.Hide();
                    form.URL = sSource;
                    form.Text = Title;
                    switch (vType)
                    {

                        case EditorViewerTypes.HTML:
                            form.InitialView = HTMLEditor.InitialViewTypes.HTML; ;
                            break;
                        case EditorViewerTypes.Text:
                            form.InitialView = HTMLEditor.InitialViewTypes.Text; ;
                            break;
                    }
                    // URL, Text and InitialView are all set before Initialize, so the editor
                    // starts in the requested HTML or Text view.
                    form.Initialize();
                    form.Show();
                    do
                    {
                        Application.DoEvents();
                    } while (form.IsActive);

                    form.Dispose();
                }
                catch (Exception e)
                {
                    gen.SetErrors(e, "GetInternalViewer");
                }
            }
            else
            {
                SpeakMsgBox("Unable to show Source View at this time!", "Source Not Available");
            }
        }
        #endregion
        #region Timer 1 response
        /// <summary>
        /// Runs the periodic upkeep. It clears the wait cursor, shows menu item 41 only when the
        /// AppMode setting contains "mdiwindow" according to gen.ExistIn, updates the speak and
        /// reading-tag labels, and calls GetPageProperties while a save is pending. Every fifth
        /// tick it either counts down the auto-refresh or clears the refresh status and calls
        /// GetFramesSourceFile.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            this.UseWaitCursor = false;

            toolStripMenuItem41.Visible = gen.ExistIn(m_AppProperties.GetItemValueByCategoryName("Application", "AppMode"), "mdiwindow");

            ShowSpeakStatus();
            ShowReadingTagStatus();

            if (m_UpdateHTMLDocToDAT)
            {
                GetPageProperties();
            }

            iTimer1Count++;
            // iTimer1Count divides the tick rate by five. Each countdown step below takes five
            // ticks, so iRefreshURLcounter counts those groups, not single ticks.
            if (iTimer1Count >= 5)
            {
                iTimer1Count = 0;  //DO not change - Count the timer counts out
                // The countdown runs only when auto-refresh is on and the rate is positive; a rate
                // of zero or less never refreshes.
                if (bRefreshURL && iRefreshURLRate > 0)
                {
                    iRefreshURLcounter++;
                    // The remaining count is shown as seconds below one minute and otherwise
                    // rounded up to whole minutes. For example, rate 300 with counter 1 gives
                    // secondsLeft 299 and minutesLeft 5, shown as "5 min"; secondsLeft 119 gives
                    // minutesLeft 2; secondsLeft 59 gives minutesLeft 1, shown as "59 sec".
                    int secondsLeft = iRefreshURLRate - iRefreshURLcounter;
                    int minutesLeft = (secondsLeft / 60) + 1;
                    string sStatusText = string.Empty;
                    if (minutesLeft <= 1)
                    {
                        sStatusText = "Refreshing in: " + secondsLeft.ToString() + " sec.";
                    }
                    else
                    {
                        sStatusText = "Refreshing in: " + minutesLeft.ToString() + " min.";
                    }
                    PutStatusRefresh(sStatusText);
                    // With rate 3, the counter reaches 1, 2 and then 3 on the fifteenth tick. The
                    // page reloads then and the counter restarts from zero.
                    if (iRefreshURLcounter >= iRefreshURLRate)
                    {
                        PutStatusRefresh("REFRESHING!");
                        iRefreshURLcounter = 0;
                        webBrowser1.Refresh();
                    }
                }
                else
                {
                    PutStatusRefresh();
                    GetFramesSourceFile();
                }
            }
        }

        /// <summary>
        /// gen.Iff returns an object, so ToString turns it into label text. Each label is blank
        /// when its feature is off.
        /// </summary>
        private void ShowReadingTagStatus()
        {
            toolStripStatusLabel5.Text = gen.Iff(m_useReadingTags, "Read Tags: ON", string.Empty).ToString();
            toolStripStatusLabel6.Text = gen.Iff(spk.AutoSpeak, "Auto-Read: ON", string.Empty).ToString();
        }

        /// <summary>
        /// Polled step that mirrors browser state into the form and drives automatic page advance.
        /// Status text and document title are copied only when they change, and a new title becomes
        /// the page name and marks it for saving. Music cues follow the speaking word position.
        /// When the speaker is idle, a pending waitNextPage triggers GetNextPageEvent unless
        /// AbsoluteSTOP is set or PreOccupied(true) reports the form busy.
        /// </summary>
        private void NextTimerEvent()
        {
            if (!gen.IsDuplicate(StatusBarText, webBrowser1.StatusText))
            {
                StatusBarText = webBrowser1.StatusText;
                PutStatus(StatusBarText);
            }
            if (!gen.IsEmpty(webBrowser1.DocumentTitle))
            {
                if (!gen.IsDuplicate(webBrowser1.DocumentTitle, m_HTMLDocItem.Name))
                {
                    m_HTMLDocItem.Name = webBrowser1.DocumentTitle;
                    m_UpdateHTMLDocToDAT = true;
                }
            }
            // Music is followed only while speaking, and only when there are both tags and word
            // offsets to match against.
            if (spk.IsSpeaking && m_MusicTags.Count > 0 && m_MusicWordOffset.Count > 0)
                PlayRunningMusic(spk.SpeakingWordPosition);

            if (spk.IsSpeaking || spk.IsWritingFile || spk.IsPaused)
            {
                // Setting waitNextPage during speech is what later allows the advance. Once
                // speaking, writing and pausing have all ended, the else branch sees the flag and
                // moves on.
                waitNextPage = true;
                // The word counter is shown only when the useWordCounter setting is true, and the
                // count is the speaker's current word position.
                if (gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "useWordCounter")))
                {
                    string sCounter = "Count: " + spk.SpeakingWordPosition.ToString();
                    PutStatus4(sCounter);
                }
                if (spk.IsSpeaking || spk.IsPaused)
                    PutStatus("Reading This Document");
                else if (spk.IsWritingFile)
                    PutStatus("Writing This Document to file");
            }
            else
            {
                // A user stop is consumed exactly once. Both flags are cleared, so the speech that
                // just ended does not cause a page advance, and later runs start without a pending
                // stop.
                if (AbsoluteSTOP)
                {
                    waitNextPage = false;
                    AbsoluteSTOP = false;
                }
                else
                {
                    if (!PreOccupied(true))
                    {
                        if (waitNextPage)
                        {
                            // bActionTaken is set before the advance is requested, so it is
                            // already true when GetNextPageEvent runs.
                            bActionTaken = true;
                            PutStatus("Getting Next Page Event");
                            GetNextPageEvent();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plays at most one music cue per call. It scans word offsets after LastMusicElement, and
        /// the first offset that is positive, lies between curPosition-3 and curPosition, and has a
        /// valid URL at the same index in m_MusicTags is played and recorded as LastMusicElement.
        /// That cue is then never matched again while LastMusicElement keeps its value.
        /// </summary>
        private void PlayRunningMusic(int curPosition)
        {
            try
            {
                // Position zero or less means nothing has been spoken yet, so no cue is checked.
                if (curPosition > 0)
                {
                    for (int i = LastMusicElement + 1; i < m_MusicWordOffset.Count; i++)
                    {
                        if (i > LastMusicElement)
                        {
                            int iCurPosition = gen.GetNumber(m_MusicWordOffset[i]);
                            if (iCurPosition > 0)
                            {
                                // Example: at curPosition 120, offsets 117 through 120 match. An
                                // offset of 116 is skipped, because the speaker has already passed
                                // it by more than three words.
                                if (iCurPosition >= (curPosition - 3) && iCurPosition <= curPosition)
                                {
                                    // m_MusicTags is shorter than the offset list at this index,
                                    // so no later index can have a tag either and the scan stops.
                                    if (m_MusicTags.Count > i)
                                    {
                                        string sMusic = m_MusicTags[i].ToString();
                                        // A matching offset whose tag is not a valid URL is
                                        // skipped, and the scan goes on to the next offset.
                                        if (gen.IsValidURL(sMusic))
                                        {
                                            LastMusicElement = i;
                                            PlayMusic(sMusic);
                                            break;
                                        }
                                    }
                                    else
                                        break;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                gen.SetErrors(e, "PlayRunningMusic", false);
            }
        }
        #endregion
        #region Helpers
        /// <summary>
        /// Timer-driven form: waits for reading tags when they exist, and counts as a timer event
        /// in the base decision.
        /// </summary>
        private void AjaxCheck()
        {
            AjaxCheck(true, AjaxCheckTypes.EventFromDocTimer);
        }

        /// <summary>
        /// Without the AJAX menu option, a completed document is always processed, and a timer
        /// tick only with auto-read, or audio-book mode with a file name. With the option on, the
        /// result is forced true. When reading tags are
        /// in use and tags are waited for, it is true only once both the start and stop links
        /// appear in the body text. An empty start or stop link counts as present.
        /// </summary>
        private bool AjaxCheck(bool WaitForReadingTagsIfExist, AjaxCheckTypes aType)
        {
            // Example: a timer tick with Auto-Read unchecked and no audio-book file gives false
            // here, while a document-complete event always starts as true.
            bool bAJAX= aType == AjaxCheckTypes.EventFromDocComplete || autoReadPagesToolStripMenuItem.Checked 
                        || (bAUDIOBook && !gen.IsEmpty(AUDIOBookFileName));
            try
            {
                if (thesePagesUseAJAXToolStripMenuItem.Checked)
                {
                    bAJAX = true;
                    // BodyDocument is fetched again on each call, so the tag search below uses the
                    // body as it stands now, including content that arrived after the page
                    // finished loading.
                    BodyDocument = GetBodyDocument();
                    if (WaitForReadingTagsIfExist)
                    {
                        if (m_useReadingTags)
                        {
                            bool bStart = true;
                            if (!gen.IsEmpty(StartTagLink))
                                bStart = gen.ExistIn(BodyDocument, StartTagLink);

                            bool bStop = true;
                            if (!gen.IsEmpty(StopTagLink))
                                bStop = gen.ExistIn(BodyDocument, StopTagLink);

                            // Example: the start link text is found in the body and the stop link
                            // is empty, so both flags are true and the page is treated as ready.
                            bAJAX = (bStart && bStop);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "AjaxCheck", false);
            }
            return bAJAX;
        }
        /// <summary>
        /// Sets the speak label for one of four states: speaking, paused, browser context menu
        /// enabled, or the default hint. m_GetFocus is only ever set here, when speaking or paused
        /// and GiveSpeakerWindowFocus is true; this method never clears it.
        /// </summary>
        private void ShowSpeakStatus()
        {
            if (spk.IsSpeaking && !spk.IsPaused)
            {

                if (gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "GiveSpeakerWindowFocus")))
                {
                    m_GetFocus = true;
                }

                statusSpeak.Text = "< SPEAKING >";
            }
            else if (spk.IsPaused)
            {
                if (gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "GiveSpeakerWindowFocus")))
                {
                    m_GetFocus = true;
                }
                statusSpeak.Text = "= PAUSED =";
            }
            else if (webBrowser1.IsWebBrowserContextMenuEnabled)
            {
                statusSpeak.Text = "Reset Commands with OPTIONS - RESET";
            }
            else
            {
                statusSpeak.Text = "Right-Click for Commands";
            }
        }

        /// <summary>
        /// Called when speech has ended and waitNextPage was set. The flag is cleared first, so
        /// later timer ticks do not trigger a second advance. Nothing happens unless reading tags
        /// are on and a next-page tag exists.
        /// </summary>
        private void GetNextPageEvent()
        {
            waitNextPage = false;
            if (m_useReadingTags)
            {
                if (!gen.IsEmpty(NextPageTag))
                {
                    // Reaching the stored last-page URL ends the run instead of advancing. An
                    // empty lastPageURL never counts as the last page, even when the current URL
                    // is also empty.
                    if (gen.IsDuplicate(m_HTMLDocItem.URL, lastPageURL) && !gen.IsEmpty(lastPageURL))
                    {
                        StopSpeaking();
                        AbsoluteSTOP = false;
                        SetESCAPEButtonOnOff(false);
                        SetPauseButtonOnOff(false);

                        string Action = "Action Request Completed";
                        if (bAUDIOBook)
                        {
                            // In audio-book mode the collected output is written at the end of the
                            // run, and the spoken or displayed message says that files were
                            // written.
                            CreateAudioBook(false, true);
                            Action += " and file(s) written.";
                        }
                        string SignalType = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "ActionCompletedSignal"), "None");
                        // Comparison is done in lower case, so "Both" or "PLAY" in the settings
                        // still match. Any other value, including the default "None", gives no
                        // signal.
                        switch (SignalType.ToLower())
                        {
                            case "play":
                                AppSoundStart();
                                break;

                            case "speak":
                                spk.SpeakText(Action);
                                break;
                            case "both":
                                AppSoundStart();
                                spk.SpeakText(Action);
                                break;
                        }
                        PutStatus(Action,3);
                    }
                    else
                    {
                        ExecNextPageByType();
                    }
                }
            }
            // The status is reset on every path, including the one where reading tags are off.
            PutStatus();
        }

        /// <summary>
        /// Plays the StartWaveFile sound with a new player each time and logs to the ErrorLog path.
        /// An empty setting plays nothing.
        /// </summary>
        private void AppSoundStart()
        {
            string sFile = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "StartWaveFile").ToString(), string.Empty);
            if (!gen.IsEmpty(sFile))
            {
                clsPlaySoundFile PS = new clsPlaySoundFile();
                PS.ErrorLog = m_AppProperties.GetItemValueByCategoryName("Application", "ErrorLog").ToString();
                PS.Initialize();
                PS.PlaySound(sFile);
            }
        }
        #endregion

        #region Browse Control responses

        /// <summary>
        /// Closing releases the auto-scroll and page-property forms and the speaker. Any exception
        /// there is ignored, and m_DeleteThisOne is always set by the finally block.
        /// </summary>
        private void TemplateBrowserOnly_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                AutoScrollFrm.Dispose();
                PagePropertiesFrm.Dispose();
                spk.StopSpeaking();
                gen.MakeNothing(spk);
            }
            catch { }
            finally
            {
                m_DeleteThisOne = true;
            }
        }

        private void backToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser1.GoBack();
        }

        private void forwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser1.GoForward();
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser1.Stop();
        }

        /// <summary>
        /// A configured HomePage setting is used first; only when it is empty does the browser's
        /// own home page load.
        /// </summary>
        private void homeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sHomePage= m_AppProperties.GetItemValueByCategoryName("Application", "HomePage");
            if (!gen.IsEmpty(sHomePage))
            {
                NavigateWeb(sHomePage);
            }
            else
            {
                webBrowser1.GoHome();
            }
        }

        /// <summary>
        /// Clearing iGettingNextPageLink discards any partial tab count that GetNextPageTagII would
        /// otherwise store. Clearing previousbody and setting m_refreshing happen before Refresh,
        /// so handlers that run during the reload already see them.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            iGettingNextPageLink = 0;
            previousbody = "";
            m_refreshing = true;
            webBrowser1.Refresh();
       }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser1.GoSearch();
        }

        /// <summary>
        /// true installs this form's context menu and turns off the browser's own menu; false
        /// removes it and turns the browser's menu back on. ShowSpeakStatus picks its hint text
        /// from this same IsWebBrowserContextMenuEnabled state.
        /// </summary>
        private void UpdateContextMenu(bool OnOff)
        {
            switch (OnOff)
            {
                case true: //Our menu
                    webBrowser1.ContextMenuStrip = contextMenuStrip1;
                    webBrowser1.IsWebBrowserContextMenuEnabled = false;
                    break;
                default: //webBrowser menu
                    webBrowser1.ContextMenuStrip = null;
                    webBrowser1.IsWebBrowserContextMenuEnabled = true;
                    break;

            }
        }

        #endregion
        #region Autoscroll
        /// <summary>
        /// Auto-scroll step. A Page Down is sent only while waitNextPage is set, which means while
        /// reading or writing is in progress, and only once the browser actually holds focus.
        /// TopMost is raised for the key press and always lowered in finally. Any exception
        /// switches auto-scroll off and updates the menu without saving the change. iwCount is
        /// incremented on every tick, whether or not scrolling is on.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.UseWaitCursor = false;
            if (bAutoScroll)
            {
                try
                {
                    TopMost = true;
                    if (waitNextPage)
                    {
                        // Focus can fail, for example when the form is not active, so the check is
                        // repeated and no key is sent without focus.
                        if (!webBrowser1.Focused)
                            webBrowser1.Focus();
                        if (webBrowser1.Focused)
                        {
                            PutStatus("Auto-Scroll is ON");
                            GetSendKeyFocus("{PGDN}");
                        }
                    }
                }
                catch
                {
                    AutoScrollOnOff(false, true, false);
                    gen.ResetErrors();
                }
                finally
                {
                    TopMost = false;
                }
            }

            iwCount++;
        }

        /// <summary>
        /// Builds a point from the current wmPositionX and wmPositionY values. If reading them
        /// throws, the error is logged and cleared and their previous values are used instead.
        /// </summary>
        private Point GetNewPoint()
        {
            Point newPoint = new Point();
            try
            {
                newPoint = new Point(wmPositionX.Value, wmPositionY.Value);
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "GetNewPoint");
                gen.ResetErrors();
                newPoint = new Point(wmPositionX.PreviousValue, wmPositionY.PreviousValue);
            }
            return newPoint;
        }

        /// <summary>
        /// Short form: leaves the menu alone, saves the setting to the page, and resets the frame's
        /// interval range.
        /// </summary>
        private void AutoScrollOnOff(bool OnOff)
        {
            AutoScrollOnOff(OnOff, false, true, true);
        }

        /// <summary>
        /// Does not reset the interval range unless the frame has never been set up.
        /// </summary>
        private void AutoScrollOnOff(bool OnOff, bool ChangeMenu, bool RetainSetting)
        {
            AutoScrollOnOff(OnOff, ChangeMenu, RetainSetting, false);
        }

        /// <summary>
        /// The timer is always stopped first, so it runs again only when auto-scroll is on and only
        /// with the interval read from AutoScrollFrm.
        /// </summary>
        private void AutoScrollOnOff(bool OnOff, bool ChangeMenu, bool RetainSetting, bool setInterval)
        {
            timer2.Stop();
            bAutoScroll = OnOff;
            switch (bAutoScroll)
            {
                case false:
                    AutoScrollFrm.Visible = false;
                    PutStatus("Auto-Scroll is Off");
                    break;
                case true:
                    PutStatus("Auto-Scroll is ON");
                    InitializeAutoScroll(setInterval);
                    if (bAutoScroll)
                    {
                        // Timer intervals are in milliseconds, so the default FormValue of 100000
                        // scrolls once every 100 seconds.
                        timer2.Interval = AutoScrollFrm.FormValue;
                        timer2.Start();
                    }
                    break;
            }

            if (ChangeMenu)
                toolStripMenuItem5.Checked = bAutoScroll;

            if (RetainSetting)
            {
                // Saves "True" or "False" under Reading/AutoScrollfrm in the page properties so
                // the state can be restored for this page.
                m_HTMLDocItem.Properties.Add("Reading", "AutoScrollfrm", OnOff.ToString()); 
            }
        }

        /// <summary>
        /// Sets up and shows the auto-scroll frame only when it is neither minimized nor visible.
        /// On first use, or when setInterval is true, the range is 3000 to 300000 ms in steps of
        /// 1000, starting at 100000. After showing, it waits and then minimizes the frame, so later
        /// calls make no changes until the user restores or hides it.
        /// </summary>
        private void InitializeAutoScroll(bool setInterval)
        {
            if (AutoScrollFrm.WindowState != FormWindowState.Minimized)
            {
                if (!AutoScrollFrm.Visible)
                {
                    AutoScrollFrm.Visible = true;
                    if (!bAutoScrollSet || setInterval)
                    {
                        AutoScrollFrm.FormValueMIN = 3000;
                        AutoScrollFrm.FormValueMAX = 300000;
                        AutoScrollFrm.FormValue = 100000;
                        AutoScrollFrm.Increments = 1000;
                        AutoScrollFrm.Initialize();
                        bAutoScrollSet = true;
                    }
                    AutoScrollFrm.Show();
                    Wait(2);  //Allow frame to present properly.
                    if (AutoScrollFrm.Visible)
                        AutoScrollFrm.WindowState = FormWindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// Restarts timer2 with diff as its interval. A value outside 15000 to 300000 is replaced
        /// by 180000 ms: for example, 5000 becomes 180000. The timer restarts only while
        /// auto-scroll is on.
        /// </summary>
        private void ChangeAutoScroll()
        {
            try
            {
                timer2.Stop();
                if (!gen.IsNumberInRange((int)diff, 15000, 300000))
                    diff = 180000;  //3 minutes
                timer2.Interval = (int)diff;
                if (bAutoScroll)
                    timer2.Start();
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "ChangeAutoScroll");
            }
        }

        /// <summary>
        /// Limits the pointer position to the browser area. With Top 50 and Height 400, Y ranges
        /// from 51 to 450 and starts at 51. X is set the same way from Left and Width, and the
        /// starting point is copied into AutoScrollOffset.
        /// </summary>
        private void SetupWMPosition()
        {
            try
            {
                wmPositionY.Min = webBrowser1.Top + 1;
                wmPositionY.Max = wmPositionY.Min + webBrowser1.Height - 1;
                wmPositionY.Value = wmPositionY.Min;

                wmPositionX.Min = webBrowser1.Left + 1;
                wmPositionX.Max = wmPositionX.Min + webBrowser1.Width - 1;
                wmPositionX.Value = wmPositionX.Min;

                webBrowser1.AutoScrollOffset = new Point(wmPositionX.Value, wmPositionY.Value);
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "SetupWMPosition");
            }
        }
        #endregion
        #region ReadingTag responses
        private void useReadingTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the menu's current Checked state and does not write it back, because the click
            // has already set it.
            SetUseReadingTags(useReadingTagsToolStripMenuItem.Checked, false);
        }

        /// <summary>
        /// Stores the flag in memory and in the page properties and marks the page for saving. The
        /// menu is updated only when SetMenu is true, for calls made from code.
        /// </summary>
        private void SetUseReadingTags(bool bUseReadingTags, bool SetMenu)
        {
            m_useReadingTags = bUseReadingTags;
            m_HTMLDocItem.Properties.Add("Reading", "useReadingTags", m_useReadingTags.ToString());
            m_UpdateHTMLDocToDAT = true;

            if (SetMenu)
                useReadingTagsToolStripMenuItem.Checked = bUseReadingTags;
        }

        private void toolStripMenuItem9_Click_1(object sender, EventArgs e)
        {
            // AbsoluteSTOP is set before StopSpeaking. NextTimerEvent then consumes the stop
            // instead of advancing, and ExecNextPageProgram and ExecNextPageClick skip their
            // remaining steps while it is set.
            AbsoluteSTOP = true;
            StopSpeaking();
        }

        /// <summary>
        /// waitNextPage is cleared together with the speaker stop, so a stop made here never leads
        /// to a next-page advance.
        /// </summary>
        private void StopSpeaking()
        {
            waitNextPage = false;
            spk.StopSpeaking();
        }

        private void toolStripMenuItem10_Click_1(object sender, EventArgs e)
        {
            // While monitorCheck is set, this toggle does nothing.
            if (!monitorCheck)
            {
                if (spk.IsPaused)
                    spk.ResumeSpeaking();
                else
                    spk.PauseSpeaking();
            }
        }

        private void autoReadPagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetAutoSpeak(autoReadPagesToolStripMenuItem.Checked, false);
        }

        /// <summary>
        /// Turning auto-speak on first calls CreateAudioBook(false, true). Either way the state is
        /// saved to the page properties and marked for saving, and the menu changes only when
        /// setMenu is true.
        /// </summary>
        private void SetAutoSpeak(bool bSpeakOnOff, bool setMenu)
        {
            if (bSpeakOnOff)
            {
                CreateAudioBook(false, true);
                PutStatus("Auto-Speak NOW ON!");
            }
            else
            {
                PutStatus("Auto-Speak NOW OFF!");
            }

            spk.AutoSpeak = bSpeakOnOff;
            m_HTMLDocItem.Properties.Add("Reading", "AutoSpeak", bSpeakOnOff.ToString());
            m_UpdateHTMLDocToDAT = true;

            if (setMenu)
                autoReadPagesToolStripMenuItem.Checked = bSpeakOnOff;
        }

        private void selectSTARTTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The old tag is reset before a new one is captured, so a failed or empty capture
            // leaves no tag in place.
            ResetPageTag("StartTag");
            GetStartTag();
        }

        private void selectSTOPTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetPageTag("StopTag");
            GetStopTag();
        }

        /// <summary>
        /// Captures the selected page text as the start tag, saves it with type "text" and
        /// StartTagIsAbsolute false, and turns reading tags on with the menu checked. With no
        /// selection, the user is warned only when the browser status text is non-empty; when both
        /// are empty nothing happens.
        /// </summary>
        private void GetStartTag()
        {
            try
            {
                // The status text is read before the selection is taken, and only this earlier
                // value decides whether the warning is shown.
                string sStatus = webBrowser1.StatusText.Trim();

                StartTag = GetSelectedText();

                if (!gen.IsEmpty(StartTag))
                {
                    m_HTMLDocItem.Properties.Add("StartTag", StartTag, "");
                    m_HTMLDocItem.Properties.Add("StartTagType", "text", "");
                    m_HTMLDocItem.Properties.Add("StartTagIsAbsolute", false.ToString(), "");
                    m_UpdateHTMLDocToDAT = true;

                    PutStatus("Start Tag Selected", 2);
                    SetUseReadingTags(true, true);
                }
                else
                    if (!gen.IsEmpty(sStatus))
                        SpeakMsgBox("Your START tag should be TEXT only", "WHOOPS");
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "GetStartTag");
            }
        }

        /// <summary>
        /// Works like GetStartTag but for the stop tag, and stores no IsAbsolute entry.
        /// </summary>
        private void GetStopTag()
        {
            try
            {
                string sStatus = webBrowser1.StatusText.Trim();

                StopTag = GetSelectedText();
                if (!gen.IsEmpty(StopTag))
                {
                    m_HTMLDocItem.Properties.Add("StopTag", StopTag, "");
                    m_HTMLDocItem.Properties.Add("StopTagType", "text", "");
                    m_UpdateHTMLDocToDAT = true;

                    PutStatus("Stop Tag Selected", 2);
                    SetUseReadingTags(true, true);
                }
                else
                    if (!gen.IsEmpty(sStatus))
                        SpeakMsgBox("Your STOP tag should be TEXT only", "WHOOPS");
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "GetStopTag");
            }
        }

        /// <summary>
        /// Captures the next-page link. A valid URL in the status text is used directly after
        /// GetPageLinkSelected confirms it. Otherwise the DOM selection decides: selected text
        /// triggers a request to right-click a hyperlink, while no selected text with a non-empty
        /// status uses the same confirm-and-store path. SetNextPageTypeChecks runs at the end on
        /// every path, including errors.
        /// </summary>
        private void GetNextPageTag()
        {
            try
            {
                string sStatus = webBrowser1.StatusText.Trim();

                if (gen.IsValidURL(sStatus))
                {
                    if (GetPageLinkSelected(sStatus, ReadingTags.NextPageTag))
                    {
                        NextPageTag = sStatus;
                        m_HTMLDocItem.Properties.Add("NextPageTag", NextPageTag, "");
                        m_HTMLDocItem.Properties.Add("NextPageTagType", "type", "link");
                        // The page where the link was picked is saved as refpage together with the
                        // link and its "link" type.
                        m_HTMLDocItem.Properties.Add("NextPageTagRef", "refpage", m_HTMLDocItem.URL);

                        m_UpdateHTMLDocToDAT = true;

                        PutStatus("Next Page Tag Selected", 2);
                        SetUseReadingTags(true, true);
                    }
                }
                else
                {
                    // DomDocument is cast to the MSHTML document interface so that the current
                    // text selection can be read.
                    mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)webBrowser1.Document.DomDocument;
                    if (!gen.IsEmpty(doc))
                    {
                        mshtml.IHTMLSelectionObject objSelection = doc.selection;
                        if (!gen.IsEmpty(objSelection))
                        {
                            mshtml.IHTMLTxtRange range = objSelection.createRange() as mshtml.IHTMLTxtRange;
                            if (!gen.IsEmpty(range.text))
                            {
                                SpeakMsgBox("Please right-click a HYPERLINK in the page\n" +
                                            "you would click to go to the next page!", "Next Page Link Selection");
                            }
                            else if (!gen.IsEmpty(sStatus))
                            {
                                if (GetPageLinkSelected(sStatus, ReadingTags.NextPageTag))
                                {
                                    NextPageTag = sStatus;
                                    m_HTMLDocItem.Properties.Add("NextPageTag", NextPageTag, "");
                                    m_HTMLDocItem.Properties.Add("NextPageTagType", "type", "link");
                                    m_HTMLDocItem.Properties.Add("NextPageTagRef", "refpage", m_HTMLDocItem.URL);

                                    m_UpdateHTMLDocToDAT = true;

                                    PutStatus("Next Page Tag Selected", 2);
                                    SetUseReadingTags(true, true);

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "GetNextPageTag");
            }

            SetNextPageTypeChecks();
        }

        /// <summary>
        /// GetNextPageTagII - will store the number of tabs to the next page link
        ///                    for the current page, or ask for the link when none is counted.
        /// </summary>
        private void GetNextPageTagII()
        {
            // A positive iGettingNextPageLink is stored as the tab count to the next-page link.
            // For example, 7 is stored as NumberOfTabs "7", and ExecNextPageClick later sends 7
            // TABs and then ENTER. The counter is cleared so the next capture starts from zero.
            // With no count, the user is guided to place the tag instead.
            try
            {
                if (iGettingNextPageLink > 0)
                {
                    NextPageTag = "usingTabs";
                    m_HTMLDocItem.Properties.Add("NextPageTag", NextPageTag, "");
                    m_HTMLDocItem.Properties.Add("NextPageTab", "NumberOfTabs", iGettingNextPageLink.ToString());
                    m_HTMLDocItem.Properties.Add("NextPageTagType", "type", "tabs");
                    m_HTMLDocItem.Properties.Add("NextPageTagRef", "refpage", m_HTMLDocItem.URL);
                    iGettingNextPageLink = 0;

                    m_UpdateHTMLDocToDAT = true;
                }
                else
                {
                    GetCursorPosForTagInstructions(ReadingTags.NextPageTag);
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "GetNextPageTagII");
            }

            SetNextPageTypeChecks();
        }

        /// <summary>
        /// ExecNextPageProgram - will execute the designated program to activate the next page
        ///                     - if the checkbox is on that evokes the reloading of the entire page,
        ///                       otherwise, the program will just be run.
        /// </summary>
        private void ExecNextPageProgram()
        {
            try
            {
                // Settings come from the page properties: whether to reload first, the program to
                // run, and its parameters.
                bool bRefreshPage = gen.CBool(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageTagParameters", "refreshpage"));
                string sProgramName = m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageTag", "ProgramName");
                string sParameters = m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageTagParameters", "parameters");
                // noparams is stored for a program that takes no parameters.
                if (gen.IsDuplicate(sParameters, "noparams")) sParameters = string.Empty;
                if (!gen.IsEmpty(sProgramName))
                {
                    // The reload includes the load wait in webBrowser1_DynamicRefresh, so the
                    // program starts against the reloaded page.
                    if (bRefreshPage)
                        webBrowser1_DynamicRefresh();

                    // AbsoluteSTOP is checked after any reload and wait, so a stop requested by
                    // then stops the program from being launched.
                    if (!AbsoluteSTOP)
                        gen.RunCommand(sProgramName, sParameters, true);
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "ExecNextPageProgram", false);
                PutStatus("Error running program: " + e.Message);
            }
        }

        /// <summary>
        /// Reloads the page and then waits DocLoadTime. A value below 4 is raised to 8 and kept, so
        /// 3 becomes 8 from then on, while 5 stays 5.
        /// </summary>
        private void webBrowser1_DynamicRefresh()
        {
            webBrowser1.Refresh();
            if (DocLoadTime < 4)
                DocLoadTime = 8;
            Wait(DocLoadTime);
        }

        /// <summary>
        /// ExecNextPageClick - will move the page focus to the designated "next page link" which was
        ///                     previously established with "tabs".
        ///                     The number of tabs to the link and enter event will be what's present.
        /// </summary>
        private void ExecNextPageClick()
        {
            // docTimer is stopped so that it does not fire while keys are being sent. It is not
            // restarted here.
            if (docTimer.Enabled)
                docTimer.Stop();

            // Focus and TopMost are there so the TAB and ENTER keys go to this window; TopMost is
            // always lowered again in finally.
            this.Focus();
            TopMost = true;
            try
            {
                // bGettingNextPageLink stays true for the whole reload and key sequence, and
                // finally clears it even if an error occurs.
                bGettingNextPageLink = true;

                webBrowser1_DynamicRefresh();

                // A count of zero or less sends no keys, so only the reload takes place.
                int nTabs = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageTab", "NumberOfTabs"));
                if (nTabs > 0)
                {
                    Wait(2);
                    for (int i = 0; i < nTabs; i++)
                    {
                        // The stop flag is checked before every key, so a stop partway through
                        // halts the rest of the TABs and also the ENTER.
                        if (!AbsoluteSTOP)
                            GetSendKeyFocus("{TAB}", 0.5);
                    }
                    if (!AbsoluteSTOP)
                        GetSendKeyFocus("{ENTER}");
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "ExecNextPageClick");
            }
            finally
            {
                bGettingNextPageLink = false;
                TopMost = false;
            }
        }

        /// <summary>
        /// A wait time of zero means no pause after the key.
        /// </summary>
        private void GetSendKeyFocus(string KeyStr)
        {
            GetSendKeyFocus(KeyStr, 0);
        }

        /// <summary>
        /// Sends keys to the active window with SendKeys.SendWait, which waits until they are
        /// processed. Nothing is sent while this form is minimized or when the key string is empty.
        /// A pending page-properties fetch runs first; its flag is cleared before the call, so it
        /// runs only once. Any exception is ignored.
        /// </summary>
        private void GetSendKeyFocus(string KeyStr, double waitTime)
        {
            try
            {
                if (WindowState!= FormWindowState.Minimized && !gen.IsEmpty(KeyStr))
                {
                    if (bGetPageProperties)
                    {
                        bGetPageProperties = false;
                        GetPageProperties();
                    }

                    // m_GetFocus is set and a short wait follows, so that focus is requested
                    // before the keys are sent.
                    m_GetFocus = true;
                    Wait(1);
                    SendKeys.SendWait(KeyStr);
                    if (waitTime > 0)
                        Wait(waitTime);
                }
            }
            catch { }
        }
        #endregion
    }
}
