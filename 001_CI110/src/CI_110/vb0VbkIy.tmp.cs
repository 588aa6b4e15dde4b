/*
 * Records a measurement by writing the processed and raw images, a data text file and a settings
 * text file that share one timestamped base name. It loads and saves settings text files made of
 * fixed "label : value" lines, and builds the review list from the data files found in the output
 * folder. It also starts and pauses the processing thread and handles several small UI tasks. The
 * text of btnStartStop serves as the run state: "Pause" means processing is running. ReviewRecords
 * and SelectedReviewRecord link the saved data files to the tag editor. The last* fields hold the
 * values most recently loaded from a settings file.
 */
namespace CI_110
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// If processing is running, it is paused while the files are written and resumed
        /// afterwards, so the saved images and labels stay consistent. The base path is the output
        /// folder, then an optional "prefix_", then a yyMMddHHmmss stamp. Four files follow it:
        /// "P.ext" (filtered image), "R.ext" (camera image), "D.txt" (results) and "S.txt" (slider
        /// settings).
        /// </summary>
        private void btnRecordSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.btnRecordSave.Enabled = false;
            // A button caption of "Pause" means processing is currently running.
            bool flag = this.btnStartStop.Text.Equals("Pause", StringComparison.InvariantCultureIgnoreCase);
            
            this.snapEffect.PlaySync();

            if (flag)
            {
                // The null sender makes btnStartStop_Click skip its click sound. Here it pauses
                // the run, and the preview is then refreshed.
                this.btnStartStop_Click(null, null);
                this.btnPreviewRefresh_Click(null, null);
            }
            if (this.verifyOutputFolder())
            {
                // Only the bare stamp is shown in lblSavedFile. The prefix and folder are added
                // after this to build the full path.
                string str = DateTime.Now.ToString("yyMMddHHmmss");
                this.lblSavedFile.Text = str;
                if (this.txtFilenamePrefix.Text.Length > 0)
                {
                    str = this.txtFilenamePrefix.Text + "_" + str;
                }
                // A backslash is inserted only when the folder text lacks one, so "C:\Out" and
                // "C:\Out\" both give "C:\Out\stamp".
                if (this.txtOutputFolder.Text.EndsWith(@"\"))
                {
                    str = this.txtOutputFolder.Text + str;
                }
                else
                {
                    str = this.txtOutputFolder.Text + @"\" + str;
                }
                // PNG is the default when none of the format radio buttons is checked. The same
                // extension and format apply to both images.
                string str2 = "png";
                ImageFormat png = ImageFormat.Png;
                if (this.rbOutputFormatBMP.Checked)
                {
                    str2 = "bmp";
                    png = ImageFormat.Bmp;
                }
                else if (this.rbOutputFormatPNG.Checked)
                {
                    str2 = "png";
                    png = ImageFormat.Png;
                }
                else if (this.rbOutputFormatTIFF.Checked)
                {
                    str2 = "tiff";
                    png = ImageFormat.Tiff;
                }
                else if (this.rbOutputFormatJPG.Checked)
                {
                    str2 = "jpg";
                    png = ImageFormat.Jpeg;
                }
                this.m_FilteredImage.Save(str + "P." + str2, png);
                this.m_CameraImage.Save(str + "R." + str2, png);
               
                string contents = "";
                contents = contents + "Timestamp: " + DateTime.Now.ToString("yyyy-MM-dd hh:mmtt") + "\r\n";
                contents = contents + "Sunflecks: " + this.lblSunflecksValue.Text + "\r\n";
                contents = contents + "PAR: " + this.lblPARValue.Text + "\r\n";
                contents = contents + "Leaf Area Index: " + this.lblLeafAreaValue.Text + "\r\n";
                contents = contents + "Mean Leaf Angle: " + this.lblLeafAngleValue.Text.Replace("°", "") + "\r\n";
                contents = contents + "Transmission coefficient for defuse penetration: " + this.lblGapFractionValue.Text + "\r\n";
                contents = contents + "\r\n";
                contents = contents + "Zenith Divisions, Transmission coefficient, Extinction coefficient\r\n";
                // Each stats label holds one line per division, and each line ends in '\n'. Split
                // therefore returns a trailing empty element, so the loop stops at Length - 1.
                // With 3 zenith divisions, "a\nb\nc\n" splits into 4 parts and gives 3 CSV rows.
                // The degree sign is removed so the rows hold plain numbers.
                string[] strArray = this.lblZenithStats.Text.Replace("°", "").Split(new char[] { '\n' });
                string[] strArray2 = this.lblAbsorptionStats.Text.Split(new char[] { '\n' });
                string[] strArray3 = this.lblRadiationStats.Text.Split(new char[] { '\n' });
                int num4 = 0;
                while (num4 < (strArray.Length - 1))
                {
                    // The absorption and radiation labels are indexed by the zenith line number,
                    // so they must hold at least as many lines as lblZenithStats.
                    contents = string.Concat(new object[] { contents, strArray[num4], ",", strArray2[num4], ",", strArray3[num4], "\r\n" });
                    num4++;
                }
                contents = contents + "\r\n";
                contents = contents + "Azimuth Divisions, Leaf Distribution\r\n";
                string[] strArray4 = this.lblAzimuthStats.Text.Replace("°", "").Split(new char[] { '\n' });
                string[] strArray5 = this.lblDistributionStats.Text.Split(new char[] { '\n' });
                int num5 = 0;
                while (num5 < (strArray4.Length - 1))
                {
                    contents = string.Concat(new object[] { contents, strArray4[num5], ",", strArray5[num5], "\r\n" });
                    num5++;
                }
                contents = contents + "\r\n";
                contents = contents + "Longitude: " + this.trkLongitude.Value + "\r\n";
                contents = contents + "Latitude: " + this.trkLatitude.Value + "\r\n";
                // When reading the GPS altitude throws, the Altitude line is left out of the file
                // entirely.
                try
                {
                    contents = contents + "Altitude: " + Program.m_GPSProtocol.GPGGA.Altitude + "\r\n";
                }
                catch (Exception)
                {
                }
                // Unlike altitude, a failed GPS read still writes the quality and satellite lines,
                // with 0 values, so those keys are always present.
                try
                {
                    contents = contents + "GPS Quality: " + Program.m_GPSProtocol.GPGGA.GPSQuality.ToString() + "\r\n";
                    contents = contents + "GPS Number of Satellites: " + Program.m_GPSProtocol.GPGGA.NumberOfSatellitesInUse.ToString() + "\r\n";
                }
                catch (Exception)
                {
                    contents = contents + "GPS Quality: 0\r\n";
                    contents = contents + "GPS Number of Satellites: 0\r\n";
                }
                contents = contents + "GPS Lock: " + this.lblGPSSatellitesValue.Text + "\r\n";
                // A failure on any compass field writes all four compass lines as 0. Lines already
                // appended before the failing field stay in place, so those keys can appear twice.
                try
                {
                    contents = contents + "Compass Heading: " + Program.m_GPSProtocol.HCHDG.Heading + "\r\n";
                    contents = contents + "Compass Deviation: " + Program.m_GPSProtocol.HCHDG.Deviation + "\r\n";
                    contents = contents + "Compass Variation: " + Program.m_GPSProtocol.HCHDG.Variation + "\r\n";
                    contents = contents + "Compass VariationDirection: " + Program.m_GPSProtocol.HCHDG.VariationDirection.ToString() + "\r\n";
                }
                catch (Exception)
                {
                    contents = contents + "Compass Heading: 0\r\n";
                    contents = contents + "Compass Deviation: 0\r\n";
                    contents = contents + "Compass Variation: 0\r\n";
                    contents = contents + "Compass VariationDirection: 0\r\n";
                }
                contents = contents + "\r\n";
                // "Tags: " is the last field. txtLocationTag_TextChanged later rewrites this line
                // in place through updateDataField.
                contents = contents + "Tags: " + this.txtLocationTag.Text + "\r\n";
               
                // The data file must be named with the "D.txt" suffix, because BuildRecord ignores
                // every other file when the review list is built.
                using (System.IO.StreamWriter writer = new System.IO.FileInfo(str + "D.txt").CreateText())
                {
                    writer.Write(contents);
                }

                // The S.txt file records the slider values in its own label format. It is not the
                // format that LoadSettings reads.
                string settings = "";
                settings = settings + "Azimuth Divs: " + this.trkAzimuthDivs.Value + "\r\n";
                settings = settings + "Azimuth Starting Angle: " + this.trkAzimuthStartingAngle.Value + "\r\n";
                settings = settings + "Azimuth Ending Angle: " + this.trkAzimuthEndingAngle.Value + "\r\n";
                settings = settings + "\r\n";
                settings = settings + "Zenith Divs: " + this.trkZenithDivs.Value + "\r\n";
                settings = settings + "Zenith Starting Angle: " + this.trkZenithStartingAngle.Value + "\r\n";
                settings = settings + "Zenith Ending Angle: " + this.trkZenithEndingAngle.Value + "\r\n";
                settings = settings + "\r\n";
                settings = settings + "Threshold: " + this.trkThreshold.Value + "\r\n";
                settings = settings + "Viewable Range: " + this.trkViewableRange.Value + "\r\n";
                settings = settings + "\r\n";
                settings = settings + "Suntrack Date 1: " + this.suntrackDate1 + "\r\n";
                settings = settings + "Suntrack Date 2: " + this.suntrackDate2 + "\r\n";
                settings = settings + "\r\n";
                settings = settings + "Sunflecks Zero: " + this.trkSunflecksZero.Value + "\r\n";
                settings = settings + "Sunflecks Span: " + this.trkSunflecksSpan.Value + "\r\n";
                settings = settings + "PAR Zero: " + this.trkPARZero.Value + "\r\n";
                settings = settings + "PAR Span: " + this.trkPARSpan.Value + "\r\n";
                settings = settings + "\r\n";

                using (System.IO.StreamWriter writer = new System.IO.FileInfo(str + "S.txt").CreateText())
                {
                    writer.Write(settings);
                }
                if (CI_110.Properties.Settings.Default.ShowFileName)
                {
                    this.lblSavedFileTitle.Visible = true;
                    this.lblSavedFile.Visible = true;
                }
                // The new data file is passed through BuildRecord with the current review filter.
                // It is added to the front of the list only if it passes that filter.
                this.AddRecord(str + "D.txt", this.txtReviewFilter.Text);
                this.lblPreviouslyRecorded.Visible = false;
            }
            // The run is resumed only if it was running when the save began.
            if (flag)
            {
                this.btnStartStop_Click(null, null);
            }
            this.btnRecordSave.Enabled = true;
            Cursor.Current = Cursors.Default;
            
        }

        /// <summary>
        /// Resets both sunflecks and PAR calibration to span 50 and zero 0.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.trkSunflecksSpan.Value = 50.0;
            this.trkSunflecksZero.Value = 0.0;
            this.trkPARSpan.Value = 50.0;
            this.trkPARZero.Value = 0.0;
        }

        /// <summary>
        /// The keypad gets the control itself, so the value is saved first and restored when the
        /// dialog is cancelled.
        /// </summary>
        private void showKeypad(global::TrackbarTest.TrackBarPlus valueControl)
        {
            double num2 = valueControl.Value;
            if (new Keypad(this, valueControl).ShowDialog() == DialogResult.Cancel)
            {
                valueControl.Value = num2;
            }
        }

        /// <summary>
        /// Toggling Enabled around the Interval change restarts the refreshSettings timer with the
        /// new period.
        /// </summary>
        public void UpdateSettings(int aInterval)
        {
            this.refreshSettings.Enabled = false;
            this.refreshSettings.Interval = aInterval;
            this.refreshSettings.Enabled = true;
        }

        /// <summary>
        /// The "Viewable Range" slider does not open a keypad. A click toggles it between 150 and
        /// 180, and any value other than 150 becomes 150. Every other slider opens the keypad.
        /// </summary>
        private void trackBar_ValueClicked(object sender, EventArgs e)
        {
            global::TrackbarTest.TrackBarPlus plus = (global::TrackbarTest.TrackBarPlus)sender;
            if (plus.Title.Equals("Viewable Range", StringComparison.InvariantCultureIgnoreCase))
            {
                if (plus.Value == 150.0)
                {
                    plus.Value = 180.0;
                }
                else
                {
                    plus.Value = 150.0;
                }
            }
            else
            {
                this.showKeypad(plus);
            }
        }

        /// <summary>
        /// Acts once per request: the takeDelayedPicture flag is cleared at once, so later ticks do
        /// nothing until it is set again.
        /// </summary>
        private void snapPicture_Tick(object sender, EventArgs e)
        {
            if (this.takeDelayedPicture)
            {
                this.takeDelayedPicture = false;
                this.btnPreviewRefresh_Click(null, null);
                // Sleeps 500 ms on the UI thread between the preview refresh and turning sample
                // processing back on.
                Thread.Sleep(500);
                this.RefreshFlecks = true;
                this.AudioSampleGrabber.IgnoreData = false;
            }
        }

        /// <summary>
        /// Each field is found by its exact label text, including the padding spaces, and the value
        /// runs to the next "\r". A missing or unparsable field throws before the timer is
        /// re-enabled, so refreshSettings stays off after a failed load.
        /// </summary>
        public void LoadSettings(string aSettingsFile)
        {
            this.refreshSettings.Enabled = false;
            if (System.IO.File.Exists(aSettingsFile))
            {
                string str = System.IO.File.ReadAllText(aSettingsFile);
                this.trkThreshold.Value = double.Parse(this.readSettingsField(str, "Threshold level (%)  : "));
                this.trkZenithDivs.Value = int.Parse(this.readSettingsField(str, "Zenith divisions     : "));
                this.trkAzimuthDivs.Value = int.Parse(this.readSettingsField(str, "Azimuthal divisions  : "));
                this.trkZenithStartingAngle.Value = double.Parse(this.readSettingsField(str, "Start Zenith Angle   : "));
                this.trkZenithEndingAngle.Value = double.Parse(this.readSettingsField(str, "End Zenith Angle     : "));
                this.trkAzimuthStartingAngle.Value = double.Parse(this.readSettingsField(str, "Blankout angle 1     : "));
                this.trkAzimuthEndingAngle.Value = double.Parse(this.readSettingsField(str, "Blankout angle 2     : "));
                this.trkViewableRange.Value = double.Parse(this.readSettingsField(str, "View range (degree)  : "));
                this.trkPARZero.Value = double.Parse(this.readSettingsField(str, "PARzerocal           : "));
                this.trkPARSpan.Value = double.Parse(this.readSettingsField(str, "PARspancal           : "));
                this.trkSunflecksZero.Value = double.Parse(this.readSettingsField(str, "Fleckszerocal         : "));
                this.trkSunflecksSpan.Value = double.Parse(this.readSettingsField(str, "Flecksspancal         : "));
                this.trkLatitude.Value = double.Parse(this.readSettingsField(str, "Latitude             : "));
                // Longitude is optional: it is read only when its label is present. Otherwise the
                // slider keeps its current value.
                if (str.IndexOf("Longitude             :") > -1)
                {
                    this.trkLongitude.Value = double.Parse(this.readSettingsField(str, "Longitude             : "));
                }
                // Month and day are put into the current year before conversion. A Feb 29 entry
                // becomes Mar 1 in non-leap years.
                this.suntrackDate1 = this.getSuntrackDays(new DateTime(DateTime.Now.Year, int.Parse(this.readSettingsField(str, "Month1               : ")), 1).AddDays(int.Parse(this.readSettingsField(str, "Day1                 : ")) - 1));
                this.suntrackDate2 = this.getSuntrackDays(new DateTime(DateTime.Now.Year, int.Parse(this.readSettingsField(str, "Month2               : ")), 1).AddDays(int.Parse(this.readSettingsField(str, "Day2                 : ")) - 1));
                // These last* copies hold the values as loaded, giving a baseline taken from the
                // file.
                this.lastSunflecksZero = this.trkSunflecksZero.Value;
                this.lastSunflecksSpan = this.trkSunflecksSpan.Value;
                this.lastPARZero = this.trkPARZero.Value;
                this.lastPARSpan = this.trkPARSpan.Value;
                this.lastThreshold = this.trkThreshold.Value;
                this.lastViewableRange = this.trkViewableRange.Value;
                this.lastZenithDivisions = this.trkZenithDivs.Value;
                this.lastZenithStartingAngle = this.trkZenithStartingAngle.Value;
                this.lastZenithEndingAngle = this.trkZenithEndingAngle.Value;
                this.lastAzimuthDivisions = this.trkAzimuthDivs.Value;
                this.lastAzimuthStartingAngle = this.trkAzimuthStartingAngle.Value;
                this.lastAzimuthEndingAngle = this.trkAzimuthEndingAngle.Value;
                this.last1stSuntrackDate = this.suntrackDate1;
                this.last2ndSuntrackDate = this.suntrackDate2;
                this.lastLatitude = this.trkLatitude.Value;
                this.lastLongitude = this.trkLongitude.Value;
            }
            else
            {
                // A missing file throws before refreshSettings is re-enabled.
                // btnLoadSettings_Click catches this and shows an error.
                throw new Exception("Configuration file missing.");
            }
            this.refreshSettings.Enabled = true;
        }

        /// <summary>
        /// Starts from the existing file text, so lines this method does not manage are kept.
        /// updateSettingsField replaces each known value in place or appends a line when the label
        /// is absent.
        /// </summary>
        public void SaveSettings(string aSettingsFile)
        {
            string aFileData = "";
            if (System.IO.File.Exists(aSettingsFile))
            {
                aFileData = System.IO.File.ReadAllText(aSettingsFile);
            }
            aFileData = this.updateSettingsField(aFileData, "Zenith divisions     : ", this.trkZenithDivs.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "Azimuthal divisions  : ", this.trkAzimuthDivs.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "Start Zenith Angle   : ", this.trkZenithStartingAngle.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "End Zenith Angle     : ", this.trkZenithEndingAngle.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "Blankout angle 1     : ", this.trkAzimuthStartingAngle.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "Blankout angle 2     : ", this.trkAzimuthEndingAngle.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "Threshold level (%)  : ", this.trkThreshold.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "View range (degree)  : ", this.trkViewableRange.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "PARzerocal           : ", this.trkPARZero.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "PARspancal           : ", this.trkPARSpan.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "Fleckszerocal         : ", this.trkSunflecksZero.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "Flecksspancal         : ", this.trkSunflecksSpan.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "Latitude             : ", this.trkLatitude.Value.ToString());
            aFileData = this.updateSettingsField(aFileData, "Longitude             : ", this.trkLongitude.Value.ToString());
            // The suntrack value is used as a day count after January 1 of year 2000, which is a
            // leap year. For example, 59 gives Feb 29, so Month 2 and Day 29 are written.
            DateTime time = new DateTime(0x7d0, 1, 1);
            time = time.AddDays((double)this.suntrackDate1);
            aFileData = this.updateSettingsField(aFileData, "Month1               : ", time.Month.ToString());
            aFileData = this.updateSettingsField(aFileData, "Day1                 : ", time.Day.ToString());
            DateTime time2 = new DateTime(0x7d0, 1, 1);
            time2 = time2.AddDays((double)this.suntrackDate2);
            aFileData = this.updateSettingsField(aFileData, "Month2               : ", time2.Month.ToString());
            aFileData = this.updateSettingsField(aFileData, "Day2                 : ", time2.Day.ToString());
            System.IO.File.WriteAllText(aSettingsFile, aFileData);
        }

        /// <summary>
        /// Returns the text between the end of the label and the next carriage return. With "Zenith
        /// divisions     : 8\r\n" the result is "8". A label with no following "\r" is not handled
        /// by this method.
        /// </summary>
        private string readSettingsField(string aFileData, string aField)
        {
            if (aFileData.IndexOf(aField) == -1)
            {
                throw new FormatException("Missing settings field: " + aField);
            }
            // IndexOf finds the first occurrence only, so a label that appears twice is always
            // read from its first line.
            int index = aFileData.IndexOf(aField) + aField.Length;
            int count = aFileData.IndexOf("\r", index) - index;
            return aFileData.Substring(index, count);
        }

        private string updateSettingsField(string aFileData, string aField, string aValue)
        {
            // IndexOf returns -1 for a missing label, which makes index equal aField.Length - 1. A
            // found label always gives index >= aField.Length, so this comparison is the "label
            // present" test.
            int index = aFileData.IndexOf(aField) + aField.Length;
            if (index != (aField.Length - 1))
            {
                int count = aFileData.IndexOf("\r", index) - index;
                // Only the old value up to the carriage return is replaced, so the line ending and
                // any following lines stay intact.
                aFileData = aFileData.Remove(index, count);
                return aFileData.Insert(index, aValue);
            }
            // A missing label is appended as a new CRLF-terminated line at the end of the text,
            // which is how SaveSettings builds a file from an empty string.
            return aFileData.Insert(aFileData.Length, aField + aValue + "\r\n");
        }

        /// <summary>
        /// Uses the same replace-or-append logic as updateSettingsField, applied to data files.
        /// Given the label "Tags:", the line "Tags: old\r\n" becomes "Tags:new\r\n", because the
        /// space after the colon is part of the replaced value.
        /// </summary>
        private string updateDataField(string aFileData, string aField, string aValue)
        {
            int index = aFileData.IndexOf(aField) + aField.Length;
            if (index != (aField.Length - 1))
            {
                int count = aFileData.IndexOf("\r", index) - index;
                aFileData = aFileData.Remove(index, count);
                return aFileData.Insert(index, aValue);
            }
            return aFileData.Insert(aFileData.Length, aField + aValue + "\r\n");
        }

        private void btnLoadSettings_Click(object sender, EventArgs e)
        {
            this.clickEffect.PlaySync();
            // Both settings dialogs open in the folder given by txtSettingsFile.
            this.loadSettingsDialog.InitialDirectory = this.txtSettingsFile.Text;
            if (this.loadSettingsDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // Any failure while loading, such as a missing file, a missing label or a bad
                    // number, ends in the same error message.
                    this.LoadSettings(this.loadSettingsDialog.FileName);
                }
                catch
                {
                    MessageBox.Show("Error loading configuration file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            this.clickEffect.PlaySync();
            this.saveSettingsDialog.InitialDirectory = this.txtSettingsFile.Text;
            if (this.saveSettingsDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.SaveSettings(this.saveSettingsDialog.FileName);
            }
        }

        /// <summary>
        /// Releases the device, shows the audio sample length, and then reinitialises the camera.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            DeviceHelper.Release();
            MessageBox.Show("SADA 0:" + this.m_AudioSample.Length);
            this.InitCamera(true);
        }

        private void refreshPreviewPicture_Tick(object sender, EventArgs e)
        {
            // Refreshes the camera image only while processing is running and the device is
            // enabled and connected.
            if (this.btnStartStop.Text.Equals("Pause"))
            {
                // refreshingPreview stays true for the whole refresh call.
                this.refreshingPreview = true;
                if (DeviceHelper.Enabled && DeviceHelper.Connected())
                {
                    RefreshCameraImage();
                }
                this.refreshingPreview = false;
            }
        }

        private void btnStartStop_Click(object sender, EventArgs e)
        {
            // When startWouldHaveBeenDisabled is set, the button loads an image file into the
            // camera-image path instead of starting or pausing processing.
            if (this.startWouldHaveBeenDisabled)
            {
                // open photo and force it 
                if (this.importImageDialog.ShowDialog() == DialogResult.OK)
                {
                    RefreshCameraImage(Image.FromFile(this.importImageDialog.FileName));
                }
            }
            else
            {
                // A null sender marks a call from code, such as btnRecordSave_Click, and skips the
                // click sound.
                if (sender != null)
                {
                    this.clickEffect.PlaySync();
                }
                // When a previously recorded result is on screen, all outputs are reset to zero
                // placeholders and the review selection is cleared before the new run.
                if (this.lblPreviouslyRecorded.Visible)
                {
                    this.StartFlecksThread();
                    this.lblSunflecksValue.ForeColor = Color.FromArgb(0xff, 0xe0, 0xc0);
                    this.lblSunflecksValue.Text = "0.0%";
                    this.lblPARValue.ForeColor = Color.FromArgb(0xff, 0xe0, 0xc0);
                    this.lblPARValue.Text = "0.0";
                    this.lblLeafAngleValue.Text = "0.0°";
                    this.lblLeafAreaValue.Text = "0.0";
                    this.lblGapFractionValue.Text = "0.0000";
                    // The zenith span is split evenly into divisions. From 0 to 60 with 3
                    // divisions, the step is 20, giving the lines "0° - 20°", "20° - 40°" and "40°
                    // - 60°". Each line ends in '\n', which btnRecordSave_Click relies on.
                    double num = this.trkZenithEndingAngle.Value - this.trkZenithStartingAngle.Value;
                    num /= (double)this.trkZenithDivs.Value;
                    this.lblZenithStats.Text = "";
                    this.lblAbsorptionStats.Text = "";
                    this.lblRadiationStats.Text = "";
                    for (int i = 0; i < this.trkZenithDivs.Value; i++)
                    {
                        Label label = this.lblZenithStats;
                        label.Text = label.Text + (num * ((double)i)).ToString("#0") + "° - " + (num * ((double)(i + 1))).ToString("#0") + "°\n";
                        this.lblAbsorptionStats.Text = this.lblAbsorptionStats.Text + "0.00\n";
                        this.lblRadiationStats.Text = this.lblRadiationStats.Text + "0.00\n";
                    }
                    // Azimuth labels always cover a full 360 degrees. With 8 divisions, each range
                    // is 45 degrees wide.
                    double num5 = 360.0 / ((double)this.trkAzimuthDivs.Value);
                    this.lblAzimuthStats.Text = "";
                    this.lblDistributionStats.Text = "";
                    for (int j = 0; j < this.trkAzimuthDivs.Value; j++)
                    {
                        Label label2 = this.lblAzimuthStats;
                        label2.Text = label2.Text + (num5 * ((double)j)).ToString("#0") + "° - " + (num5 * ((double)(j + 1))).ToString("#0") + "°\n";
                        this.lblDistributionStats.Text = this.lblDistributionStats.Text + "0.00\n";
                    }
                    this.lblPreviouslyRecorded.Visible = false;
                    this.SelectedReviewRecord = -1;
                }
                // Toggles the run state: "Pause" becomes "Start" and stops the thread, and
                // otherwise the thread is started and the caption becomes "Pause".
                if (this.btnStartStop.Text.Equals("Pause"))
                {
                    this.btnStartStop.Text = "Start";
                    this.StopFlecksThread();
                }
                else
                {
                    this.StartFlecksThread();
                    Cursor.Current = Cursors.WaitCursor;
                    this.btnStartStop.Text = "Pause";
                    // The saved-file labels are hidden only when the device is connected.
                    if (DeviceHelper.Connected())
                    {
                        this.lblSavedFileTitle.Visible = false;
                        this.lblSavedFile.Visible = false;
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void rbDefault_Click(object sender, EventArgs e)
        {
            this.clickEffect.PlaySync();
        }

        /// <summary>
        /// Visits each subkey under the fixed class key in HKLM. For each one it opens
        /// settings\CommonProperties and settings\PropDefaults for writing and adjusts values
        /// there. A missing key makes the chained OpenSubKey calls throw, and the catch skips that
        /// key.
        /// </summary>
        private void FixRegistry()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}");
            string[] subKeyNames = key.GetSubKeyNames();
            foreach (var name in subKeyNames)
            {
                Microsoft.Win32.RegistryKey key2 = null;
                try
                {
                    key2 = key.OpenSubKey(name).OpenSubKey("settings").OpenSubKey("CommonProperties", true);
                }
                catch (Exception)
                {
                }
                if (key2 != null)
                {
                    try
                    {
                        object obj2 = key2.GetValue("AudioInput");
                        // When the value does not exist, the int cast throws and is caught, so the
                        // value is never created, only corrected.
                        if (((int)obj2) != 5)
                        {
                            key2.SetValue("AudioInput", 5, Microsoft.Win32.RegistryValueKind.DWord);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        object obj3 = key2.GetValue("AudioPath");
                        if (((int)obj3) != 2)
                        {
                            key2.SetValue("AudioPath", 2, Microsoft.Win32.RegistryValueKind.DWord);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    key2.Close();
                }
                try
                {
                    key2 = key.OpenSubKey(name).OpenSubKey("settings").OpenSubKey("PropDefaults", true);
                }
                catch (Exception)
                {
                }
                if (key2 != null)
                {
                    try
                    {
                        object obj4 = key2.GetValue("Volume");
                        if (((int)obj4) != 0x29a)//666
                        {
                            key2.SetValue("Volume", 0x1001, Microsoft.Win32.RegistryValueKind.DWord);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    key2.Close();
                }
            }
            key.Close();
        }

        /// <summary>
        /// Moves from panel 7 to panel 8 and hides both navigation buttons, so panel 8 can only be
        /// left through its Yes and No buttons.
        /// </summary>
        private void btnAdvancedNext_Click(object sender, EventArgs e)
        {
            this.pnlBackground7.Visible = false;
            this.pnlBackground8.Visible = true;
            this.btnAdvancedPrevious.Enabled = true;
            this.btnAdvancedNext.Enabled = false;
            this.btnAdvancedPrevious.Visible = false;
            this.btnAdvancedNext.Visible = false;
        }

        private void btnAdvancedPrevious_Click(object sender, EventArgs e)
        {
            this.pnlBackground6.Visible = false;
            this.pnlBackground7.Visible = true;
            this.btnAdvancedNext.Enabled = true;
            this.btnAdvancedPrevious.Enabled = false;
        }

        private void pnlBackground7_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The No choice returns to panel 7 with navigation restored and Previous disabled.
        /// </summary>
        private void btnWarningNo_Click(object sender, EventArgs e)
        {
            this.btnAdvancedPrevious.Visible = true;
            this.btnAdvancedNext.Visible = true;
            this.pnlBackground8.Visible = false;
            this.pnlBackground7.Visible = true;
            this.btnAdvancedNext.Enabled = true;
            this.btnAdvancedPrevious.Enabled = false;
        }

        /// <summary>
        /// The Yes choice shows panel 6 and restores the navigation buttons. It does not change
        /// which buttons are enabled.
        /// </summary>
        private void btnWarningYes_Click(object sender, EventArgs e)
        {
            this.btnAdvancedPrevious.Visible = true;
            this.btnAdvancedNext.Visible = true;
            this.pnlBackground8.Visible = false;
            this.pnlBackground6.Visible = true;
        }

        private void txtReviewFilter_Click(object sender, EventArgs e)
        {
            // The on-screen keyboard is shown only when the ShowKeyboard setting is on. Focus then
            // moves to the tab control.
            if (CI_110.Properties.Settings.Default.ShowKeyboard)
            {

                Keyboard k = new Keyboard(this, this.txtReviewFilter, "Review Filter Text");
                k.ShowDialog();
                this.tcMain.Focus();
            }
        }

        /// <summary>
        /// Runs on every text change and rewrites the selected record's data file each time,
        /// updating its "Tags:" line through updateDataField. With no record selected (-1), nothing
        /// is written.
        /// </summary>
        private void txtLocationTag_TextChanged(object sender, EventArgs e)
        {
            if (this.SelectedReviewRecord != -1)
            {
                string aFileData = System.IO.File.ReadAllText(this.ReviewRecords[this.SelectedReviewRecord].DataFile);
                aFileData = this.updateDataField(aFileData, "Tags:", this.txtLocationTag.Text);
                System.IO.File.WriteAllText(this.ReviewRecords[this.SelectedReviewRecord].DataFile, aFileData);
            }
        }

        private void txtLocationTag_Click(object sender, EventArgs e)
        {
            if (CI_110.Properties.Settings.Default.ShowKeyboard)
            {
                Keyboard k = new Keyboard(this, this.txtLocationTag, "Tags");
                k.ShowDialog();
                this.tcMain.Focus();
            }
        }

        private void BuildReview()
        {
            this.BuildReview(null);
        }

        /// <summary>
        /// If the output folder path names an existing file, the list is emptied and both selection
        /// and position are reset to -1. Otherwise the folder is created when missing, and every
        /// file in it is passed to BuildRecord, which keeps only matching D.txt files.
        /// </summary>
        private void BuildReview(string aFilter)
        {
            if (System.IO.File.Exists(this.txtOutputFolder.Text))
            {
                this.SelectedReviewRecord = -1;
                this.CurrentReviewPosition = -1;
                this.ReviewRecords = new ReviewRecord[0];
            }
            else
            {
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                if (!System.IO.Directory.Exists(this.txtOutputFolder.Text))
                {
                    System.IO.Directory.CreateDirectory(this.txtOutputFolder.Text);
                }
                foreach (string text in System.IO.Directory.GetFiles(this.txtOutputFolder.Text))
                {
                    ReviewRecord record = this.BuildRecord(text, aFilter);
                    if (record != null)
                    {
                        list.Add(record);
                    }
                }
                this.ReviewRecords = (ReviewRecord[])list.ToArray(typeof(ReviewRecord));
                this.UpdateReviewData();
            }
        }

        /// <summary>
        /// Puts the new record ahead of the existing ones, so the latest save is first in the list.
        /// </summary>
        private void AddRecord(string aFile, string aFilter)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            ReviewRecord record = this.BuildRecord(aFile, aFilter);
            if (record != null)
            {
                list.Add(record);
            }
            list.AddRange(this.ReviewRecords);
            this.ReviewRecords = (ReviewRecord[])list.ToArray(typeof(ReviewRecord));
            this.UpdateReviewData();
        }

        /// <summary>
        /// Returns null for files not ending in "D.txt" and for files that fail the filter. The
        /// filter is a case-insensitive substring search over the whole data file, and a null or
        /// empty filter accepts every file.
        /// </summary>
        private ReviewRecord BuildRecord(string aFile, string aFilter)
        {
            // only process "D" files
            if (aFile.EndsWith("D.txt"))
            {
                string aFileData = System.IO.File.ReadAllText(aFile);
                bool flag = false;
                if ((aFilter != null) && (aFilter.Length > 0))
                {
                    if (aFileData.IndexOf(aFilter, StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
                if (flag)
                {
                    ReviewRecord record = new ReviewRecord();
                    record.DataFile = aFile;
                    // The path is lower-cased before "d.txt" is replaced, so the companion paths
                    // come out in lower case.
                    record.SettingsFile = aFile.ToLower().Replace("d.txt", "s.txt");
                    record.ProcessedImageFile = aFile.ToLower().Replace("d.txt", "P.");
                    record.RawImageFile = aFile.ToLower().Replace("d.txt", "R.");
                    string str2 = "";
                    // Image extensions are tried in the order PNG, TIFF, JPG, BMP. The probe uses
                    // upper-case names, while btnRecordSave_Click writes lower-case extensions. If
                    // no image exists, both paths end with a bare ".".
                    if (System.IO.File.Exists(record.ProcessedImageFile + "PNG"))
                    {
                        str2 = "PNG";
                    }
                    else if (System.IO.File.Exists(record.ProcessedImageFile + "TIFF"))
                    {
                        str2 = "TIFF";
                    }
                    else if (System.IO.File.Exists(record.ProcessedImageFile + "JPG"))
                    {
                        str2 = "JPG";
                    }
                    else if (System.IO.File.Exists(record.ProcessedImageFile + "BMP"))
                    {
                        str2 = "BMP";
                    }
                    record.ProcessedImageFile = record.ProcessedImageFile + str2;
                    record.RawImageFile = record.RawImageFile + str2;
                    // An unparsable timestamp leaves TimeStamp at the value TryParse assigns on
                    // failure, and no exception is thrown.
                    DateTime.TryParse(this.readDataField(aFileData, "Timestamp:", ""), out record.TimeStamp);
                    // Location is written as "longitude, latitude", each with five decimal places.
                    // Both values go through double.Parse, with "0" passed as the third argument.
                    record.Location = double.Parse(this.readDataField(aFileData, "Longitude:", "0")).ToString("#0.00000") + ", " + double.Parse(this.readDataField(aFileData, "Latitude:", "0")).ToString("#0.00000");
                    record.Tags = this.readDataField(aFileData, "Tags:", "");
                    return record;
                }
            }
            return null;
        }
    }
}
