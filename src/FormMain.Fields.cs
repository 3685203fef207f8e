/*
 * Declares the controls, dialogs, background workers, timer and external-process handles that make
 * up the main form, plus three plain state fields, and releases the form's component container
 * when the form is disposed. None of these fields has an initializer except components, which is
 * set to null explicitly, so every one stays null until assigned and any earlier access throws
 * NullReferenceException. Dispose releases the container first and then always passes control to
 * the base Form, so the form's own disposal runs whether or not the container was ever created.
 */
namespace TuFusion {
    public partial class FormMain : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Job-queue controls: one list box of jobs and five buttons acting on it.
        /// </summary>
        private System.Windows.Forms.GroupBox grpJobs;
        private System.Windows.Forms.ListBox lbxJobs;
        private System.Windows.Forms.Button btnAddNewJob;
        private System.Windows.Forms.Button btnClearQueue;
        private System.Windows.Forms.Button btnDeleteJob;
        private System.Windows.Forms.Button btnOpenJobs;
        private System.Windows.Forms.Button btnSaveJob;
        /// <summary>
        /// Three tab pages hang off one TabControl, so a page that is not selected is still alive
        /// and its controls keep their values.
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabpgBasic;
        private System.Windows.Forms.TabPage tabpgAdvanced;
        private System.Windows.Forms.TabPage tabpgProgram;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.TextBox txtScript;
        private System.Windows.Forms.Button btnTufuse;
        private System.Windows.Forms.GroupBox grpCurveParameters;
        /// <summary>
        /// Numeric settings appear as a NumericUpDown beside a TrackBar with the same suffix. The
        /// NumericUpDown holds a decimal Value and the TrackBar holds an int, so moving a value
        /// between them needs a conversion. Either control throws ArgumentOutOfRangeException when
        /// given a value outside its own Minimum..Maximum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSpread;
        private System.Windows.Forms.NumericUpDown numCenter;
        private System.Windows.Forms.TrackBar trackCenter;
        private System.Windows.Forms.TrackBar trackSpread;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpMixingParameters;
        /// <summary>
        /// SelectedItem on these combo boxes is null while nothing is selected, so readers must
        /// handle that case.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxIterations;
        private System.Windows.Forms.ComboBox cbxBA_Levels;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpImageFiles;
        private System.Windows.Forms.ListBox lbxImageFiles;
        private System.Windows.Forms.Button btnClearImages;
        private System.Windows.Forms.Button btnRemoveImage;
        private System.Windows.Forms.Button btnAddImages;
        /// <summary>
        /// The first and second iteration groups each hold the same twelve controls. For each of
        /// Saturate, Contrast and Exposure there is a label, a NumericUpDown, a CheckBox and a
        /// TrackBar, told apart only by the suffix 1 or 2.
        /// </summary>
        private System.Windows.Forms.GroupBox grpIteration1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numSaturate1;
        private System.Windows.Forms.CheckBox chkSaturate1;
        private System.Windows.Forms.TrackBar trackSaturate1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numContrast1;
        private System.Windows.Forms.CheckBox chkContrast1;
        private System.Windows.Forms.TrackBar trackContrast1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numExposure1;
        private System.Windows.Forms.CheckBox chkExposure1;
        private System.Windows.Forms.TrackBar trackExposure1;
        /// <summary>
        /// Same twelve-control layout as the first iteration group, with suffix 2. A control added
        /// to one group has no counterpart in the other unless it is declared here too.
        /// </summary>
        private System.Windows.Forms.GroupBox grpIteration2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numSaturate2;
        private System.Windows.Forms.CheckBox chkSaturate2;
        private System.Windows.Forms.TrackBar trackSaturate2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numContrast2;
        private System.Windows.Forms.CheckBox chkContrast2;
        private System.Windows.Forms.TrackBar trackContrast2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numExposure2;
        private System.Windows.Forms.CheckBox chkExposure2;
        private System.Windows.Forms.TrackBar trackExposure2;
        private System.Windows.Forms.GroupBox grpExposure;
        private System.Windows.Forms.RadioButton radColor;
        private System.Windows.Forms.RadioButton radGreyscale;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TrackBar trackExpThreshold;
        private System.Windows.Forms.NumericUpDown numExpThreshold;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TrackBar trackGamma;
        private System.Windows.Forms.NumericUpDown numGamma;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbxMode2;
        private System.Windows.Forms.ComboBox cbxMode1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.CheckBox chkKeepExif;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numJpegQuality;
        private System.Windows.Forms.CheckBox chkResaveAsJpeg;
        private System.Windows.Forms.CheckBox chkBlend360;
        private System.Windows.Forms.ComboBox cbxBitDepth;
        private System.Windows.Forms.CheckBox chkIntermediate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbxCompress;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Bracket controls follow the same NumericUpDown and TrackBar pairing, here for Darken and
        /// Lighten.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBracket;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TrackBar trackDarken;
        private System.Windows.Forms.NumericUpDown numDarken;
        private System.Windows.Forms.TrackBar trackLighten;
        private System.Windows.Forms.NumericUpDown numLighten;
        private System.Windows.Forms.CheckBox chkBracketSync;
        private System.Windows.Forms.Button btnApplyPresets;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chkViewOutput;
        private System.Windows.Forms.ComboBox cbxPresets;
        private System.Windows.Forms.CheckBox chkEditScript;
        /// <summary>
        /// Location fields on the program tab each pair a TextBox with a browse Button.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDCRaw;
        private System.Windows.Forms.GroupBox grpTuFusionOptions;
        private System.Windows.Forms.GroupBox grpTuFuse;
        private System.Windows.Forms.Button btnDCRawLocation;
        private System.Windows.Forms.TextBox txtDCRawLocation;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnViewerLocation;
        private System.Windows.Forms.TextBox txtViewerLocation;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnTuFuseLocation;
        private System.Windows.Forms.TextBox txtTuFuseLocation;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox chkTooltips;
        private System.Windows.Forms.CheckBox chkAutomaticOutputGenerate;
        private System.Windows.Forms.Button btnPresetsDirectory;
        private System.Windows.Forms.TextBox txtPresetsDirectory;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.GroupBox grpAboutTuFusion;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblTuFusion;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cbxPreviewSizeFactor;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkFastPreview;
        /// <summary>
        /// Each dialog is a single shared instance, so properties such as FileName or SelectedPath
        /// left by one use carry over to the next unless reset.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// DoWork on a BackgroundWorker runs on a thread-pool thread and must not touch controls.
        /// RunWorkerAsync throws InvalidOperationException while IsBusy is true, so a second start
        /// has to wait for the first run to finish.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerTempFiles;
        /// <summary>
        /// A Process reads its StartInfo when Start is called. Its Exited event fires only if
        /// EnableRaisingEvents is true, and HasExited throws if the process was never started.
        /// </summary>
        private System.Diagnostics.Process processPreview;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread, so its handler may use controls
        /// directly but blocks the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timerPreview;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPreview;
        private System.Diagnostics.Process processTufuse;
        private System.Windows.Forms.Label lblDropImageFiles;
        private System.Diagnostics.Process processDCRaw;
        private System.Windows.Forms.CheckBox chkBatchProcess;
        private System.Diagnostics.Process processViewer;
        private System.Windows.Forms.RadioButton radBoth;
        private System.Windows.Forms.RadioButton radLighten;
        private System.Windows.Forms.RadioButton radDarken;

        /// <summary>
        /// Plain state shared by the form's methods; both strings are null until some code assigns
        /// them.
        /// </summary>
        private string tempFolder;
        private string script;
        /// <summary>
        /// FileInfo caches Exists, Length and similar data on first access, so Refresh is needed to
        /// see later changes to the file.
        /// </summary>
        private System.IO.FileInfo fiTufuse;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // When disposing is false the call comes from the finalizer, and other managed objects
            // may already be finalized, so the container is released only on an explicit Dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // This call sits outside the if so the base Form disposes on both paths, including
            // when components was never created.
            base.Dispose(disposing);
        }
    }
}
