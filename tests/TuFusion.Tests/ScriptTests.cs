/*
 * Sets options on the form as a user would, then checks both the selected job's fields and the
 * command line in txtScript that is built from them. The last test edits that command line by hand
 * and runs it with the stub tufuse.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static TuFusion.Tests.Helpers;

namespace TuFusion.Tests
{
    public class ScriptTests
    {
        /// <summary>
        /// Setting Value from code does not raise Scroll, so the handler is called by name to pass
        /// the value to the job.
        /// </summary>
        private static void scroll(FormMain form, string track, int value)
        {
            Get<TrackBar>(form, track).Value = value;
            Call(form, track + "_Scroll", null, null);
        }

        [Fact]
        public void OptionsChangeTheJobAndItsScript()
        {
            using (FormMain form = NewForm())
            {
                Job job = Get<List<Job>>(form, "jobs")[0];
                Get<ComboBox>(form, "cbxBA_Levels").SelectedIndex = 3;
                Get<ComboBox>(form, "cbxIterations").SelectedIndex = 0;
                Get<ComboBox>(form, "cbxCompress").SelectedIndex = 2;
                Get<ComboBox>(form, "cbxBitDepth").SelectedIndex = 2;
                Get<RadioButton>(form, "radDarken").Checked = true;
                // The track value is ten times the bracket, so -15 gives BracketDark -1.5.
                scroll(form, "trackDarken", -15);
                Get<RadioButton>(form, "radColor").Checked = true;

                Assert.Equal(Job.JobBracketType.Darken, job.BracketType);
                Assert.Equal(-1.5M, job.BracketDark);
                string script = Get<TextBox>(form, "txtScript").Text;
                Assert.StartsWith("-l 4 -p 1 -s 0.2 -B 0.5 --compression NONE -a 16 --wExposure1 0.0 --wContrast1 1.0 --wSaturation1 0.0 -b -1.5 --wMode1 1 -k 2.2 -e 0.33 -z 1 ", script);
                // Iterations index 0 gives "-p 1" in the script and disables the second
                // iteration's group.
                Assert.False(Get<GroupBox>(form, "grpIteration2").Enabled);
            }
        }

        [Fact]
        public void WeightsKeepASumOfOneAndALockedWeightStays()
        {
            using (FormMain form = NewForm())
            {
                Job job = Get<List<Job>>(form, "jobs")[0];
                scroll(form, "trackSaturate1", 20);
                // Locks Saturation1 at 0.2 before Exposure1 is moved.
                Get<CheckBox>(form, "chkSaturate1").Checked = true;
                scroll(form, "trackExposure1", 50);

                // With saturation locked at 0.2, an Exposure1 of 0.5 leaves 1 - 0.5 - 0.2 = 0.3
                // for Contrast1.
                Assert.Equal(new decimal[] { 0.5M, 0.3M, 0.2M }, new decimal[] { job.Exposure1, job.Contrast1, job.Saturation1 });
                Assert.Contains("--wContrast1 0.3", Get<TextBox>(form, "txtScript").Text);
            }
        }

        [Fact]
        public void EditScriptRunsTheTypedCommandLine()
        {
            string folder = NewFolder();
            using (FormMain form = NewForm("TufuseLocation", Tufuse))
            {
                string[] images = { Jpeg(folder, "a.jpg", 0.5f), Jpeg(folder, "b.jpg", 1.5f) };
                AddImages(form, images);
                // Edit Script enables the script box and disables the image group, so the typed
                // text is what runs.
                Get<CheckBox>(form, "chkEditScript").Checked = true;
                TextBox script = Get<TextBox>(form, "txtScript");
                Assert.True(script.Enabled);
                Assert.False(Get<GroupBox>(form, "grpImageFiles").Enabled);

                string typed = Path.Combine(folder, "typed.tif");
                script.Text = "-l 3 -o \"" + typed + "\" \"" + images[0] + "\" \"" + images[1] + "\"";
                Call(form, "btnTufuse_Click", null, null);
                Assert.True(File.Exists(typed));
                // Once the script is edited, the automatic output name is not used.
                Assert.False(File.Exists(Path.Combine(folder, "a - b.tif")));
            }
        }
    }
}
