/*
 * Runs the fusion path end to end against the stub tufuse named by Helpers.Tufuse. Each test
 * builds a form with that location, adds a three-image scene, calls the private click handlers by
 * reflection and then checks the files left in the scene's folder. The output is named after the
 * first and last input, so a.jpg to c.jpg gives "a - c.tif", unless Resave As JPEG or a typed
 * output changes it. Assertions made right after btnTufuse_Click expect the output to exist once
 * the handler returns. Only the viewer and preview tests pump the message loop afterwards to wait.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static TuFusion.Tests.Helpers;

namespace TuFusion.Tests
{
    public class FusionTests
    {
        /// <summary>
        /// Three exposures of one scene, darkest first, at brightness 0.4, 1 and 1.8, added to the
        /// selected job as the Add Images dialog would add them.
        /// </summary>
        private static void addScene(FormMain form, string folder, string first, string second, string third)
        {
            AddImages(form, Jpeg(folder, first, 0.4f), Jpeg(folder, second, 1f), Jpeg(folder, third, 1.8f));
        }

        /// <summary>
        /// Checks that the fused file exists and keeps the 64 x 48 size of the inputs from
        /// Helpers.Jpeg; Image.FromFile holds the file open until the image is disposed, hence the
        /// using.
        /// </summary>
        private static void assertImage(string path)
        {
            Assert.True(File.Exists(path), path);
            using (Image image = Image.FromFile(path)) Assert.Equal(new Size(64, 48), image.Size);
        }

        [Fact]
        public void TufuseItWritesTheJobsOutput()
        {
            string folder = NewFolder();
            using (FormMain form = NewForm("TufuseLocation", Tufuse))
            {
                addScene(form, folder, "a.jpg", "b.jpg", "c.jpg");
                Call(form, "btnTufuse_Click", null, null);
                assertImage(Path.Combine(folder, "a - c.tif"));
            }
        }

        [Fact]
        public void BatchProcessWritesEveryJobsOutput()
        {
            string folder = NewFolder();
            using (FormMain form = NewForm("TufuseLocation", Tufuse))
            {
                addScene(form, folder, "a.jpg", "b.jpg", "c.jpg");
                // Adding a new job selects it, so the second scene goes into job two while job one
                // keeps a.jpg to c.jpg.
                Call(form, "btnAddNewJob_Click", null, null);
                addScene(form, folder, "d.jpg", "e.jpg", "f.jpg");
                Get<CheckBox>(form, "chkBatchProcess").Checked = true;
                Call(form, "btnTufuse_Click", null, null);
                assertImage(Path.Combine(folder, "a - c.tif"));
                assertImage(Path.Combine(folder, "d - f.tif"));
            }
        }

        [Fact]
        public void BatchProcessViewsEveryJobsOwnOutput()
        {
            // The first job is resaved as JPEG, the selected one ends in .tiff; the viewer writes down what it is given
            string folder = NewFolder();
            string viewer = Path.Combine(folder, "viewer");
            // The script appends its first argument to viewer.log beside it, one line per call, so
            // the log records each path handed to the viewer in order.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" >> \"$0.log\"\n");
            // Waited on so the script is executable before the form can start it.
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            using (FormMain form = NewForm("TufuseLocation", Tufuse, "ImageViewerLocation", viewer))
            {
                addScene(form, folder, "a.jpg", "b.jpg", "c.jpg");
                // Set before the new job is added, so only job one resaves as JPEG and its viewed
                // output is the .jpg.
                Get<CheckBox>(form, "chkResaveAsJpeg").Checked = true;
                Call(form, "btnAddNewJob_Click", null, null);
                addScene(form, folder, "d.jpg", "e.jpg", "f.jpg");
                Get<TextBox>(form, "txtOutput").Text = Path.Combine(folder, "d - f.tiff");
                Get<CheckBox>(form, "chkBatchProcess").Checked = true;
                Get<CheckBox>(form, "chkViewOutput").Checked = true;
                Call(form, "btnTufuse_Click", null, null);
                // Viewing runs outside the click handler, so the loop is pumped for up to 10
                // seconds until both lines are written.
                Pump(() => File.Exists(viewer + ".log") && File.ReadAllLines(viewer + ".log").Length == 2, 10);
                Assert.Equal(new[] { Path.Combine(folder, "a - c.jpg"), Path.Combine(folder, "d - f.tiff") }, File.ReadAllLines(viewer + ".log"));
            }
        }

        [Fact]
        public void ResaveAsJpegLeavesTheJpegAndRemovesTheTif()
        {
            string folder = NewFolder();
            using (FormMain form = NewForm("TufuseLocation", Tufuse))
            {
                addScene(form, folder, "a.jpg", "b.jpg", "c.jpg");
                Get<CheckBox>(form, "chkResaveAsJpeg").Checked = true;
                Get<NumericUpDown>(form, "numJpegQuality").Value = 80;
                Call(form, "btnTufuse_Click", null, null);
                assertImage(Path.Combine(folder, "a - c.jpg"));
                Assert.False(File.Exists(Path.Combine(folder, "a - c.tif")));
            }
        }

        [Fact]
        public void FastPreviewShowsTheFusedImageUntilItsWindowIsClosed()
        {
            string folder = NewFolder();
            using (FormMain form = NewForm("TufuseLocation", Tufuse))
            {
                form.Show();
                addScene(form, folder, "p.jpg", "q.jpg", "r.jpg");
                PictureViewer previewer = Get<PictureViewer>(form, "previewer");
                PictureBox picture = Get<PictureBox>(previewer, "pictureBox");
                CheckBox fastPreview = Get<CheckBox>(form, "chkFastPreview");
                fastPreview.Checked = true;
                // The preview is made in the background; this waits until an image is shown while
                // the title is still the constructor's "Fast Preview".
                Pump(() => picture.Image != null && previewer.Text == "Fast Preview");
                // 16 x 12 is a quarter of the 64 x 48 inputs on each side.
                Assert.Equal(new Size(16, 12), picture.Image.Size);

                // Close from code reaches OnFormClosing with CloseReason.UserClosing, so the
                // window is only hidden and the main form unticks Fast Preview.
                previewer.Close();
                Assert.False(fastPreview.Checked);
                Assert.False(previewer.Visible);

                // A TuFuse Location that is no program: the preview is not shown as updated
                Get<TextBox>(form, "txtTuFuseLocation").Text = Path.Combine(folder, "p.jpg");
                // Changing an option starts a new preview run with the unusable location; the
                // window title, not the image, reports the failure.
                Get<NumericUpDown>(form, "numCenter").Value = 0.6m;
                Pump(() => previewer.Text == "Preview Could Not Be Updated", 10);

                // A path that does not exist gives a different title than a file that exists but
                // cannot be run.
                Get<TextBox>(form, "txtTuFuseLocation").Text = Path.Combine(folder, "missing");
                Pump(() => previewer.Text == "Preview Unavailable Since Tufuse.exe Cannot Be Found");
                form.Close();
            }
        }
    }
}
