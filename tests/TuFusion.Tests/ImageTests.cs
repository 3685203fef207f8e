/*
 * Checks how images enter a job through addImages and drag and drop. It covers which files are
 * kept, the thumbnails and job image made for them, and the automatic job and output names. It
 * also checks the reduced preview copies, including those of raw files that go through dcraw. Each
 * test waits for the preview-copy worker, through AddImages or WaitForPreviewCopies, before it
 * asserts.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static TuFusion.Tests.Helpers;

namespace TuFusion.Tests
{
    public class ImageTests
    {
        /// <summary>
        /// A complete job has one thumbnail per input, none of them null, and a job image.
        /// </summary>
        private static void assertJob(Job job, string name, int count)
        {
            Assert.Equal(name, job.JobName);
            Assert.Equal(count, job.InputFilenames.Count);
            Assert.All(job.FileThumbnails, thumbnail => Assert.NotNull(thumbnail));
            Assert.Equal(count, job.FileThumbnails.Count);
            Assert.NotNull(job.JobImage);
        }

        [Fact]
        public void ImagesAreAddedWithThumbnailsAndOtherFilesAreNot()
        {
            string folder = NewFolder();
            using (FormMain form = NewForm())
            {
                AddImages(form, Jpeg(folder, "first.jpg", 1f), Jpeg(folder, "last.jpg", 1f));
                string text = Path.Combine(folder, "notes.txt");
                File.WriteAllText(text, "not an image");
                // The text file is passed like an image but must not join the job, so both counts
                // stay at two.
                AddImages(form, text);
                List<Job> jobs = Get<List<Job>>(form, "jobs");
                assertJob(jobs[0], "first - last", 2);
                Assert.Equal(2, Get<ListBox>(form, "lbxImageFiles").Items.Count);

                Call(form, "btnAddNewJob_Click", null, null);
                DataObject drop = new DataObject(DataFormats.FileDrop, new[] { Jpeg(folder, "z.jpg", 1f), Jpeg(folder, "y.jpg", 1f) });
                // The drop carries z.jpg before y.jpg, yet the new job is expected to be named "y
                // - z".
                Call(form, "lbxImageFiles_DragDrop", null, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                WaitForPreviewCopies(form);
                assertJob(jobs[1], "y - z", 2);
            }
        }

        [Fact]
        public void DamagedImageGetsNoThumbnailAndItsFileIsLetGo()
        {
            string folder = NewFolder();
            string damaged = Path.Combine(folder, "damaged.jpg");
            File.WriteAllText(damaged, "not a JPEG");
            using (FormMain form = NewForm())
            {
                AddImages(form, damaged);
                // The damaged file still joins the job, but its thumbnail slot is null.
                Assert.Null(Get<List<Job>>(form, "jobs")[0].FileThumbnails[0]);
                // Lists the targets of this process's open file descriptors on Linux; the damaged
                // path must not appear, so no handle to it may stay open.
                ProcessStartInfo openFiles = new ProcessStartInfo("ls", "-l /proc/" + Process.GetCurrentProcess().Id + "/fd");
                openFiles.UseShellExecute = false;
                openFiles.RedirectStandardOutput = true;
                using (Process ls = Process.Start(openFiles)) Assert.DoesNotContain(damaged, ls.StandardOutput.ReadToEnd());
            }
        }

        [Fact]
        public void AutomaticOutputNameLandsInTheImagesFolder()
        {
            string folder = NewFolder();
            using (FormMain form = NewForm())
            {
                AddImages(form, Jpeg(folder, "a.jpg", 0.5f), Jpeg(folder, "b.jpg", 1f), Jpeg(folder, "c.jpg", 1.5f));
                Assert.Equal(Path.Combine(folder, "a - c.tif"), Get<TextBox>(form, "txtOutput").Text);
            }
        }

        [Fact]
        public void RawFileGetsItsThumbnailAndPreviewCopyThroughDcraw()
        {
            string folder = NewFolder();
            // Needs dcraw installed at /usr/bin/dcraw.
            using (FormMain form = NewForm("DCRawLocation", "/usr/bin/dcraw"))
            {
                AddImages(form, Dng(folder, "raw.dng"));
                Job job = Get<List<Job>>(form, "jobs")[0];
                Assert.NotNull(job.FileThumbnails[0]);
                Assert.NotNull(job.JobImage);
                // The preview copy is a temporary file, and no converted file may be left beside
                // the raw input.
                Assert.True(File.Exists(job.InputFilenamesTemp[0]));
                Assert.False(File.Exists(Path.Combine(folder, "raw.tiff")));
            }
        }

        [Fact]
        public void ImagesAddedWhilePreviewCopiesAreMadeGetTheirsToo()
        {
            // A dcraw that takes a second, so the first images' preview copies are still being made
            string folder = NewFolder();
            string dcraw = Path.Combine(folder, "dcraw");
            // Sleeps for a second, then hands every argument to the real dcraw.
            File.WriteAllText(dcraw, "#!/bin/sh\nsleep 1\nexec /usr/bin/dcraw \"$@\"\n");
            Process.Start("chmod", "+x " + dcraw).WaitForExit();
            using (FormMain form = NewForm("DCRawLocation", dcraw))
            {
                // Called directly rather than through AddImages so the test does not wait; the 500
                // ms sleep puts the next add while a.dng is still in dcraw.
                Call(form, "addImages", new object[] { new[] { Dng(folder, "a.dng"), Jpeg(folder, "b.jpg", 1f) } });
                Thread.Sleep(500);
                AddImages(form, Jpeg(folder, "c.jpg", 1.5f));
                Job job = Get<List<Job>>(form, "jobs")[0];
                Assert.True(job.DoPreview);
                // All three inputs, including c.jpg added mid-run, must end up with a preview
                // copy.
                Assert.Equal(3, job.InputFilenamesTemp.Count);
            }
        }
    }
}
