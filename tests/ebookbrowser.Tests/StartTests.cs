/*
 * Checks that the main form, built while its splash is still open, loads the settings file shipped
 * with the app and that the splash then closes on its own.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ebookbrowser;
using Xunit;

namespace ebookbrowser.Tests
{
    public class StartTests
    {
        [Fact]
        public void Form1LoadsTheSettingsFileItShipsWithAndTheSplashClosesItself()
        {
            using (Form1 main = MainWindowTests.NewMain(closeSplash: false))
            {
                Assert.True(File.Exists(main.SettingsFile));
                Assert.Equal("Windows", main.GetSetting("AppMode"));
                Assert.Equal("exe,com,bat,cmd,vbs,js,msi", main.AppProperties.GetItemValueByCategoryName("ADMIN", "RestrictedExtensions"));
                Assert.True(Directory.Exists(main.GetSetting("DataPath")));
                Assert.True(main.Splash.Visible);
                Stopwatch sw = Stopwatch.StartNew();
                while (main.Splash.IsActive && sw.ElapsedMilliseconds < 15000) Application.DoEvents();
                Assert.False(main.Splash.IsActive);
            }
        }
    }
}
