/*
 * Handles the browser form's "next page" event and a set of menu and browser handlers.
 * ExecNextPageLocationClick reads NextPageApp and NextPageLoc properties from m_HTMLDocItem.
 * Unless in audiobook-only mode, it switches the target window by publishing m_tranWin into
 * m_curWin with ValuesChanged raised. WaitForCallback then pumps messages until that flag clears
 * or a timer expires. The method then clicks at the stored point and, in finally, restores
 * m_lastWin and the cursor. Menu handlers write NextPageTag* properties, set m_UpdateHTMLDocToDAT
 * and call SetNextPageTypeChecks, which rebuilds the menu checks from the stored NextPageTagType.
 * The remaining handlers cover the clipboard, desktop shortcuts, background images, the progress
 * bar, anchor mapping and the page refresh rate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using obmeNo;
using mpCommon;

namespace ebookbrowser
{
    public partial class TemplateBrowserOnly : System.Windows.Forms.Form
    {
        #region functions/subletts

        #region Next Page Event Location Click
        /// <summary>
        /// Runs one recorded next-page click: switch windows, click at the stored NextPageLoc
        /// point, then restore everything in finally. Any exception is logged through gen.SetErrors
        /// with false and does not escape. The finally block still runs after an exception, so
        /// buttons, window, cursor and bGettingNextPageLink are reset on every path.
        /// </summary>
        private void ExecNextPageLocationClick()
        {
            // The page properties form is hidden before the cursor is moved. This method does not
            // show it again.
            if (PagePropertiesFrm.Visible) PagePropertiesFrm.Visible = false;
            // set this so the script knows whats going on
            bGettingNextPageLink = true;

            // now click on item and note mouse location
            // get current mouse position
            System.Drawing.Point PreMousePosition = Cursor.Position;
            // Built from PreMousePosition.X and a fresh read of Cursor.Position.Y. Both finally
            // branches move the cursor back to this point.
            System.Drawing.Point CurrentMousePosition = new System.Drawing.Point(PreMousePosition.X, Cursor.Position.Y);

            string AppMode;
            int x, y, c;

            try
            {
                // bProcessNextPage starts true and is set false only when the user answers No to
                // the slow-wait prompt. In audiobook-only mode it stays true, so the click always
                // runs.
                bool bProcessNextPage = true;
                bool bContinue;

                // The value is lowercased so it can be compared with the lowercased AppMode enum
                // names below, whatever case was stored.
                AppMode = m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageApp", "appmode").ToLower();

                // get the app mode from the doc item and make the window type for that type
                // if the file is an audiobook ONLY then skip this step!
                if (!bAUDIOBookONLY)
                {
                    // Both records start from m_curWin. Later writes go through m_tranWin for the
                    // switch and m_lastWin for the restore, and finally puts m_lastWin back into
                    // m_curWin.
                    m_lastWin = m_curWin;

                    m_tranWin = m_curWin;

                    // save my mouse position 
                    m_lastWin.X = CurrentMousePosition.X;
                    // The mouse position taken at entry is kept on m_lastWin along with the window
                    // settings.
                    m_lastWin.Y = CurrentMousePosition.Y;

                    // These are three independent checks against the lowercased enum names, so
                    // "mdiwindows" matches AppMode.MdiWindows. A value matching none of them
                    // leaves Appmode as it was taken from m_curWin.
                    if (AppMode == mpCommon.AppMode.Windows.ToString().ToLower())
                    {
                        m_tranWin.Appmode = mpCommon.AppMode.Windows;
                    }

                    if (AppMode == mpCommon.AppMode.MdiWindows.ToString().ToLower())
                    {
                        m_tranWin.Appmode = mpCommon.AppMode.MdiWindows;
                    }

                    if (AppMode == mpCommon.AppMode.Tabs.ToString().ToLower())
                    {
                        m_tranWin.Appmode = mpCommon.AppMode.Tabs;
                    }

                    // now the size of the window
                    switch (m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageApp", "windowstate").ToLower())
                    {
                        // Only "normal" and "maximized" are handled. Any other windowstate leaves
                        // the state and bounds unchanged. In the normal case, top, left, width and
                        // height are each parsed with gen.GetNumber.
                        case "normal":
                            m_tranWin.FormWindowState = FormWindowState.Normal;
                            m_tranWin.Top = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageApp", "top"));
                            m_tranWin.Left = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageApp", "left"));
                            m_tranWin.Width = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageApp", "width"));
                            m_tranWin.Height = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageApp", "height"));
                            break;

                        case "maximized":
                            m_tranWin.FormWindowState = FormWindowState.Maximized;
                            break;
                    }

                    // The handle comes from the "Window" category, not NextPageApp.
                    m_tranWin.WindowHandle = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("Window", "WindowHandle"));

                    // WaitForCallback keeps looping only while this flag is true. The wait ends
                    // early once the flag is cleared; otherwise it runs until the timer expires.
                    m_tranWin.ValuesChanged = true; // force a window change event

                    // Assigning m_curWin is the step that makes the target window settings current
                    // before the wait starts.
                    m_curWin = m_tranWin;

                    // then wait for the window to respond
                    bContinue = WaitForCallback(true);

                    // A false result means a timer error, a timer expiry, or an exception inside
                    // the wait.
                    if (!bContinue)
                    {
                        // Answering No skips the click but still goes through finally. Yes carries
                        // on exactly as if the wait had succeeded.
                        if (MessageBox.Show("Something is taking a long time to process. Do You wish to continue (y/n)?", "Continue", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            bProcessNextPage = false;
                        }
                    }
                }


                // now process next page
                if (bProcessNextPage)
                {
                    // now if this is a MDI window
                    if (AppMode == "mdiwindows")
                    {
                        // In MDI mode this form itself is placed from the NextPageLoc category
                        // before the click. The same normal/maximized rules apply as for
                        // NextPageApp above.
                        switch (m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "windowstate").ToLower())
                        {
                            case "normal":
                                WindowState = FormWindowState.Normal;
                                Top = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "top"));
                                Left = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "left"));
                                Width = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "width"));
                                Height = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "height"));
                                break;

                            case "maximized":
                                WindowState = FormWindowState.Maximized;
                                break;
                        }
                        // Pause after changing this form's state, before keys are sent and the
                        // cursor is moved.
                        Wait(2);
                    }

                    // first, reset focus to our browser, put it in the top left corner
                    GetSendKeyFocus("^{HOME}");

                    // set this so the script knows whats going on
                    bGettingNextPageLink = true;

                    // now click on item and note mouse location
                    c = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "clicks"));
                    // X and Y are assigned straight to Cursor.Position, which uses screen
                    // coordinates, so the stored values are read as screen coordinates.
                    x = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "X"));
                    y = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "Y"));
                    c = gen.GetNumber(m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageLoc", "delta"));

                    // my mouse should be over the link, now click on it
                    Cursor.Position = new System.Drawing.Point(x, y);
                    // The click is placed between two Wait(1) calls. The second runs before
                    // finally restores the window and the cursor.
                    Wait(1);
                    mouseEvents.LeftClick();
                    Wait(1);
                }
            }
            catch (Exception e)
            {
                // there was a problem;
                gen.SetErrors(e, "ExecNextPageLocationClick", false);
            }
            finally
            {

                // Both calls pass true, on every exit path from the try block.
                SetESCAPEButtonOnOff(true);
                SetPauseButtonOnOff(true);

                // now, restore my orginal window and playstate if not in Test Mode
                if (!bAUDIOBookONLY)
                {
                    // now restore my application window
                    m_lastWin.ValuesChanged = true; // force a window change event

                    // The restore uses the same flag-and-wait handshake as the switch. Here
                    // WaitForCallback() is used and its result is ignored, so a timeout does not
                    // stop the restore.
                    m_curWin = m_lastWin;

                    // then wait for the window to respond
                    WaitForCallback();

                    // Both records are reset only after the restore wait returns.
                    m_tranWin.Reset();
                    m_lastWin.Reset();

                    // The cursor goes back to the point recorded at entry and is shown.
                    // bGettingNextPageLink is cleared so it is true only while this method runs.
                    Cursor.Position = new System.Drawing.Point(CurrentMousePosition.X, CurrentMousePosition.Y);
                    Cursor.Show();
                    bGettingNextPageLink = false;

                }
                else if (bAUDIOBookONLY)
                {
                    // Audiobook-only path: there was no window switch to undo. It waits for the
                    // AudioBookDownloadWait setting, empties previousbody, and then calls
                    // webDocumentChanged(true) to process the new page.
                    PutStatus("Creating Audiobook -> Reading New Page");
                    // put a pause so the the event has time to complete
                    int duration = gen.GetNumber(m_AppProperties.GetItemValueByCategoryName("Application", "AudioBookDownloadWait"));
                    Wait(duration);
                    previousbody = string.Empty;
                    Cursor.Position = new System.Drawing.Point(CurrentMousePosition.X, CurrentMousePosition.Y);
                    Cursor.Show();
                    bGettingNextPageLink = false;
                    webDocumentChanged(true);
                }
            }
        }
        #endregion      



        #region WaitSingleTimer

        /// <summary>
        /// introduce a specified pause between command execution to avoid request throttling in the service. 
        /// </summary>
        /// <param name="interval">the number of seconds to pause</param>
        private void WaitSingleTimer(int interval)
        {
            // Defaults the unit to seconds and discards the bool result.
            WaitSingleTimer(interval, SingleTimer.TimerIntervalType.seconds);

        }

        /// <summary>
        /// introduce a specified pause between command execution to avoid request throttling in the service. 
        /// </summary>
        /// <param name="interval">the number of seconds to pause</param>
        private bool WaitSingleTimer(int interval, SingleTimer.TimerIntervalType sType)
        {
            // A local SingleTimer is created on each call, so this wait does not touch the shared
            // singleTimer used by WaitForCallback.
            bool bOK = true;
            SingleTimer stimer = new SingleTimer();

            try
            {
                // this is how we force a wait using a only callback loop
                stimer.Reset();
                stimer.IntervalToExpire = interval;
                stimer.TimerType = sType;
                stimer.Start();

                // Application.DoEvents keeps the UI and its callbacks running during the wait.
                // Because this is a do-while, the body runs once even when m_curWin.ValuesChanged
                // is already false.
                do
                {
                    // just let time pass
                    Application.DoEvents();
                }
                while (!stimer.HasError && !stimer.HasExpired && m_curWin.ValuesChanged);

                // The result is true only when the loop ended because ValuesChanged cleared.
                // Expiry counts as failure, so with interval 5 and the flag never cleared, this
                // returns false after about 5 seconds.
                if (stimer.HasError)
                {
                    bOK = false;
                }
                else if (stimer.HasExpired)
                {
                    bOK = false;
                }

            }
            catch (Exception e)
            {
                bOK = false;
                gen.SetErrors(e, "WaitSingleTimer", false);
            }
            finally
            {
                // The local timer is stopped, reset and released even after an exception.
                stimer.Stop();
                stimer.Reset();
                gen.MakeNothing(stimer);
            }

            return bOK;
        }

        #endregion

        #region WaitForCallback

        /// <summary>
        /// This function basically waits for a valid callback from the 
        /// FindWindow if it fails to return within 15 seconds
        /// then the return value is false, otherwise, its true.
        /// </summary>
        /// <returns></returns>
        private void WaitForCallback()
        {
            // Passes true and discards the result, so callers of this overload cannot tell a
            // timeout from success.
            WaitForCallback(true);

        }

        /// <summary>
        /// This function basically waits for a valid callback from the 
        /// FindWindow if it fails to return within 15 seconds
        /// then the return value is false, otherwise, its true.
        /// </summary>
        /// <returns></returns>
        private bool WaitForCallback(bool IfTimerExpireReturnFalse)
        {
            // Uses the shared singleTimer field. Its interval is the NextPageWaitSeconds setting,
            // with gen.GetDefaultValue supplying 15 as the fallback.
            bool bOK = true;
            try
            {
                // this is how we force a wait using a only callback loop
                singleTimer.Reset();
                singleTimer.IntervalToExpire = gen.GetDefaultValue(
                    gen.GetNumber(m_AppProperties.GetItemValueByCategoryName("Application", "NextPageWaitSeconds")), 
                    15);
                singleTimer.TimerType = SingleTimer.TimerIntervalType.seconds;
                singleTimer.Start();

                // Same message-pumping loop as WaitSingleTimer: it ends on a timer error, on
                // expiry, or when m_curWin.ValuesChanged is cleared.
                do
                {
                    // just let time pass
                    Application.DoEvents();
                }
                while (!singleTimer.HasError && !singleTimer.HasExpired && m_curWin.ValuesChanged);

                // An error always gives false. Expiry gives false only when
                // IfTimerExpireReturnFalse is true; with false, a wait that runs its full 15
                // seconds still returns true.
                if (singleTimer.HasError)
                {
                    bOK = false;
                }
                else if (singleTimer.HasExpired)
                {
                    // hasn't happend yet, but for future purposes we could reset the windows to main
                    if (IfTimerExpireReturnFalse)
                    {
                        bOK = false;
                    }
                }

            }
            catch (Exception e)
            {
                // An exception is logged without rethrowing, and the method returns false.
                bOK = false;
                gen.SetErrors(e, "WaitForCallback", false);
            }
            finally
            {
                // The shared timer is stopped and reset in finally, so the next caller starts it
                // from a clean state.
                singleTimer.Stop();
                singleTimer.Reset();
            }

            return bOK;
        }
        #endregion

        #region ResetPageTag
        /// <summary>
        /// Removes every property whose category contains TagName, so "NextPage" clears every
        /// NextPage... category. An empty TagName does nothing.
        /// </summary>
        private void ResetPageTag(string TagName)
        {
            try
            {
                if (!gen.IsEmpty(TagName))
                {

                    // get how many are there first for this name
                    ArrayList sTypes = new ArrayList();
                    // The ArrayList holds search criteria; here it holds one criterion, matching
                    // category names.
                    SearchTypes sSearchType = new SearchTypes();

                    sSearchType.SearchType = NameValueCategories.GetItemTypes.byCategory;
                    sSearchType.SearchTypeSearch = SearchTypes.GetSearchTypes.ExistInAnywhere;
                    sSearchType.SearchValue = TagName;
                    sTypes.Add(sSearchType);
                    // The index list is used only to check that something matched. Remove is then
                    // given the same criteria list rather than the indexes.
                    ArrayList indexes = m_HTMLDocItem.Properties.GetSearchIndexes(sTypes);
                    if (indexes.Count > 0)
                    {
                        m_HTMLDocItem.Properties.Remove(sTypes);
                    }

                    // Both search objects are released whether or not anything was removed.
                    gen.MakeNothing(sSearchType);
                    gen.MakeNothing(sTypes);
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "ResetPageTag", false);
            }
        }
        #endregion

        #region ResetNextPageTags
        /// <summary>
        /// Because ResetPageTag matches substrings, the "NextPageTag" call also removes
        /// NextPageTagType, NextPageTagRef and NextPageTagParameters. The later calls for those
        /// names then find nothing.
        /// </summary>
        private void ResetNextPageTags()
        {
            ResetPageTag("NextPageTag");
            ResetPageTag("NextPageTab");
            ResetPageTag("NextPageApp");
            ResetPageTag("NextPageLoc");
            ResetPageTag("NextPageTagType");
            ResetPageTag("NextPageTagRef");
        }
        #endregion

        #region SetNextPageTypeChecks
        /// <summary>
        /// Clears all five type checks and checks the "no tag" item. It then checks one item chosen
        /// from NextPageTagType/type, trimmed and lowercased. For example, "RunProgram" saved by
        /// the run-program handler becomes "runprogram" and checks runProgramToolStripMenuItem. An
        /// unknown value leaves only the "no tag" item checked.
        /// </summary>
        private void SetNextPageTypeChecks()
        {
            byLINKToolStripMenuItem.Checked = false;
            byTABSToolStripMenuItem.Checked = false;
            toolStripMenuItem40.Checked = false;
            autoRefreshPageToolStripMenuItem.Checked = false;
            runProgramToolStripMenuItem.Checked = false;
            nOTagEventSelectedToolStripMenuItem.Checked = true;

            // now determine which one to set
            string sTag = m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageTagType", "type");

            if (!gen.IsEmpty(sTag))
            {
                nOTagEventSelectedToolStripMenuItem.Checked = false;

                switch (sTag.Trim().ToLower())
                {
                    case "link":
                        byLINKToolStripMenuItem.Checked = true;
                        break;

                    case "tabs":
                        byTABSToolStripMenuItem.Checked = true;
                        break;

                    case "location":
                        // "location" maps to toolStripMenuItem40.
                        toolStripMenuItem40.Checked = true;
                        break;

                    case "runprogram":
                        runProgramToolStripMenuItem.Checked = true;
                        break;

                    case "webpagerefresh":
                        autoRefreshPageToolStripMenuItem.Checked = true;
                        break;

                    default:
                        nOTagEventSelectedToolStripMenuItem.Checked = true;
                        break;
                }
            }

        }
        #endregion

        #region byTABSToolStripMenuItem_Click
        /// <summary>
        /// Clears every category whose name contains "NextPage" before a new tab-based next-page
        /// tag is captured.
        /// </summary>
        private void byTABSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetPageTag("NextPage");
            GetNextPageTagII();
        }
        #endregion

        #region byLINKToolStripMenuItem_Click
        /// <summary>
        /// Clears every category whose name contains "NextPage" before a new link-based next-page
        /// tag is captured.
        /// </summary>
        private void byLINKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetPageTag("NextPage");
            GetNextPageTag();
        }
        #endregion


        #region IE Context Menu Actions

        #region closeWindowToolStripMenuItem_Click
        private void closeWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler only sets a flag; nothing here closes a window.
            m_DeleteThisOne = true;
        }
        #endregion

        #region closeALLButThisOneToolStripMenuItem_Click
        private void closeALLButThisOneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler only sets a flag; nothing here closes any window.
            m_DeleteALLButThisOne = true;
        }
        #endregion

        // create tabs
        #region convertToTabsToolStripMenuItem_Click
        private void convertToTabsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler only sets a flag; no conversion happens here.
            m_ConvertToTabs = true;
        }
        #endregion

        // create url
        #region copyThisURLToolStripMenuItem_Click
        private void copyThisURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // copy the URL to the clipboard
            Clipboard.SetText(webBrowser1.Url.ToString());
            PutStatus("URL copied to Clipboard");
        }
        #endregion
        #endregion

        #region webBrowser1_LocationChanged
        /// <summary>
        /// Calls webDocumentChanged with no argument, while the audiobook path in
        /// ExecNextPageLocationClick passes true.
        /// </summary>
        private void webBrowser1_LocationChanged(object sender, EventArgs e)
        {
            // called everytime a page navigation occurs
            // if called, then we know were not including images
            webDocumentChanged();
        }
        #endregion

        #region pagePropertiesToolStripMenuItem_Click
        private void pagePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // bGetPageProperties follows the menu check. GetPageProperties(true) shows the form
            // whether the item is now checked or unchecked.
            bGetPageProperties = pagePropertiesToolStripMenuItem.Checked;
            GetPageProperties(true);
        }
        #endregion

        #region GetPageProperties
        private void GetPageProperties()
        {
            GetPageProperties(false);
        }

        /// <summary>
        /// ShowForm forces the form visible and active. The doc item is handed over only when the
        /// form is both active and visible, so the no-argument overload only refreshes a form that
        /// is already open.
        /// </summary>
        private void GetPageProperties(bool ShowForm)
        {

            try
            {
                if (ShowForm)
                {
                    PagePropertiesFrm.Visible = true;
                    PagePropertiesFrm.IsActive = true;
                }

                if (PagePropertiesFrm.IsActive && PagePropertiesFrm.Visible)
                {
                    PagePropertiesFrm.HTMLDocItem = m_HTMLDocItem;
                }

            }
            catch (Exception e)
            {
                gen.SetErrors(e, "GetPageProperties");
            }

        }
        #endregion
        #region autoRefreshPageToolStripMenuItem_Click
        /// <summary>
        /// Confirming stores NextPageTag/webpagerefresh as "True" and NextPageTagType/type as
        /// "webpagerefresh", and sets m_UpdateHTMLDocToDAT. Other NextPage categories are not
        /// cleared first.
        /// </summary>
        private void autoRefreshPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Auto Refresh of the Current Web page.
            // this option ONLY refreshes the web page and NO other activity
            bool bContinue = false;

            // FIL.CR is used to separate the lines of the prompt.
            string Q = "So at the conclusion of reading or processing each web page" + FIL.CR;
            Q += "eBook Browser will refresh current page only!" + FIL.CR;
            Q += "Is This CORRECT (y/n)?";
            DialogResult dr = SpeakMsgBox(Q, "CONFIRMATION?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                bContinue = true;
            }

            if (bContinue)
            {
                // now save the new tag for this doc:
                m_HTMLDocItem.Properties.Add("NextPageTag", "webpagerefresh", true.ToString());
                m_HTMLDocItem.Properties.Add("NextPageTagType", "type", "webpagerefresh");
                m_UpdateHTMLDocToDAT = true;
            }
            else
            {
                PutStatus("Selection of web page refresh cancelled");
            }

            // Runs on both confirm and cancel, so the menu always shows the type that is actually
            // stored.
            SetNextPageTypeChecks();
        }
        #endregion

        #region runProgramToolStripMenuItem_Click
        /// <summary>
        /// Walks through choosing a program to run as the next-page event. If no existing file is
        /// chosen, bContinue stays false and only the cancelled status is shown. "noparams" is
        /// stored when the user answers No to the parameters question.
        /// </summary>
        private void runProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool bContinue = false;
                bool bRefreshPage = false;

                string sTemp = "noparams";
                string sFile = GetOpenFileDialog("Select the Program is Run - do not worry about parameters", @"c:\program files\", "", "exe");

                if (FIL.FileExist(sFile))
                {
                    clsFileInfo fiI = FIL.GetFileInfo(sFile);
                    // The file name is rebuilt from FileName and Extension for use in the prompts.
                    string sFileName = fiI.FileName + "." + fiI.Extension;
                    string sQ = "Does " + sFileName + " requires any parameters?" + FIL.CR;
                    sQ += "(i.e. " + sFileName + " <macroname> OR" + FIL.CR;
                    sQ += sFileName + " /r/h/i";

                    // Yes asks for parameters and accepts them only after a second confirmation.
                    // No continues with "noparams". Cancel matches no case, so bContinue stays
                    // false.
                    switch (SpeakMsgBox(sQ, "Parameters Required?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:
                            // YES, it has parameters
                            // now ask for the actual parameters
                            QuestionBox qD = new QuestionBox();
                            sQ = "Enter the command line parameters for" + FIL.CR;
                            sQ += sFileName;
                            sQ += "by examples:" + FIL.CR;
                            sQ += sFileName + " <macroname>" + FIL.CR;
                            sQ += sFileName + " /r/h/i";
                            qD.Question = sQ;
                            qD.QuestionResults = "enter parameters here";
                            qD.Initialize();

                            if (qD.ShowDialog() == DialogResult.OK)
                            {
                                // now get response and ask again if good response

                                string sResults = qD.QuestionResults.Trim();

                                // An empty answer is rejected, and so is the prefilled placeholder
                                // text, checked through gen.IsDuplicate.
                                if (!gen.IsEmpty(sResults) && !gen.IsDuplicate("enter parameters here", sResults))
                                {
                                    // ask one more time
                                    string QT = "So at the conclusion of reading or processing each web page" + FIL.CR;
                                    QT += "eBook Browser will Run: " + sFileName + " " + sResults + FIL.CR;
                                    QT += "Is This CORRECT (y/n)?";
                                    DialogResult Do = SpeakMsgBox(QT, "CONFIRMATION?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (Do == DialogResult.Yes)
                                    {
                                        // seems to be ok
                                        sTemp = sResults;
                                        bContinue = true;
                                    }

                                }

                            }

                            // The dialog is disposed whatever it returned.
                            qD.Dispose();
                            break;

                        case DialogResult.No:
                            // no, it has no parameters
                            bContinue = true;
                            break;
                    }

                    // refresh the page first?
                    sQ = "Should the page REFRESH before running your Next Page Event Program (y/n)?";
                    // The refresh question is asked after any answer to the parameters prompt,
                    // including Cancel.
                    DialogResult RefDR = SpeakMsgBox(sQ, "REFRESH page before program is run?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (RefDR == DialogResult.Yes) bRefreshPage = true;

                }

                // The program path is saved under NextPageTag/ProgramName. Parameters and the
                // refresh choice go under NextPageTagParameters, and the type is saved as
                // "RunProgram", which SetNextPageTypeChecks matches case-insensitively.
                if (bContinue)
                {
                    // now save the new tag for this doc:
                    m_HTMLDocItem.Properties.Add("NextPageTag", "ProgramName", sFile);
                    m_HTMLDocItem.Properties.Add("NextPageTagParameters", "parameters", sTemp);
                    m_HTMLDocItem.Properties.Add("NextPageTagParameters", "refreshpage", bRefreshPage.ToString());
                    m_HTMLDocItem.Properties.Add("NextPageTagType", "type", "RunProgram");
                    m_UpdateHTMLDocToDAT = true;
                    SetNextPageTypeChecks();

                }
                else
                {
                    PutStatus("Selection of Run Program cancelled");
                }
            }
            catch (Exception err)
            {
                // Errors are logged under the name "RunProgram".
                gen.SetErrors(err, "RunProgram", false);
            }

            // Runs after the try block on every path, including after an exception.
            SetNextPageTypeChecks();
        }
        #endregion

        #region GetReferencesMenus
        /// <summary>
        /// if any references to Bookmarks, Library, or Favorites are
        /// enabled, then this enables those, otherwise,
        /// they are not enabled
        /// </summary>
        private void GetReferencesMenus()
        {
            // Each of the three settings drives its own menu item. The parent menu and the
            // separator are shown if any one is true. For example, with only useFavorites true,
            // favorites shows, library and bookmarks are hidden, and the parent and separator
            // show.
            bool bAnyEnabled = false;

            // Library
            bool b = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "useLibrary"));
            EnableControl(asNewLibraryToolStripMenuItem, b);
            if (b) bAnyEnabled = true;

            // Favorites
            b = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "useFavorites"));
            EnableControl(favoritesToolStripMenuItem, b);
            if (b) bAnyEnabled = true;

            // Bookmarks
            b = gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "useBookmarks"));
            EnableControl(bookMarksToolStripMenuItem, b);
            if (b) bAnyEnabled = true;

            // now reference menu if anything is enabled
            EnableControl(toolStripMenuItem2, bAnyEnabled);

            // and the separator
            EnableControl(toolStripSeparator5, bAnyEnabled);
        }



        /// <summary>
        /// Objects that are not a System.Windows.Forms.Control are left unchanged. For a Control,
        /// Enabled and Visible both follow OnOff.
        /// </summary>
        private void EnableControl(object cName, bool OnOff)
        {
            if (cName is System.Windows.Forms.Control)
            {
                System.Windows.Forms.Control c = (System.Windows.Forms.Control)cName;
                c.Enabled = OnOff;
                c.Visible = OnOff;
            }

        }
        #endregion

        #region nOTagEventSelectedToolStripMenuItem_Click
        private void nOTagEventSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The substring reset already removes all NextPage categories. ResetNextPageTags and
            // the check rebuild then run on what is left.
            ResetPageTag("NextPage");
            ResetNextPageTags();
            SetNextPageTypeChecks();

        }
        #endregion

        #region thesePagesUseAJAXToolStripMenuItem_Click
        private void thesePagesUseAJAXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stores the check state as the text of a bool under Pages/AjaxAware and sets
            // m_UpdateHTMLDocToDAT.
            m_HTMLDocItem.Properties.Add("Pages", "AjaxAware", thesePagesUseAJAXToolStripMenuItem.Checked.ToString());
            m_UpdateHTMLDocToDAT = true;
        }
        #endregion

        #region PutBackGroundImage
        /// <summary>
        /// Reads the toolbar image file, layout and colour from the Application settings. The
        /// layout is converted with imu.GetImageLayout and the colour with ColorFromHexString.
        /// </summary>
        private void PutBackGroundImage()
        {
            clsImageSettings iIs = new clsImageSettings();

            string sImagePath = m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsImagesPath");
            string sImageFileName = m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsImageFile");
            string sImageLayout = m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsImageFileLayout");
            Color clr = iIs.ColorFromHexString(m_AppProperties.GetItemValueByCategoryName("Application", "ToolbarsBackgroundcolor").ToString());

            PutBackGroundImage(sImageFileName, imu.GetImageLayout(sImageLayout), clr);
        }
        #endregion

        #region PutBackGroundImage
        /// <summary>
        /// Uses Stretch layout and a black background.
        /// </summary>
        private void PutBackGroundImage(string ImageFileName)
        {
            PutBackGroundImage(ImageFileName, ImageLayout.Stretch, Color.Black);
        }
        #endregion

        #region PutBackGroundImage
        /// <summary>
        /// If the file does not exist, nothing changes. Otherwise one Image instance is shared by
        /// the form, groupBox1, statusStrip1 and both context menus, and Image.FromFile keeps the
        /// file open for that Image's lifetime.
        /// </summary>
        private void PutBackGroundImage(string ImageFileName, ImageLayout iType, Color bgColor)
        {
            if (FIL.FileExist(ImageFileName))
            {
                // The image keeps its own size (an ImageList would scale it to 16 x 16).
                Image BackImage = Image.FromFile(ImageFileName);
                this.BackgroundImage = BackImage;
                this.BackgroundImageLayout = iType;
                this.BackColor = bgColor;
                this.Update();

                groupBox1.BackgroundImage = BackImage;
                groupBox1.BackgroundImageLayout = iType;
                groupBox1.BackColor = bgColor;
                groupBox1.Update();

                statusStrip1.BackgroundImage = BackImage;
                statusStrip1.BackgroundImageLayout = iType;
                statusStrip1.BackColor = bgColor;
                statusStrip1.Update();

                contextMenuStrip1.BackgroundImage = BackImage;
                contextMenuStrip1.BackgroundImageLayout = iType;
                contextMenuStrip1.BackColor = bgColor;
                contextMenuStrip1.Update();

                contextMenuStrip2.BackgroundImage = BackImage;
                contextMenuStrip2.BackgroundImageLayout = iType;
                contextMenuStrip2.BackColor = bgColor;
                contextMenuStrip2.Update();
            }
        }
        #endregion

        private void toolStripMenuItem30_Click(object sender, EventArgs e)
        {
            // Make Home Page
            m_MakeHomePage = true;
        }

        private void toolStripMenuItem31_Click(object sender, EventArgs e)
        {
            CopySelectedTextToClipBoard();
        }

        #region CopySelectedTextToClipBoard
        /// <summary>
        /// Copies the selected text from GetSelectedText. When it is empty, the clipboard is left
        /// as it was and a status message says so; otherwise the clipboard is cleared and then set.
        /// </summary>
        private void CopySelectedTextToClipBoard()
        {
            try
            {
                // copy anything highlighted to clipboard
                string sText = GetSelectedText();

                if (!gen.IsEmpty(sText))
                {
                    Clipboard.Clear();
                    Clipboard.SetText(sText);
                    PutStatus("Copied Text to Clipboard");
                }
                else
                {
                    PutStatus("Nothing selected to copy");
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "CopySelectedTextToClipBoard", false);
            }

        }
        #endregion

        #region EscapeMenu
        /// <summary>
        /// This function closes any open context menu
        /// </summary>
        private void EscapeMenu()
        {
            // Closes only contextMenuStrip1. Any exception from Close is swallowed.
            try
            {
                contextMenuStrip1.Close();
            }
            catch
            {
            }
        }

        #endregion

        #region displayBrowserErrorsToolStripMenuItem_Click
        private void displayBrowserErrorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The suppression flag is the inverse of the check: checked shows script errors,
            // unchecked hides them.
            webBrowser1.ScriptErrorsSuppressed = !displayBrowserErrorsToolStripMenuItem.Checked;
        }
        #endregion

        #region webBrowser1_ProgressChanged
        /// <summary>
        /// Keeps m_currentStatusProgress and, while the status strip is visible, shows the progress
        /// bar at that value. The bar is hidden when CurrentProgress is zero or negative.
        /// </summary>
        private void webBrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // CurrentProgress is a long, and it is converted to int through its string form.
            m_currentStatusProgress = int.Parse(e.CurrentProgress.ToString());
            if (statusStrip1.Visible)
            {
                if (e.CurrentProgress > 0)
                {
                    toolStripProgressBar1.Visible = true;
                    toolStripProgressBar1.Value = m_currentStatusProgress;
                }
                else
                {
                    // 1.0.1.2 made the same as above - made sure doesn't reset to 0 or something wrong
                    if (e.CurrentProgress >= 100 || e.CurrentProgress <= 0)
                    {
                        toolStripProgressBar1.Visible = false;
                    }
                }
            }

        }
        #endregion

        #region webBrowser1_Resize
        private void webBrowser1_Resize(object sender, EventArgs e)
        {
            // Browser size handling is passed to GetBrowserSizes on each resize.
            GetBrowserSizes();
        }


        private AnchorStyles GetAnchorType()
        {
            // Defaults to anchoring on all four sides.
            return GetAnchorType(AnchorTypes.TopLeftRightBottom);
        }

        /// <summary>
        /// sr starts as all four sides, so TopLeftRightBottom and any value not listed keep that.
        /// Each case replaces it with its own flags; for example, LeftBottom gives Left | Bottom.
        /// </summary>
        private AnchorStyles GetAnchorType(AnchorTypes aType)
        {
            AnchorStyles sr = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            try
            {
                switch (aType)
                {
                    case TemplateBrowserOnly.AnchorTypes.Bottom:
                        sr = AnchorStyles.Bottom;
                        break;

                    case TemplateBrowserOnly.AnchorTypes.Left:
                        sr = AnchorStyles.Left;
                        break;

                    case TemplateBrowserOnly.AnchorTypes.LeftBottom:
                        sr = AnchorStyles.Left | AnchorStyles.Bottom;
                        break;

                    case TemplateBrowserOnly.AnchorTypes.LeftRight:
                        sr = AnchorStyles.Left | AnchorStyles.Right;
                        break;

                    case TemplateBrowserOnly.AnchorTypes.Right:
                        sr = AnchorStyles.Right;
                        break;

                    case TemplateBrowserOnly.AnchorTypes.RightBottom:
                        sr = AnchorStyles.Right | AnchorStyles.Bottom;
                        break;

                    case TemplateBrowserOnly.AnchorTypes.Top:
                        sr = AnchorStyles.Top;
                        break;

                    case TemplateBrowserOnly.AnchorTypes.TopBottom:
                        sr = AnchorStyles.Top | AnchorStyles.Bottom;
                        break;

                    case TemplateBrowserOnly.AnchorTypes.TopLeft:
                        sr = AnchorStyles.Top | AnchorStyles.Left;
                        break;

                    case TemplateBrowserOnly.AnchorTypes.TopRight:
                        sr = AnchorStyles.Top | AnchorStyles.Right;
                        break;
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "GetAnchorType", false);
            }

            return sr;
        }
        #endregion

        private void toolStripMenuItem32_Click(object sender, EventArgs e)
        {
            // Uses the browser's current Url.
            CreateShortcutToURL(webBrowser1.Url.ToString());
        }

        #region CreateShortcutToURL
        /// <summary>
        /// The URL argument only gates the write after the empty and validity checks. The file
        /// contents come from webBrowser1.Url.
        /// </summary>
        private void CreateShortcutToURL(string URL)
        {
            try
            {
                if (!gen.IsEmpty(URL) && gen.IsValidURL(URL))
                {

                    clsComputerInfo iCinfo = new clsComputerInfo();

                    // The user name from clsComputerInfo picks the desktop folder.
                    string User = iCinfo.GetValueByName("username");

                    // Falls back to the host name when the page has no title. The result is then
                    // filtered to the FileName characters before it becomes the file name.
                    string sTitle = gen.GetDefaultValue(webBrowser1.DocumentTitle, webBrowser1.Url.Host);

                    sTitle = gen.IsValidChars(sTitle, obmeNo.GenericLibBE.ValidCharsType.FileName, "", true);

                    // Overwrite mode replaces an existing shortcut with the same title.
                    string sFile = @"C:\Documents and Settings\" + User + @"\Desktop\" + sTitle + ".url";

                    string sU = webBrowser1.Url.ToString();
                    // Keeps the text before "://" plus "://". Joined with the host and
                    // "/favicon.ico", it builds the icon address, so an https page gets an https
                    // icon path.
                    string u = sU.Substring(0, sU.IndexOf("://")) + @"://";

                    string sIcon = u + webBrowser1.Url.Host + @"/favicon.ico";

                    ArrayList aLines = new ArrayList();
                    // These lines follow the Internet Shortcut INI layout, with URL and IconFile
                    // set from the current page.
                    aLines.Add("[InternetShortcut]");
                    aLines.Add("URL=" + sU);
                    aLines.Add("IDList=");
                    aLines.Add("IconFile=" + sIcon);
                    aLines.Add("IconIndex=1");
                    aLines.Add("[{000214A0-0000-0000-C000-000000000046}]");
                    aLines.Add("Prop3=19,2");
                    // FIL's error state is cleared first so HasError reflects only this write. On
                    // failure the message is copied, the state cleared, the error logged and the
                    // message shown.
                    FIL.ResetErrors();
                    FIL.WriteFile(sFile, FilesLib.WriteFileTypes.Overwrite, aLines);
                    if (FIL.HasError)
                    {
                        string s = FIL.ErrorMessage;
                        FIL.ResetErrors();
                        gen.SetErrors(new Exception(s), "CreateShortcutToURL", false);
                        SpeakMsgBox(s, "Error");
                    }
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "CreateShortcutToURL");
            }
        }
        #endregion

        private void toolStripMenuItem33_Click(object sender, EventArgs e)
        {
            LookUpWord();
        }

        #region LookUpWord
        private void LookUpWord()
        {
            try
            {
                // opens the URL for the open dictionary
                string sURL = m_AppProperties.GetItemValueByCategoryName("Application", "LookUpURL");

                // <lookupword> in the LookUpURL setting is replaced, ignoring case, by the trimmed
                // selected text.
                NameValuePairs iTags = new NameValuePairs();
                string sT = "<lookupword>";
                string sTV = GetSelectedText().Trim();
                iTags.Add(sT, sTV);
                // For example, a setting of "define/<lookupword>" with the selection " cat "
                // becomes "define/cat", which is then passed to ProcessURL with true.
                sURL = gen.ReplaceChars(sURL, iTags, obmeNo.GenericLib.ReplaceCharsTypes.ReplaceAsWholeWords);

                if (!gen.IsEmpty(sURL))
                {
                    ProcessURL(sURL, true);
                }
                else
                {
                    gen.SetErrors(new Exception("LookUpWord is not set in Preferences"), "LookUpWord");
                }
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "LookUpWord", false);
            }

        }
        #endregion

        private void toolStripMenuItem34_Click(object sender, EventArgs e)
        {

            // bRefreshURL is false while the dialog is open and is set from the menu check at the
            // end.
            bRefreshURL = false;

            if (toolStripMenuItem34.Checked)
            {
                QuestionBox Q = new QuestionBox();

                Q.Question = "Enter the number of minutes to Refresh this page (1 to 60)";

                // iRefreshURLRate is held in seconds and shown in minutes: 900 is offered as 15.
                // When the division gives 0, gen.GetDefaultValue supplies 15.
                int i = iRefreshURLRate / 60;

                int iR = gen.GetDefaultValue(i, 15);

                Q.QuestionResults = iR.ToString();

                Q.Initialize();

                if (Q.ShowDialog() == DialogResult.OK)
                {
                    if (!gen.IsEmpty(Q.QuestionResults))
                    {
                        // force to a number
                        int iMinutes = gen.GetNumber(Q.QuestionResults);


                        // Only 1 to 60 minutes is accepted. Entering 10 stores 600 seconds. An
                        // out-of-range value such as 90 is ignored and the previous rate is kept.
                        if (gen.IsNumberInRange(iMinutes, 1, 60))
                        {
                            iRefreshURLRate = iMinutes * 60;
                            // this should be good
                            m_HTMLDocItem.Properties.Add("Pages", "useWindowRefreshRate", true.ToString());
                            m_HTMLDocItem.Properties.Add("Pages", "WindowRefreshRate", iRefreshURLRate.ToString());
                            m_UpdateHTMLDocToDAT = true;
                            PutStatus("Refreshing this page every " + iMinutes.ToString() + " minutes");
                        }
                    }
                }

                Q.Dispose();
            }
            else
            {
                // delete this attribute
                m_HTMLDocItem.Properties.RemoveByCategoryName("Pages", "useWindowRefreshRate");
                m_HTMLDocItem.Properties.RemoveByCategoryName("Pages", "WindowRefreshRate");
            }

            bRefreshURL = toolStripMenuItem34.Checked;
        }

        private void toolStripMenuItem35_Click(object sender, EventArgs e)
        {
            // Delegates to SpeakSelectedTextFromStart.
            SpeakSelectedTextFromStart();
        }

        #endregion


    }
}
