/*
 * Runs the review page of the main form. It pages through the ReviewRecords array four records at
 * a time, draws each visible slot and tracks one selected index and a set of excluded indices. It
 * loads a chosen record's data text, settings text and two images back into the measuring
 * controls, and exports every non-excluded record to KML or sends it to the Recycle Bin.
 * CurrentReviewPosition is the index of the first visible slot and always moves in steps of 4, and
 * SelectedReviewRecord is -1 when nothing is selected. ExcludedReviewRecords holds indices into
 * ReviewRecords and is mirrored in each exclude button's colour, which the click handler reads
 * back, so DrawReviewPanels has to run after any change. The rest are small handlers for the
 * on-screen keyboard, arrow-key tab changes, angle-range resets and a preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using RENTELIO;
using System.Configuration.Install;
using System.Collections;
using System.Linq;

namespace CI_110
{
    public partial class MainForm : Form
    {


        /// <summary>
        /// Paints one of the four review slots for the record at aPosition, or blanks the slot when
        /// aPosition is past the end of ReviewRecords.
        /// </summary>
        private void DrawReviewPanel(int aPosition, Panel aPanel, Label aTimestamp, Label aLocation, Label aTags, Button aButton)
        {
            // Positions at or beyond Length draw as empty slots, so a last page with fewer than
            // four records shows blank panels instead of throwing.
            if (aPosition < ReviewRecords.Length)
            {
                // The selected slot gets the system highlight background. The other slots get a
                // near-white background. In both cases an excluded record's text is dimmed to
                // light gray.
                if (SelectedReviewRecord == aPosition)
                {
                    if (ExcludedReviewRecords.Contains(aPosition))
                    {
                        aPanel.BackColor = SystemColors.Highlight;
                        aTimestamp.ForeColor = Color.LightGray;
                        aLocation.ForeColor = Color.LightGray;
                        aTags.ForeColor = Color.LightGray;
                    }
                    else
                    {
                        aPanel.BackColor = SystemColors.Highlight;
                        aTimestamp.ForeColor = Color.White;
                        aLocation.ForeColor = Color.White;
                        aTags.ForeColor = Color.White;
                    }

                   
                }
              else
                {
                    if (ExcludedReviewRecords.Contains(aPosition))
                    {
                        aPanel.BackColor = Color.FromArgb(251, 251, 251);
                        aTimestamp.ForeColor = Color.LightGray;
                        aLocation.ForeColor = Color.LightGray;
                        aTags.ForeColor = Color.LightGray;
                    }
                    else
                    {
                        aPanel.BackColor = Color.FromArgb(251, 251, 251);
                        aTimestamp.ForeColor = Color.Green;
                        aLocation.ForeColor = Color.Green;
                        aTags.ForeColor = Color.Green;
                    }
                }
                // The button colour is state as well as styling: HandleReviewButtonClick treats
                // Green as "currently included", so this assignment must stay in step with
                // ExcludedReviewRecords.
                if (ExcludedReviewRecords.Contains(aPosition))
                    aButton.ForeColor = Color.DarkGray  ;
                else
                    aButton.ForeColor = Color.Green;  

                // DateTime.MinValue marks a record whose timestamp could not be read. Other values
                // show on a 12-hour clock with the am/pm suffix lowercased, such as "10:05pm".
                if (ReviewRecords[aPosition].TimeStamp == DateTime.MinValue)
                    aTimestamp.Text = "(Data not found)";
                else
                    aTimestamp.Text = ReviewRecords[aPosition].TimeStamp.ToString("yyyy-MM-dd hh:mmtt").ToLower();
                aLocation.Text = ReviewRecords[aPosition].Location;
                aTags.Text = ReviewRecords[aPosition].Tags;
                aButton.Visible = true;

            }
            else
            {
                // An empty slot keeps whatever label colours it had before; only its text is
                // cleared and its exclude button hidden, so that button cannot be clicked for a
                // non-existent index.
                aPanel.BackColor = Color.FromArgb(251, 251, 251);
                aTimestamp.Text = "";
                aLocation.Text = "";
                aTags.Text = "";


                aButton.Visible = false;

            }
        }

        /// <summary>
        /// Refreshes the paging buttons, the selection, the page and record counts and the four
        /// slots after CurrentReviewPosition or ReviewRecords changes.
        /// </summary>
        private void UpdateReviewData()
        {
            
            // With 10 records, positions are 0, 4 and 8. Previous is off only at 0, and Next is
            // off when the position is at least 10 - 4 = 6, which means only on the page starting
            // at 8.
            if (this.CurrentReviewPosition < 4)
                btnReviewPrevious.Enabled = false;
            else
                btnReviewPrevious.Enabled = true;

            if (this.CurrentReviewPosition >= ReviewRecords.Length - 4)
                btnReviewNext.Enabled = false;
            else
                btnReviewNext.Enabled = true;

            //Deselect the selected record if it is not currently being viewed
            if ((this.SelectedReviewRecord < this.CurrentReviewPosition) ||
                (this.SelectedReviewRecord > this.CurrentReviewPosition + 3))
            {
                this.SelectedReviewRecord = -1;
            }

            //Deselect the selected record if it is non-existent
            if (this.SelectedReviewRecord > this.ReviewRecords.Length)
            {
                this.SelectedReviewRecord = -1;
            }

            //Update the current page number and total pages
            int totalPages = (int)Math.Ceiling((double)this.ReviewRecords.Length / 4);
            // Page numbers are 1-based from the first visible index. For example, position 8 gives
            // 8/4 + 1 = 3, and 10 records give Ceiling(10/4) = 3 pages, shown as "3 of 3".
            int currentPage = (this.CurrentReviewPosition / 4) + 1;

            // With no records Ceiling gives 0, so the label would read "1 of 0" without this floor
            // to one page.
            if (totalPages == 0)
                totalPages = 1;

            lblReviewPages.Text = currentPage.ToString() + " of " + totalPages.ToString();
            lblReviewRecords.Text = this.ReviewRecords.Length.ToString();

            // Delete and export act on all non-excluded records, so they are only offered when the
            // list has at least one record.
            btnReviewDelete.Enabled = (this.ReviewRecords.Length != 0);
            btnReviewExport.Enabled = (this.ReviewRecords.Length != 0);

            DrawReviewPanels();  
      
        }
        private void txtDefaultTags_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the trimmed text that follows the first occurrence of aField, up to the next
        /// carriage return, or aDefaultValue when aField does not appear at all.
        /// </summary>
        private string readDataField(string aFileData, string aField, string aDefaultValue)
        {
            if (aFileData.IndexOf(aField) != -1)
            {
                // For the text "Latitude: 45.2\r\n" and the field "Latitude:", the value starts
                // just after the colon, runs up to the "\r" and trims to "45.2". The match is a
                // plain substring search, so the first occurrence anywhere in the text wins.
                int offset = aFileData.IndexOf(aField) + aField.Length;
                int length = aFileData.IndexOf("\r", offset) - offset;

                return aFileData.Substring(offset, length).Trim();
            }
            else
                return aDefaultValue;
            
        }

        /// <summary>
        /// Restores a saved record into the main controls. It reads the data and settings text,
        /// loads both images, sets every setting control and result label, fills the division
        /// statistics and then snapshots the loaded settings.
        /// </summary>
        private void LoadRecord(ReviewRecord aRecord)
        {
            
            Cursor = Cursors.WaitCursor;
            // A missing or unreadable file leaves its text empty, so every readDataField call
            // below falls back to its default instead of stopping the load.
            string dataFileText = "";
            try
            {
                dataFileText = File.ReadAllText(aRecord.DataFile);
            }
            catch (System.Exception e)
            {
            }
            string settingsFile = "";
            try
            {
                settingsFile = File.ReadAllText(aRecord.SettingsFile);
            }
            catch (System.Exception e)
            {
            }



            // The coloured result values and the "previously recorded" label mark that the figures
            // on screen come from a stored record; setupNormal hides the label again.
            lblPreviouslyRecorded.Visible = true;
            lblSunflecksValue.ForeColor = Color.Goldenrod;
            lblPARValue.ForeColor = Color.DarkOrange;

            // The two image loads are independent, so one missing image does not stop the other
            // from loading. Each is copied, so that its file is not held open.
            try
            {
                using (Image lImage = Bitmap.FromFile(aRecord.ProcessedImageFile))
                    m_FilteredImage = new Bitmap(lImage);
            }
            catch (System.Exception e)
            {

            }

            try
            {
                using (Image lImage = Bitmap.FromFile(aRecord.RawImageFile))
                    m_CameraImage = new Bitmap(lImage);
            }
            catch (Exception e)
            {
            }
         
            try
            {

                // refreshSettings stays disabled while the controls are set one by one, and it is
                // only re-enabled after the comparison snapshot further down.
                refreshFilteredImage.Enabled = true;
                refreshSettings.Enabled = false;

                // Each setting comes from the settings file and falls back to the default shown
                // when its label is absent. A value that double.Parse rejects jumps to the catch,
                // so the controls after it in this block keep their previous values.
                trkViewableRange.Value = double.Parse(readDataField(settingsFile, "Viewable Range:", "150"));
                trkAzimuthDivs.Value = double.Parse(readDataField(settingsFile, "Azimuth Divs:", "1"));
                trkAzimuthEndingAngle.Value = double.Parse(readDataField(settingsFile, "Azimuth Ending Angle:", "360"));
                trkAzimuthStartingAngle.Value = double.Parse(readDataField(settingsFile, "Azimuth Starting Angle:", "0"));
                trkZenithDivs.Value = double.Parse(readDataField(settingsFile, "Zenith Divs:", "1"));
                trkZenithEndingAngle.Value = double.Parse(readDataField(settingsFile, "Zenith Ending Angle:", "75"));
                trkZenithStartingAngle.Value = double.Parse(readDataField(settingsFile, "Zenith Starting Angle:", "0"));
                trkThreshold.Value = double.Parse(readDataField(settingsFile, "Threshold:", "50"));
                // The suntrack dates are stored as numbers that may carry a decimal part, so they
                // are parsed as double and truncated toward zero to int.
                suntrackDate1 = (int)double.Parse(readDataField(settingsFile, "Suntrack Date 1:", "3459"));
                suntrackDate2 = (int) double.Parse(readDataField(settingsFile, "Suntrack Date 2:", "3642"));
                trkSunflecksSpan.Value = double.Parse(readDataField(settingsFile, "Sunflecks Span:", "-720"));
                trkSunflecksZero.Value = double.Parse(readDataField(settingsFile, "Sunflecks Zero:", "0.34"));
                trkPARSpan.Value = double.Parse(readDataField(settingsFile, "PAR Span:", "-540"));
                trkPARZero.Value = double.Parse(readDataField(settingsFile, "PAR Zero:", "10.4"));
                // Location and tags come from the data file, not the settings file, so a record
                // with only its settings file present still gets its settings back.
                trkLatitude.Value = double.Parse(readDataField(dataFileText, "Latitude:", "0"));
                trkLongitude.Value = double.Parse(readDataField(dataFileText, "Longitude:", "0"));
                txtLocationTag.Text = readDataField(dataFileText, "Tags:", "");
                // StopFlecksThread is only reached when every parse above succeeded, because it
                // sits inside the same try block.
                StopFlecksThread();

                // The result labels take the stored text unparsed, units included, so a value such
                // as a percentage appears exactly as it was saved.
                lblPARValue.Text = readDataField(dataFileText, "PAR:", "0");
                lblSunflecksValue.Text = readDataField(dataFileText, "Sunflecks:", "0.0%");
                lblGPSSatellitesValue.Text = readDataField(dataFileText, "GPS Lock:", "No");
                lblLeafAreaValue.Text = readDataField(dataFileText, "Leaf Area Index:", "0.0");
                lblLeafAngleValue.Text = readDataField(dataFileText, "Mean Leaf Angle:", "0.0°");
                lblGapFractionValue.Text = readDataField(dataFileText, "Transmission coefficient for defuse penetration:", "0.0");
             }
            catch (System.Exception e)
            {
                
            }
            try
            {
                lblZenithStats.Text = "";
                lblAbsorptionStats.Text = "";
                lblRadiationStats.Text = "";

                // When "Zenith Divisions" is absent, offset is -1 and IndexOf with that start
                // index throws. The catch then leaves the three zenith labels empty.
                int offset = dataFileText.IndexOf("Zenith Divisions");
                // The table starts on the line after the heading (+2 skips "\r\n") and ends at the
                // first blank line. Without a blank line, end is -1 and Substring throws.
                int start = dataFileText.IndexOf("\r\n", offset) + 2;
                int end = dataFileText.IndexOf("\r\n\r\n", start);

                String s = dataFileText.Substring(start, end - start);

                // Splitting on '\r' alone leaves a leading '\n' on every line after the first. The
                // Trim calls below remove it.
                String[] lines = s.Split('\r');

                foreach (String delimetedLine in lines)
                {
                    String[] line = delimetedLine.Split(',');
                    // Each table row needs three comma-separated columns; a shorter row throws,
                    // and rows already appended stay in the labels.
                    lblZenithStats.Text += line[0].Trim() + "\r\n";
                    lblAbsorptionStats.Text += line[1].Trim() + "\r\n";
                    lblRadiationStats.Text += line[2].Trim() + "\r\n";
                }
                
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }
            try
            {
                lblAzimuthStats.Text = "";
                lblDistributionStats.Text = "";

                // The azimuth table is parsed like the zenith one but with two columns, and it may
                // run to the end of the file because it can be the last section.
                int offset = dataFileText.IndexOf("Azimuth Divisions");
                int start = dataFileText.IndexOf("\r\n", offset) + 2;
                int end = dataFileText.IndexOf("\r\n\r\n", start);

                String s;

                // Without a trailing blank line the rest of the file is taken, so a data file that
                // ends right after the azimuth table still fills both labels.
                if (end != -1)
                {
                    s = dataFileText.Substring(start, end - start);
                }
                else
                {
                    s = dataFileText.Substring(start);
                }

                String[] lines = s.Split('\r');

                foreach (String delimetedLine in lines)
                {
                    String[] line = delimetedLine.Split(',');

                    // Rows with fewer than two columns, such as a trailing empty line, are skipped
                    // instead of throwing.
                    if (line.Length > 1)
                    {
                        lblAzimuthStats.Text += line[0].Trim() + "\r\n";
                        lblDistributionStats.Text += line[1].Trim() + "\r\n";
                    }

                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }


            //reset compare settings
            lastSunflecksZero = trkSunflecksZero.Value;
            // The snapshot reads the controls after loading, so if parsing stopped early it
            // records whatever values those controls kept.
            lastSunflecksSpan = trkSunflecksSpan.Value;
            lastPARZero = trkPARZero.Value;
            lastPARSpan = trkPARSpan.Value;
            lastThreshold = trkThreshold.Value;
            lastViewableRange = trkViewableRange.Value;
            lastZenithDivisions = trkZenithDivs.Value;
            lastZenithStartingAngle = trkZenithStartingAngle.Value;
            lastZenithEndingAngle = trkZenithEndingAngle.Value;
            lastAzimuthDivisions = trkAzimuthDivs.Value;
            lastAzimuthStartingAngle = trkAzimuthStartingAngle.Value;
            lastAzimuthEndingAngle = trkAzimuthEndingAngle.Value;
            last1stSuntrackDate = suntrackDate1;
            last2ndSuntrackDate = suntrackDate2;
            lastLatitude = trkLatitude.Value;
            lastLongitude = trkLongitude.Value;

            // Saving is enabled once a record has been loaded, even if parts of it fell back to
            // defaults.
            refreshSettings.Enabled = true;
            btnRecordSave.Enabled = true;

            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Toggles whether record index aRecord is excluded, using the button's current colour as
        /// the record of its state, then repaints the slots.
        /// </summary>
        private void HandleReviewButtonClick(Button aButton, int aRecord)
        {
            clickEffect.PlaySync();
            Application.DoEvents();
            // DrawReviewPanel paints the button Green only for records that are not excluded, so a
            // non-Green button means the index is in the list and should be removed.
            if (aButton.ForeColor != Color.Green)
            {
                //Include this record
               ArrayList aryExcludedRecords = new ArrayList(ExcludedReviewRecords);
               // ArrayList.Remove compares boxed ints by value and removes the first match, so an
               // index that appears once is dropped entirely.
               aryExcludedRecords.Remove(aRecord);
                ExcludedReviewRecords = (int[])aryExcludedRecords.ToArray(typeof(int));

            }
            else
            {
                //Exclude this record
               
                ArrayList aryExcludedRecords = new ArrayList(ExcludedReviewRecords);
                // The index is added only when the button is Green, which means it is not yet
                // excluded, so duplicates do not build up through this path.
                aryExcludedRecords.Add(aRecord);
                ExcludedReviewRecords = (int[])aryExcludedRecords.ToArray(typeof(int));
            }
            // Repainting updates the button colour, which is what the next click on this button
            // reads.
            DrawReviewPanels();
		}
        /// <summary>
        /// Moves forward one page of four. The guard allows position == Length, but
        /// UpdateReviewData disables this button before that case is reached from a full last page.
        /// </summary>
        private void btnReviewNext_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            int position = this.CurrentReviewPosition +4;
            // For example, with 10 records, moving from 4 to 8 is allowed because 8 <= 10, and the
            // page starting at 8 shows records 8 and 9 plus two empty slots.
            if (position <= this.ReviewRecords.Length)
            {
				this.CurrentReviewPosition = position;
				UpdateReviewData ();
            }
            
        }

        /// <summary>
        /// Moves back one page of four; positions are always multiples of 4, so a result below zero
        /// only happens on the first page.
        /// </summary>
        private void btnReviewPrevious_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();

            int position = this.CurrentReviewPosition - 4;
            if (position >= 0)
            {
				this.CurrentReviewPosition = position;
				UpdateReviewData ();
            }
        }

		#region Panel Events

		private void panel2_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Clicking slot 1 toggles its selection. Selecting a slot that holds a record also loads
		/// that record and switches to tab index 1.
		/// </summary>
		private void pnlReview1_Click(object sender, EventArgs e)
		{
			clickEffect.PlaySync();
			Application.DoEvents();
			// A second click on the already selected slot clears the selection instead of
			// reloading the record.
			if (this.SelectedReviewRecord != this.CurrentReviewPosition)
			{
				this.SelectedReviewRecord = this.CurrentReviewPosition;

				// An empty slot on a short last page can still become SelectedReviewRecord, but
				// nothing is loaded, and DrawReviewPanel does not highlight positions past the
				// end.
				if (this.ReviewRecords.Length > this.SelectedReviewRecord)
				{
					LoadRecord (this.ReviewRecords [this.SelectedReviewRecord]);
					// soundEffects is turned off only while the tab changes and is turned back on
					// straight after.
					soundEffects = false;
					tcMain.SelectedIndex = 1;
					soundEffects = true;
				}
            }
            else
            {
                this.SelectedReviewRecord = -1;
            }
            DrawReviewPanels();
        }

        /// <summary>
        /// Hides the "previously recorded" marker and records in startWouldHaveBeenDisabled whether
        /// the device was unavailable. When it is unavailable, refreshFlecksTimer is also stopped.
        /// </summary>
        private void setupNormal()
        {
            lblPreviouslyRecorded.Visible = false;
            if (DeviceHelper.Connected() && DeviceHelper.Enabled)
            {
                startWouldHaveBeenDisabled = false;
            }
            else
            {
                refreshFlecksTimer.Enabled = false;
                startWouldHaveBeenDisabled = true;
            }
        }

        private void setupEdit()
        {

        }

        /// <summary>
        /// Same toggle-select-and-load behaviour as slot 1, for the second visible slot
        /// (CurrentReviewPosition + 1).
        /// </summary>
        private void lblReviewTags2_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            Application.DoEvents();
            if (this.SelectedReviewRecord != this.CurrentReviewPosition + 1)
            {
                this.SelectedReviewRecord = this.CurrentReviewPosition + 1;

                if (this.ReviewRecords.Length > this.SelectedReviewRecord)
                {
					LoadRecord(this.ReviewRecords[this.SelectedReviewRecord]);
                    soundEffects = false;
					tcMain.SelectedIndex = 1;
                    soundEffects = true;
                }
            }
            else
            {
                this.SelectedReviewRecord = -1;
            }
            DrawReviewPanels();
        }

        /// <summary>
        /// Same toggle-select-and-load behaviour as slot 1, for the third visible slot
        /// (CurrentReviewPosition + 2).
        /// </summary>
        private void lblReviewTags3_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            Application.DoEvents();
            if (this.SelectedReviewRecord != this.CurrentReviewPosition + 2)
            {
                this.SelectedReviewRecord = this.CurrentReviewPosition + 2;

                if (this.ReviewRecords.Length > this.SelectedReviewRecord)
                {
					LoadRecord(this.ReviewRecords[this.SelectedReviewRecord]);
                    soundEffects = false;
					tcMain.SelectedIndex = 1;
                    soundEffects = true;
                }
            }
            else
            {
                this.SelectedReviewRecord = -1;
            }
            DrawReviewPanels();
        }

        /// <summary>
        /// Same toggle-select-and-load behaviour as slot 1, for the fourth visible slot
        /// (CurrentReviewPosition + 3).
        /// </summary>
        private void lblReviewTags4_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            Application.DoEvents();
            if (this.SelectedReviewRecord != this.CurrentReviewPosition + 3)
            {
                this.SelectedReviewRecord = this.CurrentReviewPosition + 3;

                if (this.ReviewRecords.Length > this.SelectedReviewRecord)
                {
					LoadRecord(this.ReviewRecords[this.SelectedReviewRecord]);
                    soundEffects = false;
					tcMain.SelectedIndex = 1;
                    soundEffects = true;

                }
            }
            else
            {
                this.SelectedReviewRecord = -1;
            }
            DrawReviewPanels();
        }
       

        /// <summary>
        /// The four slots always show indices CurrentReviewPosition through CurrentReviewPosition +
        /// 3, which is why paging moves in steps of 4.
        /// </summary>
        private void DrawReviewPanels()
        {
            DrawReviewPanel(this.CurrentReviewPosition, pnlReview1, lblReviewTimestamp1, lblReviewLocation1, lblReviewTags1, btnReviewExclude1);
            DrawReviewPanel(this.CurrentReviewPosition + 1, pnlReview2, lblReviewTimestamp2, lblReviewLocation2, lblReviewTags2, btnReviewExclude2);
            DrawReviewPanel(this.CurrentReviewPosition + 2, pnlReview3, lblReviewTimestamp3, lblReviewLocation3, lblReviewTags3, btnReviewExclude3);
            DrawReviewPanel(this.CurrentReviewPosition + 3, pnlReview4, lblReviewTimestamp4, lblReviewLocation4, lblReviewTags4, btnReviewExclude4);
        }

        /// <summary>
        /// Each exclude button passes the absolute record index of its slot, so the exclusion list
        /// stays valid when the user pages away and back.
        /// </summary>
        private void btnReviewExclude1_Click(object sender, EventArgs e)
        {
            HandleReviewButtonClick(btnReviewExclude1, this.CurrentReviewPosition);
        }
        private void btnReviewExclude2_Click(object sender, EventArgs e)
        {
            HandleReviewButtonClick(btnReviewExclude2, this.CurrentReviewPosition + 1);
        }

        private void btnReviewExclude3_Click(object sender, EventArgs e)
        {
            HandleReviewButtonClick(btnReviewExclude3, this.CurrentReviewPosition + 2);
        }

        private void btnReviewExclude4_Click(object sender, EventArgs e)
        {
            HandleReviewButtonClick(btnReviewExclude4, this.CurrentReviewPosition + 3);
        }
		#endregion

        /// <summary>
        /// Rebuilds the review list from the filter box text.
        /// </summary>
        private void btnReviewFilter_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
			BuildReview(txtReviewFilter.Text);
        }

        /// <summary>
        /// Clears the filter box and rebuilds the list through the parameterless BuildReview.
        /// </summary>
        private void btnReviewReset_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            txtReviewFilter.Text = "";
			BuildReview();
        }

        /// <summary>
        /// Returns the folder that holds the executing assembly; the KML template files are looked
        /// up beneath it.
        /// </summary>
        private string getProgramPath()
        {


            // CodeBase is a file URI, so it is converted to a local path before the parent
            // directory is taken.
            string appBase = new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath;
            return System.IO.Directory.GetParent(appBase).FullName;
        }

        /// <summary>
        /// Exports every non-excluded record to a KML file: one placemark per record, followed by a
        /// tour with one fly-to step per record, in index order.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            // A default file name is only supplied the first time; after that the dialog keeps the
            // last name chosen.
            if (exportDataDialog.FileName.Length == 0)
                exportDataDialog.FileName = "Untitled CI-110 Tour and Placemarks.kml";

            exportDataDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);  
			if (exportDataDialog.ShowDialog(this) == DialogResult.OK)
			{
                Cursor = Cursors.WaitCursor;
				// The output file is created before the templates are read, so a failure below has
				// to close and delete it.
				StreamWriter sw = File.CreateText(exportDataDialog.FileName);
                int records = 0;
                try
                {
                    string path = getProgramPath();
					// All eight template pieces are read from the KML subfolder next to the
					// program; if any one is missing, the catch removes the partial output.
					string header = File.ReadAllText(path + "\\KML\\KML_Header.txt");
					string kmlPlacemarkHeader = File.ReadAllText(path + "\\KML\\KML_Placemark_Header.txt");
					string kmlPlacemarkDescription = File.ReadAllText(path + "\\KML\\KML_Placemark_Description_DataAndPhotos.html");
					string kmlPlacemarkFooter = File.ReadAllText(path + "\\KML\\KML_Placemark_Footer.txt");
					string footer = File.ReadAllText(path + "\\KML\\KML_Footer.txt");
					string kmlTourHeader = File.ReadAllText(path + "\\KML\\KML_Tour_Header.txt");
					string kmlTourFlyTo = File.ReadAllText(path + "\\KML\\KML_Tour_FlyTo.txt");
                    string kmlTourFooter = File.ReadAllText(path + "\\KML\\KML_Tour_Footer.txt");
					sw.Write(header);     

					//Write Placemarks
					for (int x = 0; x < this.ReviewRecords.Length; x++)
					{
						ReviewRecord record = this.ReviewRecords[x];
						// The index x is checked against the exclusion list, so the exported
						// records match the ones shown as included.
						if (!ExcludedReviewRecords.Contains(x))
						{
							// Each placemark is built from three templates, and UpdateKMLTemplate
							// re-reads the record's data and settings files on every call, so a
							// record's files are read four times in one export.
							sw.Write (UpdateKMLTemplate (kmlPlacemarkHeader, record));
							sw.Write (UpdateKMLTemplate (kmlPlacemarkDescription, record));
							sw.Write (UpdateKMLTemplate (kmlPlacemarkFooter, record));
							records++;
						}
					}
                    //Write Tour

                    sw.Write (kmlTourHeader);

					// The tour pass uses the same exclusion test, so its fly-to steps match the
					// placemarks one for one.
					for (int x = 0; x < this.ReviewRecords.Length; x++)
					{
						ReviewRecord record = this.ReviewRecords[x];         
						if (!ExcludedReviewRecords.Contains(x))
						{
							sw.Write(UpdateKMLTemplate(kmlTourFlyTo, record));
						}
					}
                    sw.Write(kmlTourFooter);
                    sw.Write(footer);
                }
                catch (Exception ex)
                {
                    // A failed read leaves no partial file behind.
                    sw.Close();
                    File.Delete(exportDataDialog.FileName);
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, ex.Message, "Error exporting KML file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
				// records counts the placemarks written, which equals the number of non-excluded
				// records.
				sw.Close();
				sw.Dispose();
				Cursor = Cursors.Default;
				if (MessageBox.Show(this, records.ToString() + " records were exported.  Would you like to open this file now?", "Export complete", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					try
					{
						// The file is opened through the shell's file association, not a named
						// program.
						Process.Start(new ProcessStartInfo(exportDataDialog.FileName));
					}
					catch (Exception ex)
					{
						// The missing-association case is recognised from the exception message
						// text, and all other failures show their own message.
						if (ex.Message.Contains("No application is associated"))
							MessageBox.Show(this, "No program is associated in Windows with KML files.  Install Google Earth (or another KML compatible application) then try again.", "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show(this, ex.Message, "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			Cursor = Cursors.Default;
            

        }

        /// <summary>
        /// Replaces every occurrence of aField in aFileData with aValue. When aField is absent, the
        /// text is returned unchanged.
        /// </summary>
        private string updateTemplateData(string aFileData, string aField, string aValue)
        {
            int fieldIndex = aFileData.IndexOf(aField);
            if (fieldIndex != -1)
            {
                return (aFileData.Replace(aField, aValue));
            }
            else
            {
                return aFileData;
            }
        }
        /// <summary>
        /// Fills a KML or HTML template for one record by swapping %NAME% placeholders for values
        /// read from the record's data file, plus links to its two images.
        /// </summary>
        private string UpdateKMLTemplate(string aHTML, ReviewRecord aRecord)
        {
            string htmlString = aHTML;
            // These reads are not guarded here, so a missing data or settings file throws to the
            // export handler, which deletes the partial output.
            string dataFile = File.ReadAllText(aRecord.DataFile);
            string settingsFile = File.ReadAllText(aRecord.SettingsFile);

            //file name minus the "D.text"
            string uniqueID = Path.GetFileName(aRecord.DataFile).ToLower().Replace("d.txt", "");

            // The ID is the lowercased data file name with "d.txt" removed, so "site12d.txt" gives
            // "site12". That ID also stands in for a missing timestamp.
            htmlString = updateTemplateData(htmlString, "%TIMESTAMP%", readDataField(dataFile, "Timestamp:", uniqueID));
            htmlString = updateTemplateData(htmlString, "%UNIQUE_ID%", uniqueID);
            // Image paths become URIs so the template can link to the local image files.
            htmlString = updateTemplateData(htmlString, "%PROCESSED_IMAGE%", new Uri(aRecord.ProcessedImageFile).ToString());
            htmlString = updateTemplateData(htmlString, "%RAW_IMAGE%", new Uri(aRecord.RawImageFile).ToString());
			htmlString = updateTemplateData(htmlString, "%PAR%", readDataField(dataFile, "PAR:", "0"));
			htmlString = updateTemplateData(htmlString, "%SUNFLECKS%", readDataField(dataFile, "Sunflecks:", "0.0%"));
			htmlString = updateTemplateData(htmlString, "%LEAF_AREA_INDEX%", readDataField(dataFile, "Leaf Area Index:", "0.0"));
			htmlString = updateTemplateData(htmlString, "%MEAN_LEAF_ANGLE%", readDataField(dataFile, "Mean Leaf Angle:", "0.0°"));
			htmlString = updateTemplateData(htmlString, "%TRANSMISSION_COEFFICIENT_FOR_DEFUSE_PENETRATION%", readDataField(dataFile, "Transmission coefficient for defuse penetration:", "0.0"));
			htmlString = updateTemplateData(htmlString, "%LATITUDE%", readDataField(dataFile, "Latitude:", "0"));
			htmlString = updateTemplateData(htmlString, "%LONGITUDE%", readDataField(dataFile, "Longitude:", "0"));
			htmlString = updateTemplateData(htmlString, "%ALTITUDE%", readDataField(dataFile, "Altitude:", "0"));
            // double.Parse throws on a malformed value, which also ends this record's export
            // through the caller's catch.
            double aziStartAngle = double.Parse(readDataField(settingsFile, "Azimuth Divs:", "1"));
            double aziEndAngle = double.Parse(readDataField(settingsFile, "Zenith Divs:", "1"));


            
            //Zenith
            try
            {
                string m = "";
                string m2 = "";
                string m3 = "";

                // This is the same zenith table parse as LoadRecord, but rows are joined with
                // "</br>" for HTML instead of line breaks. Any parse failure leaves these
                // placeholders unreplaced.
                int offset = dataFile.IndexOf("Zenith Divisions");
                int start = dataFile.IndexOf("\r\n", offset) + 2;
                int end = dataFile.IndexOf("\r\n\r\n", start);

                String s = dataFile.Substring(start, end - start);

                String[] lines = s.Split('\r');

                foreach (String delimetedLine in lines)
                {
                    String[] line = delimetedLine.Split(',');
                    m += line[0].Trim() + "</br>";
                    m2 += line[1].Trim() + "</br>";
                    m3 += line[2].Trim() + "</br>";
                }
                htmlString = updateTemplateData(htmlString, "%ZENITH_DIVISION_STATS%", m);
                htmlString = updateTemplateData(htmlString, "%EXTINCTION_STATS%", m2);
                htmlString = updateTemplateData(htmlString, "%TRANSMISSION_STATS%", m3);

			}
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }

			//Azmiuth
			try
			{
                string m = "";
                string m2 = "";

                int offset = dataFile.IndexOf("Azimuth Divisions");
                int start = dataFile.IndexOf("\r\n", offset) + 2;
                int end = dataFile.IndexOf("\r\n\r\n", start);

                String s;

                // The azimuth table may be the last section of the file, so without a blank line
                // after it the rest of the text is used.
                if (end != -1)
                {
                    s = dataFile.Substring(start, end - start);
                }
                else
                {
                    s = dataFile.Substring(start);
                }

                String[] lines = s.Split('\r');

                foreach (String delimetedLine in lines)
                {
                    String[] line = delimetedLine.Split(',');

                    // Rows with fewer than two columns are skipped, so a trailing empty line adds
                    // nothing.
                    if (line.Length > 1)
                    {
                        m += line[0].Trim() + "</br>";
                        m2 += line[1].Trim() + "</br>";
                    }

                }
                htmlString = updateTemplateData(htmlString, "%AZIMUTH_DIVISION_STATS%", m);
                htmlString = updateTemplateData(htmlString, "%LEAF_DISTRIBUTION%", m2);
			}
			catch (Exception ex)
			{
				Console.Write(ex.ToString());
			}

			return htmlString;
		
		}

        /// <summary>
        /// Asks for confirmation, sends every file of each non-excluded record to the Recycle Bin
        /// and then rebuilds the list.
        /// </summary>
        private void btnReviewDelete_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            // The count shown is the record-count label, set by UpdateReviewData to
            // ReviewRecords.Length, minus the number of excluded indices.
            int recordCount = int.Parse(lblReviewRecords.Text) - this.ExcludedReviewRecords.Length;
            if (MessageBox.Show(this,"Are you sure you want to delete these " + recordCount.ToString() + " records?", "Please Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
            {
                bool deleted = true;
                for (int x = 0; x < this.ReviewRecords.Length; x++)
                {
                    ReviewRecord record = this.ReviewRecords[x];
                    if (!ExcludedReviewRecords.Contains(x))
                    {
                        // The non-short-circuit &= runs every DeleteFile call even after a
                        // failure, so one locked file does not stop the others from being removed.
                        deleted &= DeleteFile(record.DataFile);
                        deleted &= DeleteFile(record.ProcessedImageFile);
                        deleted &= DeleteFile(record.SettingsFile);
                        deleted &= DeleteFile(record.RawImageFile);

                    }
                    
                }
				// Exclusions are indices into the old list, so they are cleared before BuildReview
				// replaces ReviewRecords.
				this.ExcludedReviewRecords = new int[] {};
				BuildReview();
				if (deleted)
					MessageBox.Show(this, recordCount.ToString() + " records were deleted.  These records can be recovered from the Recycle Bin until it has been emptied.", "Records Deleted", MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show(this, "Some of these records could not be deleted.", "Records Not Deleted", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

		/// <summary>
		/// Deletes a file to the recycle bin using an unmanaged Windows API call
		/// </summary>
		/// <param name="aPath"></param>
		/// <returns>Whether the file was deleted</returns>
        private bool DeleteFile(string aPath)
        {
            Win32.SHFILEOPSTRUCT fos = new Win32.SHFILEOPSTRUCT();
            fos.wFunc = (uint) Win32.FileFuncFlags.FO_DELETE;
            fos.fFlags = (ushort) (Win32.FILEOP_FLAGS.FOF_ALLOWUNDO | Win32.FILEOP_FLAGS.FOF_NOCONFIRMATION);
            // The shell file operation reads pFrom as a list of names that ends with a double
            // null, so two nulls terminate a single path.
            fos.pFrom = aPath + '\0' + '\0';

            // The delete counts as successful only when the call returns 0 and no part of the
            // operation was cancelled.
            return Win32.SHFileOperation( ref fos) == 0 && !fos.fAnyOperationsAborted;
        }

		private void pnlBackground2_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Opens the on-screen keyboard for the location tags box when the ShowKeyboard setting is
		/// on.
		/// </summary>
		private void txtLocationTag_Click_1(object sender, EventArgs e)
		{
			if (CI_110.Properties.Settings.Default.ShowKeyboard)
			{
				Keyboard keyboardForm = new Keyboard (this, txtLocationTag, "Location Tags");
				keyboardForm.ShowDialog ();
				// Focus goes back to the tab control after the modal keyboard closes, so its KeyUp
				// handler keeps receiving the arrow keys.
				tcMain.Focus ();
			}
		}
        
		/// <summary>
		/// Opens the on-screen keyboard for the settings file box when the ShowKeyboard setting is
		/// on.
		/// </summary>
		private void txtSettingsFile_Click(object sender, EventArgs e)
		{
			if (CI_110.Properties.Settings.Default.ShowKeyboard)
			{
				Keyboard keyboardForm = new Keyboard (this, txtSettingsFile, "Settings File");
				keyboardForm.ShowDialog ();
				tcMain.Focus ();
			}
		}

		/// <summary>
		/// Opens the on-screen keyboard for the output folder box when the ShowKeyboard setting is
		/// on.
		/// </summary>
		private void txtOutputFolder_Click(object sender, EventArgs e)
		{
			if (CI_110.Properties.Settings.Default.ShowKeyboard)
			{
				Keyboard keyboardForm = new Keyboard (this, txtOutputFolder, "Output Folder");
				keyboardForm.ShowDialog ();
				tcMain.Focus ();
			}
		}
            
        private void tcMain_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        private void tcMain_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Left and Right arrows move one tab back or forward. Both ends stop rather than wrap,
        /// because of the bounds checks.
        /// </summary>
        private void tcMain_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Left)
                {
                    try
                    {
                        if (tcMain.SelectedIndex > 0)
                            tcMain.SelectedIndex -= 1;
                    }
                    catch
                    { }
                }
                else if (e.KeyCode == Keys.Right)
                {
                    try
                    {
                        if (tcMain.SelectedIndex < tcMain.TabCount - 1)
                            tcMain.SelectedIndex += 1;
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
            }
           
        }

        /// <summary>
        /// Asks for confirmation first; the click sound and close only happen after Yes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure you want to close this application?","CI-110 Plant Canopy Imager", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                clickEffect.PlaySync ();
                Application.DoEvents ();
                Close ();
            }
        }

        /// <summary>
        /// Widens the azimuth selection back to its full range: the most divisions, the lowest
        /// start angle and the highest end angle. It then redraws the selection and updates the
        /// settings.
        /// </summary>
        private void btnResetAzimuth_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            this.trkAzimuthDivs.Value = (double)this.trkAzimuthDivs.Maximum;
            this.trkAzimuthStartingAngle.Value = (double)this.trkAzimuthStartingAngle.Minimum;
            this.trkAzimuthEndingAngle.Value = (double)this.trkAzimuthEndingAngle.Maximum;
            DrawAzimuthSelection();
			UpdateSettings(500);
		}

        /// <summary>
        /// Widens the zenith selection back to its full range in the same way as the azimuth reset.
        /// </summary>
        private void btnResetZenith_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            this.trkZenithDivs.Value = (double)this.trkZenithDivs.Maximum;
            this.trkZenithStartingAngle.Value = (double)this.trkZenithStartingAngle.Minimum;
            this.trkZenithEndingAngle.Value = (double)this.trkZenithEndingAngle.Maximum;
            DrawZenithSelection();
			UpdateSettings(500);
		}

		/// <summary>
		/// Opens the on-screen keyboard for the output filename prefix when the ShowKeyboard
		/// setting is on.
		/// </summary>
		private void txtFilenamePrefix_Click(object sender, EventArgs e)
        {
            if (CI_110.Properties.Settings.Default.ShowKeyboard)
            {
                Keyboard keyboardForm = new Keyboard(this, txtFilenamePrefix, "Output Filename Prefix");
                keyboardForm.ShowDialog();
                tcMain.Focus();
            }
        }

        /// <summary>
        /// Runs one preview pass at once by calling the filtered-image timer handler directly. The
        /// button is disabled until that synchronous call returns, so repeated clicks cannot stack
        /// up.
        /// </summary>
        private void btnPreviewAzimuth_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            btnPreviewAzimuth.Enabled = false;
            // Letting pending messages run first makes the disabled button repaint before the
            // preview work starts.
            Application.DoEvents();
            this.MeasurePreview = true;
            // The handler is called with null sender and args, so it must not depend on either of
            // them.
            refreshFilteredImage_Tick(null, null);
            btnPreviewAzimuth.Enabled = true;
            
        }
    }
}
