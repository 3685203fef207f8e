/*
 * Checks that options edited in the Program tab are saved when the form closes and are read back
 * by a new form.
 */
using System.Windows.Forms;
using Xunit;
using static TuFusion.Tests.Helpers;

namespace TuFusion.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void OptionsAreKeptAcrossRestarts()
        {
            using (FormMain form = NewForm())
            {
                form.Show();
                Get<TabControl>(form, "tabMain").SelectedTab = Get<TabPage>(form, "tabpgProgram");
                Application.DoEvents();
                Get<TextBox>(form, "txtTuFuseLocation").Text = "/opt/tufuse/tufuse";
                Get<ComboBox>(form, "cbxPreviewSizeFactor").SelectedIndex = 3;
                form.Close();
            }
            Settings.Reload(); // read back what closing saved

            // NewForm is not used here, since its Reset would discard the saved values.
            using (FormMain form = new FormMain())
            {
                Assert.Equal("/opt/tufuse/tufuse", Get<TextBox>(form, "txtTuFuseLocation").Text);
                Assert.Equal(3, Get<ComboBox>(form, "cbxPreviewSizeFactor").SelectedIndex);
                // The chosen size index also sets the private factor: 16 for index 3.
                Assert.Equal(16, Get<int>(form, "previewFactor"));
            }
        }
    }
}
