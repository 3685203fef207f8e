/*
 * Round-trips a job through a .jobFuse file with saveJob, parseJob and addJob, and checks that a
 * file which cannot be parsed shows a message box and yields no job.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static TuFusion.Tests.Helpers;

namespace TuFusion.Tests
{
    public class JobFileTests
    {
        [Fact]
        public void SavedJobOpensWithTheSameSettingsOutputAndImages()
        {
            string folder = NewFolder();
            string file = Path.Combine(folder, "saved.jobFuse");
            using (FormMain form = NewForm())
            {
                AddImages(form, Jpeg(folder, "a.jpg", 0.5f), Jpeg(folder, "b.jpg", 1.5f));
                Get<ComboBox>(form, "cbxIterations").SelectedIndex = 0;
                Get<RadioButton>(form, "radLighten").Checked = true;
                Get<TrackBar>(form, "trackLighten").Value = 12;
                // Setting Value from code does not raise Scroll, so the handler is called to carry
                // the value into the job.
                Call(form, "trackLighten_Scroll", null, null);
                Get<CheckBox>(form, "chkBlend360").Checked = true;
                Job saved = Get<List<Job>>(form, "jobs")[0];
                Call(form, "saveJob", saved, file);

                Job opened = (Job)Call(form, "parseJob", file);
                Call(form, "addJob", opened);
                Assert.Same(opened, Get<ListBox>(form, "lbxJobs").SelectedItem);
                // The SaveJob text of both jobs must match, so every saved setting, the output and
                // the inputs all came back.
                Assert.Equal(saved.SaveJob(), opened.SaveJob());
                Assert.Equal(saved.Script(), Get<TextBox>(form, "txtScript").Text);
                // Thumbnails are rebuilt from the reopened image paths.
                Assert.Equal(2, opened.FileThumbnails.Count);
            }
        }

        [Fact]
        public void DamagedJobFileShowsTheErrorAndGivesNoJob()
        {
            string file = Path.Combine(NewFolder(), "damaged.jobFuse");
            File.WriteAllText(file, "ba_levels = 9\r\niterations = many\r\n");
            using (FormMain form = NewForm())
            {
                // Set up before parseJob, whose message box would otherwise block the test.
                System.Func<string> message = CloseNextMessageBox();
                Assert.Null(Call(form, "parseJob", file));
                Assert.Equal("The job file could not be opened properly!", message());
            }
        }
    }
}
