/*
 * Checks that a newly built main form starts with its first job list entry selected, named "Job
 * 1", and with script text beginning "-l 10 -p 2".
 */
using System.Windows.Forms;
using Xunit;
using static TuFusion.Tests.Helpers;

namespace TuFusion.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithJob1AndItsScript()
        {
            // The using block disposes the form after the checks, even when an assertion throws.
            using (FormMain form = NewForm())
            {
                ListBox jobs = Get<ListBox>(form, "lbxJobs");
                Assert.Equal(0, jobs.SelectedIndex);
                Assert.Equal("Job 1", ((Job)jobs.SelectedItem).JobName);
                Assert.StartsWith("-l 10 -p 2", Get<TextBox>(form, "txtScript").Text);
            }
        }
    }
}
