/*
 * Handles this form's menu commands for capturing the browsed page to Word or PDF, printing,
 * e-mailing the current address, showing spoken help text and moving to the next page of a book.
 * Menu handlers mostly set form fields (capture flags, target file names, the PDF counter, the
 * document list chosen by m_AddToHTMLDocs) or call helpers that do the work. Word capture builds a
 * document through Office interop, either from given text or by copying the whole page through the
 * clipboard with sent keystrokes. Wait pumps the message loop on a shared timer, so the Word and
 * PDF steps give other windows time to respond. ExecNextPageByType picks a navigation method from
 * the saved page properties and honours the AbsoluteSTOP flag.
 */
namespace ebookbrowser
{
    // Start Namespace ebookbrowser

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.Remoting;
    using System.Windows.Forms;
    using obmeNo;
    using Microsoft.Win32;

    public partial class TemplateBrowserOnly : Form
    {
        // Start class TemplateBrowserOnly

        private void GetCursorPosForTagInstructions(ReadingTags readingTags)
        {
            // Shows the same instruction text for every tag; only the caption changes with the
            // tag.
            try
            {
                string sTitle = string.Empty; string sMsg;
                // Tags other than NextPageTag and PrintLinkTag leave the title empty, so the
                // caption becomes just " Link INSTRUCTIONS".
                switch (readingTags)
                {
                    case ReadingTags.NextPageTag: sTitle = "Next Page"; break;
                    case ReadingTags.PrintLinkTag: sTitle = "Print"; break;
                }
                sMsg = "INSTRUCTIONS:" + FIL.CR;
                sMsg = sMsg + "There are several methods available for selecting the NEXT PAGE Link." + FIL.CR;
                sMsg = sMsg + "or navigating from one web page to the next." + FIL.CR;
                sMsg = sMsg + "Selection by Screen Location, Auto-Refresh Page, or Run External Program." + FIL.CR;
                sMsg = sMsg + "WHICH ONE TO USE:" + FIL.CR;
                sMsg = sMsg + "Method #1: by Screen Location" + FIL.CR;
                sMsg = sMsg + "If your web pages are using standard LINKS or images," + FIL.CR;
                sMsg = sMsg + "then Right click the Next Page Link or button, select Next Page tag - by Screen Location." + FIL.CR;
                sMsg = sMsg + "Be sure save your page to your Bookmarks, Library, or Favorites" + FIL.CR;
                sMsg = sMsg + "and SAVE YOUR CONFIGURATION SETTINGS (control-shift-S)." + FIL.CR;
                sMsg = sMsg + "When you next select this item in the references section, all settings will be ready." + FIL.CR;
                sMsg = sMsg + "Note that location and size of eBook are paramount and recorded when you make" + FIL.CR;
                sMsg = sMsg + "your link selection. So eBook is put in that location and size before each page navigation," + FIL.CR;
                sMsg = sMsg + "then attempts to put you back where you were before the event." + FIL.CR;
                sMsg = sMsg + "" + FIL.CR;
                sMsg = sMsg + "Method #2: Auto-Refresh Page" + FIL.CR;
                sMsg = sMsg + "This method simply refreshes the current page. Some pages are designed" + FIL.CR;
                sMsg = sMsg + "to automatically navigate to the next page when the page refreshes." + FIL.CR;
                sMsg = sMsg + "If you are visiting one of those sites, this is the selection for you." + FIL.CR;
                sMsg = sMsg + "" + FIL.CR;
                sMsg = sMsg + "Method #3: Run External Program" + FIL.CR;
                sMsg = sMsg + "Optionally, you may use your own MACRO program of choice to make" + FIL.CR;
                sMsg = sMsg + "the mouse and keyboard does what is necessary to navigate any web page.";
                // The text is passed to SpeakMsgBox together with the caption built from the tag
                // title.
                SpeakMsgBox(sMsg, sTitle + " Link INSTRUCTIONS");
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "GetCursorPosForTagInstructions");
            }
        }
        private void selectingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetTagInstructions();
        }
        private void bookMarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only records which document list a later add should use; nothing is added here.
            m_AddToHTMLDocs = HTMLDoc.HTMLDocsTypes.Bookmarks;
        }
        private void favoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_AddToHTMLDocs = HTMLDoc.HTMLDocsTypes.Favorites;
        }

        private void asNewLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_AddToHTMLDocs = HTMLDoc.HTMLDocsTypes.Library;
        }
        /// <summary>
        /// Uses the control's Tag text as the balloon message, so the control needs a Tag set
        /// before this is called.
        /// </summary>
        private void Balloon(Control ControlName)
        {
            string Message = ControlName.Tag.ToString().Trim();
            Balloon(Message, ControlName);
        }
        private void Balloon(string Message, Control ControlName)
        {
            // The balloon settings are applied on every call, even when no tip is set below; times
            // are in milliseconds, so the tip shows after 1 second and closes after 5.
            toolTip1.IsBalloon = true;
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.StripAmpersands = true;
            // The tip is attached only when both the message and the control are non-empty.
            if (!gen.IsEmpty(Message) && !gen.IsEmpty(ControlName))
            {
                toolTip1.ShowAlways = true;
                toolTip1.SetToolTip(ControlName, Message);
            }
        }
        private void useDefaultContextMenusToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            useDefaultContextMenus();
        }
        private void useDefaultContextMenus()
        {
            // The warning is spoken and shown with OK and Cancel; the choice decides the argument
            // passed to UpdateContextMenu.
            DialogResult Results = SpeakMsgBox("Right click Browser Menus are now the Default Context Menu" + FIL.CR +
                "Click the Main Menu - Options - Reset Menus item to return these menus.", "Changing Menus", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (Results == DialogResult.OK)
            {
                // OK passes false and any other result passes true.
                UpdateContextMenu(false);
            }
            else
            {
                UpdateContextMenu(true);
            }
        }
        private void emailThisURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            emailThisURL();
        }
        /// <summary>
        /// Builds a mailto address with an empty recipient and the current page address as body
        /// text.
        /// </summary>
        private void emailThisURL()
        {
            string sEmail = "mailto:?subject=Check Out This web page&body=" + webBrowser1.Url.ToString() + FIL.CR;
            // Only stores the request and asks for a new window; no navigation happens in this
            // method.
            m_RequestNewURL = sEmail;
            m_RequestNewWindow = true;
        }

        /// <summary>
        /// Blocks the caller for the given seconds while keeping the user interface responsive;
        /// zero or negative values return at once, though the finally block still stops and resets
        /// the timer.
        /// </summary>
        public void Wait(double SecondsToWait)
        {
            try
            {
                if (SecondsToWait > 0)
                {
                    wTimerDone = false;
                    wTimer.Enabled = true;
                    // The timer interval is in milliseconds, so Wait(0.25) gives 250 and Wait(2)
                    // gives 2000.
                    wTimer.Interval = (int)(SecondsToWait * 1000);
                    wTimer.Start();
                    // The wall-clock deadline is the second exit condition, used when the Tick
                    // flag is lost to a nested Wait.
                    DateTime WaitUntil = DateTime.Now.AddSeconds(SecondsToWait);
                    // Pumps the message loop until the timer's Tick sets the flag, so other event
                    // handlers, including ones that call Wait again, can run during the wait. A
                    // nested Wait stops the shared timer as it ends, so the time is checked too.
                    do
                    {
                        Application.DoEvents();
                    } while (wTimerDone == false && DateTime.Now < WaitUntil);
                }
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "Wait");
            }
            finally
            {
                // Always leaves the shared timer stopped and the flag cleared, so the next Wait
                // starts from a known state.
                wTimer.Stop();
                wTimer.Enabled = false;
                wTimerDone = false;
            }
        }
        private void wTimer_Tick(object sender, EventArgs e)
        {
            // Sets the flag that the loop in Wait checks on each pass.
            wTimerDone = true;
        }
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // The menu item's check state is copied into bAutoScroll before scrolling is switched
            // with it.
            bAutoScroll = toolStripMenuItem5.Checked;
            AutoScrollOnOff(bAutoScroll, false, true);
        }
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            diff = 180000;
        }
        private void createAUDIOBookFromPagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu check state tells CreateAudioBook whether audio book creation is being
            // turned on or off.
            CreateAudioBook(createAUDIOBookFromPagesToolStripMenuItem.Checked);
        }
        private void hELPWithAUDIOBooksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sMsg = "";
            sMsg = sMsg + "INSTRUCTIONS:" + FIL.CR;
            sMsg = sMsg + "To turn your web pages into an AUDIO BOOK," + FIL.CR;
            sMsg = sMsg + "select Create Audio Book in the menu." + FIL.CR;
            sMsg = sMsg + "You will be asked for a filename to use." + FIL.CR;
            sMsg = sMsg + "The filename will automatically increment" + FIL.CR;
            sMsg = sMsg + "as each page is converted to your audio book file." + FIL.CR;
            sMsg = sMsg + "It is wise to give each audio book its own folder." + FIL.CR;
            sMsg = sMsg + "EXAMPLE: you entered c:\\folder\\myABook" + FIL.CR;
            sMsg = sMsg + "When completed, you'll find myABook1.wav through" + FIL.CR;
            sMsg = sMsg + "however many pages were converted.. myABook25.wav" + FIL.CR + FIL.CR;
            sMsg = sMsg + "NOTE: Be sure use your four reading tags," + FIL.CR;
            sMsg = sMsg + "to mark what should be read on the pages," + FIL.CR;
            sMsg = sMsg + "to find the next page to read," + FIL.CR;
            sMsg = sMsg + "and to select the LAST PAGE to read." + FIL.CR + FIL.CR;
            sMsg = sMsg + "You may NOT Auto-Read the pages at the same time." + FIL.CR;
            sMsg = sMsg + "After you have created your wav files," + FIL.CR;
            sMsg = sMsg + "you may burn them CD, DVD, or load to your iPod." + FIL.CR + FIL.CR;
            sMsg = sMsg + "-- ENJOY --";
            SpeakMsgBox(sMsg, "Instructions", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolStripMenuItem11_Click_1(object sender, EventArgs e)
        {
            // Marks the page now shown as the last page of the book.
            lastPageURL = webBrowser1.Url.ToString();
            string sBodyDoc = GetBodyDocument();
            // Saves the current body text in the page's properties with the NextPageTag category
            // and the LastPageURL name.
            m_HTMLDocItem.Properties.Add("NextPageTag", "LastPageURL", sBodyDoc);
            // Flags the page item as changed so that its data is written out later.
            m_UpdateHTMLDocToDAT = true;
        }
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // The body text is fetched only when none is cached, so an existing BodyDocument is
            // reused for reading.
            if (gen.IsEmpty(BodyDocument)) BodyDocument = GetBodyDocument();
            GetSpeakBuffer(true, m_useReadingTags);
        }						// read BODY doc
        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            bAutoPrint = toolStripMenuItem3.Checked;
        }
        /// <summary>
        /// Builds a print-only page from the HEAD element and a body section between the start and
        /// stop tag links, loads it into a separate browser control and prints it.
        /// </summary>
        private void ComposePrintWebPage()
        {
            try
            {
                string HeadTag = GetWebElement("HEAD");
                string BodyTag = GetWebBody(StartTagLink, StopTagLink);
                string DocTag = HeadTag + BodyTag;
                WebBrowser PrintSourceOnly = new WebBrowser();
                // Setting DocumentText loads the page asynchronously; printing right here would
                // print before the content is in place.
                PrintSourceOnly.DocumentText = DocTag;
                // The composed page loads after this method returns; it is printed once loaded.
                PrintSourceOnly.DocumentCompleted += delegate
                {
                    // The printer dialog appears only for the first print; once
                    // bWebPrinterSettings is set, later prints go straight to Print with the
                    // settings chosen then.
                    if (!bWebPrinterSettings)
                    {
                        PrintSourceOnly.ShowPrintDialog();
                        bWebPrinterSettings = true;
                    }
                    PrintSourceOnly.Print();
                };
            }
            catch { }
        }

        private string GetWebBody(string StartTagLink, string StopTagLink)
        {
            string sBodyDoc = string.Empty;
            return sBodyDoc;
        }

        /// <summary>
        /// Chooses the capture mode from the contents: non-empty text is written as plain text,
        /// while an empty string copies the whole page shown in the browser.
        /// </summary>
        private void CreateWordFile(string Contents, string FileNameDOC)
        {
            CreateWordFileTypes cType = CreateWordFileTypes.CopyPaste;
            if (!gen.IsEmpty(Contents)) cType = CreateWordFileTypes.TextONLY;
            CreateWordFile(Contents, FileNameDOC, cType, Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument);
        }

        /// <summary>
        /// Same as the full overload with refresh set to false, so the browser is not refreshed
        /// after saving.
        /// </summary>
        private bool CreateWordFile(string Contents, string FileNameDOC, CreateWordFileTypes cType, Microsoft.Office.Interop.Word.WdSaveFormat wType)
        {
            return CreateWordFile(Contents, FileNameDOC, cType, wType, false);
        }
        /// <summary>
        /// Creates a Word document, fills it by pasting the browser page or by setting text, saves
        /// it in the given format and returns Word's Saved flag; errors are logged and shown on the
        /// status bar and give false.
        /// </summary>
        private bool CreateWordFile(string Contents, string FileNameDOC, CreateWordFileTypes cType, Microsoft.Office.Interop.Word.WdSaveFormat wType, bool refresh)
        {
            bool bResults = false;
            // The form's TopLevel value is kept so the finally block can restore it after the
            // save.
            bool bTopLevel = TopLevel;
            Microsoft.Office.Interop.Word.Document doc = new Microsoft.Office.Interop.Word.Document();
            try
            {
                PutStatus("Writing WORD doc File");
                double dCaptureSeconds = (double)gen.GetNumber(m_AppProperties.GetItemValueByCategoryName("Application", "MaxWordCaptureSeconds"),
                   GenericLibBE.GetNumberTypes.Double);
                // Brief pause before Word is used; Wait keeps window messages flowing meanwhile.
                Wait(0.25);
                object Missing = Type.Missing;
                // Every capture is set to landscape pages.
                doc.PageSetup.Orientation =
                    Microsoft.Office.Interop.Word.WdOrientation.wdOrientLandscape;
                // Passing Missing for start and end gives a range over the whole new document.
                Microsoft.Office.Interop.Word.Range winRange = doc.Range(ref Missing, ref Missing);
                // An existing file of the same name is deleted first, so the save never meets an
                // old copy.
                if (FIL.FileExist(FileNameDOC)) FIL.DeleteFile(FileNameDOC);
                // Clearing the clipboard makes sure a paste can only insert what the Ctrl+C below
                // copies, never content left there earlier.
                Clipboard.Clear();
                switch (cType)
                {
                    case CreateWordFileTypes.CopyPaste:
                        webBrowser1.Focus();
                        // Keystrokes are sent only when the browser really took focus; otherwise
                        // nothing is pasted and an empty document is saved.
                        if (webBrowser1.Focused)
                        {
                            // Ctrl+A selects the whole page and Ctrl+C copies it, then the copy is
                            // pasted into the document range.
                            GetSendKeyFocus("^a");
                            GetSendKeyFocus("^c");
                            winRange.Paste();
                        }
                        break;
                    case CreateWordFileTypes.TextONLY:
                        winRange.Select();
                        winRange.Text = Contents;
                        break;
                }
                // SaveAs takes sixteen by-reference arguments: index 0 holds the file name, index
                // 1 the save format, and the other fourteen Type.Missing so Word uses its
                // defaults.
                object[] saveas = new object[16];
                for (int i = 0; i <= (saveas.GetUpperBound(0)); i += 1)
                {
                    if (i == 0)
                        saveas[i] = FileNameDOC;
                    else if (i == 1)
                        saveas[i] = wType;
                    else
                        saveas[i] = Type.Missing;
                }
                // The form is taken out of the top-most and top-level state while Word saves, and
                // TopLevel is put back in the finally block.
                TopMost = false;
                TopLevel = false;
                doc.SaveAs(ref saveas[0],
                    ref saveas[1], ref saveas[2], ref saveas[3],
                    ref saveas[4], ref saveas[5], ref saveas[6],
                    ref saveas[7], ref saveas[8], ref saveas[9],
                    ref saveas[10], ref saveas[11], ref saveas[12],
                    ref saveas[13], ref saveas[14], ref saveas[15]);
                // Success is judged by Word's Saved flag on the document, not by checking the file
                // on disk.
                bResults = doc.Saved;
                Wait(0.5);
                clsFileInfo clsInfo = FIL.GetFileInfo(saveas[0].ToString());
                // Word names its owner file by putting "~$" in place of the first two characters
                // of the document name; that file is deleted if it remains next to the saved
                // document.
                string sLockFile = clsInfo.Path + "~$" + clsInfo.FileName.Substring(2) + clsInfo.Extension;
                if (FIL.FileExist(sLockFile)) FIL.DeleteFile(sLockFile);
                PutStatus("Word Doc File writing " + gen.Iff(bResults, "Successful", "Failed"));
                // Only the single-capture path asks for this refresh.
                if (refresh) webBrowser1.Refresh();
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "CreateWordFile");
                PutStatus(except.Message);
            }
            finally
            {
                // Runs on success and on failure, so the form state is restored and Word is closed
                // either way.
                TopLevel = bTopLevel;
                object NoSave = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges, NotGiven = Type.Missing;
                // The document is closed without saving again, then the Word application itself is
                // quit.
                doc.Close(ref NoSave, ref NotGiven, ref NotGiven);
                doc.Application.Quit(ref NoSave, ref NotGiven, ref NotGiven);
                gen.MakeNothing(doc);
            }
            return bResults;
        }
        /// <summary>
        /// Estimates how long to wait for a page: one second per 10,000 characters of page source,
        /// never under one second.
        /// </summary>
        private double GetPageWaitSeconds()
        {
            double dSeconds = 1; // web page minimum delay;
            try
            {
                int iStringSize = webBrowser1.DocumentText.Length;
                // Integer division happens before the value becomes a double, so 25,000 characters
                // gives 2 seconds and 9,999 gives 0, raised to 1 below.
                dSeconds = iStringSize / 10000;
                if (dSeconds < 1) dSeconds = 1;
                // Pages over five seconds only trigger a status warning; the value returned is not
                // capped, so 80,000 characters still gives 8.
                if (dSeconds > 5)
                {
                    PutStatus("This page size (" + iStringSize.ToString() + "), exceptionally large!");
                }
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "GetPageWaitSeconds");
            }
            return dSeconds;
        }

        private object cObj(object var)
        {
            // Empty values become Type.Missing, the marker Office interop uses for an optional
            // argument left out.
            if (gen.IsEmpty(var)) var = Type.Missing;
            return var;
        }
        private void CreatePDFFile()
        {
            // Prints with no file name but with keystroke automation turned on.
            CreatePDFFile("", true);
        }
        private void CreatePDFFile(string FileNamePDF, bool useAutomation)
        {
            try
            {
                // Printing happens when a file name is given or when no printer name is set yet; a
                // set printer with an empty file name does nothing.
                if (!gen.IsEmpty(FileNamePDF) || gen.IsEmpty(PrinterName))
                {
                    webBrowser1.Print();
                    if (useAutomation)
                    {
                        // After a two-second pause, the file name and Enter are typed into
                        // whatever window has focus after the print call.
                        Wait(2);
                        GetSendKeyFocus(FileNamePDF);
                        GetSendKeyFocus("{ENTER}");
                    }
                }
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "CreatePDFFile");
            }
        }
        /// <summary>
        /// Works out the PDF file name for the next capture and, when no printer has been picked
        /// yet, asks for one through the print dialog.
        /// </summary>
        private void CreatePDFFileName(string cPDFFileName, bool useAutoName)
        {
            try
            {
                // With auto-naming on and no name given, the stored PDFFileName pattern is reused.
                if (gen.IsEmpty(cPDFFileName) && !gen.IsEmpty(PDFFileName) && useAutoName != false) cPDFFileName = PDFFileName;
                if (gen.IsEmpty(cPDFFileName))
                {
                    // When no name is known, the page title, cut down to file-name characters, is
                    // offered in a file dialog with a pdf extension.
                    string cValidTitle = gen.IsValidChars(webBrowser1.Document.Title, GenericLib.ValidCharsType.FileName, @":\");
                    cPDFFileName = GetOpenFileDialog("Select the PDF File Pattern", "", cValidTitle, "pdf");
                }
                if (useAutoName)
                {
                    // A new, non-empty pattern replaces PDFFileName, and if it ends in five digits
                    // the counter starts from that number: "Part00007" sets the count to 6, so the
                    // increment below gives 7.
                    if (!gen.IsDuplicate(cPDFFileName, PDFFileName) && !gen.IsEmpty(cPDFFileName))
                    {
                        PDFFileName = cPDFFileName;
                        if ((PDFFileName.Length > 5) && gen.IsNumeric(PDFFileName.Substring(PDFFileName.Length - 5)))
                            PDFFileNameCount = gen.GetNumber(PDFFileName.Substring(PDFFileName.Length - 5)) - 1;
                    }
                    PDFFileNameCount++;
                    // The counter is padded to five digits by prefixing zeros and keeping the last
                    // five, so 7 becomes "00007"; the name becomes path, file name, "_00007" and
                    // the extension, or "pdf" when there is none.
                    string cFileNameCount = "00000" + PDFFileNameCount.ToString(); cFileNameCount = cFileNameCount.Substring(cFileNameCount.Length - 5);
                    clsFileInfo cFile = FIL.GetFileInfo(PDFFileName);
                    cPDFFileName = cFile.Path + cFile.FileName + "_" + cFileNameCount + "." + gen.GetDefaultValue(cFile.Extension, "pdf");
                }

                // The printer dialog opens only while no printer name is stored; once chosen,
                // later captures reuse PrinterName without asking.
                if (gen.IsEmpty(PrinterName))
                {
                    PrintDialog PD = new PrintDialog();
                    PD.AllowPrintToFile = true;
                    PD.AllowSelection = false;
                    PD.AllowSomePages = false;
                    PD.PrinterSettings.DefaultPageSettings.Landscape = true;
                    PD.ShowNetwork = true;
                    // The computed name is offered as the print-to-file target, in landscape with
                    // printing to file allowed.
                    PD.PrinterSettings.PrintFileName = cPDFFileName;
                    PD.UseEXDialog = true;
                    if (PD.ShowDialog() == DialogResult.OK)
                    {
                        PrinterName = PD.PrinterSettings.PrinterName;
                    }
                    PD.Dispose();
                }
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "CreatePDFFileName");
            }
        }

        private string GetWebElement(string TagName)
        {
            // Uses the same tag name for the start and end of the element, as in
            // GetWebElement("HEAD").
            return GetWebElement(TagName, TagName);
        }

        /// <summary>
        /// Returns the text of RawDocument between an opening and a closing tag, with "&gt;" added,
        /// or an empty string when the start tag is empty, either tag is missing, or the extraction
        /// reports an error.
        /// </summary>
        private string GetWebElement(string tagStartText, string tagEndText)
        {
            string sResults = string.Empty;
            try
            {
                if (!gen.IsEmpty(tagStartText))
                {
                    // The error state is reset first so that HasError below reflects only this
                    // extraction.
                    gen.ResetErrors();
                    // For "HEAD" this makes the search strings "<HEAD" and "</HEAD".
                    tagStartText = "<" + tagStartText;
                    if (gen.IsEmpty(tagEndText)) tagEndText = tagStartText;
                    tagEndText = "</" + tagEndText.Trim();
                    // Both tags have to be found as whole words before anything is extracted.
                    if (gen.ExistIn(RawDocument, tagStartText, GenericLibBE.ExistInTypes.SearchAsWholeWord))
                        if (gen.ExistIn(RawDocument, tagEndText, GenericLibBE.ExistInTypes.SearchAsWholeWord))
                        {
                            sResults = gen.Extract(RawDocument, tagStartText, tagEndText, GenericLib.ExtractTypes.ReturnExtraction, GenericLib.ExtractIncludes.ExcludeBeginEndChar, "");
                            if ((!gen.IsEmpty(sResults)) && (!gen.HasError)) sResults = sResults + ">";
                        }
                }
            }
            catch { };
            return sResults;
        }
        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            ReadSelectedText();
        }
        /// <summary>
        /// Tells whether a URL's scheme is acceptable, by a configured list when validation is
        /// turned on, or else by the presence of "://".
        /// </summary>
        private bool IsValidProtocol(string URL)
        {
            bool bResults = false;
            try
            {
                if (!gen.IsEmpty(URL))
                {
                    // The ValidateWindowProtocols setting picks between the configured list and
                    // the simple "://" test below.
                    if (gen.CBool(m_AppProperties.GetItemValueByCategoryName("Application", "ValidateWindowProtocols").ToString()))
                    {
                        string sProtocols = m_AppProperties.GetItemValueByCategoryName("Application", "ValidWindowProtocols").ToString();
                        // The list is split on the SplitCharacter setting, or on a comma when that
                        // setting is empty.
                        string sSplitChar = gen.GetDefaultValue(m_AppProperties.GetItemValueByCategoryName("Application", "SplitCharacter").ToString(), ",");
                        ArrayList aValidProtocols = gen.Split(sProtocols, sSplitChar);
                        int iPos = URL.IndexOf(":");
                        string sProtocol = URL.Substring(0, iPos).Trim();
                        if (!gen.IsEmpty(sProtocol))
                        {
                            bResults = gen.ExistInArray(aValidProtocols, sProtocol, GenericLibBE.ExistInTypes.SearchAsWholeWord);
                        }
                    }
                    else
                    {
                        // Without list checking, "://" must come after at least one character, so
                        // "://x" and "x:y" both give false.
                        if (URL.IndexOf("://") > 0) bResults = true;
                    }
                }
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "IsValidProtocol");
            }
            return bResults;
        }
        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            bCaptureWORD = toolStripMenuItem14.Checked;
            // Unchecking only clears the flag; a file pattern is asked for only when Word capture
            // is switched on.
            if (bCaptureWORD) GetWordCaptureFile();
        }
        /// <summary>
        /// Asks where auto-captured Word files go and which name pattern they use, storing the
        /// result in WordFileName as folder plus pattern.
        /// </summary>
        private void GetWordCaptureFile()
        {
            try
            {
                // The flag is read again from the menu item, so a call from elsewhere follows the
                // current check state.
                bCaptureWORD = toolStripMenuItem14.Checked;
                if (bCaptureWORD)
                {
                    string sTDataPath = FIL.NormalizePath(m_AppProperties.GetItemValueByCategoryName("Application", "DataPath"));
                    string cValidTitle = string.Empty;
                    // The folder and pattern are asked for only in auto-capture mode; otherwise
                    // WordFileName is left as it was.
                    if (bAutoCapture)
                    {
                        // A cancelled folder dialog returns an empty string, so the folder of the
                        // previous WordFileName is used instead.
                        WordFileName = gen.GetDefaultValue(GetOpenFolderDialog("Save incremented auto-captured WORD Files WHERE?", true), FIL.GetPath(WordFileName));
                        if (!gen.IsEmpty(WordFileName))
                        {
                            clsFileInfo cFileInfo = FIL.GetFileInfo(WordFileName);
                            QuestionBox winQ = new QuestionBox();
                            winQ.Question = "Enter the Filename Pattern to be incremented below\nDo not consider the path at this time!";
                            // The pattern box starts with the current file name, or "Section" when
                            // there is none.
                            winQ.QuestionResults = gen.GetDefaultValue(cFileInfo.FileName, "Section");
                            winQ.Initialize();
                            // Only an OK with a non-empty answer replaces the name; the answer is
                            // joined to the chosen folder.
                            if ((winQ.ShowDialog() == DialogResult.OK) && !gen.IsEmpty(winQ.QuestionResults))
                            {
                                WordFileName = FIL.NormalizePath(cFileInfo.Path) + winQ.QuestionResults;
                            }
                            winQ.Dispose();
                            gen.MakeNothing(cFileInfo);
                        }
                    }
                }
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "GetWordCaptureFile");
            }
        }
        /// <summary>
        /// Like GetWordCaptureFile but for PDF capture, and it asks for the folder and pattern
        /// whenever PDF capture is on, with no auto-capture check.
        /// </summary>
        private void GetPDFCaptureFile()
        {
            try
            {
                bCapturePDF = toolStripMenuItem15.Checked;
                if (bCapturePDF)
                {
                    string sTDataPath = FIL.NormalizePath(m_AppProperties.GetItemValueByCategoryName("Application", "DataPath"));
                    string cValidTitle = string.Empty;

                    // A cancelled folder dialog falls back to the folder of the previous
                    // PDFFileName.
                    PDFFileName = gen.GetDefaultValue(GetOpenFolderDialog("Save incremented auto-captured PDF Files WHERE?", true), FIL.GetPath(PDFFileName));
                    if (!gen.IsEmpty(PDFFileName))
                    {
                        clsFileInfo cFileInfo = FIL.GetFileInfo(PDFFileName);
                        QuestionBox winQ = new QuestionBox();
                        winQ.Question = "Enter the Filename Pattern to be incremented below\nDo not consider the path at this time!";
                        winQ.QuestionResults = gen.GetDefaultValue(cFileInfo.FileName, "Section");
                        winQ.Initialize();
                        if ((winQ.ShowDialog() == DialogResult.OK) && !gen.IsEmpty(winQ.QuestionResults))
                        {
                            // The pattern is joined to the chosen folder; a trailing five-digit
                            // number in it later seeds the counter in CreatePDFFileName.
                            PDFFileName = FIL.NormalizePath(cFileInfo.Path) + winQ.QuestionResults;
                        }
                        winQ.Dispose();
                        gen.MakeNothing(cFileInfo);
                    }
                }
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "GetPDFCaptureFile");
            }
        }
        private string GetOpenFolderDialog()
        {
            return GetOpenFolderDialog("", true);
        }
        /// <summary>
        /// Returns the folder picked in the shared folder dialog, or an empty string when the user
        /// cancels, the path is empty, the folder does not exist or the file helper reports an
        /// error.
        /// </summary>
        private string GetOpenFolderDialog(string Title, bool AsNormalized)
        {
            string sResults = string.Empty;
            try
            {
                // An empty title leaves whatever description the dialog last had.
                if (!gen.IsEmpty(Title)) folderBrowserDialog1.Description = Title;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!gen.IsEmpty(folderBrowserDialog1.SelectedPath))
                    {
                        // File-helper errors are reset so HasError reflects only this existence
                        // check.
                        FIL.ResetErrors();
                        if (FIL.DirExist(folderBrowserDialog1.SelectedPath, true))
                        {
                            if (!FIL.HasError) sResults = folderBrowserDialog1.SelectedPath;
                            if (AsNormalized) sResults = FIL.NormalizePath(sResults);
                        }
                    }
                }
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "GetOpenFolderDialog");
            }
            return sResults;
        }
        /// <summary>
        /// Shows the shared open-file dialog and returns the chosen path, or an empty string on
        /// cancel; it is also used to pick names for files that are about to be written.
        /// </summary>
        private string GetOpenFileDialog(string Title, string Initialpath, string filename, string defaultextension)
        {
            string sResults = string.Empty;
            try
            {
                openFileDialog1.Title = gen.GetDefaultValue(Title, "Open File");
                string sTDataPath = FIL.NormalizePath(m_AppProperties.GetItemValueByCategoryName("Application", "DataPath"));
                // With no initial path, the dialog opens in the DataPath folder from the
                // application settings.
                openFileDialog1.InitialDirectory = gen.GetDefaultValue(Initialpath, sTDataPath);
                openFileDialog1.FileName = filename;
                openFileDialog1.Filter = "ALL Files (*.*)|*.*";
                if (!gen.IsEmpty(defaultextension))
                {
                    openFileDialog1.DefaultExt = defaultextension;
                    // For "pdf" the filter becomes "PDF (*.pdf)|*.pdf|ALL Files (*.*)|*.*", and
                    // FilterIndex 1 selects that first, extension-specific entry.
                    openFileDialog1.Filter = defaultextension.ToUpper() + " (*." + defaultextension.ToLower() + ")|*." +
                        defaultextension.ToLower() + "|" + openFileDialog1.Filter;
                }
                openFileDialog1.FilterIndex = 1;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!gen.IsEmpty(openFileDialog1.FileName))
                    {
                        sResults = openFileDialog1.FileName;
                    }
                }
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "GetOpenFileDialog");
            }
            return sResults;
        }
        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            bCapturePDF = toolStripMenuItem15.Checked;
            // A file pattern is asked for only when PDF capture is switched on.
            if (bCapturePDF) GetPDFCaptureFile();
        }
        private void useDefaultContextMenusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            useDefaultContextMenus();
        }
        private void emailThisURLToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Unlike emailThisURL, this navigates to the mailto address at once rather than
            // storing a request.
            string sEmail = "mailto:?subject=Check it out&body=" + webBrowser1.Url.ToString();
            NavigateWeb(sEmail);
        }
        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            CaptureSingleWordFile();
        }
        /// <summary>
        /// Asks for a file name, defaulting to the page title, and saves the shown page as one Word
        /// document by copy and paste, refreshing the browser afterward.
        /// </summary>
        private void CaptureSingleWordFile()
        {
            try
            {
                WordFileName = GetOpenFileDialog("Save Word File AS", "", gen.GetDefaultValue(webBrowser1.DocumentTitle, string.Empty), "doc");
                // A false result from CreateWordFile, meaning Word did not report the document
                // saved, is reported to the user by a spoken message.
                if (!CreateWordFile("", WordFileName, CreateWordFileTypes.CopyPaste, Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument, true))
                    SpeakMsgBox("Error saving file at this time", "File Saving Error");
            }
            catch (Exception except)
            {
                gen.SetErrors(except, "CaptureSingleWordFile");
            }
        }
        private void toolStripMenuItem24_Click(object sender, EventArgs e)
        {
            webBrowser1.Print();
        }
        private void toolStripMenuItem6_Click_1(object sender, EventArgs e)
        {
            // This menu item shows the Next Page instructions.
            GetCursorPosForTagInstructions(ReadingTags.NextPageTag);
        }
        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            AutoScrollFrm.Visible = true;
        }
        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            // Status messages bracket one run of the next-page action, so its effect can be
            // watched.
            PutStatus("testing NEXT PAGE link");
            ExecNextPageByType();
            PutStatus("Test COMPLETED");
        }

        /// <summary>
        /// Moves to the next page by the method saved in the page's NextPageTagType properties,
        /// pausing docTimer during the move; when AbsoluteSTOP is set it clears the stop and wait
        /// flags and does nothing else.
        /// </summary>
        private void ExecNextPageByType()
        {
            if (!AbsoluteSTOP)
            {
                // The document timer is stopped so it cannot fire while a navigation is under way.
                docTimer.Stop();
                string sNextPageType = m_HTMLDocItem.Properties.GetItemValueByCategoryName("NextPageTagType", "type");
                // The saved type is trimmed and lower-cased, so "Link" and " LINK " both match; an
                // unknown type navigates nowhere, though the timer is still restarted.
                switch (sNextPageType.Trim().ToLower())
                {
                    // The next-page link is searched for and followed only when it forms a valid
                    // URL.
                    case "link": string sLink = GetNextPageLinkSearchII();
                        if (gen.IsValidURL(sLink))
                        {
                            // AbsoluteSTOP is checked again before each action, because a stop can
                            // be set while the search or other events run.
                            if (!AbsoluteSTOP) NavigateWeb(sLink);
                        }
                        break;
                    case "tabs": if (!AbsoluteSTOP) ExecNextPageClick(); break;
                    case "location": if (!AbsoluteSTOP) ExecNextPageLocationClick(); break;
                    case "runprogram": if (!AbsoluteSTOP) ExecNextPageProgram(); break;
                    case "webpagerefresh": if (!AbsoluteSTOP) webBrowser1_DynamicRefresh(); break;
                }
                // The timer restarts only when no stop was requested during the action.
                if (!AbsoluteSTOP)
                {
                    docTimer.Start();
                }
            }
            else
            {
                // Consumes the stop request, so the next call runs normally.
                AbsoluteSTOP = false;
                waitNextPage = false;
            }
        }  // handle NEXT PAGE selection by type
    }      // End of class TemplateBrowserOnly

}          // End Namespace ebookbrowser
