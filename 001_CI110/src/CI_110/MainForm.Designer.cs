namespace CI_110
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using TrackbarTest;

	public partial class MainForm : Form
	{
		void InitializeComponent()
		{
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.tcMain = new TabControl();
            this.tpRecord = new TabPage();
            this.picGPS = new PictureBox();
            this.btnStartStop = new Button();
            this.lblZenithHeader = new Label();
            this.lblZenithStats = new Label();
            this.lblPARTitle = new Label();
            this.lblSunflecksTitle = new Label();
            this.lblLeafAngleValue = new Label();
            this.lblLeafAreaValue = new Label();
            this.btnRecordSave = new Button();
            this.btnPreview = new Button();
            this.picRecordLogo = new PictureBox();
            this.picRecordImage = new PictureBox();
            this.pnlBackground1 = new Panel();
            this.lblGapFractionValue = new Label();
            this.lblGapFraction = new Label();
            this.lblRadiationStats = new Label();
            this.lblAzimuthStats = new Label();
            this.lblAzimuthHeader = new Label();
            this.lblPreviouslyRecorded = new Label();
            this.lblDistributionStats = new Label();
            this.lblRadiationHeader = new Label();
            this.lblSavedFile = new Label();
            this.lblAbsorptionTitle = new Label();
            this.lblSavedFileTitle = new Label();
            this.lblLeafAngleTitle = new Label();
            this.lblPARValue = new Label();
            this.lblSunflecksValue = new Label();
            this.lblAbsorptionStats = new Label();
            this.lblLeafAreaTitle = new Label();
            this.lblGPSSatellites = new Label();
            this.lblDistributionHeader = new Label();
            this.lblGPSSatellitesValue = new Label();
            this.tpAzimuth = new TabPage();
            this.label3 = new Label();
            this.picAzimuthImage = new PictureBox();
            this.pnlBackground2 = new Panel();
            this.btnPreviewAzimuth = new Button();
            this.btnResetAzimuth = new Button();
            this.trkAzimuthEndingAngle = new TrackBarPlus();
            this.trkAzimuthStartingAngle = new TrackBarPlus();
            this.trkAzimuthDivs = new TrackBarPlus();
            this.tpZenith = new TabPage();
            this.label2 = new Label();
            this.picZenithImage = new PictureBox();
            this.pnlBackground3 = new Panel();
            this.btnPreviewZenith = new Button();
            this.btnResetZenith = new Button();
            this.trkZenithEndingAngle = new TrackBarPlus();
            this.trkZenithStartingAngle = new TrackBarPlus();
            this.trkZenithDivs = new TrackBarPlus();
            this.tpCamera = new TabPage();
            this.picCameraImage = new PictureBox();
            this.trkThreshold = new TrackBarPlus();
            this.pnlBackground4 = new Panel();
            this.trkContrast = new TrackBarPlus();
            this.btnPreviewImage = new Button();
            this.btnResetImage = new Button();
            this.trkViewableRange = new TrackBarPlus();
            this.tpLocation = new TabPage();
            this.label1 = new Label();
            this.lblGPSDesc = new Label();
            this.lblGPSValue = new Label();
            this.lblGPS = new Label();
            this.btnGPSConnect = new Button();
            this.picSatellites = new PictureBox();
            this.pnlBackground5 = new Panel();
            this.label14 = new Label();
            this.txtLocationTag = new TextBox();
            this.trkLatitude = new TrackBarPlus();
            this.trkLongitude = new TrackBarPlus();
            this.tpReview = new TabPage();
            this.panel1 = new Panel();
            pnlReviewControlTop = new Panel();
            this.pnlReview1 = new Panel();
            this.lblReviewLocation1 = new Label();
            this.lblReviewTimestamp1 = new Label();
            this.lblReviewTags1 = new Label();
            this.btnReviewExclude1 = new Button();
            this.pnlReview4 = new Panel();
            this.lblReviewLocation4 = new Label();
            this.lblReviewTimestamp4 = new Label();
            this.lblReviewTags4 = new Label();
            this.btnReviewExclude4 = new Button();
            this.pnlReview3 = new Panel();
            this.lblReviewLocation3 = new Label();
            this.lblReviewTimestamp3 = new Label();
            this.lblReviewTags3 = new Label();
            this.btnReviewExclude3 = new Button();
            this.pnlReview2 = new Panel();
            this.lblReviewLocation2 = new Label();
            this.lblReviewTimestamp2 = new Label();
            this.lblReviewTags2 = new Label();
            this.btnReviewExclude2 = new Button();
            this.label8 = new Label();
            this.btnReviewDelete = new Button();
            this.label26 = new Label();
            this.label12 = new Label();
            this.lblReviewRecords = new Label();
            this.label33 = new Label();
            this.txtReviewFilter = new TextBox();
            this.btnReviewExport = new Button();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label7 = new Label();
            this.lblReviewPages = new Label();
            this.btnReviewPrevious = new Button();
            this.btnReviewNext = new Button();
            this.pnlBackground9 = new Panel();
            this.picGPS2 = new PictureBox();
            this.btnReviewFilter = new Button();
            this.btnReviewReset = new Button();
            this.tpAdvanced = new TabPage();
            this.btnAdvancedPrevious = new Button();
            this.btnAdvancedNext = new Button();
            this.pnlBackground7 = new Panel();
            this.lblOutputFilenamePrefix = new Label();
            this.lblOutputFilenamePrefixDescription = new Label();
            this.txtFilenamePrefix = new TextBox();
            this.label27 = new Label();
            this.btnSaveSettings = new Button();
            this.lblSettingsFileTitle = new Label();
            this.txtSettingsFile = new TextBox();
            this.btnOutputOpen = new Button();
            this.lblSettingsFileDescription = new Label();
            this.lblOutputFolderTitle = new Label();
            this.label4 = new Label();
            this.btnLoadSettings = new Button();
            this.txtOutputFolder = new TextBox();
            this.lblOutputFormatTitle = new Label();
            this.btnOutputBrowse = new Button();
            this.rbOutputFormatJPG = new RadioButton();
            this.rbOutputFormatPNG = new RadioButton();
            this.rbOutputFormatBMP = new RadioButton();
            this.rbOutputFormatTIFF = new RadioButton();
            this.pnlBackground6 = new Panel();
            this.lblSunflecksTitle2 = new Label();
            this.trkPARZero = new TrackBarPlus();
            this.lblPARTitle2 = new Label();
            this.trkSunflecksZero = new TrackBarPlus();
            this.lblPARValue2 = new Label();
            this.trkSunflecksSpan = new TrackBarPlus();
            this.lblSunflecksValue2 = new Label();
            this.trkPARSpan = new TrackBarPlus();
            this.pnlBackground8 = new Panel();
            this.label6 = new Label();
            this.label5 = new Label();
            this.btnWarningYes = new Button();
            this.btnWarningNo = new Button();
            this.refreshAzimuthImage = new Timer(components);
            this.refreshFilteredImage = new Timer(components);
            this.refreshZenithImage = new Timer(components);
            this.refreshFlecksSettings = new Timer(components);
            this.refreshFlecksTimer = new Timer(components);
            this.refreshGPSTimer = new Timer(components);
            this.refreshSettings = new Timer(components);
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.snapPicture = new Timer(components);
            this.loadSettingsDialog = new OpenFileDialog();
            this.saveSettingsDialog = new SaveFileDialog();
            this.refreshPreviewPicture = new Timer(components);
            this.exportDataDialog = new SaveFileDialog();
            this.saveMeasurementDialog = new SaveFileDialog();
            this.btnExit = new Button();
            this.importImageDialog = new OpenFileDialog();
            this.tcMain.SuspendLayout();
            this.tpRecord.SuspendLayout();
            ((ISupportInitialize)(this.picGPS)).BeginInit();
            ((ISupportInitialize)(this.picRecordLogo)).BeginInit();
            ((ISupportInitialize)(this.picRecordImage)).BeginInit();
            this.pnlBackground1.SuspendLayout();
            this.tpAzimuth.SuspendLayout();
            ((ISupportInitialize)(this.picAzimuthImage)).BeginInit();
            this.pnlBackground2.SuspendLayout();
            this.tpZenith.SuspendLayout();
            ((ISupportInitialize)(this.picZenithImage)).BeginInit();
            this.pnlBackground3.SuspendLayout();
            this.tpCamera.SuspendLayout();
            ((ISupportInitialize)(this.picCameraImage)).BeginInit();
            this.pnlBackground4.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((ISupportInitialize)(this.picSatellites)).BeginInit();
            this.pnlBackground5.SuspendLayout();
            this.tpReview.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlReview1.SuspendLayout();
            this.pnlReview4.SuspendLayout();
            this.pnlReview3.SuspendLayout();
            this.pnlReview2.SuspendLayout();
            this.pnlBackground9.SuspendLayout();
            ((ISupportInitialize)(this.picGPS2)).BeginInit();
            this.tpAdvanced.SuspendLayout();
            this.pnlBackground7.SuspendLayout();
            this.pnlBackground6.SuspendLayout();
            this.pnlBackground8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpRecord);
            this.tcMain.Controls.Add(this.tpAzimuth);
            this.tcMain.Controls.Add(this.tpZenith);
            this.tcMain.Controls.Add(this.tpCamera);
            this.tcMain.Controls.Add(this.tpLocation);
            this.tcMain.Controls.Add(this.tpReview);
            this.tcMain.Controls.Add(this.tpAdvanced);
            this.tcMain.Font = new System.Drawing.Font("Tahoma", 20F);
            this.tcMain.HotTrack = true;
            this.tcMain.Location = new System.Drawing.Point(0, 10);
            this.tcMain.Margin = new System.Windows.Forms.Padding(0);
            this.tcMain.Name = "tcMain";
            this.tcMain.Padding = new System.Drawing.Point(16, 6);
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(1024, 590);
            this.tcMain.TabIndex = 3;
            this.tcMain.TabStop = false;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            this.tcMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tcMain_KeyDown);
            this.tcMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tcMain_KeyPress);
            this.tcMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tcMain_KeyUp);
            // 
            // tpRecord
            // 
            this.tpRecord.BackColor = System.Drawing.Color.White;
            this.tpRecord.Controls.Add(this.picGPS);
            this.tpRecord.Controls.Add(this.btnStartStop);
            this.tpRecord.Controls.Add(this.lblZenithHeader);
            this.tpRecord.Controls.Add(this.lblZenithStats);
            this.tpRecord.Controls.Add(this.lblPARTitle);
            this.tpRecord.Controls.Add(this.lblSunflecksTitle);
            this.tpRecord.Controls.Add(this.lblLeafAngleValue);
            this.tpRecord.Controls.Add(this.lblLeafAreaValue);
            this.tpRecord.Controls.Add(this.btnRecordSave);
            this.tpRecord.Controls.Add(this.btnPreview);
            this.tpRecord.Controls.Add(this.picRecordLogo);
            this.tpRecord.Controls.Add(this.picRecordImage);
            this.tpRecord.Controls.Add(this.pnlBackground1);
            this.tpRecord.Location = new System.Drawing.Point(4, 48);
            this.tpRecord.Name = "tpRecord";
            this.tpRecord.Size = new System.Drawing.Size(1016, 538);
            this.tpRecord.TabIndex = 3;
            this.tpRecord.Text = "Measurement";
            this.tpRecord.UseVisualStyleBackColor = true;
            // 
            // picGPS
            // 
            this.picGPS.Cursor = Cursors.Hand;
            this.picGPS.Image = global::CI_110.Properties.Resources.GlobeBW;
            this.picGPS.Location = new System.Drawing.Point(933, 3);
            this.picGPS.Name = "picGPS";
            this.picGPS.Size = new System.Drawing.Size(80, 80);
            this.picGPS.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picGPS.TabIndex = 176;
            this.picGPS.TabStop = false;
            this.picGPS.Click += new System.EventHandler(this.picGPS_Click);
            // 
            // btnStartStop
            // 
            this.btnStartStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnStartStop.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnStartStop.Location = new System.Drawing.Point(15, 470);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(140, 48);
            this.btnStartStop.TabIndex = 174;
            this.btnStartStop.TabStop = false;
            this.btnStartStop.Text = "Start";
            this.btnStartStop.UseVisualStyleBackColor = false;
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // lblZenithHeader
            // 
            this.lblZenithHeader.BackColor = System.Drawing.Color.White;
            this.lblZenithHeader.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.lblZenithHeader.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblZenithHeader.Location = new System.Drawing.Point(14, 113);
            this.lblZenithHeader.Name = "lblZenithHeader";
            this.lblZenithHeader.Padding = new Padding(0, 0, 0, 3);
            this.lblZenithHeader.Size = new System.Drawing.Size(75, 40);
            this.lblZenithHeader.TabIndex = 165;
            this.lblZenithHeader.Text = "Zenith Divisions";
            this.lblZenithHeader.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblZenithStats
            // 
            this.lblZenithStats.BackColor = System.Drawing.Color.White;
            this.lblZenithStats.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblZenithStats.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblZenithStats.Location = new System.Drawing.Point(14, 159);
            this.lblZenithStats.Name = "lblZenithStats";
            this.lblZenithStats.Size = new System.Drawing.Size(75, 240);
            this.lblZenithStats.TabIndex = 169;
            this.lblZenithStats.Text = "7.50°\r\n22.50°\r\n37.50°\r\n52.50°\r\n67.50°";
            // 
            // lblPARTitle
            // 
            this.lblPARTitle.BackColor = System.Drawing.Color.White;
            this.lblPARTitle.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.lblPARTitle.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblPARTitle.Location = new System.Drawing.Point(131, 399);
            this.lblPARTitle.Name = "lblPARTitle";
            this.lblPARTitle.Size = new System.Drawing.Size(99, 23);
            this.lblPARTitle.TabIndex = 140;
            this.lblPARTitle.Text = "PAR";
            this.lblPARTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblSunflecksTitle
            // 
            this.lblSunflecksTitle.BackColor = System.Drawing.Color.White;
            this.lblSunflecksTitle.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.lblSunflecksTitle.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblSunflecksTitle.Location = new System.Drawing.Point(15, 399);
            this.lblSunflecksTitle.Name = "lblSunflecksTitle";
            this.lblSunflecksTitle.Size = new System.Drawing.Size(144, 23);
            this.lblSunflecksTitle.TabIndex = 137;
            this.lblSunflecksTitle.Text = "Sunflecks";
            this.lblSunflecksTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLeafAngleValue
            // 
            this.lblLeafAngleValue.BackColor = System.Drawing.Color.White;
            this.lblLeafAngleValue.Font = new System.Drawing.Font("Tahoma", 32F, FontStyle.Bold);
            this.lblLeafAngleValue.ForeColor = System.Drawing.Color.Green;
            this.lblLeafAngleValue.Location = new System.Drawing.Point(194, 55);
            this.lblLeafAngleValue.Margin = new Padding(0);
            this.lblLeafAngleValue.Name = "lblLeafAngleValue";
            this.lblLeafAngleValue.Size = new System.Drawing.Size(173, 55);
            this.lblLeafAngleValue.TabIndex = 153;
            this.lblLeafAngleValue.Text = "0.0°";
            this.lblLeafAngleValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLeafAreaValue
            // 
            this.lblLeafAreaValue.BackColor = System.Drawing.Color.White;
            this.lblLeafAreaValue.Font = new System.Drawing.Font("Tahoma", 32F, FontStyle.Bold);
            this.lblLeafAreaValue.ForeColor = System.Drawing.Color.Green;
            this.lblLeafAreaValue.Location = new System.Drawing.Point(5, 55);
            this.lblLeafAreaValue.Margin = new Padding(0);
            this.lblLeafAreaValue.Name = "lblLeafAreaValue";
            this.lblLeafAreaValue.Size = new System.Drawing.Size(201, 55);
            this.lblLeafAreaValue.TabIndex = 150;
            this.lblLeafAreaValue.Text = "0.0";
            this.lblLeafAreaValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRecordSave
            // 
            this.btnRecordSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnRecordSave.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnRecordSave.ForeColor = System.Drawing.Color.Green;
            this.btnRecordSave.Location = new System.Drawing.Point(307, 470);
            this.btnRecordSave.Name = "btnRecordSave";
            this.btnRecordSave.Size = new System.Drawing.Size(140, 48);
            this.btnRecordSave.TabIndex = 131;
            this.btnRecordSave.TabStop = false;
            this.btnRecordSave.Text = "Save";
            this.btnRecordSave.UseVisualStyleBackColor = false;
            this.btnRecordSave.EnabledChanged += new System.EventHandler(this.btnRecordSave_EnabledChanged);
            this.btnRecordSave.Click += new System.EventHandler(this.btnRecordSave_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.SystemColors.Control;
            this.btnPreview.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnPreview.ForeColor = System.Drawing.Color.Black;
            this.btnPreview.Location = new System.Drawing.Point(161, 470);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(140, 48);
            this.btnPreview.TabIndex = 12;
            this.btnPreview.TabStop = false;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreviewRefresh_Click);
            // 
            // picRecordLogo
            // 
            this.picRecordLogo.Image = global::CI_110.Properties.Resources.RENTELIO_Logo;
            this.picRecordLogo.Location = new System.Drawing.Point(933, 449);
            this.picRecordLogo.Name = "picRecordLogo";
            this.picRecordLogo.Size = new System.Drawing.Size(80, 80);
            this.picRecordLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picRecordLogo.TabIndex = 4;
            this.picRecordLogo.TabStop = false;
            // 
            // picRecordImage
            // 
            this.picRecordImage.Image = global::CI_110.Properties.Resources.DefaultImage;
            this.picRecordImage.Location = new System.Drawing.Point(528, 17);
            this.picRecordImage.Margin = new Padding(0);
            this.picRecordImage.Name = "picRecordImage";
            this.picRecordImage.Size = new System.Drawing.Size(480, 480);
            this.picRecordImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picRecordImage.TabIndex = 5;
            this.picRecordImage.TabStop = false;
            this.picRecordImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.picRecordImage_DragDrop);
            this.picRecordImage.DragOver += new System.Windows.Forms.DragEventHandler(this.picRecordImage_DragOver);
            this.picRecordImage.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.picRecordImage_GiveFeedback);
            // 
            // pnlBackground1
            // 
            this.pnlBackground1.AllowDrop = true;
            this.pnlBackground1.Controls.Add(this.lblGapFractionValue);
            this.pnlBackground1.Controls.Add(this.lblGapFraction);
            this.pnlBackground1.Controls.Add(this.lblRadiationStats);
            this.pnlBackground1.Controls.Add(this.lblAzimuthStats);
            this.pnlBackground1.Controls.Add(this.lblAzimuthHeader);
            this.pnlBackground1.Controls.Add(this.lblPreviouslyRecorded);
            this.pnlBackground1.Controls.Add(this.lblDistributionStats);
            this.pnlBackground1.Controls.Add(this.lblRadiationHeader);
            this.pnlBackground1.Controls.Add(this.lblSavedFile);
            this.pnlBackground1.Controls.Add(this.lblAbsorptionTitle);
            this.pnlBackground1.Controls.Add(this.lblSavedFileTitle);
            this.pnlBackground1.Controls.Add(this.lblLeafAngleTitle);
            this.pnlBackground1.Controls.Add(this.lblPARValue);
            this.pnlBackground1.Controls.Add(this.lblSunflecksValue);
            this.pnlBackground1.Controls.Add(this.lblAbsorptionStats);
            this.pnlBackground1.Controls.Add(this.lblLeafAreaTitle);
            this.pnlBackground1.Controls.Add(this.lblGPSSatellites);
            this.pnlBackground1.Controls.Add(this.lblDistributionHeader);
            this.pnlBackground1.Controls.Add(this.lblGPSSatellitesValue);
            this.pnlBackground1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground1.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground1.Name = "pnlBackground1";
            this.pnlBackground1.Size = new System.Drawing.Size(1016, 538);
            this.pnlBackground1.TabIndex = 175;
            this.pnlBackground1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlBackground1_DragDrop);
            this.pnlBackground1.DragOver += new System.Windows.Forms.DragEventHandler(this.pnlBackground1_DragOver);
            this.pnlBackground1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.pnlBackground1_GiveFeedback);
            // 
            // lblGapFractionValue
            // 
            this.lblGapFractionValue.BackColor = System.Drawing.Color.White;
            this.lblGapFractionValue.Font = new System.Drawing.Font("Tahoma", 32F, FontStyle.Bold);
            this.lblGapFractionValue.ForeColor = System.Drawing.Color.Green;
            this.lblGapFractionValue.Location = new System.Drawing.Point(370, 55);
            this.lblGapFractionValue.Margin = new Padding(0);
            this.lblGapFractionValue.Name = "lblGapFractionValue";
            this.lblGapFractionValue.Size = new System.Drawing.Size(173, 55);
            this.lblGapFractionValue.TabIndex = 156;
            this.lblGapFractionValue.Text = "0.0000";
            this.lblGapFractionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGapFraction
            // 
            this.lblGapFraction.BackColor = System.Drawing.Color.White;
            this.lblGapFraction.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.lblGapFraction.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblGapFraction.Location = new System.Drawing.Point(378, 18);
            this.lblGapFraction.Name = "lblGapFraction";
            this.lblGapFraction.Size = new System.Drawing.Size(164, 35);
            this.lblGapFraction.TabIndex = 155;
            this.lblGapFraction.Text = "Transmission coefficient for defuse penetration";
            this.lblGapFraction.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRadiationStats
            // 
            this.lblRadiationStats.BackColor = System.Drawing.Color.White;
            this.lblRadiationStats.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblRadiationStats.ForeColor = System.Drawing.Color.Green;
            this.lblRadiationStats.Location = new System.Drawing.Point(203, 159);
            this.lblRadiationStats.Name = "lblRadiationStats";
            this.lblRadiationStats.Size = new System.Drawing.Size(96, 240);
            this.lblRadiationStats.TabIndex = 167;
            this.lblRadiationStats.Text = "0.00\r\n0.00\r\n0.00\r\n0.00\r\n0.00\r\n";
            // 
            // lblAzimuthStats
            // 
            this.lblAzimuthStats.BackColor = System.Drawing.Color.White;
            this.lblAzimuthStats.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblAzimuthStats.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblAzimuthStats.Location = new System.Drawing.Point(312, 159);
            this.lblAzimuthStats.Name = "lblAzimuthStats";
            this.lblAzimuthStats.Size = new System.Drawing.Size(112, 240);
            this.lblAzimuthStats.TabIndex = 168;
            this.lblAzimuthStats.Text = "0° - 90°\r\n90° - 180°\r\n180° - 270°\r\n270° - 360°";
            // 
            // lblAzimuthHeader
            // 
            this.lblAzimuthHeader.BackColor = System.Drawing.Color.White;
            this.lblAzimuthHeader.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.lblAzimuthHeader.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblAzimuthHeader.Location = new System.Drawing.Point(313, 113);
            this.lblAzimuthHeader.Name = "lblAzimuthHeader";
            this.lblAzimuthHeader.Padding = new Padding(0, 0, 0, 3);
            this.lblAzimuthHeader.Size = new System.Drawing.Size(87, 40);
            this.lblAzimuthHeader.TabIndex = 162;
            this.lblAzimuthHeader.Text = "Azimuth Divisions";
            this.lblAzimuthHeader.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPreviouslyRecorded
            // 
            this.lblPreviouslyRecorded.AutoSize = true;
            this.lblPreviouslyRecorded.BackColor = System.Drawing.Color.White;
            this.lblPreviouslyRecorded.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviouslyRecorded.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblPreviouslyRecorded.Location = new System.Drawing.Point(594, 504);
            this.lblPreviouslyRecorded.Name = "lblPreviouslyRecorded";
            this.lblPreviouslyRecorded.Size = new System.Drawing.Size(333, 18);
            this.lblPreviouslyRecorded.TabIndex = 173;
            this.lblPreviouslyRecorded.Text = "This is a previously recorded measurement.";
            this.lblPreviouslyRecorded.Visible = false;
            // 
            // lblDistributionStats
            // 
            this.lblDistributionStats.BackColor = System.Drawing.Color.White;
            this.lblDistributionStats.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblDistributionStats.ForeColor = System.Drawing.Color.Green;
            this.lblDistributionStats.Location = new System.Drawing.Point(435, 159);
            this.lblDistributionStats.Name = "lblDistributionStats";
            this.lblDistributionStats.Size = new System.Drawing.Size(87, 240);
            this.lblDistributionStats.TabIndex = 170;
            this.lblDistributionStats.Text = "0.00\r\n0.00\r\n0.00\r\n0.00";
            // 
            // lblRadiationHeader
            // 
            this.lblRadiationHeader.BackColor = System.Drawing.Color.White;
            this.lblRadiationHeader.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.lblRadiationHeader.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblRadiationHeader.Location = new System.Drawing.Point(101, 113);
            this.lblRadiationHeader.Name = "lblRadiationHeader";
            this.lblRadiationHeader.Padding = new Padding(0, 0, 0, 3);
            this.lblRadiationHeader.Size = new System.Drawing.Size(96, 40);
            this.lblRadiationHeader.TabIndex = 161;
            this.lblRadiationHeader.Text = "Transmission coefficient";
            this.lblRadiationHeader.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblSavedFile
            // 
            this.lblSavedFile.AutoSize = true;
            this.lblSavedFile.BackColor = System.Drawing.Color.White;
            this.lblSavedFile.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblSavedFile.ForeColor = System.Drawing.Color.Blue;
            this.lblSavedFile.Location = new System.Drawing.Point(777, 542);
            this.lblSavedFile.Name = "lblSavedFile";
            this.lblSavedFile.Size = new System.Drawing.Size(87, 24);
            this.lblSavedFile.TabIndex = 172;
            this.lblSavedFile.Text = "filename";
            this.lblSavedFile.Visible = false;
            // 
            // lblAbsorptionTitle
            // 
            this.lblAbsorptionTitle.BackColor = System.Drawing.Color.White;
            this.lblAbsorptionTitle.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.lblAbsorptionTitle.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblAbsorptionTitle.Location = new System.Drawing.Point(203, 113);
            this.lblAbsorptionTitle.Name = "lblAbsorptionTitle";
            this.lblAbsorptionTitle.Padding = new Padding(0, 0, 0, 3);
            this.lblAbsorptionTitle.Size = new System.Drawing.Size(82, 40);
            this.lblAbsorptionTitle.TabIndex = 164;
            this.lblAbsorptionTitle.Text = "Extinction coefficient";
            this.lblAbsorptionTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblSavedFileTitle
            // 
            this.lblSavedFileTitle.AutoSize = true;
            this.lblSavedFileTitle.BackColor = System.Drawing.Color.White;
            this.lblSavedFileTitle.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblSavedFileTitle.Location = new System.Drawing.Point(665, 547);
            this.lblSavedFileTitle.Name = "lblSavedFileTitle";
            this.lblSavedFileTitle.Size = new System.Drawing.Size(106, 17);
            this.lblSavedFileTitle.TabIndex = 171;
            this.lblSavedFileTitle.Text = "Data saved to...";
            this.lblSavedFileTitle.Visible = false;
            // 
            // lblLeafAngleTitle
            // 
            this.lblLeafAngleTitle.AutoSize = true;
            this.lblLeafAngleTitle.BackColor = System.Drawing.Color.White;
            this.lblLeafAngleTitle.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblLeafAngleTitle.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblLeafAngleTitle.Location = new System.Drawing.Point(200, 31);
            this.lblLeafAngleTitle.Name = "lblLeafAngleTitle";
            this.lblLeafAngleTitle.Size = new System.Drawing.Size(158, 24);
            this.lblLeafAngleTitle.TabIndex = 152;
            this.lblLeafAngleTitle.Text = "Mean Leaf Angle";
            this.lblLeafAngleTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPARValue
            // 
            this.lblPARValue.BackColor = System.Drawing.Color.White;
            this.lblPARValue.Font = new System.Drawing.Font("Tahoma", 16F, FontStyle.Bold);
            this.lblPARValue.ForeColor = System.Drawing.Color.Orange;
            this.lblPARValue.Location = new System.Drawing.Point(130, 424);
            this.lblPARValue.Margin = new Padding(0);
            this.lblPARValue.Name = "lblPARValue";
            this.lblPARValue.Size = new System.Drawing.Size(100, 29);
            this.lblPARValue.TabIndex = 141;
            this.lblPARValue.Text = "0.0";
            this.lblPARValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSunflecksValue
            // 
            this.lblSunflecksValue.BackColor = System.Drawing.Color.White;
            this.lblSunflecksValue.Font = new System.Drawing.Font("Tahoma", 16F, FontStyle.Bold);
            this.lblSunflecksValue.ForeColor = System.Drawing.Color.Goldenrod;
            this.lblSunflecksValue.Location = new System.Drawing.Point(14, 424);
            this.lblSunflecksValue.Margin = new Padding(0);
            this.lblSunflecksValue.Name = "lblSunflecksValue";
            this.lblSunflecksValue.Size = new System.Drawing.Size(124, 29);
            this.lblSunflecksValue.TabIndex = 138;
            this.lblSunflecksValue.Text = "0.0%";
            this.lblSunflecksValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAbsorptionStats
            // 
            this.lblAbsorptionStats.BackColor = System.Drawing.Color.White;
            this.lblAbsorptionStats.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblAbsorptionStats.ForeColor = System.Drawing.Color.Green;
            this.lblAbsorptionStats.Location = new System.Drawing.Point(101, 159);
            this.lblAbsorptionStats.Name = "lblAbsorptionStats";
            this.lblAbsorptionStats.Size = new System.Drawing.Size(82, 240);
            this.lblAbsorptionStats.TabIndex = 166;
            this.lblAbsorptionStats.Text = "0.00\r\n0.00\r\n0.00\r\n0.00\r\n0.00";
            // 
            // lblLeafAreaTitle
            // 
            this.lblLeafAreaTitle.AutoSize = true;
            this.lblLeafAreaTitle.BackColor = System.Drawing.Color.White;
            this.lblLeafAreaTitle.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblLeafAreaTitle.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblLeafAreaTitle.Location = new System.Drawing.Point(12, 31);
            this.lblLeafAreaTitle.Name = "lblLeafAreaTitle";
            this.lblLeafAreaTitle.Size = new System.Drawing.Size(151, 24);
            this.lblLeafAreaTitle.TabIndex = 149;
            this.lblLeafAreaTitle.Text = "Leaf Area Index";
            this.lblLeafAreaTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblGPSSatellites
            // 
            this.lblGPSSatellites.BackColor = System.Drawing.Color.White;
            this.lblGPSSatellites.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.lblGPSSatellites.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblGPSSatellites.Location = new System.Drawing.Point(232, 399);
            this.lblGPSSatellites.Name = "lblGPSSatellites";
            this.lblGPSSatellites.Size = new System.Drawing.Size(109, 23);
            this.lblGPSSatellites.TabIndex = 158;
            this.lblGPSSatellites.Text = "GPS Lock";
            this.lblGPSSatellites.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDistributionHeader
            // 
            this.lblDistributionHeader.BackColor = System.Drawing.Color.White;
            this.lblDistributionHeader.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.lblDistributionHeader.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblDistributionHeader.Location = new System.Drawing.Point(435, 113);
            this.lblDistributionHeader.Name = "lblDistributionHeader";
            this.lblDistributionHeader.Padding = new Padding(0, 0, 0, 3);
            this.lblDistributionHeader.Size = new System.Drawing.Size(87, 40);
            this.lblDistributionHeader.TabIndex = 163;
            this.lblDistributionHeader.Text = "Leaf Distribution";
            this.lblDistributionHeader.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblGPSSatellitesValue
            // 
            this.lblGPSSatellitesValue.BackColor = System.Drawing.Color.White;
            this.lblGPSSatellitesValue.Font = new System.Drawing.Font("Tahoma", 16F, FontStyle.Bold);
            this.lblGPSSatellitesValue.ForeColor = System.Drawing.Color.Red;
            this.lblGPSSatellitesValue.Location = new System.Drawing.Point(231, 424);
            this.lblGPSSatellitesValue.Margin = new Padding(0);
            this.lblGPSSatellitesValue.Name = "lblGPSSatellitesValue";
            this.lblGPSSatellitesValue.Size = new System.Drawing.Size(110, 29);
            this.lblGPSSatellitesValue.TabIndex = 159;
            this.lblGPSSatellitesValue.Text = "No";
            this.lblGPSSatellitesValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpAzimuth
            // 
            this.tpAzimuth.BackColor = System.Drawing.Color.White;
            this.tpAzimuth.Controls.Add(this.label3);
            this.tpAzimuth.Controls.Add(this.picAzimuthImage);
            this.tpAzimuth.Controls.Add(this.trkAzimuthEndingAngle);
            this.tpAzimuth.Controls.Add(this.trkAzimuthStartingAngle);
            this.tpAzimuth.Controls.Add(this.trkAzimuthDivs);
            this.tpAzimuth.Controls.Add(this.pnlBackground2);
            this.tpAzimuth.Location = new System.Drawing.Point(4, 48);
            this.tpAzimuth.Name = "tpAzimuth";
            this.tpAzimuth.Size = new System.Drawing.Size(1016, 538);
            this.tpAzimuth.TabIndex = 5;
            this.tpAzimuth.Text = "Azimuth";
            this.tpAzimuth.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Italic);
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(525, 498);
            this.label3.Name = "label3";
            this.label3.Padding = new Padding(75, 5, 75, 0);
            this.label3.Size = new System.Drawing.Size(483, 35);
            this.label3.TabIndex = 443;
            this.label3.Text = "Slide your finger clockwise to select the area to include, counter-clockwise to select the area to exclude.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picAzimuthImage
            // 
            this.picAzimuthImage.Image = global::CI_110.Properties.Resources.DefaultImage;
            this.picAzimuthImage.Location = new System.Drawing.Point(528, 17);
            this.picAzimuthImage.Margin = new Padding(0);
            this.picAzimuthImage.Name = "picAzimuthImage";
            this.picAzimuthImage.Size = new System.Drawing.Size(480, 480);
            this.picAzimuthImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picAzimuthImage.TabIndex = 433;
            this.picAzimuthImage.TabStop = false;
            this.picAzimuthImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAzimuthCamera_MouseDown);
            this.picAzimuthImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picAzimuthCamera_MouseMove);
            this.picAzimuthImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picAzimuthCamera_MouseUp);
            // 
            // pnlBackground2
            // 
            this.pnlBackground2.Controls.Add(this.btnPreviewAzimuth);
            this.pnlBackground2.Controls.Add(this.btnResetAzimuth);
            this.pnlBackground2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground2.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground2.Name = "pnlBackground2";
            this.pnlBackground2.Size = new System.Drawing.Size(1016, 538);
            this.pnlBackground2.TabIndex = 444;
            this.pnlBackground2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBackground2_Paint);
            // 
            // btnPreviewAzimuth
            // 
            this.btnPreviewAzimuth.BackColor = System.Drawing.SystemColors.Control;
            this.btnPreviewAzimuth.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnPreviewAzimuth.Location = new System.Drawing.Point(161, 470);
            this.btnPreviewAzimuth.Name = "btnPreviewAzimuth";
            this.btnPreviewAzimuth.Size = new System.Drawing.Size(140, 48);
            this.btnPreviewAzimuth.TabIndex = 436;
            this.btnPreviewAzimuth.TabStop = false;
            this.btnPreviewAzimuth.Text = "Preview";
            this.btnPreviewAzimuth.UseVisualStyleBackColor = false;
            this.btnPreviewAzimuth.Visible = global::CI_110.Properties.Settings.Default.ShowPreviewButtons;
            this.btnPreviewAzimuth.Click += new System.EventHandler(this.btnPreviewAzimuth_Click);
            // 
            // btnResetAzimuth
            // 
            this.btnResetAzimuth.BackColor = System.Drawing.SystemColors.Control;
            this.btnResetAzimuth.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnResetAzimuth.Location = new System.Drawing.Point(15, 470);
            this.btnResetAzimuth.Name = "btnResetAzimuth";
            this.btnResetAzimuth.Size = new System.Drawing.Size(140, 48);
            this.btnResetAzimuth.TabIndex = 435;
            this.btnResetAzimuth.TabStop = false;
            this.btnResetAzimuth.Text = "Reset";
            this.btnResetAzimuth.UseVisualStyleBackColor = false;
            this.btnResetAzimuth.Click += new System.EventHandler(this.btnResetAzimuth_Click);
            // 
            // trkAzimuthEndingAngle
            // 
            this.trkAzimuthEndingAngle.BackColor = System.Drawing.Color.White;
            this.trkAzimuthEndingAngle.Location = new System.Drawing.Point(22, 284);
            this.trkAzimuthEndingAngle.Margin = new System.Windows.Forms.Padding(8);
            this.trkAzimuthEndingAngle.Maximum = 360D;
            this.trkAzimuthEndingAngle.Minimum = 0D;
            this.trkAzimuthEndingAngle.Name = "trkAzimuthEndingAngle";
            this.trkAzimuthEndingAngle.Size = new System.Drawing.Size(462, 120);
            this.trkAzimuthEndingAngle.TabIndex = 435;
            this.trkAzimuthEndingAngle.Title = "Blackout Angle 2";
            this.trkAzimuthEndingAngle.Value = 360D;
            this.trkAzimuthEndingAngle.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkAzimuthEndingAngle.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkAzimuthEndingAngle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseDown);
            this.trkAzimuthEndingAngle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // trkAzimuthStartingAngle
            // 
            this.trkAzimuthStartingAngle.BackColor = System.Drawing.Color.White;
            this.trkAzimuthStartingAngle.Location = new System.Drawing.Point(22, 153);
            this.trkAzimuthStartingAngle.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.trkAzimuthStartingAngle.Maximum = 360D;
            this.trkAzimuthStartingAngle.Minimum = 0D;
            this.trkAzimuthStartingAngle.Name = "trkAzimuthStartingAngle";
            this.trkAzimuthStartingAngle.Size = new System.Drawing.Size(462, 120);
            this.trkAzimuthStartingAngle.TabIndex = 431;
            this.trkAzimuthStartingAngle.Title = "Blackout Angle 1";
            this.trkAzimuthStartingAngle.Value = 0D;
            this.trkAzimuthStartingAngle.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkAzimuthStartingAngle.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkAzimuthStartingAngle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseDown);
            this.trkAzimuthStartingAngle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // trkAzimuthDivs
            // 
            this.trkAzimuthDivs.BackColor = System.Drawing.Color.White;
            this.trkAzimuthDivs.Location = new System.Drawing.Point(22, 17);
            this.trkAzimuthDivs.Maximum = 10D;
            this.trkAzimuthDivs.Minimum = 1D;
            this.trkAzimuthDivs.Name = "trkAzimuthDivs";
            this.trkAzimuthDivs.Size = new System.Drawing.Size(462, 120);
            this.trkAzimuthDivs.TabIndex = 430;
            this.trkAzimuthDivs.Title = "Number of Azimuth Divisions";
            this.trkAzimuthDivs.Value = 4D;
            this.trkAzimuthDivs.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkAzimuthDivs.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkAzimuthDivs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseDown);
            this.trkAzimuthDivs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trkAzimuthDivs_MouseMove);
            this.trkAzimuthDivs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // tpZenith
            // 
            this.tpZenith.BackColor = System.Drawing.Color.White;
            this.tpZenith.Controls.Add(this.label2);
            this.tpZenith.Controls.Add(this.picZenithImage);
            this.tpZenith.Controls.Add(this.trkZenithEndingAngle);
            this.tpZenith.Controls.Add(this.trkZenithStartingAngle);
            this.tpZenith.Controls.Add(this.trkZenithDivs);
            this.tpZenith.Controls.Add(this.pnlBackground3);
            this.tpZenith.Location = new System.Drawing.Point(4, 48);
            this.tpZenith.Name = "tpZenith";
            this.tpZenith.Size = new System.Drawing.Size(1016, 538);
            this.tpZenith.TabIndex = 8;
            this.tpZenith.Text = "Zenith";
            this.tpZenith.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Italic);
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(525, 498);
            this.label2.Name = "label2";
            this.label2.Padding = new Padding(125, 5, 125, 0);
            this.label2.Size = new System.Drawing.Size(483, 35);
            this.label2.TabIndex = 443;
            this.label2.Text = "Slide your finger from the center to the border to select the area to measure.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picZenithImage
            // 
            this.picZenithImage.Image = global::CI_110.Properties.Resources.DefaultImage;
            this.picZenithImage.Location = new System.Drawing.Point(528, 17);
            this.picZenithImage.Margin = new Padding(0);
            this.picZenithImage.Name = "picZenithImage";
            this.picZenithImage.Size = new System.Drawing.Size(480, 480);
            this.picZenithImage.TabIndex = 369;
            this.picZenithImage.TabStop = false;
            this.picZenithImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picZenithCamera_MouseDown);
            this.picZenithImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picZenithCamera_MouseMove);
            this.picZenithImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picZenithCamera_MouseUp);
            // 
            // pnlBackground3
            // 
            this.pnlBackground3.Controls.Add(this.btnPreviewZenith);
            this.pnlBackground3.Controls.Add(this.btnResetZenith);
            this.pnlBackground3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground3.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground3.Name = "pnlBackground3";
            this.pnlBackground3.Size = new System.Drawing.Size(1016, 538);
            this.pnlBackground3.TabIndex = 444;
            // 
            // btnPreviewZenith
            // 
            this.btnPreviewZenith.BackColor = System.Drawing.SystemColors.Control;
            this.btnPreviewZenith.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnPreviewZenith.Location = new System.Drawing.Point(161, 470);
            this.btnPreviewZenith.Name = "btnPreviewZenith";
            this.btnPreviewZenith.Size = new System.Drawing.Size(140, 48);
            this.btnPreviewZenith.TabIndex = 437;
            this.btnPreviewZenith.TabStop = false;
            this.btnPreviewZenith.Text = "Preview";
            this.btnPreviewZenith.UseVisualStyleBackColor = false;
            this.btnPreviewZenith.Visible = global::CI_110.Properties.Settings.Default.ShowPreviewButtons;
            this.btnPreviewZenith.Click += new System.EventHandler(this.btnPreviewZenith_Click);
            // 
            // btnResetZenith
            // 
            this.btnResetZenith.BackColor = System.Drawing.SystemColors.Control;
            this.btnResetZenith.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnResetZenith.Location = new System.Drawing.Point(15, 470);
            this.btnResetZenith.Name = "btnResetZenith";
            this.btnResetZenith.Size = new System.Drawing.Size(140, 48);
            this.btnResetZenith.TabIndex = 436;
            this.btnResetZenith.TabStop = false;
            this.btnResetZenith.Text = "Reset";
            this.btnResetZenith.UseVisualStyleBackColor = false;
            this.btnResetZenith.Click += new System.EventHandler(this.btnResetZenith_Click);
            // 
            // trkZenithEndingAngle
            // 
            this.trkZenithEndingAngle.BackColor = System.Drawing.Color.White;
            this.trkZenithEndingAngle.Location = new System.Drawing.Point(22, 284);
            this.trkZenithEndingAngle.Margin = new System.Windows.Forms.Padding(8);
            this.trkZenithEndingAngle.Maximum = 75D;
            this.trkZenithEndingAngle.Minimum = 1D;
            this.trkZenithEndingAngle.Name = "trkZenithEndingAngle";
            this.trkZenithEndingAngle.Size = new System.Drawing.Size(462, 120);
            this.trkZenithEndingAngle.TabIndex = 435;
            this.trkZenithEndingAngle.Title = "Blackout Angle 2";
            this.trkZenithEndingAngle.Value = 75D;
            this.trkZenithEndingAngle.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkZenithEndingAngle.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkZenithEndingAngle.ValueChanged += new System.EventHandler(this.trkZenithEndingAngle_ValueChanged);
            this.trkZenithEndingAngle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseDown);
            this.trkZenithEndingAngle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // trkZenithStartingAngle
            // 
            this.trkZenithStartingAngle.BackColor = System.Drawing.Color.White;
            this.trkZenithStartingAngle.Location = new System.Drawing.Point(22, 153);
            this.trkZenithStartingAngle.Margin = new System.Windows.Forms.Padding(8);
            this.trkZenithStartingAngle.Maximum = 75D;
            this.trkZenithStartingAngle.Minimum = 0D;
            this.trkZenithStartingAngle.Name = "trkZenithStartingAngle";
            this.trkZenithStartingAngle.Size = new System.Drawing.Size(462, 120);
            this.trkZenithStartingAngle.TabIndex = 434;
            this.trkZenithStartingAngle.Title = "Blackout Angle 1";
            this.trkZenithStartingAngle.Value = 0D;
            this.trkZenithStartingAngle.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkZenithStartingAngle.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkZenithStartingAngle.ValueChanged += new System.EventHandler(this.trkZenithStartingAngle_ValueChanged);
            this.trkZenithStartingAngle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseDown);
            this.trkZenithStartingAngle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // trkZenithDivs
            // 
            this.trkZenithDivs.BackColor = System.Drawing.Color.White;
            this.trkZenithDivs.Location = new System.Drawing.Point(22, 17);
            this.trkZenithDivs.Margin = new System.Windows.Forms.Padding(8);
            this.trkZenithDivs.Maximum = 10D;
            this.trkZenithDivs.Minimum = 1D;
            this.trkZenithDivs.Name = "trkZenithDivs";
            this.trkZenithDivs.Size = new System.Drawing.Size(462, 120);
            this.trkZenithDivs.TabIndex = 433;
            this.trkZenithDivs.Title = "Number of Zenith Divisions";
            this.trkZenithDivs.Value = 5D;
            this.trkZenithDivs.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkZenithDivs.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkZenithDivs.ValueChanged += new System.EventHandler(this.trkZenithDivs_ValueChanged);
            this.trkZenithDivs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseDown);
            this.trkZenithDivs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // tpCamera
            // 
            this.tpCamera.BackColor = System.Drawing.Color.White;
            this.tpCamera.Controls.Add(this.picCameraImage);
            this.tpCamera.Controls.Add(this.trkThreshold);
            this.tpCamera.Controls.Add(this.pnlBackground4);
            this.tpCamera.Location = new System.Drawing.Point(4, 48);
            this.tpCamera.Name = "tpCamera";
            this.tpCamera.Size = new System.Drawing.Size(1016, 538);
            this.tpCamera.TabIndex = 10;
            this.tpCamera.Text = "Image";
            this.tpCamera.UseVisualStyleBackColor = true;
            // 
            // picCameraImage
            // 
            this.picCameraImage.Image = global::CI_110.Properties.Resources.DefaultImage;
            this.picCameraImage.Location = new System.Drawing.Point(528, 17);
            this.picCameraImage.Margin = new Padding(0);
            this.picCameraImage.Name = "picCameraImage";
            this.picCameraImage.Size = new System.Drawing.Size(480, 480);
            this.picCameraImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picCameraImage.TabIndex = 417;
            this.picCameraImage.TabStop = false;
            // 
            // trkThreshold
            // 
            this.trkThreshold.BackColor = System.Drawing.Color.White;
            this.trkThreshold.Location = new System.Drawing.Point(22, 17);
            this.trkThreshold.Maximum = 100D;
            this.trkThreshold.Minimum = 1D;
            this.trkThreshold.Name = "trkThreshold";
            this.trkThreshold.Size = new System.Drawing.Size(462, 120);
            this.trkThreshold.TabIndex = 408;
            this.trkThreshold.Title = "Threshold";
            this.trkThreshold.Value = 50D;
            this.trkThreshold.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkThreshold.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkThreshold.ValueChanged += new System.EventHandler(this.trkThreshold_ValueChanged);
            this.trkThreshold.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseDown);
            this.trkThreshold.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            this.trkThreshold.Move += new System.EventHandler(this.trkThreshold_Move);
            // 
            // pnlBackground4
            // 
            this.pnlBackground4.Controls.Add(this.trkContrast);
            this.pnlBackground4.Controls.Add(this.btnPreviewImage);
            this.pnlBackground4.Controls.Add(this.btnResetImage);
            this.pnlBackground4.Controls.Add(this.trkViewableRange);
            this.pnlBackground4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground4.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground4.Name = "pnlBackground4";
            this.pnlBackground4.Size = new System.Drawing.Size(1016, 538);
            this.pnlBackground4.TabIndex = 454;
            // 
            // trkContrast
            // 
            this.trkContrast.BackColor = System.Drawing.Color.White;
            this.trkContrast.Location = new System.Drawing.Point(22, 290);
            this.trkContrast.Margin = new System.Windows.Forms.Padding(8);
            this.trkContrast.Maximum = 100D;
            this.trkContrast.Minimum = 1D;
            this.trkContrast.Name = "trkContrast";
            this.trkContrast.Size = new System.Drawing.Size(462, 120);
            this.trkContrast.TabIndex = 443;
            this.trkContrast.Title = "Contrast";
            this.trkContrast.Value = 50D;
            this.trkContrast.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkContrast.ValueChanged += new System.EventHandler(this.trkContrast_ValueChanged);
            // 
            // btnPreviewImage
            // 
            this.btnPreviewImage.BackColor = System.Drawing.SystemColors.Control;
            this.btnPreviewImage.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnPreviewImage.Location = new System.Drawing.Point(161, 470);
            this.btnPreviewImage.Name = "btnPreviewImage";
            this.btnPreviewImage.Size = new System.Drawing.Size(140, 48);
            this.btnPreviewImage.TabIndex = 442;
            this.btnPreviewImage.TabStop = false;
            this.btnPreviewImage.Text = "Preview";
            this.btnPreviewImage.UseVisualStyleBackColor = false;
            this.btnPreviewImage.Visible = global::CI_110.Properties.Settings.Default.ShowPreviewButtons;
            this.btnPreviewImage.Click += new System.EventHandler(this.btnPreviewImage_Click);
            // 
            // btnResetImage
            // 
            this.btnResetImage.BackColor = System.Drawing.SystemColors.Control;
            this.btnResetImage.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnResetImage.Location = new System.Drawing.Point(15, 470);
            this.btnResetImage.Name = "btnResetImage";
            this.btnResetImage.Size = new System.Drawing.Size(140, 48);
            this.btnResetImage.TabIndex = 441;
            this.btnResetImage.TabStop = false;
            this.btnResetImage.Text = "Reset";
            this.btnResetImage.UseVisualStyleBackColor = false;
            this.btnResetImage.Click += new System.EventHandler(this.btnResetImage_Click);
            // 
            // trkViewableRange
            // 
            this.trkViewableRange.BackColor = System.Drawing.Color.White;
            this.trkViewableRange.Location = new System.Drawing.Point(22, 153);
            this.trkViewableRange.Margin = new System.Windows.Forms.Padding(8);
            this.trkViewableRange.Maximum = 180D;
            this.trkViewableRange.Minimum = 150D;
            this.trkViewableRange.Name = "trkViewableRange";
            this.trkViewableRange.Size = new System.Drawing.Size(462, 120);
            this.trkViewableRange.TabIndex = 440;
            this.trkViewableRange.Title = "Viewable Range";
            this.trkViewableRange.Value = 150D;
            this.trkViewableRange.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkViewableRange.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkViewableRange.ValueChanged += new System.EventHandler(this.trkViewableRange_ValueChanged);
            this.trkViewableRange.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseDown);
            this.trkViewableRange.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // tpLocation
            // 
            this.tpLocation.BackColor = System.Drawing.Color.White;
            this.tpLocation.Controls.Add(this.label1);
            this.tpLocation.Controls.Add(this.lblGPSDesc);
            this.tpLocation.Controls.Add(this.lblGPSValue);
            this.tpLocation.Controls.Add(this.lblGPS);
            this.tpLocation.Controls.Add(this.btnGPSConnect);
            this.tpLocation.Controls.Add(this.picSatellites);
            this.tpLocation.Controls.Add(this.trkLatitude);
            this.tpLocation.Controls.Add(this.trkLongitude);
            this.tpLocation.Controls.Add(this.pnlBackground5);
            this.tpLocation.Location = new System.Drawing.Point(4, 48);
            this.tpLocation.Name = "tpLocation";
            this.tpLocation.Size = new System.Drawing.Size(1016, 538);
            this.tpLocation.TabIndex = 6;
            this.tpLocation.Text = "Location";
            this.tpLocation.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Italic);
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(525, 500);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(75, 5, 75, 0);
            this.label1.Size = new System.Drawing.Size(483, 35);
            this.label1.TabIndex = 419;
            this.label1.Text = "When connected this area displays the satellites communicating with the GPS device.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblGPSDesc
            // 
            this.lblGPSDesc.BackColor = System.Drawing.Color.White;
            this.lblGPSDesc.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblGPSDesc.ForeColor = System.Drawing.Color.Black;
            this.lblGPSDesc.Location = new System.Drawing.Point(176, 72);
            this.lblGPSDesc.Margin = new Padding(0);
            this.lblGPSDesc.Name = "lblGPSDesc";
            this.lblGPSDesc.Size = new System.Drawing.Size(305, 48);
            this.lblGPSDesc.TabIndex = 415;
            this.lblGPSDesc.Text = "Connect an Infrared, USB, Serial or Bluetooth GPS device and click Connect.";
            this.lblGPSDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGPSValue
            // 
            this.lblGPSValue.BackColor = System.Drawing.Color.White;
            this.lblGPSValue.Font = new System.Drawing.Font("Tahoma", 15F, FontStyle.Bold);
            this.lblGPSValue.ForeColor = System.Drawing.Color.Red;
            this.lblGPSValue.Location = new System.Drawing.Point(185, 25);
            this.lblGPSValue.Margin = new Padding(0);
            this.lblGPSValue.Name = "lblGPSValue";
            this.lblGPSValue.Size = new System.Drawing.Size(296, 27);
            this.lblGPSValue.TabIndex = 414;
            this.lblGPSValue.Text = "Not Connected";
            this.lblGPSValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGPS
            // 
            this.lblGPS.BackColor = System.Drawing.Color.White;
            this.lblGPS.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblGPS.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.lblGPS.Location = new System.Drawing.Point(26, 23);
            this.lblGPS.Margin = new Padding(0);
            this.lblGPS.Name = "lblGPS";
            this.lblGPS.Size = new System.Drawing.Size(290, 27);
            this.lblGPS.TabIndex = 412;
            this.lblGPS.Text = "GPS Device";
            this.lblGPS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGPSConnect
            // 
            this.btnGPSConnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnGPSConnect.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnGPSConnect.Location = new System.Drawing.Point(24, 72);
            this.btnGPSConnect.Name = "btnGPSConnect";
            this.btnGPSConnect.Size = new System.Drawing.Size(140, 48);
            this.btnGPSConnect.TabIndex = 411;
            this.btnGPSConnect.TabStop = false;
            this.btnGPSConnect.Text = "Connect";
            this.btnGPSConnect.UseVisualStyleBackColor = false;
            this.btnGPSConnect.Click += new System.EventHandler(this.btnGPSConnect_Click);
            // 
            // picSatellites
            // 
            this.picSatellites.Image = global::CI_110.Properties.Resources.Satellites_na;
            this.picSatellites.Location = new System.Drawing.Point(528, 17);
            this.picSatellites.Name = "picSatellites";
            this.picSatellites.Size = new System.Drawing.Size(480, 480);
            this.picSatellites.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picSatellites.TabIndex = 418;
            this.picSatellites.TabStop = false;
            // 
            // pnlBackground5
            // 
            this.pnlBackground5.Controls.Add(this.label14);
            this.pnlBackground5.Controls.Add(this.txtLocationTag);
            this.pnlBackground5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground5.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground5.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground5.Name = "pnlBackground5";
            this.pnlBackground5.Size = new System.Drawing.Size(1016, 538);
            this.pnlBackground5.TabIndex = 420;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Tahoma", 15F);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.label14.Location = new System.Drawing.Point(23, 424);
            this.label14.Margin = new Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(317, 27);
            this.label14.TabIndex = 496;
            this.label14.Text = "Tags";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLocationTag
            // 
            this.txtLocationTag.BackColor = System.Drawing.Color.FromArgb(253, 250, 250);
            this.txtLocationTag.Font = new System.Drawing.Font("Tahoma", 18F, FontStyle.Bold);
            this.txtLocationTag.ForeColor = System.Drawing.Color.Blue;
            this.txtLocationTag.Location = new System.Drawing.Point(21, 454);
            this.txtLocationTag.Multiline = true;
            this.txtLocationTag.Name = "txtLocationTag";
            this.txtLocationTag.Size = new System.Drawing.Size(457, 40);
            this.txtLocationTag.TabIndex = 497;
            this.txtLocationTag.Click += new System.EventHandler(this.txtLocationTag_Click_1);
            this.txtLocationTag.TextChanged += new System.EventHandler(this.txtLocationTag_TextChanged);
            // 
            // trkLatitude
            // 
            this.trkLatitude.BackColor = System.Drawing.Color.White;
            this.trkLatitude.Location = new System.Drawing.Point(22, 284);
            this.trkLatitude.Maximum = 90D;
            this.trkLatitude.Minimum = -90D;
            this.trkLatitude.Name = "trkLatitude";
            this.trkLatitude.Size = new System.Drawing.Size(462, 120);
            this.trkLatitude.TabIndex = 392;
            this.trkLatitude.TabStop = false;
            this.trkLatitude.Title = "Latitude";
            this.trkLatitude.Value = 45D;
            this.trkLatitude.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.LongitudeLatitude;
            this.trkLatitude.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkLatitude.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // trkLongitude
            // 
            this.trkLongitude.BackColor = System.Drawing.Color.White;
            this.trkLongitude.Location = new System.Drawing.Point(22, 153);
            this.trkLongitude.Maximum = 180D;
            this.trkLongitude.Minimum = -180D;
            this.trkLongitude.Name = "trkLongitude";
            this.trkLongitude.Size = new System.Drawing.Size(462, 120);
            this.trkLongitude.TabIndex = 388;
            this.trkLongitude.TabStop = false;
            this.trkLongitude.Title = "Longitude";
            this.trkLongitude.Value = 140D;
            this.trkLongitude.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.LongitudeLatitude;
            this.trkLongitude.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkLongitude.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // tpReview
            // 
            this.tpReview.Controls.Add(this.panel1);
            this.tpReview.Controls.Add(this.label8);
            this.tpReview.Controls.Add(this.btnReviewDelete);
            this.tpReview.Controls.Add(this.label26);
            this.tpReview.Controls.Add(this.label12);
            this.tpReview.Controls.Add(this.lblReviewRecords);
            this.tpReview.Controls.Add(this.label33);
            this.tpReview.Controls.Add(this.txtReviewFilter);
            this.tpReview.Controls.Add(this.btnReviewExport);
            this.tpReview.Controls.Add(this.label11);
            this.tpReview.Controls.Add(this.label10);
            this.tpReview.Controls.Add(this.label9);
            this.tpReview.Controls.Add(this.label7);
            this.tpReview.Controls.Add(this.lblReviewPages);
            this.tpReview.Controls.Add(this.btnReviewPrevious);
            this.tpReview.Controls.Add(this.btnReviewNext);
            this.tpReview.Controls.Add(this.pnlBackground9);
            this.tpReview.Location = new System.Drawing.Point(4, 48);
            this.tpReview.Name = "tpReview";
            this.tpReview.Size = new System.Drawing.Size(1016, 538);
            this.tpReview.TabIndex = 14;
            this.tpReview.Text = "Review";
            this.tpReview.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(pnlReviewControlTop);
            this.panel1.Controls.Add(this.pnlReview1);
            this.panel1.Controls.Add(this.pnlReview4);
            this.panel1.Controls.Add(this.pnlReview3);
            this.panel1.Controls.Add(this.pnlReview2);
            this.panel1.ForeColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(21, 224);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(965, 212);
            this.panel1.TabIndex = 494;
            // 
            // pnlReviewControlTop
            // 
            pnlReviewControlTop.Dock = DockStyle.Top;
            pnlReviewControlTop.Location = new System.Drawing.Point(0, 0);
            pnlReviewControlTop.Name = "pnlReviewControlTop";
            pnlReviewControlTop.Size = new System.Drawing.Size(965, 1);
            pnlReviewControlTop.TabIndex = 496;
            // 
            // pnlReview1
            // 
            this.pnlReview1.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlReview1.Controls.Add(this.lblReviewLocation1);
            this.pnlReview1.Controls.Add(this.lblReviewTimestamp1);
            this.pnlReview1.Controls.Add(this.lblReviewTags1);
            this.pnlReview1.Controls.Add(this.btnReviewExclude1);
            this.pnlReview1.ForeColor = System.Drawing.Color.LightGray;
            this.pnlReview1.Location = new System.Drawing.Point(0, 0);
            this.pnlReview1.Name = "pnlReview1";
            this.pnlReview1.Size = new System.Drawing.Size(965, 50);
            this.pnlReview1.TabIndex = 490;
            this.pnlReview1.Click += new System.EventHandler(this.pnlReview1_Click);
            // 
            // lblReviewLocation1
            // 
            this.lblReviewLocation1.AutoEllipsis = true;
            this.lblReviewLocation1.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewLocation1.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewLocation1.ForeColor = System.Drawing.Color.White;
            this.lblReviewLocation1.Location = new System.Drawing.Point(232, 12);
            this.lblReviewLocation1.Margin = new Padding(0);
            this.lblReviewLocation1.Name = "lblReviewLocation1";
            this.lblReviewLocation1.Size = new System.Drawing.Size(260, 26);
            this.lblReviewLocation1.TabIndex = 473;
            this.lblReviewLocation1.Click += new System.EventHandler(this.pnlReview1_Click);
            // 
            // lblReviewTimestamp1
            // 
            this.lblReviewTimestamp1.AutoEllipsis = true;
            this.lblReviewTimestamp1.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewTimestamp1.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewTimestamp1.ForeColor = System.Drawing.Color.White;
            this.lblReviewTimestamp1.Location = new System.Drawing.Point(6, 12);
            this.lblReviewTimestamp1.Margin = new Padding(0);
            this.lblReviewTimestamp1.Name = "lblReviewTimestamp1";
            this.lblReviewTimestamp1.Size = new System.Drawing.Size(197, 26);
            this.lblReviewTimestamp1.TabIndex = 472;
            this.lblReviewTimestamp1.Click += new System.EventHandler(this.pnlReview1_Click);
            // 
            // lblReviewTags1
            // 
            this.lblReviewTags1.AutoEllipsis = true;
            this.lblReviewTags1.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewTags1.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewTags1.ForeColor = System.Drawing.Color.White;
            this.lblReviewTags1.Location = new System.Drawing.Point(504, 12);
            this.lblReviewTags1.Margin = new Padding(0);
            this.lblReviewTags1.Name = "lblReviewTags1";
            this.lblReviewTags1.Size = new System.Drawing.Size(360, 26);
            this.lblReviewTags1.TabIndex = 474;
            this.lblReviewTags1.Click += new System.EventHandler(this.pnlReview1_Click);
            // 
            // btnReviewExclude1
            // 
            this.btnReviewExclude1.Font = new System.Drawing.Font("Wingdings", 18F);
            this.btnReviewExclude1.ForeColor = System.Drawing.Color.DarkGray;
            this.btnReviewExclude1.Location = new System.Drawing.Point(917, 5);
            this.btnReviewExclude1.Name = "btnReviewExclude1";
            this.btnReviewExclude1.Padding = new Padding(0, 5, 0, 0);
            this.btnReviewExclude1.Size = new System.Drawing.Size(39, 39);
            this.btnReviewExclude1.TabIndex = 483;
            this.btnReviewExclude1.TabStop = false;
            this.btnReviewExclude1.Text = "ü";
            this.btnReviewExclude1.UseVisualStyleBackColor = true;
            this.btnReviewExclude1.Visible = false;
            this.btnReviewExclude1.Click += new System.EventHandler(this.btnReviewExclude1_Click);
            // 
            // pnlReview4
            // 
            this.pnlReview4.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlReview4.Controls.Add(this.lblReviewLocation4);
            this.pnlReview4.Controls.Add(this.lblReviewTimestamp4);
            this.pnlReview4.Controls.Add(this.lblReviewTags4);
            this.pnlReview4.Controls.Add(this.btnReviewExclude4);
            this.pnlReview4.ForeColor = System.Drawing.Color.LightGray;
            this.pnlReview4.Location = new System.Drawing.Point(0, 162);
            this.pnlReview4.Name = "pnlReview4";
            this.pnlReview4.Size = new System.Drawing.Size(965, 50);
            this.pnlReview4.TabIndex = 487;
            this.pnlReview4.Click += new System.EventHandler(this.lblReviewTags4_Click);
            this.pnlReview4.Paint += new PaintEventHandler(this.panel2_Paint);
            // 
            // lblReviewLocation4
            // 
            this.lblReviewLocation4.AutoEllipsis = true;
            this.lblReviewLocation4.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewLocation4.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewLocation4.ForeColor = System.Drawing.Color.Green;
            this.lblReviewLocation4.Location = new System.Drawing.Point(232, 12);
            this.lblReviewLocation4.Margin = new Padding(0);
            this.lblReviewLocation4.Name = "lblReviewLocation4";
            this.lblReviewLocation4.Size = new System.Drawing.Size(260, 26);
            this.lblReviewLocation4.TabIndex = 473;
            this.lblReviewLocation4.Click += new System.EventHandler(this.lblReviewTags4_Click);
            // 
            // lblReviewTimestamp4
            // 
            this.lblReviewTimestamp4.AutoEllipsis = true;
            this.lblReviewTimestamp4.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewTimestamp4.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewTimestamp4.ForeColor = System.Drawing.Color.Green;
            this.lblReviewTimestamp4.Location = new System.Drawing.Point(6, 12);
            this.lblReviewTimestamp4.Margin = new Padding(0);
            this.lblReviewTimestamp4.Name = "lblReviewTimestamp4";
            this.lblReviewTimestamp4.Size = new System.Drawing.Size(197, 26);
            this.lblReviewTimestamp4.TabIndex = 472;
            this.lblReviewTimestamp4.Click += new System.EventHandler(this.lblReviewTags4_Click);
            // 
            // lblReviewTags4
            // 
            this.lblReviewTags4.AutoEllipsis = true;
            this.lblReviewTags4.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewTags4.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewTags4.ForeColor = System.Drawing.Color.Green;
            this.lblReviewTags4.Location = new System.Drawing.Point(504, 12);
            this.lblReviewTags4.Margin = new Padding(0);
            this.lblReviewTags4.Name = "lblReviewTags4";
            this.lblReviewTags4.Size = new System.Drawing.Size(360, 26);
            this.lblReviewTags4.TabIndex = 474;
            this.lblReviewTags4.Click += new System.EventHandler(this.lblReviewTags4_Click);
            // 
            // btnReviewExclude4
            // 
            this.btnReviewExclude4.Font = new System.Drawing.Font("Wingdings", 18F);
            this.btnReviewExclude4.ForeColor = System.Drawing.Color.DarkGray;
            this.btnReviewExclude4.Location = new System.Drawing.Point(917, 5);
            this.btnReviewExclude4.Name = "btnReviewExclude4";
            this.btnReviewExclude4.Padding = new Padding(0, 5, 0, 0);
            this.btnReviewExclude4.Size = new System.Drawing.Size(39, 39);
            this.btnReviewExclude4.TabIndex = 483;
            this.btnReviewExclude4.TabStop = false;
            this.btnReviewExclude4.Text = "ü";
            this.btnReviewExclude4.UseVisualStyleBackColor = true;
            this.btnReviewExclude4.Visible = false;
            this.btnReviewExclude4.Click += new System.EventHandler(this.btnReviewExclude4_Click);
            // 
            // pnlReview3
            // 
            this.pnlReview3.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlReview3.Controls.Add(this.lblReviewLocation3);
            this.pnlReview3.Controls.Add(this.lblReviewTimestamp3);
            this.pnlReview3.Controls.Add(this.lblReviewTags3);
            this.pnlReview3.Controls.Add(this.btnReviewExclude3);
            this.pnlReview3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.pnlReview3.Location = new System.Drawing.Point(0, 108);
            this.pnlReview3.Name = "pnlReview3";
            this.pnlReview3.Size = new System.Drawing.Size(965, 50);
            this.pnlReview3.TabIndex = 488;
            this.pnlReview3.Click += new System.EventHandler(this.lblReviewTags3_Click);
            // 
            // lblReviewLocation3
            // 
            this.lblReviewLocation3.AutoEllipsis = true;
            this.lblReviewLocation3.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewLocation3.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewLocation3.ForeColor = System.Drawing.Color.LightGray;
            this.lblReviewLocation3.Location = new System.Drawing.Point(232, 12);
            this.lblReviewLocation3.Margin = new Padding(0);
            this.lblReviewLocation3.Name = "lblReviewLocation3";
            this.lblReviewLocation3.Size = new System.Drawing.Size(260, 26);
            this.lblReviewLocation3.TabIndex = 473;
            this.lblReviewLocation3.Click += new System.EventHandler(this.lblReviewTags3_Click);
            // 
            // lblReviewTimestamp3
            // 
            this.lblReviewTimestamp3.AutoEllipsis = true;
            this.lblReviewTimestamp3.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewTimestamp3.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewTimestamp3.ForeColor = System.Drawing.Color.LightGray;
            this.lblReviewTimestamp3.Location = new System.Drawing.Point(6, 12);
            this.lblReviewTimestamp3.Margin = new Padding(0);
            this.lblReviewTimestamp3.Name = "lblReviewTimestamp3";
            this.lblReviewTimestamp3.Size = new System.Drawing.Size(197, 26);
            this.lblReviewTimestamp3.TabIndex = 472;
            this.lblReviewTimestamp3.Click += new System.EventHandler(this.lblReviewTags3_Click);
            // 
            // lblReviewTags3
            // 
            this.lblReviewTags3.AutoEllipsis = true;
            this.lblReviewTags3.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewTags3.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewTags3.ForeColor = System.Drawing.Color.LightGray;
            this.lblReviewTags3.Location = new System.Drawing.Point(504, 12);
            this.lblReviewTags3.Margin = new Padding(0);
            this.lblReviewTags3.Name = "lblReviewTags3";
            this.lblReviewTags3.Size = new System.Drawing.Size(360, 26);
            this.lblReviewTags3.TabIndex = 474;
            this.lblReviewTags3.Click += new System.EventHandler(this.lblReviewTags3_Click);
            // 
            // btnReviewExclude3
            // 
            this.btnReviewExclude3.Font = new System.Drawing.Font("Wingdings", 18F);
            this.btnReviewExclude3.ForeColor = System.Drawing.Color.DarkGray;
            this.btnReviewExclude3.Location = new System.Drawing.Point(917, 5);
            this.btnReviewExclude3.Name = "btnReviewExclude3";
            this.btnReviewExclude3.Padding = new Padding(0, 5, 0, 0);
            this.btnReviewExclude3.Size = new System.Drawing.Size(39, 39);
            this.btnReviewExclude3.TabIndex = 483;
            this.btnReviewExclude3.TabStop = false;
            this.btnReviewExclude3.Text = "ü";
            this.btnReviewExclude3.UseVisualStyleBackColor = true;
            this.btnReviewExclude3.Visible = false;
            this.btnReviewExclude3.Click += new System.EventHandler(this.btnReviewExclude3_Click);
            // 
            // pnlReview2
            // 
            this.pnlReview2.BackColor = System.Drawing.Color.FloralWhite;
            this.pnlReview2.Controls.Add(this.lblReviewLocation2);
            this.pnlReview2.Controls.Add(this.lblReviewTimestamp2);
            this.pnlReview2.Controls.Add(this.lblReviewTags2);
            this.pnlReview2.Controls.Add(this.btnReviewExclude2);
            this.pnlReview2.ForeColor = System.Drawing.Color.LightGray;
            this.pnlReview2.Location = new System.Drawing.Point(0, 54);
            this.pnlReview2.Name = "pnlReview2";
            this.pnlReview2.Size = new System.Drawing.Size(965, 50);
            this.pnlReview2.TabIndex = 489;
            this.pnlReview2.Click += new System.EventHandler(this.lblReviewTags2_Click);
            // 
            // lblReviewLocation2
            // 
            this.lblReviewLocation2.AutoEllipsis = true;
            this.lblReviewLocation2.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewLocation2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewLocation2.ForeColor = System.Drawing.Color.Green;
            this.lblReviewLocation2.Location = new System.Drawing.Point(232, 12);
            this.lblReviewLocation2.Margin = new Padding(0);
            this.lblReviewLocation2.Name = "lblReviewLocation2";
            this.lblReviewLocation2.Size = new System.Drawing.Size(260, 26);
            this.lblReviewLocation2.TabIndex = 473;
            this.lblReviewLocation2.Click += new System.EventHandler(this.lblReviewTags2_Click);
            // 
            // lblReviewTimestamp2
            // 
            this.lblReviewTimestamp2.AutoEllipsis = true;
            this.lblReviewTimestamp2.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewTimestamp2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewTimestamp2.ForeColor = System.Drawing.Color.Green;
            this.lblReviewTimestamp2.Location = new System.Drawing.Point(6, 12);
            this.lblReviewTimestamp2.Margin = new Padding(0);
            this.lblReviewTimestamp2.Name = "lblReviewTimestamp2";
            this.lblReviewTimestamp2.Size = new System.Drawing.Size(197, 26);
            this.lblReviewTimestamp2.TabIndex = 472;
            this.lblReviewTimestamp2.Click += new System.EventHandler(this.lblReviewTags2_Click);
            // 
            // lblReviewTags2
            // 
            this.lblReviewTags2.AutoEllipsis = true;
            this.lblReviewTags2.BackColor = System.Drawing.Color.Transparent;
            this.lblReviewTags2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblReviewTags2.ForeColor = System.Drawing.Color.Green;
            this.lblReviewTags2.Location = new System.Drawing.Point(504, 12);
            this.lblReviewTags2.Margin = new Padding(0);
            this.lblReviewTags2.Name = "lblReviewTags2";
            this.lblReviewTags2.Size = new System.Drawing.Size(360, 26);
            this.lblReviewTags2.TabIndex = 474;
            this.lblReviewTags2.Click += new System.EventHandler(this.lblReviewTags2_Click);
            // 
            // btnReviewExclude2
            // 
            this.btnReviewExclude2.Font = new System.Drawing.Font("Wingdings", 18F);
            this.btnReviewExclude2.ForeColor = System.Drawing.Color.DarkGray;
            this.btnReviewExclude2.Location = new System.Drawing.Point(917, 5);
            this.btnReviewExclude2.Name = "btnReviewExclude2";
            this.btnReviewExclude2.Padding = new Padding(0, 5, 0, 0);
            this.btnReviewExclude2.Size = new System.Drawing.Size(39, 39);
            this.btnReviewExclude2.TabIndex = 483;
            this.btnReviewExclude2.TabStop = false;
            this.btnReviewExclude2.Text = "ü";
            this.btnReviewExclude2.UseVisualStyleBackColor = true;
            this.btnReviewExclude2.Visible = false;
            this.btnReviewExclude2.Click += new System.EventHandler(this.btnReviewExclude2_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(24, 442);
            this.label8.Margin = new Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(892, 22);
            this.label8.TabIndex = 493;
            this.label8.Text = "Click on a row to view a record.  To export or delete first uncheck any records y" +
    "ou wish to exclude then click Export or Delete.";
            // 
            // btnReviewDelete
            // 
            this.btnReviewDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnReviewDelete.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnReviewDelete.Location = new System.Drawing.Point(161, 470);
            this.btnReviewDelete.Name = "btnReviewDelete";
            this.btnReviewDelete.Size = new System.Drawing.Size(140, 48);
            this.btnReviewDelete.TabIndex = 492;
            this.btnReviewDelete.TabStop = false;
            this.btnReviewDelete.Text = "Delete";
            this.btnReviewDelete.UseVisualStyleBackColor = false;
            this.btnReviewDelete.Click += new System.EventHandler(this.btnReviewDelete_Click);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.White;
            this.label26.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(24, 101);
            this.label26.Margin = new Padding(0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(575, 40);
            this.label26.TabIndex = 491;
            this.label26.Text = "Use the textbox above to filter the results below using a partial date, location, tags, etc. ";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.label12.Location = new System.Drawing.Point(338, 466);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 23);
            this.label12.TabIndex = 484;
            this.label12.Text = "Records";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblReviewRecords
            // 
            this.lblReviewRecords.AutoEllipsis = true;
            this.lblReviewRecords.BackColor = System.Drawing.Color.White;
            this.lblReviewRecords.Font = new System.Drawing.Font("Tahoma", 20F, FontStyle.Bold);
            this.lblReviewRecords.ForeColor = System.Drawing.Color.Goldenrod;
            this.lblReviewRecords.Location = new System.Drawing.Point(335, 489);
            this.lblReviewRecords.Margin = new Padding(0);
            this.lblReviewRecords.Name = "lblReviewRecords";
            this.lblReviewRecords.Size = new System.Drawing.Size(128, 55);
            this.lblReviewRecords.TabIndex = 485;
            this.lblReviewRecords.Text = "0";
            this.lblReviewRecords.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.White;
            this.label33.Font = new System.Drawing.Font("Tahoma", 15F);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.label33.Location = new System.Drawing.Point(21, 23);
            this.label33.Margin = new Padding(0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(317, 27);
            this.label33.TabIndex = 477;
            this.label33.Text = "Search Keywords";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtReviewFilter
            // 
            this.txtReviewFilter.BackColor = System.Drawing.Color.FromArgb(253, 250, 250);
            this.txtReviewFilter.Font = new System.Drawing.Font("Tahoma", 18F, FontStyle.Bold);
            this.txtReviewFilter.ForeColor = System.Drawing.Color.Blue;
            this.txtReviewFilter.Location = new System.Drawing.Point(21, 56);
            this.txtReviewFilter.Name = "txtReviewFilter";
            this.txtReviewFilter.Size = new System.Drawing.Size(884, 36);
            this.txtReviewFilter.TabIndex = 478;
            this.txtReviewFilter.TabStop = false;
            this.txtReviewFilter.Click += new System.EventHandler(this.txtReviewFilter_Click);
            // 
            // btnReviewExport
            // 
            this.btnReviewExport.BackColor = System.Drawing.SystemColors.Control;
            this.btnReviewExport.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnReviewExport.Location = new System.Drawing.Point(15, 470);
            this.btnReviewExport.Name = "btnReviewExport";
            this.btnReviewExport.Size = new System.Drawing.Size(140, 48);
            this.btnReviewExport.TabIndex = 476;
            this.btnReviewExport.TabStop = false;
            this.btnReviewExport.Text = "Export";
            this.btnReviewExport.UseVisualStyleBackColor = false;
            this.btnReviewExport.Click += new System.EventHandler(this.button5_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("Tahoma", 13F);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.label11.Location = new System.Drawing.Point(531, 171);
            this.label11.Margin = new Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(201, 27);
            this.label11.TabIndex = 446;
            this.label11.Text = "Tags";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Tahoma", 13F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.label10.Location = new System.Drawing.Point(259, 171);
            this.label10.Margin = new Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(201, 27);
            this.label10.TabIndex = 445;
            this.label10.Text = "Location";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Tahoma", 13F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.label9.Location = new System.Drawing.Point(31, 171);
            this.label9.Margin = new Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(201, 27);
            this.label9.TabIndex = 444;
            this.label9.Text = "Timestamp";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.label7.Location = new System.Drawing.Point(469, 466);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(206, 23);
            this.label7.TabIndex = 442;
            this.label7.Text = "Page";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblReviewPages
            // 
            this.lblReviewPages.AutoEllipsis = true;
            this.lblReviewPages.BackColor = System.Drawing.Color.White;
            this.lblReviewPages.Font = new System.Drawing.Font("Tahoma", 20F, FontStyle.Bold);
            this.lblReviewPages.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblReviewPages.Location = new System.Drawing.Point(467, 489);
            this.lblReviewPages.Margin = new Padding(0);
            this.lblReviewPages.Name = "lblReviewPages";
            this.lblReviewPages.Size = new System.Drawing.Size(211, 55);
            this.lblReviewPages.TabIndex = 443;
            this.lblReviewPages.Text = "1 of 1";
            this.lblReviewPages.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnReviewPrevious
            // 
            this.btnReviewPrevious.BackColor = System.Drawing.SystemColors.Control;
            this.btnReviewPrevious.Enabled = false;
            this.btnReviewPrevious.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnReviewPrevious.Location = new System.Drawing.Point(704, 470);
            this.btnReviewPrevious.Name = "btnReviewPrevious";
            this.btnReviewPrevious.Size = new System.Drawing.Size(140, 48);
            this.btnReviewPrevious.TabIndex = 441;
            this.btnReviewPrevious.TabStop = false;
            this.btnReviewPrevious.Text = "Previous";
            this.btnReviewPrevious.UseVisualStyleBackColor = false;
            this.btnReviewPrevious.Click += new System.EventHandler(this.btnReviewPrevious_Click);
            // 
            // btnReviewNext
            // 
            this.btnReviewNext.BackColor = System.Drawing.SystemColors.Control;
            this.btnReviewNext.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnReviewNext.Location = new System.Drawing.Point(849, 470);
            this.btnReviewNext.Name = "btnReviewNext";
            this.btnReviewNext.Size = new System.Drawing.Size(140, 48);
            this.btnReviewNext.TabIndex = 440;
            this.btnReviewNext.TabStop = false;
            this.btnReviewNext.Text = "Next";
            this.btnReviewNext.UseVisualStyleBackColor = false;
            this.btnReviewNext.Click += new System.EventHandler(this.btnReviewNext_Click);
            // 
            // pnlBackground9
            // 
            this.pnlBackground9.BackColor = System.Drawing.Color.White;
            this.pnlBackground9.Controls.Add(this.picGPS2);
            this.pnlBackground9.Controls.Add(this.btnReviewFilter);
            this.pnlBackground9.Controls.Add(this.btnReviewReset);
            this.pnlBackground9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground9.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground9.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground9.Name = "pnlBackground9";
            this.pnlBackground9.Size = new System.Drawing.Size(1016, 538);
            this.pnlBackground9.TabIndex = 495;
            // 
            // picGPS2
            // 
            this.picGPS2.Cursor = Cursors.Hand;
            this.picGPS2.Image = global::CI_110.Properties.Resources.GlobeBW;
            this.picGPS2.Location = new System.Drawing.Point(933, 3);
            this.picGPS2.Name = "picGPS2";
            this.picGPS2.Size = new System.Drawing.Size(80, 80);
            this.picGPS2.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picGPS2.TabIndex = 177;
            this.picGPS2.TabStop = false;
            this.picGPS2.Click += new System.EventHandler(this.picGPS2_Click);
            // 
            // btnReviewFilter
            // 
            this.btnReviewFilter.BackColor = System.Drawing.SystemColors.Control;
            this.btnReviewFilter.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnReviewFilter.Location = new System.Drawing.Point(765, 101);
            this.btnReviewFilter.Name = "btnReviewFilter";
            this.btnReviewFilter.Size = new System.Drawing.Size(140, 48);
            this.btnReviewFilter.TabIndex = 455;
            this.btnReviewFilter.TabStop = false;
            this.btnReviewFilter.Text = "Search";
            this.btnReviewFilter.UseVisualStyleBackColor = false;
            this.btnReviewFilter.Click += new System.EventHandler(this.btnReviewFilter_Click);
            // 
            // btnReviewReset
            // 
            this.btnReviewReset.BackColor = System.Drawing.SystemColors.Control;
            this.btnReviewReset.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnReviewReset.Location = new System.Drawing.Point(619, 101);
            this.btnReviewReset.Name = "btnReviewReset";
            this.btnReviewReset.Size = new System.Drawing.Size(140, 48);
            this.btnReviewReset.TabIndex = 475;
            this.btnReviewReset.TabStop = false;
            this.btnReviewReset.Text = "Reset";
            this.btnReviewReset.UseVisualStyleBackColor = false;
            this.btnReviewReset.Click += new System.EventHandler(this.btnReviewReset_Click);
            // 
            // tpAdvanced
            // 
            this.tpAdvanced.Controls.Add(this.btnAdvancedPrevious);
            this.tpAdvanced.Controls.Add(this.btnAdvancedNext);
            this.tpAdvanced.Controls.Add(this.pnlBackground7);
            this.tpAdvanced.Controls.Add(this.pnlBackground6);
            this.tpAdvanced.Controls.Add(this.pnlBackground8);
            this.tpAdvanced.Location = new System.Drawing.Point(4, 48);
            this.tpAdvanced.Name = "tpAdvanced";
            this.tpAdvanced.Size = new System.Drawing.Size(1016, 538);
            this.tpAdvanced.TabIndex = 13;
            this.tpAdvanced.Text = "Advanced";
            this.tpAdvanced.UseVisualStyleBackColor = true;
            this.tpAdvanced.Click += new System.EventHandler(this.lblOutputFolderDescription_Click);
            // 
            // btnAdvancedPrevious
            // 
            this.btnAdvancedPrevious.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdvancedPrevious.Enabled = false;
            this.btnAdvancedPrevious.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnAdvancedPrevious.Location = new System.Drawing.Point(704, 470);
            this.btnAdvancedPrevious.Name = "btnAdvancedPrevious";
            this.btnAdvancedPrevious.Size = new System.Drawing.Size(140, 48);
            this.btnAdvancedPrevious.TabIndex = 439;
            this.btnAdvancedPrevious.TabStop = false;
            this.btnAdvancedPrevious.Text = "Previous";
            this.btnAdvancedPrevious.UseVisualStyleBackColor = false;
            this.btnAdvancedPrevious.Click += new System.EventHandler(this.btnAdvancedPrevious_Click);
            // 
            // btnAdvancedNext
            // 
            this.btnAdvancedNext.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdvancedNext.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnAdvancedNext.Location = new System.Drawing.Point(849, 470);
            this.btnAdvancedNext.Name = "btnAdvancedNext";
            this.btnAdvancedNext.Size = new System.Drawing.Size(140, 48);
            this.btnAdvancedNext.TabIndex = 438;
            this.btnAdvancedNext.TabStop = false;
            this.btnAdvancedNext.Text = "Next";
            this.btnAdvancedNext.UseVisualStyleBackColor = false;
            this.btnAdvancedNext.Click += new System.EventHandler(this.btnAdvancedNext_Click);
            // 
            // pnlBackground7
            // 
            this.pnlBackground7.BackColor = System.Drawing.Color.White;
            this.pnlBackground7.Controls.Add(this.lblOutputFilenamePrefix);
            this.pnlBackground7.Controls.Add(this.lblOutputFilenamePrefixDescription);
            this.pnlBackground7.Controls.Add(this.txtFilenamePrefix);
            this.pnlBackground7.Controls.Add(this.label27);
            this.pnlBackground7.Controls.Add(this.btnSaveSettings);
            this.pnlBackground7.Controls.Add(this.lblSettingsFileTitle);
            this.pnlBackground7.Controls.Add(this.txtSettingsFile);
            this.pnlBackground7.Controls.Add(this.btnOutputOpen);
            this.pnlBackground7.Controls.Add(this.lblSettingsFileDescription);
            this.pnlBackground7.Controls.Add(this.lblOutputFolderTitle);
            this.pnlBackground7.Controls.Add(this.label4);
            this.pnlBackground7.Controls.Add(this.btnLoadSettings);
            this.pnlBackground7.Controls.Add(this.txtOutputFolder);
            this.pnlBackground7.Controls.Add(this.lblOutputFormatTitle);
            this.pnlBackground7.Controls.Add(this.btnOutputBrowse);
            this.pnlBackground7.Controls.Add(this.rbOutputFormatJPG);
            this.pnlBackground7.Controls.Add(this.rbOutputFormatPNG);
            this.pnlBackground7.Controls.Add(this.rbOutputFormatBMP);
            this.pnlBackground7.Controls.Add(this.rbOutputFormatTIFF);
            this.pnlBackground7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground7.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground7.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground7.Name = "pnlBackground7";
            this.pnlBackground7.Size = new System.Drawing.Size(1016, 538);
            this.pnlBackground7.TabIndex = 434;
            this.pnlBackground7.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBackground7_Paint);
            // 
            // lblOutputFilenamePrefix
            // 
            this.lblOutputFilenamePrefix.BackColor = System.Drawing.Color.White;
            this.lblOutputFilenamePrefix.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblOutputFilenamePrefix.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.lblOutputFilenamePrefix.Location = new System.Drawing.Point(22, 329);
            this.lblOutputFilenamePrefix.Margin = new Padding(0);
            this.lblOutputFilenamePrefix.Name = "lblOutputFilenamePrefix";
            this.lblOutputFilenamePrefix.Size = new System.Drawing.Size(462, 27);
            this.lblOutputFilenamePrefix.TabIndex = 434;
            this.lblOutputFilenamePrefix.Text = "Output Filename Prefix";
            this.lblOutputFilenamePrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutputFilenamePrefixDescription
            // 
            this.lblOutputFilenamePrefixDescription.BackColor = System.Drawing.Color.White;
            this.lblOutputFilenamePrefixDescription.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblOutputFilenamePrefixDescription.ForeColor = System.Drawing.Color.Black;
            this.lblOutputFilenamePrefixDescription.Location = new System.Drawing.Point(23, 401);
            this.lblOutputFilenamePrefixDescription.Margin = new Padding(0);
            this.lblOutputFilenamePrefixDescription.Name = "lblOutputFilenamePrefixDescription";
            this.lblOutputFilenamePrefixDescription.Size = new System.Drawing.Size(460, 29);
            this.lblOutputFilenamePrefixDescription.TabIndex = 435;
            this.lblOutputFilenamePrefixDescription.Text = "This will be used as the prefix for each measurement file saved.";
            this.lblOutputFilenamePrefixDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFilenamePrefix
            // 
            this.txtFilenamePrefix.BackColor = System.Drawing.Color.FromArgb(253, 250, 250);
            this.txtFilenamePrefix.Font = new System.Drawing.Font("Tahoma", 18F, FontStyle.Bold);
            this.txtFilenamePrefix.ForeColor = System.Drawing.Color.Blue;
            this.txtFilenamePrefix.Location = new System.Drawing.Point(21, 362);
            this.txtFilenamePrefix.Name = "txtFilenamePrefix";
            this.txtFilenamePrefix.Size = new System.Drawing.Size(464, 36);
            this.txtFilenamePrefix.TabIndex = 436;
            this.txtFilenamePrefix.Click += new System.EventHandler(this.txtFilenamePrefix_Click);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.White;
            this.label27.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(572, 402);
            this.label27.Margin = new Padding(0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(408, 29);
            this.label27.TabIndex = 433;
            this.label27.Text = "Images will be saved using this file format.";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveSettings.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnSaveSettings.Location = new System.Drawing.Point(846, 98);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(140, 48);
            this.btnSaveSettings.TabIndex = 431;
            this.btnSaveSettings.TabStop = false;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.UseVisualStyleBackColor = false;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // lblSettingsFileTitle
            // 
            this.lblSettingsFileTitle.BackColor = System.Drawing.Color.White;
            this.lblSettingsFileTitle.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblSettingsFileTitle.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.lblSettingsFileTitle.Location = new System.Drawing.Point(21, 23);
            this.lblSettingsFileTitle.Margin = new Padding(0);
            this.lblSettingsFileTitle.Name = "lblSettingsFileTitle";
            this.lblSettingsFileTitle.Size = new System.Drawing.Size(138, 27);
            this.lblSettingsFileTitle.TabIndex = 428;
            this.lblSettingsFileTitle.Text = "Settings File";
            this.lblSettingsFileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSettingsFile
            // 
            this.txtSettingsFile.BackColor = System.Drawing.Color.FromArgb(253, 250, 250);
            this.txtSettingsFile.Font = new System.Drawing.Font("Tahoma", 18F, FontStyle.Bold);
            this.txtSettingsFile.ForeColor = System.Drawing.Color.Blue;
            this.txtSettingsFile.Location = new System.Drawing.Point(21, 56);
            this.txtSettingsFile.Name = "txtSettingsFile";
            this.txtSettingsFile.Size = new System.Drawing.Size(965, 36);
            this.txtSettingsFile.TabIndex = 430;
            this.txtSettingsFile.Click += new System.EventHandler(this.txtSettingsFile_Click);
            // 
            // btnOutputOpen
            // 
            this.btnOutputOpen.BackColor = System.Drawing.SystemColors.Control;
            this.btnOutputOpen.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnOutputOpen.Location = new System.Drawing.Point(700, 253);
            this.btnOutputOpen.Name = "btnOutputOpen";
            this.btnOutputOpen.Size = new System.Drawing.Size(140, 48);
            this.btnOutputOpen.TabIndex = 416;
            this.btnOutputOpen.TabStop = false;
            this.btnOutputOpen.Text = "Open";
            this.btnOutputOpen.UseVisualStyleBackColor = false;
            this.btnOutputOpen.Click += new System.EventHandler(this.btnOutputBrowse_Click);
            // 
            // lblSettingsFileDescription
            // 
            this.lblSettingsFileDescription.BackColor = System.Drawing.Color.White;
            this.lblSettingsFileDescription.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblSettingsFileDescription.ForeColor = System.Drawing.Color.Black;
            this.lblSettingsFileDescription.Location = new System.Drawing.Point(23, 95);
            this.lblSettingsFileDescription.Margin = new Padding(0);
            this.lblSettingsFileDescription.Name = "lblSettingsFileDescription";
            this.lblSettingsFileDescription.Size = new System.Drawing.Size(634, 40);
            this.lblSettingsFileDescription.TabIndex = 429;
            this.lblSettingsFileDescription.Text = "The settings in this application can be saved or loaded to a specific file.  Confi" +
    "guration files from older versions of this software can also be loaded.";
            this.lblSettingsFileDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutputFolderTitle
            // 
            this.lblOutputFolderTitle.BackColor = System.Drawing.Color.White;
            this.lblOutputFolderTitle.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblOutputFolderTitle.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.lblOutputFolderTitle.Location = new System.Drawing.Point(22, 178);
            this.lblOutputFolderTitle.Margin = new Padding(0);
            this.lblOutputFolderTitle.Name = "lblOutputFolderTitle";
            this.lblOutputFolderTitle.Size = new System.Drawing.Size(138, 27);
            this.lblOutputFolderTitle.TabIndex = 417;
            this.lblOutputFolderTitle.Text = "Output Folder";
            this.lblOutputFolderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(23, 250);
            this.label4.Margin = new Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(519, 29);
            this.label4.TabIndex = 419;
            this.label4.Text = "Images and data will be recorded in this folder when the Save button is clicked.";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLoadSettings
            // 
            this.btnLoadSettings.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoadSettings.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnLoadSettings.Location = new System.Drawing.Point(700, 98);
            this.btnLoadSettings.Name = "btnLoadSettings";
            this.btnLoadSettings.Size = new System.Drawing.Size(140, 48);
            this.btnLoadSettings.TabIndex = 427;
            this.btnLoadSettings.TabStop = false;
            this.btnLoadSettings.Text = "Load";
            this.btnLoadSettings.UseVisualStyleBackColor = false;
            this.btnLoadSettings.Click += new System.EventHandler(this.btnLoadSettings_Click);
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.BackColor = System.Drawing.Color.FromArgb(253, 250, 250);
            this.txtOutputFolder.Font = new System.Drawing.Font("Tahoma", 18F, FontStyle.Bold);
            this.txtOutputFolder.ForeColor = System.Drawing.Color.Blue;
            this.txtOutputFolder.Location = new System.Drawing.Point(21, 211);
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.Size = new System.Drawing.Size(965, 36);
            this.txtOutputFolder.TabIndex = 420;
            this.txtOutputFolder.Text = "C:\\Users\\jdoe\\Pictures\\CI-110";
            this.txtOutputFolder.Click += new System.EventHandler(this.txtOutputFolder_Click);
            // 
            // lblOutputFormatTitle
            // 
            this.lblOutputFormatTitle.BackColor = System.Drawing.Color.White;
            this.lblOutputFormatTitle.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblOutputFormatTitle.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.lblOutputFormatTitle.Location = new System.Drawing.Point(571, 330);
            this.lblOutputFormatTitle.Margin = new Padding(0);
            this.lblOutputFormatTitle.Name = "lblOutputFormatTitle";
            this.lblOutputFormatTitle.Size = new System.Drawing.Size(214, 27);
            this.lblOutputFormatTitle.TabIndex = 426;
            this.lblOutputFormatTitle.Text = "Output Image Format";
            this.lblOutputFormatTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOutputBrowse
            // 
            this.btnOutputBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.btnOutputBrowse.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnOutputBrowse.Location = new System.Drawing.Point(846, 253);
            this.btnOutputBrowse.Name = "btnOutputBrowse";
            this.btnOutputBrowse.Size = new System.Drawing.Size(140, 48);
            this.btnOutputBrowse.TabIndex = 421;
            this.btnOutputBrowse.TabStop = false;
            this.btnOutputBrowse.Text = "Browse";
            this.btnOutputBrowse.UseVisualStyleBackColor = false;
            this.btnOutputBrowse.Click += new System.EventHandler(this.btnOutputBrowse_Click_1);
            // 
            // rbOutputFormatJPG
            // 
            this.rbOutputFormatJPG.AutoSize = true;
            this.rbOutputFormatJPG.BackColor = System.Drawing.Color.White;
            this.rbOutputFormatJPG.Font = new System.Drawing.Font("Tahoma", 18F, FontStyle.Bold);
            this.rbOutputFormatJPG.ForeColor = System.Drawing.Color.Blue;
            this.rbOutputFormatJPG.Location = new System.Drawing.Point(903, 365);
            this.rbOutputFormatJPG.Name = "rbOutputFormatJPG";
            this.rbOutputFormatJPG.Size = new System.Drawing.Size(77, 33);
            this.rbOutputFormatJPG.TabIndex = 425;
            this.rbOutputFormatJPG.Text = "JPG";
            this.rbOutputFormatJPG.UseVisualStyleBackColor = false;
            this.rbOutputFormatJPG.Click += new System.EventHandler(this.rbDefault_Click);
            // 
            // rbOutputFormatPNG
            // 
            this.rbOutputFormatPNG.AutoSize = true;
            this.rbOutputFormatPNG.BackColor = System.Drawing.Color.White;
            this.rbOutputFormatPNG.Font = new System.Drawing.Font("Tahoma", 18F, FontStyle.Bold);
            this.rbOutputFormatPNG.ForeColor = System.Drawing.Color.Blue;
            this.rbOutputFormatPNG.Location = new System.Drawing.Point(575, 365);
            this.rbOutputFormatPNG.Name = "rbOutputFormatPNG";
            this.rbOutputFormatPNG.Size = new System.Drawing.Size(84, 33);
            this.rbOutputFormatPNG.TabIndex = 422;
            this.rbOutputFormatPNG.Text = "PNG";
            this.rbOutputFormatPNG.UseVisualStyleBackColor = false;
            this.rbOutputFormatPNG.Click += new System.EventHandler(this.rbDefault_Click);
            // 
            // rbOutputFormatBMP
            // 
            this.rbOutputFormatBMP.AutoSize = true;
            this.rbOutputFormatBMP.BackColor = System.Drawing.Color.White;
            this.rbOutputFormatBMP.Checked = true;
            this.rbOutputFormatBMP.Font = new System.Drawing.Font("Tahoma", 18F, FontStyle.Bold);
            this.rbOutputFormatBMP.ForeColor = System.Drawing.Color.Blue;
            this.rbOutputFormatBMP.Location = new System.Drawing.Point(796, 365);
            this.rbOutputFormatBMP.Name = "rbOutputFormatBMP";
            this.rbOutputFormatBMP.Size = new System.Drawing.Size(84, 33);
            this.rbOutputFormatBMP.TabIndex = 424;
            this.rbOutputFormatBMP.TabStop = true;
            this.rbOutputFormatBMP.Text = "BMP";
            this.rbOutputFormatBMP.UseVisualStyleBackColor = false;
            this.rbOutputFormatBMP.Click += new System.EventHandler(this.rbDefault_Click);
            // 
            // rbOutputFormatTIFF
            // 
            this.rbOutputFormatTIFF.AutoSize = true;
            this.rbOutputFormatTIFF.BackColor = System.Drawing.Color.White;
            this.rbOutputFormatTIFF.Font = new System.Drawing.Font("Tahoma", 18F, FontStyle.Bold);
            this.rbOutputFormatTIFF.ForeColor = System.Drawing.Color.Blue;
            this.rbOutputFormatTIFF.Location = new System.Drawing.Point(683, 365);
            this.rbOutputFormatTIFF.Name = "rbOutputFormatTIFF";
            this.rbOutputFormatTIFF.Size = new System.Drawing.Size(86, 33);
            this.rbOutputFormatTIFF.TabIndex = 423;
            this.rbOutputFormatTIFF.Text = "TIFF";
            this.rbOutputFormatTIFF.UseVisualStyleBackColor = false;
            this.rbOutputFormatTIFF.Click += new System.EventHandler(this.rbDefault_Click);
            // 
            // pnlBackground6
            // 
            this.pnlBackground6.BackColor = System.Drawing.Color.White;
            this.pnlBackground6.Controls.Add(this.lblSunflecksTitle2);
            this.pnlBackground6.Controls.Add(this.trkPARZero);
            this.pnlBackground6.Controls.Add(this.lblPARTitle2);
            this.pnlBackground6.Controls.Add(this.trkSunflecksZero);
            this.pnlBackground6.Controls.Add(this.lblPARValue2);
            this.pnlBackground6.Controls.Add(this.trkSunflecksSpan);
            this.pnlBackground6.Controls.Add(this.lblSunflecksValue2);
            this.pnlBackground6.Controls.Add(this.trkPARSpan);
            this.pnlBackground6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground6.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground6.Margin = new Padding(0);
            this.pnlBackground6.Name = "pnlBackground6";
            this.pnlBackground6.Size = new System.Drawing.Size(1016, 538);
            this.pnlBackground6.TabIndex = 435;
            this.pnlBackground6.Visible = false;
            // 
            // lblSunflecksTitle2
            // 
            this.lblSunflecksTitle2.BackColor = System.Drawing.Color.White;
            this.lblSunflecksTitle2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblSunflecksTitle2.ForeColor = System.Drawing.Color.Black;
            this.lblSunflecksTitle2.Location = new System.Drawing.Point(27, 292);
            this.lblSunflecksTitle2.Name = "lblSunflecksTitle2";
            this.lblSunflecksTitle2.Size = new System.Drawing.Size(144, 23);
            this.lblSunflecksTitle2.TabIndex = 427;
            this.lblSunflecksTitle2.Text = "Sunflecks";
            this.lblSunflecksTitle2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // trkPARZero
            // 
            this.trkPARZero.BackColor = System.Drawing.Color.White;
            this.trkPARZero.Location = new System.Drawing.Point(523, 17);
            this.trkPARZero.Maximum = 199D;
            this.trkPARZero.Minimum = -2999D;
            this.trkPARZero.Name = "trkPARZero";
            this.trkPARZero.Size = new System.Drawing.Size(462, 120);
            this.trkPARZero.TabIndex = 409;
            this.trkPARZero.TabStop = false;
            this.trkPARZero.Tag = "-310";
            this.trkPARZero.Title = "PAR Zero";
            this.trkPARZero.Value = -310D;
            this.trkPARZero.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkPARZero.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkPARZero.ValueChanged += new System.EventHandler(this.trkPARZero_ValueChanged);
            this.trkPARZero.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // lblPARTitle2
            // 
            this.lblPARTitle2.BackColor = System.Drawing.Color.White;
            this.lblPARTitle2.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblPARTitle2.ForeColor = System.Drawing.Color.Black;
            this.lblPARTitle2.Location = new System.Drawing.Point(527, 292);
            this.lblPARTitle2.Name = "lblPARTitle2";
            this.lblPARTitle2.Size = new System.Drawing.Size(144, 23);
            this.lblPARTitle2.TabIndex = 426;
            this.lblPARTitle2.Text = "PAR";
            this.lblPARTitle2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // trkSunflecksZero
            // 
            this.trkSunflecksZero.BackColor = System.Drawing.Color.White;
            this.trkSunflecksZero.Location = new System.Drawing.Point(23, 17);
            this.trkSunflecksZero.Maximum = 199D;
            this.trkSunflecksZero.Minimum = -2999D;
            this.trkSunflecksZero.Name = "trkSunflecksZero";
            this.trkSunflecksZero.Size = new System.Drawing.Size(462, 120);
            this.trkSunflecksZero.TabIndex = 413;
            this.trkSunflecksZero.TabStop = false;
            this.trkSunflecksZero.Tag = "-310";
            this.trkSunflecksZero.Title = "Sunflecks Zero";
            this.trkSunflecksZero.Value = -310D;
            this.trkSunflecksZero.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Integer;
            this.trkSunflecksZero.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkSunflecksZero.ValueChanged += new System.EventHandler(this.trkSunflecksZero_ValueChanged);
            this.trkSunflecksZero.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // lblPARValue2
            // 
            this.lblPARValue2.BackColor = System.Drawing.Color.White;
            this.lblPARValue2.Font = new System.Drawing.Font("Tahoma", 70F, FontStyle.Bold);
            this.lblPARValue2.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPARValue2.Location = new System.Drawing.Point(512, 313);
            this.lblPARValue2.Margin = new Padding(0);
            this.lblPARValue2.Name = "lblPARValue2";
            this.lblPARValue2.Size = new System.Drawing.Size(477, 105);
            this.lblPARValue2.TabIndex = 425;
            this.lblPARValue2.Text = "0.0";
            this.lblPARValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trkSunflecksSpan
            // 
            this.trkSunflecksSpan.BackColor = System.Drawing.Color.White;
            this.trkSunflecksSpan.Location = new System.Drawing.Point(23, 153);
            this.trkSunflecksSpan.Maximum = 100D;
            this.trkSunflecksSpan.Minimum = 0D;
            this.trkSunflecksSpan.Name = "trkSunflecksSpan";
            this.trkSunflecksSpan.Size = new System.Drawing.Size(462, 120);
            this.trkSunflecksSpan.TabIndex = 416;
            this.trkSunflecksSpan.TabStop = false;
            this.trkSunflecksSpan.Tag = "1";
            this.trkSunflecksSpan.Title = "Sunflecks Span";
            this.trkSunflecksSpan.Value = 1D;
            this.trkSunflecksSpan.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Decimal3;
            this.trkSunflecksSpan.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkSunflecksSpan.ValueChanged += new System.EventHandler(this.trkSunflecksSpan_ValueChanged);
            this.trkSunflecksSpan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // lblSunflecksValue2
            // 
            this.lblSunflecksValue2.BackColor = System.Drawing.Color.White;
            this.lblSunflecksValue2.Font = new System.Drawing.Font("Tahoma", 70F, FontStyle.Bold);
            this.lblSunflecksValue2.ForeColor = System.Drawing.Color.Goldenrod;
            this.lblSunflecksValue2.Location = new System.Drawing.Point(7, 313);
            this.lblSunflecksValue2.Margin = new Padding(0);
            this.lblSunflecksValue2.Name = "lblSunflecksValue2";
            this.lblSunflecksValue2.Size = new System.Drawing.Size(490, 105);
            this.lblSunflecksValue2.TabIndex = 424;
            this.lblSunflecksValue2.Text = "0.0%";
            this.lblSunflecksValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trkPARSpan
            // 
            this.trkPARSpan.BackColor = System.Drawing.Color.White;
            this.trkPARSpan.Location = new System.Drawing.Point(523, 153);
            this.trkPARSpan.Maximum = 100D;
            this.trkPARSpan.Minimum = 0D;
            this.trkPARSpan.Name = "trkPARSpan";
            this.trkPARSpan.Size = new System.Drawing.Size(462, 120);
            this.trkPARSpan.TabIndex = 423;
            this.trkPARSpan.TabStop = false;
            this.trkPARSpan.Tag = "20";
            this.trkPARSpan.Title = "PAR Span";
            this.trkPARSpan.Value = 20D;
            this.trkPARSpan.ValueMask = TrackbarTest.TrackBarPlus.ValueMasks.Decimal3;
            this.trkPARSpan.ValueClicked += new System.EventHandler(this.trackBar_ValueClicked);
            this.trkPARSpan.ValueChanged += new System.EventHandler(this.trkPARSpan_ValueChanged);
            this.trkPARSpan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Trackbars_MouseUp);
            // 
            // pnlBackground8
            // 
            this.pnlBackground8.BackColor = System.Drawing.Color.White;
            this.pnlBackground8.Controls.Add(this.label6);
            this.pnlBackground8.Controls.Add(this.label5);
            this.pnlBackground8.Controls.Add(this.btnWarningYes);
            this.pnlBackground8.Controls.Add(this.btnWarningNo);
            this.pnlBackground8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground8.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground8.Margin = new Padding(0);
            this.pnlBackground8.Name = "pnlBackground8";
            this.pnlBackground8.Size = new System.Drawing.Size(1016, 538);
            this.pnlBackground8.TabIndex = 440;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Bottom;
            this.label6.Font = new System.Drawing.Font("Tahoma", 16F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(217, 219);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(585, 64);
            this.label6.TabIndex = 436;
            this.label6.Text = "Calibration should only be preformed by the manufacture.  Are you sure you want t" +
    "o continue?";
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Bottom;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 30F);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(214, 159);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(166, 48);
            this.label5.TabIndex = 435;
            this.label5.Text = "Warning";
            // 
            // btnWarningYes
            // 
            this.btnWarningYes.Anchor = AnchorStyles.Bottom;
            this.btnWarningYes.BackColor = System.Drawing.SystemColors.Control;
            this.btnWarningYes.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnWarningYes.Location = new System.Drawing.Point(515, 319);
            this.btnWarningYes.Name = "btnWarningYes";
            this.btnWarningYes.Size = new System.Drawing.Size(140, 48);
            this.btnWarningYes.TabIndex = 434;
            this.btnWarningYes.TabStop = false;
            this.btnWarningYes.Text = "Yes";
            this.btnWarningYes.UseVisualStyleBackColor = false;
            this.btnWarningYes.Click += new System.EventHandler(this.btnWarningYes_Click);
            // 
            // btnWarningNo
            // 
            this.btnWarningNo.Anchor = AnchorStyles.Bottom;
            this.btnWarningNo.BackColor = System.Drawing.SystemColors.Control;
            this.btnWarningNo.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btnWarningNo.Location = new System.Drawing.Point(369, 319);
            this.btnWarningNo.Name = "btnWarningNo";
            this.btnWarningNo.Size = new System.Drawing.Size(140, 48);
            this.btnWarningNo.TabIndex = 433;
            this.btnWarningNo.TabStop = false;
            this.btnWarningNo.Text = "No";
            this.btnWarningNo.UseVisualStyleBackColor = false;
            this.btnWarningNo.Click += new System.EventHandler(this.btnWarningNo_Click);
            // 
            // refreshAzimuthImage
            // 
            this.refreshAzimuthImage.Tick += new System.EventHandler(this.refreshAzimuthImage_Tick);
            // 
            // refreshFilteredImage
            // 
            this.refreshFilteredImage.Interval = 200;
            this.refreshFilteredImage.Tick += new System.EventHandler(this.refreshFilteredImage_Tick);
            // 
            // refreshZenithImage
            // 
            this.refreshZenithImage.Tick += new System.EventHandler(this.refreshZenithImage_Tick);
            // 
            // refreshFlecksSettings
            // 
            this.refreshFlecksSettings.Interval = 500;
            this.refreshFlecksSettings.Tick += new System.EventHandler(this.refreshFlecksSettings_Tick);
            // 
            // refreshFlecksTimer
            // 
            this.refreshFlecksTimer.Interval = 750;
            this.refreshFlecksTimer.Tick += new System.EventHandler(this.refreshFlecksTimer_Tick);
            // 
            // refreshGPSTimer
            // 
            this.refreshGPSTimer.Interval = 700;
            this.refreshGPSTimer.Tick += new System.EventHandler(this.refreshGPSTimer_Tick);
            // 
            // refreshSettings
            // 
            this.refreshSettings.Interval = 1000;
            this.refreshSettings.Tick += new System.EventHandler(this.refreshSettings_Tick);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // snapPicture
            // 
            this.snapPicture.Enabled = true;
            this.snapPicture.Interval = 300;
            this.snapPicture.Tick += new System.EventHandler(this.snapPicture_Tick);
            // 
            // loadSettingsDialog
            // 
            this.loadSettingsDialog.Filter = "CI-110 Settings Files|*.cfg";
            this.loadSettingsDialog.RestoreDirectory = true;
            // 
            // saveSettingsDialog
            // 
            this.saveSettingsDialog.Filter = "CI-110 Settings Files|*.cfg";
            // 
            // refreshPreviewPicture
            // 
            this.refreshPreviewPicture.Enabled = true;
            this.refreshPreviewPicture.Interval = 500;
            this.refreshPreviewPicture.Tick += new System.EventHandler(this.refreshPreviewPicture_Tick);
            // 
            // exportDataDialog
            // 
            this.exportDataDialog.Filter = "Keyhole Markup Language|*.kml|Spreadsheet compatible (CSV)|*.csv";
            // 
            // saveMeasurementDialog
            // 
            this.saveMeasurementDialog.Filter = "PNG|*.png|BMP|*.bmp|TIFF|*.tiff|JPG|*.jpg";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Red;
            this.btnExit.Font = new System.Drawing.Font("Webdings", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(978, 5);
            this.btnExit.Margin = new Padding(0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Padding = new Padding(1, 0, 0, 0);
            this.btnExit.Size = new System.Drawing.Size(42, 38);
            this.btnExit.TabIndex = 435;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "r";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click_1);
            // 
            // importImageDialog
            // 
            this.importImageDialog.FileName = "openFileDialog1";
            this.importImageDialog.Filter = "Image Files|*.tiff;*.jpg;*.png;*.bmp;*.gif";
            this.importImageDialog.Title = "Import Plant Canopy Image";
            // 
            // MainForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1024, 600);
            this.ControlBox = false;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tcMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tcMain.ResumeLayout(false);
            this.tpRecord.ResumeLayout(false);
            ((ISupportInitialize)(this.picGPS)).EndInit();
            ((ISupportInitialize)(this.picRecordLogo)).EndInit();
            ((ISupportInitialize)(this.picRecordImage)).EndInit();
            this.pnlBackground1.ResumeLayout(false);
            this.pnlBackground1.PerformLayout();
            this.tpAzimuth.ResumeLayout(false);
            ((ISupportInitialize)(this.picAzimuthImage)).EndInit();
            this.pnlBackground2.ResumeLayout(false);
            this.tpZenith.ResumeLayout(false);
            ((ISupportInitialize)(this.picZenithImage)).EndInit();
            this.pnlBackground3.ResumeLayout(false);
            this.tpCamera.ResumeLayout(false);
            ((ISupportInitialize)(this.picCameraImage)).EndInit();
            this.pnlBackground4.ResumeLayout(false);
            this.tpLocation.ResumeLayout(false);
            ((ISupportInitialize)(this.picSatellites)).EndInit();
            this.pnlBackground5.ResumeLayout(false);
            this.pnlBackground5.PerformLayout();
            this.tpReview.ResumeLayout(false);
            this.tpReview.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlReview1.ResumeLayout(false);
            this.pnlReview4.ResumeLayout(false);
            this.pnlReview3.ResumeLayout(false);
            this.pnlReview2.ResumeLayout(false);
            this.pnlBackground9.ResumeLayout(false);
            ((ISupportInitialize)(this.picGPS2)).EndInit();
            this.tpAdvanced.ResumeLayout(false);
            this.pnlBackground7.ResumeLayout(false);
            this.pnlBackground7.PerformLayout();
            this.pnlBackground6.ResumeLayout(false);
            this.pnlBackground8.ResumeLayout(false);
            this.pnlBackground8.PerformLayout();
            this.ResumeLayout(false);
		}
	}
}
