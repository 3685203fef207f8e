/*
 * Keeps a list of fusion jobs in step with two owner-drawn list boxes and a set of parameter
 * controls. The selected row of lbxJobs is the index into jobs for every handler, and most
 * parameter handlers copy a control's value into that job and then call GenerateScript. parseJob
 * rebuilds a job from a saved file whose lines come in a fixed order. Previews run in three
 * stages: backgroundWorkerTempFiles writes resampled copies of the inputs, chkFastPreview puts a
 * script on queuePreview, and timerPreview starts backgroundWorkerPreview, which runs the external
 * executable on one queued script at a time. btnTufuse_Click runs the executable for one job or
 * for every job while the form is disabled.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Security.Permissions;

namespace TuFusion
{
    public partial class FormMain : Form  
    {
        /// <summary>
        /// Reads one value per line in a fixed order and ignores the key text in front of each '='.
        /// Reordering or removing a line therefore shifts every later value. Any failure returns
        /// null after a message box, so callers must check for null. A missing line makes ReadLine
        /// return null, which throws; a line without '=' makes index 1 throw; a value that does not
        /// parse also throws.
        /// </summary>
        private Job parseJob(string filename)
        {
            FileStream fp = null;
            TextReader reader = null;
            FileInfo finfo = new FileInfo(filename);
            // The job name is the file name without its extension, so "C:\jobs\sunset.job" gives
            // "sunset". The second constructor argument is left empty.
            Job j = new Job(finfo.Name.Remove(finfo.Name.Length-finfo.Extension.Length),"");
            j.Directory = finfo.DirectoryName;
            // The raw converter path comes from the options box at load time and is not read from
            // the file.
            j.DCRAW_Location = txtDCRawLocation.Text;

            try
            {
                fp = new FileStream(filename, FileMode.Open);
                reader = new StreamReader(fp);

                // Only the piece between the first and second '=' is kept, so a value that itself
                // contains '=' is cut short.
                j.BA_Levels = int.Parse(reader.ReadLine().Split('=')[1]);
                j.Iterations = int.Parse(reader.ReadLine().Split('=')[1]);
                j.Spread = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.Center = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.EditScript = bool.Parse(reader.ReadLine().Split('=')[1]);
                j.Compress = int.Parse(reader.ReadLine().Split('=')[1]);
                j.BitDepth = int.Parse(reader.ReadLine().Split('=')[1]);
                j.DoIntermediate = bool.Parse(reader.ReadLine().Split('=')[1]);
                j.DoJPG = bool.Parse(reader.ReadLine().Split('=')[1]);
                j.JPG_Level = int.Parse(reader.ReadLine().Split('=')[1]);
                j.KeepEXIF = bool.Parse(reader.ReadLine().Split('=')[1]);
                // The number is cast straight to the enum, and the cast accepts values that have
                // no named member.
                j.BracketType = (Job.JobBracketType) int.Parse(reader.ReadLine().Split('=')[1]);
                j.BracketDark = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.BracketLight = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.Mode1 = int.Parse(reader.ReadLine().Split('=')[1]);
                j.Mode2 = int.Parse(reader.ReadLine().Split('=')[1]);
                j.DoBlend180 = bool.Parse(reader.ReadLine().Split('=')[1]);
                j.Exposure1 = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.Contrast1 = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.Saturation1 = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.Exposure2 = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.Contrast2 = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.Saturation2 = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.Gamma = decimal.Parse(reader.ReadLine().Split('=')[1]);
                j.ExposureThreshold = decimal.Parse(reader.ReadLine().Split('=')[1]);
                // Any value containing "greyscale" selects mode 0. Every other value, including an
                // empty one, selects mode 1.
                if (reader.ReadLine().Split('=')[1].Contains("greyscale"))
                {
                    j.CreationMode = 0;
                }
                else
                {
                    j.CreationMode = 1;
                }
                string[] parts = reader.ReadLine().Split('=');
                j.OutputFilename = parts[1].Trim();
                parts = reader.ReadLine().Split('=');
                // The last line holds the input paths separated by tabs and is passed to AddImages
                // as a single array.
                string[] files = parts[1].Trim().Split('\t');
                j.AddImages(files);
                // This only enables the button when images were loaded. It never disables it.
                if (j.InputFilenames.Count > 0) { this.btnClearImages.Enabled = true; }
            }
            catch
            {
                MessageBox.Show("The job file could not be opened properly!", "Job Open Error");
                j = null;
            }
            finally
            {
                // The stream is closed on its own as well, which covers the case where the
                // StreamReader constructor threw after the FileStream had already opened.
                if (reader != null)
                {
                    reader.Close();
                }
                if (fp != null)
                {
                    fp.Close();
                }
            }
            return j;
        }

        private void btnAddImages_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Image Files|*.jpg;*.jpeg;*.tif;*cr2;*.crw;*.dng;*.nef|All Files|*.*";
            // Any result other than Cancel counts as confirmation.
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                Array.Sort(openFileDialog1.FileNames);
                addImages(openFileDialog1.FileNames);
            }
        }

        /// <summary>
        /// Paints one job row. The bold name sits at the top, an optional thumbnail is drawn at
        /// (X+4, Y+16), and the count and saved lines sit to its right. With a 64-pixel thumbnail
        /// the text starts at X+64+0+4 = X+68, which is the thumbnail's right edge. With no
        /// thumbnail, thumbXOffset keeps the text at X+8. The guard skips paint requests for
        /// indexes that jobs does not have.
        /// </summary>
        private void lbxJobs_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (jobs == null || jobs.Count < 1 || e.Index < 0 || e.Index >= jobs.Count) { return; }

            int imgWidth = 0; int thumbXOffset = 4;
            Font bFont = new Font(this.Font, FontStyle.Bold);
            Brush fBrush = Brushes.Black; Brush ssBrush = Brushes.Gray;
            // A highlighted background marks the selected row, so the text switches to lighter
            // brushes to stay readable.
            if (e.BackColor == SystemColors.Highlight) { fBrush = Brushes.White; ssBrush = SystemBrushes.ControlLight; };
            Image img = jobs[e.Index].JobImage;
            if (img != null) { imgWidth = img.Width; thumbXOffset = 0; }

            // Odd rows that are not selected get a striped fill. Selected rows and even rows use
            // the default background, which shows the highlight.
            if (e.Index % 2 == 1 && lbxJobs.SelectedIndex != e.Index)
            { e.Graphics.FillRectangle(SystemBrushes.ControlLight, e.Bounds); }
            else { e.DrawBackground(); }
            e.Graphics.DrawString(jobs[e.Index].JobName, bFont, fBrush, e.Bounds.X + 2, e.Bounds.Y + 2);
            e.Graphics.DrawString("Image Count: " + jobs[e.Index].InputFilenames.Count.ToString(), this.Font, ssBrush, e.Bounds.X + imgWidth + thumbXOffset + 4, e.Bounds.Y + 14.5f);
            if (jobs[e.Index].Saved)
            {
                e.Graphics.DrawString("Saved", this.Font, ssBrush, e.Bounds.X + imgWidth + thumbXOffset + 4, e.Bounds.Y + 27);
            }
            else
            {
                e.Graphics.DrawString("Unsaved", this.Font, ssBrush, e.Bounds.X + imgWidth + thumbXOffset + 4, e.Bounds.Y + 27);
            }
            if (img != null) { e.Graphics.DrawImage(img, e.Bounds.X + 4, e.Bounds.Y + 16, img.Width, img.Height); }
            // The bold font is created on every paint, so it is disposed here to avoid leaking a
            // GDI handle per redraw.
            bFont.Dispose();
        }

        /// <summary>
        /// Row height is 42 without a thumbnail and the thumbnail height plus 20 with one. This
        /// matches where DrawItem places the thumbnail at Y+16. WinForms raises this event only in
        /// OwnerDrawVariable mode.
        /// </summary>
        private void lbxJobs_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0 || jobs == null || jobs.Count < 1 || e.Index >= jobs.Count) { return; }
            if (jobs[e.Index].JobImage == null)
            { e.ItemHeight = 42; }
            else
            { e.ItemHeight = jobs[e.Index].JobImage.Height + 20; }
        }

        /// <summary>
        /// Refresh repaints every row so the stripe and highlight follow the new selection. The
        /// image list is then rebuilt for the new job before its parameters and preview are loaded.
        /// </summary>
        private void lbxJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbxJobs.SuspendLayout();
            lbxJobs.Refresh();
            lbxJobs.ResumeLayout();
            populateLbxImageFiles();

            if (lbxJobs.SelectedIndex > -1)
            {
                updateParameters(jobs[lbxJobs.SelectedIndex]);
                updatePreviewer(jobs[lbxJobs.SelectedIndex]);
            }
            else { updatePreviewer(null); }
        }

        /// <summary>
        /// Draws the image list of the job selected in lbxJobs. File names and thumbnails live in
        /// separate lists that can differ in length, so both are checked before either is indexed.
        /// </summary>
        private void lbxImageFiles_DrawItem(object sender, DrawItemEventArgs e)
        {
            int x = lbxJobs.SelectedIndex;
            if (jobs == null || jobs.Count < 1 || e.Index < 0 || x < 0) { return; }
            if (jobs[x].InputFilenames.Count <= e.Index || jobs[x].FileThumbnails.Count <= e.Index) { return; }

            int imgWidth = 0;
            Font bFont = new Font(this.Font, FontStyle.Bold);
            Brush fBrush = Brushes.Black;
            if (e.BackColor == SystemColors.Highlight) { fBrush = Brushes.White; };
            Image img = jobs[x].FileThumbnails[e.Index];
            if (img != null) { imgWidth = img.Width; }

            if (e.Index % 2 == 1 && lbxImageFiles.SelectedIndex != e.Index)
            { e.Graphics.FillRectangle(SystemBrushes.ControlLight, e.Bounds); }
            else 
            { e.DrawBackground(); };
            if(img != null)
            { e.Graphics.DrawImage(img, e.Bounds.X + 4, e.Bounds.Y + 4, img.Width, img.Height); }
            // The file name is placed about half the row height down, minus 8 pixels. In a
            // 72-pixel row it starts at Y+28.
            e.Graphics.DrawString(jobs[x].InputFilenames[e.Index], this.Font, fBrush, e.Bounds.X + imgWidth + 6, e.Bounds.Y + e.Bounds.Height / 2f - 8);
            bFont.Dispose();
        }

        /// <summary>
        /// A 36-pixel default is used when the thumbnail is missing or not ready yet. Otherwise the
        /// thumbnail height plus 8 leaves 4 pixels above it, matching the Y+4 used in DrawItem, and
        /// 4 below.
        /// </summary>
        private void lbxImageFiles_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            int x = lbxJobs.SelectedIndex;
            if (e.Index < 0 || jobs == null || jobs.Count < 1 || x < 0) { return; }
            if (jobs[x].FileThumbnails.Count <= e.Index || jobs[x].FileThumbnails[e.Index] == null)
            { e.ItemHeight = 36; }
            else
            { e.ItemHeight = jobs[x].FileThumbnails[e.Index].Height + 8; }
        }

        /// <summary>
        /// Refresh repaints so the stripes follow the selection. Remove is enabled whenever at
        /// least one file is selected.
        /// </summary>
        private void lbxImageFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbxImageFiles.SuspendLayout();
            lbxImageFiles.Refresh();
            lbxImageFiles.ResumeLayout();

            if (lbxImageFiles.SelectedIndices.Count > 0)
            { this.btnRemoveImage.Enabled = true; }
            else { this.btnRemoveImage.Enabled = false; };
        }

        /// <summary>
        /// Removes the same index from the job and from the list box so the two stay aligned. The
        /// job list is then repainted so its image count changes, and the script is rebuilt.
        /// </summary>
        private void btnRemoveImage_Click(object sender, EventArgs e)
        {
            int jobSelected = lbxJobs.SelectedIndex;
            int imageSelected = lbxImageFiles.SelectedIndex;
            
            jobs[jobSelected].RemoveImage(imageSelected);
            lbxImageFiles.Items.RemoveAt(imageSelected);
            lbxJobs.Refresh();
            GenerateScript();
        }

        /// <summary>
        /// Removes the job from jobs and from lbxJobs at the same index so that list index and job
        /// index keep matching.
        /// </summary>
        private void btnDeleteJob_Click(object sender, EventArgs e)
        {
            int jobSelected = lbxJobs.SelectedIndex;

            lbxImageFiles.Items.Clear();
            jobs.RemoveAt(jobSelected);
            lbxJobs.Items.RemoveAt(jobSelected);

            // Selecting the first remaining job raises SelectedIndexChanged, which reloads the
            // image list and parameters. When no jobs are left, every control that needs a job is
            // disabled.
            if (lbxJobs.Items.Count > 0)
            { lbxJobs.SelectedIndex = 0; }
            else
            {
                this.btnDeleteJob.Enabled = false; this.btnClearQueue.Enabled = false; this.btnSaveJob.Enabled = false;
                this.grpImageFiles.Enabled = false; this.grpMixingParameters.Enabled = false; this.grpCurveParameters.Enabled = false;
                this.grpOutput.Enabled = false;
                this.grpBracket.Enabled = false; this.grpIteration1.Enabled = false; this.grpIteration2.Enabled = false; this.grpExposure.Enabled = false;
                this.txtOutput.Enabled = false; this.btnSave.Enabled = false; this.btnTufuse.Enabled = false;
                this.chkEditScript.Enabled = false; this.txtScript.Enabled = false;
            }

        }

        /// <summary>
        /// The button is disabled before the selection is checked, so it is disabled even when no
        /// job is selected.
        /// </summary>
        private void btnClearImages_Click(object sender, EventArgs e)
        {
            this.btnClearImages.Enabled = false;
            int x = lbxJobs.SelectedIndex;
            if (x < 0) { return; }
            lbxImageFiles.Items.Clear();
            jobs[x].InputFilenames.Clear();
            jobs[x].FileThumbnails.Clear();
            jobs[x].JobImage = null;
            jobs[x].InputFilenamesTemp.Clear();
            // The job is renamed from its 1-based position, so index 2 becomes "Job 3".
            jobs[x].JobName = "Job " + (x + 1).ToString();
            txtOutput.Text = "";

            lbxJobs.SuspendLayout();
            // Removing and reinserting the item makes the list box measure it again, so the row
            // shrinks back to 42 pixels once the thumbnail is gone. Reselecting it then raises
            // SelectedIndexChanged and reloads the panels.
            lbxJobs.Items.RemoveAt(x);
            lbxJobs.Items.Insert(x, jobs[x]);
            lbxJobs.SelectedIndex = x;
            lbxJobs.ResumeLayout();
        }

        /// <summary>
        /// Empties both lists and the job collection together, clears the previewer, and disables
        /// the same controls that deleting the last job disables.
        /// </summary>
        private void btnClearQueue_Click(object sender, EventArgs e)
        {
            lbxJobs.Items.Clear();
            lbxImageFiles.Items.Clear();
            jobs.Clear();
            updatePreviewer(null);
            this.btnDeleteJob.Enabled = false; this.btnClearQueue.Enabled = false; this.btnSaveJob.Enabled = false;
            this.grpImageFiles.Enabled = false; this.grpMixingParameters.Enabled = false; this.grpCurveParameters.Enabled = false;
            this.grpOutput.Enabled = false;
            this.grpBracket.Enabled = false; this.grpIteration1.Enabled = false; this.grpIteration2.Enabled = false; this.grpExposure.Enabled = false;
            this.txtOutput.Enabled = false; this.btnSave.Enabled = false; this.btnTufuse.Enabled = false;
            this.chkEditScript.Enabled = false; this.txtScript.Enabled = false;
        }

        private void btnAddNewJob_Click(object sender, EventArgs e)
        {
            addJob();
        }

        /// <summary>
        /// Turning preview on shows the previewer, pauses it when the selected job does not want
        /// previews, and queues that job's fast script for timerPreview to pick up. Turning it off
        /// hides the previewer and unpauses it.
        /// </summary>
        private void chkFastPreview_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFastPreview.Checked)
            {
                previewer.Show();
                if (lbxJobs.SelectedIndex > -1)
                {
                    previewer.Pause = !jobs[lbxJobs.SelectedIndex].DoPreview;
                    queuePreview.Enqueue(jobs[lbxJobs.SelectedIndex].FastScript());
                }
            }
            else { previewer.Hide(); previewer.Pause = false; }
        }

        /// <summary>
        /// Runs on the worker thread. Each input is resampled by previewFactor into tempFolder as a
        /// .jpg with the same base name, so "D:\raw\IMG_01.CR2" becomes tempFolder + "IMG_01.jpg".
        /// isImage decides between the image path and the raw converter path.
        /// </summary>
        private void backgroundWorkerTempFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            Job j = (Job)e.Argument;
            if (j == null) { return; }
            try
            {
                List<string> inputFilenamesTemp = new List<string>();
                foreach (string s in j.InputFilenames)
                {
                    FileInfo f = new FileInfo(s);
                    string tmp = tempFolder + f.Name.Remove(f.Name.Length - f.Extension.Length) + ".jpg";
                    
                    if (isImage(s))
                    {
                        resampleImage(s, tmp, previewFactor);
                    }
                    else
                    {
                        resampleRaw(s, tmp, previewFactor);
                    }
                    inputFilenamesTemp.Add(tmp);
                }
                // The temp list is assigned only after every input succeeded. On failure the catch
                // turns previews off for the job, and e.Result stays null, so the completion
                // handler passes null to updatePreviewer.
                j.InputFilenamesTemp = inputFilenamesTemp;
                j.OutputFilenameTemp = tempFolder + j.JobName + ".tif";
                e.Result = j;
            }
            catch
            {
                j.DoPreview = false;
                j.OutputFilenameTemp = "";
            }
        }

        /// <summary>
        /// Runs back on the UI thread. It restores the title, rebuilds the script now that temp
        /// names may exist, and updates the previewer with the job or with null.
        /// </summary>
        private void backgroundWorkerTempFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Text = "TuFusion";
            GenerateScript();
            updatePreviewer((Job)e.Result);
        }

        /// <summary>
        /// The executable path is checked on every tick. A preview starts only when something is
        /// queued, a job is selected and the worker is idle, so at most one preview process runs at
        /// a time.
        /// </summary>
        private void timerPreview_Tick(object sender, EventArgs e)
        {
            int x = lbxJobs.SelectedIndex;
            if (txtTuFuseLocation.Text == "" || !new FileInfo(txtTuFuseLocation.Text).Exists)
            {
                previewer.Text = "Preview Unavailable Since Tufuse.exe Cannot Be Found";
                return;
            }

            if (queuePreview.Count > 0 && x > -1 && !backgroundWorkerPreview.IsBusy)
            {
                previewer.Text = "Updating...";
                backgroundWorkerPreview.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The track bar holds thousandths, so a position of 250 becomes 0.25.
        /// </summary>
        private void trackCenter_Scroll(object sender, EventArgs e)
        {
            numCenter.Value = (decimal)trackCenter.Value / 1000;
        }

        /// <summary>
        /// Writing the track bar value from code does not raise Scroll, so the two controls do not
        /// feed each other in a loop.
        /// </summary>
        private void numCenter_ValueChanged(object sender, EventArgs e)
        {
            trackCenter.Value = (int)(numCenter.Value * 1000);
            if (lbxJobs.SelectedIndex > -1) { jobs[lbxJobs.SelectedIndex].Center = numCenter.Value; GenerateScript(); }
        }

        /// <summary>
        /// Takes one queued script as the command-line arguments and spins until the process exits.
        /// Any exception, such as a bad path or an empty queue, marks the run as cancelled.
        /// </summary>
        private void backgroundWorkerPreview_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                processPreview.StartInfo.FileName = txtTuFuseLocation.Text;
                processPreview.StartInfo.Arguments = queuePreview.Dequeue();
                processPreview.Start();
                do { } while (!processPreview.HasExited);
            }
            catch
            { e.Cancel = true; }
        }

        /// <summary>
        /// doPreview is set whether or not the run succeeded. The previewer reloads only when fast
        /// preview is still on and a job is still selected.
        /// </summary>
        private void backgroundWorkerPreview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            doPreview = true;

            if (e.Cancelled)
            {
                previewer.Text = "Preview Could Not Be Updated";
            }
            else if (chkFastPreview.Checked && lbxJobs.SelectedIndex > -1)
            {
                previewer.Text = "Fast Preview";
                updatePreviewer(jobs[lbxJobs.SelectedIndex]);
            }

        }

        /// <summary>
        /// Same thousandths mapping as the center control: a position of 1500 becomes 1.5.
        /// </summary>
        private void trackSpread_Scroll(object sender, EventArgs e)
        {
            numSpread.Value = (decimal)trackSpread.Value / 1000;
        }

        private void numSpread_ValueChanged(object sender, EventArgs e)
        {
            trackSpread.Value = (int)(numSpread.Value * 1000);
            if (lbxJobs.SelectedIndex > -1) { jobs[lbxJobs.SelectedIndex].Spread = numSpread.Value; GenerateScript(); }
        }

        /// <summary>
        /// The combo box index itself is stored as BA_Levels.
        /// </summary>
        private void cbxBA_Levels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1) { jobs[lbxJobs.SelectedIndex].BA_Levels = cbxBA_Levels.SelectedIndex; GenerateScript(); }
        }

        /// <summary>
        /// Index 0 turns the second iteration group off and index 1 turns it on. The index is then
        /// stored as Iterations.
        /// </summary>
        private void cbxIterations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxIterations.SelectedIndex == 0)
            {
                if (grpIteration2.Enabled) 
                { grpIteration2.Enabled = false; }
            }
            else if (cbxIterations.SelectedIndex == 1)
            {
                if (!grpIteration2.Enabled)
                { grpIteration2.Enabled = true; }
            }
            if (lbxJobs.SelectedIndex > -1) { jobs[lbxJobs.SelectedIndex].Iterations = cbxIterations.SelectedIndex; GenerateScript(); }
        }

        /// <summary>
        /// Batch mode processes every row in list order. Otherwise only the selected row is
        /// processed.
        /// </summary>
        private void btnTufuse_Click(object sender, EventArgs e)
        {
            int[] jobsToProcess;

            if (chkBatchProcess.Checked)
            { 
                jobsToProcess = new int[lbxJobs.Items.Count]; 
                for(int t = 0; t < lbxJobs.Items.Count; t++)
                { jobsToProcess[t] = t; }
            }
            else { jobsToProcess = new int[] { lbxJobs.SelectedIndex }; }

            try
            {
                // The working directory is set to the application folder before the executable is
                // launched.
                Environment.CurrentDirectory = Application.StartupPath;
                this.Enabled = false;
                for(int j = 0; j < jobsToProcess.Length; j++)
                {
                    // Selecting each job raises SelectedIndexChanged, which loads that job into
                    // the controls, so txtScript and txtOutput describe it. A manually edited
                    // script is kept rather than regenerated.
                    lbxJobs.SelectedIndex = jobsToProcess[j];
                    if (!chkEditScript.Checked) { GenerateScript(); }
                    // Refresh forces a repaint because the busy wait below blocks the UI thread
                    // until the process exits.
                    this.Refresh();
                    processTufuse.StartInfo.FileName = txtTuFuseLocation.Text;
                    processTufuse.StartInfo.Arguments = txtScript.Text;
                    processTufuse.Start();

                    do { }
                    while (!processTufuse.HasExited);

                    // JPEG resave errors are caught here, inside the loop, so one failed resave
                    // does not end a batch.
                    if (chkResaveAsJpeg.Checked)
                    { 
                        try 
                        { resaveJPEG(txtOutput.Text, (int)numJpegQuality.Value, chkKeepExif.Checked); }
                        catch
                        { MessageBox.Show("There was a problem saving the output as a JPEG, or with preserving the EXIF information.", "Save Error"); }
                    }

                    if (chkViewOutput.Checked)
                    {
                        try
                        {
                            processViewer.StartInfo.FileName = txtViewerLocation.Text;
                            string viewPath = txtOutput.Text;
                            FileInfo f = new FileInfo(viewPath);
                            // When the output was resaved, the extension is swapped so the viewer
                            // opens the JPEG: "out.tif" becomes "out.jpg".
                            if (chkResaveAsJpeg.Checked) { viewPath = viewPath.Remove(txtOutput.Text.Length - f.Extension.Length) + ".jpg"; }
                            // Embedded quotes are stripped and the path is wrapped in quotes, so a
                            // path with spaces reaches the viewer as one argument.
                            processViewer.StartInfo.Arguments = "\"" + viewPath.Replace("\"", "") + "\"";
                            processViewer.Start();
                        }
                        catch
                        {
                            MessageBox.Show("There was a problem sending the output image to the external viewer. Have you specified the location of the viewer in \"TuFusion Options\" tab?", "External Viewer Error");
                        }
                    }
                }
            }
            catch
            {
                // An exception that reaches this catch stops the remaining jobs in a batch.
                MessageBox.Show("There was an error in trying to call tufuse.exe. The error probably arose due to the fact that tufuse.exe cannot be found, or that you prevented tufuse.exe from running by denying the security prompt.", "Tufuse.exe Error");
            }
            finally
            {
                // The finally block re-enables the form even when a run failed.
                if (!this.Enabled) { this.Enabled = true; }
                this.Refresh();
            }
        }

        private void txtOutput_TextChanged(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1) { jobs[lbxJobs.SelectedIndex].OutputFilename = txtOutput.Text; GenerateScript(); }
        }

        /// <summary>
        /// Edit mode makes the script box editable and stores its current text in the job. It
        /// disables every parameter group so their handlers cannot overwrite the text, and it
        /// forces fast preview off. Leaving edit mode rebuilds the script from the job parameters.
        /// </summary>
        private void chkEditScript_CheckedChanged(object sender, EventArgs e)
        {
            txtScript.Enabled = chkEditScript.Checked;
            if (lbxJobs.SelectedIndex > -1)
            {
                jobs[lbxJobs.SelectedIndex].EditScript = chkEditScript.Checked;
                if (chkEditScript.Checked) { jobs[lbxJobs.SelectedIndex].ScriptEdited = txtScript.Text; }
            }
            grpImageFiles.Enabled = !chkEditScript.Checked; grpMixingParameters.Enabled = !chkEditScript.Checked; grpCurveParameters.Enabled = !chkEditScript.Checked;
            grpOutput.Enabled = !chkEditScript.Checked;
            grpBracket.Enabled = !chkEditScript.Checked; grpIteration1.Enabled = !chkEditScript.Checked; grpIteration2.Enabled = !chkEditScript.Checked; grpExposure.Enabled = !chkEditScript.Checked;
            txtOutput.Enabled = !chkEditScript.Checked; btnSave.Enabled = !chkEditScript.Checked;
            this.chkFastPreview.Checked = false; this.chkFastPreview.Enabled = !chkEditScript.Checked;
            if (!chkEditScript.Checked) { GenerateScript(); }
        }

        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// The combo box index is stored directly as Compress.
        /// </summary>
        private void cbxCompress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1) { jobs[lbxJobs.SelectedIndex].Compress = cbxCompress.SelectedIndex; GenerateScript(); }
        }

        private void cbxBitDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1) { jobs[lbxJobs.SelectedIndex].BitDepth = cbxBitDepth.SelectedIndex; GenerateScript(); }
        }

        private void chkIntermediate_CheckedChanged(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1) { jobs[lbxJobs.SelectedIndex].DoIntermediate = chkIntermediate.Checked; GenerateScript(); }
        }

        private void chkBlend360_CheckedChanged(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1) { jobs[lbxJobs.SelectedIndex].DoBlend180 = chkBlend360.Checked; GenerateScript(); }
        }

        /// <summary>
        /// Unchecking resave also clears Keep EXIF. All three JPEG settings are copied to the job
        /// without calling GenerateScript, because btnTufuse_Click applies them after the external
        /// process has run.
        /// </summary>
        private void chkResaveAsJpeg_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkResaveAsJpeg.Checked)
            { chkKeepExif.Checked = false; }

            chkKeepExif.Enabled = chkResaveAsJpeg.Checked;
            numJpegQuality.Enabled = chkResaveAsJpeg.Checked;
            
            int x = lbxJobs.SelectedIndex;
            if (x < 0) { return; }
            
            jobs[x].DoJPG = chkResaveAsJpeg.Checked;
            jobs[x].JPG_Level = (int)numJpegQuality.Value;
            jobs[x].KeepEXIF = chkKeepExif.Checked;
        }

        private void chkKeepExif_CheckedChanged(object sender, EventArgs e)
        {
            int x = lbxJobs.SelectedIndex;
            if (x < 0) { return; }
            jobs[x].KeepEXIF = chkKeepExif.Checked;
        }

        private void numJpegQuality_ValueChanged(object sender, EventArgs e)
        {
            int x = lbxJobs.SelectedIndex;
            if (x < 0) { return; }
            jobs[x].JPG_Level = (int)numJpegQuality.Value;
        }

        /// <summary>
        /// Checking the box locks the exposure weight by disabling its controls. When the user
        /// clicked this box (it has focus), the other two locks are cleared, so a click leaves at
        /// most one weight locked.
        /// </summary>
        private void chkExposure1_CheckedChanged(object sender, EventArgs e)
        {
            trackExposure1.Enabled = !chkExposure1.Checked; numExposure1.Enabled = !chkExposure1.Checked;
            if (chkExposure1.Focused) { chkContrast1.Checked = false; chkSaturate1.Checked = false; }
        }

        /// <summary>
        /// The track bar holds hundredths, so 45 becomes 0.45. normalize1 is told not to touch this
        /// weight or any locked weight. Whatever gap is left from 1.0 is then added to this weight
        /// so the three sum to exactly 1. For example, a sum of 0.99 gives a remainder of 0.01.
        /// </summary>
        private void trackExposure1_Scroll(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                numExposure1.Value = (decimal)Math.Round(trackExposure1.Value / 100d, 3);
                normalize1(false, !chkContrast1.Checked, !chkSaturate1.Checked);
                decimal remainder = 1.0M - numExposure1.Value - numContrast1.Value - numSaturate1.Value;
                numExposure1.Value = numExposure1.Value + remainder;
                jobs[lbxJobs.SelectedIndex].Exposure1 = numExposure1.Value;
                GenerateScript();
            }
        }

        /// <summary>
        /// The track bar is synced on every change, but weights are rebalanced only when the
        /// numeric box has focus. This keeps changes made from code, such as those from normalize1,
        /// from rebalancing again. The assignment below raises this event once more, finds a
        /// remainder of 0, and stops there.
        /// </summary>
        private void numExposure1_ValueChanged(object sender, EventArgs e)
        {
            trackExposure1.Value = (int)((double)numExposure1.Value * 100);
            if (numExposure1.Focused && lbxJobs.SelectedIndex > -1)
            {
                normalize1(false, !chkContrast1.Checked, !chkSaturate1.Checked);
                decimal remainder = 1.0M - numExposure1.Value - numContrast1.Value - numSaturate1.Value;
                numExposure1.Value = numExposure1.Value + remainder;
                jobs[lbxJobs.SelectedIndex].Exposure1 = numExposure1.Value;
                GenerateScript();
            }
        }

        /// <summary>
        /// Same lock rule as exposure: the contrast lock is applied, and a user click clears the
        /// other two locks.
        /// </summary>
        private void chkContrast1_CheckedChanged(object sender, EventArgs e)
        {
            trackContrast1.Enabled = !chkContrast1.Checked; numContrast1.Enabled = !chkContrast1.Checked;
            if (chkContrast1.Focused) { chkExposure1.Checked = false; chkSaturate1.Checked = false; }
        }

        /// <summary>
        /// Same rebalancing as exposure, with contrast as the weight that absorbs the remainder.
        /// </summary>
        private void trackContrast1_Scroll(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                numContrast1.Value = (decimal)Math.Round(trackContrast1.Value / 100d, 3);
                normalize1(!chkExposure1.Checked, false, !chkSaturate1.Checked);
                decimal remainder = 1.0M - numExposure1.Value - numContrast1.Value - numSaturate1.Value;
                numContrast1.Value = numContrast1.Value + remainder;
                jobs[lbxJobs.SelectedIndex].Contrast1 = numContrast1.Value;
                GenerateScript();
            }
        }

        private void numContrast1_ValueChanged(object sender, EventArgs e)
        {
            trackContrast1.Value = (int)((double)numContrast1.Value * 100);
            if (numContrast1.Focused && lbxJobs.SelectedIndex > -1)
            {
                normalize1(!chkExposure1.Checked, false, !chkSaturate1.Checked);
                decimal remainder = 1.0M - numExposure1.Value - numContrast1.Value - numSaturate1.Value;
                numContrast1.Value = numContrast1.Value + remainder;
                jobs[lbxJobs.SelectedIndex].Contrast1 = numContrast1.Value;
                GenerateScript();
            }
        }

        /// <summary>
        /// Same lock rule for saturation.
        /// </summary>
        private void chkSaturate1_CheckedChanged(object sender, EventArgs e)
        {
            trackSaturate1.Enabled = !chkSaturate1.Checked; numSaturate1.Enabled = !chkSaturate1.Checked;
            if (chkSaturate1.Focused) { chkExposure1.Checked = false; chkContrast1.Checked = false; }
        }

        /// <summary>
        /// Same rebalancing, with saturation as the weight that absorbs the remainder.
        /// </summary>
        private void trackSaturate1_Scroll(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                numSaturate1.Value = (decimal)Math.Round(trackSaturate1.Value / 100d, 3);
                normalize1(!chkExposure1.Checked, !chkContrast1.Checked, false);
                decimal remainder = 1.0M - numExposure1.Value - numContrast1.Value - numSaturate1.Value;
                numSaturate1.Value = numSaturate1.Value + remainder;
                jobs[lbxJobs.SelectedIndex].Saturation1 = numSaturate1.Value;
                GenerateScript();
            }
        }

        private void numSaturate1_ValueChanged(object sender, EventArgs e)
        {
            trackSaturate1.Value = (int)((double)numSaturate1.Value * 100);
            if (numSaturate1.Focused && lbxJobs.SelectedIndex > -1)
            {
                normalize1(!chkExposure1.Checked, !chkContrast1.Checked, false);
                decimal remainder = 1.0M - numExposure1.Value - numContrast1.Value - numSaturate1.Value;
                numSaturate1.Value = numSaturate1.Value + remainder;
                jobs[lbxJobs.SelectedIndex].Saturation1 = numSaturate1.Value;
                GenerateScript();
            }
        }

        /// <summary>
        /// The combo box index is stored as Mode1 for the first iteration.
        /// </summary>
        private void cbxMode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxJobs.SelectedIndex > -1)
            {
                jobs[lbxJobs.SelectedIndex].Mode1 = cbxMode1.SelectedIndex;
                GenerateScript();
            }
        }

        /// <summary>
        /// Same lock rule as the first iteration, applied to the second iteration's controls.
        /// </summary>
        private void chkExposure2_CheckedChanged(object sender, EventArgs e)
        {
            trackExposure2.Enabled = !chkExposure2.Checked; numExposure2.Enabled = !chkExposure2.Checked;
            if (chkExposure2.Focused) { chkContrast2.Checked = false; chkSaturate2.Checked = false; }

        }
    }

}
