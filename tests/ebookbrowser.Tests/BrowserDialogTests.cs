/*
 * Tests of the browser window's dialogs, each run on a window built by BrowserWindowTests.Open. A
 * WinForms timer answers the dialog while the window's own call sits in its modal loop. Private
 * members of TemplateBrowserOnly are reached by reflection: Call picks a non-public method by the
 * runtime types of its arguments, and Field reads a non-public field. The source viewer test
 * serves a page from a local HttpListener on a free port, so the window has a real address to
 * fetch.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ebookbrowser.Tests
{
    /// <summary>
    /// The browser window's own dialogs (link picker, auto-scroll speed, page properties, source
    /// viewer), each opened through the window's own calls.
    /// </summary>
    public class BrowserDialogTests
    {
        /// <summary>
        /// Served to the source viewer test. The expected text view keeps the title and the
        /// heading, turns &amp;amp; into &amp;, and leaves out the contents of style and script.
        /// </summary>
        const string PageSource = "<html><head><title>Chapter One</title><style>p{color:red}</style></head>\n"
            + "<body><h1>Chapter One</h1><p>It was a dark &amp; <b>stormy</b> night.</p><script>var x = 1;</script></body></html>\n";

        static HTMLDoc Page(string url)
        {
            HTMLDoc page = new HTMLDoc();
            page.Name = "Chapter One";
            page.URL = url;
            // Gives the properties dialog a known row to list.
            page.Properties.Add("NextPageTagType", "type", "link");
            return page;
        }

        static object Call(TemplateBrowserOnly w, string method, params object[] args)
        {
            // Parameter types come from the boxed arguments, so passing true matches a bool
            // parameter. A null argument throws inside ConvertAll, and when nothing matches
            // GetMethod gives null and Invoke fails.
            MethodInfo m = typeof(TemplateBrowserOnly).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, Array.ConvertAll(args, a => a.GetType()), null);
            return m.Invoke(w, args);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls and takes the first match. A missing name throws
            // IndexOutOfRangeException on the empty array.
            return (T)form.Controls.Find(name, true)[0];
        }

        static bool WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            // Polls for up to ten seconds, calling DoEvents so the window's timers and posted
            // updates can run on this thread in between.
            while (!done() && DateTime.Now < until) { Application.DoEvents(); Thread.Sleep(20); }
            return done();
        }

        /// <summary>
        /// Runs call while a timer hands the dialog of type T it shows to answer, once. Past 20
        /// seconds the dialog is closed and the tick throws out of the caller's message loop, so
        /// the test cannot hang.
        /// </summary>
        static void Answering<T>(Action call, Action<T> answer) where T : Form
        {
            bool answered = false, timedOut = false;
            DateTime until = DateTime.Now.AddSeconds(20);
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 200;
            // The tick fires inside whatever message loop is running on this thread, including the
            // modal loop of the dialog that call opens.
            t.Tick += delegate
            {
                T up = null;
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible) up = (T)f;
                // Once answered, later ticks only watch the clock. A dialog of type T still up
                // after 20 seconds is then closed, and the timer stops.
                if (up != null && !answered)
                {
                    answered = true;
                    answer(up);
                }
                else if (DateTime.Now > until)
                {
                    t.Stop();
                    timedOut = true;
                    if (up != null) up.Close();
                    throw new TimeoutException(typeof(T).Name + " still open");
                }
            };
            t.Start();
            // Disposed even when call throws, so no stray tick reaches a later test.
            try { call(); } finally { t.Dispose(); }
            // Fails both when no dialog ever appeared and when one was answered but stayed open
            // past the deadline.
            Assert.True(answered && !timedOut);
        }

        static string[] Rows(ListView list)
        {
            string[] rows = new string[list.Items.Count];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = list.Items[i].SubItems[0].Text + "|" + list.Items[i].SubItems[1].Text + "|" + list.Items[i].SubItems[2].Text;
            return rows;
        }

        [Fact]
        public void LinkPickerReturnsThePickedLinkAndNothingWhenClosed()
        {
            obmeNo.NameValueCategories links = new obmeNo.NameValueCategories();
            links.Add("A", "Next", "Next");
            // A link with no text: the test expects the picker to list its HTML instead, as the
            // second entry.
            links.Add("A", "", "<img src=\"next.gif\">");
            using (TemplateBrowserOnly w = BrowserWindowTests.Open(Page("http://127.0.0.1/book/1.html")))
            {
                object[] shown = null;
                // -2 is neither an index nor the -1 of a closed picker, so the asserts can tell
                // whether the call returned a value at all.
                int pick = -2;
                Answering<GetLink>(() => pick = w.GetReadingTagLinks("Pick the link", "Select Next Page Link", links), f =>
                {
                    ComboBox list = Find<ComboBox>(f, "cboLinks");
                    shown = new object[list.Items.Count];
                    list.Items.CopyTo(shown, 0);
                    list.SelectedIndex = 1;
                    Find<Button>(f, "btnSelect").PerformClick();
                });
                Assert.Equal(new object[] { "Next", "<img src=\"next.gif\">" }, shown);
                Assert.Equal(1, pick);

                // AskReadingTag opens the same picker. Closing it without choosing gives -1.
                Answering<GetLink>(() => pick = w.AskReadingTag(TemplateBrowserOnly.ReadingTags.NextPageTag, links), f => f.Close());
                Assert.Equal(-1, pick);
                w.Close();
            }
        }

        [Fact]
        public void AutoScrollWindowValueSetsTheScrollTimer()
        {
            using (TemplateBrowserOnly w = BrowserWindowTests.Open(Page("http://127.0.0.1/book/1.html")))
            {
                autoscroll speed = Field<autoscroll>(w, "AutoScrollFrm");
                System.Windows.Forms.Timer timer2 = Field<System.Windows.Forms.Timer>(w, "timer2");
                // AutoScrollOnOff is non-public, so it is called with three bools. With the first
                // true, the speed window shows, timer2 runs, and the choice is stored with the
                // page.
                Call(w, "AutoScrollOnOff", true, true, true);
                Assert.True(speed.Visible);
                Assert.True(timer2.Enabled);
                Assert.Equal(100000, timer2.Interval);
                // Stored under Reading/AutoScrollfrm as the text True.
                Assert.Equal("True", w.HTMLDocItem.Properties.GetItemValueByCategoryName("Reading", "AutoScrollfrm"));

                // With the first bool false, the speed window is hidden and timer2 stops.
                Call(w, "AutoScrollOnOff", false, true, true);
                Assert.False(speed.Visible || timer2.Enabled);
                // The user restores the speed window and moves the slider (57 steps of 1 s above 3 s).
                speed.WindowState = FormWindowState.Normal;
                // 3000 + 57 × 1000 gives 60000 ms, which becomes timer2's interval when scrolling
                // is turned on again.
                Find<TrackBar>(speed, "trackBar1").Value = 57;
                Call(w, "AutoScrollOnOff", true, true, true);
                Assert.Equal(60000, timer2.Interval);
                w.Close();
            }
        }

        [Fact]
        public void PagePropertiesShownAndKeptUpToDate()
        {
            HTMLDoc page = Page("http://127.0.0.1/book/1.html");
            using (TemplateBrowserOnly w = BrowserWindowTests.Open(page))
            {
                PageProperties props = Field<PageProperties>(w, "PagePropertiesFrm");
                ListView list = Find<ListView>(props, "lvProperties");
                Call(w, "GetPageProperties", true);
                Assert.True(props.Visible && props.IsActive);
                Assert.Equal("Chapter One", Find<Label>(props, "lblName").Text);
                Assert.Equal("http://127.0.0.1/book/1.html", Find<Label>(props, "lblURL").Text);
                Assert.Contains("NextPageTagType|type|link", Rows(list));

                // Added directly to the page's properties, bypassing the window. Raising
                // UpdateHTMLDocToDAT is expected to bring it into the list, and the list is
                // awaited by pumping messages rather than checked at once.
                page.Properties.Add("DoNotSpeak", "Advertisement", "");
                w.UpdateHTMLDocToDAT = true;
                Assert.True(WaitFor(() => Array.IndexOf(Rows(list), "DoNotSpeak|Advertisement|") >= 0));

                // Closed by the user it is only hidden, so the window can show it again.
                props.Close();
                // Still not disposed, so GetPageProperties can show the same form again.
                Assert.False(props.Visible || props.IsActive || props.IsDisposed);
                Call(w, "GetPageProperties", true);
                Assert.True(props.Visible && props.IsActive);
                w.Close();
            }
        }

        [Fact]
        public void SourceViewerShowsAServedPageAsSourceAndAsText()
        {
            // Binding port 0 lets the system pick a free port, which is released at once so
            // HttpListener can take it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string url = "http://127.0.0.1:" + port + "/book/1.html";
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                Thread serve = new Thread(() =>
                {
                    // GetContext blocks until a request arrives. server.Stop at the end makes it
                    // throw HttpListenerException or ObjectDisposedException, and the catches end
                    // the thread quietly.
                    try
                    {
                        while (server.IsListening)
                        {
                            HttpListenerContext c = server.GetContext();
                            // Any other path gets an empty body with the default status 200.
                            byte[] body = Encoding.UTF8.GetBytes(c.Request.Url.AbsolutePath == "/book/1.html" ? PageSource : "");
                            c.Response.OutputStream.Write(body, 0, body.Length);
                            c.Response.Close();
                        }
                    }
                    catch (HttpListenerException) { }
                    catch (ObjectDisposedException) { }
                });
                // A background thread, so one still blocked in GetContext cannot keep the test
                // process alive.
                serve.IsBackground = true;
                serve.Start();

                using (TemplateBrowserOnly w = BrowserWindowTests.Open(Page(url)))
                {
                    string source = null, text = null, tab = null, textTab = null;
                    // Each ViewSource call opens an HTMLEditor that is read and closed by the
                    // timer before the next call starts.
                    Answering<HTMLEditor>(() => w.ViewSource(TemplateBrowserOnly.EditorViewerTypes.HTML), f =>
                    {
                        source = Find<TextBox>(f, "txtHTML").Text;
                        tab = Find<TabControl>(f, "tabControl1").SelectedTab.Text;
                        f.Close();
                    });
                    Answering<HTMLEditor>(() => w.ViewSource(TemplateBrowserOnly.EditorViewerTypes.Text), f =>
                    {
                        text = Find<TextBox>(f, "txtText").Text;
                        textTab = Find<TabControl>(f, "tabControl1").SelectedTab.Text;
                        f.Close();
                    });
                    Assert.Equal(PageSource, source);
                    Assert.Equal("HTML", tab);
                    // Each text line ends with Environment.NewLine, including the last.
                    Assert.Equal("Chapter One" + Environment.NewLine + "Chapter One" + Environment.NewLine + "It was a dark & stormy night." + Environment.NewLine, text);
                    Assert.Equal("Text", textTab);
                    w.Close();
                }
                server.Stop();
            }
        }

        [Fact]
        public void AutoScrollValueIsKeptWithinItsBoundsInStepsOfIncrements()
        {
            using (autoscroll form = new autoscroll())
            {
                // The slider range is set before Initialize, which is expected to clamp FormValue
                // into it.
                form.FormValueMIN = 3000;
                form.FormValueMAX = 300000;
                form.Increments = 1000;
                form.FormValue = 900000;
                form.Initialize();
                // 900000 is above FormValueMAX and comes back as 300000.
                Assert.Equal(300000, form.FormValue);

                form.FormValue = 100;
                form.Initialize();
                // 100 is below FormValueMIN and comes back as 3000.
                Assert.Equal(3000, form.FormValue);

                TrackBar slider = Find<TrackBar>(form, "trackBar1");
                // From 3000, two slider steps of 1000 give 5000. FormValue follows MIN + steps ×
                // Increments, the same rule as 57 steps giving 60000 in the auto-scroll test.
                slider.Value = slider.Value + 2;
                Assert.Equal(5000, form.FormValue);
            }
        }
    }
}
