/*
 * Saves a preset from one form's options with savePreset and applies it to a job on a fresh form.
 * It is applied either from a file through parsePreset or from the presets folder through the
 * combo box and the Apply button. A file that is no preset must leave the job's script unchanged.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static TuFusion.Tests.Helpers;

namespace TuFusion.Tests
{
    public class PresetTests
    {
        /// <summary>
        /// Builds its own form on default settings, sets the levels, spread and weights, and writes
        /// the file; the form is disposed before the file is read.
        /// </summary>
        private static string savedPreset(string folder, string name)
        {
            string file = Path.Combine(folder, name + ".preFuse");
            using (FormMain form = NewForm())
            {
                Get<ComboBox>(form, "cbxBA_Levels").SelectedIndex = 5;
                Get<NumericUpDown>(form, "numSpread").Value = 0.3M;
                Get<NumericUpDown>(form, "numExposure1").Value = 0.5M;
                Get<NumericUpDown>(form, "numContrast1").Value = 0.25M;
                Get<NumericUpDown>(form, "numSaturate1").Value = 0.25M;
                Get<NumericUpDown>(form, "numContrast2").Value = 0.4M;
                Get<NumericUpDown>(form, "numExposure2").Value = 0.6M;
                Call(form, "savePreset", file);
            }
            return file;
        }

        private static void assertPresetApplied(FormMain form, Job job)
        {
            Assert.Equal(5, job.BA_Levels);
            Assert.Equal(0.3M, job.Spread);
            // Each iteration's weights sum to one, 0.5 + 0.25 + 0.25 and 0.6 + 0.4 + 0, so
            // Saturation2 ends at 0 though it was never set.
            Assert.Equal(new decimal[] { 0.5M, 0.25M, 0.25M, 0.6M, 0.4M, 0M },
                new decimal[] { job.Exposure1, job.Contrast1, job.Saturation1, job.Exposure2, job.Contrast2, job.Saturation2 });
            string script = Get<TextBox>(form, "txtScript").Text;
            // Index 5 of the levels box gives BA_Levels 5 but "-l 6" in the script.
            Assert.StartsWith("-l 6 -p 2 -s 0.3 ", script);
            Assert.Contains("--wExposure1 0.5 --wContrast1 0.25 --wSaturation1 0.25 --wExposure2 0.6 --wContrast2 0.4 --wSaturation2 0 ", script);
        }

        [Fact]
        public void SavedPresetOpenedIntoAnotherJobSetsItsValuesAndScript()
        {
            string file = savedPreset(NewFolder(), "saved");
            using (FormMain form = NewForm())
            {
                // The new job becomes the selected one, so the preset must reach jobs[1] and leave
                // jobs[0] at its default weights.
                Call(form, "btnAddNewJob_Click", null, null);
                Call(form, "parsePreset", file);
                List<Job> jobs = Get<List<Job>>(form, "jobs");
                assertPresetApplied(form, jobs[1]);
                Assert.Equal(0M, jobs[0].Exposure1);
            }
        }

        [Fact]
        public void PresetInThePresetsFolderIsListedAndApplied()
        {
            string folder = NewFolder();
            savedPreset(folder, "Mine");
            using (FormMain form = NewForm("PresetsDirectory", folder))
            {
                ComboBox presets = Get<ComboBox>(form, "cbxPresets");
                // The list holds file names without the .preFuse extension, and choosing one
                // enables Apply.
                presets.SelectedItem = "Mine";
                Assert.True(Get<Button>(form, "btnApplyPresets").Enabled);
                Call(form, "btnApplyPresets_Click", null, null);
                assertPresetApplied(form, Get<List<Job>>(form, "jobs")[0]);
            }
        }

        [Fact]
        public void DamagedPresetShowsTheErrorAndLeavesTheJob()
        {
            string file = Path.Combine(NewFolder(), "damaged.preFuse");
            File.WriteAllText(file, "this is not a preset\r\n");
            using (FormMain form = NewForm())
            {
                string before = Get<TextBox>(form, "txtScript").Text;
                // Started before parsePreset so that its blocking message box is read and closed.
                System.Func<string> message = CloseNextMessageBox();
                Call(form, "parsePreset", file);
                Assert.Equal("The preset could not be opened properly!", message());
                Assert.Equal(before, Get<TextBox>(form, "txtScript").Text);
            }
        }
    }
}
