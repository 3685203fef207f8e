using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TuFusion.Properties;

namespace TuFusion
{
	public partial class FormMain : Form
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
			grpJobs = new GroupBox();
			btnAddNewJob = new Button();
			btnClearQueue = new Button();
			btnDeleteJob = new Button();
			btnOpenJobs = new Button();
			btnSaveJob = new Button();
			lbxJobs = new ListBox();
			tabMain = new TabControl();
			tabpgBasic = new TabPage();
			grpImageFiles = new GroupBox();
			lblDropImageFiles = new Label();
			lbxImageFiles = new ListBox();
			btnClearImages = new Button();
			btnRemoveImage = new Button();
			btnAddImages = new Button();
			grpCurveParameters = new GroupBox();
			numSpread = new NumericUpDown();
			numCenter = new NumericUpDown();
			trackCenter = new TrackBar();
			trackSpread = new TrackBar();
			label3 = new Label();
			label2 = new Label();
			grpMixingParameters = new GroupBox();
			cbxIterations = new ComboBox();
			cbxBA_Levels = new ComboBox();
			label5 = new Label();
			label4 = new Label();
			btnSave = new Button();
			txtOutput = new TextBox();
			label1 = new Label();
			tabpgAdvanced = new TabPage();
			grpBracket = new GroupBox();
			radBoth = new RadioButton();
			radLighten = new RadioButton();
			radDarken = new RadioButton();
			label20 = new Label();
			trackDarken = new TrackBar();
			numDarken = new NumericUpDown();
			trackLighten = new TrackBar();
			numLighten = new NumericUpDown();
			chkBracketSync = new CheckBox();
			grpIteration1 = new GroupBox();
			label10 = new Label();
			cbxMode1 = new ComboBox();
			label17 = new Label();
			numSaturate1 = new NumericUpDown();
			chkSaturate1 = new CheckBox();
			trackSaturate1 = new TrackBar();
			label9 = new Label();
			numContrast1 = new NumericUpDown();
			chkContrast1 = new CheckBox();
			trackContrast1 = new TrackBar();
			label8 = new Label();
			numExposure1 = new NumericUpDown();
			chkExposure1 = new CheckBox();
			trackExposure1 = new TrackBar();
			grpIteration2 = new GroupBox();
			label18 = new Label();
			cbxMode2 = new ComboBox();
			label11 = new Label();
			numSaturate2 = new NumericUpDown();
			chkSaturate2 = new CheckBox();
			trackSaturate2 = new TrackBar();
			label12 = new Label();
			numContrast2 = new NumericUpDown();
			chkContrast2 = new CheckBox();
			trackContrast2 = new TrackBar();
			label13 = new Label();
			numExposure2 = new NumericUpDown();
			chkExposure2 = new CheckBox();
			trackExposure2 = new TrackBar();
			grpExposure = new GroupBox();
			radColor = new RadioButton();
			radGreyscale = new RadioButton();
			label16 = new Label();
			trackExpThreshold = new TrackBar();
			numExpThreshold = new NumericUpDown();
			label15 = new Label();
			trackGamma = new TrackBar();
			numGamma = new NumericUpDown();
			label14 = new Label();
			grpOutput = new GroupBox();
			chkKeepExif = new CheckBox();
			label19 = new Label();
			numJpegQuality = new NumericUpDown();
			chkResaveAsJpeg = new CheckBox();
			chkBlend360 = new CheckBox();
			cbxBitDepth = new ComboBox();
			chkIntermediate = new CheckBox();
			label7 = new Label();
			cbxCompress = new ComboBox();
			label6 = new Label();
			tabpgProgram = new TabPage();
			grpAboutTuFusion = new GroupBox();
			linkLabel3 = new LinkLabel();
			label36 = new Label();
			label37 = new Label();
			lblTuFusion = new Label();
			pictureBox1 = new PictureBox();
			grpDCRaw = new GroupBox();
			linkLabel2 = new LinkLabel();
			label35 = new Label();
			label34 = new Label();
			label33 = new Label();
			label32 = new Label();
			grpTuFusionOptions = new GroupBox();
			chkBatchProcess = new CheckBox();
			label25 = new Label();
			cbxPreviewSizeFactor = new ComboBox();
			btnPresetsDirectory = new Button();
			txtPresetsDirectory = new TextBox();
			label26 = new Label();
			chkAutomaticOutputGenerate = new CheckBox();
			chkTooltips = new CheckBox();
			btnDCRawLocation = new Button();
			txtDCRawLocation = new TextBox();
			label24 = new Label();
			btnViewerLocation = new Button();
			txtViewerLocation = new TextBox();
			label23 = new Label();
			btnTuFuseLocation = new Button();
			txtTuFuseLocation = new TextBox();
			label22 = new Label();
			grpTuFuse = new GroupBox();
			label31 = new Label();
			label30 = new Label();
			label29 = new Label();
			label28 = new Label();
			label27 = new Label();
			linkLabel1 = new LinkLabel();
			toolTips = new ToolTip(components);
			txtScript = new TextBox();
			btnTufuse = new Button();
			btnApplyPresets = new Button();
			label21 = new Label();
			chkViewOutput = new CheckBox();
			cbxPresets = new ComboBox();
			chkEditScript = new CheckBox();
			chkFastPreview = new CheckBox();
			openFileDialog1 = new OpenFileDialog();
			saveFileDialog1 = new SaveFileDialog();
			folderBrowserDialog1 = new FolderBrowserDialog();
			backgroundWorkerTempFiles = new System.ComponentModel.BackgroundWorker();
			processPreview = new System.Diagnostics.Process();
			timerPreview = new Timer(components);
			backgroundWorkerPreview = new System.ComponentModel.BackgroundWorker();
			processTufuse = new System.Diagnostics.Process();
			processDCRaw = new System.Diagnostics.Process();
			processViewer = new System.Diagnostics.Process();
			grpJobs.SuspendLayout();
			tabMain.SuspendLayout();
			tabpgBasic.SuspendLayout();
			grpImageFiles.SuspendLayout();
			grpCurveParameters.SuspendLayout();
			numSpread.BeginInit();
			numCenter.BeginInit();
			trackCenter.BeginInit();
			trackSpread.BeginInit();
			grpMixingParameters.SuspendLayout();
			tabpgAdvanced.SuspendLayout();
			grpBracket.SuspendLayout();
			trackDarken.BeginInit();
			numDarken.BeginInit();
			trackLighten.BeginInit();
			numLighten.BeginInit();
			grpIteration1.SuspendLayout();
			numSaturate1.BeginInit();
			trackSaturate1.BeginInit();
			numContrast1.BeginInit();
			trackContrast1.BeginInit();
			numExposure1.BeginInit();
			trackExposure1.BeginInit();
			grpIteration2.SuspendLayout();
			numSaturate2.BeginInit();
			trackSaturate2.BeginInit();
			numContrast2.BeginInit();
			trackContrast2.BeginInit();
			numExposure2.BeginInit();
			trackExposure2.BeginInit();
			grpExposure.SuspendLayout();
			trackExpThreshold.BeginInit();
			numExpThreshold.BeginInit();
			trackGamma.BeginInit();
			numGamma.BeginInit();
			grpOutput.SuspendLayout();
			numJpegQuality.BeginInit();
			tabpgProgram.SuspendLayout();
			grpAboutTuFusion.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			grpDCRaw.SuspendLayout();
			grpTuFusionOptions.SuspendLayout();
			grpTuFuse.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpJobs
			// 
			grpJobs.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			grpJobs.Controls.Add(btnAddNewJob);
			grpJobs.Controls.Add(btnClearQueue);
			grpJobs.Controls.Add(btnDeleteJob);
			grpJobs.Controls.Add(btnOpenJobs);
			grpJobs.Controls.Add(btnSaveJob);
			grpJobs.Controls.Add(lbxJobs);
			grpJobs.Location = new Point(12, 13);
			grpJobs.Name = "grpJobs";
			grpJobs.Size = new Size(200, 460);
			grpJobs.TabIndex = 0;
			grpJobs.TabStop = false;
			grpJobs.Text = @"Job Queue";
			// 
			// btnAddNewJob
			// 
			btnAddNewJob.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			btnAddNewJob.Image = (Image)resources.GetObject("btnAddNewJob.Image");
			btnAddNewJob.Location = new Point(4, 368);
			btnAddNewJob.Margin = new Padding(1);
			btnAddNewJob.Name = "btnAddNewJob";
			btnAddNewJob.Size = new Size(192, 32);
			btnAddNewJob.TabIndex = 5;
			btnAddNewJob.Tag = @" Add New Job to Queue";
			btnAddNewJob.Text = @" Add New Job to Queue";
			btnAddNewJob.TextAlign = ContentAlignment.MiddleRight;
			btnAddNewJob.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(btnAddNewJob, @"Adds a blank job to the queue.");
			btnAddNewJob.UseVisualStyleBackColor = true;
			btnAddNewJob.Click += new System.EventHandler(btnAddNewJob_Click);
			// 
			// btnClearQueue
			// 
			btnClearQueue.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			btnClearQueue.Image = (Image)resources.GetObject("btnClearQueue.Image");
			btnClearQueue.Location = new Point(101, 402);
			btnClearQueue.Margin = new Padding(1);
			btnClearQueue.Name = "btnClearQueue";
			btnClearQueue.Size = new Size(95, 26);
			btnClearQueue.TabIndex = 4;
			btnClearQueue.Tag = @"Clear Queue";
			btnClearQueue.Text = @"Clear Queue";
			btnClearQueue.TextAlign = ContentAlignment.MiddleRight;
			btnClearQueue.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(btnClearQueue, @"Clears the current job queue. All jobs,
images, and parameters will be lost if
they haven't been saved.");
			btnClearQueue.UseVisualStyleBackColor = true;
			btnClearQueue.Click += new System.EventHandler(btnClearQueue_Click);
			// 
			// btnDeleteJob
			// 
			btnDeleteJob.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			btnDeleteJob.Image = (Image)resources.GetObject("btnDeleteJob.Image");
			btnDeleteJob.Location = new Point(4, 402);
			btnDeleteJob.Margin = new Padding(1);
			btnDeleteJob.Name = "btnDeleteJob";
			btnDeleteJob.Size = new Size(95, 26);
			btnDeleteJob.TabIndex = 3;
			btnDeleteJob.Tag = @"Remove Job";
			btnDeleteJob.Text = @" Remove Job";
			btnDeleteJob.TextAlign = ContentAlignment.MiddleRight;
			btnDeleteJob.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(btnDeleteJob, @"Deletes the currently selected job.");
			btnDeleteJob.UseVisualStyleBackColor = true;
			btnDeleteJob.Click += new System.EventHandler(btnDeleteJob_Click);
			// 
			// btnOpenJobs
			// 
			btnOpenJobs.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOpenJobs.Image = (Image)resources.GetObject("btnOpenJobs.Image");
			btnOpenJobs.Location = new Point(101, 430);
			btnOpenJobs.Margin = new Padding(1);
			btnOpenJobs.Name = "btnOpenJobs";
			btnOpenJobs.Size = new Size(95, 26);
			btnOpenJobs.TabIndex = 2;
			btnOpenJobs.Tag = @"Open Jobs";
			btnOpenJobs.Text = @" Open Jobs";
			btnOpenJobs.TextAlign = ContentAlignment.MiddleRight;
			btnOpenJobs.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(btnOpenJobs, @"Allows you to open saved jobs by
adding them to the Job Queue.");
			btnOpenJobs.UseVisualStyleBackColor = true;
			btnOpenJobs.Click += new System.EventHandler(btnOpenJobs_Click);
			// 
			// btnSaveJob
			// 
			btnSaveJob.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			btnSaveJob.Image = (Image)resources.GetObject("btnSaveJob.Image");
			btnSaveJob.Location = new Point(4, 430);
			btnSaveJob.Margin = new Padding(1);
			btnSaveJob.Name = "btnSaveJob";
			btnSaveJob.Size = new Size(95, 26);
			btnSaveJob.TabIndex = 1;
			btnSaveJob.Tag = @"Save Job";
			btnSaveJob.Text = @" Save Job";
			btnSaveJob.TextAlign = ContentAlignment.MiddleRight;
			btnSaveJob.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(btnSaveJob, @"Saves the currently selected job.");
			btnSaveJob.UseVisualStyleBackColor = true;
			btnSaveJob.Click += new System.EventHandler(btnSaveJob_Click);
			// 
			// lbxJobs
			// 
			lbxJobs.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
			lbxJobs.BorderStyle = BorderStyle.None;
			lbxJobs.DrawMode = DrawMode.OwnerDrawVariable;
			lbxJobs.FormattingEnabled = true;
			lbxJobs.IntegralHeight = false;
			lbxJobs.Location = new Point(4, 17);
			lbxJobs.Margin = new Padding(1);
			lbxJobs.Name = "lbxJobs";
			lbxJobs.Size = new Size(192, 349);
			lbxJobs.TabIndex = 0;
			lbxJobs.Tag = @"Job Queue";
			toolTips.SetToolTip(lbxJobs, "The job queue contains all of the jobs\r\nthat are waiting to be processed. Each\r\njob consists of images and related\r\nparameters.");
			lbxJobs.DrawItem += new DrawItemEventHandler(lbxJobs_DrawItem);
			lbxJobs.MeasureItem += new MeasureItemEventHandler(lbxJobs_MeasureItem);
			lbxJobs.SelectedIndexChanged += new System.EventHandler(lbxJobs_SelectedIndexChanged);
			// 
			// tabMain
			// 
			tabMain.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			tabMain.Controls.Add(tabpgBasic);
			tabMain.Controls.Add(tabpgAdvanced);
			tabMain.Controls.Add(tabpgProgram);
			tabMain.Location = new Point(218, 12);
			tabMain.Margin = new Padding(3, 3, 3, 1);
			tabMain.Name = "tabMain";
			tabMain.SelectedIndex = 0;
			tabMain.Size = new Size(514, 461);
			tabMain.TabIndex = 1;
			// 
			// tabpgBasic
			// 
			tabpgBasic.Controls.Add(grpImageFiles);
			tabpgBasic.Controls.Add(grpCurveParameters);
			tabpgBasic.Controls.Add(grpMixingParameters);
			tabpgBasic.Controls.Add(btnSave);
			tabpgBasic.Controls.Add(txtOutput);
			tabpgBasic.Controls.Add(label1);
			tabpgBasic.Location = new Point(4, 22);
			tabpgBasic.Name = "tabpgBasic";
			tabpgBasic.Padding = new Padding(3);
			tabpgBasic.Size = new Size(506, 435);
			tabpgBasic.TabIndex = 0;
			tabpgBasic.Text = @"Basic Options";
			tabpgBasic.UseVisualStyleBackColor = true;
			// 
			// grpImageFiles
			// 
			grpImageFiles.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			grpImageFiles.Controls.Add(lblDropImageFiles);
			grpImageFiles.Controls.Add(lbxImageFiles);
			grpImageFiles.Controls.Add(btnClearImages);
			grpImageFiles.Controls.Add(btnRemoveImage);
			grpImageFiles.Controls.Add(btnAddImages);
			grpImageFiles.Location = new Point(4, 6);
			grpImageFiles.Margin = new Padding(1, 3, 1, 1);
			grpImageFiles.Name = "grpImageFiles";
			grpImageFiles.Size = new Size(498, 298);
			grpImageFiles.TabIndex = 19;
			grpImageFiles.TabStop = false;
			grpImageFiles.Text = @"Image Files in Selected Job";
			// 
			// lblDropImageFiles
			// 
			lblDropImageFiles.AllowDrop = true;
			lblDropImageFiles.AutoSize = true;
			lblDropImageFiles.BackColor = SystemColors.ControlLight;
			lblDropImageFiles.Location = new Point(127, 136);
			lblDropImageFiles.Name = "lblDropImageFiles";
			lblDropImageFiles.Size = new Size(244, 13);
			lblDropImageFiles.TabIndex = 13;
			lblDropImageFiles.Text = @"Drop images here to add them to the current job.";
			lblDropImageFiles.Visible = false;
			lblDropImageFiles.DragDrop += new DragEventHandler(lbxImageFiles_DragDrop);
			lblDropImageFiles.DragEnter += new DragEventHandler(lbxImageFiles_DragEnter);
			// 
			// lbxImageFiles
			// 
			lbxImageFiles.AllowDrop = true;
			lbxImageFiles.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
			lbxImageFiles.BorderStyle = BorderStyle.None;
			lbxImageFiles.DrawMode = DrawMode.OwnerDrawVariable;
			lbxImageFiles.FormattingEnabled = true;
			lbxImageFiles.IntegralHeight = false;
			lbxImageFiles.Location = new Point(4, 18);
			lbxImageFiles.Margin = new Padding(1);
			lbxImageFiles.Name = "lbxImageFiles";
			lbxImageFiles.Size = new Size(490, 248);
			lbxImageFiles.TabIndex = 12;
			lbxImageFiles.Tag = @"Image Files";
			toolTips.SetToolTip(lbxImageFiles, @"The images in the currently selected job.");
			lbxImageFiles.DrawItem += new DrawItemEventHandler(lbxImageFiles_DrawItem);
			lbxImageFiles.MeasureItem += new MeasureItemEventHandler(lbxImageFiles_MeasureItem);
			lbxImageFiles.SelectedIndexChanged += new System.EventHandler(lbxImageFiles_SelectedIndexChanged);
			lbxImageFiles.DragDrop += new DragEventHandler(lbxImageFiles_DragDrop);
			lbxImageFiles.DragEnter += new DragEventHandler(lbxImageFiles_DragEnter);
			lbxImageFiles.DragLeave += new System.EventHandler(lbxImageFiles_DragLeave);
			// 
			// btnClearImages
			// 
			btnClearImages.Anchor = AnchorStyles.Bottom;
			btnClearImages.Enabled = false;
			btnClearImages.Image = (Image)resources.GetObject("btnClearImages.Image");
			btnClearImages.Location = new Point(166, 268);
			btnClearImages.Margin = new Padding(1);
			btnClearImages.Name = "btnClearImages";
			btnClearImages.Size = new Size(116, 26);
			btnClearImages.TabIndex = 11;
			btnClearImages.Tag = @"Clear All Images";
			btnClearImages.Text = @"Clear All Images";
			btnClearImages.TextAlign = ContentAlignment.MiddleRight;
			btnClearImages.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(btnClearImages, @"Removes all images from the
currently selected job.");
			btnClearImages.UseVisualStyleBackColor = true;
			btnClearImages.Click += new System.EventHandler(btnClearImages_Click);
			// 
			// btnRemoveImage
			// 
			btnRemoveImage.Anchor = AnchorStyles.Bottom;
			btnRemoveImage.Enabled = false;
			btnRemoveImage.Image = (Image)resources.GetObject("btnRemoveImage.Image");
			btnRemoveImage.Location = new Point(58, 268);
			btnRemoveImage.Margin = new Padding(1);
			btnRemoveImage.Name = "btnRemoveImage";
			btnRemoveImage.Size = new Size(106, 26);
			btnRemoveImage.TabIndex = 10;
			btnRemoveImage.Tag = @"Remove Image";
			btnRemoveImage.Text = @" Remove Image";
			btnRemoveImage.TextAlign = ContentAlignment.MiddleRight;
			btnRemoveImage.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(btnRemoveImage, @"Removes the currently selected image
from the current job.");
			btnRemoveImage.UseVisualStyleBackColor = true;
			btnRemoveImage.Click += new System.EventHandler(btnRemoveImage_Click);
			// 
			// btnAddImages
			// 
			btnAddImages.Anchor = AnchorStyles.Bottom;
			btnAddImages.Image = (Image)resources.GetObject("btnAddImages.Image");
			btnAddImages.Location = new Point(306, 268);
			btnAddImages.Margin = new Padding(1);
			btnAddImages.Name = "btnAddImages";
			btnAddImages.Size = new Size(134, 26);
			btnAddImages.TabIndex = 9;
			btnAddImages.Tag = @"Add Images to Job";
			btnAddImages.Text = @" Add Images to Job";
			btnAddImages.TextAlign = ContentAlignment.MiddleRight;
			btnAddImages.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(btnAddImages, @"This allows you to add more
images files to the current job.");
			btnAddImages.UseVisualStyleBackColor = true;
			btnAddImages.Click += new System.EventHandler(btnAddImages_Click);
			// 
			// grpCurveParameters
			// 
			grpCurveParameters.Anchor = (AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
			grpCurveParameters.Controls.Add(numSpread);
			grpCurveParameters.Controls.Add(numCenter);
			grpCurveParameters.Controls.Add(trackCenter);
			grpCurveParameters.Controls.Add(trackSpread);
			grpCurveParameters.Controls.Add(label3);
			grpCurveParameters.Controls.Add(label2);
			grpCurveParameters.Location = new Point(217, 306);
			grpCurveParameters.Margin = new Padding(3, 1, 1, 3);
			grpCurveParameters.Name = "grpCurveParameters";
			grpCurveParameters.Size = new Size(285, 100);
			grpCurveParameters.TabIndex = 18;
			grpCurveParameters.TabStop = false;
			grpCurveParameters.Text = @"Curve Parameters";
			// 
			// numSpread
			// 
			numSpread.DecimalPlaces = 3;
			numSpread.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
			numSpread.Location = new Point(89, 25);
			numSpread.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			numSpread.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
			numSpread.Name = "numSpread";
			numSpread.Size = new Size(61, 21);
			numSpread.TabIndex = 5;
			numSpread.Tag = @"Curve Spread";
			toolTips.SetToolTip(numSpread, @"This controls the contrast between light
and dark areas of the fused images.
Higher values yield greater contrast.");
			numSpread.Value = new decimal(new int[] { 2, 0, 0, 65536 });
			numSpread.ValueChanged += new System.EventHandler(numSpread_ValueChanged);
			// 
			// numCenter
			// 
			numCenter.DecimalPlaces = 3;
			numCenter.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
			numCenter.Location = new Point(88, 67);
			numCenter.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			numCenter.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
			numCenter.Name = "numCenter";
			numCenter.Size = new Size(61, 21);
			numCenter.TabIndex = 4;
			numCenter.Tag = @"Curve Center";
			toolTips.SetToolTip(numCenter, @"This is the overall brightness of the
fused image. Higher values results in
a lighter fused image.");
			numCenter.Value = new decimal(new int[] { 5, 0, 0, 65536 });
			numCenter.ValueChanged += new System.EventHandler(numCenter_ValueChanged);
			// 
			// trackCenter
			// 
			trackCenter.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
			| AnchorStyles.Left)
			| AnchorStyles.Right)));
			trackCenter.AutoSize = false;
			trackCenter.BackColor = SystemColors.Control;
			trackCenter.LargeChange = 50;
			trackCenter.Location = new Point(155, 63);
			trackCenter.Maximum = 1000;
			trackCenter.Minimum = 1;
			trackCenter.Name = "trackCenter";
			trackCenter.Size = new Size(124, 30);
			trackCenter.TabIndex = 3;
			trackCenter.Tag = @"Curve Center";
			trackCenter.TickFrequency = 250;
			toolTips.SetToolTip(trackCenter, @"This is the overall brightness of the
fused image. Higher values results in
a lighter fused image.");
			trackCenter.Value = 500;
			trackCenter.Scroll += new System.EventHandler(trackCenter_Scroll);
			trackCenter.MouseDown += new MouseEventHandler(trackCenter_MouseDown);
			// 
			// trackSpread
			// 
			trackSpread.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right)));
			trackSpread.AutoSize = false;
			trackSpread.BackColor = SystemColors.Control;
			trackSpread.LargeChange = 50;
			trackSpread.Location = new Point(155, 21);
			trackSpread.Maximum = 1000;
			trackSpread.Minimum = 1;
			trackSpread.Name = "trackSpread";
			trackSpread.Size = new Size(124, 30);
			trackSpread.TabIndex = 2;
			trackSpread.Tag = @"Curve Spread";
			trackSpread.TickFrequency = 250;
			toolTips.SetToolTip(trackSpread, @"This controls the contrast between light
and dark areas of the fused images.
Higher values yield greater contrast.");
			trackSpread.Value = 200;
			trackSpread.Scroll += new System.EventHandler(trackSpread_Scroll);
			trackSpread.MouseDown += new MouseEventHandler(trackSpread_MouseDown);
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(6, 69);
			label3.Name = "label3";
			label3.Size = new Size(76, 13);
			label3.TabIndex = 1;
			label3.Tag = @"Curve Center";
			label3.Text = @"Curve Center:";
			toolTips.SetToolTip(label3, @"This is the overall brightness of the
fused image. Higher values results in
a lighter fused image.");
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(6, 27);
			label2.Name = "label2";
			label2.Size = new Size(77, 13);
			label2.TabIndex = 0;
			label2.Tag = @"Curve Spread";
			label2.Text = @"Curve Spread:";
			toolTips.SetToolTip(label2, @"This controls the contrast between light
and dark areas of the fused images.
Higher values yield greater contrast.");
			// 
			// grpMixingParameters
			// 
			grpMixingParameters.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			grpMixingParameters.Controls.Add(cbxIterations);
			grpMixingParameters.Controls.Add(cbxBA_Levels);
			grpMixingParameters.Controls.Add(label5);
			grpMixingParameters.Controls.Add(label4);
			grpMixingParameters.Location = new Point(4, 306);
			grpMixingParameters.Margin = new Padding(1, 1, 3, 3);
			grpMixingParameters.Name = "grpMixingParameters";
			grpMixingParameters.Size = new Size(207, 100);
			grpMixingParameters.TabIndex = 17;
			grpMixingParameters.TabStop = false;
			grpMixingParameters.Text = @"Mixing Parameters";
			// 
			// cbxIterations
			// 
			cbxIterations.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxIterations.FormattingEnabled = true;
			cbxIterations.Items.AddRange(new object[] {
			@"1",
			@"2"});
			cbxIterations.Location = new Point(141, 66);
			cbxIterations.Name = "cbxIterations";
			cbxIterations.Size = new Size(60, 21);
			cbxIterations.TabIndex = 10;
			cbxIterations.Tag = @"Iteration Count";
			toolTips.SetToolTip(cbxIterations, @"This allows you to have up to 2 varieties
of fusion per job. For example, by default,
the first iteration fuses by focus, and the
second fuses exposure.");
			cbxIterations.SelectedIndexChanged += new System.EventHandler(cbxIterations_SelectedIndexChanged);
			// 
			// cbxBA_Levels
			// 
			cbxBA_Levels.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxBA_Levels.FormattingEnabled = true;
			cbxBA_Levels.Items.AddRange(new object[] {
			@"1",
			@"2",
			@"3",
			@"4",
			@"5",
			@"6",
			@"7",
			@"8",
			@"9",
			@"10",
			@"11",
			@"default"});
			cbxBA_Levels.Location = new Point(141, 24);
			cbxBA_Levels.Name = "cbxBA_Levels";
			cbxBA_Levels.Size = new Size(60, 21);
			cbxBA_Levels.TabIndex = 9;
			cbxBA_Levels.Tag = @"B/A Levels";
			toolTips.SetToolTip(cbxBA_Levels, @"This affects both local and global contrast.
Smaller values yield a flatter, smoother
image, while higher values an image with
more natural local but greater global contrast.");
			cbxBA_Levels.SelectedIndexChanged += new System.EventHandler(cbxBA_Levels_SelectedIndexChanged);
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new Point(6, 69);
			label5.Name = "label5";
			label5.Size = new Size(116, 13);
			label5.TabIndex = 1;
			label5.Tag = @"Iteration Count";
			label5.Text = @"# of Fusion Iterations:";
			toolTips.SetToolTip(label5, @"This allows you to have up to 2 varieties
of fusion per job. For example, by default,
the first iteration fuses by focus, and the
second fuses exposure.");
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new Point(6, 27);
			label4.Name = "label4";
			label4.Size = new Size(130, 13);
			label4.TabIndex = 0;
			label4.Tag = @"B/A Levels";
			label4.Text = @"# of Burt/Adelson Levels:";
			toolTips.SetToolTip(label4, @"This affects both local and global contrast.
Smaller values yield a flatter, smoother
image, while higher values an image with
more natural local but greater global contrast.");
			// 
			// btnSave
			// 
			btnSave.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
			btnSave.Location = new Point(447, 408);
			btnSave.Margin = new Padding(1);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(55, 23);
			btnSave.TabIndex = 16;
			btnSave.Tag = @"Output Name";
			btnSave.Text = @"Choose";
			toolTips.SetToolTip(btnSave, @"This is the name of the output file
of the fused image.");
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += new System.EventHandler(btnSave_Click);
			// 
			// txtOutput
			// 
			txtOutput.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left)
			| AnchorStyles.Right))));
			txtOutput.Location = new Point(81, 410);
			txtOutput.Margin = new Padding(1);
			txtOutput.Name = "txtOutput";
			txtOutput.Size = new Size(364, 21);
			txtOutput.TabIndex = 15;
			txtOutput.Tag = @"Output Name";
			toolTips.SetToolTip(txtOutput, @"This is the name of the output file
of the fused image.");
			txtOutput.TextChanged += new System.EventHandler(txtOutput_TextChanged);
			// 
			// label1
			// 
			label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			label1.AutoSize = true;
			label1.Location = new Point(4, 413);
			label1.Margin = new Padding(1);
			label1.Name = "label1";
			label1.Size = new Size(75, 13);
			label1.TabIndex = 14;
			label1.Tag = @"Output Name";
			label1.Text = @"Output Name:";
			toolTips.SetToolTip(label1, @"This is the name of the output file
of the fused image.");
			// 
			// tabpgAdvanced
			// 
			tabpgAdvanced.Controls.Add(grpBracket);
			tabpgAdvanced.Controls.Add(grpIteration1);
			tabpgAdvanced.Controls.Add(grpIteration2);
			tabpgAdvanced.Controls.Add(grpExposure);
			tabpgAdvanced.Controls.Add(grpOutput);
			tabpgAdvanced.Location = new Point(4, 22);
			tabpgAdvanced.Name = "tabpgAdvanced";
			tabpgAdvanced.Padding = new Padding(3);
			tabpgAdvanced.Size = new Size(506, 435);
			tabpgAdvanced.TabIndex = 1;
			tabpgAdvanced.Text = @"Advanced Options";
			tabpgAdvanced.UseVisualStyleBackColor = true;
			// 
			// grpBracket
			// 
			grpBracket.Controls.Add(radBoth);
			grpBracket.Controls.Add(radLighten);
			grpBracket.Controls.Add(radDarken);
			grpBracket.Controls.Add(label20);
			grpBracket.Controls.Add(trackDarken);
			grpBracket.Controls.Add(numDarken);
			grpBracket.Controls.Add(trackLighten);
			grpBracket.Controls.Add(numLighten);
			grpBracket.Controls.Add(chkBracketSync);
			grpBracket.Location = new Point(6, 219);
			grpBracket.Name = "grpBracket";
			grpBracket.Size = new Size(179, 210);
			grpBracket.TabIndex = 25;
			grpBracket.TabStop = false;
			grpBracket.Text = @"Auto-Bracketing Parameters";
			// 
			// radBoth
			// 
			radBoth.AutoSize = true;
			radBoth.Checked = true;
			radBoth.Location = new Point(9, 19);
			radBoth.Name = "radBoth";
			radBoth.Size = new Size(47, 17);
			radBoth.TabIndex = 16;
			radBoth.TabStop = true;
			radBoth.Text = @"Both";
			toolTips.SetToolTip(radBoth, @"Selecting this will both darken and lighten each
input file by the amounts given below.");
			radBoth.UseVisualStyleBackColor = true;
			radBoth.CheckedChanged += new System.EventHandler(radBracket_CheckedChanged);
			// 
			// radLighten
			// 
			radLighten.AutoSize = true;
			radLighten.Location = new Point(125, 19);
			radLighten.Name = "radLighten";
			radLighten.Size = new Size(48, 17);
			radLighten.TabIndex = 15;
			radLighten.TabStop = true;
			radLighten.Text = @"Light";
			toolTips.SetToolTip(radLighten, @"Selecting this will lighten each input file by
the amount given below.");
			radLighten.UseVisualStyleBackColor = true;
			radLighten.CheckedChanged += new System.EventHandler(radBracket_CheckedChanged);
			// 
			// radDarken
			// 
			radDarken.AutoSize = true;
			radDarken.Location = new Point(66, 19);
			radDarken.Name = "radDarken";
			radDarken.Size = new Size(47, 17);
			radDarken.TabIndex = 14;
			radDarken.TabStop = true;
			radDarken.Text = @"Dark";
			toolTips.SetToolTip(radDarken, @"Selecting this will darken each input file by
the amount given below.");
			radDarken.UseVisualStyleBackColor = true;
			radDarken.CheckedChanged += new System.EventHandler(radBracket_CheckedChanged);
			// 
			// label20
			// 
			label20.AutoSize = true;
			label20.Location = new Point(46, 48);
			label20.Name = "label20";
			label20.Size = new Size(86, 13);
			label20.TabIndex = 10;
			label20.Text = @"Exposure Range";
			// 
			// trackDarken
			// 
			trackDarken.AutoSize = false;
			trackDarken.LargeChange = 10;
			trackDarken.Location = new Point(41, 64);
			trackDarken.Maximum = 0;
			trackDarken.Minimum = -50;
			trackDarken.Name = "trackDarken";
			trackDarken.Orientation = Orientation.Vertical;
			trackDarken.Size = new Size(45, 113);
			trackDarken.TabIndex = 9;
			trackDarken.TickFrequency = 10;
			trackDarken.TickStyle = TickStyle.Both;
			toolTips.SetToolTip(trackDarken, @"Each input image will be darkened
before fusing by the number of stops
indicated by this control. This auto-
bracketing feature is best used on
RAW files.");
			trackDarken.Scroll += new System.EventHandler(trackDarken_Scroll);
			// 
			// numDarken
			// 
			numDarken.DecimalPlaces = 1;
			numDarken.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			numDarken.Location = new Point(41, 183);
			numDarken.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
			numDarken.Minimum = new decimal(new int[] { 5, 0, 0, -2147483648 });
			numDarken.Name = "numDarken";
			numDarken.RightToLeft = RightToLeft.No;
			numDarken.Size = new Size(45, 21);
			numDarken.TabIndex = 8;
			numDarken.TextAlign = HorizontalAlignment.Right;
			toolTips.SetToolTip(numDarken, @"Each input image will be darkened
before fusing by the number of stops
indicated by this control. This auto-
bracketing feature is best used on
RAW files.");
			numDarken.UpDownAlign = LeftRightAlignment.Left;
			numDarken.ValueChanged += new System.EventHandler(numDarken_ValueChanged);
			// 
			// trackLighten
			// 
			trackLighten.AutoSize = false;
			trackLighten.Location = new Point(92, 64);
			trackLighten.Maximum = 50;
			trackLighten.Name = "trackLighten";
			trackLighten.Orientation = Orientation.Vertical;
			trackLighten.RightToLeft = RightToLeft.No;
			trackLighten.Size = new Size(45, 113);
			trackLighten.TabIndex = 7;
			trackLighten.TickFrequency = 10;
			trackLighten.TickStyle = TickStyle.Both;
			toolTips.SetToolTip(trackLighten, @"Each input image will be lightened
before fusing by the number of stops
indicated by this control. This auto-
bracketing feature is best used on
RAW files.");
			trackLighten.Scroll += new System.EventHandler(trackLighten_Scroll);
			// 
			// numLighten
			// 
			numLighten.DecimalPlaces = 1;
			numLighten.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			numLighten.Location = new Point(92, 183);
			numLighten.Maximum = new decimal(new int[] { 50, 0, 0, 65536 });
			numLighten.Name = "numLighten";
			numLighten.Size = new Size(45, 21);
			numLighten.TabIndex = 6;
			toolTips.SetToolTip(numLighten, @"Each input image will be lightened
before fusing by the number of stops
indicated by this control. This auto-
bracketing feature is best used on
RAW files.");
			numLighten.ValueChanged += new System.EventHandler(numLighten_ValueChanged);
			// 
			// chkBracketSync
			// 
			chkBracketSync.AutoSize = true;
			chkBracketSync.Checked = true;
			chkBracketSync.CheckState = CheckState.Checked;
			chkBracketSync.Enabled = false;
			chkBracketSync.Location = new Point(9, 20);
			chkBracketSync.Name = "chkBracketSync";
			chkBracketSync.Size = new Size(109, 17);
			chkBracketSync.TabIndex = 0;
			chkBracketSync.Text = @"Symmetric Values";
			chkBracketSync.UseVisualStyleBackColor = true;
			chkBracketSync.Visible = false;
			// 
			// grpIteration1
			// 
			grpIteration1.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			grpIteration1.Controls.Add(label10);
			grpIteration1.Controls.Add(cbxMode1);
			grpIteration1.Controls.Add(label17);
			grpIteration1.Controls.Add(numSaturate1);
			grpIteration1.Controls.Add(chkSaturate1);
			grpIteration1.Controls.Add(trackSaturate1);
			grpIteration1.Controls.Add(label9);
			grpIteration1.Controls.Add(numContrast1);
			grpIteration1.Controls.Add(chkContrast1);
			grpIteration1.Controls.Add(trackContrast1);
			grpIteration1.Controls.Add(label8);
			grpIteration1.Controls.Add(numExposure1);
			grpIteration1.Controls.Add(chkExposure1);
			grpIteration1.Controls.Add(trackExposure1);
			grpIteration1.Location = new Point(191, 6);
			grpIteration1.Name = "grpIteration1";
			grpIteration1.Size = new Size(309, 145);
			grpIteration1.TabIndex = 30;
			grpIteration1.TabStop = false;
			grpIteration1.Text = @"Iteration 1 Parameters";
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new Point(6, 89);
			label10.Name = "label10";
			label10.Size = new Size(61, 13);
			label10.TabIndex = 15;
			label10.Text = @"Saturation:";
			toolTips.SetToolTip(label10, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the first iteration.");
			// 
			// cbxMode1
			// 
			cbxMode1.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxMode1.FormattingEnabled = true;
			cbxMode1.Items.AddRange(new object[] {
			@"Weighted Average",
			@"Maximum"});
			cbxMode1.Location = new Point(158, 118);
			cbxMode1.Name = "cbxMode1";
			cbxMode1.Size = new Size(128, 21);
			cbxMode1.TabIndex = 2;
			cbxMode1.SelectedIndexChanged += new System.EventHandler(cbxMode1_SelectedIndexChanged);
			// 
			// label17
			// 
			label17.AutoSize = true;
			label17.Location = new Point(6, 121);
			label17.Name = "label17";
			label17.Size = new Size(146, 13);
			label17.TabIndex = 0;
			label17.Text = @"Laplacian Combination Mode:";
			// 
			// numSaturate1
			// 
			numSaturate1.DecimalPlaces = 3;
			numSaturate1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			numSaturate1.Location = new Point(72, 87);
			numSaturate1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			numSaturate1.Name = "numSaturate1";
			numSaturate1.Size = new Size(51, 21);
			numSaturate1.TabIndex = 14;
			toolTips.SetToolTip(numSaturate1, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the first iteration.");
			numSaturate1.ValueChanged += new System.EventHandler(numSaturate1_ValueChanged);
			// 
			// chkSaturate1
			// 
			chkSaturate1.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
			chkSaturate1.AutoSize = true;
			chkSaturate1.Location = new Point(288, 91);
			chkSaturate1.Margin = new Padding(0, 3, 3, 3);
			chkSaturate1.Name = "chkSaturate1";
			chkSaturate1.Size = new Size(15, 14);
			chkSaturate1.TabIndex = 13;
			toolTips.SetToolTip(chkSaturate1, resources.GetString("chkSaturate1.ToolTip"));
			chkSaturate1.UseVisualStyleBackColor = true;
			chkSaturate1.CheckedChanged += new System.EventHandler(chkSaturate1_CheckedChanged);
			// 
			// trackSaturate1
			// 
			trackSaturate1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right))));
			trackSaturate1.AutoSize = false;
			trackSaturate1.BackColor = SystemColors.Control;
			trackSaturate1.Location = new Point(130, 86);
			trackSaturate1.Margin = new Padding(3, 3, 0, 3);
			trackSaturate1.Maximum = 100;
			trackSaturate1.Name = "trackSaturate1";
			trackSaturate1.Size = new Size(156, 26);
			trackSaturate1.TabIndex = 12;
			trackSaturate1.TickStyle = TickStyle.None;
			toolTips.SetToolTip(trackSaturate1, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the first iteration.");
			trackSaturate1.Scroll += new System.EventHandler(trackSaturate1_Scroll);
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new Point(6, 56);
			label9.Name = "label9";
			label9.Size = new Size(53, 13);
			label9.TabIndex = 11;
			label9.Text = @"Contrast:";
			toolTips.SetToolTip(label9, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the first iteration.");
			// 
			// numContrast1
			// 
			numContrast1.DecimalPlaces = 3;
			numContrast1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			numContrast1.Location = new Point(72, 54);
			numContrast1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			numContrast1.Name = "numContrast1";
			numContrast1.Size = new Size(51, 21);
			numContrast1.TabIndex = 10;
			toolTips.SetToolTip(numContrast1, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the first iteration.");
			numContrast1.Value = new decimal(new int[] { 1, 0, 0, 0 });
			numContrast1.ValueChanged += new System.EventHandler(numContrast1_ValueChanged);
			// 
			// chkContrast1
			// 
			chkContrast1.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
			chkContrast1.AutoSize = true;
			chkContrast1.Location = new Point(288, 58);
			chkContrast1.Margin = new Padding(0, 3, 3, 3);
			chkContrast1.Name = "chkContrast1";
			chkContrast1.Size = new Size(15, 14);
			chkContrast1.TabIndex = 9;
			toolTips.SetToolTip(chkContrast1, resources.GetString("chkContrast1.ToolTip"));
			chkContrast1.UseVisualStyleBackColor = true;
			chkContrast1.CheckedChanged += new System.EventHandler(chkContrast1_CheckedChanged);
			// 
			// trackContrast1
			// 
			trackContrast1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right))));
			trackContrast1.AutoSize = false;
			trackContrast1.BackColor = SystemColors.Control;
			trackContrast1.Location = new Point(130, 53);
			trackContrast1.Margin = new Padding(3, 3, 0, 3);
			trackContrast1.Maximum = 100;
			trackContrast1.Name = "trackContrast1";
			trackContrast1.Size = new Size(156, 26);
			trackContrast1.TabIndex = 8;
			trackContrast1.TickStyle = TickStyle.None;
			toolTips.SetToolTip(trackContrast1, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the first iteration.");
			trackContrast1.Value = 100;
			trackContrast1.Scroll += new System.EventHandler(trackContrast1_Scroll);
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new Point(6, 23);
			label8.Name = "label8";
			label8.Size = new Size(56, 13);
			label8.TabIndex = 7;
			label8.Text = @"Exposure:";
			toolTips.SetToolTip(label8, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the first iteration.");
			// 
			// numExposure1
			// 
			numExposure1.DecimalPlaces = 3;
			numExposure1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			numExposure1.Location = new Point(72, 21);
			numExposure1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			numExposure1.Name = "numExposure1";
			numExposure1.Size = new Size(51, 21);
			numExposure1.TabIndex = 6;
			toolTips.SetToolTip(numExposure1, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the first iteration.");
			numExposure1.ValueChanged += new System.EventHandler(numExposure1_ValueChanged);
			// 
			// chkExposure1
			// 
			chkExposure1.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
			chkExposure1.AutoSize = true;
			chkExposure1.Location = new Point(288, 25);
			chkExposure1.Margin = new Padding(0, 3, 3, 3);
			chkExposure1.Name = "chkExposure1";
			chkExposure1.Size = new Size(15, 14);
			chkExposure1.TabIndex = 1;
			toolTips.SetToolTip(chkExposure1, resources.GetString("chkExposure1.ToolTip"));
			chkExposure1.UseVisualStyleBackColor = true;
			chkExposure1.CheckedChanged += new System.EventHandler(chkExposure1_CheckedChanged);
			// 
			// trackExposure1
			// 
			trackExposure1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right))));
			trackExposure1.AutoSize = false;
			trackExposure1.BackColor = SystemColors.Control;
			trackExposure1.Location = new Point(130, 20);
			trackExposure1.Margin = new Padding(3, 3, 0, 3);
			trackExposure1.Maximum = 100;
			trackExposure1.Name = "trackExposure1";
			trackExposure1.Size = new Size(156, 26);
			trackExposure1.TabIndex = 0;
			trackExposure1.TickStyle = TickStyle.None;
			toolTips.SetToolTip(trackExposure1, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the first iteration.");
			trackExposure1.Scroll += new System.EventHandler(trackExposure1_Scroll);
			// 
			// grpIteration2
			// 
			grpIteration2.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			grpIteration2.Controls.Add(label18);
			grpIteration2.Controls.Add(cbxMode2);
			grpIteration2.Controls.Add(label11);
			grpIteration2.Controls.Add(numSaturate2);
			grpIteration2.Controls.Add(chkSaturate2);
			grpIteration2.Controls.Add(trackSaturate2);
			grpIteration2.Controls.Add(label12);
			grpIteration2.Controls.Add(numContrast2);
			grpIteration2.Controls.Add(chkContrast2);
			grpIteration2.Controls.Add(trackContrast2);
			grpIteration2.Controls.Add(label13);
			grpIteration2.Controls.Add(numExposure2);
			grpIteration2.Controls.Add(chkExposure2);
			grpIteration2.Controls.Add(trackExposure2);
			grpIteration2.Location = new Point(191, 157);
			grpIteration2.Name = "grpIteration2";
			grpIteration2.Size = new Size(309, 145);
			grpIteration2.TabIndex = 29;
			grpIteration2.TabStop = false;
			grpIteration2.Text = @"Iteration 2 Parameters";
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.Location = new Point(6, 121);
			label18.Name = "label18";
			label18.Size = new Size(146, 13);
			label18.TabIndex = 1;
			label18.Text = @"Laplacian Combination Mode:";
			// 
			// cbxMode2
			// 
			cbxMode2.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxMode2.FormattingEnabled = true;
			cbxMode2.Items.AddRange(new object[] {
			@"Weighted Average",
			@"Maximum"});
			cbxMode2.Location = new Point(158, 118);
			cbxMode2.Name = "cbxMode2";
			cbxMode2.Size = new Size(128, 21);
			cbxMode2.TabIndex = 3;
			cbxMode2.SelectedIndexChanged += new System.EventHandler(cbxMode2_SelectedIndexChanged);
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new Point(6, 89);
			label11.Name = "label11";
			label11.Size = new Size(61, 13);
			label11.TabIndex = 15;
			label11.Text = @"Saturation:";
			toolTips.SetToolTip(label11, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the second iteration.");
			// 
			// numSaturate2
			// 
			numSaturate2.DecimalPlaces = 3;
			numSaturate2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			numSaturate2.Location = new Point(72, 87);
			numSaturate2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			numSaturate2.Name = "numSaturate2";
			numSaturate2.Size = new Size(51, 21);
			numSaturate2.TabIndex = 14;
			toolTips.SetToolTip(numSaturate2, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the second iteration.");
			numSaturate2.ValueChanged += new System.EventHandler(numSaturate2_ValueChanged);
			// 
			// chkSaturate2
			// 
			chkSaturate2.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
			chkSaturate2.AutoSize = true;
			chkSaturate2.Location = new Point(288, 91);
			chkSaturate2.Margin = new Padding(0, 3, 3, 3);
			chkSaturate2.Name = "chkSaturate2";
			chkSaturate2.Size = new Size(15, 14);
			chkSaturate2.TabIndex = 13;
			toolTips.SetToolTip(chkSaturate2, resources.GetString("chkSaturate2.ToolTip"));
			chkSaturate2.UseVisualStyleBackColor = true;
			chkSaturate2.CheckedChanged += new System.EventHandler(chkSaturate2_CheckedChanged);
			// 
			// trackSaturate2
			// 
			trackSaturate2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right))));
			trackSaturate2.AutoSize = false;
			trackSaturate2.BackColor = SystemColors.Control;
			trackSaturate2.Location = new Point(130, 86);
			trackSaturate2.Margin = new Padding(3, 3, 0, 3);
			trackSaturate2.Maximum = 100;
			trackSaturate2.Name = "trackSaturate2";
			trackSaturate2.Size = new Size(156, 26);
			trackSaturate2.TabIndex = 12;
			trackSaturate2.TickStyle = TickStyle.None;
			toolTips.SetToolTip(trackSaturate2, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the second iteration.");
			trackSaturate2.Scroll += new System.EventHandler(trackSaturate2_Scroll);
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new Point(6, 56);
			label12.Name = "label12";
			label12.Size = new Size(53, 13);
			label12.TabIndex = 11;
			label12.Text = @"Contrast:";
			toolTips.SetToolTip(label12, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the second iteration.");
			// 
			// numContrast2
			// 
			numContrast2.DecimalPlaces = 3;
			numContrast2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			numContrast2.Location = new Point(72, 54);
			numContrast2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			numContrast2.Name = "numContrast2";
			numContrast2.Size = new Size(51, 21);
			numContrast2.TabIndex = 10;
			toolTips.SetToolTip(numContrast2, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the second iteration.");
			numContrast2.ValueChanged += new System.EventHandler(numContrast2_ValueChanged);
			// 
			// chkContrast2
			// 
			chkContrast2.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
			chkContrast2.AutoSize = true;
			chkContrast2.Location = new Point(288, 58);
			chkContrast2.Margin = new Padding(0, 3, 3, 3);
			chkContrast2.Name = "chkContrast2";
			chkContrast2.Size = new Size(15, 14);
			chkContrast2.TabIndex = 9;
			toolTips.SetToolTip(chkContrast2, resources.GetString("chkContrast2.ToolTip"));
			chkContrast2.UseVisualStyleBackColor = true;
			chkContrast2.CheckedChanged += new System.EventHandler(chkContrast2_CheckedChanged);
			// 
			// trackContrast2
			// 
			trackContrast2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right))));
			trackContrast2.AutoSize = false;
			trackContrast2.BackColor = SystemColors.Control;
			trackContrast2.Location = new Point(130, 53);
			trackContrast2.Margin = new Padding(3, 3, 0, 3);
			trackContrast2.Maximum = 100;
			trackContrast2.Name = "trackContrast2";
			trackContrast2.Size = new Size(156, 26);
			trackContrast2.TabIndex = 8;
			trackContrast2.TickStyle = TickStyle.None;
			toolTips.SetToolTip(trackContrast2, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the second iteration.");
			trackContrast2.Scroll += new System.EventHandler(trackContrast2_Scroll);
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.Location = new Point(6, 23);
			label13.Name = "label13";
			label13.Size = new Size(56, 13);
			label13.TabIndex = 7;
			label13.Text = @"Exposure:";
			toolTips.SetToolTip(label13, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the second iteration.");
			// 
			// numExposure2
			// 
			numExposure2.DecimalPlaces = 3;
			numExposure2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			numExposure2.Location = new Point(72, 21);
			numExposure2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			numExposure2.Name = "numExposure2";
			numExposure2.Size = new Size(51, 21);
			numExposure2.TabIndex = 6;
			toolTips.SetToolTip(numExposure2, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the second iteration.");
			numExposure2.Value = new decimal(new int[] { 1, 0, 0, 0 });
			numExposure2.ValueChanged += new System.EventHandler(numExposure2_ValueChanged);
			// 
			// chkExposure2
			// 
			chkExposure2.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right));
			chkExposure2.AutoSize = true;
			chkExposure2.Location = new Point(288, 25);
			chkExposure2.Margin = new Padding(0, 3, 3, 3);
			chkExposure2.Name = "chkExposure2";
			chkExposure2.Size = new Size(15, 14);
			chkExposure2.TabIndex = 1;
			toolTips.SetToolTip(chkExposure2, resources.GetString("chkExposure2.ToolTip"));
			chkExposure2.UseVisualStyleBackColor = true;
			chkExposure2.CheckedChanged += new System.EventHandler(chkExposure2_CheckedChanged);
			// 
			// trackExposure2
			// 
			trackExposure2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right))));
			trackExposure2.AutoSize = false;
			trackExposure2.BackColor = SystemColors.Control;
			trackExposure2.Location = new Point(130, 20);
			trackExposure2.Margin = new Padding(3, 3, 0, 3);
			trackExposure2.Maximum = 100;
			trackExposure2.Name = "trackExposure2";
			trackExposure2.Size = new Size(156, 26);
			trackExposure2.TabIndex = 0;
			trackExposure2.TickStyle = TickStyle.None;
			toolTips.SetToolTip(trackExposure2, @"The fusion process can based upon the
exposure, contrast (focus), saturation,
or any combination thereof. These sliders
determine the relative weight each will 
receive in the second iteration.");
			trackExposure2.Value = 100;
			trackExposure2.Scroll += new System.EventHandler(trackExposure2_Scroll);
			// 
			// grpExposure
			// 
			grpExposure.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			grpExposure.Controls.Add(radColor);
			grpExposure.Controls.Add(radGreyscale);
			grpExposure.Controls.Add(label16);
			grpExposure.Controls.Add(trackExpThreshold);
			grpExposure.Controls.Add(numExpThreshold);
			grpExposure.Controls.Add(label15);
			grpExposure.Controls.Add(trackGamma);
			grpExposure.Controls.Add(numGamma);
			grpExposure.Controls.Add(label14);
			grpExposure.Location = new Point(191, 308);
			grpExposure.Name = "grpExposure";
			grpExposure.Size = new Size(309, 121);
			grpExposure.TabIndex = 28;
			grpExposure.TabStop = false;
			grpExposure.Text = @"Exposure Parameters";
			// 
			// radColor
			// 
			radColor.AutoSize = true;
			radColor.Location = new Point(208, 93);
			radColor.Name = "radColor";
			radColor.Size = new Size(50, 17);
			radColor.TabIndex = 22;
			radColor.Text = @"Color";
			toolTips.SetToolTip(radColor, @"The creation mode determines the method
TuFuse uses when evaluating image exposures.
The color option is slightly more accurate,
but slower.");
			radColor.UseVisualStyleBackColor = true;
			radColor.CheckedChanged += new System.EventHandler(radCreationMode_CheckedChanged);
			// 
			// radGreyscale
			// 
			radGreyscale.AutoSize = true;
			radGreyscale.Checked = true;
			radGreyscale.Location = new Point(130, 93);
			radGreyscale.Name = "radGreyscale";
			radGreyscale.Size = new Size(72, 17);
			radGreyscale.TabIndex = 21;
			radGreyscale.TabStop = true;
			radGreyscale.Text = @"Greyscale";
			toolTips.SetToolTip(radGreyscale, @"The creation mode determines the method
TuFuse uses when evaluating image exposures.
The color option is slightly more accurate,
but slower.");
			radGreyscale.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			label16.AutoSize = true;
			label16.Location = new Point(6, 95);
			label16.Name = "label16";
			label16.Size = new Size(118, 13);
			label16.TabIndex = 20;
			label16.Text = @"Weight Creation Mode:";
			toolTips.SetToolTip(label16, @"The creation mode determines the method
TuFuse uses when evaluating image exposures.
The color option is slightly more accurate,
but slower.");
			// 
			// trackExpThreshold
			// 
			trackExpThreshold.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right))));
			trackExpThreshold.AutoSize = false;
			trackExpThreshold.BackColor = SystemColors.Control;
			trackExpThreshold.Location = new Point(130, 56);
			trackExpThreshold.Margin = new Padding(3, 3, 0, 3);
			trackExpThreshold.Maximum = 500;
			trackExpThreshold.Minimum = 1;
			trackExpThreshold.Name = "trackExpThreshold";
			trackExpThreshold.Size = new Size(156, 26);
			trackExpThreshold.TabIndex = 19;
			trackExpThreshold.TickStyle = TickStyle.None;
			toolTips.SetToolTip(trackExpThreshold, resources.GetString("trackExpThreshold.ToolTip"));
			trackExpThreshold.Value = 33;
			trackExpThreshold.Scroll += new System.EventHandler(trackExpThreshold_Scroll);
			// 
			// numExpThreshold
			// 
			numExpThreshold.DecimalPlaces = 2;
			numExpThreshold.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			numExpThreshold.Location = new Point(72, 57);
			numExpThreshold.Maximum = new decimal(new int[] { 50, 0, 0, 65536 });
			numExpThreshold.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
			numExpThreshold.Name = "numExpThreshold";
			numExpThreshold.Size = new Size(51, 21);
			numExpThreshold.TabIndex = 18;
			toolTips.SetToolTip(numExpThreshold, resources.GetString("numExpThreshold.ToolTip"));
			numExpThreshold.Value = new decimal(new int[] { 33, 0, 0, 131072 });
			numExpThreshold.ValueChanged += new System.EventHandler(numExpThreshold_ValueChanged);
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.Location = new Point(6, 59);
			label15.Name = "label15";
			label15.Size = new Size(58, 13);
			label15.TabIndex = 17;
			label15.Text = @"Threshold:";
			toolTips.SetToolTip(label15, resources.GetString("label15.ToolTip"));
			// 
			// trackGamma
			// 
			trackGamma.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right))));
			trackGamma.AutoSize = false;
			trackGamma.BackColor = SystemColors.Control;
			trackGamma.Location = new Point(130, 20);
			trackGamma.Margin = new Padding(3, 3, 0, 3);
			trackGamma.Maximum = 50;
			trackGamma.Minimum = 1;
			trackGamma.Name = "trackGamma";
			trackGamma.Size = new Size(156, 26);
			trackGamma.TabIndex = 16;
			trackGamma.TickStyle = TickStyle.None;
			toolTips.SetToolTip(trackGamma, resources.GetString("trackGamma.ToolTip"));
			trackGamma.Value = 22;
			trackGamma.Scroll += new System.EventHandler(trackGamma_Scroll);
			// 
			// numGamma
			// 
			numGamma.DecimalPlaces = 2;
			numGamma.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			numGamma.Location = new Point(72, 21);
			numGamma.Maximum = new decimal(new int[] { 50, 0, 0, 65536 });
			numGamma.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			numGamma.Name = "numGamma";
			numGamma.Size = new Size(51, 21);
			numGamma.TabIndex = 7;
			toolTips.SetToolTip(numGamma, resources.GetString("numGamma.ToolTip"));
			numGamma.Value = new decimal(new int[] { 220, 0, 0, 131072 });
			numGamma.ValueChanged += new System.EventHandler(numGamma_ValueChanged);
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.Location = new Point(6, 23);
			label14.Name = "label14";
			label14.Size = new Size(46, 13);
			label14.TabIndex = 6;
			label14.Text = @"Gamma:";
			toolTips.SetToolTip(label14, resources.GetString("label14.ToolTip"));
			// 
			// grpOutput
			// 
			grpOutput.Controls.Add(chkKeepExif);
			grpOutput.Controls.Add(label19);
			grpOutput.Controls.Add(numJpegQuality);
			grpOutput.Controls.Add(chkResaveAsJpeg);
			grpOutput.Controls.Add(chkBlend360);
			grpOutput.Controls.Add(cbxBitDepth);
			grpOutput.Controls.Add(chkIntermediate);
			grpOutput.Controls.Add(label7);
			grpOutput.Controls.Add(cbxCompress);
			grpOutput.Controls.Add(label6);
			grpOutput.Location = new Point(6, 6);
			grpOutput.Name = "grpOutput";
			grpOutput.Size = new Size(179, 207);
			grpOutput.TabIndex = 22;
			grpOutput.TabStop = false;
			grpOutput.Text = @"Output Parameters";
			// 
			// chkKeepExif
			// 
			chkKeepExif.AutoSize = true;
			chkKeepExif.Enabled = false;
			chkKeepExif.Location = new Point(60, 161);
			chkKeepExif.Name = "chkKeepExif";
			chkKeepExif.Size = new Size(100, 17);
			chkKeepExif.TabIndex = 10;
			chkKeepExif.Text = @"Keep EXIF data";
			toolTips.SetToolTip(chkKeepExif, @"This will keep important EXIF data (such
as the aperture setting, shutter speed, and
focal length) in the converted JPEG. It takes
the data from the first file listed on the
""Basic Options"" tab.");
			chkKeepExif.UseVisualStyleBackColor = true;
			chkKeepExif.CheckedChanged += new System.EventHandler(chkKeepExif_CheckedChanged);
			// 
			// label19
			// 
			label19.AutoSize = true;
			label19.Location = new Point(57, 183);
			label19.Name = "label19";
			label19.Size = new Size(45, 13);
			label19.TabIndex = 9;
			label19.Text = @"Quality:";
			toolTips.SetToolTip(label19, @"The quality of the converted JPEG.
Higher values yield images with fewer
compression artifacts, but larger file sizes.");
			// 
			// numJpegQuality
			// 
			numJpegQuality.Enabled = false;
			numJpegQuality.Location = new Point(108, 180);
			numJpegQuality.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			numJpegQuality.Name = "numJpegQuality";
			numJpegQuality.Size = new Size(65, 21);
			numJpegQuality.TabIndex = 8;
			toolTips.SetToolTip(numJpegQuality, @"The quality of the converted JPEG.
Higher values yield images with fewer
compression artifacts, but larger file sizes.");
			numJpegQuality.Value = new decimal(new int[] { 97, 0, 0, 0 });
			numJpegQuality.ValueChanged += new System.EventHandler(numJpegQuality_ValueChanged);
			// 
			// chkResaveAsJpeg
			// 
			chkResaveAsJpeg.AutoSize = true;
			chkResaveAsJpeg.Location = new Point(9, 138);
			chkResaveAsJpeg.Name = "chkResaveAsJpeg";
			chkResaveAsJpeg.Size = new Size(103, 17);
			chkResaveAsJpeg.TabIndex = 7;
			chkResaveAsJpeg.Text = @"Resave as JPEG";
			toolTips.SetToolTip(chkResaveAsJpeg, @"Although TuFuse cannot save in
JPEG format, checking this option
will resave the TIFF file as a JPEG and
delete the TIFF file upon successful
conversion.");
			chkResaveAsJpeg.UseVisualStyleBackColor = true;
			chkResaveAsJpeg.CheckedChanged += new System.EventHandler(chkResaveAsJpeg_CheckedChanged);
			// 
			// chkBlend360
			// 
			chkBlend360.AutoSize = true;
			chkBlend360.Location = new Point(9, 115);
			chkBlend360.Name = "chkBlend360";
			chkBlend360.Size = new Size(147, 17);
			chkBlend360.TabIndex = 0;
			chkBlend360.Text = @"Blend Across -180/+180°";
			toolTips.SetToolTip(chkBlend360, @"This option is important to create
seamless transitions across 360º
panoramic photographs.");
			chkBlend360.UseVisualStyleBackColor = true;
			chkBlend360.CheckedChanged += new System.EventHandler(chkBlend360_CheckedChanged);
			// 
			// cbxBitDepth
			// 
			cbxBitDepth.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxBitDepth.FormattingEnabled = true;
			cbxBitDepth.Items.AddRange(new object[] {
			@"Default",
			@"8",
			@"16"});
			cbxBitDepth.Location = new Point(85, 56);
			cbxBitDepth.Name = "cbxBitDepth";
			cbxBitDepth.Size = new Size(88, 21);
			cbxBitDepth.TabIndex = 6;
			toolTips.SetToolTip(cbxBitDepth, @"This sets the bit depth of the output
image. The default setting means that
TuFuse will automatically pick the
setting that best matches the input files.");
			cbxBitDepth.SelectedIndexChanged += new System.EventHandler(cbxBitDepth_SelectedIndexChanged);
			// 
			// chkIntermediate
			// 
			chkIntermediate.AutoSize = true;
			chkIntermediate.Location = new Point(9, 92);
			chkIntermediate.Name = "chkIntermediate";
			chkIntermediate.Size = new Size(153, 17);
			chkIntermediate.TabIndex = 5;
			chkIntermediate.Text = @"Keep Intermediate Images";
			toolTips.SetToolTip(chkIntermediate, @"For fusions with two iterations, this
option will keep the images produced
after the first iteration.");
			chkIntermediate.UseVisualStyleBackColor = true;
			chkIntermediate.CheckedChanged += new System.EventHandler(chkIntermediate_CheckedChanged);
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new Point(6, 59);
			label7.Name = "label7";
			label7.Size = new Size(55, 13);
			label7.TabIndex = 3;
			label7.Text = @"Bit Depth:";
			toolTips.SetToolTip(label7, @"This sets the bit depth of the output
image. The default setting means that
TuFuse will automatically pick the
setting that best matches the input files.");
			// 
			// cbxCompress
			// 
			cbxCompress.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxCompress.FormattingEnabled = true;
			cbxCompress.Items.AddRange(new object[] {
			@"LZW",
			@"DEFLATE",
			@"NONE"});
			cbxCompress.Location = new Point(85, 20);
			cbxCompress.Name = "cbxCompress";
			cbxCompress.Size = new Size(88, 21);
			cbxCompress.TabIndex = 1;
			toolTips.SetToolTip(cbxCompress, @"This sets the compression of the
TIFF file that is created from fusion
process. The default of LZW is best
in most cases.");
			cbxCompress.SelectedIndexChanged += new System.EventHandler(cbxCompress_SelectedIndexChanged);
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new Point(6, 23);
			label6.Name = "label6";
			label6.Size = new Size(72, 13);
			label6.TabIndex = 2;
			label6.Text = @"Compression:";
			toolTips.SetToolTip(label6, @"This sets the compression of the
TIFF file that is created from fusion
process. The default of LZW is best
in most cases.");
			// 
			// tabpgProgram
			// 
			tabpgProgram.Controls.Add(grpAboutTuFusion);
			tabpgProgram.Controls.Add(grpDCRaw);
			tabpgProgram.Controls.Add(grpTuFusionOptions);
			tabpgProgram.Controls.Add(grpTuFuse);
			tabpgProgram.Location = new Point(4, 22);
			tabpgProgram.Name = "tabpgProgram";
			tabpgProgram.Padding = new Padding(3);
			tabpgProgram.Size = new Size(506, 435);
			tabpgProgram.TabIndex = 2;
			tabpgProgram.Text = @"TuFusion Options";
			tabpgProgram.UseVisualStyleBackColor = true;
			// 
			// grpAboutTuFusion
			// 
			grpAboutTuFusion.Controls.Add(linkLabel3);
			grpAboutTuFusion.Controls.Add(label36);
			grpAboutTuFusion.Controls.Add(label37);
			grpAboutTuFusion.Controls.Add(lblTuFusion);
			grpAboutTuFusion.Controls.Add(pictureBox1);
			grpAboutTuFusion.Location = new Point(131, 208);
			grpAboutTuFusion.Name = "grpAboutTuFusion";
			grpAboutTuFusion.Size = new Size(244, 93);
			grpAboutTuFusion.TabIndex = 4;
			grpAboutTuFusion.TabStop = false;
			grpAboutTuFusion.Text = @"About TuFusion";
			// 
			// linkLabel3
			// 
			linkLabel3.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			linkLabel3.AutoSize = true;
			linkLabel3.LinkBehavior = LinkBehavior.HoverUnderline;
			linkLabel3.LinkColor = SystemColors.Highlight;
			linkLabel3.Location = new Point(103, 64);
			linkLabel3.Name = "linkLabel3";
			linkLabel3.Size = new Size(115, 13);
			linkLabel3.TabIndex = 6;
			linkLabel3.TabStop = true;
			linkLabel3.Text = @"License/Warranty Info";
			linkLabel3.TextAlign = ContentAlignment.MiddleCenter;
			linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel3_LinkClicked);
			// 
			// label36
			// 
			label36.AutoSize = true;
			label36.Location = new Point(103, 51);
			label36.Name = "label36";
			label36.Size = new Size(76, 13);
			label36.TabIndex = 3;
			label36.Text = @"Happy Fusing!";
			// 
			// label37
			// 
			label37.AutoSize = true;
			label37.Location = new Point(103, 38);
			label37.Name = "label37";
			label37.Size = new Size(89, 13);
			label37.TabIndex = 2;
			label37.Text = @"© Example Author, 2008";
			// 
			// lblTuFusion
			// 
			lblTuFusion.AutoSize = true;
			lblTuFusion.Location = new Point(103, 25);
			lblTuFusion.Name = "lblTuFusion";
			lblTuFusion.Size = new Size(53, 13);
			lblTuFusion.TabIndex = 1;
			lblTuFusion.Text = @"TuFusion ";
			// 
			// pictureBox1
			// 
			pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
			pictureBox1.BackgroundImageLayout = ImageLayout.Center;
			pictureBox1.Location = new Point(33, 20);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(64, 64);
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;
			toolTips.SetToolTip(pictureBox1, @"TuFusion's Logo!
Pretty nifty, huh?");
			// 
			// grpDCRaw
			// 
			grpDCRaw.Controls.Add(linkLabel2);
			grpDCRaw.Controls.Add(label35);
			grpDCRaw.Controls.Add(label34);
			grpDCRaw.Controls.Add(label33);
			grpDCRaw.Controls.Add(label32);
			grpDCRaw.Location = new Point(256, 307);
			grpDCRaw.Name = "grpDCRaw";
			grpDCRaw.Size = new Size(244, 122);
			grpDCRaw.TabIndex = 3;
			grpDCRaw.TabStop = false;
			grpDCRaw.Text = @"About DCRaw";
			// 
			// linkLabel2
			// 
			linkLabel2.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			linkLabel2.AutoSize = true;
			linkLabel2.LinkBehavior = LinkBehavior.HoverUnderline;
			linkLabel2.LinkColor = SystemColors.Highlight;
			linkLabel2.Location = new Point(31, 92);
			linkLabel2.Name = "linkLabel2";
			linkLabel2.Size = new Size(183, 13);
			linkLabel2.TabIndex = 6;
			linkLabel2.TabStop = true;
			linkLabel2.Text = @"www.rawtool-home.example/dcraw/";
			linkLabel2.TextAlign = ContentAlignment.MiddleCenter;
			linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel2_LinkClicked);
			// 
			// label35
			// 
			label35.AutoSize = true;
			label35.Location = new Point(59, 79);
			label35.Name = "label35";
			label35.Size = new Size(126, 13);
			label35.TabIndex = 3;
			label35.Text = @"and can be download at:";
			// 
			// label34
			// 
			label34.AutoSize = true;
			label34.Location = new Point(82, 60);
			label34.Margin = new Padding(3, 6, 3, 6);
			label34.Name = "label34";
			label34.Size = new Size(81, 13);
			label34.TabIndex = 2;
			label34.Text = @"by Jordan Reed";
			// 
			// label33
			// 
			label33.AutoSize = true;
			label33.Location = new Point(28, 41);
			label33.Name = "label33";
			label33.Size = new Size(189, 13);
			label33.TabIndex = 1;
			label33.Text = @"which is open source software written";
			// 
			// label32
			// 
			label32.AutoSize = true;
			label32.Location = new Point(15, 28);
			label32.Name = "label32";
			label32.Size = new Size(215, 13);
			label32.TabIndex = 0;
			label32.Text = @"Some features of TuFusion require DCRaw,";
			// 
			// grpTuFusionOptions
			// 
			grpTuFusionOptions.Controls.Add(chkBatchProcess);
			grpTuFusionOptions.Controls.Add(label25);
			grpTuFusionOptions.Controls.Add(cbxPreviewSizeFactor);
			grpTuFusionOptions.Controls.Add(btnPresetsDirectory);
			grpTuFusionOptions.Controls.Add(txtPresetsDirectory);
			grpTuFusionOptions.Controls.Add(label26);
			grpTuFusionOptions.Controls.Add(chkAutomaticOutputGenerate);
			grpTuFusionOptions.Controls.Add(chkTooltips);
			grpTuFusionOptions.Controls.Add(btnDCRawLocation);
			grpTuFusionOptions.Controls.Add(txtDCRawLocation);
			grpTuFusionOptions.Controls.Add(label24);
			grpTuFusionOptions.Controls.Add(btnViewerLocation);
			grpTuFusionOptions.Controls.Add(txtViewerLocation);
			grpTuFusionOptions.Controls.Add(label23);
			grpTuFusionOptions.Controls.Add(btnTuFuseLocation);
			grpTuFusionOptions.Controls.Add(txtTuFuseLocation);
			grpTuFusionOptions.Controls.Add(label22);
			grpTuFusionOptions.Location = new Point(6, 6);
			grpTuFusionOptions.Name = "grpTuFusionOptions";
			grpTuFusionOptions.Size = new Size(494, 196);
			grpTuFusionOptions.TabIndex = 0;
			grpTuFusionOptions.TabStop = false;
			grpTuFusionOptions.Text = @"TuFusion Options";
			// 
			// chkBatchProcess
			// 
			chkBatchProcess.AutoSize = true;
			chkBatchProcess.Checked = Settings.Default.BatchProcessEnable;
			chkBatchProcess.CheckState = CheckState.Checked;
			chkBatchProcess.DataBindings.Add(new Binding("Checked", Settings.Default, "BatchProcessEnable", true, DataSourceUpdateMode.OnPropertyChanged));
			chkBatchProcess.Location = new Point(220, 173);
			chkBatchProcess.Name = "chkBatchProcess";
			chkBatchProcess.Size = new Size(159, 17);
			chkBatchProcess.TabIndex = 40;
			chkBatchProcess.Text = @"Batch Process Entire Queue";
			toolTips.SetToolTip(chkBatchProcess, @"When selected, all of the jobs in the queue
will be processed when the ""TuFuse It!""
button is selected. Otherwise, only the currently
selected job will be processed.");
			chkBatchProcess.UseVisualStyleBackColor = true;
			// 
			// label25
			// 
			label25.AutoSize = true;
			label25.Location = new Point(128, 126);
			label25.Name = "label25";
			label25.Size = new Size(105, 13);
			label25.TabIndex = 39;
			label25.Text = @"Preview Size Factor:";
			toolTips.SetToolTip(label25, @"In order to speed the preview process, the
input files are reduced in size by this factor.
The final output is always at full resolution.");
			// 
			// cbxPreviewSizeFactor
			// 
			cbxPreviewSizeFactor.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxPreviewSizeFactor.FormattingEnabled = true;
			cbxPreviewSizeFactor.Items.AddRange(new object[] {
			@"1/2 (Slowest)",
			@"1/4",
			@"1/8",
			@"1/16 (Fastest)"});
			cbxPreviewSizeFactor.Location = new Point(239, 123);
			cbxPreviewSizeFactor.Margin = new Padding(3, 6, 3, 3);
			cbxPreviewSizeFactor.Name = "cbxPreviewSizeFactor";
			cbxPreviewSizeFactor.Size = new Size(94, 21);
			cbxPreviewSizeFactor.TabIndex = 38;
			toolTips.SetToolTip(cbxPreviewSizeFactor, @"In order to speed the preview process, the
input files are reduced in size by this factor.
The final output is always at full resolution.");
			cbxPreviewSizeFactor.SelectedIndexChanged += new System.EventHandler(cbxPreviewSizeFactor_SelectedIndexChanged);
			// 
			// btnPresetsDirectory
			// 
			btnPresetsDirectory.Anchor = AnchorStyles.Top;
			btnPresetsDirectory.Location = new Point(435, 93);
			btnPresetsDirectory.Margin = new Padding(1);
			btnPresetsDirectory.Name = "btnPresetsDirectory";
			btnPresetsDirectory.Size = new Size(55, 23);
			btnPresetsDirectory.TabIndex = 36;
			btnPresetsDirectory.Text = @"Choose";
			toolTips.SetToolTip(btnPresetsDirectory, @"Allows you to pick the file location.");
			btnPresetsDirectory.UseVisualStyleBackColor = true;
			btnPresetsDirectory.Click += new System.EventHandler(btnPresetsDirectory_Click);
			// 
			// txtPresetsDirectory
			// 
			txtPresetsDirectory.Anchor = AnchorStyles.Top;
			txtPresetsDirectory.DataBindings.Add(new Binding("Text", Settings.Default, "PresetsDirectory", true, DataSourceUpdateMode.OnPropertyChanged));
			txtPresetsDirectory.Location = new Point(104, 95);
			txtPresetsDirectory.Margin = new Padding(1);
			txtPresetsDirectory.Name = "txtPresetsDirectory";
			txtPresetsDirectory.Size = new Size(329, 21);
			txtPresetsDirectory.TabIndex = 35;
			txtPresetsDirectory.Text = Settings.Default.PresetsDirectory;
			toolTips.SetToolTip(txtPresetsDirectory, @"This specifies the location to the
saved user presets. All of the presets
that appear in this folder will auto-
matically be added to the presets menu.");
			// 
			// label26
			// 
			label26.Anchor = AnchorStyles.Top;
			label26.AutoSize = true;
			label26.Location = new Point(6, 98);
			label26.Name = "label26";
			label26.Size = new Size(94, 13);
			label26.TabIndex = 34;
			label26.Text = @"Presets Directory:";
			toolTips.SetToolTip(label26, @"This specifies the location to the
saved user presets. All of the presets
that appear in this folder will auto-
matically be added to the presets menu.");
			// 
			// chkAutomaticOutputGenerate
			// 
			chkAutomaticOutputGenerate.Anchor = AnchorStyles.Top;
			chkAutomaticOutputGenerate.AutoSize = true;
			chkAutomaticOutputGenerate.Checked = Settings.Default.AutoNameGenerate;
			chkAutomaticOutputGenerate.CheckState = CheckState.Checked;
			chkAutomaticOutputGenerate.DataBindings.Add(new Binding("Checked", Settings.Default, "AutoNameGenerate", true, DataSourceUpdateMode.OnPropertyChanged));
			chkAutomaticOutputGenerate.Location = new Point(135, 150);
			chkAutomaticOutputGenerate.Name = "chkAutomaticOutputGenerate";
			chkAutomaticOutputGenerate.Size = new Size(225, 17);
			chkAutomaticOutputGenerate.TabIndex = 33;
			chkAutomaticOutputGenerate.Text = @"Automatically Generate Output Filenames";
			toolTips.SetToolTip(chkAutomaticOutputGenerate, @"When checked, TuFusion will automatically
generate the output filename based upon
the names of the input files.");
			chkAutomaticOutputGenerate.UseVisualStyleBackColor = true;
			// 
			// chkTooltips
			// 
			chkTooltips.Anchor = AnchorStyles.Top;
			chkTooltips.AutoSize = true;
			chkTooltips.Checked = Settings.Default.TooltipsEnable;
			chkTooltips.CheckState = CheckState.Checked;
			chkTooltips.DataBindings.Add(new Binding("Checked", Settings.Default, "TooltipsEnable", true, DataSourceUpdateMode.OnPropertyChanged));
			chkTooltips.Location = new Point(116, 173);
			chkTooltips.Name = "chkTooltips";
			chkTooltips.Size = new Size(98, 17);
			chkTooltips.TabIndex = 32;
			chkTooltips.Text = @"Enable Tooltips";
			toolTips.SetToolTip(chkTooltips, @"Enables the tooltip help bubbles
(like this one!).");
			chkTooltips.UseVisualStyleBackColor = true;
			chkTooltips.CheckedChanged += new System.EventHandler(chkTooltips_CheckedChanged);
			// 
			// btnDCRawLocation
			// 
			btnDCRawLocation.Anchor = AnchorStyles.Top;
			btnDCRawLocation.Location = new Point(435, 43);
			btnDCRawLocation.Margin = new Padding(1);
			btnDCRawLocation.Name = "btnDCRawLocation";
			btnDCRawLocation.Size = new Size(55, 23);
			btnDCRawLocation.TabIndex = 24;
			btnDCRawLocation.Tag = @"dcraw.exe";
			btnDCRawLocation.Text = @"Choose";
			toolTips.SetToolTip(btnDCRawLocation, @"Allows you to pick the file location.");
			btnDCRawLocation.UseVisualStyleBackColor = true;
			btnDCRawLocation.Click += new System.EventHandler(btnDCRawLocation_Click);
			// 
			// txtDCRawLocation
			// 
			txtDCRawLocation.Anchor = AnchorStyles.Top;
			txtDCRawLocation.DataBindings.Add(new Binding("Text", Settings.Default, "DCRawLocation", true, DataSourceUpdateMode.OnPropertyChanged));
			txtDCRawLocation.Location = new Point(99, 45);
			txtDCRawLocation.Margin = new Padding(1);
			txtDCRawLocation.Name = "txtDCRawLocation";
			txtDCRawLocation.Size = new Size(334, 21);
			txtDCRawLocation.TabIndex = 23;
			txtDCRawLocation.Text = Settings.Default.DCRawLocation;
			toolTips.SetToolTip(txtDCRawLocation, @"DCRaw is needed to import camera RAW
images. Put its location here.");
			txtDCRawLocation.TextChanged += new System.EventHandler(txtDCRawLocation_TextChanged);
			// 
			// label24
			// 
			label24.Anchor = AnchorStyles.Top;
			label24.AutoSize = true;
			label24.Location = new Point(6, 48);
			label24.Name = "label24";
			label24.Size = new Size(89, 13);
			label24.TabIndex = 22;
			label24.Text = @"DCRaw Location:";
			toolTips.SetToolTip(label24, @"DCRaw is needed to import camera RAW
images. Put its location here.");
			// 
			// btnViewerLocation
			// 
			btnViewerLocation.Anchor = AnchorStyles.Top;
			btnViewerLocation.Location = new Point(435, 68);
			btnViewerLocation.Margin = new Padding(1);
			btnViewerLocation.Name = "btnViewerLocation";
			btnViewerLocation.Size = new Size(55, 23);
			btnViewerLocation.TabIndex = 21;
			btnViewerLocation.Text = @"Choose";
			toolTips.SetToolTip(btnViewerLocation, @"Allows you to pick the file location.");
			btnViewerLocation.UseVisualStyleBackColor = true;
			btnViewerLocation.Click += new System.EventHandler(btnViewerLocation_Click);
			// 
			// txtViewerLocation
			// 
			txtViewerLocation.Anchor = AnchorStyles.Top;
			txtViewerLocation.DataBindings.Add(new Binding("Text", Settings.Default, "ImageViewerLocation", true, DataSourceUpdateMode.OnPropertyChanged));
			txtViewerLocation.Location = new Point(129, 70);
			txtViewerLocation.Margin = new Padding(1);
			txtViewerLocation.Name = "txtViewerLocation";
			txtViewerLocation.Size = new Size(304, 21);
			txtViewerLocation.TabIndex = 20;
			txtViewerLocation.Text = Settings.Default.ImageViewerLocation;
			toolTips.SetToolTip(txtViewerLocation, @"If you want the output to be opened
in an external viewer, you can specify
the path to the viewer here.");
			txtViewerLocation.TextChanged += new System.EventHandler(txtViewerLocation_TextChanged);
			// 
			// label23
			// 
			label23.Anchor = AnchorStyles.Top;
			label23.AutoSize = true;
			label23.Location = new Point(6, 73);
			label23.Name = "label23";
			label23.Size = new Size(119, 13);
			label23.TabIndex = 19;
			label23.Text = @"Image Viewer Location:";
			toolTips.SetToolTip(label23, @"If you want the output to be opened
in an external viewer, you can specify
the path to the viewer here.");
			// 
			// btnTuFuseLocation
			// 
			btnTuFuseLocation.Anchor = AnchorStyles.Top;
			btnTuFuseLocation.Location = new Point(435, 18);
			btnTuFuseLocation.Margin = new Padding(1);
			btnTuFuseLocation.Name = "btnTuFuseLocation";
			btnTuFuseLocation.Size = new Size(55, 23);
			btnTuFuseLocation.TabIndex = 18;
			btnTuFuseLocation.Tag = @"tufuse.exe";
			btnTuFuseLocation.Text = @"Choose";
			toolTips.SetToolTip(btnTuFuseLocation, @"Allows you to pick the file location.");
			btnTuFuseLocation.UseVisualStyleBackColor = true;
			btnTuFuseLocation.Click += new System.EventHandler(btnTuFuseLocation_Click);
			// 
			// txtTuFuseLocation
			// 
			txtTuFuseLocation.Anchor = AnchorStyles.Top;
			txtTuFuseLocation.DataBindings.Add(new Binding("Text", Settings.Default, "TufuseLocation", true, DataSourceUpdateMode.OnPropertyChanged));
			txtTuFuseLocation.Location = new Point(99, 20);
			txtTuFuseLocation.Margin = new Padding(1);
			txtTuFuseLocation.Name = "txtTuFuseLocation";
			txtTuFuseLocation.Size = new Size(334, 21);
			txtTuFuseLocation.TabIndex = 17;
			txtTuFuseLocation.Text = Settings.Default.TufuseLocation;
			toolTips.SetToolTip(txtTuFuseLocation, @"The filename of path of tufuse.exe go here.
This must be correct or the image fusion
will fail.");
			// 
			// label22
			// 
			label22.Anchor = AnchorStyles.Top;
			label22.AutoSize = true;
			label22.Location = new Point(6, 23);
			label22.Name = "label22";
			label22.Size = new Size(89, 13);
			label22.TabIndex = 0;
			label22.Text = @"TuFuse Location:";
			toolTips.SetToolTip(label22, @"The filename of path of tufuse.exe go here.
This must be correct or the image fusion
will fail.");
			// 
			// grpTuFuse
			// 
			grpTuFuse.Controls.Add(label31);
			grpTuFuse.Controls.Add(label30);
			grpTuFuse.Controls.Add(label29);
			grpTuFuse.Controls.Add(label28);
			grpTuFuse.Controls.Add(label27);
			grpTuFuse.Controls.Add(linkLabel1);
			grpTuFuse.Location = new Point(6, 307);
			grpTuFuse.Name = "grpTuFuse";
			grpTuFuse.Size = new Size(244, 122);
			grpTuFuse.TabIndex = 1;
			grpTuFuse.TabStop = false;
			grpTuFuse.Text = @"About TuFuse";
			// 
			// label31
			// 
			label31.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			label31.AutoSize = true;
			label31.Location = new Point(74, 86);
			label31.Name = "label31";
			label31.Size = new Size(97, 13);
			label31.TabIndex = 5;
			label31.Text = @"be downloaded at:";
			// 
			// label30
			// 
			label30.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			label30.AutoSize = true;
			label30.Location = new Point(23, 73);
			label30.Name = "label30";
			label30.Size = new Size(198, 13);
			label30.TabIndex = 4;
			label30.Text = @"It was authored by Alex Morgan, and can";
			// 
			// label29
			// 
			label29.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			label29.AutoSize = true;
			label29.Location = new Point(45, 54);
			label29.Margin = new Padding(3, 0, 3, 6);
			label29.Name = "label29";
			label29.Size = new Size(154, 13);
			label29.TabIndex = 3;
			label29.Text = @"© Sample Labs, 2008";
			// 
			// label28
			// 
			label28.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			label28.AutoSize = true;
			label28.Location = new Point(44, 22);
			label28.Name = "label28";
			label28.Size = new Size(156, 13);
			label28.TabIndex = 2;
			label28.Text = @"TuFusion is a GUI frontend for:";
			// 
			// label27
			// 
			label27.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			label27.AutoSize = true;
			label27.Location = new Point(89, 41);
			label27.Margin = new Padding(3, 6, 3, 0);
			label27.Name = "label27";
			label27.Size = new Size(67, 13);
			label27.TabIndex = 1;
			label27.Text = @"TuFuse 1.34";
			// 
			// linkLabel1
			// 
			linkLabel1.Anchor = (AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			linkLabel1.AutoSize = true;
			linkLabel1.LinkBehavior = LinkBehavior.HoverUnderline;
			linkLabel1.LinkColor = SystemColors.Highlight;
			linkLabel1.Location = new Point(38, 99);
			linkLabel1.Name = "linkLabel1";
			linkLabel1.Size = new Size(169, 13);
			linkLabel1.TabIndex = 0;
			linkLabel1.TabStop = true;
			linkLabel1.Text = @"www.fusetool-home.example/tufuse.htm";
			linkLabel1.TextAlign = ContentAlignment.MiddleCenter;
			linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
			// 
			// toolTips
			// 
			toolTips.AutoPopDelay = 10000;
			toolTips.InitialDelay = 1000;
			toolTips.ReshowDelay = 100;
			// 
			// txtScript
			// 
			txtScript.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left)
			| AnchorStyles.Right))));
			txtScript.Enabled = false;
			txtScript.Location = new Point(12, 479);
			txtScript.Multiline = true;
			txtScript.Name = "txtScript";
			txtScript.ScrollBars = ScrollBars.Vertical;
			txtScript.Size = new Size(720, 91);
			txtScript.TabIndex = 2;
			txtScript.Tag = @"TuFuse Script";
			toolTips.SetToolTip(txtScript, @"The script that is sent to and used by
tufuse.exe to fuse the files in this job.");
			// 
			// btnTufuse
			// 
			btnTufuse.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
			btnTufuse.Image = (Image)resources.GetObject("btnTufuse.Image");
			btnTufuse.Location = new Point(596, 573);
			btnTufuse.Margin = new Padding(3, 0, 3, 0);
			btnTufuse.Name = "btnTufuse";
			btnTufuse.Size = new Size(136, 32);
			btnTufuse.TabIndex = 3;
			btnTufuse.Tag = @"Process Jobs in Queue";
			btnTufuse.Text = @" TuFuse It!";
			btnTufuse.TextAlign = ContentAlignment.MiddleRight;
			btnTufuse.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(btnTufuse, @"This launches TuFuse.exe, which is
ultimately responsible for fusing
all of images in each job.");
			btnTufuse.UseVisualStyleBackColor = true;
			btnTufuse.Click += new System.EventHandler(btnTufuse_Click);
			// 
			// btnApplyPresets
			// 
			btnApplyPresets.Anchor = (AnchorStyles)((AnchorStyles.Bottom));
			btnApplyPresets.Enabled = false;
			btnApplyPresets.Location = new Point(418, 579);
			btnApplyPresets.Margin = new Padding(0, 3, 20, 3);
			btnApplyPresets.Name = "btnApplyPresets";
			btnApplyPresets.Size = new Size(51, 23);
			btnApplyPresets.TabIndex = 20;
			btnApplyPresets.Tag = @"Presets";
			btnApplyPresets.Text = @"Apply";
			btnApplyPresets.TextAlign = ContentAlignment.TopCenter;
			toolTips.SetToolTip(btnApplyPresets, @"Applies the selected preset to the
current job.");
			btnApplyPresets.UseVisualStyleBackColor = true;
			btnApplyPresets.Click += new System.EventHandler(btnApplyPresets_Click);
			// 
			// label21
			// 
			label21.Anchor = AnchorStyles.Bottom;
			label21.AutoSize = true;
			label21.Location = new Point(230, 583);
			label21.Margin = new Padding(3, 0, 0, 0);
			label21.Name = "label21";
			label21.Size = new Size(47, 13);
			label21.TabIndex = 19;
			label21.Tag = @"Presets";
			label21.Text = @"Presets:";
			toolTips.SetToolTip(label21, @"Presets allow you to apply various saved
parameters across multiple images.");
			// 
			// chkViewOutput
			// 
			chkViewOutput.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
			chkViewOutput.AutoSize = true;
			chkViewOutput.Checked = true;
			chkViewOutput.CheckState = CheckState.Checked;
			chkViewOutput.Location = new Point(505, 582);
			chkViewOutput.Name = "chkViewOutput";
			chkViewOutput.Size = new Size(85, 17);
			chkViewOutput.TabIndex = 18;
			chkViewOutput.Tag = @"View Output";
			chkViewOutput.Text = @"View Output";
			toolTips.SetToolTip(chkViewOutput, @"Once the output file is successfully created,
it will open in an image viewer of your choice
if this is checked.");
			chkViewOutput.UseVisualStyleBackColor = true;
			// 
			// cbxPresets
			// 
			cbxPresets.Anchor = AnchorStyles.Bottom;
			cbxPresets.DrawMode = DrawMode.OwnerDrawFixed;
			cbxPresets.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxPresets.FormattingEnabled = true;
			cbxPresets.Location = new Point(277, 580);
			cbxPresets.Margin = new Padding(1, 3, 3, 3);
			cbxPresets.Name = "cbxPresets";
			cbxPresets.Size = new Size(138, 22);
			cbxPresets.TabIndex = 17;
			cbxPresets.Tag = @"Presets";
			toolTips.SetToolTip(cbxPresets, @"Presets allow you to apply various saved
parameters across multiple images.");
			cbxPresets.DrawItem += new DrawItemEventHandler(cbxPresets_DrawItem);
			cbxPresets.SelectedIndexChanged += new System.EventHandler(cbxPresets_SelectedIndexChanged);
			// 
			// chkEditScript
			// 
			chkEditScript.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
			chkEditScript.AutoSize = true;
			chkEditScript.Location = new Point(12, 582);
			chkEditScript.Name = "chkEditScript";
			chkEditScript.Size = new Size(74, 17);
			chkEditScript.TabIndex = 16;
			chkEditScript.Tag = @"Edit TuFuse Script";
			chkEditScript.Text = @"Edit Script";
			toolTips.SetToolTip(chkEditScript, @"This allows you manually to edit the script
that is sent to TuFuse. You probably
shouldn't do this unless you really know
what you're doing!");
			chkEditScript.UseVisualStyleBackColor = true;
			chkEditScript.CheckedChanged += new System.EventHandler(chkEditScript_CheckedChanged);
			// 
			// chkFastPreview
			// 
			chkFastPreview.Appearance = Appearance.Button;
			chkFastPreview.Image = (Image)resources.GetObject("chkFastPreview.Image");
			chkFastPreview.Location = new Point(103, 577);
			chkFastPreview.Name = "chkFastPreview";
			chkFastPreview.Size = new Size(105, 26);
			chkFastPreview.TabIndex = 21;
			chkFastPreview.Tag = @"Fast Preview";
			chkFastPreview.Text = @" Fast Preview";
			chkFastPreview.TextAlign = ContentAlignment.MiddleRight;
			chkFastPreview.TextImageRelation = TextImageRelation.ImageBeforeText;
			toolTips.SetToolTip(chkFastPreview, @"Toggles the visibility of the fast preview
window. This allows you estimate the look
of the output image relatively quickly.");
			chkFastPreview.UseVisualStyleBackColor = true;
			chkFastPreview.CheckedChanged += new System.EventHandler(chkFastPreview_CheckedChanged);
			// 
			// openFileDialog1
			// 
			openFileDialog1.Multiselect = true;
			// 
			// backgroundWorkerTempFiles
			// 
			backgroundWorkerTempFiles.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerTempFiles_DoWork);
			backgroundWorkerTempFiles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerTempFiles_RunWorkerCompleted);
			// 
			// processPreview
			// 
			processPreview.StartInfo.Domain = "";
			processPreview.StartInfo.FileName = @"tufuse.exe";
			processPreview.StartInfo.LoadUserProfile = false;
			processPreview.StartInfo.Password = null;
			processPreview.StartInfo.StandardErrorEncoding = null;
			processPreview.StartInfo.StandardOutputEncoding = null;
			processPreview.StartInfo.UserName = "";
			this.processPreview.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
			processPreview.SynchronizingObject = this;
			// 
			// timerPreview
			// 
			timerPreview.Interval = 500;
			timerPreview.Tick += new System.EventHandler(timerPreview_Tick);
			// 
			// backgroundWorkerPreview
			// 
			backgroundWorkerPreview.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerPreview_DoWork);
			backgroundWorkerPreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerPreview_RunWorkerCompleted);
			// 
			// processTufuse
			// 
			processTufuse.StartInfo.Domain = "";
			processTufuse.StartInfo.FileName = @"tufuse.exe";
			processTufuse.StartInfo.LoadUserProfile = false;
			processTufuse.StartInfo.Password = null;
			processTufuse.StartInfo.StandardErrorEncoding = null;
			processTufuse.StartInfo.StandardOutputEncoding = null;
			processTufuse.StartInfo.UserName = "";
			processTufuse.SynchronizingObject = this;
			// 
			// processDCRaw
			// 
			processDCRaw.StartInfo.Domain = "";
			processDCRaw.StartInfo.FileName = @"dcraw.exe";
			processDCRaw.StartInfo.LoadUserProfile = false;
			processDCRaw.StartInfo.Password = null;
			processDCRaw.StartInfo.StandardErrorEncoding = null;
			processDCRaw.StartInfo.StandardOutputEncoding = null;
			processDCRaw.StartInfo.UserName = "";
			this.processDCRaw.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
			processDCRaw.SynchronizingObject = this;
			// 
			// processViewer
			// 
			processViewer.StartInfo.Domain = "";
			processViewer.StartInfo.LoadUserProfile = false;
			processViewer.StartInfo.Password = null;
			processViewer.StartInfo.StandardErrorEncoding = null;
			processViewer.StartInfo.StandardOutputEncoding = null;
			processViewer.StartInfo.UserName = "";
			processViewer.SynchronizingObject = this;
			// 
			// FormMain
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(744, 614);
			this.Controls.Add(chkFastPreview);
			this.Controls.Add(btnApplyPresets);
			this.Controls.Add(btnTufuse);
			this.Controls.Add(label21);
			this.Controls.Add(txtScript);
			this.Controls.Add(chkViewOutput);
			this.Controls.Add(tabMain);
			this.Controls.Add(cbxPresets);
			this.Controls.Add(grpJobs);
			this.Controls.Add(chkEditScript);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.Text = @"TuFusion";
			this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
			this.DragLeave += new System.EventHandler(this.lbxImageFiles_DragLeave);
			this.DragEnter += new DragEventHandler(this.FormMain_DragEnter);
			this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
			grpJobs.ResumeLayout(false);
			tabMain.ResumeLayout(false);
			tabpgBasic.ResumeLayout(false);
			tabpgBasic.PerformLayout();
			grpImageFiles.ResumeLayout(false);
			grpImageFiles.PerformLayout();
			grpCurveParameters.ResumeLayout(false);
			grpCurveParameters.PerformLayout();
			numSpread.EndInit();
			numCenter.EndInit();
			trackCenter.EndInit();
			trackSpread.EndInit();
			grpMixingParameters.ResumeLayout(false);
			grpMixingParameters.PerformLayout();
			tabpgAdvanced.ResumeLayout(false);
			grpBracket.ResumeLayout(false);
			grpBracket.PerformLayout();
			trackDarken.EndInit();
			numDarken.EndInit();
			trackLighten.EndInit();
			numLighten.EndInit();
			grpIteration1.ResumeLayout(false);
			grpIteration1.PerformLayout();
			numSaturate1.EndInit();
			trackSaturate1.EndInit();
			numContrast1.EndInit();
			trackContrast1.EndInit();
			numExposure1.EndInit();
			trackExposure1.EndInit();
			grpIteration2.ResumeLayout(false);
			grpIteration2.PerformLayout();
			numSaturate2.EndInit();
			trackSaturate2.EndInit();
			numContrast2.EndInit();
			trackContrast2.EndInit();
			numExposure2.EndInit();
			trackExposure2.EndInit();
			grpExposure.ResumeLayout(false);
			grpExposure.PerformLayout();
			trackExpThreshold.EndInit();
			numExpThreshold.EndInit();
			trackGamma.EndInit();
			numGamma.EndInit();
			grpOutput.ResumeLayout(false);
			grpOutput.PerformLayout();
			numJpegQuality.EndInit();
			tabpgProgram.ResumeLayout(false);
			grpAboutTuFusion.ResumeLayout(false);
			grpAboutTuFusion.PerformLayout();
			((ISupportInitialize)pictureBox1).EndInit();
			grpDCRaw.ResumeLayout(false);
			grpDCRaw.PerformLayout();
			grpTuFusionOptions.ResumeLayout(false);
			grpTuFusionOptions.PerformLayout();
			grpTuFuse.ResumeLayout(false);
			grpTuFuse.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
