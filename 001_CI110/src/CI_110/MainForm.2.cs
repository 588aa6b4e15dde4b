/*
 * Runs the main window of a light-sensor camera program, combining a hemispherical camera view
 * with PAR and sunflecks readings that a native library computes from sensor audio data. Startup
 * picks window chrome by screen height, loads settings and sounds, and stores both solstices as
 * day offsets. Mouse drags on the Azimuth and Zenith tabs set slider angles and draw a shaded
 * selection over the camera image. Sensor blocks from AudioSampleGrabber go to LegacyDLL and fill
 * PAR and sunflecks ring buffers, which a timer averages for display. RefreshFlecks,
 * AudioSampleGrabber.IgnoreData and refreshFlecksTimer are switched together to start, pause or
 * stop readings, and SetupLegacyDLL runs before readings resume.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Media;

using CI_110.Utils;

namespace CI_110
{
	/// <summary>
	/// Main Form
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Private Global Variables

		// These two arrays are used calculate the average PAR and Sunflecks, since the last known value is not always very accurate
		double[] recentPAR = new double[0];
		double[] recentSunFlecks = new double[0];

		/// <summary>
		/// Collects 1920-byte sensor chunks as boxed bytes until at least 192000 have arrived, then
		/// is flattened into m_AudioSample and cleared.
		/// </summary>
		ArrayList m_AudioBuffer = new ArrayList();
		
		/// <summary>
		/// Holds the block most recently handed to LegacyDLL.MeasureFlecks, either one 96000-byte
		/// buffer or the flattened contents of m_AudioBuffer.
		/// </summary>
		byte[] m_AudioSample = new byte[0];
		Bitmap m_CameraImage = Properties.Resources.DefaultImage;
		Bitmap m_FilteredImage = new Bitmap(Properties.Resources.DefaultImage, 480, 480);

		bool soundEffects = true;
		
		/// <summary>
		/// Centre of the 480 by 480 image, used as the origin when click positions are turned into
		/// azimuth degrees.
		/// </summary>
		Point centerPoint = new Point(240, 240);

		// Azimuth Tab Variables
		Point firstClick = new Point(0, 0);
		Point secondClick = new Point(0, 0);
		/// <summary>
		/// A value of -1 means no drag position has been recorded, and refreshAzimuthImage_Tick
		/// then leaves secondClick unchanged.
		/// </summary>
		int nextSecondPointX = -1;
		int nextSecondPointY = -1;
		SolidBrush azimuthBrush = new System.Drawing.SolidBrush(Color.FromArgb(150, Color.Blue));
		/// <summary>
		/// Caches the last computed click angles so DrawAzimuthSelection only writes the sliders
		/// when an angle changes; -1 makes the first comparison differ.
		/// </summary>
		private float lastAzimuthDegrees1 = -1;
		private float lastAzimuthDegrees2 = -1;

		// Zenith Tab Variables
		int zenithImageMouseDownX = -1;
		int zenithImageMouseDownY = -1;
		int zenithImageMouseUpX = -1;
		int zenithImageMouseUpY = -1;
		/// <summary>
		/// DrawZenithSelection compares these with the current mouse-up point and only recomputes
		/// slider angles when they differ.
		/// </summary>
		double lastZenithImageMouseUpX = -1;
		double lastZenithImageMouseUpY = -1;
		bool doneZenithMarking = true;
		SolidBrush zenithBrush = new System.Drawing.SolidBrush(Color.FromArgb(150, Color.Blue));

		double lastSunflecksZero = -1;
		double lastSunflecksSpan = -1;
		double lastPARZero = -1;
		double lastPARSpan = -1;
		double lastThreshold = -1;
		double lastViewableRange = -1;
		double lastZenithDivisions = -1;
		double lastZenithStartingAngle = -1;
		double lastZenithEndingAngle = -1;
		double lastAzimuthDivisions = -1;
		double lastAzimuthStartingAngle = -1;
		double lastAzimuthEndingAngle = -1;
		double last1stSuntrackDate = -1;
		double last2ndSuntrackDate = -1;
		double lastLatitude = -1;
		double lastLongitude = -1;

		int SelectedReviewRecord = -1;
		private int[] ExcludedReviewRecords = new int[0];
		private ReviewRecord[] ReviewRecords = new ReviewRecord[0];

		#endregion

		#region Constructors

		/// <summary>
		/// The constructor for the main form, gets called when the program starts
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			FixRegistry();

			//set form appearance based upon screensize
			if (Screen.PrimaryScreen.Bounds.Height == 600)
			{
				// A primary screen exactly 600 pixels high gets a borderless window with its own
				// exit button; any other height gets a fixed dialog frame with the title from
				// settings.
				btnExit.Visible = true;
				this.FormBorderStyle = FormBorderStyle.None;
				this.ControlBox = false;
				this.Text = "";
			}
			else
			{
				btnExit.Visible = false;
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.ControlBox = true;
				this.Text = Properties.Settings.Default.FormTitle;
			}

			//setup the sounds
			clickEffect = new SoundPlayer(Properties.Resources.Click);
			// Loading happens here, waiting up to 2000 ms, so the first PlaySync on a tab change
			// does not also have to load the sound.
			clickEffect.LoadTimeout = 2000;
			clickEffect.Load();
			snapEffect = new SoundPlayer(Properties.Resources.Snap);
			snapEffect.LoadTimeout = 2000;
			snapEffect.Load();

			// Both solstices are stored as day offsets from 1 Jan 2000; SetupLegacyDLL turns them
			// back into dates to pass their month and day.
			suntrackDate1 = getSummerSolstice();
			suntrackDate2 = getWinterSolstic();

			// A saved output folder that no longer exists falls back to a CI-110 folder under My
			// Pictures.
			if (Directory.Exists(Properties.Settings.Default.OutputFolder))
			{
				txtOutputFolder.Text = Properties.Settings.Default.OutputFolder;
			}
			else
			{
				txtOutputFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\CI-110\\";
			}

			// A missing settings file falls back to ci110.cfg in the program folder, which
			// MainForm_FormClosing later saves to.
			if (File.Exists(Properties.Settings.Default.SettingsFile))
			{
				txtSettingsFile.Text = Properties.Settings.Default.SettingsFile;
			}
			else
			{
				txtSettingsFile.Text = getProgramPath() + "\\ci110.cfg";
			}

			picRecordImage.AllowDrop = true;
		}

		#endregion Constructors

		#region Sunflecks Helper Functions

		/// <summary>
		/// Returns the offset in days from 1 Jan 2000 to 21 June of the current year, found by
		/// walking forward one day at a time.
		/// </summary>
		private int getSummerSolstice()
		{
			DateTime summerSolstice = DateTime.Now;
			// This counts days from 1 Jan 2000 up to 21 June of the current year.
			for (int count = 0; count < (DateTime.Now.Year - 1999) * 366; count++)
			{
				// The target date has a midnight time part, as does every candidate built from 1
				// Jan 2000, so the match is by calendar day; the loop bound of (year − 1999) × 366
				// days always reaches past the end of the current year.
				if (new DateTime(2000, 1, 1).AddDays(count).Equals(new DateTime(summerSolstice.Year, 6, 21)))
				{
					return count;
				}
			}
			return 0;
		}

		/// <summary>
		/// This returns the day offset of aDate from 1 Jan 2000, or 0 when the date falls outside
		/// 2000 to the current year. The Equals comparison includes the time of day, so aDate only
		/// matches when its time part is midnight.
		/// </summary>
		private int getSuntrackDays(DateTime aDate)
		{
			for (int count = 0; count < (DateTime.Now.Year - 1999) * 366; count++)
			{
				if (new DateTime(2000, 1, 1).AddDays(count).Equals(aDate))
				{
					return count;
				}
			}
			return 0;
		}

		/// <summary>
		/// Same day walk as getSummerSolstice, but it targets 21 December of the current year.
		/// </summary>
		private int getWinterSolstic()
		{
			DateTime winterSolstice = DateTime.Now;
			for (int count = 0; count < (DateTime.Now.Year - 1999) * 366; count++)
			{
				if (new DateTime(2000, 1, 1).AddDays(count).Equals(new DateTime(winterSolstice.Year, 12, 21)))
				{
					return count;
				}
			}
			return 0;
		}

		#endregion Sunflecks Helper Functions

		#region Form Methods

		private void MainForm_Load(object sender, EventArgs e)
		{
			try
			{
				// A failed load only shows the error box, and the form carries on with whatever
				// values the controls already hold.
				LoadSettings(Properties.Settings.Default.SettingsFile);
			}
			catch
			{
				MessageBox.Show("Error loading configuration file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			// configuration
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Applies the double-buffered user-paint styles set just above, reducing flicker when
			// the form repaints.
			this.UpdateStyles();

			UpdateGPSStatus();
			// The ring buffers are sized from settings here, before DataReceived is subscribed
			// below, so the handler writes into arrays of the configured length.
			recentPAR = new double[Properties.Settings.Default.PARBuffer];
			recentSunFlecks = new double[Properties.Settings.Default.SunflecksBuffer];
			BuildReview();

			InitCamera(true);

			AudioSampleGrabber.DataReceived += new EventHandler(AudioSampleGrabber_DataReceived);

			// startWouldHaveBeenDisabled records that no device was usable at load;
			// USBDeviceChanged reads it to decide whether a reconnect must reinitialise the
			// camera.
			if (DeviceHelper.Enabled)
			{
				startWouldHaveBeenDisabled = false;
			    btnPreview.Enabled = true;
			}
			else
			{
				startWouldHaveBeenDisabled = true;
				StopFlecksThread(); 
			}

			// Until this flag is set, USBDeviceChanged returns straight away, so device events
			// during startup are ignored.
			loaded = true;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// This event is called before Dispose
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Settings are persisted only when the user closes the window; other close reasons
				// skip saving but still stop readings and close the helper windows.
				Properties.Settings.Default.SettingsFile = txtSettingsFile.Text;
				Properties.Settings.Default.Save();
				SaveSettings(txtSettingsFile.Text);
			}

			StopFlecksThread();

			if (Program.usbMonitor != null)
			{
				Program.usbMonitor.Close();
				Program.usbMonitor.Dispose();
			}
			if (Program.splash != null)
			{
				Program.splash.Close();
				Program.splash.Dispose();
			}
			e.Cancel = false;
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the camera device and closes the GPS port if it is open before the base
			// class disposes the controls.
			DeviceHelper.Release();
			
			if (Program.m_GPSPort != null && Program.m_GPSPort.IsOpen)
			{
				Program.m_GPSPort.Close();
			}

			base.Dispose(disposing);
		}

		#endregion Form Methods

		#region Tab Methods

		private void tcMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (soundEffects)
			{
				// PlaySync blocks until the click finishes, and DoEvents then lets pending paint
				// messages run before the tab contents are refreshed.
				clickEffect.PlaySync();
				Application.DoEvents();
			}

			lblSavedFileTitle.Visible = false;
			lblSavedFile.Visible = false;

			btnStartStop.Text = "Start";
			// CurrentTab is read by AudioSampleGrabber_DataReceived, which only allows the
			// PAR-jump picture trigger while index 1 is selected.
			CurrentTab = tcMain.SelectedIndex;
			// Tabs are told apart by their caption text, so renaming a tab in the designer changes
			// which branch runs.
			if (tcMain.SelectedTab.Text.Equals("Location"))
			{
				DisplaySatellites();
			}
			else if (tcMain.SelectedTab.Text.Equals("Zenith"))
			{
				// Make sure the image displayed here resembles the selection on the image tab
				DrawZenithSelection();
			}
			else if (tcMain.SelectedTab.Text.Equals("Azimuth"))
			{
				// Make sure the image displayed here resembles the selection on the image tab
				DrawAzimuthSelection();
			}
			else if (tcMain.SelectedTab.Text.Equals("Image"))
			{
				// Force the display of the previous image
				picCameraImage.Image = picRecordImage.Image;
				// Painting straight onto the control with CreateGraphics shows the record image at
				// once, without waiting for the next paint cycle.
				using (Graphics lGraphics = picCameraImage.CreateGraphics())
					lGraphics.DrawImageUnscaled(picRecordImage.Image, 0, 0);
			}

			// Every tab except Record gets the last recorded image copied into the camera picture
			// box.
			if (!tcMain.SelectedTab.Text.Equals("Record"))
			{
				// Force the display of the previous image
				picCameraImage.Image = picRecordImage.Image;
				using (Graphics lGraphics = picCameraImage.CreateGraphics())
					lGraphics.DrawImageUnscaled(picRecordImage.Image, 0, 0);
			}
		}

		#endregion Tab Methods

		#region Setting Methods

		private void Trackbars_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void Trackbars_MouseUp(object sender, MouseEventArgs e)
		{
			// Settings are applied once when the slider is released, not on every step of a drag.
			UpdateSettings(500);
		}

		#endregion Setting Methods

		#region USB Methods

		/// <summary>
		/// Creates a hidden 1 by 1 preview box the first time through and reuses it afterwards,
		/// then asks DeviceHelper to bind the camera to it.
		/// </summary>
		private void InitCamera(bool aReload)
		{
			if (previewPic == null)
			{
				// Create the preview picture box, setup the initial properties here
				previewPic = new PictureBox();
				previewPic.Top = 0;
				previewPic.Left = 0;
				previewPic.BringToFront();
				previewPic.Height = 1;
				previewPic.Width = 1;
				previewPic.Visible = false;
				this.Controls.Add(previewPic);
			}

			// The result is cached in lastCameraPresentStatus, which USBDeviceChanged compares
			// against the live connection state; on failure the readings timer is also disabled.
			if (DeviceHelper.InitCamera(aReload, previewPic))
			{
				lastCameraPresentStatus = true;
				btnPreview.Enabled = true;
			}
			else
			{
				lastCameraPresentStatus = false;
				refreshFlecksTimer.Enabled = false;
			}
		}

		public void USBDeviceChanged(object sender, EventArgs e)
		{
			// Device events that arrive before MainForm_Load finishes are dropped.
			if (!loaded)
			{
				return;
			}
			
			// check if device reporting is needed
			if (lastCameraPresentStatus != DeviceHelper.Connected())
			{
				// Work is done only when the connection state differs from the cached one, so
				// repeated notifications with no change do nothing.
				lastCameraPresentStatus = DeviceHelper.Connected();

				Cursor.Current = Cursors.WaitCursor;

				if (lastCameraPresentStatus == true)
				{
					// On reconnect the camera is reinitialised only if preview was disabled or the
					// device was flagged as unavailable; otherwise the existing setup is kept.
					if (!btnPreview.Enabled || startWouldHaveBeenDisabled)
					{
						LogUtil.LogString("Initializing USB Device");
						InitCamera(true);
						
						btnStartStop.Text = "Start";
						btnPreview.Enabled = true;
						startWouldHaveBeenDisabled = false;
						LogUtil.LogString("USB Device Ready");
					}
				}
				else
				{
					// On disconnect, readings are stopped and the device is released, and the
					// start flag is set so the next reconnect forces reinitialisation.
					LogUtil.LogString("USB Device Already Connected");
					btnStartStop.Text = "Start";
					startWouldHaveBeenDisabled = true;
					StopFlecksThread();
					if (DeviceHelper.Enabled)
					{
						DeviceHelper.Release();
					}
					LogUtil.LogString("USB Device Ready");
				}
				
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion USB Methods
		
		#region Azimuth Tab Methods
		
		/// <summary>
		/// These six handlers step the azimuth sliders by one unit each; the sliders' own change
		/// handling takes it from there.
		/// </summary>
		private void btnAzimuthDivsMinus_Click(object sender, System.EventArgs e)
		{
			trkAzimuthDivs.Value--;
		}

		private void btnAzimuthDivsPlus_Click(object sender, System.EventArgs e)
		{
			trkAzimuthDivs.Value++;
		}

		private void btnAzimuthStartingAnglePlus_Click(object sender, System.EventArgs e)
		{
			trkAzimuthStartingAngle.Value++;
		}

		private void btnAzimuthStartingAngleMinus_Click(object sender, System.EventArgs e)
		{
			trkAzimuthStartingAngle.Value--;
		}

		private void btnAzimuthEndingAngleMinus_Click(object sender, System.EventArgs e)
		{
			trkAzimuthEndingAngle.Value--;
		}

		private void btnAzimuthEndingAnglePlus_Click(object sender, System.EventArgs e)
		{
			trkAzimuthEndingAngle.Value++;
		}

		/// <summary>
		/// Fixes the end of the drag, redraws once through the timer handler, then clears
		/// showAzimuthClip and redraws so the final selection uses the resting brush.
		/// </summary>
		private void picAzimuthCamera_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			secondClick = new Point(e.X, e.Y);

			refreshAzimuthImage_Tick(null, null);

			showAzimuthClip = false;
			DrawAzimuthSelection();

			// With auto-measure on, the filtered-image timer is stopped and restarted so a
			// measurement follows the set interval after the mouse is released.
			if (Properties.Settings.Default.AutoMeasure)
			{
				refreshFilteredImage.Enabled = false;
				refreshFilteredImage.Interval = Properties.Settings.Default.AutoMeasureInterval;
				refreshFilteredImage.Enabled = true;
			}
		}

		/// <summary>
		/// Starts a drag: the press point becomes the first edge of the sector and the refresh
		/// timer begins redrawing while the mouse moves.
		/// </summary>
		private void picAzimuthCamera_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			firstClick = new Point(e.X, e.Y);
			showAzimuthClip = true;
			refreshAzimuthImage.Enabled = true;
		}

		private void picAzimuthCamera_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Assigning Interval on an enabled WinForms timer restarts its countdown, so each
			// mouse move pushes the pending auto-measure back by a full interval.
			refreshFilteredImage.Interval = int.MaxValue;
			refreshFilteredImage.Interval = Properties.Settings.Default.AutoMeasureInterval;

			// Only a left-button drag records a new end point; the timer copies it into
			// secondClick on its next tick.
			if (e.Button == MouseButtons.Left)
			{
				nextSecondPointX = e.X;
				nextSecondPointY = e.Y;
				GeometryUtil.XYToDegrees(firstClick, centerPoint);
				GeometryUtil.XYToDegrees(new Point(nextSecondPointX, nextSecondPointY), centerPoint);
				showAzimuthClip = true;
			}
		}

		public void DrawAzimuthSelection()
		{
			// Turns both clicks into compass degrees around centerPoint, then updates the sliders,
			// rebuilds the overlay bitmap and paints it.
			float firstDegrees = GeometryUtil.XYToDegrees(firstClick, centerPoint);
			float secondDegrees = GeometryUtil.XYToDegrees(secondClick, centerPoint);

			// if not showing the clip, the preview in the azimuth tab will change color to show
			// the active clipping area. if we are removing the red/blue clip from the original
			// image to create the hemi photo, the color will be dark grey to make it look better
			if (!showAzimuthClip)
			{
				// Once dragging ends, the sector can be drawn in translucent black instead of the
				// translucent blue used while dragging, depending on the ShowBlackSelection
				// setting.
				if (Properties.Settings.Default.ShowBlackSelection)
				{
					azimuthBrush = new System.Drawing.SolidBrush(Color.FromArgb(175, Color.Black));
				}
				else
				{
					azimuthBrush = new System.Drawing.SolidBrush(Color.FromArgb(150, Color.Blue));
				}
			}
			else
			{	
				azimuthBrush = new System.Drawing.SolidBrush(Color.FromArgb(150, Color.Blue));
			}

			if (lastAzimuthDegrees1 != firstDegrees || lastAzimuthDegrees2 != secondDegrees)
			{
				// A click exactly at pixel (0,0) is treated as unset, so the sliders are only
				// written once both clicks have real positions.
				if (!firstClick.ToString().Equals("{X=0,Y=0}") && !secondClick.ToString().Equals("{X=0,Y=0}"))
				{
					trkAzimuthStartingAngle.Value = firstDegrees;
					trkAzimuthEndingAngle.Value = secondDegrees;
					trkAzimuthStartingAngle.Invalidate();
					trkAzimuthEndingAngle.Invalidate();
				}
			}

			lastAzimuthDegrees1 = firstDegrees;
			lastAzimuthDegrees2 = secondDegrees;

			// The overlay is rebuilt from the slider values, not from the clicks, so slider
			// changes made elsewhere also show here.
			testA();
			if (azimuthSelectionBitmap != null)
			{
				using (Graphics lGraphics = picAzimuthImage.CreateGraphics())
					lGraphics.DrawImageUnscaled(azimuthSelectionBitmap, 0, 0);
			}
		}

		private void DrawAzimuthPreview()
		{
			if (azimuthSelectionBitmap == null)
			{
				azimuthSelectionBitmap = new Bitmap(480, 480, picAzimuthImage.Image.PixelFormat);
			}
			Graphics g = Graphics.FromImage(azimuthSelectionBitmap);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.DrawImage(m_CameraImage, new Point(0, 0));
			g.Dispose();

			if (azimuthSelectionBitmap != null)
			{
				using (Graphics lGraphics = picAzimuthImage.CreateGraphics())
					lGraphics.DrawImageUnscaled(azimuthSelectionBitmap, 0, 0);
			}
		}
		
		/// <summary>
		/// Converts a start and end compass angle into a sweep for FillPie, wrapping past north.
		/// Example: start 300, end 60 gives a sweep of 60 + 60 = 120; start 30, end 90 gives 60.
		/// </summary>
		private void DrawPie(System.Drawing.Graphics aGraphics, int aStartAngle, int aSweepAngle)
		{
			int startAngle = aStartAngle;
			int sweepAngle = aSweepAngle;

			if (sweepAngle < startAngle)
			{
				sweepAngle += Math.Abs(360 - startAngle);
			}
			else
			{
				sweepAngle = Math.Abs(sweepAngle - startAngle);
			}
			// A full circle from 0 to 360 becomes a zero sweep, as does any start equal to its
			// end, so no sector is shaded. GDI+ counts angles clockwise from the 3 o'clock
			// position, so subtracting 90 below puts 0 degrees at the top.
			if (sweepAngle == 360 && startAngle == 0)
			{
				sweepAngle = 0;
			}
			
			// get it so north is pointing up
			aGraphics.FillPie(azimuthBrush, 0.0f, 0.0f, 480.0f, 480.0f, startAngle - 90, sweepAngle);
		}
		
		/// <summary>
		/// Redraws the camera image first so the previous pie is covered, then shades the sector
		/// between the two azimuth sliders.
		/// </summary>
		private void testA()
		{			
			if (azimuthSelectionBitmap == null)
			{
				azimuthSelectionBitmap = new Bitmap(480, 480, picAzimuthImage.Image.PixelFormat);
			}
			Graphics g = Graphics.FromImage(azimuthSelectionBitmap);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.DrawImage(m_CameraImage, new Point(0, 0));
			DrawPie(g, (int)trkAzimuthStartingAngle.Value, (int)trkAzimuthEndingAngle.Value);
			g.Dispose();
		}
		
		/// <summary>
		/// Timer handler for drag previews; it only redraws while showAzimuthClip is set.
		/// </summary>
		private void refreshAzimuthImage_Tick(object sender, System.EventArgs e)
		{
			if (showAzimuthClip)
			{
				if (nextSecondPointY != -1 && nextSecondPointX != -1)
				{
					secondClick = new Point(nextSecondPointX, nextSecondPointY);
				}
				DrawAzimuthSelection();
			}
		}

		#endregion Azimuth Tab Methods

		#region Zenith Tab Methods

		private void trkZenithDivs_ValueChanged(object sender, System.EventArgs e)
		{
			// While a zenith drag is in progress the sliders change many times, so settings are
			// only pushed when showZenithClip is false.
			if (!showZenithClip)
			{
				UpdateSettings(500);
			}
		}

		private void trkZenithStartingAngle_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the starting angle no greater than the ending angle by pulling it back to the
			// ending value.
			if (trkZenithStartingAngle.Value > trkZenithEndingAngle.Value)
			{
				trkZenithStartingAngle.Value = trkZenithEndingAngle.Value; 
			}
			if (!showZenithClip)
			{
				UpdateSettings(500);
			}
		}

		private void trkZenithEndingAngle_ValueChanged(object sender, System.EventArgs e)
		{
			if (trkZenithEndingAngle.Value < trkZenithStartingAngle.Value)
			{
				trkZenithEndingAngle.Value = trkZenithStartingAngle.Value; 
			}
			if (!showZenithClip)
			{
				UpdateSettings(500);
			}
		}

		private void picZenithCamera_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			doneZenithMarking = false;
			zenithImageMouseDownX = e.X;
			zenithImageMouseDownY = e.Y;
			// Start and end begin at the same point, so a click without movement gives a
			// zero-width ring.
			zenithImageMouseUpX = zenithImageMouseDownX;
			zenithImageMouseUpY = zenithImageMouseDownY;
			showZenithClip = true;
			// Redraws every 100 ms during the drag through refreshZenithImage_Tick.
			refreshZenithImage.Interval = 100;
			refreshZenithImage.Enabled = true;
		}
		
		private void picZenithCamera_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			doneZenithMarking = true;
			zenithImageMouseUpX = e.X;
			zenithImageMouseUpY = e.Y;
			// The timer is stopped before the final forced tick, and showZenithClip is cleared
			// only after it, so the last drawing still counts as part of the drag.
			refreshZenithImage.Enabled = false;
			refreshZenithImage_Tick(null, null);
			showZenithClip = false;

			if (Properties.Settings.Default.AutoMeasure)
			{
				// process this image after a predefined number of seconds
				refreshFilteredImage.Enabled = false;
				refreshFilteredImage.Interval = Properties.Settings.Default.AutoMeasureInterval;
				refreshFilteredImage.Enabled = true;
			}
		}

		/// <summary>
		/// Tracks the drag end only while the left button is held and a drag began on this picture.
		/// </summary>
		private void picZenithCamera_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (showZenithClip)
				{
					zenithImageMouseUpX = e.X;
					zenithImageMouseUpY = e.Y;
				}
			}
		}

		private void DrawZenithSelection()
		{
			// An unchanged mouse-up point means the angles are already set, so only the cached
			// bitmap is repainted.
			if (lastZenithImageMouseUpX == zenithImageMouseUpX && lastZenithImageMouseUpY == zenithImageMouseUpY)
			{
				if (zenithSelectionBitmap != null)
				{
					using (Graphics lGraphics = picZenithImage.CreateGraphics())
						lGraphics.DrawImageUnscaled(zenithSelectionBitmap, 0, 0);
				}
			}
			else
			{	
				lastZenithImageMouseUpX = zenithImageMouseUpX;
				lastZenithImageMouseUpY = zenithImageMouseUpY;
				// Distances are measured from the picture centre using integer halves. Example: a
				// 480-pixel-wide box gives origin 240; pressing at (240,340) and releasing at
				// (240,440) gives radii 100 and 200.
				double origX = picZenithImage.Width / 2;
				double origY = picZenithImage.Height / 2;
				double startX = zenithImageMouseDownX - origX;
				double startY = zenithImageMouseDownY - origY;
				double endX = zenithImageMouseUpX - origX;
				double endY = zenithImageMouseUpY - origY;
				double startDistance = Math.Round(Math.Sqrt(startX * startX + startY * startY), MidpointRounding.AwayFromZero);
				double endDistance = Math.Round(Math.Sqrt(endX * endX + endY * endY), MidpointRounding.AwayFromZero);
				// Whichever radius is smaller becomes the starting angle. This keeps start ≤ end
				// no matter which way the user dragged. The first slider is set again last, as the
				// other slider's old value may have clamped it.
				if (startDistance > endDistance)
				{
					trkZenithEndingAngle.Value = getZenithDegreesFromRadius(origX, startDistance);
					trkZenithStartingAngle.Value = getZenithDegreesFromRadius(origX, endDistance);
					trkZenithEndingAngle.Value = getZenithDegreesFromRadius(origX, startDistance);
				}
				else
				{
					trkZenithStartingAngle.Value = getZenithDegreesFromRadius(origX, startDistance);
					trkZenithEndingAngle.Value = getZenithDegreesFromRadius(origX, endDistance);
					trkZenithStartingAngle.Value = getZenithDegreesFromRadius(origX, startDistance);
				}
			}
			// testZ runs in both branches, so the overlay is rebuilt even when the angles did not
			// change.
			testZ();
		}

		#endregion Zenith Tab Methods

		#region Flecks Methods

		/// <summary>
		/// Gates sensor processing: AudioSampleGrabber_DataReceived drops data and
		/// refreshFlecksTimer_Tick shows zeros while it is false.
		/// </summary>
		public bool RefreshFlecks
		{
			get
			{
				return mRefreshFlecks;
			}
			set
			{
				mRefreshFlecks = value;
			}
		}
		
		/// <summary>
		/// Disables the timer, the RefreshFlecks flag and incoming sensor data, the same three
		/// steps as PauseFlecksThread.
		/// </summary>
		private void StopFlecksThread()
		{
			LogUtil.LogString("Stopping Flecks Thread");
			refreshFlecksTimer.Enabled = false;
			RefreshFlecks = false;
			AudioSampleGrabber.IgnoreData = true;
			LogUtil.LogString("Flecks Thread Stopped");
		}

		private void PauseFlecksThread()
		{
			LogUtil.LogString("Pausing Flecks Thread");
			refreshFlecksTimer.Enabled = false;
			RefreshFlecks = false;
			AudioSampleGrabber.IgnoreData = true;
			LogUtil.LogString("Flecks Thread Paused");
		}

		/// <summary>
		/// Reverses PauseFlecksThread without calling SetupLegacyDLL, so the native library keeps
		/// its earlier settings.
		/// </summary>
		private void ResumeFlecksThread()
		{
			LogUtil.LogString("Resuming Flecks Thread");
			refreshFlecksTimer.Enabled = true;
			RefreshFlecks = true;
			AudioSampleGrabber.IgnoreData = false;
			LogUtil.LogString("Pausing Flecks Resumed");
		}

		/// <summary>
		/// Accepts two block sizes: a 96000-byte buffer is measured at once, while 1920-byte chunks
		/// are gathered into m_AudioBuffer first. Buffers of any other size are ignored.
		/// </summary>
		private void AudioSampleGrabber_DataReceived(object sender, EventArgs e)
		{
			if (RefreshFlecks == false)
			{
				LogUtil.LogString("Ignoring Sensor Data");
				return;
			}

			try
			{				
				LogUtil.LogString("Sensors sent: " + AudioSampleGrabber.buffer.Length + " bytes");

				byte[] buffer = AudioSampleGrabber.buffer;
				if (buffer.Length > 0)
				{
					bool bufferFull = false;
					if (buffer.Length == 96000) // windows XP
					{
						if (m_AudioSample.Length == 0)
						{
							m_AudioSample = new byte[96000];
						}
						m_AudioSample = buffer;
						bufferFull = true;
					}
					else if (buffer.Length == 1920) // windows 7
					{
						// The chunk that arrives once the count reaches 192000 triggers the
						// measurement and is not itself added. Example: 100 chunks of 1920 bytes
						// make 192000, so the 101st arrival flushes them.
						if (m_AudioBuffer.Count >= 192000)
						{
							m_AudioSample = (byte[]) m_AudioBuffer.ToArray(typeof(byte));
							m_AudioBuffer.Clear();
							bufferFull = true;
						}
						else
						{
							m_AudioBuffer.AddRange(buffer);
						}
					}

					if (bufferFull && RefreshFlecks)
					{
						LogUtil.LogString("Measuring Sensor Data");
						
						LogUtil.LogString("Logging Sensor Data");
						LogUtil.LogSensorData(m_AudioSample);
						LogUtil.LogString("Sensor Data Logged");
						
						// MeasureFlecks must run before GetSunFlecks and GetPARFlecks, which
						// return the results of that measurement.
						LegacyDLL.MeasureFlecks(m_AudioSample);
						Debug.WriteLine(m_AudioBuffer.Count);
						Debug.WriteLine("m_AudioSample: " + m_AudioSample.Length);
						double sunflecksReading = LegacyDLL.GetSunFlecks();
						double PARReading = LegacyDLL.GetPARFlecks();
						
						LogUtil.LogString("Sunflecks Reading from DLL: " + sunflecksReading);
						LogUtil.LogString("PAR Reading from DLL: " + PARReading);
						
						m_SunFlecks = sunflecksReading;

						// The trigger compares magnitudes, so only a rise counts. Example: last
						// 100 and new 350 give a diff of 250, which fires when the min setting is
						// 200 and the max is 500.
						double diff = Math.Abs(PARReading) - Math.Abs(lastPAR);
						
						// When the trigger fires, readings stop and takeDelayedPicture is set; the
						// PAR value is still stored just below.
						if (Properties.Settings.Default.ButtonTriggerEnabled &&
							diff > Properties.Settings.Default.ButtonTriggerMinValue &&
							diff < Properties.Settings.Default.ButtonTriggerMaxValue &&
							lastPAR != 0 &&
							CurrentTab == 1)
						{
							RefreshFlecks = false;
							AudioSampleGrabber.IgnoreData = true;
							lastPAR = PARReading;
							takeDelayedPicture = true;
							Application.DoEvents();
						}
						else
						{
							m_PAR = PARReading;
							lastPAR = PARReading;
						}

						m_PAR = PARReading;
						
						// Both ring indexes move forward before the write and wrap to 0 after the
						// last slot, so the newest reading always sits at the current index.
						if (currentRecentPAR == recentPAR.Length - 1)
						{
							currentRecentPAR = 0;
						}
						else
						{
							currentRecentPAR++;
						}

						if (currentRecentSunFlecks == recentSunFlecks.Length - 1)
						{
							currentRecentSunFlecks = 0;
						}
						else
						{
							currentRecentSunFlecks++;
						}

						recentPAR[currentRecentPAR] = m_PAR;
						recentSunFlecks[currentRecentSunFlecks] = m_SunFlecks;
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}

		public void refreshFlecksTimer_Tick(object sender, System.EventArgs e)
		{
			// Averages the whole ring buffers, including slots not yet filled, so the shown value
			// rises gradually after a start. Example: a 5-slot buffer holding 50 and 60 gives 110
			// / 5 = 22.
			if (RefreshFlecks)
			{
				// get the average of the last seconds PAR and Sunflecks readings
				double sumPAR = 0;
				foreach (double value in recentPAR)
				{
					sumPAR += (double)value;
				}

				double sumSunFlecks = 0;
				foreach (double value in recentSunFlecks)
				{
					sumSunFlecks += (double)value;
				}

				// The values currently on screen are read back from the labels and compared with
				// the new averages to decide whether the reading has settled.
				double currentSunflecks = Double.Parse(lblSunflecksValue.Text.Replace("%", ""));
				double currentPAR = Double.Parse(lblPARValue.Text.Replace("%", ""));

				double averageSunFlecks = sumSunFlecks / recentSunFlecks.Length;
				double averagePAR = sumPAR / recentPAR.Length;

				LogUtil.LogString("Average Sunflecks: " + averageSunFlecks);
				LogUtil.LogString("Average PAR: " + averagePAR);

				// Sunflecks are clamped to 0–100 percent, while PAR is only clamped at zero; the
				// secondary labels show the unclamped averages.
				if (averageSunFlecks < 0)
				{
					lblSunflecksValue.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
					lblSunflecksValue.Text = "0%";
				}
				else if (averageSunFlecks > 100)
				{
					lblSunflecksValue.ForeColor = System.Drawing.Color.Goldenrod;
					lblSunflecksValue.Text = "100.0%";
				}
				else
				{
					lblSunflecksValue.Text = averageSunFlecks.ToString("#0.0") + "%";
					// A change larger than the stable threshold shows in the light peach colour; a
					// steady value shows in the normal colour.
					if (averageSunFlecks > 0 && Math.Abs(currentSunflecks - averageSunFlecks) > Properties.Settings.Default.SunflecksStableChange)
					{
						lblSunflecksValue.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
					}
					else
					{
						lblSunflecksValue.ForeColor = System.Drawing.Color.Goldenrod;
					}
				}

				if (averagePAR < 0)
				{
					lblPARValue.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
					lblPARValue.Text = "0.00";
				}
				else
				{
					lblPARValue.Text = averagePAR.ToString("#0.00");
					if (averagePAR > 0 && Math.Abs(currentPAR - averagePAR) > Properties.Settings.Default.PARStableChange)
					{
						lblPARValue.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
					}
					else
					{
						lblPARValue.ForeColor = System.Drawing.Color.DarkOrange;
					}
				}

				lblSunflecksValue2.ForeColor = lblSunflecksValue.ForeColor;
				lblSunflecksValue2.Text = averageSunFlecks.ToString("#0.0") + "%";
				lblPARValue2.Text = averagePAR.ToString("#0.00");
				lblPARValue2.ForeColor = lblPARValue.ForeColor;
			}
			else
			{
				// While readings are off, both main labels are reset to zero so stale values do
				// not linger.
				lblSunflecksValue.Text = "0.0%";
				lblPARValue.Text = "0.00";
			}
			Application.DoEvents();
		}

		private void StartFlecksThread()
		{
			// Starts only when the device is connected and readings are not already running; the
			// native library is configured before data is accepted.
			if (DeviceHelper.Connected() && RefreshFlecks == false)
			{
				SetupLegacyDLL();
				AudioSampleGrabber.IgnoreData = false;
				refreshFlecksTimer.Enabled = true;
				RefreshFlecks = true;
			}
		}

		private void SetupLegacyDLL()
		{
			// Azimuth angles are mirrored for the library as 360 minus the slider value, with 360
			// folded to 0. Example: 90 becomes 270, and 0 becomes 0.
			int startingAngleSun = 360 - (int)trkAzimuthStartingAngle.Value;
			if (startingAngleSun == 360)
			{
				startingAngleSun = 0;
			}

			int endingAngleSun = 360 - (int)trkAzimuthEndingAngle.Value;
			if (endingAngleSun == 360)
			{
				endingAngleSun = 0;
			}
										
			// The stored day offsets are turned back into dates so only their month and day are
			// passed.
			DateTime date1 = new DateTime(2000, 1, 1).AddDays(suntrackDate1);
			DateTime date2 = new DateTime(2000, 1, 1).AddDays(suntrackDate2);

			// Zenith divisions are held to at least 1, and an ending zenith angle of 0 is replaced
			// by 75 before being passed.
			int divisions = (int)trkZenithDivs.Value;
			if (divisions < 1)
			{
				divisions = 1;
			}

			int zenithEndingAngle = (int)trkZenithEndingAngle.Value;
			if (zenithEndingAngle == 0)
			{
				zenithEndingAngle = 75;
			}

			// On OS major version 6 or higher, the four calibration slider values are divided by
			// their configured multipliers; on earlier versions they are passed unchanged.
			if (Environment.OSVersion.Version.Major >= 6)
			{
				LegacyDLL.Setup(
					trkPARZero.Value / Properties.Settings.Default.PARZeroMultipler,
					trkPARSpan.Value / Properties.Settings.Default.PARSpanMultipler,
					trkSunflecksZero.Value / Properties.Settings.Default.SunflecksZeroMultipler,
					trkSunflecksSpan.Value / Properties.Settings.Default.SunflecksSpanMultipler,
					(int)trkThreshold.Value,
					(int)trkLatitude.Value,
					(int)trkAzimuthDivs.Value,
					startingAngleSun,
					endingAngleSun,
					divisions,
					(int)trkZenithStartingAngle.Value,
					zenithEndingAngle,
					(int)trkViewableRange.Value,
					date1.Month,
					date1.Day,
					date2.Month,
					date2.Day);
			}
			else
			{
				LegacyDLL.Setup(
					trkPARZero.Value,
					trkPARSpan.Value,
					trkSunflecksZero.Value,
					trkSunflecksSpan.Value,
					(int)trkThreshold.Value,
					(int)trkLatitude.Value,
					(int)trkAzimuthDivs.Value,
					startingAngleSun,
					endingAngleSun,
					divisions,
					(int)trkZenithStartingAngle.Value,
					zenithEndingAngle,
					(int)trkViewableRange.Value,
					date1.Month,
					date1.Day,
					date2.Month,
					date2.Day);
			}
		}

		#endregion Flecks Methods
	}
}
