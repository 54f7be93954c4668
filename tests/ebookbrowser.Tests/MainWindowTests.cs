/*
 * Tests the main window the way the program runs it. NewMain starts Form1 on a fresh copy of the
 * shipped settings with no data folder, optionally changing one setting; restart keeps the
 * settings and data so later starts can check what was saved. Child windows raise requests by
 * setting flags and fields, and main.PollWindows carries each request out and resets its flag.
 * Question boxes are answered by timers from EditorTests.AnswerBoxes, and each timer stops
 * answering once its using block ends. Several tests open the main window two or three times in a
 * row to show that favourites, history, day notes and pronunciations survive a restart.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ebookbrowser;
using Xunit;

namespace ebookbrowser.Tests
{
    /// <summary>
    /// The main window as the program starts it, with the child windows it opens, hosts and serves
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// The program reads its settings file from the test output folder, so every start writes
        /// the settings there.
        /// </summary>
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Settings = Path.Combine(BinDir, "ebookbrowser.settings.txt");
        /// <summary>
        /// The shipped settings are found relative to the output folder, so this path depends on
        /// the depth of the build folders.
        /// </summary>
        private static readonly string ShippedSettings = Path.Combine(BinDir, "..", "..", "..", "..", "..", "ebookbrowser", "ebookbrowser.settings.txt");
        /// <summary>
        /// A loopback address, so the page URLs never reach an outside host.
        /// </summary>
        private const string Page = "http://127.0.0.1/book/ch1.html";

        #region Helpers

        /// <summary>
        /// Starts the main window on the shipped settings (with one setting changed) and, unless
        /// restarting, without the data of an earlier run
        /// </summary>
        internal static Form1 NewMain(bool restart = false, string setting = null, string value = null, bool closeSplash = true)
        {
            // A fresh start overwrites the settings with the shipped copy and deletes the data
            // folder; a restart keeps both from the previous run.
            if (!restart)
            {
                File.Copy(ShippedSettings, Settings, true);
                if (Directory.Exists(Path.Combine(BinDir, "data"))) Directory.Delete(Path.Combine(BinDir, "data"), true);
            }
            if (setting != null)
                File.WriteAllText(Settings, File.ReadAllText(Settings).Replace("\n" + setting + "=", "\n" + setting + "=" + value + "\n//"));
            Form1 main = new Form1();
            main.Show();
            // The splash window is closed only after Show, so it exists when this runs.
            if (closeSplash) main.Splash.Close();
            return main;
        }

        private static void Click(ToolStrip strip, params string[] path)
        {
            ToolStripItemCollection items = strip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                // Menu texts are compared with '&' removed, and First throws if a level is
                // missing, so a renamed menu fails here.
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
        }

        private static T Last<T>(Form1 main) where T : Form
        {
            // The last window of the type is taken as the one opened most recently.
            return main.Windows.OfType<T>().Last();
        }

        /// <summary>
        /// Gives the next question box an answer and presses OK
        /// </summary>
        private static System.Windows.Forms.Timer Answer(Form1 main, string answer)
        {
            return EditorTests.AnswerBoxes(main, null, DialogResult.OK, box =>
            {
                // The first TextBox found gets the answer before OK is pressed.
                EditorTests.Find<TextBox>(box, t => true).Text = answer;
                EditorTests.Find<Button>(box, b => b.DialogResult == DialogResult.OK).PerformClick();
            });
        }

        private static string TextFile(string text)
        {
            // A GUID name keeps temp files from different tests apart.
            string file = Path.Combine(Path.GetTempPath(), "main_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, text);
            return file;
        }

        #endregion

        #region Browser windows

        [Fact]
        public void NewBrowserWindowOpensOnTheHomePageAndItsRequestsAreServed()
        {
            using (Form1 main = NewMain(false, "HomePage", Page))
            {
                Click(main.MainMenuStrip, "File", "New Browser Window");
                TemplateBrowserOnly browser = Last<TemplateBrowserOnly>(main);
                Assert.Equal(Page, browser.HTMLDocItem.URL);
                // The browser shares the main window's settings, pronunciation library and window
                // record as the same objects, not copies.
                Assert.Same(main.AppProperties, browser.AppProperties);
                Assert.Same(main.Pronounce, browser.Pronounce);
                Assert.Same(main.CurWin, browser.CurWin);

                // a link opened in a new window, then this window closed
                browser.RequestNewURL = "http://127.0.0.1/book/ch2.html";
                browser.RequestNewWindow = true;
                browser.SetCurrentElement = true;
                // PollWindows opens the requested URL in a new window, clears RequestNewWindow
                // and, because SetCurrentElement is set, makes the requesting browser the current
                // window.
                main.PollWindows();
                Assert.False(browser.RequestNewWindow);
                Assert.Same(browser, main.CurrentWindow);
                Assert.Equal("http://127.0.0.1/book/ch2.html", Last<TemplateBrowserOnly>(main).HTMLDocItem.URL);

                browser.DeleteThisOne = true;
                // DeleteThisOne makes PollWindows remove the window from the list and dispose it.
                main.PollWindows();
                Assert.DoesNotContain(browser, main.Windows.Cast<Form>());
                Assert.True(browser.IsDisposed);
            }
        }

        #endregion

        #region Editor and calendar

        [Fact]
        public void DayNotesAndPronunciationFromTheEditorSurviveARestart()
        {
            // The day note is stored under today's short date string.
            string today = DateTime.Now.ToShortDateString();
            using (Form1 main = NewMain())
            {
                Click(main.MainMenuStrip, "File", "Day Notes Calendar");
                TemplateTextBoxOnly calendar = Last<TemplateTextBoxOnly>(main);
                Assert.Same(main.DayNotes, calendar.DayNotes);
                calendar.textBox.Text = "dentist at ten";
                // PollWindows stores the edited text as today's note and clears UpdateDayNote.
                main.PollWindows();
                Assert.False(calendar.UpdateDayNote);

                calendar.AddToPronounce = "colour";
                // A word waiting in AddToPronounce makes PollWindows ask for its spoken form; the
                // answer is stored and the request cleared.
                using (Answer(main, "color"))
                    main.PollWindows();
                Assert.Equal("", calendar.AddToPronounce);
            }
            using (Form1 main = NewMain(true))
            {
                Assert.Equal("dentist at ten", main.DayNotes.GetItemValueByName(today));
                Assert.Equal("color", main.Pronounce.GetItemValueByName("colour"));
                // The calendar opens with no file; setting DayNoteDate and DeleteDayNote makes
                // PollWindows delete that day's note.
                TemplateTextBoxOnly calendar = main.OpenEditor("", true);
                calendar.DayNoteDate = today;
                calendar.DeleteDayNote = true;
                main.PollWindows();
                Assert.Equal("", main.DayNotes.GetItemValueByName(today));
            }
            // A third start finds no notes, so the deletion was saved.
            using (Form1 main = NewMain(true))
                Assert.Equal(0, main.DayNotes.Count);
        }

        [Fact]
        public void EditorOnAFileHandsOnALinkAndAsksToSaveChangedTextOnExit()
        {
            string file = TextFile("first line");
            Form1 main = NewMain();
            TemplateTextBoxOnly editor = main.OpenEditor(file, false);
            Assert.Contains("first line", editor.textBox.Text);

            editor.RequestNewURL = "http://127.0.0.1/help.html";
            editor.RequestNewWindow = true;
            main.PollWindows();
            // A link requested from the editor opens in a new browser window, as it does from a
            // browser.
            Assert.Equal("http://127.0.0.1/help.html", Last<TemplateBrowserOnly>(main).HTMLDocItem.URL);

            editor.textBox.Text = "changed";
            bool asked = false;
            // Closing the main window with changed editor text should raise a box titled "Save
            // File?"; No closes without saving and the editor is disposed.
            using (EditorTests.AnswerBoxes(main, null, DialogResult.No, box => { asked = box.Text == "Save File?"; box.DialogResult = DialogResult.No; }))
            {
                main.Close();
                Assert.True(EditorTests.WaitFor(() => asked));
            }
            Assert.True(editor.IsDisposed);
            main.Dispose();
        }

        [Fact]
        public void AFontChosenInTheEditorIsTheFontOfTheNextEditor()
        {
            using (Form1 main = NewMain())
            {
                TemplateTextBoxOnly editor = main.OpenEditor(TextFile("first"), false);
                editor.textBox.Font = new System.Drawing.Font("DejaVu Serif", 14);
                using (EditorTests.AnswerBoxes(editor, null, DialogResult.OK))
                    EditorTests.Click(editor, "toolStripMenuItem2");
                main.PollWindows();
                System.Drawing.Font font = main.OpenEditor(TextFile("second"), false).textBox.Font;
                Assert.Equal("DejaVu Serif", font.Name);
                Assert.Equal(14, font.Size);
            }
        }

        #endregion

        #region Page lists and the tree window

        [Fact]
        public void APageAddedToFavoritesIsKeptOnceShownInTheTreeOpenedWithItsSettingsAndDeleted()
        {
            int id;
            using (Form1 main = NewMain())
            {
                TemplateBrowserOnly browser = main.OpenBrowserWindow(Page, null);
                browser.HTMLDocItem.Properties.Add("Reading", "useReadingTags", "True");
                browser.AddToHTMLDocs = HTMLDoc.HTMLDocsTypes.Favorites;
                main.PollWindows();
                // Adding the same page to favourites a second time keeps one entry, and opening
                // the page put one entry in history.
                browser.AddToHTMLDocs = HTMLDoc.HTMLDocsTypes.Favorites;
                main.PollWindows();
                Assert.Equal(1, main.GetList(HTMLDoc.HTMLDocsTypes.Favorites).Count);
                Assert.Equal(1, main.GetList(HTMLDoc.HTMLDocsTypes.History).Count);

                Click(main.MainMenuStrip, "File", "Favorites");
                TemplateTreeBrowserForm tree = Last<TemplateTreeBrowserForm>(main);
                // The tree is expected as a root ("FAVORITES"), then a group, then the page node,
                // with the URL in the tooltip and the list ID in the Tag.
                TreeNode page = tree.treeView1.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal("FAVORITES", tree.treeView1.Nodes[0].Text);
                Assert.Equal(Page, page.ToolTipText);
                id = int.Parse(page.Tag.ToString());

                // Requesting by ID opens the stored entry, so the new window carries the
                // properties saved with it.
                tree.RequestNewID = id;
                tree.RequestNewURL = Page;
                tree.RequestNewWindow = true;
                main.PollWindows();
                Assert.NotSame(browser, Last<TemplateBrowserOnly>(main));
                Assert.Equal("True", Last<TemplateBrowserOnly>(main).HTMLDocItem.Properties.GetItemValueByCategoryName("Reading", "useReadingTags"));
            }
            using (Form1 main = NewMain(true))
            {
                // After a restart the saved entry still has its properties.
                Assert.Equal("True", main.GetList(HTMLDoc.HTMLDocsTypes.Favorites).GetItemByID(id).Properties.GetItemValueByCategoryName("Reading", "useReadingTags"));
                TemplateTreeBrowserForm tree = main.OpenTree(HTMLDoc.HTMLDocsTypes.Favorites);
                tree.DeleteNodeID = id;
                tree.DeleteNode = true;
                main.PollWindows();
                // Deleting the only page also empties its group, so the root has no child nodes
                // left.
                Assert.Empty(tree.treeView1.Nodes[0].Nodes);
            }
            using (Form1 main = NewMain(true))
            {
                Assert.Equal(0, main.GetList(HTMLDoc.HTMLDocsTypes.Favorites).Count);
                // Deleting the favourite leaves history untouched, across another restart.
                Assert.Equal(1, main.GetList(HTMLDoc.HTMLDocsTypes.History).Count);
            }
        }

        [Fact]
        public void BrowseOpensAShortcutLinkAtItsSite()
        {
            using (Form1 main = NewMain())
            {
                TemplateTreeBrowserForm tree = main.OpenTree(HTMLDoc.HTMLDocsTypes.History);
                TreeNode node = tree.treeView1.Nodes.Add("ch2");
                node.ToolTipText = "Shortcut to ch2.html at 127.0.0.1/book";
                node.Tag = "0";
                tree.treeView1.SelectedNode = node;
                // The tree's menu item with this name is clicked as it stands, and it is the one
                // expected to open the shortcut's link.
                EditorTests.Click(tree, "deleteToolStripMenuItem");
                main.PollWindows();
                Assert.Equal("http://127.0.0.1/book/ch2.html", Last<TemplateBrowserOnly>(main).HTMLDocItem.URL);
            }
        }

        [Fact]
        public void TheTreeGroupsByBaseURLOrByDayAndDocksInTheMainWindow()
        {
            // Grouping by date puts today's visit under a node named by today's long date.
            using (Form1 main = NewMain(false, "CategorizeBy", "Date"))
            {
                main.OpenBrowserWindow(Page, null);
                main.PollWindows();
                TreeNode history = main.OpenTree(HTMLDoc.HTMLDocsTypes.History).treeView1.Nodes[0];
                Assert.Equal("HISTORY", history.Text);
                Assert.Equal(DateTime.Now.ToLongDateString(), history.Nodes[0].Text);
            }
            using (Form1 main = NewMain(true, "CategorizeBy", "BaseURL"))
            {
                TemplateTreeBrowserForm tree = main.OpenTree(HTMLDoc.HTMLDocsTypes.History);
                TreeNode history = tree.treeView1.Nodes[0];
                Assert.Equal(Page, history.Nodes[0].Nodes[0].ToolTipText);
                Assert.NotEqual(DateTime.Now.ToLongDateString(), history.Nodes[0].Text);

                // docked, the tree goes inside the main window; undocked it is a window again
                EditorTests.Click(tree, "rightToolStripMenuItem");
                main.PollWindows();
                Assert.Same(main, tree.Parent);
                // Docked on the right, the tree's right edge meets the main window's client width.
                Assert.Equal(main.ClientSize.Width, tree.Right);
                // Mono maps the window of its own only under a new handle
                IntPtr docked = tree.Handle;
                EditorTests.Click(tree, "uNDockThisWindowToolStripMenuItem");
                main.PollWindows();
                Assert.True(tree.TopLevel && tree.Visible);
                Assert.NotEqual(docked, tree.Handle);
            }
        }

        #endregion

        #region The rest of the browser's requests and the main menu

        [Fact]
        public void HomePageAndResetMenusAndClipboardPronunciation()
        {
            using (Form1 main = NewMain())
            {
                TemplateBrowserOnly browser = main.OpenBrowserWindow(Page, null);
                browser.MakeHomePage = true;
                main.PollWindows();
                // MakeHomePage is expected to write the page as HomePage into the settings file at
                // once.
                Assert.Contains("HomePage=" + Page, File.ReadAllText(Settings));

                browser.webBrowser.ContextMenuStrip = null;
                // Reset Menus gives back a browser context menu that was removed.
                Click(main.MainMenuStrip, "Options", "Reset Menus");
                Assert.NotNull(browser.webBrowser.ContextMenuStrip);

                Clipboard.SetText("Worcester");
                // The clipboard text becomes the word, and the answered box supplies how it is
                // spoken.
                using (Answer(main, "wuster"))
                    Click(main.MainMenuStrip, "Options", "Add Clipboard to Pronunciation Library");
                Assert.Equal("wuster", main.Pronounce.GetItemValueByName("Worcester"));
            }
        }

        [Fact]
        public void TagInstructionsComeFromTheQuickInstructionsAddress()
        {
            // A random port from 18000 to 18999 makes a clash with a port already in use less
            // likely.
            int port = 18000 + new Random().Next(1000);
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                // The callback is declared first so the lambda can refer to itself and accept the
                // next request before answering this one.
                AsyncCallback serve = null;
                serve = r =>
                {
                    HttpListenerResponse response = server.EndGetContext(r).Response;
                    server.BeginGetContext(serve, null);
                    // The body has &quot; entities and markup; the expected content has plain
                    // quotes and no tags.
                    byte[] body = Encoding.UTF8.GetBytes("<html><body><p>Pick the &quot;START&quot; tag</p></body></html>");
                    response.OutputStream.Write(body, 0, body.Length);
                    response.Close();
                };
                server.BeginGetContext(serve, null);
                using (Form1 main = NewMain(false, "QuickInstructions", "http://127.0.0.1:" + port + "/quick.html"))
                {
                    Form1.clsWebContent content = new Form1.clsWebContent();
                    // clsWebContent fetches from the QuickInstructions address in the settings,
                    // which NewMain has pointed at this local server.
                    content.GetContent();
                    Assert.Equal("Pick the \"START\" tag", content.Content.Trim());

                    main.OpenBrowserWindow(Page, null);
                    string shown = null;
                    // The text is read from the box's msgbox_text field, and OK closes it.
                    using (EditorTests.AnswerBoxes(main, null, DialogResult.OK, box => { shown = (string)EditorTests.Field(box, "msgbox_text"); box.DialogResult = DialogResult.OK; }))
                        Click(main.MainMenuStrip, "HELP", "Selecting Tags");
                    Assert.Equal("Pick the \"START\" tag", shown);
                }
            }
        }

        [Fact]
        public void TheWindowPlacementHandShakeIsAnsweredBeforeTheBrowserGivesUp()
        {
            using (Form1 main = NewMain())
            {
                TemplateBrowserOnly browser = main.OpenBrowserWindow(Page, null);
                obmeNo.NameValueCategories page = browser.HTMLDocItem.Properties;
                // These page properties describe a location for the main window: normal state at
                // left 10, top 20, 640 by 480.
                page.Add("NextPageTagType", "type", "location");
                page.Add("NextPageApp", "appmode", "Windows");
                page.Add("NextPageApp", "windowstate", "normal");
                page.Add("NextPageApp", "left", "10");
                page.Add("NextPageApp", "top", "20");
                page.Add("NextPageApp", "width", "640");
                page.Add("NextPageApp", "height", "480");
                Stopwatch sw = Stopwatch.StartNew();
                using (EditorTests.AnswerBoxes(main, null, DialogResult.No))
                    EditorTests.Click(browser, "toolStripMenuItem18");
                // The menu action must finish well within 15 seconds, so the browser's wait has to
                // be answered by the main window's polling.
                Assert.True(sw.Elapsed.TotalSeconds < 15, "the browser waited " + sw.Elapsed);
                // After the action CurWin reports no changed values, and the main window takes the
                // stored width and height.
                Assert.False(main.CurWin.ValuesChanged);
                Assert.Equal(640, main.Width);
                Assert.Equal(480, main.Height);
            }
        }

        [Fact]
        public void AChangedSettingIsSeenByTheWindowsAfterPreferencesAreSaved()
        {
            using (Form1 main = NewMain())
            {
                TemplateBrowserOnly browser = main.OpenBrowserWindow(Page, null);
                TemplateTreeBrowserForm tree = main.OpenTree(HTMLDoc.HTMLDocsTypes.History);
                string image = Path.Combine(Path.GetTempPath(), "main_" + Guid.NewGuid().ToString("N") + ".png");
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(100, 80)) bmp.Save(image, System.Drawing.Imaging.ImageFormat.Png);
                Click(main.MainMenuStrip, "Options", "Preferences");
                TemplateTextBoxOnly preferences = Last<TemplateTextBoxOnly>(main);
                // The preferences text changes the application name and adds a toolbar image line
                // after it.
                preferences.textBox.Text = preferences.textBox.Text.Replace("AppName=eBook Browser", "AppName=Talking Books\nToolbarsImageFile=" + image);
                // Saving over the settings path and answering Yes writes the file; the next poll
                // hands the new values to every window.
                using (EditorTests.AnswerBoxes(main, Settings, DialogResult.Yes))
                    EditorTests.Click(preferences, "saveASToolStripMenuItem");
                main.PollWindows();
                Assert.Equal("Talking Books", main.Text);
                Assert.Equal("Talking Books", browser.AppProperties.GetItemValueByCategoryName("Application", "AppName"));
                // the background image at its own size
                Assert.Equal(new System.Drawing.Size(100, 80), tree.BackgroundImage.Size);
                Assert.Equal(new System.Drawing.Size(100, 80), preferences.BackgroundImage.Size);
            }
        }

        #endregion

        #region Window modes

        [Fact]
        public void InTabsModeEachWindowIsATabPage()
        {
            using (Form1 main = NewMain(false, "AppMode", "Tabs"))
            {
                Form[] children = { main.OpenBrowserWindow(Page, null), main.OpenEditor(TextFile("x"), false), main.OpenTree(HTMLDoc.HTMLDocsTypes.History) };
                // In Tabs mode each child gets a tab page whose Tag is the form, and the form
                // itself stays hidden.
                Assert.Equal(3, main.Tabs.TabPages.Count);
                for (int i = 0; i < 3; i++)
                {
                    Assert.Same(children[i], main.Tabs.TabPages[i].Tag);
                    Assert.False(children[i].Visible);
                }
                // The editor's group box is moved onto its tab page, which is why the form can
                // stay hidden.
                Assert.Same(((TemplateTextBoxOnly)children[1]).ttbGroupBox.Parent, main.Tabs.TabPages[1]);
                ((TemplateTextBoxOnly)children[1]).DeleteThisOne = true;
                // Deleting a child also removes its tab page.
                main.PollWindows();
                Assert.Equal(2, main.Tabs.TabPages.Count);
            }
        }

        [Fact]
        public void CloseALLButThisOneAndConvertToTabsFromMdiWindows()
        {
            using (Form1 main = NewMain(false, "AppMode", "MdiWindows"))
            {
                TemplateBrowserOnly browser = main.OpenBrowserWindow(Page, null);
                TemplateTextBoxOnly editor = main.OpenEditor(TextFile("x"), false);
                TemplateTreeBrowserForm tree = main.OpenTree(HTMLDoc.HTMLDocsTypes.History);
                main.OpenBrowserWindow(Page, null);
                // MdiWindows mode makes the main window the MDI container and each browser an MDI
                // child.
                Assert.True(main.IsMdiContainer);
                Assert.True(browser.IsMdiChild);

                // the browser frame locks in MDI mode; the tree docks inside the main window
                EditorTests.Click(browser, "toolStripMenuItem41");
                Assert.Equal(FormBorderStyle.None, browser.FormBorderStyle);
                EditorTests.Click(tree, "leftToolStripMenuItem");
                Assert.Equal(0, tree.Left);

                editor.DeleteALLButThisOne = true;
                // Of four windows only the requesting editor is left, and the others are disposed.
                main.PollWindows();
                Assert.Equal(new Form[] { editor }, main.Windows.Cast<Form>().ToArray());
                Assert.True(browser.IsDisposed && tree.IsDisposed);

                main.OpenBrowserWindow(Page, null);
                editor.ConvertToTabs = true;
                // ConvertToTabs switches the mode, turns the two open windows into tabs with the
                // editor's first, and saves AppMode=Tabs to the settings file.
                main.PollWindows();
                Assert.Equal(mpCommon.AppMode.Tabs, main.AppMode);
                Assert.Equal(2, main.Tabs.TabPages.Count);
                Assert.Same(main.Tabs.TabPages[0], editor.ttbGroupBox.Parent);
                Assert.Contains("AppMode=Tabs", File.ReadAllText(Settings));
            }
        }

        #endregion
    }
}
