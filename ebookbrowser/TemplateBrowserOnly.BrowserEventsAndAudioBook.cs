/*
 * Loads per-document reading settings (start, stop and next-page tags, auto-speak), reacts to the
 * WebBrowser's navigation, new-window, document-complete and key events, and drives audio-book
 * file setup and spoken message boxes. Navigation flows through webNavigating, which records the
 * target and may cancel it in favour of a new-window request held in m_RequestNewURL and
 * m_RequestNewWindow. Completion flows through webBrowserDocCompleted into webDocumentChanged,
 * which refreshes the body text and runs the capture options. Escape or F5 in PreviewKeyDown sets
 * AbsoluteSTOP, which the next completed document acts on. ApplyReadingTags relies on
 * m_newReadingTags already existing, as SearchReplaceForTags creates it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using obmeNo;

namespace ebookbrowser
{
    public partial class TemplateBrowserOnly : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies reading settings from m_HTMLDocItem.Properties into fields and menu check marks.
        /// Each tag field is assigned only when the stored text is non-empty, so a missing property
        /// leaves the field's earlier value in place. An exception is logged through gen.SetErrors
        /// with false, and every read after the failing one is skipped.
        /// </summary>
        private void GetReadingTags()
        {
            try
            {
                // Both flags go through gen.CBool and are mirrored at once into their menu items'
                // Checked state.
                m_useReadingTags = gen.CBool(m_HTMLDocItem.Properties.GetItemValueByCategoryName("Reading", "useReadingTags"));
                useReadingTagsToolStripMenuItem.Checked = m_useReadingTags;
                spk.AutoSpeak = gen.CBool(m_HTMLDocItem.Properties.GetItemValueByCategoryName("Reading", "AutoSpeak"));
                autoReadPagesToolStripMenuItem.Checked = spk.AutoSpeak;
                
                // For the tag keys the tag text is read from the item's name (ReturnName). This
                // matches ApplyReadingTags, which stores a tag with Add(key, tag, "").
                string tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("StartTag", NameValueCategories.GetItemValueTypes.ReturnName);
                if (!gen.IsEmpty(tagvalue))
                {
                    StartTag = tagvalue;
                }
                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("StartTagLink", NameValueCategories.GetItemValueTypes.ReturnName);
                if (!gen.IsEmpty(tagvalue))
                {
                    StartTagLink = tagvalue;
                }

                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("StartTagType", NameValueCategories.GetItemValueTypes.ReturnName);
                if (!gen.IsEmpty(tagvalue))
                {
                    StartTagType = tagvalue;
                }

                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("StopTag", NameValueCategories.GetItemValueTypes.ReturnName);
                if (!gen.IsEmpty(tagvalue))
                {
                    StopTag = tagvalue;
                }
                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("StopTagLink", NameValueCategories.GetItemValueTypes.ReturnName);
                if (!gen.IsEmpty(tagvalue))
                {
                    StopTagLink = tagvalue;
                }
                
                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("StopTagType", NameValueCategories.GetItemValueTypes.ReturnName);
                if (!gen.IsEmpty(tagvalue))
                {
                    StopTagType = tagvalue;
                }

                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("NextPageTag", NameValueCategories.GetItemValueTypes.ReturnName);
                if (!gen.IsEmpty(tagvalue))
                {
                    NextPageTag = tagvalue;
                }

                // NextPageTab is read from the item's value (ReturnValue), not its name, and is
                // converted with gen.GetNumber.
                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("NextPageTab", NameValueCategories.GetItemValueTypes.ReturnValue);
                if (!gen.IsEmpty(tagvalue))
                {
                    NextPageTab = gen.GetNumber(tagvalue);
                }

                // The NextPageLoc category holds four named numbers: X, Y, clicks and delta. They
                // are read by category plus name rather than by category alone.
                tagvalue=m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc","X");
                if(!gen.IsEmpty(tagvalue))
                {
                    NextPageLocX=gen.GetNumber(tagvalue);
                }
                tagvalue=m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc","Y");
                if (!gen.IsEmpty(tagvalue))
                {
                    NextPageLocY = gen.GetNumber(tagvalue);
                }

                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "clicks");
                if (!gen.IsEmpty(tagvalue))
                {
                    NextPageLocClicks = gen.GetNumber(tagvalue);
                }

                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "delta");
                if (!gen.IsEmpty(tagvalue))
                {
                    NextPageLocDelta = gen.GetNumber(tagvalue);
                }
            
                // Unlike StartTagType and StopTagType, the next-page type and reference are read
                // from the item's value.
                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("NextPageTagType", NameValueCategories.GetItemValueTypes.ReturnValue);
                if (!gen.IsEmpty(tagvalue))
                {
                    NextPageTagType = tagvalue;
                }

                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("NextPageTagRef", NameValueCategories.GetItemValueTypes.ReturnValue);
                if (!gen.IsEmpty(tagvalue))
                {
                    NextPageTagRef = tagvalue;
                }

                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("PrintLinkTag", NameValueCategories.GetItemValueTypes.ReturnName);
                if (!gen.IsEmpty(tagvalue))
                {
                    PrintLinkTag = tagvalue;
                }

                tagvalue = m_HTMLDocItem.Properties.GetItemValueByCategory("PrintLinkTagType", NameValueCategories.GetItemValueTypes.ReturnName);
                if (!gen.IsEmpty(tagvalue))
                {
                    PrintLinkTagType = tagvalue;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetReadingTags", false);
            }
        }

        /// <summary>
        /// Starts a tag search only when the document has a base URL and at least one of StartTag,
        /// StopTag or NextPageTag is empty. For example, with StartTag set and StopTag empty, a
        /// fresh m_newReadingTags is created and m_SearchReadingTag becomes Search. If all three
        /// are set, or there is no base URL, nothing changes.
        /// </summary>
        private void SearchReplaceForTags()
        {
            bool bStartTagSet=!gen.IsEmpty(StartTag);
            bool bStopTagSet=!gen.IsEmpty(StopTag);
            bool bNextPageTagSet=!gen.IsEmpty(NextPageTag);
            string cururl = m_HTMLDocItem.GetBaseURL();
            if (!gen.IsEmpty(cururl))
            {
                if (!bStartTagSet || !bStopTagSet || !bNextPageTagSet)
                {
                    m_newReadingTags = new NameValueCategories();
                    m_SearchReadingTag = SearchReadingTagState.Search;
                }
            }
        }

        /// <summary>
        /// Fills each still-empty tag from m_newReadingTags and writes every tag it finds back into
        /// the document properties. The copying block runs only when at least one of the three tags
        /// is already non-empty. m_newReadingTags is emptied afterwards in every case.
        /// </summary>
        private void ApplyReadingTags()
        {
            bool bStartTagSet=!gen.IsEmpty(StartTag);
            bool bStopTagSet=!gen.IsEmpty(StopTag);
            bool bNextPageTagSet=!gen.IsEmpty(NextPageTag);
            if (bStartTagSet || bStopTagSet || bNextPageTagSet)
            {
                System.Collections.ArrayList searchList = new System.Collections.ArrayList();
                // One SearchTypes object searches by value and is reused for all three keys. Only
                // its SearchValue changes between keys.
                obmeNo.SearchTypes searchType = new obmeNo.SearchTypes();
                searchType.SearchType = obmeNo.NameValueCategories.GetItemTypes.byValue;
                if (!bStartTagSet)
                {
                    StartTag = m_newReadingTags.GetItemValueByCategory("StartTag", obmeNo.NameValueCategories.GetItemValueTypes.ReturnName);
                    if (!gen.IsEmpty(StartTag))
                    {
                        searchType.SearchValue = "StartTag";
                        searchList.Add(searchType);
                        // Remove runs before Add, so the new tag replaces the entry found by the
                        // by-value search for the key instead of sitting beside it.
                        m_HTMLDocItem.Properties.Remove(searchList);
                        m_HTMLDocItem.Properties.Add("StartTag", StartTag, "");
                    }
                }
                if (!bStopTagSet)
                {
                    StopTag = m_newReadingTags.GetItemValueByCategory("StopTag", obmeNo.NameValueCategories.GetItemValueTypes.ReturnName);
                    if (!gen.IsEmpty(StopTag))
                    {
                        searchType.SearchValue = "StopTag";
                        // The list is cleared before each reuse. The same mutated searchType
                        // object would otherwise be added a second time.
                        if (searchList.Count > 0)
                        {
                            searchList.Clear();
                        }
                        searchList.Add(searchType);
                        m_HTMLDocItem.Properties.Remove(searchList);
                        m_HTMLDocItem.Properties.Add("StopTag", StopTag, "");
                    }
                }
                if (!bNextPageTagSet)
                {
                    NextPageTag = m_newReadingTags.GetItemValueByCategory("NextPageTag", obmeNo.NameValueCategories.GetItemValueTypes.ReturnName);
                    if (!gen.IsEmpty(NextPageTag))
                    {
                        searchType.SearchValue = "NextPageTag";
                        if (searchList.Count > 0)
                        {
                            searchList.Clear();
                        }
                        searchList.Add(searchType);
                        m_HTMLDocItem.Properties.Remove(searchList);
                        m_HTMLDocItem.Properties.Add("NextPageTag", NextPageTag, "");
                    }
                }
            }
            // This runs unconditionally, so m_newReadingTags must be non-null here.
            m_newReadingTags.RemoveALL();
        }

        /// <summary>
        /// Only records the chosen list type in m_AddToHTMLDocs; nothing in this method adds a
        /// link.
        /// </summary>
        private void AddLinkTo(HTMLDoc.HTMLDocsTypes aType)
        {
            m_AddToHTMLDocs = aType;
        }

        #region TOGGLE STATUS BAR
        /// <summary>
        /// Passes false for bsetMenu because the menu item itself is the source of the new state.
        /// </summary>
        private void toggleStatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleStatusBar(toggleStatusBarToolStripMenuItem.Checked, false);
        }

        /// <summary>
        /// Overload for callers other than the menu; it also updates the menu check mark.
        /// </summary>
        private void ToggleStatusBar(bool bdisplayStatus)
        {
            ToggleStatusBar(bdisplayStatus, true);
        }

        /// <summary>
        /// Saves the choice as category Browser, name UseStatusBar, with value "True" or "False".
        /// It sets m_UpdateHTMLDocToDAT so the document item is marked for saving, then resizes the
        /// browser, because the strip's visibility changes the height available to it.
        /// </summary>
        private void ToggleStatusBar(bool bdisplayStatus, bool bsetMenu)
        {
            string strStatus = bdisplayStatus.ToString();
            m_HTMLDocItem.Properties.Add("Browser", "UseStatusBar", strStatus);
            m_UpdateHTMLDocToDAT = true;
            statusStrip1.Visible = bdisplayStatus;
            m_useStatusBar = bdisplayStatus;
            if (bsetMenu)
            {
                toggleStatusBarToolStripMenuItem.Checked = m_useStatusBar;
            }
            GetBrowserSizes();
        }

        /// <summary>
        /// Sizes the browser against its container. With the status bar shown, the height runs from
        /// the browser's top to one pixel above the strip; for example, strip Top 500 and browser
        /// Top 20 give 479. Without the strip the height is the group box height minus 15. The
        /// width is always the group box width minus 5. Failures are logged, not rethrown.
        /// </summary>
        private void GetBrowserSizes()
        {
            try
            {
                webBrowser1.Anchor = GetAnchorType();
                if (m_useStatusBar)
                {
                    webBrowser1.Height = statusStrip1.Top - webBrowser1.Top - 1;
                }
                else
                {
                    webBrowser1.Height = (this.groupBox1.Height - 15);
                }

                webBrowser1.Width = (this.groupBox1.Width - 5);
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetBrowserSizes", false);
            }
        }

        #endregion TOGGLE STATUS BAR

        /// <summary>
        /// Uses m_getNewWindow, which webBrowser1_NewWindow_1 sets, to decide whether a plain URL
        /// should go to a new window.
        /// </summary>
        private void ProcessURL(string pURL)
        {
            ProcessURL(pURL, m_getNewWindow);
        }

        /// <summary>
        /// Does not navigate. It sets m_RequestNewURL and m_RequestNewWindow for a valid URL that
        /// should open in a new window. It returns the trimmed input, or an empty string for
        /// javascript links.
        /// </summary>
        string ProcessURL(string pURL, bool useNewWindow)
        {
            string retURL = pURL.Trim();
            try
            {
                string trimmedURL = pURL.Trim();
                if (!gen.IsEmpty(trimmedURL))
                {
                    // A javascript link never produces a request, and it returns before
                    // m_getNewWindow is cleared.
                    if (trimmedURL.ToLower().StartsWith("javascript")) return string.Empty;

                    // Link text starting with "shortcut to" is rebuilt into a URL instead of being
                    // used as it stands.
                    if (pURL.ToLower().StartsWith("shortcut to"))
                    {
                        int indx_at = trimmedURL.ToLower().LastIndexOf(" at ");
                        if (indx_at > 0)//remove shortcut to from value like: shortcut to blah.com
                        {
                            string ShortcutURLSiteName = FIL.NormalizePath(trimmedURL.Substring(indx_at + " at ".Length), true);
                            if (!ShortcutURLSiteName.ToLower().StartsWith("http"))
                            {
                                ShortcutURLSiteName = "http://" + ShortcutURLSiteName;
                            }
                            ShortcutURLSiteName = ShortcutURLSiteName + trimmedURL.Remove(indx_at).Replace("Shortcut to ", "");
                            if (gen.IsValidURL(ShortcutURLSiteName))
                            {
                                m_RequestNewURL = ShortcutURLSiteName;
                                m_RequestNewWindow = true;
                            }
                        }
                        else//no at site name found, so we need to add the site we are at to it
                        {
                            // With no " at ", the prefix is replaced by the normalized base of the
                            // current document's URL, so "Shortcut to page.htm" is resolved
                            // against the current site.
                            string ExistingURL = FIL.NormalizePath(GetBaseURL(webBrowser1.Document.Url.ToString()));
                            string ShortcutURLExistingLink = trimmedURL.Replace("Shortcut to ", ExistingURL);
                            if (gen.IsValidURL(ShortcutURLExistingLink))
                            {
                                m_RequestNewURL = ShortcutURLExistingLink;
                                m_RequestNewWindow = true;
                            }
                        }
                    }
                    else
                    {
                        // A plain URL produces a request only in new-window mode; otherwise only
                        // the trimmed text is returned.
                        if (useNewWindow)
                        {
                            if (gen.IsValidURL(trimmedURL))
                            {
                                m_RequestNewURL = trimmedURL;
                                m_RequestNewWindow = true;
                            }
                        }
                    }

                    // The new-window flag is cleared after any non-empty, non-javascript input, so
                    // it applies to a single URL.
                    m_getNewWindow = false;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "ProcessURL");
            }
            return retURL;
        }

        #region NEW WINDOW
        /// <summary>
        /// Prefers the browser's status text when it is a valid URL, falls back to the current page
        /// URL, and always takes the new-window path.
        /// </summary>
        private void newWindowToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string webStatUrl = gen.GetDefaultValue(webBrowser1.StatusText, string.Empty).Trim();
            if (!gen.IsValidURL(webStatUrl))
            {
                webStatUrl = Convert.ToString(webBrowser1.Url);
            }
            ProcessURL(webStatUrl, true);
        }

        /// <summary>
        /// Both print handlers open the WebBrowser's own dialogs for the current page.
        /// </summary>
        private void toolStripMenuItem23_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintPreviewDialog();
        }

        private void printPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintDialog();
        }
        #endregion NEW WINDOW

        #region ADD TO HTML LINK LIST
        private void addToFavoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLinkTo(HTMLDoc.HTMLDocsTypes.Favorites);
        }

        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            AddLinkTo(HTMLDoc.HTMLDocsTypes.Library);
        }

        private void bookmarkThisPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddLinkTo(HTMLDoc.HTMLDocsTypes.Bookmarks);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            AddLinkTo(HTMLDoc.HTMLDocsTypes.Search);
        }
        #endregion ADD TO HTML LINK LIST


        #region WebBrowser1 Event Code

        private void webBrowser1_DocumentCompleted_1(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            webBrowserDocCompleted();
        }

        /// <summary>
        /// Turns off audio-book recording if active, auto-speak, and the escape and pause buttons,
        /// and zeroes the refresh loop count. Clearing AbsoluteSTOP last lets the next navigation
        /// or refresh be processed normally.
        /// </summary>
        private void ResetVariables()
        {
            if (bAUDIOBook)
            {
                CreateAudioBook(false, true);//turn off AUDIO BOOK RECORDING
            }

            SetAutoSpeak(false, true);//turn off AUTO SPEAK or REFRESH
            SetESCAPEButtonOnOff(false);
            SetPauseButtonOnOff(false);
            bForcedRefreshLoop = 0;
            AbsoluteSTOP = false;//reset after stop so that restart will not be in limbo
        }

        /// <summary>
        /// docTimer is stopped while the page is handled and restarted afterwards. If Escape or F5
        /// set AbsoluteSTOP, every reading mode is reset and processing ends here. Otherwise,
        /// unless a next-page link is being fetched, AjaxCheck decides whether webDocumentChanged
        /// runs. Status bar layout and the frames menu are then refreshed.
        /// </summary>
        private void webBrowserDocCompleted()
        {
            docTimer.Stop();
            iGettingNextPageLink = 0;
            audiobookcounterwait = 0;
            bIsNavigating = false;
            if (AbsoluteSTOP)
            {
                ResetVariables();
                PutStatus("You must navigate again or REFRESH to restart after ESCAPE");
                return;
            }

            PutStatus("Processing Document");

            

            // While a next-page link is being fetched, the document's content is not processed
            // here; only the status is updated.
            if (!bGettingNextPageLink)
            {
                if (AjaxCheck(true, AjaxCheckTypes.EventFromDocComplete))
                {
                    webDocumentChanged();
                }
            }
            else if (bGettingNextPageLink)
            {
                PutStatus("Getting Next Page");
            }
            

            docTimer.Start();
            // timer2 is restarted only in auto-scroll mode, because webNavigating stops it on
            // every navigation.
            if (bAutoScroll)
            {
                timer2.Start();
            }

            // Passing false keeps the menu untouched. The call still saves UseStatusBar and
            // resizes the browser on every completed document.
            ToggleStatusBar(toggleStatusBarToolStripMenuItem.Checked, false);
            GetFramesSourceFile();
            PutFramesMenu();
            PutStatus();
        }

        /// <summary>
        /// Reads the body's InnerText from the live document.
        /// </summary>
        private string GetBodyDocument()
        {
            return GetBodyDocument(webBrowser1.Document.Body.InnerText);
        }

        /// <summary>
        /// Trims the text and keeps only keyboard characters via gen.KeyboardCharsONLY. If that
        /// throws, the trimmed text is returned unchanged.
        /// </summary>
        private string GetBodyDocument(string docBody)
        {
            string bodydoc = docBody.Trim();

            try
            {
                bodydoc = gen.KeyboardCharsONLY(bodydoc);//get rid of unreadable characters
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetBodyDocument", false);
            }

            return bodydoc;
        }

        private void webDocumentChanged()
        {
            webDocumentChanged(false);
        }

        /// <summary>
        /// Closes the form when the current URL fails IsValidProtocol. Otherwise it works only when
        /// DocumentText is non-empty, rebuilding RawDocument with gen.ExtractReplace on the "&lt;"
        /// and "&gt;" delimiters and refreshing BodyDocument. It then resets per-page state and
        /// runs the Word, PDF and print captures.
        /// </summary>
        private void webDocumentChanged(bool forceit)
        {
            try
            {
                if (!IsValidProtocol(webBrowser1.Url.ToString()))
                {
                    Close();
                    return;
                }

                if (!gen.IsEmpty(webBrowser1.DocumentText))
                {
                    StartTime = System.DateTime.Now;
                    RawDocument = gen.ExtractReplace(webBrowser1.DocumentText, "<", ">", " ");
                    BodyDocument = GetBodyDocument();
                    string webSource = webBrowser1.DocumentText;
                    // && binds tighter than ||, so forceit alone bypasses both the duplicate-body
                    // check and PreOccupied. Without forceit, an unchanged body or a busy state
                    // skips all per-page work.
                    if (!gen.IsDuplicate(previousbody, BodyDocument) && !PreOccupied() || forceit)
                    {
                        waitNextPage = false;
                        iGettingNextPageLink = 0;
                        // Storing the body here means a later completion with the same text, such
                        // as from frames or AJAX, is skipped.
                        previousbody = BodyDocument;
                        // iInit stays true for the whole block and is set false at its end. An
                        // exception inside leaves it true.
                        iInit = true;
                        m_DocumentIsComplete = true;
                        UpdateHTMLDoc();
                        PutStatus2();
                        PutStatus3();

                        AutoScrollOnOff(bAutoScroll, true, false);
                        // Music tracking is reset before ReadTagExist scans the new page source.
                        LastMusicElement = -1;

                        m_MusicTags.Clear();
                        m_MusicWordOffset.Clear();

                        ReadTagExist(webSource);

                        // The frame list is emptied so GetFramesSourceFile rebuilds it from this
                        // page only.
                        if (nvpFrames.Count > 0)
                        {
                            nvpFrames.Clear();
                        }
                        GetFramesSourceFile();
                        PutFramesMenu();

                        GetSpeakBuffer();

                        //CREATE WORD FILE SOURCE
                        string fName = string.Empty;
                        

                        // The Word pattern file is asked for once, then each processed page gets a
                        // numbered copy. With WordFileName "novel.doc" and a count of 1, "000001"
                        // is cut to its last five characters, giving "novel_00001.doc" in the
                        // pattern's folder. At 100000 the cut gives "00000".
                        if (bCaptureWORD)
                        {
                            if (gen.IsEmpty(WordFileName))
                            {
                                WordFileName = GetOpenFileDialog("Select the WORD File Pattern", "", webBrowser1.Document.Title, "doc");
                            }

                            if (!gen.IsEmpty(WordFileName))
                            {
                                WordFileNameCount++;
                                string counter = "00000" + WordFileNameCount.ToString();
                                counter = counter.Substring(counter.Length - 5);
                                obmeNo.clsFileInfo fInfo = FIL.GetFileInfo(WordFileName);
                                fName = FIL.NormalizePath(fInfo.Path) + fInfo.FileName + "_" + counter + "." + gen.GetDefaultValue(fInfo.Extension, "doc");
                                CreateWordFile(string.Empty, fName);
                            }
                        }

                        if (bCapturePDF)
                        {
                            CreatePDFFile();
                        }

                        // Auto print sends every processed page to the printer without a dialog.
                        if (bAutoPrint)
                        {
                            webBrowser1.Print();
                        }
                        iInit = false;
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "webDocumentChanged");
            }
        }

        /// <summary>
        /// Sets m_getNewWindow, then, if the status text is a valid non-javascript URL, cancels the
        /// browser's own popup and routes the URL through ProcessURL. If the status text is empty
        /// or invalid, the popup is not cancelled and the flag stays set until ProcessURL or
        /// webNavigating clears it.
        /// </summary>
        private void webBrowser1_NewWindow_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_getNewWindow = true;
            string webStatUrl = gen.GetDefaultValue(webBrowser1.StatusText.Trim(), "");
            if (!gen.IsEmpty(webStatUrl))
            {
                if (!webStatUrl.ToLower().StartsWith("javascript:"))
                {
                    if (gen.IsValidURL(webStatUrl))
                    {
                        e.Cancel = true;
                        ProcessURL(webStatUrl);
                    }
                }
            }
        }

        /// <summary>
        /// Once the URL time limit has passed, the browser is stopped and webNavigating is not run.
        /// </summary>
        private void webBrowser1_Navigating_1(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (CheckForURLTimeOut())
            {
                webBrowser1.Stop();
            }
            else
            {
                webNavigating(e);
            }
        }

        /// <summary>
        /// URLtimeout is turned into text and parsed with TimeSpan.Parse, so it must be in a form
        /// such as "00:01:00". With that value and URLstart 90 seconds ago, the result is true. A
        /// parse failure is logged and false is returned, so navigation continues.
        /// </summary>
        private bool CheckForURLTimeOut()
        {
            bool RetVal = false;//default is to ignore the timeout

            try
            {
                System.DateTime end = System.DateTime.Now;
                TimeSpan tSpan = TimeSpan.Parse(Convert.ToString(URLtimeout));
                if (end.Subtract(URLstart) > tSpan)
                {
                    PutStatus("Navigating to URL Timed Out!");
                    RetVal = true;
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "CheckForURLTimeOut", false);
            }
            return RetVal;
        }

        /// <summary>
        /// Stops auto-scroll and marks the page as loading. For a valid non-javascript URL, when
        /// gen.IsDuplicate matches the target frame name with "_blank", or m_getNewWindow is set,
        /// the in-place navigation is cancelled and a new-window request is recorded instead.
        /// PutStatus() runs afterwards even if an error was logged.
        /// </summary>
        private void webNavigating(WebBrowserNavigatingEventArgs e)
        {
            try
            {
                waitNextPage = false;
                timer2.Stop();
                NavToURL = e.Url.ToString();
                bIsNavigating = true;
                m_DocumentIsComplete = false;
                PutStatus("Navigating to: " + NavToURL + "...one moment please");
                if (!NavToURL.ToLower().StartsWith("javascript:"))
                {
                    if (gen.IsValidURL(NavToURL))
                    {
                        if (gen.IsDuplicate(e.TargetFrameName, "_blank") || m_getNewWindow)
                        {
                            if (gen.IsValidURL(e.Url.ToString()))
                            {
                                m_RequestNewURL = e.Url.ToString();
                                e.Cancel = true;
                                bIsNavigating = false;
                                m_RequestNewWindow = true;
                                m_getNewWindow = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "webNavigating", false);
            }
            PutStatus();
        }

        /// <summary>
        /// Escape and F5 both set AbsoluteSTOP, which webBrowserDocCompleted acts on at the next
        /// completed document. Tab increments iGettingNextPageLink. All three return before any
        /// auto-scroll handling.
        /// </summary>
        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                AbsoluteSTOP = true;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                AbsoluteSTOP = true;
                return;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                iGettingNextPageLink++;
                return;
            }

            // In auto-scroll mode, Ctrl+PgDn records how long the page was read as the new
            // interval, and Ctrl+PgUp restarts timing. Any other key restarts timing and holds the
            // scroll at the present page.
            if (bAutoScroll)
            {
                m_SetCurrentElement = true;//set flag for document code to set element for auto scroll
                if (e.Control)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.PageDown)
                    {
                        EndTime = System.DateTime.Now;
                        PutPageDownEvents();
                        StartTime = System.DateTime.Now;
                        PutStatus("PgDn detected and recorded intervals", 2);
                    }
                    else if (e.KeyCode == System.Windows.Forms.Keys.PageUp)//set timer to user values as it may be different than when they want to disrupt reading
                    {
                        PutStatus("PgUp detected, Auto-Scroll RESET", 2);
                        timer2.Stop();
                        StartTime = System.DateTime.Now;
                        if (bAutoScroll)
                        {
                            AutoScrollOnOff(bAutoScroll, true, false);
                        }
                    }
                }
                else//user disrupting something regardless
                {
                    timer2.Stop();
                    StartTime = System.DateTime.Now;
                    AutoScrollOnOff(bAutoScroll, true, false, false);//even if user clicks or tabs, set timer at present page for holding
                }
            }
            else//user disrupting something regardless
            {
                timer2.Stop();
            }

        }



        /// <summary>
        /// The interval is the time from StartTime to EndTime, set by the caller. A value outside
        /// 15000 to 500000 ms is replaced by 3 minutes; for example, 42000 ms is kept, while 5000
        /// ms becomes 180000. The value is saved as links/PgDnEventTime, the document is marked for
        /// saving, and a PgDn key is sent.
        /// </summary>
        private void PutPageDownEvents()
        {
            try
            {
                timer2.Stop();
                diff = (EndTime - StartTime).TotalMilliseconds;
                if (!gen.IsNumberInRange((int)diff, 15000, 500000))
                {
                    diff = 3 * 60 * 1000;
                }
                timer2.Interval = (int)diff;
                m_HTMLDocItem.Properties.Add("links", "PgDnEventTime", diff.ToString());
                m_UpdateHTMLDocToDAT = true;
                GetSendKeyFocus("{PGDN}");
                // timer2 is restarted only while auto-scroll is on.
                if (bAutoScroll)
                {
                    timer2.Start();
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "PutPageDownEvents");
            }
        }
        #endregion WebBrowser1 Event Code


        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Overload that leaves the menu check mark untouched.
        /// </summary>
        private void CreateAudioBook(bool cValue)
        {
            CreateAudioBook(cValue, false);
        }

        /// <summary>
        /// With cValue false it only clears bAUDIOBook (and the menu if asked). With true it turns
        /// off auto-speak and asks for a .wav name. A name ending in "_" plus five digits offers to
        /// continue its numbering. Recording is armed only after the user confirms and a last page
        /// URL exists.
        /// </summary>
        private void CreateAudioBook(bool cValue, bool setmenu)//called from menu and browseronly app
        {
            if (setmenu)
            {
                createAUDIOBookFromPagesToolStripMenuItem.Checked = cValue;
            }
            bAUDIOBookONLY = cValue;//flag that audio book is only valued at true in process verses in background mode
            if (cValue)//want file
            {
                SetAutoSpeak(false, true);//turn off AUTO SPEAK
                bForcedRefreshLoop = 0;

                bool redo_file = false;
                SaveFileDialog saveFileDialog = new SaveFileDialog()
                {
                    Filter = "AUDIO BOOK Files (*.wav)|*.wav",
                    Title = "Click on last file created or Enter a new name",
                    CheckFileExists = false,
                    CheckPathExists = true,
                    OverwritePrompt = false,
                    FilterIndex = 0,
                    RestoreDirectory = true
                };

                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !gen.IsEmpty(saveFileDialog.FileName))//user selected file
                {
                    AUDIOBookFileINC = 0;
                    AUDIOBookFileName = saveFileDialog.FileName;

                    obmeNo.clsFileInfo cf = FIL.GetFileInfo(AUDIOBookFileName);
                    // The name must exceed six characters to hold "_" plus five digits after a
                    // base. For "chapter_00012", indx is 7, the base becomes "chapter" and
                    // incDefault is 13. Yes stores 12, No stores 0, and Cancel reopens the dialog.
                    if (cf.FileName.Length > 6)
                    {
                        int indx = cf.FileName.Length - 6;
                        string strInc = cf.FileName.Substring(indx);
                        if (strInc.Substring(0, 1) == "_" && gen.IsNumeric(strInc.Substring(1)))
                        {
                            AUDIOBookFileName = FIL.NormalizePath(cf.Path) + cf.FileName.Substring(0, indx);
                            int incDefault = gen.GetNumber(strInc.Substring(1)) + 1;
                            string msg = "Do you wish to begin numbering with " + incDefault.ToString() + FIL.CR;
                            msg = msg + "CANCEL to select another file";
                            switch (SpeakMsgBox(msg, "Begin Numbers?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                            {
                                case System.Windows.Forms.DialogResult.Yes:
                                    AUDIOBookFileINC = incDefault - 1;//no increment
                                    break;
                                case System.Windows.Forms.DialogResult.No:
                                    AUDIOBookFileINC = 0;
                                    break;
                                case System.Windows.Forms.DialogResult.Cancel:
                                    redo_file = true;
                                    break;
                            }
                        }
                    }
                }

                // The dialog is disposed before any recursive call opens a new one.
                saveFileDialog.Dispose();

                if (redo_file)
                {
                    CreateAudioBook(cValue, setmenu);
                    return;
                }

                // m_useReadingTags is set true before the prompt whatever the answer. Only a Yes
                // sets bAUDIOBook and calls GetSpeakBuffer(false, true, true).
                if (bAUDIOBookONLY)
                {
                    bAUDIOBook = false;
                    if (!gen.IsEmpty(AUDIOBookFileName) && !gen.IsEmpty(lastPageURL))
                    {
                        m_useReadingTags = true;//we need the tags so allow overwriting right away
                        string Message = "Create your AudioBook NOW (y/n)?" + FIL.CR;
                        Message = Message + FIL.CR;
                        Message = Message + "eBook Browser must be open to the online book web pages" + FIL.CR;
                        Message = Message + "and left alone to do this intense operation." + FIL.CR;
                        Message = Message + "If is assumed that you wish to dump your" + FIL.CR;
                        Message = Message + "online book or pages to an audiobook." + FIL.CR;
                        Message = Message + "So make sure you have selected your" + FIL.CR;
                        Message = Message + "start tag, stop tag, and next page link and" + FIL.CR;
                        Message = Message + "click YES below to create your audiobook.";
                        if (SpeakMsgBox(Message, "Create Audiobook Now", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            bAUDIOBook = true;
                            GetSpeakBuffer(false, true, true);
                        }
                    }
                    else if (gen.IsEmpty(lastPageURL) && !gen.IsEmpty(NextPageTag))
                    {
                        string msg = "If you have a Next Page Link, you must have a Last Page selected";
                        MessageBox.Show(msg, "Please select a Last Page", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CreateAudioBook(false, true);
                        return;
                    }
                }
                else
                {
                    bAUDIOBook = gen.IsEmpty(AUDIOBookFileName) ? false : true;
                }
            }
            else
            {
                bAUDIOBook = false;
            }
        }

        /// <summary>
        /// Speaks the text between StartTag and StopTag of BodyDocument into FileName. On failure,
        /// any speech error is copied into gen's error state, then shown in the status bar and
        /// cleared.
        /// </summary>
        private void SpeakToFile(string FileName)
        {
            string Phrase = GetPageText(BodyDocument, StartTag, StopTag, false);
            if (spk.SaveSpeechToFileName(FileName, Phrase))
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

        /// <summary>
        /// When the QuickInstructions setting is non-empty, instruction text is fetched through
        /// Form1.clsWebContent. The built-in text is used when that yields nothing. The caption is
        /// always "Select Start Reading Tag", and cWC is released after the try whether or not it
        /// failed.
        /// </summary>
        public void GetTagInstructions()
        {
            string msg = string.Empty;
            string Caption = string.Empty;
            Form1.clsWebContent cWC = new Form1.clsWebContent();

            try
            {
                string usetempinst = m_AppProperties.GetItemValueByCategoryName("Application", "QuickInstructions");
                if (!gen.IsEmpty(usetempinst))
                {
                    cWC.GetContent();
                    msg = cWC.Content.Trim();
                }
                if (gen.IsEmpty(msg))
                {
                    msg = "Selecting a START or STOP tag is done using methods 1a OR 1b below:" + FIL.CR;
                    msg = msg + "1a. Highlight TEXT ONLY (your mouse becomes an I-Beam shape)," + FIL.CR;
                    msg = msg + "    right-click the mouse, select the tag to assign." + FIL.CR + FIL.CR;
                    msg = msg + "1b. Make sure NOTHING is selected on the page," + FIL.CR;
                    msg = msg + "    right-click the mouse on a HYPERLINK in the page," + FIL.CR;
                    msg = msg + "    and select the tag to assign." + FIL.CR + FIL.CR;
                    msg = msg + "NOTE:" + FIL.CR;
                    msg = msg + "Selecting TEXT for the tags is FAR MORE accurate" + FIL.CR;
                    msg = msg + "than selecting a LINK. But consider the TEXT you select." + FIL.CR;
                    msg = msg + "It should be UNIQUE to the page (like a heading that seldom changes" + FIL.CR;
                    msg = msg + "even though text below it may change regularly)." + FIL.CR;
                    msg = msg + "See HELP - Selecting Tags, for more detailed instructions.";
                }

                Caption = "Select Start Reading Tag";
                SpeakMsgBox(msg, Caption);
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "GetTagInstructions", false);
            }

            gen.MakeNothing(cWC);
        }

        private void SetupSpk()
        {
            SetupSpk(true);
        }

        /// <summary>
        /// Applies speech options from the application properties. With useLibraries false nothing
        /// is changed. The pronunciation and bad-word lists are assigned to spk only when their
        /// flag is on.
        /// </summary>
        private void SetupSpk(bool useLibraries)
        {
            try
            {
                if (useLibraries)
                {
                    // This flag is read with GetItemObjectValueByCategoryName, unlike the two
                    // below.
                    bool SpeakPunc = gen.CBool(m_AppProperties.GetItemObjectValueByCategoryName("Application", "SpeakPunctuation"));
                    spk.SpeakPuncuation = SpeakPunc;

                    bool usePron = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "usePronunciation"));
                    bool useBadW = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "useBadwords"));

                    spk.UsePronunciation = usePron;
                    if (usePron)
                    {
                        spk.Pronounce = m_Pronounce;
                    }
                    spk.UseBadwords = useBadW;
                    if (useBadW)
                    {
                        spk.BadWords = m_BadWords;
                    }
                }
            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "SetupSpk", false);
            }
        }

        /// <summary>
        /// These overloads default to an OK button and the Information icon, and discard the
        /// result.
        /// </summary>
        private void SpeakMsgBox(string Message)
        {
            SpeakMsgBox(Message, "");
        }

        private void SpeakMsgBox(string Message, string Caption)
        {
            SpeakMsgBox(Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void SpeakMsgBox(string Message, string Caption, MessageBoxIcon mIcon)
        {
            SpeakMsgBox(Message, Caption, MessageBoxButtons.OK, mIcon);
        }

        /// <summary>
        /// Returns None when the message is empty, in which case no box is shown, or when an error
        /// occurs. With talking dialogs on and the speech engine idle (not speaking, paused or
        /// writing a file), it speaks while the modal box is open and stops speech when the box
        /// closes. When the engine is busy, the box is shown silently so ongoing reading or file
        /// writing is not interrupted.
        /// </summary>
        private DialogResult SpeakMsgBox(string Message, string Caption, MessageBoxButtons mButtons, MessageBoxIcon mIcon)
        {
            DialogResult msgres = System.Windows.Forms.DialogResult.None;

            try
            {
                if (!gen.IsEmpty(Message))
                {
                    if (gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "useTalkingDialogs")))
                    {
                        bool doneit = false;
                        if (!spk.IsSpeaking && !spk.IsPaused && !spk.IsWritingFile)
                        {
                            bSpeakingMessage = true;
                            SetupSpk(false);
                            // Only gen.Extract's result for the "(" and ")" delimiters is spoken,
                            // not the whole message.
                            string textmsg = gen.Extract(Message, "(", ")", obmeNo.GenericLib.ExtractTypes.ReturnExtraction);
                            spk.SpeakText(textmsg);
                            doneit = true;
                        }
                        msgres = MessageBox.Show(Message, Caption, mButtons, mIcon);
                        if (doneit)
                        {
                            if (spk.IsSpeaking || spk.IsPaused)
                            {
                                spk.StopSpeaking();
                            }
                        }
                    }
                    else
                    {
                        msgres = MessageBox.Show(Message, Caption, mButtons, mIcon);
                    }
                }

            }
            catch (Exception ex)
            {
                gen.SetErrors(ex, "SpeakMsgBox", false);
            }
            // Cleared after the try, so the flag is reset even when speech or the box throws.
            bSpeakingMessage = false;
            return msgres;
        }
    }

}
