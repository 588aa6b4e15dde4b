/*
 * Holds the state of the application's main Windows Forms window as one part of a partial class.
 * It declares the controls for the tab pages (record, azimuth, zenith, location, camera, advanced
 * and review), the WinForms timers, the file and folder dialogs, two sound players, and plain
 * values such as flags, counters and readings. This part holds declarations alone. Every field
 * starts at its type's default except the four constants and the audio grabber, which is bound
 * when the form object is created. All of these are instance fields of one form, so every method
 * of the class that reads or writes them, timer handlers included, works on the same shared state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using TrackbarTest;

namespace CI_110
{
    public partial class MainForm : Form
    {
        #region Fields 

        /// <summary>
        /// The camera image is square, 480 by 480 pixels. Code that assumes another size or aspect
        /// ratio has to change both of these together.
        /// </summary>
        private const int CAMERA_IMAGE_HEIGHT = 480;
        private const int CAMERA_IMAGE_WIDTH = 480;
        /// <summary>
        /// The float constants repeat the pixel sizes so that scaling or division in floating point
        /// needs no cast. They are written as literals rather than derived from the integer
        /// constants, so a change to either size must be made in both places or integer and float
        /// code will disagree.
        /// </summary>
        private const float CAMERA_IMAGE_HEIGHT_FLOAT = (float)480;
        private const float CAMERA_IMAGE_WIDTH_FLOAT = (float)480;
        private IContainer components;
        private PictureBox picRecordLogo;
        private TabControl tcMain;
        private TabPage tpRecord;
        private TabPage tpAzimuth;
        private TabPage tpLocation;
        private TabPage tpCamera;
        private TabPage tpAdvanced;
        private Button btnPreview;
        private Button btnRecordSave;
        /// <summary>
        /// Timers from System.Windows.Forms raise Tick on the UI thread through the message loop.
        /// Their handlers may therefore update controls directly without Invoke. A slow handler
        /// freezes the window, and ticks do not run concurrently with another handler on that
        /// thread.
        /// </summary>
        private Timer refreshAzimuthImage;
        private Label lblGapFractionValue;
        private Label lblGapFraction;
        private Label lblLeafAngleValue;
        private Label lblLeafAreaValue;
        private Label lblPARTitle;
        private Label lblSunflecksTitle;
        private TabPage tpZenith;
        private PictureBox picZenithImage;
        private TrackBarPlus trkThreshold;
        private PictureBox picCameraImage;
        private TrackBarPlus trkAzimuthDivs;
        private TrackBarPlus trkAzimuthStartingAngle;
        private TrackBarPlus trkAzimuthEndingAngle;
        private TrackBarPlus trkZenithEndingAngle;
        private TrackBarPlus trkZenithStartingAngle;
        private TrackBarPlus trkZenithDivs;
        private TrackBarPlus trkViewableRange;
        private Timer refreshFilteredImage;
        private Timer refreshZenithImage;
        private PictureBox picAzimuthImage;
        private Label lblZenithHeader;
        private Label lblZenithStats;
        private Label lblRadiationStats;
        private Label lblAzimuthStats;
        private Label lblAzimuthHeader;
        private Label lblPreviouslyRecorded;
        private Label lblDistributionStats;
        private Label lblRadiationHeader;
        private Timer refreshFlecksSettings;
        private Timer refreshFlecksTimer;
        private Timer refreshGPSTimer;
        private Label lblGPSDesc;
        private Label lblGPSValue;
        private Label lblGPS;
        private Label lblSavedFile;
        private Label lblAbsorptionTitle;
        private Label lblSavedFileTitle;
        private Label lblLeafAngleTitle;
        private Label lblPARValue;
        private Label lblSunflecksValue;
        private Label lblAbsorptionStats;
        private Label lblLeafAreaTitle;
        private Button btnGPSConnect;
        private TrackBarPlus trkLatitude;
        private TrackBarPlus trkLongitude;
        private PictureBox picSatellites;
        private Label label1;
        private Label label3;
        private Label label2;
        private Label lblGPSSatellites;
        private Label lblDistributionHeader;
        private Label lblGPSSatellitesValue;
        private Timer refreshSettings;
        private TextBox txtOutputFolder;
        private Label label4;
        private Label lblOutputFolderTitle;
        private Button btnOutputOpen;
        private FolderBrowserDialog folderBrowserDialog;
        private Button btnOutputBrowse;
        /// <summary>
        /// Radio buttons that share a parent container uncheck each other automatically. Reading
        /// the chosen output format means checking which one of the four has Checked set.
        /// </summary>
        private RadioButton rbOutputFormatBMP;
        private RadioButton rbOutputFormatTIFF;
        private RadioButton rbOutputFormatPNG;
        private Label lblOutputFormatTitle;
        private RadioButton rbOutputFormatJPG;
        private Timer snapPicture;
        private Button btnSaveSettings;
        private TextBox txtSettingsFile;
        private Label lblSettingsFileDescription;
        private Label lblSettingsFileTitle;
        private Button btnLoadSettings;
        private bool loaded;
        private OpenFileDialog loadSettingsDialog;
        private SaveFileDialog saveSettingsDialog;
        private bool lastCameraPresentStatus;
        private bool startWouldHaveBeenDisabled;
        private bool mRefreshFlecks;
        private int currentRecentPAR;
        private int currentRecentSunFlecks;
        private double m_PAR;
        private double m_SunFlecks;
        private double lastPAR;
        private Timer refreshPreviewPicture;
        private int CurrentTab;
        private int m_AudioSampleCurrentPosition;
        private bool takeDelayedPicture;
        private Panel pnlBackground2;
        private Panel pnlBackground3;
        private Panel pnlBackground4;
        private Panel pnlBackground5;
        private Panel pnlBackground7;
        private PictureBox picGPS;
        private Panel pnlBackground6;
        private Label lblSunflecksTitle2;
        private TrackBarPlus trkPARZero;
        private Label lblPARTitle2;
        private TrackBarPlus trkSunflecksZero;
        private Label lblPARValue2;
        private TrackBarPlus trkSunflecksSpan;
        private Label lblSunflecksValue2;
        private TrackBarPlus trkPARSpan;
        private Button btnAdvancedPrevious;
        private Button btnAdvancedNext;
        private Panel pnlBackground8;
        private Label label6;
        private Label label5;
        private Button btnWarningYes;
        private Button btnWarningNo;
        private TabPage tpReview;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label7;
        private Label lblReviewPages;
        private Button btnReviewPrevious;
        private Button btnReviewNext;
        private Button btnReviewFilter;
        private TextBox txtReviewFilter;
        private Button btnReviewExport;
        private Button btnReviewReset;
        private Label label12;
        private Label lblReviewRecords;
        private Label label33;
        /// <summary>
        /// The review controls come in four parallel sets with suffixes 1 to 4, each a panel with
        /// location, timestamp and tags labels and an exclude button. Any code that fills or reads
        /// them by position must keep the suffixes of a set matched, or one record's data lands in
        /// another row.
        /// </summary>
        private Panel pnlReview1;
        private Label lblReviewLocation1;
        private Label lblReviewTimestamp1;
        private Label lblReviewTags1;
        private Button btnReviewExclude1;
        private Panel pnlReview2;
        private Label lblReviewLocation2;
        private Label lblReviewTimestamp2;
        private Label lblReviewTags2;
        private Button btnReviewExclude2;
        private Panel pnlReview3;
        private Label lblReviewLocation3;
        private Label lblReviewTimestamp3;
        private Label lblReviewTags3;
        private Button btnReviewExclude3;
        private Panel pnlReview4;
        private Label lblReviewLocation4;
        private Label lblReviewTimestamp4;
        private Label lblReviewTags4;
        private Button btnReviewExclude4;
        private Label label26;
        private Label label27;
        private Button btnReviewDelete;
        private Label label8;
        private Panel panel1;
        private Panel pnlReviewControlTop;
        private Label label14;
        private TextBox txtLocationTag;
        private SaveFileDialog exportDataDialog;
        private Panel pnlBackground9;
        private Button btnResetAzimuth;
        private Button btnResetZenith;
        private SaveFileDialog saveMeasurementDialog;
        private Label lblOutputFilenamePrefix;
        private Label lblOutputFilenamePrefixDescription;
        private TextBox txtFilenamePrefix;
        /// <summary>
        /// SoundPlayer plays WAV data. Play returns at once and plays the sound on another thread,
        /// while PlaySync blocks the calling thread, here the UI thread, until the sound ends.
        /// </summary>
        private SoundPlayer clickEffect;
        private SoundPlayer snapEffect;
        private int suntrackDate1;
        private int suntrackDate2;
        private PictureBox previewPic;
        private bool showAzimuthClip;
        /// <summary>
        /// Bitmap implements IDisposable and holds a GDI+ handle. When this field or
        /// zenithSelectionBitmap is replaced, the old instance keeps its native memory until it is
        /// disposed. It must not be disposed while a PictureBox is still displaying it.
        /// </summary>
        private Bitmap azimuthSelectionBitmap;
        private bool showZenithClip;
        private Bitmap zenithSelectionBitmap;
        private Button btnPreviewAzimuth;
        private Button btnPreviewZenith;
        private bool refreshingPreview;
        private bool MeasurePreview;
        private Button btnPreviewImage;
        private TrackBarPlus trkContrast;
        private Button btnResetImage;
        private Button btnExit;
        private OpenFileDialog importImageDialog;
        private Panel pnlBackground1;
        private int m_GPSErrors;
        private int CurrentReviewPosition;
        private Button btnStartStop;
        private PictureBox picRecordImage;
        private PictureBox picGPS2;
        private bool picGPSEnabled;
        /// <summary>
        /// This field initializer runs when the form object is constructed, before the body of any
        /// constructor. The field therefore already refers to whatever the type's static Instance
        /// member returns by the time the form's own setup code runs. The field shares its type's
        /// name. C# still resolves the right-hand side to the type's static member.
        /// </summary>
        private RENTELIO.AudioSampleGrabber AudioSampleGrabber = RENTELIO.AudioSampleGrabber.Instance;

        #endregion Fields 
    }
}
