using System.Windows.Forms;
using ebookbrowser;
using Xunit;

namespace ebookbrowser.Tests
{
    public class BrowserDialogTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AutoScrollValueIsKeptWithinItsBoundsInStepsOfIncrements()
        {
            using (autoscroll form = new autoscroll())
            {
                form.FormValueMIN = 3000;
                form.FormValueMAX = 300000;
                form.Increments = 1000;
                form.FormValue = 900000;
                form.Initialize();
                Assert.Equal(300000, form.FormValue);

                form.FormValue = 100;
                form.Initialize();
                Assert.Equal(3000, form.FormValue);

                TrackBar slider = Find<TrackBar>(form, "trackBar1");
                slider.Value = slider.Value + 2;
                Assert.Equal(5000, form.FormValue);
            }
        }
    }
}
