/*
 * Tests of TemplateBrowserOnly commands that need no browser engine. Each test builds the window
 * with Open, then clicks context-menu items or calls non-public methods by reflection. It then
 * checks the page's stored properties, the window's controls and the flags the window raises for
 * the main window. Modal boxes that a click opens are answered in turn by a timer in
 * ClickAnswering. Speech runs against a shell script that WithSpeakingEngine puts on PATH in place
 * of espeak-ng. BrowserDialogTests also builds its windows with Open, and EditorTests.Field reads
 * the window's private fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ebookbrowser.Tests
{
    /// <summary>
    /// The browser window's commands that need no browser engine, each driven through the window's
    /// own menu items, created the way the main window creates it.
    /// </summary>
    public class BrowserWindowTests
    {
        /// <summary>
        /// new, AppProperties (the shipped settings file, one value per name), HTMLDocItem,
        /// NavigateTo, Pronounce, BadWords, CurWin, then Initialize once; then shown.
        /// </summary>
        internal static TemplateBrowserOnly Open(HTMLDoc page, params string[] settings)
        {
            obmeNo.NameValueCategories app = new obmeNo.NameValueCategories();
            // Set before the file is read, so the shipped entries are also kept one per name in
            // each category.
            app.UseUniqueNamePerCategory = true;
            // Read from the test's base directory, so the settings file has to be copied next to
            // the test assembly.
            new obmeNo.FilesLib().ReadINIFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ebookbrowser.settings.txt"), "//", app);
            // Extra settings alternate name and value, e.g. "AppMode", "MdiWindows", and all go
            // under Application after the file is read. An odd count throws
            // IndexOutOfRangeException on the last name.
            for (int i = 0; i < settings.Length; i += 2)
                app.Add("Application", settings[i], settings[i + 1]);
            page.Properties.UseUniqueNamePerCategory = true;
            TemplateBrowserOnly w = new TemplateBrowserOnly();
            w.AppProperties = app;
            w.HTMLDocItem = page;
            w.NavigateTo = page.URL;
            w.Pronounce = new obmeNo.NameValueCategories();
            w.BadWords = new obmeNo.NameValueCategories();
            w.CurWin = new CurrentWindows();
            w.Initialize();
            w.Show();
            return w;
        }

        static HTMLDoc Page(params string[] categoryNameValue)
        {
            HTMLDoc page = new HTMLDoc();
            page.URL = "http://example.com/book/1.html";
            // Arguments come in threes (category, name, value), so Page("Window", "IsLocked",
            // "True") gives one property, and Page() gives none.
            for (int i = 0; i < categoryNameValue.Length; i += 3)
                page.Properties.Add(categoryNameValue[i], categoryNameValue[i + 1], categoryNameValue[i + 2]);
            return page;
        }

        static ToolStripMenuItem Item(TemplateBrowserOnly w, string name)
        {
            // Looks in the browser's context menu first, then in the toolbar group box's. A name
            // found in neither fails the test here.
            ToolStripMenuItem found = Item(w.webBrowser.ContextMenuStrip.Items, name) ?? Item(w.ttbGroupBox.ContextMenuStrip.Items, name);
            Assert.NotNull(found);
            return found;
        }

        static ToolStripMenuItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem i in items)
            {
                ToolStripMenuItem m = i as ToolStripMenuItem;
                if (m == null) continue;
                if (m.Name == name) return m;
                // Depth-first through drop-downs, so the first item with the name anywhere in the
                // tree is returned. Separators and other non-menu items are skipped.
                m = Item(m.DropDownItems, name);
                if (m != null) return m;
            }
            return null;
        }

        static string Prop(TemplateBrowserOnly w, string category, string name)
        {
            return w.HTMLDocItem.Properties.GetItemValueByCategoryName(category, name);
        }

        static int CountCategory(TemplateBrowserOnly w, string category)
        {
            return w.HTMLDocItem.Properties.GetItemValuesByCategory(category, obmeNo.NameValueCategories.GetItemValueTypes.ReturnName).Count;
        }

        static Control Find(Control c, Func<Control, bool> match)
        {
            // Checks the control itself before its children, depth-first, and returns null if
            // nothing matches.
            if (match(c)) return c;
            foreach (Control k in c.Controls)
            {
                Control r = Find(k, match);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>
        /// Runs the click while a timer answers each modal box it opens, in turn: the button text
        /// to press, "file:path" to pick a file in a file dialog, or "pick:entry" to choose an
        /// entry of a list and press OK, "text:words" to type into a question box and press OK. Every box still open after 20 seconds is closed, so the
        /// test cannot hang.
        /// </summary>
        static List<string> ClickAnswering(ToolStripMenuItem item, params string[] answers)
        {
            return ClickAnswering(item, null, answers);
        }

        static List<string> ClickAnswering(ToolStripMenuItem item, Action<Form> whileUp, params string[] answers)
        {
            Queue<string> queue = new Queue<string>(answers);
            List<string> seen = new List<string>();
            DateTime until = DateTime.Now.AddSeconds(20);
            Timer t = new Timer();
            t.Interval = 200;
            t.Tick += delegate
            {
                // Only a modal form is answered, the first one in OpenForms order. Ticks with no
                // modal box do nothing.
                Form f = GetOpenForms().Find(o => o.Modal);
                if (f == null) return;
                // Stopped while answering, because PerformClick below can open the next box and
                // run its modal loop inside this tick. Without the stop, a nested tick could
                // answer the new box before this one is done. The timer restarts at the end.
                t.Stop();
                // With no answers left, or past the deadline, a box is closed unanswered and its
                // title is not added to seen.
                if (DateTime.Now > until || queue.Count == 0) f.Close();
                else
                {
                    // The answered boxes' titles are returned in order, so tests can check which
                    // boxes appeared and in what sequence.
                    seen.Add(f.Text);
                    if (whileUp != null) whileUp(f);
                    // Each prefix first puts a value in place and then becomes the text of the
                    // button that confirms it (Open or OK). Button texts are compared with their &
                    // mnemonic marks removed.
                    string answer = queue.Dequeue();
                    if (answer.StartsWith("file:"))
                    {
                        // In a file dialog, the file name box is taken to be the editable
                        // drop-down combo that is not a DirComboBox.
                        Find(f, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown && c.GetType().Name != "DirComboBox").Text = answer.Substring(5);
                        answer = "Open";
                    }
                    if (answer.StartsWith("text:"))
                    {
                        // The first text box found in the question box gets the words.
                        Find(f, c => c is TextBox).Text = answer.Substring(5);
                        answer = "OK";
                    }
                    // The first visible combo box gets the entry. The entry must be one of its
                    // items, or the selection stays unchanged.
                    if (answer.StartsWith("pick:"))
                    {
                        ((ComboBox)Find(f, c => c is ComboBox && c.Visible)).SelectedItem = answer.Substring(5);
                        answer = "OK";
                    }
                    ((Button)Find(f, c => c is Button && c.Text.Replace("&", "") == answer)).PerformClick();
                }
                t.Start();
            };
            t.Start();
            // PerformClick only returns after the whole chain of boxes has been answered or
            // closed, since each box's modal loop keeps the timer ticking.
            try { item.PerformClick(); }
            finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        static List<Form> GetOpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms) forms.Add(f);
            return forms;
        }

        static object Call(TemplateBrowserOnly w, string method, params object[] args)
        {
            MethodInfo m = typeof(TemplateBrowserOnly).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, Array.ConvertAll(args, a => a.GetType()), null);
            return m.Invoke(w, args);
        }

        /// <summary>
        /// Puts a stand-in for espeak-ng first on PATH (there is no sound card here): it keeps the
        /// text it is given and "speaks" for ten seconds. run gets what it has been given so far.
        /// </summary>
        static void WithSpeakingEngine(Action<Func<string>> run)
        {
            string dir = Path.Combine(Path.GetTempPath(), "browserwindow_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The script appends its standard input to a file named after itself plus .text, then
            // sleeps ten seconds, so speech lasts long enough to pause and stop.
            File.WriteAllText(Path.Combine(dir, "espeak-ng"), "#!/bin/sh\ncat >> \"$0.text\"\nexec sleep 10\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "espeak-ng")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // Put first on the colon-separated PATH, so a process started by the name
                // espeak-ng finds the script before any installed engine.
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
                string text = Path.Combine(dir, "espeak-ng.text");
                // Before the first speech the text file does not exist yet, so the reader gives an
                // empty string.
                run(() => File.Exists(text) ? File.ReadAllText(text) : "");
            }
            finally
            {
                // PATH is restored and the folder removed even when run fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        static bool WaitFor(Func<bool> condition)
        {
            // At most 100 tries 50 ms apart, about five seconds, pumping messages between tries so
            // the window can update.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return condition();
        }

        [Fact]
        public void PauseResumeAndStopReadingFromTheMenu()
        {
            using (TemplateBrowserOnly w = Open(Page()))
            {
                ToolStripMenuItem pause = Item(w, "toolStripMenuItem10");
                WithSpeakingEngine(spoken =>
                {
                    w.Spk.SpeakText("Chapter one. It was a dark and stormy night.");
                    // Waits until the script has the text, so the engine process is running before
                    // it is paused.
                    Assert.True(WaitFor(() => spoken().Contains("stormy night")));
                    pause.PerformClick();
                    Assert.True(w.Spk.IsPaused && pause.Checked);
                    // The status text is awaited, since the status bar is expected to show =
                    // PAUSED = only after a later update.
                    Assert.True(WaitFor(() => ((StatusStrip)w.ttbGroupBox.Controls["statusStrip1"]).Items["statusSpeak"].Text == "= PAUSED ="));
                    pause.PerformClick();
                    Assert.False(w.Spk.IsPaused || pause.Checked);
                    Assert.True(w.Spk.IsSpeaking);
                    // toolStripMenuItem9 is the stop item. The test then waits for
                    // ByServerStopSpeaking to turn false.
                    Item(w, "toolStripMenuItem9").PerformClick();
                    Assert.True(WaitFor(() => !w.ByServerStopSpeaking));
                });
            }
        }

        [Fact]
        public void TalkingMessageBoxSpeaksWhileItIsUp()
        {
            // useTalkingDialogs is turned on so that message boxes are spoken.
            using (TemplateBrowserOnly w = Open(Page(), "useTalkingDialogs", "True"))
            {
                bool speakingWhileUp = false;
                WithSpeakingEngine(spoken =>
                {
                    // whileUp runs while the help box is still open, before OK is pressed.
                    // speakingWhileUp is therefore true only if speech of the box's text started
                    // while it was up.
                    ClickAnswering(Item(w, "hELPWithAUDIOBooksToolStripMenuItem"), f => speakingWhileUp = w.ByServerStopSpeaking && WaitFor(() => spoken().Contains("To turn your web pages into an AUDIO BOOK")), "OK");
                    Assert.True(WaitFor(() => !w.ByServerStopSpeaking));
                });
                Assert.True(speakingWhileUp);
            }
        }

        [Fact]
        public void StatusBarGoesOffAndOnFromTheMenu()
        {
            using (TemplateBrowserOnly w = Open(Page()))
            {
                Control bar = w.ttbGroupBox.Controls["statusStrip1"];
                ToolStripMenuItem item = Item(w, "toggleStatusBarToolStripMenuItem");
                Assert.True(item.Checked && bar.Visible);
                item.PerformClick();
                Assert.False(bar.Visible);
                Assert.Equal("False", Prop(w, "Browser", "UseStatusBar"));
                // With the bar hidden, the browser is expected to reach down over the bar's place.
                Assert.True(w.webBrowser.Bottom > bar.Top);
                item.PerformClick();
                Assert.True(bar.Visible);
                Assert.Equal("True", Prop(w, "Browser", "UseStatusBar"));
                // With the bar shown again, the browser ends above it.
                Assert.True(w.webBrowser.Bottom < bar.Top);
                // Toggling also marks the page for saving.
                Assert.True(w.UpdateHTMLDocToDAT);
            }
        }

        [Fact]
        public void LockWindowFromTheMenuAndRestoredOnOpen()
        {
            using (TemplateBrowserOnly w = Open(Page(), "AppMode", "MdiWindows"))
            {
                ToolStripMenuItem item = Item(w, "toolStripMenuItem41");
                item.PerformClick();
                // Locked means borderless and stored as IsLocked True.
                Assert.Equal(FormBorderStyle.None, w.FormBorderStyle);
                Assert.Equal("True", Prop(w, "Window", "IsLocked"));
                item.PerformClick();
                Assert.Equal(FormBorderStyle.Sizable, w.FormBorderStyle);
                Assert.Equal("False", Prop(w, "Window", "IsLocked"));
            }
            // A page stored as locked opens borderless, with the lock item already checked.
            using (TemplateBrowserOnly w = Open(Page("Window", "IsLocked", "True"), "AppMode", "MdiWindows"))
            {
                Assert.Equal(FormBorderStyle.None, w.FormBorderStyle);
                Assert.True(Item(w, "toolStripMenuItem41").Checked);
            }
        }

        [Fact]
        public void DoNotSpeakListIsCleared()
        {
            // The Reading entry shows that clearing removes only the DoNotSpeak category.
            using (TemplateBrowserOnly w = Open(Page("DoNotSpeak", "Advertisement", "", "DoNotSpeak", "Next >>", "", "Reading", "useReadingTags", "True")))
            {
                Item(w, "clearListToolStripMenuItem").PerformClick();
                Assert.Equal(0, CountCategory(w, "DoNotSpeak"));
                Assert.Equal("True", Prop(w, "Reading", "useReadingTags"));
                Assert.True(w.UpdateHTMLDocToDAT);
            }
        }

        [Fact]
        public void DoNotSpeakEntryIsRemovedFromTheList()
        {
            using (TemplateBrowserOnly w = Open(Page("DoNotSpeak", "Advertisement", "", "DoNotSpeak", "Next >>", "")))
            {
                // The list box offers the entries by name. Removing Advertisement leaves Next >>
                // as the only DoNotSpeak entry.
                ClickAnswering(Item(w, "removeONEToolStripMenuItem"), "pick:Advertisement");
                Assert.Equal("Next >>", w.HTMLDocItem.Properties.GetItemValueByCategory("DoNotSpeak", obmeNo.NameValueCategories.GetItemValueTypes.ReturnName));
                Assert.Equal(1, CountCategory(w, "DoNotSpeak"));
                Assert.True(w.UpdateHTMLDocToDAT);
            }
        }

        [Fact]
        public void NextPageMethodNoneClearsEveryNextPageSetting()
        {
            // Every next-page category is filled, with RunProgram as the type, so its item starts
            // checked. A StartTag is added that must survive the reset.
            HTMLDoc page = Page("NextPageTag", "ProgramName", "/bin/true", "NextPageTagParameters", "parameters", "noparams",
                "NextPageTagType", "type", "RunProgram", "NextPageLoc", "X", "10", "StartTag", "Chapter", "");
            using (TemplateBrowserOnly w = Open(page))
            {
                Assert.True(Item(w, "runProgramToolStripMenuItem").Checked);
                Item(w, "nOTagEventSelectedToolStripMenuItem").PerformClick();
                foreach (string c in new[] { "NextPageTag", "NextPageTagParameters", "NextPageTagType", "NextPageLoc" })
                    Assert.Equal(0, CountCategory(w, c));
                Assert.Equal(1, CountCategory(w, "StartTag"));
                Assert.True(Item(w, "nOTagEventSelectedToolStripMenuItem").Checked);
                Assert.False(Item(w, "runProgramToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void NextPageMethodAutoRefreshIsStoredOnlyOnYes()
        {
            using (TemplateBrowserOnly w = Open(Page()))
            {
                ToolStripMenuItem item = Item(w, "autoRefreshPageToolStripMenuItem");
                // Answering No stores nothing and leaves the item unchecked. Only the one
                // CONFIRMATION? box is expected.
                Assert.Equal(new[] { "CONFIRMATION?" }, ClickAnswering(item, "No"));
                Assert.Equal("", Prop(w, "NextPageTagType", "type"));
                Assert.False(item.Checked);
                // Answering Yes stores webpagerefresh as the type and moves the check mark from
                // the none item to this one.
                ClickAnswering(item, "Yes");
                Assert.Equal("webpagerefresh", Prop(w, "NextPageTagType", "type"));
                Assert.True(item.Checked);
                Assert.False(Item(w, "nOTagEventSelectedToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void NextPageMethodRunProgramIsStoredAndRunWithItsParametersOnTestNextPage()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "runprogram_" + Guid.NewGuid().ToString("N"))).FullName;
            string script = Path.Combine(dir, "next.sh"), ran = Path.Combine(dir, "ran.txt");
            // The script writes its argument count and its arguments, so 0: means it ran with
            // none, and 2:/r /h means two arguments.
            File.WriteAllText(script, "#!/bin/sh\necho \"$#:$*\" > \"" + ran + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            using (TemplateBrowserOnly w = Open(Page()))
            {
                ToolStripMenuItem item = Item(w, "runProgramToolStripMenuItem");
                // Answers in order: the program file, No to parameters, and No to refreshing
                // before the run. noparams and refreshpage False are stored.
                List<string> boxes = ClickAnswering(item, "file:" + script, "No", "No");
                Assert.Equal(new[] { "Select the Program is Run - do not worry about parameters", "Parameters Required?", "REFRESH page before program is run?" }, boxes);
                Assert.Equal(script, Prop(w, "NextPageTag", "ProgramName"));
                Assert.Equal("noparams", Prop(w, "NextPageTagParameters", "parameters"));
                Assert.Equal("False", Prop(w, "NextPageTagParameters", "refreshpage"));
                Assert.Equal("RunProgram", Prop(w, "NextPageTagType", "type"));
                Assert.True(item.Checked);
                // toolStripMenuItem18 is the test-next-page item. It runs the stored program and
                // waits long enough for ran.txt to be written.
                Item(w, "toolStripMenuItem18").PerformClick();
                Assert.Equal("0:", File.ReadAllText(ran).Trim());

                // Choosing again with Yes to parameters, /r /h typed into the question box, then
                // Yes and No to the next two boxes. The stored parameters reach the program as two
                // separate arguments.
                ClickAnswering(item, "file:" + script, "Yes", "text:/r /h", "Yes", "No");
                Item(w, "toolStripMenuItem18").PerformClick();
                Assert.Equal("2:/r /h", File.ReadAllText(ran).Trim());
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ATimedRefreshStoredWithThePageCountsDownWhenItIsOpened()
        {
            // The refresh rate is in seconds: 300 / 60 shows as 5 min. in the status label. The
            // label is awaited because it is set from a timer.
            using (TemplateBrowserOnly w = Open(Page("Pages", "useWindowRefreshRate", "True", "Pages", "WindowRefreshRate", "300")))
            {
                Assert.True(Item(w, "toolStripMenuItem34").Checked);
                ToolStripItem status = ((StatusStrip)w.ttbGroupBox.Controls["statusStrip1"]).Items["toolStripStatusLabel7"];
                Assert.True(WaitFor(() => status.Text == "Refreshing in: 5 min."));
            }
        }

        [Fact]
        public void ReadingTagsPushedByTheMainWindowFillOnlyTheMissingOnes()
        {
            using (TemplateBrowserOnly w = Open(Page("StartTag", "Chapter", "")))
            {
                obmeNo.NameValueCategories tags = new obmeNo.NameValueCategories();
                tags.Add("StartTag", "Prologue", "");
                tags.Add("StopTag", "The End", "");
                tags.Add("NextPageTag", "http://example.com/book/2.html", "");
                // Assigning NewReadingTags is expected to add only the categories the page lacks.
                // StartTag keeps Chapter with a single entry, while StopTag and NextPageTag come
                // from the pushed list.
                w.NewReadingTags = tags;
                Assert.Equal("Chapter", w.HTMLDocItem.Properties.GetItemValueByCategory("StartTag", obmeNo.NameValueCategories.GetItemValueTypes.ReturnName));
                Assert.Equal(1, CountCategory(w, "StartTag"));
                Assert.Equal("The End", w.HTMLDocItem.Properties.GetItemValueByCategory("StopTag", obmeNo.NameValueCategories.GetItemValueTypes.ReturnName));
                Assert.Equal("http://example.com/book/2.html", w.HTMLDocItem.Properties.GetItemValueByCategory("NextPageTag", obmeNo.NameValueCategories.GetItemValueTypes.ReturnName));
            }
        }

        [Fact]
        public void ReadingSettingsStoredWithThePageAreLoadedEachIntoItsOwnPlace()
        {
            using (TemplateBrowserOnly w = Open(Page("StartTag", "Chapter", "", "StartTagLink", "chapter2.html", "",
                "NextPageLoc", "Y", "200", "NextPageLoc", "delta", "120")))
            {
                // GetReadingTags copies the page's reading settings into the window's fields. The
                // Y and delta values of NextPageLoc become the numbers 200 and 120.
                Call(w, "GetReadingTags");
                Assert.Equal("Chapter", EditorTests.Field(w, "StartTag"));
                Assert.Equal("chapter2.html", EditorTests.Field(w, "StartTagLink"));
                Assert.Equal(200, EditorTests.Field(w, "NextPageLocY"));
                Assert.Equal(120, EditorTests.Field(w, "NextPageLocDelta"));
            }
        }

        [Fact]
        public void PageTextIsCutAfterTheStartMarkerAndKeptWholeWithoutIt()
        {
            using (TemplateBrowserOnly w = Open(Page()))
            {
                // The text after the start marker is kept, with the marker matched without regard
                // to case and the leading space dropped. Without the marker in the text, the whole
                // text is kept. With a start and an end marker, only the text between them
                // remains.
                Assert.Equal("It was a dark and stormy night.", Call(w, "GetPageText", "Chapter One It was a dark and stormy night.", "chapter one", "", false));
                Assert.Equal("Once upon a time there was a book.", Call(w, "GetPageText", "Once upon a time there was a book.", "Chapter", "", false));
                Assert.Equal("Hi", Call(w, "GetPageText", "<read>Hi</read>", "<read>", "</read>", false));
            }
        }

        [Fact]
        public void AServerSideNextPageTagInThePageBecomesTheNextPageLink()
        {
            using (TemplateBrowserOnly w = Open(Page(), "ReadServerSideReadTags", "True"))
            {
                // With ReadServerSideReadTags on, the content of a nextpage element becomes
                // NextPageTag, and NextPageTagRef is set to serverside.
                Call(w, "ReadTagExist", "<p>The end of chapter one.</p><nextpage>book/chapter2.html</nextpage>");
                Assert.Equal("book/chapter2.html", EditorTests.Field(w, "NextPageTag"));
                Assert.Equal("serverside", EditorTests.Field(w, "NextPageTagRef"));
            }
        }

        [Fact]
        public void AWaitStartedDuringAnotherWaitLetsBothEnd()
        {
            using (TemplateBrowserOnly w = Open(Page()))
            {
                // inner starts a 0.2 s Wait 100 ms into the outer one-second Wait, which it can
                // only do if Wait pumps messages. rescue would end the outer Wait after 5 s by
                // setting the private wTimerDone, so rescued staying false shows both waits ended
                // on their own.
                bool innerEnded = false, rescued = false;
                Timer inner = new Timer(), rescue = new Timer();
                inner.Interval = 100;
                inner.Tick += delegate { inner.Stop(); w.Wait(0.2); innerEnded = true; };
                rescue.Interval = 5000;
                rescue.Tick += delegate { rescue.Stop(); rescued = true; typeof(TemplateBrowserOnly).GetField("wTimerDone", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(w, true); };
                inner.Start();
                rescue.Start();
                w.Wait(1);
                rescue.Stop();
                inner.Dispose();
                rescue.Dispose();
                Assert.True(innerEnded);
                Assert.False(rescued);
            }
        }

        [Fact]
        public void ABackgroundImageFileIsShownAtItsOwnSize()
        {
            string file = Path.Combine(Path.GetTempPath(), "background_" + Guid.NewGuid().ToString("N") + ".png");
            // A 120×40 PNG. The window's background image is expected to keep that size rather
            // than be scaled.
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(120, 40)) b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            using (TemplateBrowserOnly w = Open(Page(), "ToolbarsImageFile", file))
                Assert.Equal(new System.Drawing.Size(120, 40), w.BackgroundImage.Size);
            File.Delete(file);
        }

        [Fact]
        public void TextSavedAsAWordFileLeavesTheWindowAsItWasAndTheFileFree()
        {
            string file = Path.Combine(Path.GetTempPath(), "wordfile_" + Guid.NewGuid().ToString("N") + ".doc");
            using (TemplateBrowserOnly w = Open(Page()))
            {
                // CreateWordFile saves through a Word document, whose text is expected in the file
                // as written.
                Call(w, "CreateWordFile", "Chapter one.", file);
                Assert.Equal("Chapter one.", File.ReadAllText(file));
                Assert.True(w.TopLevel && w.Visible);
                // Writing only succeeds once the document has let the file go, because a saved
                // document holds the file open and allows others only to read it.
                File.WriteAllText(file, "the file is no longer held by Word");
            }
            File.Delete(file);
        }

        [Fact]
        public void WindowCommandsRaiseTheFlagsTheMainWindowPolls()
        {
            using (TemplateBrowserOnly w = Open(Page()))
            {
                Item(w, "closeALLButThisOneToolStripMenuItem").PerformClick();
                Item(w, "convertToTabsToolStripMenuItem").PerformClick();
                // These commands only raise flags for the main window to poll, and none of them
                // closes this window.
                Assert.True(w.DeleteALLButThisOne && w.ConvertToTabs && !w.DeleteThisOne);
                Item(w, "closeWindowToolStripMenuItem").PerformClick();
                Assert.True(w.DeleteThisOne);
                w.DeleteThisOne = false;
                // Closing the window also raises DeleteThisOne.
                w.Close();
                Assert.True(w.DeleteThisOne);
            }
        }

        [Fact]
        public void NewWindowRequestsComeFromLinksAndShortcutTexts()
        {
            using (TemplateBrowserOnly w = Open(Page()))
            {
                // The new-window menu item alone raises no request, and a javascript: link is
                // ignored too.
                Item(w, "newWindowToolStripMenuItem1").PerformClick();
                Assert.False(w.RequestNewWindow);
                Call(w, "ProcessURL", "javascript:void(0)", true);
                Assert.False(w.RequestNewWindow);
                Call(w, "ProcessURL", "Shortcut to book/2.html at example.com", false);
                Assert.True(w.RequestNewWindow);
                Assert.Equal("http://example.com/book/2.html", w.RequestNewURL);
                Call(w, "ProcessURL", "http://example.org/", true);
                Assert.Equal("http://example.org/", w.RequestNewURL);
            }
        }

        [Fact]
        public void ProtocolCheckFollowsValidateWindowProtocols()
        {
            // Schemes are compared with the comma list without regard to case, and an empty
            // address fails.
            using (TemplateBrowserOnly w = Open(Page(), "ValidWindowProtocols", "http,https,FILE"))
            {
                foreach (string ok in new[] { "http://example.com/", "HTTPS://example.com/", "file:///tmp/a.htm" })
                    Assert.True((bool)Call(w, "IsValidProtocol", ok), ok);
                foreach (string no in new[] { "ftp://example.com/", "mailto:a@example.com", "about:blank", "" })
                    Assert.False((bool)Call(w, "IsValidProtocol", no), no);
            }
            // With validation off, a scheme outside the list such as ftp passes, but about: and
            // mailto: are still refused.
            using (TemplateBrowserOnly w = Open(Page(), "ValidateWindowProtocols", "False"))
            {
                Assert.True((bool)Call(w, "IsValidProtocol", "ftp://example.com/"));
                Assert.False((bool)Call(w, "IsValidProtocol", "about:blank"));
                Assert.False((bool)Call(w, "IsValidProtocol", "mailto:a@example.com"));
            }
        }
    }
}
