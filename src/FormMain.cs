/*
 * Main window that keeps a list of Job objects and shows them in lbxJobs, where the selected list
 * index is also the index into jobs, so the controls always edit the selected job. Most control
 * changes end in GenerateScript, which rebuilds the selected job's full script in txtScript and
 * leaves its fast script as the only entry in queuePreview. Adding images starts
 * backgroundWorkerTempFiles on the job, and the preview window follows the job's temporary output.
 * Presets are key = value text files whose lines are written and read back in one fixed order.
 * Helper methods shrink images (raw files via the external converter first), re-save output as
 * JPEG with optional EXIF copied, and write a job to disk.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TuFusion.Properties;

namespace TuFusion
{
    public partial class FormMain : System.Windows.Forms.Form
    {

        #region Constructors, destructors, and initialization ###############################################################################
        public FormMain()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because initialize reads and sets the
            // designer-created controls, which do not exist before it.
            initialize();
        }

        #endregion ##########################################################################################################################

        // Utilities ###############################################################
        CultureInfo culture = new CultureInfo("en-US"); // Do not allow the user to use 
                                                       // their local culture's separator character

        private ImageCodecInfo getEncoderInfo(String mimeType)
        {
            // Linear search of the installed GDI+ encoders by exact MIME string, e.g.
            // "image/jpeg"; null is returned when no encoder matches.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Write-only: assigning it only ticks or clears chkFastPreview, so any effect comes from
        /// that checkbox's own handling.
        /// </summary>
        public bool PreviewerShowing
        {
            set { chkFastPreview.Checked = value; }
        }

        // Globals #################################################################
        
        bool doPreview = true;
        /// <summary>
        /// Kept in step with lbxJobs.Items: every add goes to both lists in the same order, so
        /// lbxJobs.SelectedIndex is used directly as an index into this list throughout the form.
        /// </summary>
        List<Job> jobs = new List<Job>();         // A list of all the batch jobs
        List<string> tempFiles = new List<string>(); // A list of temorary files for BackgroundWorker to dispose of
        /// <summary>
        /// A single preview window reused for every job; initialize makes this form its owner.
        /// </summary>
        PictureViewer previewer = new PictureViewer();
        /// <summary>
        /// GenerateScript clears it before each enqueue, so only the newest fast script is left
        /// waiting.
        /// </summary>
        Queue<string> queuePreview = new Queue<string>(1); // A job for the BackgroundWorkerTempFiles to do
        /// <summary>
        /// Indexed by cbxPreviewSizeFactor.SelectedIndex, so its four entries must match that
        /// combo's items in order.
        /// </summary>
        int[] previewFactorSettings = { 2, 4, 8, 16 };
        int previewFactor = 4;

        #region Temporary Setup methods #############################################################################################
        private void initialize()
        {
            // The handler is called directly with empty arguments so its logic runs once at
            // startup, before the text box is filled from settings further down.
            txtViewerLocation_TextChanged(txtViewerLocation, new EventArgs());
            // An empty setting counts as unset; the default is the tool's executable name in the
            // application's startup folder.
            if (Settings.Default.TufuseLocation == "") Settings.Default.TufuseLocation = Path.Combine(Application.StartupPath, "tufuse.exe");
            if (Settings.Default.DCRawLocation == "") Settings.Default.DCRawLocation = Path.Combine(Application.StartupPath, "dcraw.exe");
            lblTuFusion.Text += Application.ProductVersion;
            tempFolder = System.IO.Path.GetTempPath();

            addJob(); // Add the first job to the job queue listbox

            lbxJobs.SelectedIndex = 0; // assume there will be at least 1 job in the queue
            
            // Fixed starting selections; each index must exist in the combo's item list, or the
            // SelectedIndex setter throws.
            cbxBA_Levels.SelectedIndex = 9;
            cbxIterations.SelectedIndex = 1;

            // As an owned form, the previewer stays above this window and minimises with it.
            previewer.Owner = this;
            timerPreview.Start();

            txtTuFuseLocation.Text = Settings.Default.TufuseLocation;
            txtDCRawLocation.Text = Settings.Default.DCRawLocation;
            txtViewerLocation.Text = Settings.Default.ImageViewerLocation;

            if (Settings.Default.PresetsDirectory == "") Settings.Default.PresetsDirectory = Path.Combine(Application.StartupPath, "presets") + Path.DirectorySeparatorChar;

            // The saved index must lie between 0 and 3, because it is also used to index
            // previewFactorSettings below.
            cbxPreviewSizeFactor.SelectedIndex = Settings.Default.PreviewSizeFactorIndex;
            chkAutomaticOutputGenerate.Checked = Settings.Default.AutoNameGenerate;
            toolTips.Active = Settings.Default.TooltipsEnable;
            chkTooltips.Checked = toolTips.Active;
            chkBatchProcess.Checked = Settings.Default.BatchProcessEnable;

            // Example: a saved index of 1 gives previewFactor = previewFactorSettings[1] = 4.
            previewFactor = previewFactorSettings[cbxPreviewSizeFactor.SelectedIndex];

            addPresets();
        }

        // Preset methods #################################################################################################################
        private void addPresets()
        {
            // The combo is rebuilt from scratch: a blank first entry, then one name per preset
            // file found, then the two command entries.
            cbxPresets.Items.Clear();
            cbxPresets.Items.Add("");
            
            if (txtPresetsDirectory.Text == "") txtPresetsDirectory.Text = Path.Combine(Application.StartupPath, "Presets"); // if empty, set default

            DirectoryInfo folder = new DirectoryInfo(txtPresetsDirectory.Text);

            if (folder.Exists)
            {
                // Only files with the .preFuse extension count; when the folder does not exist,
                // just the blank and command entries are listed.
                FileInfo[] presets = folder.GetFiles("*.preFuse");

                // The extension is cut off by length, e.g. "Sunset.preFuse" is listed as "Sunset".
                for (int i = 0; i < presets.Length; ++i)
                    cbxPresets.Items.Add(presets[i].Name.Remove(presets[i].Name.Length - presets[i].Extension.Length));
            }

            // These two entries always come after the preset names, so their indexes move with the
            // number of presets found.
            cbxPresets.Items.AddRange(new string[] { "Open...", "Save..." });
        }

        private void savePreset(string filename)
        {
            FileStream outStream = null; TextWriter writer = null;

            try
            {
                // FileMode.Create replaces any existing file with the same name.
                outStream = new FileStream(filename, FileMode.Create);
                writer = new StreamWriter(outStream);

                // Combo boxes are saved by SelectedIndex, not text, so a preset only makes sense
                // while the combos keep the same item order.
                string preset = "ba_levels = " + cbxBA_Levels.SelectedIndex.ToString(culture) + "\r\n";
                preset += "iterations = " + cbxIterations.SelectedIndex.ToString(culture) + "\r\n";
                preset += "spread = " + numSpread.Value.ToString(culture) + "\r\n";
                preset += "center = " + numCenter.Value.ToString(culture) + "\r\n";
                preset += "compress = " + cbxCompress.SelectedIndex.ToString(culture) + "\r\n";
                preset += "bit_depth = " + cbxBitDepth.SelectedIndex.ToString(culture) + "\r\n";
                preset += "keep_intermediate = " + chkIntermediate.Checked.ToString() + "\r\n";
                preset += "blend180 = " + chkBlend360.Checked.ToString() + "\r\n";
                preset += "resave_JPEG = " + chkResaveAsJpeg.Checked.ToString() + "\r\n";
                preset += "JPEG_quality = " + numJpegQuality.Value.ToString(culture) + "\r\n";
                preset += "keep_EXIF = " + chkKeepExif.Checked.ToString() + "\r\n";
                // Bracket type is stored as a code: 0 for both, 2 for darken, 1 for lighten;
                // parsePreset reads it back with the same mapping.
                preset += "bracket_type = " + (radBoth.Checked ? "0" : radDarken.Checked ? "2" : "1") + "\r\n";
                preset += "bracket_darken = " + numDarken.Value.ToString(culture) + "\r\n";
                preset += "bracket_lighten = " + numLighten.Value.ToString(culture) + "\r\n";
                preset += "laplacian_mode1 = " + cbxMode1.SelectedIndex.ToString() + "\r\n";
                preset += "exposure1 = " + numExposure1.Value.ToString(culture) + "\r\n";
                preset += "contrast1 = " + numContrast1.Value.ToString(culture) + "\r\n";
                preset += "saturation1 = " + numSaturate1.Value.ToString(culture) + "\r\n";
                preset += "laplacian_mode2 = " + cbxMode2.SelectedIndex.ToString() + "\r\n";
                preset += "exposure2 = " + numExposure2.Value.ToString(culture) + "\r\n";
                preset += "contrast2 = " + numContrast2.Value.ToString(culture) + "\r\n";
                preset += "saturation2 = " + numSaturate2.Value.ToString(culture) + "\r\n";
                preset += "gamma = " + numGamma.Value.ToString(culture) + "\r\n";
                preset += "exposure_threshold = " + numExpThreshold.Value.ToString(culture) + "\r\n";
                preset += "weight_mode = ";
                preset += radGreyscale.Checked ? "greyscale\n" : "color\r\n";
                preset += "view_output = " + chkViewOutput.Checked.ToString();

                // The whole preset is built in memory and written in one call; any exception gets
                // a single message, and finally closes the writer and stream.
                writer.Write(preset);
            }
            catch
            {
                MessageBox.Show("An error prevented the preset from being saved properly!", "Save Preset Error");
            }
            finally
            {
                if (writer != null) writer.Close();
                if (outStream != null) outStream.Close();
            }
        }

        // Returns the text after the '=' of the next preset line
        private string presetValue(TextReader reader)
        {
            // The returned text keeps the space after '='; the int, decimal and bool parse calls
            // in parsePreset accept the surrounding white space. A missing line (ReadLine gives
            // null) or a line without '=' throws.
            return reader.ReadLine().Split('=')[1];
        }

        private void parsePreset(string filename)
        {
            FileStream inStream = null; TextReader reader = null;

            try
            {
                // A missing file throws here and ends in the catch below, so no control is
                // changed.
                inStream = new FileStream(filename, FileMode.Open);
                reader = new StreamReader(inStream);

                // Values are read strictly by line position, in the order savePreset writes them;
                // the key names before '=' are never checked.
                cbxBA_Levels.SelectedIndex = int.Parse(presetValue(reader));
                cbxIterations.SelectedIndex = int.Parse(presetValue(reader));
                numSpread.Value = decimal.Parse(presetValue(reader), culture);
                numCenter.Value = decimal.Parse(presetValue(reader), culture);
                cbxCompress.SelectedIndex = int.Parse(presetValue(reader));
                cbxBitDepth.SelectedIndex = int.Parse(presetValue(reader));
                chkIntermediate.Checked = bool.Parse(presetValue(reader));
                chkBlend360.Checked = bool.Parse(presetValue(reader));
                chkResaveAsJpeg.Checked = bool.Parse(presetValue(reader));
                numJpegQuality.Value = decimal.Parse(presetValue(reader), culture);
                chkKeepExif.Checked = bool.Parse(presetValue(reader));

                // Any code other than 0 or 1 selects darken.
                int bracketType = int.Parse(presetValue(reader));
                if (bracketType == 0) radBoth.Checked = true;
                else if (bracketType == 1) radLighten.Checked = true;
                else radDarken.Checked = true;

                numDarken.Value = decimal.Parse(presetValue(reader), culture);
                numLighten.Value = decimal.Parse(presetValue(reader), culture);
                cbxMode1.SelectedIndex = int.Parse(presetValue(reader));
                numExposure1.Value = decimal.Parse(presetValue(reader), culture);
                numContrast1.Value = decimal.Parse(presetValue(reader), culture);
                numSaturate1.Value = decimal.Parse(presetValue(reader), culture);
                cbxMode2.SelectedIndex = int.Parse(presetValue(reader));
                numExposure2.Value = decimal.Parse(presetValue(reader), culture);
                numContrast2.Value = decimal.Parse(presetValue(reader), culture);
                numSaturate2.Value = decimal.Parse(presetValue(reader), culture);
                // Runs only when a job is selected; otherwise the weights reach the controls but
                // no job is updated.
                if (lbxJobs.SelectedIndex > -1)
                {
                    Job job = jobs[lbxJobs.SelectedIndex]; // the weights' handlers only act on user input
                    job.Exposure1 = numExposure1.Value; job.Contrast1 = numContrast1.Value; job.Saturation1 = numSaturate1.Value;
                    job.Exposure2 = numExposure2.Value; job.Contrast2 = numContrast2.Value; job.Saturation2 = numSaturate2.Value;
                    GenerateScript();
                }
                numGamma.Value = decimal.Parse(presetValue(reader), culture);
                numExpThreshold.Value = decimal.Parse(presetValue(reader), culture);

                // Any weight mode text that does not contain "greyscale" selects colour.
                if (presetValue(reader).Contains("greyscale")) radGreyscale.Checked = true;
                else radColor.Checked = true;

                chkViewOutput.Checked = bool.Parse(presetValue(reader));
            }
            catch
            {
                // Any failure, such as a short file or a value outside a control's range, shows
                // this message; controls set before the failing line keep their new values.
                MessageBox.Show("The preset could not be opened properly!", "Open Preset Error");
            }
            finally
            {
                if (reader != null) reader.Close();
                if (inStream != null) inStream.Close();
            }
        }
        #endregion ####################################################################################################################
 
        /// <summary>
        /// Takes an existing Job object, e.g. one loaded from file, and unlike the parameterless
        /// overload it always regenerates the script.
        /// </summary>
        private void addJob(Job job)
        {
            jobs.Add(job);                                   // Add a new job to the list of jobs
            lbxJobs.Items.Add(job);                          // Add the new job to the job list
            lbxJobs.SelectedIndex = lbxJobs.Items.Count - 1; // Select the last job in the list
            
            // The controls start disabled, so this block turns them on the first time a job
            // arrives; later calls find both buttons enabled and skip it.
            if (!btnDeleteJob.Enabled || !btnClearQueue.Enabled)
            {
                btnDeleteJob.Enabled = true;
                btnClearQueue.Enabled = true;
                btnSaveJob.Enabled = true;
                grpImageFiles.Enabled = true;
                grpMixingParameters.Enabled = true;
                grpCurveParameters.Enabled = true;
                grpOutput.Enabled = true;
                grpBracket.Enabled = true;
                grpIteration1.Enabled = true;
                grpIteration2.Enabled = true;
                grpExposure.Enabled = true;
                txtOutput.Enabled = true;
                btnSave.Enabled = true;
                chkEditScript.Enabled = true;
                txtScript.Enabled = chkEditScript.Checked;
            }
            GenerateScript();
        }

        private void addJob()
        {
            // The name counts the jobs already present, e.g. with two jobs queued the new one is
            // "Job 3".
            Job job = new Job("Job " + (jobs.Count + 1), "");
            // Stores the preview factor's position as a negative number, e.g. index 1 (factor 4)
            // gives -2.
            job.BA_LevelsPreview = -(cbxPreviewSizeFactor.SelectedIndex + 1);
            job.DCRAW_Location = txtDCRawLocation.Text;
            jobs.Add(job);                                   // Add a new job to the list of jobs
            lbxJobs.Items.Add(job);                          // Add the new job to the job list
            lbxJobs.SelectedIndex = lbxJobs.Items.Count - 1; // Select the last job in the list

            if (!btnDeleteJob.Enabled || !btnClearQueue.Enabled)
            {
                btnDeleteJob.Enabled = true;
                btnClearQueue.Enabled = true;
                btnSaveJob.Enabled = true;
                grpImageFiles.Enabled = true;
                grpMixingParameters.Enabled = true;
                grpCurveParameters.Enabled = true;
                grpOutput.Enabled = true;
                grpBracket.Enabled = true;
                grpIteration1.Enabled = true;
                grpIteration2.Enabled = true;
                grpExposure.Enabled = true;
                txtOutput.Enabled = true;
                btnSave.Enabled = true;
                chkEditScript.Enabled = true;
                txtScript.Enabled = chkEditScript.Checked;
            }
            if (!chkEditScript.Checked) GenerateScript(); // It regenerates if editing to pickup the new input file
        }

        /// <summary>
        /// Add images to the input filename list for the selected job
        /// Image format must be supported by .NetFx/GDI+
        /// </summary>
        private void addImages(string[] filenames)
        {
            // Refresh repaints at once so the new title is visible while the images load.
            this.Text = "TuFusion - Adding " + filenames.Length + " Images...";
            this.Refresh();

            // The preview worker reads the job's images: let its last run end before they change
            while (backgroundWorkerTempFiles.IsBusy) Application.DoEvents();

            bool wasNull = true; // If the list of images is empty, we need to update it
            int workingIndex = lbxJobs.SelectedIndex;
            btnClearImages.Enabled = true;

            // Records whether the job had no JobImage before AddImages runs; the list entry is
            // rebuilt below only in that case.
            if (jobs[workingIndex].JobImage != null)
            {
                wasNull = false;
            }

            jobs[workingIndex].AddImages(filenames);
            
            if(wasNull)
            {
            // Add the updated job back to the list. This will call the SelectedIndexChanged 
            // Event and allow us to post those changes to job paramters ... this seems kinda
            // redundant considering all we've done is changed the images, but the issue at 
            // alleviates is that if the backgroundworker thread is still running from the last
            // job toss, it updates the image list to the currently selected (wrong) job
            lbxJobs.SuspendLayout();

            // Removing and re-inserting the same Job object can change the selection, so it is
            // restored to the working index right after.
            lbxJobs.Items.RemoveAt(workingIndex);
            lbxJobs.Items.Insert(workingIndex, jobs[workingIndex]);
            if (lbxJobs.SelectedIndex != workingIndex) lbxJobs.SelectedIndex = workingIndex;
            
            lbxJobs.ResumeLayout();
            }

            // Rebuilds the file list from the selected job, which is the working job again at this
            // point.
            populateLbxImageFiles();

            // Fills in an output name only when the box is empty and auto naming is on, e.g. a job
            // named "Job 1" gives "Job 1.tif" in the job's Directory.
            if (txtOutput.Text == "" && chkAutomaticOutputGenerate.Checked)
            {
                txtOutput.Text = Path.Combine(jobs[workingIndex].Directory, jobs[workingIndex].JobName + ".tif");
            }

            lbxJobs.Refresh();

            if (jobs[workingIndex].DoPreview)
            {
                // RunWorkerAsync throws if the worker is still busy; this call relies on the wait
                // at the top of the method having left it idle.
                backgroundWorkerTempFiles.RunWorkerAsync(jobs[workingIndex]);
                this.Text = "TuFusion - Creating Preview Images for Job " + (jobs[workingIndex]).JobName + "...";
            }
            else this.Text = "TuFusion";

            // Regenerated last so that both scripts include the newly added images.
            GenerateScript();
        }

        private bool isImage(String filename)
        {
            // A missing file is never an image; otherwise the extension decides,
            // case-insensitively, e.g. "A.JPG" passes and "A.png" does not.
            FileInfo file = new FileInfo(filename);

            if (!file.Exists) return false;

            String ext = file.Extension.ToLower();
            if (ext == ".jpg" || ext == ".jpeg" || ext == ".tif" || ext == ".tiff") return true;
            return false;
        }

        private void populateLbxImageFiles()
        {
            // Cleared first, so the list is left empty when no job is selected.
            lbxImageFiles.Items.Clear();

            int index = lbxJobs.SelectedIndex;
            if (index < 0) return;

            foreach (string filename in jobs[index].InputFilenames)
                lbxImageFiles.Items.Add(filename);

            // The remove button is only disabled here, never enabled.
            if (lbxImageFiles.Items.Count == 0) btnRemoveImage.Enabled = false;

            lbxImageFiles.Refresh();
        }

        private void resampleImage(string inputFile, string outputFile, int scaleFactor)
        {
            // route all LDR images here
            using (Image source = Image.FromFile(inputFile))
            {
                // Integer division, e.g. 4000 x 3000 with factor 4 gives 1000 x 750; a factor
                // larger than either side gives a zero size, which the Bitmap constructor rejects,
                // and a factor of 0 throws.
                int inWidth = source.Width;
                int inHeight = source.Height;
                int outWidth = inWidth / scaleFactor;
                int outHeight = inHeight / scaleFactor;

                // The target is always 24-bit RGB and is saved as JPEG whatever the output file's
                // extension.
                using (Bitmap target = new Bitmap(outWidth, outHeight, PixelFormat.Format24bppRgb))
                {
                    // Create a graphics object and draw source image on it
                    using (Graphics gr1 = Graphics.FromImage(target))
                    {
                        gr1.InterpolationMode = InterpolationMode.NearestNeighbor; // Because highest quality is System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic
                        gr1.DrawImage(source, new Rectangle(0, 0, outWidth, outHeight), new Rectangle(0, 0, inWidth, inHeight), GraphicsUnit.Pixel);

                        // Save the downsampled image to a location again!
                        target.Save(outputFile, ImageFormat.Jpeg);
                    }
                }
            }
        }

        private void resampleRaw(string inputFile, string outputFile, int scaleFactor)
        {
            FileInfo fi = new FileInfo(inputFile);
            // The intermediate file is expected next to the raw file with the same base name and a
            // .tiff extension, e.g. "IMG_01.CR2" gives "IMG_01.tiff".
            string tempFile = Path.Combine(fi.DirectoryName, fi.Name.Remove(fi.Name.Length - fi.Extension.Length) + ".tiff");

            // 1) convert raw to 16-bit with half filter down
            processDCRaw.StartInfo.FileName = txtDCRawLocation.Text;
            // The -h flag asks the converter for half-size output, which is why only scaleFactor /
            // 2 is left for resampleImage; e.g. factor 8 becomes a halving here and a division by
            // 4 there.
            processDCRaw.StartInfo.Arguments = "-H 2 -w -h -T -b 1.0 \"" + inputFile + "\"";
            processDCRaw.Start();
            // Polls HasExited in a tight loop, so this thread waits until the converter ends and
            // its TIFF is written before resampling begins.
            do { } while (!processDCRaw.HasExited);

            // 2) downsample remaining amount
            resampleImage(tempFile, outputFile, scaleFactor / 2);

            // 3) cleanup
            File.Delete(tempFile);
        }

        private void updatePreviewer(Job job)
        {
            // A null job blanks the viewer's path and leaves its pause state as it was.
            if (job == null)
            {
                previewer.FilePath = "";

                return;
            }

            previewer.SuspendLayout();
            previewer.Pause = !job.DoPreview;

            previewer.FilePath = job.OutputFilenameTemp;


            previewer.ResumeLayout();
        }

        /// <summary>
        /// Generates final script and fast preview script
        /// </summary>
        public void GenerateScript()
        {
            // Does nothing when no job is selected.
            int index = lbxJobs.SelectedIndex;

            if (index < 0) return;

            // final output:
            txtScript.Text = jobs[index].Script();

            // Fast output
            // Dump the present queue:
            if (queuePreview.Count > 0) queuePreview.Clear(); // dump old preview jobs
            // The fast script is built alongside the full one, so both always come from the same
            // job state.
            queuePreview.Enqueue(jobs[index].FastScript());
        }

        /// <summary>
        /// Loads a job's parameters into the program interface
        /// </summary>
        /// <param name="job">Job to load into program interface</param>
        private void updateParameters(Job job)
        {
            // When the job holds a hand-edited script, only that text is loaded; the parameter
            // controls keep whatever values they showed for the previous job.
            if (!job.EditScript)
            {
                // Update the interface to reflect the present job
                chkEditScript.Checked = false;
                cbxBA_Levels.SelectedIndex = job.BA_Levels;
                cbxIterations.SelectedIndex = job.Iterations;
                numSpread.Value = job.Spread;
                numCenter.Value = job.Center;
                cbxCompress.SelectedIndex = job.Compress;
                cbxBitDepth.SelectedIndex = job.BitDepth;
                chkIntermediate.Checked = job.DoIntermediate;
                // Output Options:
                chkKeepExif.Checked = job.KeepEXIF;
                chkResaveAsJpeg.Checked = job.DoJPG;
                numJpegQuality.Value = job.JPG_Level;

                // Bracket options:
                decimal dark = job.BracketDark;
                decimal light = job.BracketLight;
                // Only the values used by the chosen bracket type are copied; the other spinner
                // keeps its previous value. Any type other than Both or Darken is shown as
                // Lighten.
                switch (job.BracketType)
                {
                    case Job.JobBracketType.Both:
                        radBoth.Checked = true;

                        numLighten.Value = light;
                        numDarken.Value = dark;
                        break;
                    case Job.JobBracketType.Darken:
                        radDarken.Checked = true;

                        numDarken.Value = dark;
                        break;
                    default:
                        radLighten.Checked = true;

                        numLighten.Value = light;
                        break;
                }

                cbxMode1.SelectedIndex = job.Mode1;
                cbxMode2.SelectedIndex = job.Mode2;
                chkBlend360.Checked = job.DoBlend180;
                 
                numExposure1.Value = job.Exposure1;
                numContrast1.Value = job.Contrast1;
                numSaturate1.Value = job.Saturation1;
                numExposure2.Value = job.Exposure2;
                numContrast2.Value = job.Contrast2;
                numSaturate2.Value = job.Saturation2;
                numGamma.Value = job.Gamma;
                numExpThreshold.Value = job.ExposureThreshold;

                // A CreationMode of 0 means greyscale; every other value selects colour.
                if (job.CreationMode == 0) radGreyscale.Checked = true;
                else radColor.Checked = true;
            }
            else
            {
                txtScript.Text = job.ScriptEdited;
                chkEditScript.Checked = true; // Do this last so txtScript.Text doesn't erase what we're loading
            }

            // Set on both paths, since the output name is independent of script editing.
            txtOutput.Text = job.OutputFilename;

            // allow fusion:
            if (job.InputFilenames.Count > 0) btnTufuse.Enabled = true;
            else btnTufuse.Enabled = false;    
        }

        /// <summary>
        /// Pulls the three first-iteration weights back towards a sum of 1 by sharing the gap k
        /// among only the flagged weights, in proportion to their size. Example: exposure 0.5,
        /// contrast 0.3, saturation 0.4 (sum 1.2, k = -0.2), adjusting contrast and saturation:
        /// param is 0.7, contrast gets round(0.3/0.7 x -0.2, 3) = -0.086 to become 0.214,
        /// saturation gets -0.114 to become 0.286, and the sum is back to 1.0.
        /// </summary>
        private void normalize1(bool exposure, bool contrast, bool saturate)
        {
            // Since all presets are assumed to be running at unity, any new values are 
            // added to or subtracted from the opposing values proportionately
            double k = 1.0 - (double)(numExposure1.Value + numContrast1.Value + numSaturate1.Value);
            // param is the sum of the flagged weights only, so the shares are taken among those.
            double param = 0.0;

            decimal exp = numExposure1.Value;
            decimal con = numContrast1.Value;
            decimal sat = numSaturate1.Value;

            if (exposure) param += (double)numExposure1.Value;
            if (contrast) param += (double)numContrast1.Value;
            if (saturate) param += (double)numSaturate1.Value;

            if (exposure)
            {
                // When the flagged weights are all zero, each flagged weight takes half of k
                // instead of dividing by zero.
                double value; if (param == 0) value = 0.5; else value = (double)numExposure1.Value / param;
                exp = numExposure1.Value + (decimal)Math.Round((value * k), 3);
                // Weights are clamped at zero, so a large negative k can leave the sum above 1.
                if (exp < 0.0M) exp = 0.0M;
            }

            if (contrast)
            {
                double value; if (param == 0) value = 0.5; else value = (double)numContrast1.Value / param;
                con = numContrast1.Value + (decimal)Math.Round((value * k), 3);
                if (con < 0.0M) con = 0.0M;
            }

            if (saturate)
            {
                double value; if (param == 0) value = 0.5; else value = (double)numSaturate1.Value / param;
                sat = numSaturate1.Value + (decimal)Math.Round((value * k), 3);
                if (sat < 0.0M) sat = 0.0M;
            }

            // All new values are worked out from the current controls before any control is
            // written, so a change handler fired by one write cannot alter the inputs of the
            // others. A job must be selected, and each value must fit its control's range, or the
            // setter throws.
            if (exposure)
            {
                numExposure1.Value = exp;
                jobs[lbxJobs.SelectedIndex].Exposure1 = exp;
            }

            if (contrast) 
            {
                numContrast1.Value = con;
                jobs[lbxJobs.SelectedIndex].Contrast1 = con;
            }

            if (saturate)
            {
                numSaturate1.Value = sat;
                jobs[lbxJobs.SelectedIndex].Saturation1 = sat;
            }
        }

        /// <summary>
        /// Same computation as normalize1, applied to the second-iteration controls and the job's
        /// Exposure2, Contrast2 and Saturation2.
        /// </summary>
        private void normalize2(bool exposure, bool contrast, bool saturate)
        {
            // Since all presets are assumed to be running at unity, any new values are 
            // added to or subtracted from the opposing values proportionately
            double k = 1.0 - (double)(numExposure2.Value + numContrast2.Value + numSaturate2.Value);
            double param = 0.0;

            decimal exp = numExposure2.Value;
            decimal con = numContrast2.Value;
            decimal sat = numSaturate2.Value;

            if (exposure) param += (double)numExposure2.Value;
            if (contrast) param += (double)numContrast2.Value;
            if (saturate) param += (double)numSaturate2.Value;

            if (exposure)
            {
                double value; if (param == 0) value = 0.5; else value = (double)numExposure2.Value / param;
                exp = numExposure2.Value + (decimal)Math.Round((value * k), 3);
                if (exp < 0.0M) exp = 0.0M;
            }

            if (contrast)
            {
                double value; if (param == 0) value = 0.5; else value = (double)numContrast2.Value / param;
                con = numContrast2.Value + (decimal)Math.Round((value * k), 3);
                if (con < 0.0M) con = 0.0M;
            }

            if (saturate)
            {
                double value; if (param == 0) value = 0.5; else value = (double)numSaturate2.Value / param;
                sat = numSaturate2.Value + (decimal)Math.Round((value * k), 3);
                if (sat < 0.0M) sat = 0.0M;
            }

            if (exposure)
            {
                numExposure2.Value = exp;
                jobs[lbxJobs.SelectedIndex].Exposure2 = exp;
            }

            if (contrast)
            {
                numContrast2.Value = con;
                jobs[lbxJobs.SelectedIndex].Contrast2 = con;
            }

            if (saturate)
            {
                numSaturate2.Value = sat;
                jobs[lbxJobs.SelectedIndex].Saturation2 = sat;
            }
        }

        private void resaveJPEG(string filename, int quality, bool EXIF)
        {
            // EXIF is taken from the first input file of the selected job, so a job with at least
            // one input must be selected.
            Image jpeg = Image.FromFile(filename);
            Image jpegSource = Image.FromFile(jobs[lbxJobs.SelectedIndex].InputFilenames[0]);

            // Every property item of the source is copied one by one onto the output image.
            if (EXIF) for (int i = 0; i < jpegSource.PropertyItems.Length; i++) jpeg.SetPropertyItem(jpegSource.PropertyItems[i]);
            // The source is released right after copying, which frees its file.
            jpegSource.Dispose();

            FileInfo jpgFile = new FileInfo(filename);
            // Only the extension changes, e.g. "result.tif" becomes "result.jpg" in the same
            // folder.
            string jpgFilename = filename.Remove(filename.Length - jpgFile.Extension.Length) + ".jpg";

            ImageCodecInfo ici = getEncoderInfo("image/jpeg");
            // Quality is passed as a long, the type the encoder expects for this parameter.
            EncoderParameter ep = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
            EncoderParameters eps = new EncoderParameters(1);
            eps.Param[0] = ep;

            jpeg.Save(jpgFilename, ici, eps);

            jpgFile = new FileInfo(jpgFilename);
            // Image.FromFile keeps the file open until the image is disposed, so the dispose must
            // come before the delete below.
            jpeg.Dispose();

            // The delete happens only when the JPEG file exists afterwards.
            if (jpgFile.Exists) File.Delete(filename); // remove the original tif file
        }

        /// <summary>
        /// FileMode.Create replaces any existing file; the content is whatever job.SaveJob returns.
        /// </summary>
        private void saveJob(Job job, string filename)
        {
            FileStream outStream = null; TextWriter writer = null;

            try
            {
                outStream = new FileStream(filename, FileMode.Create);
                writer = new StreamWriter(outStream);

                writer.Write(job.SaveJob());
                // Saved becomes true only after the write call returns without throwing, and the
                // job list is redrawn afterwards.
                job.Saved = true;

                lbxJobs.Refresh();
            }
            catch
            {
                // Any exception shows this message, and finally still closes the writer and
                // stream.
                MessageBox.Show("An error prevented the job from being saved properly!", "Save Job Error");
            }
            finally
            {
                if (writer != null) writer.Close();
                if (outStream != null) outStream.Close();
            }
        }
    }
}
