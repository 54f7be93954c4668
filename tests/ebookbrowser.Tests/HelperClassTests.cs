/*
 * Tests the program's helper classes. It checks a one-shot timer, a browser wait that ends on its
 * time-out, the hidden-field form page a web-service sender composes (plain and soft-encrypted), a
 * printer that waits for its page, and the parsing of user, layout and colour settings. PumpUntil
 * drives the message loop so that timer and browser events can fire while a test waits, and it
 * stops after a bound so a failing case ends in an assertion instead of a hang. The sender class
 * is created by its type name and its properties are set by name through reflection.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ebookbrowser;
using obmeNo;
using Xunit;

namespace ebookbrowser.Tests
{
    public class HelperClassTests
    {
        // Waits as the program's callers do: DoEvents until done, bounded here.
        private static void PumpUntil(Func<bool> done, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The loop ends when done() turns true or the bound passes, whichever comes first; the
            // caller's assertions then tell which one happened. The 10 ms sleep keeps the loop
            // from spinning.
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void SingleTimerExpiresAfterItsInterval()
        {
            SingleTimer timer = new SingleTimer();
            // With a one-second interval the timer should expire after about 1000 ms; the check
            // below allows 900 ms for timer granularity.
            timer.IntervalToExpire = 1;
            timer.TimerType = SingleTimer.TimerIntervalType.seconds;
            Stopwatch watch = Stopwatch.StartNew();
            timer.Start();
            // Right after Start the timer has not expired yet, so expiry must come from pumped
            // messages and not from Start itself.
            Assert.False(timer.HasExpired);
            PumpUntil(() => timer.HasExpired || timer.HasError, 10);
            Assert.True(timer.HasExpired);
            Assert.False(timer.HasError);
            Assert.True(watch.ElapsedMilliseconds >= 900);

            // Reset clears the expired state so the same instance can be started again; a negative
            // interval then sets HasError at once, with no pumping needed.
            timer.Reset();
            Assert.False(timer.HasExpired);
            timer.IntervalToExpire = -1;
            timer.Start();
            Assert.True(timer.HasError);
        }

        [Fact]
        public void BrowserWSEndsOnItsTimeOut()
        {
            using (BrowserWS cp = new BrowserWS())
            {
                // The errors are cleared before Initialize so that any error read afterwards comes
                // from this run only.
                cp.ResetErrors();
                cp.Content = "<html><body>Hello</body></html>";
                cp.TimeOut = 1;
                cp.Initialize();
                PumpUntil(() => cp.haserror || cp.IsDone, 20);
                // This machine's WebBrowser has no engine, so only the TimeOut can end the wait.
                Assert.True(cp.haserror);
                Assert.False(cp.IsDone);
                // The message names the time-out value, so a TimeOut of 1 reads "1 seconds".
                Assert.Contains("1 seconds", cp.errormessage);
            }
        }

        private static BrowserWS NewSendReceiveWS()
        {
            // Resolved by its full type name and cast, so the class must derive from BrowserWS.
            return (BrowserWS)Activator.CreateInstance(typeof(BrowserWS).Assembly.GetType("ebookbrowser.SendReceiveWS"));
        }

        private static void Set(object target, string property, object value)
        {
            // GetProperty returns null for a name it cannot find, so a misspelt property name
            // fails here with a NullReferenceException.
            target.GetType().GetProperty(property).SetValue(target, value);
        }

        private static string ComposePage(bool encrypt)
        {
            DataSet data = new DataSet();
            DataTable table = data.Tables.Add("T1");
            table.Columns.Add("Id");
            table.Columns.Add("Name");
            table.Rows.Add("1", "Ann");
            NameValueCategories nvc = new NameValueCategories();
            // Category B is added before A, and A gets name n1 twice; the page is expected to list
            // categories as "A,B", name n1 once, and values indexed category_name_value (A's v1
            // and v2 as 0_0_0 and 0_0_1, B's v3 as 1_0_0).
            nvc.Add("B", "n2", "v3");
            nvc.Add("A", "n1", "v1");
            nvc.Add("A", "n1", "v2");
            using (BrowserWS ws = NewSendReceiveWS())
            {
                ws.URL = "http://ws.example/post";
                Set(ws, "Username", "u");
                Set(ws, "Password", "p");
                Set(ws, "Data", data);
                Set(ws, "wsnvc", nvc);
                Set(ws, "TextBlock", "<b>text</b>");
                Set(ws, "EncryptData", encrypt);
                ws.Initialize();
                // After Initialize the URL is empty and the target lives only in the page's form
                // action, which the caller checks.
                Assert.Equal("", ws.URL);
                return ws.Content;
            }
        }

        [Fact]
        public void SendReceiveWSComposesTheFormItPosts()
        {
            string page = ComposePage(false);
            Assert.Contains("action='http://ws.example/post'", page);
            Assert.Contains("name='username' value='u'><input type='hidden' name='password' value='p'>", page);
            // The table's columns are joined with '|' as "Id|Name", and each cell is named
            // row_column, so row 0 gives 0_0='1' and 0_1='Ann'.
            Assert.Contains("name='tables' value='T1'><input type='hidden' name='table_0' value='T1'><input type='hidden' name='Fields' value='Id|Name'>", page);
            Assert.Contains("<br><input type='hidden' name='0_0' value='1'><input type='hidden' name='0_1' value='Ann'>", page);
            Assert.Contains("name='categories' value='A,B'><input type='hidden' name='names' value='n1'>", page);
            Assert.Contains("name='0_0_0' value='v1'><input type='hidden' name='0_0_1' value='v2'>", page);
            Assert.Contains("name='1_0_0' value='v3'>", page);
            // In plain mode the text block is HTML-escaped inside the textarea; in encrypted mode
            // it is checked as the raw SoftEncrypt output.
            Assert.Contains("<textarea name='content'>&lt;b&gt;text&lt;/b&gt;</textarea>", page);
            Assert.Contains("theForm.submit()", page);

            // The expected encrypted values come from the same SoftEncrypt call, so the test does
            // not depend on what the transposition produces.
            Transposition tran = new Transposition();
            string secret = ComposePage(true);
            Assert.Contains("name='username' value='" + tran.SoftEncrypt("u") + "'", secret);
            Assert.Contains("name='0_0_1' value='" + tran.SoftEncrypt("v2") + "'", secret);
            Assert.Contains("name='0_1' value='" + tran.SoftEncrypt("Ann") + "'", secret);
            Assert.Contains("<textarea name='content'>" + tran.SoftEncrypt("<b>text</b>") + "</textarea>", secret);
            Assert.DoesNotContain("'Ann'", secret);

            // nothing to send: no page, and the wait is over at once
            using (BrowserWS empty = NewSendReceiveWS())
            {
                // With nothing set, Initialize marks the wait done at once and builds no page.
                empty.Initialize();
                Assert.True(empty.IsDone);
                Assert.Equal("", empty.Content);
            }
        }

        // This machine's WebBrowser has no engine: the test reports the page done as the engine
        // would, and Mono's Print, which is not implemented, shows that printing was reached.
        private static void ReportPageDone(WebBrowser browser)
        {
            // OnDocumentCompleted is not public, so it is invoked by reflection to raise
            // DocumentCompleted for about:blank.
            typeof(WebBrowser).GetMethod("OnDocumentCompleted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(browser, new object[] { new WebBrowserDocumentCompletedEventArgs(new Uri("about:blank")) });
        }

        [Fact]
        public void RawBrowserPrintsOnceItsPageHasLoaded()
        {
            using (rawBrowser raw = new rawBrowser())
            using (Timer giveUp = new Timer())
            {
                giveUp.Interval = 500;
                // PrintDoc keeps waiting while IsActive is true; after 500 ms this timer clears
                // it, and the elapsed-time check shows the call waited for the timer rather than
                // printing early.
                giveUp.Tick += delegate { raw.IsActive = false; };
                raw.HTMLDocumentText = "<html><body>Page</body></html>";
                raw.Initialize();
                giveUp.Start();
                Stopwatch watch = Stopwatch.StartNew();
                raw.PrintDoc("", "");
                Assert.True(watch.ElapsedMilliseconds >= 400, "printed before the text had loaded");
                giveUp.Stop();

                // With IsActive restored and the page reported done, PrintDoc reaches the print
                // call, and its NotImplementedException is the proof.
                raw.IsActive = true;
                ReportPageDone(raw.WebBrowser);
                Assert.Throws<NotImplementedException>(() => raw.PrintDoc("", ""));
            }

            // a browser handed in reports its own page
            using (rawBrowser raw = new rawBrowser())
            using (Timer giveUp = new Timer())
            {
                giveUp.Interval = 2000;
                giveUp.Tick += delegate { raw.IsActive = false; };
                // Here the page is reported done before PrintDoc, so printing is expected without
                // waiting; the 2000 ms timer only ends a wait that should not occur.
                raw.WebBrowser = new WebBrowser();
                raw.URL = "about:blank";
                raw.Initialize();
                ReportPageDone(raw.WebBrowser);
                giveUp.Start();
                Assert.Throws<NotImplementedException>(() => raw.PrintDoc("", ""));
            }
        }

        [Fact]
        public void ClsUserInfoGivesUserAndComputerValuesAsANameValueList()
        {
            clsUserInfo info = new clsUserInfo();
            string list = info.GetNameValueList();
            // The list is expected to mark categories as "[Name]||" and items as "Name=value||",
            // and to leave out power status.
            Assert.Contains("[Computer]||", list);
            Assert.Contains("UserName=" + SystemInformation.UserName + "||", list);
            Assert.Contains("MonitorCount=", list);
            Assert.DoesNotContain("PowerStatus", list);
            // The item is looked up under category "Computer" with the lowercase name
            // "computername".
            Assert.Equal(SystemInformation.ComputerName, info.UserInfo.GetItemValueByCategoryName("Computer", "computername"));
        }

        [Fact]
        public void SettingsTextTurnsIntoLayoutColourAndUserName()
        {
            ImageUtil imu = new ImageUtil();
            // "stretch" in lowercase still maps to ImageLayout.Stretch, and Zoom converts back to
            // the text "Zoom".
            Assert.Equal(ImageLayout.Stretch, imu.GetImageLayout("stretch"));
            Assert.Equal("Zoom", imu.PutImageLayout(imu.GetImageLayout("Zoom")));

            clsImageSettings iIs = new clsImageSettings();
            // "#1A2B3C" is read as red 0x1A, green 0x2B and blue 0x3C, and ColorToString writes it
            // back in the same uppercase form.
            Color colour = iIs.ColorFromHexString("#1A2B3C");
            Assert.Equal(Color.FromArgb(0x1A, 0x2B, 0x3C).ToArgb(), colour.ToArgb());
            Assert.Equal("#1A2B3C", iIs.ColorToString(colour));
            // Text that is not a colour gives Color.Empty and sets HasError instead of throwing.
            Assert.True(iIs.ColorFromHexString("not a colour").IsEmpty);
            Assert.True(iIs.HasError);

            Assert.Equal(Environment.UserName, new clsComputerInfo().GetValueByName("UserName"));
        }
    }
}
