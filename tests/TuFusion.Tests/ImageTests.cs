using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static TuFusion.Tests.Helpers;

namespace TuFusion.Tests
{
    public class ImageTests
    {
        private static void addImages(FormMain form, params string[] files)
        {
            Call(form, "addImages", new object[] { files });
            Pump(() => !Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorkerTempFiles").IsBusy);
            Application.DoEvents();
        }

        [Fact]
        public void AutomaticOutputNameLandsInTheImagesFolder()
        {
            string folder = NewFolder();
            using (FormMain form = NewForm())
            {
                addImages(form, Jpeg(folder, "a.jpg", 0.5f), Jpeg(folder, "b.jpg", 1f), Jpeg(folder, "c.jpg", 1.5f));
                Assert.Equal(Path.Combine(folder, "a - c.tif"), Get<TextBox>(form, "txtOutput").Text);
            }
        }

        [Fact]
        public void RawFileGetsItsThumbnailAndPreviewCopyThroughDcraw()
        {
            string folder = NewFolder();
            using (FormMain form = NewForm("DCRawLocation", "/usr/bin/dcraw"))
            {
                addImages(form, Dng(folder, "raw.dng"));
                Job job = Get<List<Job>>(form, "jobs")[0];
                Assert.NotNull(job.FileThumbnails[0]);
                Assert.NotNull(job.JobImage);
                Assert.True(File.Exists(job.InputFilenamesTemp[0]));
                Assert.False(File.Exists(Path.Combine(folder, "raw.tiff")));
            }
        }
    }
}
