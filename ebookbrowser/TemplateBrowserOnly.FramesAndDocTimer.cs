/*
 * Drives the frame-source menu, the do-not-speak list, location-based next-page settings, the
 * pause and escape controls and the periodic document timer of the browser form.
 * GetFramesSourceFile gathers frame names and URLs into nvpFrames. PutFramesMenu turns those
 * entries into up to six menu items, and a click on one opens the matching frame in the internal
 * viewer. docTimer_Tick animates a spinner, shows Pause and Escape while speech is active and
 * checks for page changes. When reading audiobooks or auto-speaking, it counts idle ticks and
 * calls GoForceIt, which allows only two forced refreshes. Do-not-speak entries and the lock and
 * next-page settings are written both to in-memory state and to m_HTMLDocItem.Properties, and
 * m_UpdateHTMLDocToDAT is set to true after these changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using obmeNo;

namespace ebookbrowser
{
    partial class TemplateBrowserOnly
    {
        #region local_definitions
        public enum SearchReadingTagState
        {
            Search,
            Waiting,
            Done
        }
        public enum ReadingTags
        {
            StartTag,
            StopTag,
            NextPageTag,
            PrintLinkTag,
            ALL
        }
        private enum GetMultipleItemsTagsTypes
        {
            ForReadTags,
            ForMusicTags
        }
        public enum EditorViewerTypes
        {
            Text,
            HTML
        }
        private enum CreateWordFileTypes
        {
            CopyPaste,
            SelectedCopyPaste,
            TextONLY
        }
        private enum GetLinkSearchTypes
        {
            StartTag,
            StopTag
        }
        private enum AnchorTypes
        {
            Top,
            Left,
            Right,
            Bottom,
            TopLeft,
            TopRight,
            TopBottom,
            LeftRight,
            LeftBottom,
            RightBottom,
            TopLeftRightBottom
        }
        /// <summary>
        /// docTimer_Tick passes EventFromDocTimer to AjaxCheck.
        /// </summary>
        private enum AjaxCheckTypes
        {
            EventFromDocComplete,
            EventFromDocTimer
        }

        #endregion local_definitions

        #region button_exits

        private void SpeakSelectedTextFromStart()
        {
            try
            {
                string TextToSpeak = GetSelectedText();

                if (!gen.IsEmpty(TextToSpeak))
                {
                    string allText = GetBodyDocument();
                    // Both strings are lowered, so the match ignores case. It finds the first
                    // occurrence of the selected words in the body, which may be an earlier copy
                    // than the one highlighted. A match at index 0 is handled like no match:
                    // nothing is spoken and no status is shown.
                    int iStart = allText.ToLower().IndexOf(TextToSpeak.ToLower());
                    if (iStart > 0)
                    {
                        // Speech starts right after the selection. Example: body "Intro ABC rest
                        // STOP more", selection "ABC" and StopTag "STOP" with UseReadingTags on
                        // give " rest " below. Without the stop tag the result is " rest STOP
                        // more".
                        string strNext = allText.Substring(iStart + TextToSpeak.Length);
                        if (!gen.IsEmpty(StopTag) && UseReadingTags)
                        {
                            int iStop = strNext.ToLower().IndexOf(StopTag.ToLower());
                            // A stop tag that is missing or found at index 0 leaves strNext
                            // unchanged.
                            if (iStop > 0) strNext = strNext.Substring(0, iStop);
                        }

                        if (!gen.IsEmpty(strNext))
                            SpeakTheText(strNext);
                        else
                            PutStatus("Nothing to speak");
                    }
                }
                else
                    PutStatus("Select text with your mouse, then start reading");
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetSelectedTextFromStart");
            }
        }

        private void frame1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetThisFrameSource(0);
        }

        private void frame2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetThisFrameSource(1);
        }

        private void frame3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetThisFrameSource(2);
        }

        private void frame4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetThisFrameSource(3);
        }

        private void frame5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetThisFrameSource(4);
        }

        private void frame6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetThisFrameSource(5);
        }

        /// <summary>
        /// frameIndex is zero-based: the "frame1" to "frame6" menu items pass 0 to 5. The entry in
        /// nvpFrames and the live frame must both exist at that index, or nothing happens.
        /// </summary>
        private void GetThisFrameSource(int frameIndex)
        {
            try
            {
                // The same index is used for the stored pair and for the live frame, so the two
                // lists are taken to be in the same order.
                if (nvpFrames.Count > frameIndex)
                {
                    NameValuePair tmpNVP = nvpFrames.GetItem(frameIndex);
                    string frmName = tmpNVP.Name;
                    HtmlWindow window = webBrowser1.Document.Window;
                    if (window.Frames.Count > frameIndex)
                    {
                        HtmlWindow frame = window.Frames[frameIndex];
                        // The stored URL is overwritten with the frame's current Url before the
                        // viewer opens, so the viewer gets the address the frame shows now rather
                        // than the one recorded when the list was built.
                        tmpNVP.Value = frame.Url.ToString();
                        GetInternalViewer(tmpNVP.Name, tmpNVP.Value.ToString(), ebookbrowser.TemplateBrowserOnly.EditorViewerTypes.HTML);
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetThisFrameSource");
            }
        }

        /// <summary>
        /// Builds the frame submenu from nvpFrames. Each of the first six entries names its menu
        /// item, and ToggleFramesMenu(i) shows items 0 to i, so after the loop items up to Count-1
        /// are visible. With 8 entries, i = 6 and 7 have no caption case but still call
        /// ToggleFramesMenu, which then shows all six.
        /// </summary>
        private void PutFramesMenu()
        {
            try
            {
                int i;
                NameValuePair aNV;
                if (nvpFrames.Count > 0)
                {
                    toolStripSeparator21.Visible = true;
                    framesSourcePageToolStripMenuItem.Visible = true;
                    for (i = 0; i < nvpFrames.Count; i++)
                    {
                        aNV = nvpFrames.GetItem(i);
                        switch (i)
                        {

                            case 0:
                                frame1ToolStripMenuItem.Text = aNV.Name;
                                break;
                            case 1:
                                frame2ToolStripMenuItem.Text = aNV.Name;
                                break;
                            case 2:
                                frame3ToolStripMenuItem.Text = aNV.Name;
                                break;
                            case 3:
                                frame4ToolStripMenuItem.Text = aNV.Name;
                                break;
                            case 4:
                                frame5ToolStripMenuItem.Text = aNV.Name;
                                break;
                            case 5:
                                frame6ToolStripMenuItem.Text = aNV.Name;
                                break;
                        }

                        ToggleFramesMenu(i);
                    }
                }
                else
                {
                    // Index 5 alone already hides all six items because ToggleFramesMenu is
                    // cumulative; the loop repeats that down to 0. The parent and separator are
                    // hidden separately below because bToggleFrameMenu is false here.
                    for (i = 5; i > -1; i--)
                        ToggleFramesMenu(i, false, false);

                    framesSourcePageToolStripMenuItem.Visible = false;
                    toolStripSeparator21.Visible = false;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetThisFrameSource");
            }
        }
        /// <summary>
        /// Shows items 0 to lastFrameIndex without touching the parent item or the separator.
        /// </summary>
        private void ToggleFramesMenu(int lastFrameIndex)
        {
            ToggleFramesMenu(lastFrameIndex, true, false);
        }
        /// <summary>
        /// The effect is cumulative: lastFrameIndex = 2 changes items 1, 2 and 3. A negative
        /// lastFrameIndex touches no item. The parent item and separator change only when
        /// bToggleFrameMenu is true.
        /// </summary>
        private void ToggleFramesMenu(int lastFrameIndex, bool OnOff, bool bToggleFrameMenu)
        {
            if (bToggleFrameMenu)
            {
                framesSourcePageToolStripMenuItem.Visible = OnOff;
                toolStripSeparator21.Visible = OnOff;
            }
            if (lastFrameIndex >= 0) frame1ToolStripMenuItem.Visible = OnOff;
            if (lastFrameIndex >= 1) frame2ToolStripMenuItem.Visible = OnOff;
            if (lastFrameIndex >= 2) frame3ToolStripMenuItem.Visible = OnOff;
            if (lastFrameIndex >= 3) frame4ToolStripMenuItem.Visible = OnOff;
            if (lastFrameIndex >= 4) frame5ToolStripMenuItem.Visible = OnOff;
            if (lastFrameIndex >= 5) frame6ToolStripMenuItem.Visible = OnOff;
        }
        /// <summary>
        /// Collects each live frame's name and URL into nvpFrames. When the Application setting
        /// ReadServerSideReadTags is true, it also downloads new or changed frame pages and passes
        /// them to ReadTagExist.
        /// </summary>
        private void GetFramesSourceFile()
        {
            try
            {
                bool bUseReadTags = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "ReadServerSideReadTags"));

                string html = webBrowser1.DocumentText;

                if (gen.ExistIn(html, "<frame "))
                {
                    int start, end, tagEnd;
                    start = end = tagEnd = -1;
                    do
                    {
                        // The search ignores case and resumes after the previous hit. start
                        // becomes -1 when no more "<frame " tags remain, which ends the do-while.
                        start = html.ToLower().IndexOf("<frame ", end + 1);
                        if (start > -1)
                        {
                            start += "<frame ".Length;
                            end = start;
                            string frmSource = string.Empty;
                            string frmName = string.Empty;
                            string frmHTML = html.Substring(start);
                            // find end of tag
                            tagEnd = frmHTML.ToLower().IndexOf(">");
                            frmHTML = frmHTML.Substring(0, tagEnd);

                            // The inner scan does not depend on which tag was found: for each
                            // "<frame " hit it walks all live frames, so later passes mostly meet
                            // entries that are already stored.
                            HtmlWindow window = webBrowser1.Document.Window;
                            if (window.Frames.Count > 0)
                            {
                                for (int i = 0; i < window.Frames.Count; i++)
                                {
                                    HtmlWindow frame = window.Frames[i];

                                    frmName = frame.Name;
                                    frmSource = frame.Url.ToString();
                                    bool bDup = false;
                                    // Matching is by name first. The same name and URL leaves the
                                    // entry as is. The same name with a new URL replaces the entry
                                    // in place at the same index.
                                    for (int xnvp = 0; xnvp < nvpFrames.Count; xnvp++)
                                    {
                                        NameValuePair tmpNVP = nvpFrames.GetItem(xnvp);
                                        if (gen.IsDuplicate(tmpNVP.Name, frmName) && gen.IsDuplicate(tmpNVP.Value.ToString(), frmSource))
                                        {
                                            bDup = true;
                                            break;
                                        }
                                        else if (gen.IsDuplicate(tmpNVP.Name, frmName) && !gen.IsDuplicate(tmpNVP.Value.ToString(), frmSource))
                                        {
                                            bDup = true;
                                            tmpNVP.Name = frmName.Trim();
                                            tmpNVP.Value = frmSource;
                                            nvpFrames.RemoveAT(xnvp);
                                            nvpFrames.Insert(tmpNVP, xnvp);
                                            // Without read tags the updated entry is enough.
                                            // Otherwise the frame page is fetched and scanned, and
                                            // an empty download is skipped.
                                            if (!bUseReadTags) break;

                                            string srcHTML = GetWebPageSource(frmSource);
                                            if (gen.IsEmpty(srcHTML))
                                                break;

                                            ReadTagExist(srcHTML);
                                            break;
                                        }
                                    }

                                    // A frame whose name is not stored yet is appended to the end
                                    // of nvpFrames.
                                    if (!bDup)
                                    {
                                        nvpFrames.Add(frmName, frmSource);

                                        if (bUseReadTags)
                                        {
                                            string sFrmHTML = GetWebPageSource(frmSource);
                                            if (!gen.IsEmpty(sFrmHTML))
                                                ReadTagExist(sFrmHTML);
                                        }
                                    }


                                }
                            }
                        }

                    } while (start > 0 && start < html.Length);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetFramesSourceFile");
            }
        }
        /// <summary>
        /// Downloads the page at src through BrowserWS and returns its text. It returns an empty
        /// string when src fails gen.IsValidURL, the request reports an error, the result is empty
        /// or an exception is caught.
        /// </summary>
        private string GetWebPageSource(string src)
        {
            string rtnHTML = string.Empty;
            try
            {
                if (gen.IsValidURL(src))
                {
                    using (BrowserWS bWs = new BrowserWS())
                    {
                        bWs.ResetErrors();
                        bWs.URL = src;
                        bWs.Initialize();
                        // Polls until BrowserWS reports an error or completion.
                        // Application.DoEvents keeps the form's message loop running meanwhile, so
                        // timer ticks and clicks can run during the wait. There is no time limit:
                        // the call returns only when one of the two flags is set.
                        do
                        {
                            Application.DoEvents();
                        } while (!(bWs.haserror || bWs.IsDone));
                        if (!gen.IsEmpty(bWs.RESULTS))
                            rtnHTML = bWs.RESULTS;
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetWebPageSource");
            }

            return rtnHTML;
        }
        private string GetBaseURL(string cURL)
        {
            string tmpURL = cURL;
            try
            {
                string cHost = webBrowser1.Url.Host;
                if (!gen.IsEmpty(cHost))
                    if (!gen.ExistIn(cURL, cHost, GenericLibBE.ExistInTypes.SearchAsWholeWord))
                    {
                        string cBase = "http://" + cHost;
                        tmpURL = cBase + cURL.Replace('"'.ToString(), string.Empty);
                    }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetBaseURL");
            }


            return tmpURL;
        }

        /// <summary>
        /// Stores the selection in m_AddToPronounce. With no selection and frames present, it
        /// speaks the clipboard instructions instead. With no selection and no frames it does
        /// nothing.
        /// </summary>
        private void toolStripMenuItem36_Click(object sender, EventArgs e)
        {
            string tmpTxt = GetSelectedText();
            if (!gen.IsEmpty(tmpTxt))
                m_AddToPronounce = tmpTxt;
            else
            {
                if (nvpFrames.Count > 0)
                {
                    string ErrMsg = "When pages exist in Frames,\n";
                    ErrMsg += "high-lighted text must be captured to the clipboard\n";
                    ErrMsg += "(highlight the text and click control-C)\n";
                    ErrMsg += "then select Add Clipboard to Pronunciation Library\n";
                    ErrMsg += "on the Main Application Menu.";
                    SpeakMsgBox(ErrMsg, "Frames Sources");
                }
            }
        }
        /// <summary>
        /// A blank or whitespace-only URL plays nothing. Otherwise a new clsPlaySoundFile is given
        /// the shared error log and then the trimmed address.
        /// </summary>
        private void PlayMusic(string soundURL)
        {
            try
            {
                string mSoundFile = soundURL.Trim();
                if (!gen.IsEmpty(mSoundFile))
                {
                    clsPlaySoundFile oPlaySoundFile = new clsPlaySoundFile();
                    oPlaySoundFile.ErrorLog = gen.ErrorLogFile;
                    oPlaySoundFile.Initialize();
                    oPlaySoundFile.PlaySound(mSoundFile);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PlayMusic");
            }
        }

        /// <summary>
        /// Runs on every docTimer tick. timerCount counts 0 to 4 and returns to 0 on the fifth
        /// tick, so the spinner changes once per five ticks, and timerCount == 0 later in this
        /// method marks exactly those ticks.
        /// </summary>
        private void docTimer_Tick(object sender, EventArgs e)
        {
            #region timer
            timerCount++;
            if (timerCount >= 5)
            {
                timerCount = 0;
                tsShowDocTimer.Visible = true;
                tsShowDocTimer.Text = GetNextTimerCharacter();
            }
            #endregion

            // Pause and Escape stay visible while speech is paused, speaking or writing a file.
            // They are hidden once AbsoluteSTOP is set, even if speech is still active.
            if ((spk.IsPaused || spk.IsSpeaking || spk.IsWritingFile) && AbsoluteSTOP == false)
            {
                SetESCAPEButtonOnOff(true);
                SetPauseButtonOnOff(true);
            }
            else
            {
                SetESCAPEButtonOnOff(false);
                SetPauseButtonOnOff(false);
            }

            #region ajax
            // When AjaxCheck, called for the timer case, returns true, webDocumentChanged is run
            // for the current page.
            if (AjaxCheck(true, AjaxCheckTypes.EventFromDocTimer))
                webDocumentChanged();
            #endregion

            if (!this.bAUDIOBookONLY)
                NextTimerEvent();

            // Audiobook-only mode. While the body text differs from the stored LastPageURL value,
            // one wait count is added per five ticks. At 25 counts, about 125 ticks, GoForceIt
            // forces a refresh.
            if (!PreOccupied(true) && bAUDIOBook && bAUDIOBookONLY)
            {
                #region reading_audiobook_data
                string tmptext = GetBodyDocument();
                string lastPageBody = m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageTag", "LastPageURL");

                if (isReadyState && !gen.IsDuplicate(tmptext, lastPageBody))
                {
                    if (timerCount == 0)
                        audiobookcounterwait++;

                    if (audiobookcounterwait >= 25)
                    {
                        // If GoForceIt refuses, AbsoluteSTOP is set and the user is asked whether
                        // to retry; Yes re-enables both audiobook flags and refreshes the browser.
                        // If GoForceIt succeeds, the wait count restarts at 0.
                        if (!GoForceIt())
                        {
                            string ETMessage = "Unexpected Error from web page.\nWould you like to try it again (y/n)?";
                            AbsoluteSTOP = true;
                            if (MessageBox.Show(ETMessage, "Try again",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                bAUDIOBookONLY = true;
                                bAUDIOBook = true;
                                webBrowser1.Refresh();
                                return;
                            }
                        }
                        else
                        {
                            audiobookcounterwait = 0;
                            return;
                        }
                    }

                }
                #endregion reading_audiobook

            }
            else if(!PreOccupied(true) && spk.AutoSpeak && isReadyState)
            {
                #region reading_next
                // Auto-speak mode uses the same 25-count wait, but only while the document URL
                // differs from lastPageURL and a NextPageTag is set. Answering Yes to a retry
                // turns AutoSpeak back on before refreshing.
                if (!gen.IsDuplicate(m_HTMLDocItem.URL, lastPageURL) &&
                    !gen.IsEmpty(NextPageTag))
                {
                    if (timerCount == 0) audiobookcounterwait++;
                    if (audiobookcounterwait >= 25)
                    {
                        if (!GoForceIt())
                        {
                            string ETMessage = "Unexpected Error from web page.\nWould you like to try it again (y/n)?";
                            AbsoluteSTOP = true;
                            if (MessageBox.Show(ETMessage, "Try again",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                spk.AutoSpeak = true;
                                webBrowser1.Refresh();
                                return;
                            }
                        }
                        else
                            audiobookcounterwait = 0;

                    }
                }

                #endregion reading_next
            }
        }
        /// <summary>
        /// Allows a forced refresh while bForcedRefreshLoop is 0 or 1, returning true after calling
        /// webDocumentChanged(true). At 2 or more it only posts a status and returns false. Trace:
        /// 0 gives a refresh, 1 gives a refresh, 2 aborts. Nothing in this method resets the
        /// counter.
        /// </summary>
        private bool GoForceIt()
        {
            bool rtnValue = false;
            try
            {
                if (bForcedRefreshLoop > 1)
                {
                    PutStatus("Aborting.... from error");
                }
                else
                {
                    rtnValue = true;
                    bForcedRefreshLoop++;
                    PutStatus("FORCED REFRESH....");
                    webDocumentChanged(true);
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GoForceIt");
            }
            return rtnValue;
        }

        /// <summary>
        /// Cycles the spinner text. timerCharCount values 1 to 4 give "/", "--", "\" and "|". The
        /// fifth call falls to default, returns "||" and resets the count, so the sequence repeats
        /// every five calls.
        /// </summary>
        private string GetNextTimerCharacter()
        {
            string rtnValue = "||";
            timerCharCount++;
            switch (timerCharCount)
            {
                case 1:
                    rtnValue = "/";
                    break;
                case 2:
                    rtnValue = "--";
                    break;
                case 3:
                    rtnValue = (@"\");
                    break;
                case 4:
                    rtnValue = "|";
                    break;
                default:
                    timerCharCount = 0;
                    break;
            }
            return rtnValue;
        }
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPropertiesDialog();
        }

        private void addSelectedToListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddToDoNotSpeakItems();
        }
        /// <summary>
        /// Uses the current selection; an empty selection reaches the empty-value status message
        /// below.
        /// </summary>
        private void AddToDoNotSpeakItems()
        {
            AddToDoNotSpeakItems(GetSelectedText());
        }
        /// <summary>
        /// Adds aValue to m_DoNotSpeak and to the document properties under category DoNotSpeak. If
        /// gen.IsDuplicate finds it already listed, only a status is shown. The in-memory list and
        /// the stored properties are changed together.
        /// </summary>
        private void AddToDoNotSpeakItems(string aValue)
        {
            try
            {
                if (!gen.IsEmpty(aValue))
                {
                    bool bGo2Item = true;

                    if (m_DoNotSpeak.Count > 0)
                    {
                        for (int i = 0; i < m_DoNotSpeak.Count; i++)
                        {
                            string tmpFind = m_DoNotSpeak[i].ToString();
                            if (gen.IsDuplicate(tmpFind, aValue))
                            {
                                bGo2Item = false;
                                PutStatus("That item already exists in the list.");
                                break;
                            }
                        }
                    }
                    if (bGo2Item)
                    {
                        m_DoNotSpeak.Add(aValue);
                        m_HTMLDocItem.Properties.Add("DoNotSpeak", aValue, string.Empty);
                        m_UpdateHTMLDocToDAT = true;

                    }
                }
                else
                    PutStatus("Cannot add empty characters to DO NOT SPEAK list");

            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "AddToDoNotSpeakItems");
            }
        }

        private void removeONEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveOneItem();
        }
        /// <summary>
        /// Lets the user pick one entry from a combo box filled with the current list. On OK with a
        /// non-empty choice, ArrayList.Remove drops the first equal item from m_DoNotSpeak. The
        /// property store is then given two criteria: category DoNotSpeak and name equal to the
        /// choice.
        /// </summary>
        private void RemoveOneItem()
        {
            try
            {
                if (m_DoNotSpeak.Count > 0)
                {
                    string cValue = string.Empty;
                    QuestionBox qBox = new QuestionBox();
                    qBox.Question = "Select the ONE you wish to remove from the Do Not Speak List";
                    qBox.UseControlType = QuestionBox.ControlUseTypes.useComboBox;
                    for (int i = 0; i < m_DoNotSpeak.Count; i++)
                    {
                        string tmpFind = m_DoNotSpeak[i].ToString();
                        qBox.comboxBox.Items.Add(tmpFind);
                    }
                    qBox.Initialize();
                    if (qBox.ShowDialog() == DialogResult.OK)
                    {
                        if (!gen.IsEmpty(qBox.QuestionResults))
                        {
                            cValue = qBox.QuestionResults;

                            m_DoNotSpeak.Remove(cValue);

                            ArrayList sTypesOne = new ArrayList();
                            SearchTypes tmpSV2 = new SearchTypes();
                            tmpSV2.SearchType = NameValueCategories.GetItemTypes.byCategory;
                            tmpSV2.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                            tmpSV2.SearchValue = "DoNotSpeak";
                            sTypesOne.Add(tmpSV2);
                            SearchTypes tmpSV1 = new SearchTypes();
                            tmpSV1.SearchType = NameValueCategories.GetItemTypes.byName;
                            tmpSV1.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                            tmpSV1.SearchValue = cValue;
                            sTypesOne.Add(tmpSV1);
                            m_HTMLDocItem.Properties.Remove(sTypesOne);

                            m_UpdateHTMLDocToDAT = true;

                        }
                    }
                    // The dialog is disposed whether or not OK was pressed.
                    qBox.Dispose();
                }
                else
                    MessageBox.Show("No items in DO NOT SPEAK list to select");
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "RemoveOneItem");
            }
        }

        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearDoNotSpeakItems();
        }
        /// <summary>
        /// Empties the in-memory list and removes the properties matched by the single criterion,
        /// category DoNotSpeak. The user is not asked first.
        /// </summary>
        private void ClearDoNotSpeakItems()
        {
            try
            {
                m_DoNotSpeak.Clear();
                ArrayList sTypes = new ArrayList();
                SearchTypes tmpSV = new SearchTypes();
                tmpSV.SearchType = NameValueCategories.GetItemTypes.byCategory;
                tmpSV.SearchTypeSearch = SearchTypes.GetSearchTypes.AbsoluteMatch;
                tmpSV.SearchValue = "DoNotSpeak";
                sTypes.Add(tmpSV);
                m_HTMLDocItem.Properties.Remove(sTypes);
                m_UpdateHTMLDocToDAT = true;
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "ClearDoNotSpeakItems");
            }
        }

        /// <summary>
        /// ResetNextPageTags runs first so the location record below replaces earlier next-page
        /// settings. The menu item's negated Checked state is passed as setmenu.
        /// </summary>
        private void toolStripMenuItem40_Click(object sender, EventArgs e)
        {
            ResetNextPageTags();
            GetLocationTags(!toolStripMenuItem40.Checked);
        }
        /// <summary>
        /// Records next-page navigation by position. NextPageTag becomes "usingLocation", and the
        /// last mouse click, the display settings and both windows' states are stored in
        /// m_HTMLDocItem.Properties. setmenu can only check the menu item, and only while it is
        /// unchecked; it never unchecks it.
        /// </summary>
        private void GetLocationTags(bool setmenu)
        {
            if (toolStripMenuItem40.Checked == false)
            {
                if (setmenu == true)
                {
                    toolStripMenuItem40.Checked = true;
                }
            }
            NextPageTag = "usingLocation";
            m_HTMLDocItem.Properties.Add("NextPageTag", NextPageTag, "");
            m_HTMLDocItem.Properties.Add("NextPageTab", "", string.Empty);
            // Coordinates, click count and wheel delta come from LastClick.MouseEvents.
            m_HTMLDocItem.Properties.Add("NextPageLoc", "X", LastClick.MouseEvents.X);
            m_HTMLDocItem.Properties.Add("NextPageLoc", "Y", LastClick.MouseEvents.Y);
            m_HTMLDocItem.Properties.Add("NextPageLoc", "clicks", LastClick.MouseEvents.Clicks);
            m_HTMLDocItem.Properties.Add("NextPageLoc", "delta", LastClick.MouseEvents.Delta);
            m_HTMLDocItem.Properties.Add("NextPageApp", "ShowAppForm", m_AppProperties.GetItemValueByCategoryName("Application", "ShowAppForm"));
            m_HTMLDocItem.Properties.Add("NextPageApp", "ShowMenuBar", m_AppProperties.GetItemValueByCategoryName("Application", "ShowMenuBar"));
            m_HTMLDocItem.Properties.Add("NextPageApp", "ShowAddressBar", m_AppProperties.GetItemValueByCategoryName("Application", "ShowAddressBar"));
            m_HTMLDocItem.Properties.Add("NextPageApp", "windowstate", m_curWin.FormWindowState.ToString());
            // Bounds are stored only in Normal state; for other states only the windowstate string
            // is written. The NextPageApp group describes m_curWin, and the NextPageLoc group
            // describes this form.
            if (m_curWin.FormWindowState == FormWindowState.Normal)
            {
                m_HTMLDocItem.Properties.Add("NextPageApp", "left", m_curWin.Left.ToString());
                m_HTMLDocItem.Properties.Add("NextPageApp", "top", m_curWin.Top.ToString());
                m_HTMLDocItem.Properties.Add("NextPageApp", "width", m_curWin.Width.ToString());
                m_HTMLDocItem.Properties.Add("NextPageApp", "height", m_curWin.Height.ToString());
            }
            m_HTMLDocItem.Properties.Add("NextPageApp", "AppMode", m_curWin.Appmode.ToString());
            m_HTMLDocItem.Properties.Add("NextPageLoc", "windowstate", this.WindowState.ToString());
            if (this.WindowState == FormWindowState.Normal)
            {
                m_HTMLDocItem.Properties.Add("NextPageLoc", "left", this.Left.ToString());
                m_HTMLDocItem.Properties.Add("NextPageLoc", "top", this.Top.ToString());
                m_HTMLDocItem.Properties.Add("NextPageLoc", "width", this.Width.ToString());
                m_HTMLDocItem.Properties.Add("NextPageLoc", "height", this.Height.ToString());
            }
            // The type and refpage entries tie this location record to the URL of the page it was
            // taken on.
            m_HTMLDocItem.Properties.Add("NextPageTagType", "type", "location");
            m_HTMLDocItem.Properties.Add("NextPageTagRef", "refpage", m_HTMLDocItem.URL);
            m_UpdateHTMLDocToDAT = true;
            SetNextPageTypeChecks();

            // After saving, the next-page menu checks are refreshed and page properties are loaded
            // with the current bGetPageProperties flag.
            GetPageProperties(bGetPageProperties);
        }

        /// <summary>
        /// Setting AbsoluteSTOP also ends the PauseAllActions wait loop and makes docTimer_Tick
        /// hide Pause and Escape. An audiobook in progress is handed to CreateAudioBook(false,
        /// true). Speech that is active or paused is stopped, and auto-speak is switched off.
        /// </summary>
        private void btnESCAPE_Click(object sender, EventArgs e)
        {
            AbsoluteSTOP = true;
            PutStatus("STOPPING....one moment please");
            if (bAUDIOBook)
                CreateAudioBook(false, true);
            if (spk.IsPaused || spk.IsSpeaking)
            {
                spk.StopSpeaking();
                SetAutoSpeak(false, true);
            }
        }

        private void btnPAUSE_Click(object sender, EventArgs e)
        {
            PauseAllActions();
        }
        /// <summary>
        /// Toggles pause. Entering pause relabels the button, pauses speech and then stays in a
        /// DoEvents loop until AbsoluteSTOP is set or appIsPaused is cleared. A second click runs
        /// this method again from inside that loop and takes the else branch, which resumes speech
        /// and relabels the button; the outer loop then ends.
        /// </summary>
        private void PauseAllActions()
        {
            try
            {
                Color orgColor = btnPAUSE.ForeColor;

                appIsPaused = !appIsPaused;

                if (appIsPaused)
                {
                    btnPAUSE.ForeColor = Color.White;
                    btnPAUSE.Text = "WAITING";

                    if (spk.IsSpeaking)
                        spk.PauseSpeaking();

                    do
                    {
                        Application.DoEvents();
                        // Both buttons are shown again on every pass: they are the only ways out
                        // of the loop, and docTimer_Tick, also run through DoEvents, may hide
                        // them.
                        if (!btnPAUSE.Visible) btnPAUSE.Visible = true;
                        if (!btnESCAPE.Visible) btnESCAPE.Visible = true;

                    } while (!AbsoluteSTOP && appIsPaused);

                    // On leaving the loop, the buttons return to the visibility held in
                    // btnPAUSEVisible and btnESCAPEVisible.
                    SetPauseButtonOnOff(btnPAUSEVisible);
                    SetESCAPEButtonOnOff(btnESCAPEVisible);
                }
                else
                {
                    btnPAUSE.ForeColor = orgColor;
                    btnPAUSE.Text = "PAUSE";
                    if (spk.IsPaused)
                        spk.ResumeSpeaking();

                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PauseAllActions");
            }
        }

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            // Hands the current page address to gen.ExecCmd.
            gen.ExecCmd(webBrowser1.Url.ToString());
        }

        private void toolStripMenuItem41_Click(object sender, EventArgs e)
        {
            // Passes bsetmenu false because the new lock state is read from the item's own Checked
            // value.
            LockBrowserWindow(toolStripMenuItem41.Checked, false);

        }
        /// <summary>
        /// Locking removes the form border, and unlocking restores a sizable one. The state is also
        /// stored as "True" or "False" under Window/IsLocked. bsetmenu lets callers other than the
        /// menu item update its check.
        /// </summary>
        private void LockBrowserWindow(bool IsLocked, bool bsetmenu)
        {
            try
            {
                if (IsLocked)
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                    if (bsetmenu) toolStripMenuItem41.Checked = true;
                    m_HTMLDocItem.Properties.Add("Window", "IsLocked", true.ToString());
                }
                else
                {
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    if (bsetmenu) toolStripMenuItem41.Checked = false;
                    m_HTMLDocItem.Properties.Add("Window", "IsLocked", false.ToString());
                }
                m_UpdateHTMLDocToDAT = true;
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "LockBrowserWindow");
            }
        }
        #endregion button_exits
    }
}
