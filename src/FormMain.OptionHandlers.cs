/*
 * Event handlers that keep the option controls of the main form in step with the job selected in
 * lbxJobs. Each slider and its spinner mirror each other. Each edit is written into that job's
 * fields, and GenerateScript is usually called afterwards. The three second-stage weights
 * (exposure, contrast, saturation) are forced to sum to exactly 1 after every user edit, with
 * optional lock boxes. The remaining handlers cover file drag-and-drop, job and preset files, tool
 * locations, temp-file cleanup on close and the bracket-mode radios. Several handlers share
 * saveFileDialog1 and openFileDialog1, so each one sets its own filter and options before showing
 * the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace TuFusion
{
    public partial class FormMain : Form
    {
        private void trackExposure2_Scroll(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                // The slider works in hundredths: a slider value of 47 becomes 0.47. Setting the
                // spinner raises numExposure2_ValueChanged, but the spinner is not focused during
                // a scroll, so that handler only syncs the slider and does not normalize a second
                // time.
                numExposure2.Value = (decimal)(Math.Round(trackExposure2.Value / 100.0, 3));
                // normalize2 gets false for the channel being edited. For each other channel it
                // gets true only when that channel's lock box is unchecked.
                normalize2(false, !chkContrast2.Checked, !chkSaturate2.Checked);
                // Whatever normalize2 leaves, the gap to 1 is put back on the edited channel. For
                // example, 0.5 + 0.3 + 0.25 = 1.05 gives a remainder of -0.05, so exposure becomes
                // 0.45 and the three weights sum to exactly 1.
                decimal remainder = 1.0M - numExposure2.Value - numContrast2.Value - numSaturate2.Value;
                numExposure2.Value += remainder;
                jobs[lbxJobs.SelectedIndex].Exposure2 = numExposure2.Value;
                GenerateScript();
            }
        }
        private void numExposure2_ValueChanged(object sender, EventArgs e)
        {

            // The spinner value is truncated to hundredths for the slider, so 0.455 shows as 45.
            trackExposure2.Value = (int)(Convert.ToDouble(numExposure2.Value) * 100.0);
            // Normalizing happens only when the user typed or spun this spinner. Programmatic sets
            // from the scroll handler or from normalization skip it, so they cannot start a
            // feedback loop.
            if (numExposure2.Focused && lbxJobs.SelectedIndex > -1)
            {
                normalize2(false, !chkContrast2.Checked, !chkSaturate2.Checked);
                decimal remainder = 1.0M - numExposure2.Value - numContrast2.Value - numSaturate2.Value;
                numExposure2.Value += remainder;
                jobs[lbxJobs.SelectedIndex].Exposure2 = numExposure2.Value;
                GenerateScript();
            }
        }
        private void chkContrast2_CheckedChanged(object sender, EventArgs e)
        {
            // A checked lock box freezes the contrast weight by disabling its slider and spinner.
            trackContrast2.Enabled = !chkContrast2.Checked;
            numContrast2.Enabled = !chkContrast2.Checked;
            // When the user clicks this box, the other two locks are cleared, so a user click
            // leaves at most one channel locked. Changes made in code leave the other boxes alone.
            if (chkContrast2.Focused)
            {
                chkExposure2.Checked = false;
                chkSaturate2.Checked = false;
            }
        }
        private void trackContrast2_Scroll(object sender, EventArgs e)
        {
            
            if (lbxJobs.SelectedIndex > -1)
            {
                // Same hundredths scaling and sum-to-one step as the exposure slider, with
                // contrast as the channel that absorbs the remainder.
                numContrast2.Value = (decimal)(Math.Round(trackContrast2.Value / 100.0, 3));
                normalize2(!chkExposure2.Checked, false, !chkSaturate2.Checked);
                decimal remainder = 1.0M - numExposure2.Value - numContrast2.Value - numSaturate2.Value;
                numContrast2.Value += remainder;
                jobs[lbxJobs.SelectedIndex].Contrast2 = numContrast2.Value;
                GenerateScript();
            }
        }
        private void numContrast2_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the slider in step with the spinner. Normalization runs only for a focused,
            // user-driven edit.
            trackContrast2.Value = (int)(Convert.ToDouble(numContrast2.Value) * 100.0);
            if (numContrast2.Focused && lbxJobs.SelectedIndex > -1)
            {
                normalize2(!chkExposure2.Checked, false, !chkSaturate2.Checked);
                decimal remainder = 1.0M - numExposure2.Value - numContrast2.Value - numSaturate2.Value;
                numContrast2.Value += remainder;
                jobs[lbxJobs.SelectedIndex].Contrast2 = numContrast2.Value;
                GenerateScript();
            }
        }
        private void chkSaturate2_CheckedChanged(object sender, EventArgs e)
        {
            // Locks the saturation weight. A user click also clears the exposure and contrast
            // locks.
            trackSaturate2.Enabled = !chkSaturate2.Checked;
            numSaturate2.Enabled = !chkSaturate2.Checked;
            if (chkSaturate2.Focused)
            {
                chkExposure2.Checked = false;
                chkContrast2.Checked = false;
            }
        }
        private void trackSaturate2_Scroll(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                // Saturation version of the slider step: it is scaled by 100, normalized, and then
                // takes up the remainder so the three weights total 1.
                numSaturate2.Value = (decimal)(Math.Round(trackSaturate2.Value / 100.0, 3));
                normalize2(!chkExposure2.Checked, !chkContrast2.Checked, false);
                decimal remainder = 1.0M - numExposure2.Value - numContrast2.Value - numSaturate2.Value;
                numSaturate2.Value += remainder;
                jobs[lbxJobs.SelectedIndex].Saturation2 = numSaturate2.Value;
                GenerateScript();
            }
        }
        private void numSaturate2_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the spinner onto the slider. Only a focused edit re-normalizes and stores
            // the value.
            trackSaturate2.Value = (int)(Convert.ToDouble(numSaturate2.Value) * 100.0);
            if (numSaturate2.Focused && lbxJobs.SelectedIndex > -1)
            {
                normalize2(!chkExposure2.Checked, !chkContrast2.Checked, false);
                decimal remainder = 1.0M - numExposure2.Value - numContrast2.Value - numSaturate2.Value;
                numSaturate2.Value += remainder;
                jobs[lbxJobs.SelectedIndex].Saturation2 = numSaturate2.Value;
                GenerateScript();
            }
        }
        private void cbxMode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                // The combo position itself is stored as the job's Mode2, so the order of the
                // items defines the values.
                jobs[lbxJobs.SelectedIndex].Mode2 = cbxMode2.SelectedIndex;
                GenerateScript();
            }
        }
        private void trackGamma_Scroll(object sender, EventArgs e)
        {
            if(lbxJobs.SelectedIndex > -1)
            {
                // The gamma slider works in tenths: a slider value of 22 gives a gamma of 2.2.
                numGamma.Value = (decimal)(trackGamma.Value / 10.0);
                jobs[lbxJobs.SelectedIndex].Gamma = numGamma.Value;
                GenerateScript();
            }
        }
        private void numGamma_ValueChanged(object sender, EventArgs e)
        {
            // This is skipped while the slider has focus, because the scroll handler has already
            // stored the value and regenerated the script. That avoids doing the work twice.
            if (!trackGamma.Focused && lbxJobs.SelectedIndex > -1)
            {
                // Truncates to tenths for the slider, so 2.25 becomes 22.
                trackGamma.Value = (int)(numGamma.Value * 10);
                jobs[lbxJobs.SelectedIndex].Gamma = numGamma.Value;
                GenerateScript();
            }
        }
        private void trackExpThreshold_Scroll(object sender, EventArgs e)
        {
            if(lbxJobs.SelectedIndex > -1)
            {
                // The threshold slider works in hundredths: 35 becomes 0.35.
                numExpThreshold.Value = (decimal)(trackExpThreshold.Value / 100.0);
                jobs[lbxJobs.SelectedIndex].ExposureThreshold = numExpThreshold.Value;
                GenerateScript();
            }
        }
        private void numExpThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Only spinner-driven changes run here. Scroll-driven changes are already handled by
            // trackExpThreshold_Scroll.
            if (!trackExpThreshold.Focused && lbxJobs.SelectedIndex > -1)
            {
                trackExpThreshold.Value = (int)(numExpThreshold.Value * 100);
                jobs[lbxJobs.SelectedIndex].ExposureThreshold = numExpThreshold.Value;
                GenerateScript();
            }
        }
        private void radCreationMode_CheckedChanged(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                // Greyscale is stored as 0 and any other checked creation mode as 1.
                if (radGreyscale.Checked)
                    jobs[lbxJobs.SelectedIndex].CreationMode = 0;
                else
                    jobs[lbxJobs.SelectedIndex].CreationMode = 1;
            }
            // The script is regenerated even when no job is selected.
            GenerateScript();
        }
        private void lbxImageFiles_DragEnter(object sender, DragEventArgs e)
        {
            // The copy effect is granted only for file drops and only once a job exists. Otherwise
            // the effect stays at its default and the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true && jobs.Count > 0)
            {
                e.Effect = DragDropEffects.All;
                lblDropImageFiles.Visible = true;
                lbxImageFiles.BackColor = SystemColors.ControlLight;
            }
        }
        private void lbxImageFiles_DragDrop(object sender, DragEventArgs e)
        {
            if (jobs.Count > 0)
            {
                // Dropped paths are sorted by name before being added, so images enter the job in
                // filename order rather than the order in which they were dragged.
                string[] list = (string[])(e.Data.GetData(DataFormats.FileDrop));
                Array.Sort(list);
                lblDropImageFiles.Visible = false;
                lbxImageFiles.BackColor = SystemColors.Window;
                addImages(list);
            }
        }
        private void lbxImageFiles_DragLeave(object sender, EventArgs e)
        {
            // Hides the drop hint and restores the normal background when the drag leaves without
            // dropping.
            lblDropImageFiles.Visible = false;
            lbxImageFiles.BackColor = SystemColors.Window;
        }
        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            // Shows the drop hint as soon as a drag crosses the form, without granting a drop
            // effect there.
            if (jobs.Count > 0)
            {
                lblDropImageFiles.Visible = true;
                lbxImageFiles.BackColor = SystemColors.ControlLight;
            }
        }
        private void btnSaveJob_Click(object sender, EventArgs e)
        {
            // The shared dialog's extension and filter are saved here and restored afterwards, so
            // other handlers find them as they were.
            string oldDefaultExt = saveFileDialog1.DefaultExt;
            string oldFilter = saveFileDialog1.Filter;
            saveFileDialog1.DefaultExt = "jobFuse";
            saveFileDialog1.Filter = "Job Files|*.jobFuse";
            // The suggested file name is the selected job's name, and the save writes that same
            // job.
            saveFileDialog1.FileName = jobs[lbxJobs.SelectedIndex].JobName;
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                saveJob(jobs[lbxJobs.SelectedIndex], saveFileDialog1.FileName);
            }
            saveFileDialog1.Filter = oldFilter;
            saveFileDialog1.DefaultExt = oldDefaultExt;
        }

        private void trackSpread_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicking the slider resets spread to 0.2.
            if (e.Button == MouseButtons.Right)
                numSpread.Value = 0.2M;
        }

        private void trackCenter_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicking the slider resets center to 0.5.
            if (e.Button == MouseButtons.Right)
                numCenter.Value = 0.5M;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Starts from the current output path and limits the choice to TIFF files.
            saveFileDialog1.FileName = txtOutput.Text;
            saveFileDialog1.DefaultExt = "tif";
            saveFileDialog1.Filter = "Tiff files|*.tif";
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                txtOutput.Text = saveFileDialog1.FileName;
            }
        }

        private void btnOpenJobs_Click(object sender, EventArgs e)
        {
            openFileDialog1.DefaultExt = "jobFuse";
            openFileDialog1.Filter = "Job Files|*.jobFuse";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                Job newJob;
                // Each chosen file is parsed. A file that parseJob returns null for is skipped.
                foreach (string file in openFileDialog1.FileNames)
                {
                    newJob = parseJob(file);
                    if (newJob != null)
                    {
                        // A job just loaded from disk starts marked as saved.
                        newJob.Saved = true;
                        addJob(newJob);
                        if (newJob.DoPreview)
                        {
                            // RunWorkerAsync throws if the worker is still busy. Waiting here
                            // while pumping messages makes previews build one job at a time and
                            // keeps the window responsive.
                            backgroundWorkerTempFiles.RunWorkerAsync(newJob);
                            Text = "TuFusion - Creating Preview Images for Job " + newJob.JobName + "...";
                            while (backgroundWorkerTempFiles.IsBusy)
                            {
                                Application.DoEvents();
                            }
                        }
                    }
                }
            }
        }

        private void trackDarken_Scroll(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                // The bracket sliders work in tenths: -15 becomes -1.5.
                numDarken.Value = (decimal)Math.Round(trackDarken.Value / 10.0, 1);
                GenerateScript();
            }
        }

        private void numDarken_ValueChanged(object sender, EventArgs e)
        {
            trackDarken.Value = (int)(Convert.ToDouble(numDarken.Value) * 10.0);
            // With sync on, lighten mirrors darken: -1.5 sets lighten to 1.5. Lighten's handler
            // then writes back 0 - 1.5 = -1.5, which equals darken's current value, so the spinner
            // raises no further change and the loop ends.
            if (chkBracketSync.Checked)
            {
                numLighten.Value = 0 - numDarken.Value;
            }
            // The value is stored even for programmatic changes. The script is regenerated only
            // when the user edited this spinner, because the scroll handler regenerates it itself.
            if (lbxJobs.SelectedIndex > -1)
                jobs[lbxJobs.SelectedIndex].BracketDark = numDarken.Value;
            if (numDarken.Focused && lbxJobs.SelectedIndex > -1)
            {
                GenerateScript();
            }
        }

        private void trackLighten_Scroll(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                // Tenths scaling, same as the darken slider.
                numLighten.Value = (decimal)Math.Round(trackLighten.Value / 10.0, 1);
                GenerateScript();
            }
        }

        private void numLighten_ValueChanged(object sender, EventArgs e)
        {
            trackLighten.Value = (int)(Convert.ToDouble(numLighten.Value) * 10.0);
            // Mirror of the darken sync: darken is set to the negated lighten value.
            if (chkBracketSync.Checked)
            {
                numDarken.Value = 0 - numLighten.Value;
            }
            if (lbxJobs.SelectedIndex > -1)
                jobs[lbxJobs.SelectedIndex].BracketLight = numLighten.Value;
            if (numLighten.Focused && lbxJobs.SelectedIndex > -1)
            {
                GenerateScript();
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the chosen preview size index so it can be restored on the next run.
            Properties.Settings.Default.PreviewSizeFactorIndex = cbxPreviewSizeFactor.SelectedIndex;
            Properties.Settings.Default.Save();

            foreach (Job thisJob in jobs)
            {
                // Empty strings mark temp files that were never created, so those entries are not
                // deleted.
                if (thisJob.OutputFilenameTemp != "")
                    File.Delete(thisJob.OutputFilenameTemp);

                if (thisJob.InputFilenamesTemp.Count > 0)
                {
                    foreach (string tempFile in thisJob.InputFilenamesTemp)
                    {
                        if (tempFile != "")
                            File.Delete(tempFile);
                    }
                }
            }
        }

        private void chkTooltips_CheckedChanged(object sender, EventArgs e)
        {
            toolTips.Active = chkTooltips.Checked;
        }

        private void cbxPresets_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 (for example, the edit area with nothing selected) gets only the background
            // and focus rectangle.
            if (e.Index < 0)
            {
                e.DrawBackground();
                e.DrawFocusRectangle();
                return;
            }

            e.DrawBackground();
            // The last two entries are the load and save commands used by
            // cbxPresets_SelectedIndexChanged, and they are drawn in italics to set them apart
            // from preset names.
            if (e.Index == cbxPresets.Items.Count - 1 || e.Index == cbxPresets.Items.Count - 2)
            {
                Font f = new Font(cbxPresets.Font.FontFamily, 8.25F, FontStyle.Italic);
                e.Graphics.DrawString(
                    cbxPresets.Items[e.Index].ToString(), 
                    f, 
                    Brushes.Black,
                    new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
                // The italic font is created for each item drawn, so it is disposed right after
                // use.
                f.Dispose();
            }
            else
            {
                e.Graphics.DrawString(
                    cbxPresets.Items[e.Index].ToString(),
                    cbxPresets.Font,
                    Brushes.Black,
                    new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            }
            e.DrawFocusRectangle();
        }

        private void cbxPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            string filter = "Preset Files|*.preFuse";

            // Index 0 serves as the neutral entry, and Apply stays disabled there.
            if (cbxPresets.SelectedIndex < 1)
            {
                btnApplyPresets.Enabled = false;
            }
            else
            {
                // The last entry saves the current settings as a preset file. The selection then
                // returns to 0, which runs this handler again and disables Apply.
                if (cbxPresets.SelectedIndex == cbxPresets.Items.Count - 1)
                {
                    saveFileDialog1.Filter = filter;
                    saveFileDialog1.FileName = "";
                    saveFileDialog1.InitialDirectory = txtPresetsDirectory.Text;
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        savePreset(saveFileDialog1.FileName);
                    }
                    saveFileDialog1.FileName = "";
                    cbxPresets.SelectedIndex = 0;
                }
                else if (cbxPresets.SelectedIndex == cbxPresets.Items.Count - 2)
                {
                    openFileDialog1.Filter = filter;
                    openFileDialog1.FileName = "";
                    openFileDialog1.InitialDirectory = txtPresetsDirectory.Text;
                    if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        parsePreset(openFileDialog1.FileName);
                    }
                    openFileDialog1.Filter = "";
                    cbxPresets.SelectedIndex = 0;
                }
                else
                {
                    // Any other entry is a preset name that Apply can load.
                    btnApplyPresets.Enabled = true;
                }
            }
        }

        private void btnApplyPresets_Click(object sender, EventArgs e)
        {
            // The file path is the presets directory plus the entry text and the extension. For
            // example, an entry "Night" resolves to "Night.preFuse" in that directory.
            parsePreset(Path.Combine(txtPresetsDirectory.Text, (string)cbxPresets.SelectedItem + ".preFuse"));
            cbxPresets.SelectedIndex = 0;
        }

        private void btnTuFuseLocation_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "tufuse.exe";
            saveFileDialog1.Filter = "Program Files|*.exe";
            // A save dialog is used to pick an existing program, so the overwrite prompt is turned
            // off for the pick and restored afterwards for the other handlers.
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                txtTuFuseLocation.Text = saveFileDialog1.FileName;
            }
            saveFileDialog1.OverwritePrompt = true;
        }

        private void btnDCRawLocation_Click(object sender, EventArgs e)
        {
            // Same pick-an-executable approach as for the TuFuse location.
            saveFileDialog1.FileName = "dcraw.exe";
            saveFileDialog1.Filter = "Program Files|*.exe";
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                txtDCRawLocation.Text = saveFileDialog1.FileName;
            }
            saveFileDialog1.OverwritePrompt = true;
        }

        private void btnViewerLocation_Click(object sender, EventArgs e)
        {
            // The viewer has no default file name to suggest.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Program Files|*.exe";
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                txtViewerLocation.Text = saveFileDialog1.FileName;
            }
            saveFileDialog1.OverwritePrompt = true;
        }

        private void btnPresetsDirectory_Click(object sender, EventArgs e)
        {
            // The selected folder becomes the base for preset file paths in btnApplyPresets_Click
            // and the preset dialogs.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.Cancel)
            {
                txtPresetsDirectory.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void txtViewerLocation_TextChanged(object sender, EventArgs e)
        {
            // The viewer path is handed straight to the viewer process.
            processViewer.StartInfo.FileName = txtViewerLocation.Text;
            if (txtViewerLocation.Text == "")
            {
                chkViewOutput.Enabled = false;
                chkViewOutput.Checked = false;
            }
            else
            {
                // View Output can only be turned on when the path names an existing file.
                // Otherwise it is disabled and cleared.
                if (new FileInfo(txtViewerLocation.Text).Exists)
                    chkViewOutput.Enabled = true;
                else
                {
                    chkViewOutput.Enabled = false;
                    chkViewOutput.Checked = false;
                }
            }
        }

        private void cbxPreviewSizeFactor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The size factor is looked up by the combo position in previewFactorSettings.
            previewFactor = previewFactorSettings[cbxPreviewSizeFactor.SelectedIndex];
            foreach (Job thisJob in jobs)
                thisJob.BA_LevelsPreview = -(cbxPreviewSizeFactor.SelectedIndex + 1);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the string to the shell, which opens it with its default handler.
            System.Diagnostics.Process.Start("www.tawbaware.com/tufuse.htm");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("www.rawconverter.example/dcraw/");
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This relative name resolves against the process's current working directory.
            System.Diagnostics.Process.Start("readme.txt");
        }

        private void radBracket_CheckedChanged(object sender, EventArgs e)
        {
            // The three bracket radios share this handler and tell themselves apart by control
            // Name. Any name other than radBoth or radLighten is treated as Darken.
            RadioButton btn = (RadioButton)sender;
            if (btn.Name == "radBoth")
            {
                trackLighten.Enabled = true;
                trackDarken.Enabled = true;
                // Both mode turns sync on before zeroing the values. Setting lighten to 0 then
                // mirrors 0 into darken.
                chkBracketSync.Checked = true;
                numLighten.Value = 0;
                numDarken.Value = 0;
                if (lbxJobs.SelectedIndex > -1)
                    jobs[lbxJobs.SelectedIndex].BracketType = Job.JobBracketType.Both;
            }
            else if (btn.Name == "radLighten")
            {
                // Lighten-only mode turns sync off and disables the darken slider, so only the
                // lighten value can move away from 0.
                chkBracketSync.Checked = false;
                numLighten.Value = 0;
                numDarken.Value = 0;
                trackLighten.Enabled = true;
                trackDarken.Enabled = false;
                if (lbxJobs.SelectedIndex > -1)
                    jobs[lbxJobs.SelectedIndex].BracketType = Job.JobBracketType.Lighten;
            }
            else
            {
                // Darken-only mode is the reverse: the lighten slider is disabled and sync is off.
                chkBracketSync.Checked = false;
                numLighten.Value = 0;
                numDarken.Value = 0;
                trackLighten.Enabled = false;
                trackDarken.Enabled = true;
                if (lbxJobs.SelectedIndex > -1)
                    jobs[lbxJobs.SelectedIndex].BracketType = Job.JobBracketType.Darken;
            }
            GenerateScript();
        }

        private void txtDCRawLocation_TextChanged(object sender, EventArgs e)
        {
            if (jobs.Count > 0)
            {
                foreach (Job thisJob in jobs)
                {
                    // Each open job receives the new dcraw path, so later jobs and earlier ones
                    // use the same converter location.
                    thisJob.DCRAW_Location = txtDCRawLocation.Text;
                }
            }
        }

    }
}
