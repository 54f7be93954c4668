/*
 * Builds the editor and day-notes calendar window as the main window builds it, then drives it by
 * clicking its menu items and toolbar buttons through reflection and by raising control events
 * through their protected OnX methods. Modal boxes block the click that opens them, so AnswerBoxes
 * starts a UI timer before that click, and the timer answers each box from inside the box's own
 * message loop. Speech tests put a shell script named espeak-ng first on PATH and restore PATH
 * afterwards. Each test works in a fresh temporary folder and checks the window's public
 * properties, files on disk, the clipboard or the text the script recorded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ebookbrowser;
using obmeNo;
using Xunit;

namespace ebookbrowser.Tests
{
    /// <summary>
    /// The editor and day-notes calendar window (TemplateTextBoxOnly) as the main window creates
    /// it, driven through its menus; modal boxes are answered from a UI timer.
    /// </summary>
    public class EditorTests
    {
        // Stands in front of espeak-ng on PATH: it keeps the text it was given and "speaks" for
        // ten seconds, so speaking can be seen, paused and stopped without a sound card.
        private const string RecordingEngine = "#!/bin/sh\ncat > \"$0.text\"\nexec sleep 10\n";

        #region Helpers

        private static string NewFolder()
        {
            // The "N" format gives the Guid's 32 hex digits with no hyphens, so each call gets a
            // folder of its own and tests never see each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "editor_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The trailing separator lets callers build file paths by plain concatenation, as in
            // dir + "plain.txt".
            return dir + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Creates the window as the main window does: settings from the shipped
        /// settings file, IsCalendar, the calendar's date and notes, the page with the file, the
        /// pronunciation and bad-word lists, then Initialize.
        /// </summary>
        private static TemplateTextBoxOnly OpenEditor(string dataPath, string file, bool isCalendar = false, NameValueCategories dayNotes = null, DateTime? date = null)
        {
            NameValueCategories app = new NameValueCategories();
            app.UseUniqueNamePerCategory = true;
            // The settings file is looked for beside the test assembly, so the tests see the same
            // settings the application ships with.
            new FilesLib().ReadINIFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ebookbrowser.settings.txt"), "//", app);
            // DataPath points the window at the test's own folder.
            app.Add("Application", "DataPath", dataPath);
            TemplateTextBoxOnly ed = new TemplateTextBoxOnly();
            ed.AppProperties = app;
            ed.IsCalendar = isCalendar;
            if (isCalendar)
            {
                // A calendar window needs a date: date.Value throws when isCalendar is true and no
                // date is given.
                ed.CalendarSelectedDate = date.Value.ToShortDateString();
                ed.DayNotes = dayNotes;
            }
            HTMLDoc doc = new HTMLDoc();
            // The page's BrowserType follows isCalendar, so the page matches the mode the window
            // was given.
            doc.BrowserType = isCalendar ? HTMLDoc.HTMLDocsTypes.Calendar : HTMLDoc.HTMLDocsTypes.TextBox;
            doc.URL = file;
            ed.HTMLDocItem = doc;
            NameValueCategories pronounce = new NameValueCategories();
            // The one pronunciation entry turns "km" into "kilometres", which the speech tests
            // look for in the spoken text.
            pronounce.Add("Pronounce", "km", "kilometres");
            ed.Pronounce = pronounce;
            ed.Badwords = new NameValueCategories();
            // Initialize comes after every property is set, because the window is built from them.
            ed.Initialize();
            ed.Show();
            // Show creates the window's handle, and DoEvents lets the pending messages run before
            // the test starts clicking.
            Application.DoEvents();
            return ed;
        }

        internal static object Field(object o, string name)
        {
            // These flags find only fields declared on the object's own type. For a name that
            // isn't there, GetField returns null and the call throws.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// PerformClick raises the item's Click as a user click would. When that click opens a
        /// modal box, the call returns only after the box closes.
        /// </summary>
        internal static void Click(Form form, string item)
        {
            ((ToolStripItem)Field(form, item)).PerformClick();
        }

        /// <summary>
        /// Raises a control's event as the control itself does, through its protected OnX method.
        /// </summary>
        private static void Raise(object control, string method, EventArgs e)
        {
            // Walks up from the runtime type and uses DeclaredOnly, so the search stops at the
            // class that declares the method. The parameter type must equal e.GetType() exactly:
            // OnKeyDown with KeyEventArgs, or OnPrintPage with PrintPageEventArgs. If no class
            // declares it, t reaches null and the loop throws.
            MethodInfo mi = null;
            for (Type t = control.GetType(); mi == null; t = t.BaseType)
                mi = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, new Type[] { e.GetType() }, null);
            mi.Invoke(control, new object[] { e });
        }

        internal static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            // Searches depth first: each child is tested, then its own children, before the next
            // sibling. The first match wins, and parent itself is never tested.
            foreach (Control c in parent.Controls)
            {
                if (c is T && match((T)c)) return (T)c;
                T found = Find<T>(c, match);
                if (found != null) return found;
            }
            // Null means nothing under parent matched. Callers that use the result at once fail
            // there.
            return null;
        }

        /// <summary>
        /// Keeps the message loop running for the whole time, so the window's timers fire as they
        /// would for a user.
        /// </summary>
        private static void Pump(int milliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds) { Application.DoEvents(); Thread.Sleep(10); }
        }

        internal static bool WaitFor(Func<bool> condition)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Polls every 20 ms, for at most 5 seconds.
            while (!condition() && sw.ElapsedMilliseconds < 5000) { Application.DoEvents(); Thread.Sleep(20); }
            // The condition is checked once more after the loop, so a caller can assert the result
            // and see false on a timeout.
            return condition();
        }

        /// <summary>
        /// Answers, for 20 seconds, each box that opens over the window: act gets the box, or,
        /// when act is null, a file dialog is given fileName and its Save/Open button, and any
        /// other box closes with answer. Buttons are pressed after the tick returns, so a box
        /// they open is answered in turn.
        /// </summary>
        internal static System.Windows.Forms.Timer AnswerBoxes(Form window, string fileName, DialogResult answer, Action<Form> act = null)
        {
            // Keeps each box from being answered twice while it is still closing.
            List<Form> answered = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            Stopwatch sw = Stopwatch.StartNew();
            timer.Tick += (s, e) =>
            {
                // A copy is taken because closing a box while iterating Application.OpenForms
                // would change the collection under the loop.
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                // Twenty seconds covers every click a test makes while the timer lives. After that
                // the timer only closes boxes.
                if (sw.ElapsedMilliseconds > 20000)
                {
                    // Out of time: whatever is still open is closed, so the test fails rather
                    // than hangs.
                    timer.Stop();
                    foreach (Form box in open) if (box != window) box.Close();
                    return;
                }
                foreach (Form box in open)
                {
                    // Skips the window itself, boxes already handled, and forms that are not yet
                    // shown.
                    if (box == window || answered.Contains(box) || !box.Visible) continue;
                    answered.Add(box);
                    // BeginInvoke runs act after this tick returns, so act may open further boxes
                    // without nesting inside the tick. Only one box is handled per tick.
                    if (act != null) { box.BeginInvoke(act, box); return; }
                    // A file dialog is recognised by a combo box of exactly type ComboBox with
                    // DropDown style, where the name is typed, together with a Save or Open
                    // button. Derived combo boxes are not matched.
                    ComboBox name = Find<ComboBox>(box, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button save = Find<Button>(box, b => b.Text == "Save" || b.Text == "Open");
                    if (name != null && save != null)
                    {
                        name.Text = fileName;
                        // The click is posted rather than made here, so a question it raises
                        // (overwrite, or a refused extension) is met on a later tick.
                        box.BeginInvoke((Action)(() => save.PerformClick()));
                    }
                    else box.DialogResult = answer;
                    return;
                }
            };
            timer.Start();
            // Callers dispose the timer in a using block; disposing stops it once the click has
            // returned.
            return timer;
        }

        /// <summary>
        /// Runs body with the recording engine first on PATH; body gets the file the engine
        /// writes the spoken text into.
        /// </summary>
        private static void WithRecordingEngine(Action<string> body)
        {
            string dir = NewFolder();
            // The script is named espeak-ng so that it is found in place of the real engine.
            string engine = dir + "espeak-ng";
            File.WriteAllText(engine, RecordingEngine);
            // Without the execute bit the shell script could not run as a program.
            Process.Start("chmod", "+x " + engine).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // The trailing '/' is trimmed and the folder goes in front, so this script is
                // found before any engine installed on the machine.
                Environment.SetEnvironmentVariable("PATH", dir.TrimEnd('/') + ":" + path);
                // The script writes to "$0.text", and $0 is the script's own path, so the text
                // file is the engine path plus ".text".
                body(engine + ".text");
            }
            finally
            {
                // PATH is restored even when body throws, so a failed test does not leave the
                // script in front of the real engine for later tests.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        private static string Spoken(string textFile)
        {
            // Waits until the script has written something. Runs of whitespace become single
            // spaces and the ends are trimmed, so text spoken over several lines compares as one
            // line. On a timeout the result reads "(nothing spoken)", which makes the failure
            // plain.
            return WaitFor(() => File.Exists(textFile) && new FileInfo(textFile).Length > 0)
                ? Regex.Replace(File.ReadAllText(textFile), @"\s+", " ").Trim() : "(nothing spoken)";
        }

        private static NameValueCategories Notes(DateTime day, string text)
        {
            NameValueCategories notes = new NameValueCategories();
            notes.UseUniqueNamePerCategory = true;
            // Notes are keyed by the date's short string, the same form CalendarSelectedDate
            // takes. A null text gives a category with no notes.
            if (text != null) notes.Add("DayNotes", day.ToShortDateString(), text);
            return notes;
        }

        #endregion

        #region Files

        [Fact]
        public void T01_OpensTextAndRichTextHandsWebFilesOnAndRefusesRestrictedExtensions()
        {
            string dir = NewFolder();
            // Windows line endings in the file. The checks below turn CRLF into LF before
            // comparing.
            File.WriteAllText(dir + "plain.txt", "first line\r\nsecond line\r\n");
            using (RichTextBox rich = new RichTextBox())
            {
                rich.Text = "rich text";
                rich.SaveFile(dir + "rich.rtf");
            }
            File.WriteAllText(dir + "page.htm", "<p>page</p>");
            File.WriteAllText(dir + "tool.exe", "MZ");

            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "plain.txt"))
            {
                Assert.Equal("first line\nsecond line\n", ed.textBox.Text.Replace("\r\n", "\n"));
                Assert.Equal(dir + "plain.txt", ed.FileName);
                Assert.False(ed.TextHasChanged);
                // The stored page URL carries a "File: " prefix ahead of the path.
                Assert.Equal("File: " + dir + "plain.txt", ed.HTMLDocItem.URL);
                Assert.True(ed.UpdateHTMLDocToDAT);
                // reopened from the stored item
                using (TemplateTextBoxOnly again = OpenEditor(dir, ed.HTMLDocItem.URL))
                    Assert.Equal("first line\nsecond line\n", again.textBox.Text.Replace("\r\n", "\n"));
            }
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "rich.rtf"))
                Assert.Equal("rich text", ed.textBox.Text.Trim());
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "page.htm"))
            {
                Assert.Equal("file:///" + dir + "page.htm", ed.RequestNewURL);
                Assert.True(ed.RequestNewWindow);
            }
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "tool.exe"))
            {
                // Refused: not loaded, and the empty box's timer leaves the file alone.
                Pump(600);
                Assert.Equal("", ed.textBox.Text);
                Assert.Equal("", ed.FileName);
                Assert.Equal("MZ", File.ReadAllText(dir + "tool.exe"));
            }
        }

        [Fact]
        public void T02_SavesWithSaveAsWithSaveAndWhenClosed()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "notes.txt", "first");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "notes.txt"))
            {
                // a box emptied for a moment leaves the file alone
                ed.textBox.Text = "";
                Pump(600);
                Assert.Equal("first", File.ReadAllText(dir + "notes.txt"));
                ed.textBox.Text = "saved as";
                Assert.True(ed.TextHasChanged);
                // The timer starts before the click because the click blocks until the dialog
                // closes. The dialog gets copy.txt, and Yes answers any question after it.
                using (AnswerBoxes(ed, dir + "copy.txt", DialogResult.Yes))
                    Click(ed, "sAVEThisFileASToolStripMenuItem");
                // The saved file ends with a newline after the text.
                Assert.Equal("saved as\n", File.ReadAllText(dir + "copy.txt"));
                Assert.Equal(dir + "copy.txt", ed.FileName);
                Assert.False(ed.TextHasChanged);

                ed.textBox.Text = "saved";
                // Saving to a name that already exists: the Yes answer accepts the overwrite
                // question, if one is asked.
                using (AnswerBoxes(ed, dir + "copy.txt", DialogResult.Yes))
                    Click(ed, "saveASToolStripMenuItem");
                Assert.Equal("saved\n", File.ReadAllText(dir + "copy.txt"));
                Assert.False(ed.TextHasChanged);

                // refused: nothing written, the document keeps its name
                using (AnswerBoxes(ed, dir + "notes.md", DialogResult.OK))
                    Click(ed, "saveASToolStripMenuItem");
                Assert.False(File.Exists(dir + "notes.md"));
                Assert.Equal(dir + "copy.txt", ed.FileName);
                Assert.Equal(dir + "copy.txt", ed.HTMLDocItem.URL);

                ed.textBox.Text = "saved on closing";
                // Closing with unsaved text asks whether to save. Yes is the answer, and the file
                // dialog that follows gets closed.txt.
                using (AnswerBoxes(ed, dir + "closed.txt", DialogResult.Yes))
                    ed.Close();
                Assert.Equal("saved on closing\n", File.ReadAllText(dir + "closed.txt"));
                // The closed window is marked for the main window to remove.
                Assert.True(ed.DeleteThisOne);
            }
        }

        #endregion

        #region Editing

        [Fact]
        public void T03_SelectsAllCopiesPastesWrapsWordsAndSetsTheFont()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "edit.txt", "abc");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "edit.txt"))
            {
                // Select ALL with the caret on the empty last line.
                ed.textBox.Text = "Line A.\nLine B.\n";
                ed.textBox.Select(ed.textBox.TextLength, 0);
                // The item the test uses for Select All. With the caret on the empty last line,
                // the selection must still cover the whole text.
                Click(ed, "toolStripMenuItem10");
                Assert.Equal(ed.textBox.Text, ed.textBox.SelectedText);
                // Copy is checked through the clipboard, with the full text including its last
                // newline.
                Click(ed, "toolStripMenuItem12");
                Assert.Equal("Line A.\nLine B.\n", Clipboard.GetText());
                ed.textBox.Select(ed.textBox.TextLength, 0);
                // Pasting at the end doubles the text. TrimEnd drops the final newline before
                // comparing.
                Click(ed, "toolStripMenuItem13");
                Assert.Equal("Line A.\nLine B.\nLine A.\nLine B.", ed.textBox.Text.TrimEnd());

                // timer1 keeps the menu's check mark in step with the box.
                Pump(300);
                // The test reads the current state first, so it does not depend on the window's
                // starting wrap setting.
                bool wrap = ed.textBox.WordWrap;
                Click(ed, "wordWrapToolStripMenuItem");
                Assert.Equal(!wrap, ed.textBox.WordWrap);

                // The font dialog is accepted with OK. The window then reports the font as a
                // property named TextboxFont and writes the font name into the application
                // settings.
                using (AnswerBoxes(ed, null, DialogResult.OK))
                    Click(ed, "toolStripMenuItem2");
                Assert.True(ed.AddProperty);
                Assert.Equal("TextboxFont", ed.Aproperty.Name);
                Assert.Equal(ed.textBox.Font.Name, ed.AppProperties.GetItemValueByCategoryName("Application", "TextboxFont"));
            }
        }

        [Fact]
        public void T04_FindAndFindNextWrapRoundToTheTop()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "find.txt", "cat dog cat bird");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "find.txt"))
            {
                using (AnswerBoxes(ed, null, DialogResult.OK, box =>
                {
                    // "CAT" in capitals finds "cat" at 0, so the search ignores case.
                    Find<TextBox>(box, t => t.Visible).Text = "CAT";
                    Find<Button>(box, b => b.Text == "OK").PerformClick();
                }))
                    Click(ed, "toolStripMenuItem9");
                Assert.Equal(0, ed.textBox.SelectionStart);
                Assert.Equal("cat", ed.textBox.SelectedText);
                // The next match: in "cat dog cat bird" the second "cat" starts at 8.
                Click(ed, "toolStripMenuItem16");
                Assert.Equal(8, ed.textBox.SelectionStart);
                // No further match: the next Find Next starts again from the top.
                Click(ed, "toolStripMenuItem16");
                Click(ed, "findNextToolStripMenuItem");
                // After a search that found nothing, the next search wraps to the first "cat" at
                // 0, three characters long.
                Assert.Equal(0, ed.textBox.SelectionStart);
                Assert.Equal(3, ed.textBox.SelectionLength);
            }
        }

        [Fact]
        public void T04_FindReplaceReplacesAllOrStepsWithTheReplacementOnTheClipboard()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "replace.txt", "cat one, two Cat, three cat");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "replace.txt"))
            {
                // Builds an answer for the find/replace box: it fills the find and replace fields,
                // sets Replace All, and presses OK.
                Action<Form> answer(string find, string replace, bool all) => box =>
                {
                    Find<TextBox>(box, t => t.Name == "txtFind").Text = find;
                    Find<TextBox>(box, t => t.Name == "txtReplace").Text = replace;
                    Find<CheckBox>(box, c => c.Name == "chkReplaceALL").Checked = all;
                    Find<Button>(box, b => b.Text == "OK").PerformClick();
                };
                using (AnswerBoxes(ed, null, DialogResult.OK, answer("cat", "dog", true)))
                    Click(ed, "findReplaceToolStripMenuItem");
                // Replace All also changes "Cat", so replacing ignores case as well.
                Assert.Equal("dog one, two dog, three dog", ed.textBox.Text.TrimEnd());

                using (AnswerBoxes(ed, null, DialogResult.OK, answer("two", "2", false)))
                    Click(ed, "toolStripMenuItem23");
                // Without Replace All, the next match is only selected and the text stays the
                // same. The replacement is placed on the clipboard.
                Assert.Equal("two", ed.textBox.SelectedText);
                Assert.Equal("2", Clipboard.GetText());
            }
        }

        [Fact]
        public void T05_ListModeIsKeptWithThePageAndRenumberingRestartsEachList()
        {
            string dir = NewFolder();
            // Two numbered runs with a plain line and a blank line between them, and out-of-order
            // numbers (5 after 1, 7 after 1).
            File.WriteAllText(dir + "list.txt", "1. a\r\n5. b\r\nnote\r\n\r\n1. c\r\n7. d\r\n");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "list.txt"))
            {
                Click(ed, "listModeToolStripMenuItem");
                // List mode is kept in the page's properties, under Textbox/ListMode, as the
                // string "True".
                Assert.Equal("True", ed.HTMLDocItem.Properties.GetItemValueByCategoryName("Textbox", "ListMode"));
                Click(ed, "toolStripMenuItem7");
                // Renumbering makes 5 into 2 and 7 into 2. The second run starts again at 1, and
                // the plain and blank lines are left alone.
                Assert.Equal("1. a\n2. b\nnote\n\n1. c\n2. d", ed.textBox.Text.TrimEnd());
            }
        }

        #endregion

        #region Speech

        [Fact]
        public void T06_SpeaksTheSelectionPausesResumesAndStops()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "speak.txt", "We walked one km today.");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "speak.txt"))
            WithRecordingEngine(spoken =>
            {
                // The window's speech object, read from its private field to check pause and
                // resume.
                SpeakIt spk = (SpeakIt)Field(ed, "spk");
                // In "We walked one km today." this selects the 13 characters from index 3,
                // "walked one km"; the pronunciation list turns km into kilometres.
                ed.textBox.Select(3, 13);
                Click(ed, "speakSelectedTextToolStripMenuItem");
                Assert.Equal("walked one kilometres", Spoken(spoken));
                // The test takes a true flag as speech under way and waits for it to fall back to
                // false once speech stops.
                Assert.True(ed.ByServerStopSpeaking);
                Click(ed, "pauseSpeakingToolStripMenuItem");
                Assert.True(spk.IsPaused);
                Click(ed, "pauseSpeakingToolStripMenuItem");
                Assert.False(spk.IsPaused);
                Click(ed, "stopSpeakingToolStripMenuItem");
                Assert.True(WaitFor(() => !ed.ByServerStopSpeaking));

                // The old recording is deleted, so Spoken waits for the new text and cannot read
                // the old one.
                File.Delete(spoken);
                Click(ed, "speakALLTextToolStripMenuItem");
                Assert.Equal("We walked one kilometres today.", Spoken(spoken));
                // The main window stops it the same way.
                ed.ByServerStopSpeaking = true;
                Assert.True(WaitFor(() => !ed.ByServerStopSpeaking));
            });
        }

        [Fact]
        public void T07_SpeaksEachWordAsItIsTyped()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "type.txt", "");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "type.txt"))
            WithRecordingEngine(spoken =>
            {
                // The item the test uses to turn on speaking as you type.
                Click(ed, "toolStripMenuItem20");
                foreach (Keys key in new[] { Keys.H, Keys.I, Keys.Space })
                    Raise(ed.textBox, "OnKeyDown", new KeyEventArgs(key));
                Assert.Equal("HI", Spoken(spoken));
                // Stops the script's speech before PATH is restored and the window is disposed.
                ed.ByServerStopSpeaking = true;
            });
        }

        [Fact]
        public void T08_SpeaksTheTextIntoAWavFile()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "book.txt", "Chapter one. It was a bright cold day.");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "book.txt"))
            {
                // The file dialog gets book.wav.
                using (AnswerBoxes(ed, dir + "book.wav", DialogResult.Yes))
                    Click(ed, "toolStripMenuItem19");
                byte[] wav = File.ReadAllBytes(dir + "book.wav");
                // The file must begin with a RIFF header.
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
                // The length check rules out an empty or header-only file, as the message says.
                Assert.True(wav.Length > 22050, "less than half a second of speech");
            }
        }

        #endregion

        #region Printing, look-up and links

        [Fact]
        public void T09_PrintPreviewAndPrintSaveTheFileAndPrintItPageByPage()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "print.txt", "old");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "print.txt"))
            {
                ed.textBox.Text = "line one\nline two\nline three";
                // The first box is the preview. The box after it is the printer error, which gets
                // OK while the preview is closed by a posted call.
                PrintPreviewDialog preview = null;
                using (AnswerBoxes(ed, null, DialogResult.OK, box =>
                {
                    // Without a printer the preview reports an error; it closes after that.
                    if (box is PrintPreviewDialog) preview = (PrintPreviewDialog)box;
                    else { box.DialogResult = DialogResult.OK; preview.BeginInvoke((Action)preview.Close); }
                }))
                    Click(ed, "toolStripMenuItem14");
                PrintDocument doc = preview.Document;
                // Print preview saves the text to the file before printing.
                Assert.Equal("line one\nline two\nline three", File.ReadAllText(dir + "print.txt"));
                // The preview shows the window's own print document, the same object the later
                // print dialog is given.
                Assert.Same(Field(ed, "docToPrint"), doc);
                Assert.Equal(dir + "print.txt", doc.DocumentName);

                // Two lines fit each page: the file prints on two pages.
                using (Bitmap page = new Bitmap(400, 400))
                using (Graphics g = Graphics.FromImage(page))
                {
                    float line = ed.textBox.Font.GetHeight(g);
                    // The margin box is two and a half lines high, so two lines fit on a page. The
                    // three lines need two pages.
                    Rectangle margins = new Rectangle(10, 10, 300, (int)(line * 2.5));
                    PrintPageEventArgs first = new PrintPageEventArgs(g, margins, margins, null);
                    // OnPrintPage runs the window's PrintPage handler as printing would, one call
                    // per page.
                    Raise(doc, "OnPrintPage", first);
                    PrintPageEventArgs second = new PrintPageEventArgs(g, margins, margins, null);
                    Raise(doc, "OnPrintPage", second);
                    Assert.True(first.HasMorePages);
                    Assert.False(second.HasMorePages);
                }

                // Print offers the printer dialog for the same document; this machine has no
                // printer, so printing itself ends in the window's error handling.
                PrintDocument offered = null;
                using (AnswerBoxes(ed, null, DialogResult.OK, box =>
                {
                    // Reads the document the printer dialog was given while the dialog is still
                    // open.
                    offered = ((PrintDialog)Field(ed, "printDialog1")).Document;
                    box.DialogResult = DialogResult.OK;
                }))
                    Click(ed, "toolStripMenuItem15");
                Assert.Same(doc, offered);
            }

            // A rich text file prints its text, on one page, not its markup.
            using (RichTextBox rich = new RichTextBox())
            {
                rich.Text = "rich text";
                rich.SaveFile(dir + "rich.rtf");
            }
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "rich.rtf"))
            using (Bitmap page = new Bitmap(400, 400))
            using (Graphics g = Graphics.FromImage(page))
            {
                // One and a half lines fit. The rich text is one line, so a single page is enough
                // only if its text is printed and not its markup.
                Rectangle margins = new Rectangle(10, 10, 300, (int)(ed.textBox.Font.GetHeight(g) * 1.5));
                PrintPageEventArgs only = new PrintPageEventArgs(g, margins, margins, null);
                // The handler is called directly with a null sender, so it must not depend on the
                // sender.
                ed.GetType().GetMethod("docToPrint_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ed, new object[] { null, only });
                Assert.False(only.HasMorePages);
            }
        }

        [Fact]
        public void T10_LooksUpTheSelectedWordAndAddsItToPronunciation()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "word.txt", "a tree grows");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "word.txt"))
            {
                // <lookupword> in the look-up address is replaced by the selected word.
                ed.AppProperties.Add("Application", "LookUpURL", "http://dictionary.example/define/<lookupword>");
                // Selects "tree", the four characters from index 2 of "a tree grows".
                ed.textBox.Select(2, 4);
                Click(ed, "toolStripMenuItem27");
                Assert.Equal("http://dictionary.example/define/tree", ed.RequestNewURL);
                Assert.True(ed.RequestNewWindow);
                Click(ed, "toolStripMenuItem28");
                // The selected word is handed to the main window to add to the pronunciation list.
                Assert.Equal("tree", ed.AddToPronounce);
            }
        }

        [Fact]
        public void T11_FollowsALinkAndTheHelpAddress()
        {
            string dir = NewFolder();
            File.WriteAllText(dir + "links.txt", "see http://example.com/");
            using (TemplateTextBoxOnly ed = OpenEditor(dir, dir + "links.txt"))
            {
                // Raises the box's link click as a click on the link would.
                Raise(ed.textBox, "OnLinkClicked", new LinkClickedEventArgs("http://example.com/"));
                Assert.Equal("http://example.com/", ed.RequestNewURL);
                Assert.True(ed.RequestNewWindow);
                // Cleared so the next check proves that Help sets the request again.
                ed.RequestNewWindow = false;
                // The help address comes from the dwp category, key texthelpURL.
                ed.AppProperties.Add("dwp", "texthelpURL", "http://help.example/editor.html");
                Click(ed, "hELPToolStripMenuItem");
                Assert.Equal("http://help.example/editor.html", ed.RequestNewURL);
                Assert.True(ed.RequestNewWindow);
            }
        }

        #endregion

        #region Calendar

        [Fact]
        public void T12_CalendarMovesBetweenDatesAndYearsAndShowsDaysWithNotesInBold()
        {
            DateTime piDay = new DateTime(2015, 3, 14);
            // A calendar window with no file, one note on 14 March 2015, and a starting date of 10
            // March 2015.
            using (TemplateTextBoxOnly ed = OpenEditor(NewFolder(), "", true, Notes(piDay, "pi day"), new DateTime(2015, 3, 10)))
            {
                MonthCalendar calendar = (MonthCalendar)Field(ed, "monthCalendar1");
                TabControl tabs = (TabControl)Field(ed, "tabControl1");
                // Days with notes are shown in bold, here only the one note's day.
                Assert.Equal(new[] { piDay }, calendar.BoldedDates);
                Assert.True(((ToolStripComboBox)Field(ed, "cboYear")).Items.Contains(DateTime.Now.Year.ToString()));

                calendar.SetDate(piDay);
                // SetDate moves the calendar; the raised DateSelected then makes the window load
                // that day's note.
                Raise(calendar, "OnDateSelected", new DateRangeEventArgs(piDay, piDay));
                Assert.Equal(piDay.ToShortDateString(), ed.CalendarSelectedDate);
                Assert.Equal("pi day", ed.textBox.Text);
                Assert.Equal(0, tabs.SelectedIndex);
                // A click count of 2 is a double click, which switches to the second tab.
                Raise(calendar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
                Assert.Equal(1, tabs.SelectedIndex);

                ((ToolStripComboBox)Field(ed, "cboYear")).SelectedItem = "2016";
                Assert.Equal(new DateTime(2016, 3, 14).ToShortDateString(), ed.CalendarSelectedDate);
                Assert.Equal(new DateTime(2016, 3, 14), calendar.SelectionStart);

                // The button the test uses to jump to today.
                Click(ed, "toolStripButton5");
                Assert.Equal(DateTime.Now.ToShortDateString(), ed.CalendarSelectedDate);
            }
        }

        [Fact]
        public void T13_DayNoteIsKeptUnderItsDateAndDeleted()
        {
            DateTime day = new DateTime(2015, 6, 1);
            // An empty note list, so the chosen day starts without a note.
            NameValueCategories notes = Notes(day, null);
            using (TemplateTextBoxOnly ed = OpenEditor(NewFolder(), "", true, notes, day))
            {
                MonthCalendar calendar = (MonthCalendar)Field(ed, "monthCalendar1");
                // Starts a note for the selected day. Typing then raises the flag and fills the
                // date and text for the main window to store.
                Click(ed, "toolStripButton2");
                ed.textBox.Text = "dentist at ten";
                Assert.True(ed.UpdateDayNote);
                Assert.Equal(day.ToShortDateString(), ed.DayNoteDate);
                Assert.Equal("dentist at ten", ed.DayNoteData);

                // What the main window does with it: keep the note under its date, hand the
                // notes back.
                ed.UpdateDayNote = false;
                notes.Add("DayNotes", ed.DayNoteDate, ed.DayNoteData);
                ed.DayNotes = notes;
                // Handing the notes back bolds the day that now has a note.
                Assert.Equal(new[] { day }, calendar.BoldedDates);
                calendar.SetDate(day.AddDays(1));
                Raise(calendar, "OnDateSelected", new DateRangeEventArgs(day.AddDays(1), day.AddDays(1)));
                // The next day has no note, so the box is emptied.
                Assert.Equal("", ed.textBox.Text);
                calendar.SetDate(day);
                Raise(calendar, "OnDateSelected", new DateRangeEventArgs(day, day));
                Assert.Equal("dentist at ten", ed.textBox.Text);

                // Yes answers the question about deleting the note.
                using (AnswerBoxes(ed, null, DialogResult.Yes))
                    Click(ed, "toolStripButton3");
                Assert.True(ed.DeleteDayNote);
                Assert.Equal(day.ToShortDateString(), ed.DayNoteDate);
                // Removing the note and handing the notes back clears the bold days.
                notes.RemoveByCategoryName("DayNotes", ed.DayNoteDate);
                ed.DayNotes = notes;
                Assert.Empty(calendar.BoldedDates);
            }
        }

        [Fact]
        public void T14_CopiesTheSelectedDate()
        {
            DateTime day = new DateTime(2015, 6, 1);
            using (TemplateTextBoxOnly ed = OpenEditor(NewFolder(), "", true, Notes(day, null), day))
            {
                Click(ed, "toolStripButton1");
                // The date is copied in its short form, the same form used as the note key.
                Assert.Equal(day.ToShortDateString(), Clipboard.GetText());
            }
        }

        [Fact]
        public void T15_DateCalculatorMovesTheCalendarToEachResult()
        {
            DateTime day = new DateTime(2015, 6, 1);
            using (TemplateTextBoxOnly ed = OpenEditor(NewFolder(), "", true, Notes(day, null), day))
            {
                using (AnswerBoxes(ed, null, DialogResult.OK, box =>
                {
                    // The date calculator's number box is set to -10 and the box is closed. 1 June
                    // 2015 less ten days is 22 May 2015.
                    Find<NumericUpDown>(box, n => true).Value = -10;
                    box.Close();
                }))
                    Click(ed, "toolStripButton4");
                // The calendar's selected date follows the calculator's result.
                Assert.Equal(day.AddDays(-10).ToShortDateString(), ed.CalendarSelectedDate);
            }
        }

        #endregion
    }
}
