using System.IO;
using ebookbrowser;
using Xunit;

namespace ebookbrowser.Tests
{
    public class StartTests
    {
        [Fact]
        public void Form1LoadsTheSettingsFileItShipsWith()
        {
            using (Form1 main = new Form1())
            {
                Assert.True(File.Exists(main.SettingsFile));
                Assert.Equal("Windows", main.GetSetting("AppMode"));
                Assert.Equal("exe,com,bat,cmd,vbs,js,msi", main.AppProperties.GetItemValueByCategoryName("ADMIN", "RestrictedExtensions"));
                Assert.True(Directory.Exists(main.GetSetting("DataPath")));
                main.Show();
                Assert.True(main.Splash.Visible);
                main.Splash.Close();
            }
        }
    }
}
