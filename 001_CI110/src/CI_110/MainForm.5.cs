/*
 * Handles the main form's preview, reset, exit, drag-and-drop, contrast and GPS-globe events. The
 * GPS button saves the current measurement as a record and then builds and opens a KML file. A
 * record is written as two images and two text files that share one base name. The second globe
 * button exports every review record not listed in ExcludedReviewRecords. Both exports fill
 * template files from the program's KML folder through UpdateKMLTemplate, then open the result
 * with whatever application Windows associates with .kml files. picGPSEnabled gates the
 * save-and-map button, and btnRecordSave_EnabledChanged keeps it in step with the save button
 * while the GPS lock label reads Yes.
 */
using RENTELIO;
using CI_110.Properties;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
namespace CI_110
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Runs one preview refresh on demand, synchronously on the UI thread. The button is
		/// disabled first, and DoEvents lets the disabled state repaint before the possibly slow
		/// refresh starts. MeasurePreview is set before the tick handler is called directly with
		/// null arguments, and the button is re-enabled only after the handler returns.
		/// </summary>
		private void btnPreviewZenith_Click(object sender, EventArgs e)
		{
			this.clickEffect.PlaySync();
			this.btnPreviewZenith.Enabled = false;
			Application.DoEvents();
			this.MeasurePreview = true;
			this.refreshFilteredImage_Tick(null, null);
			this.btnPreviewZenith.Enabled = true;
		}

		/// <summary>
		/// Uses the same disable, DoEvents, MeasurePreview and direct-tick sequence as
		/// btnPreviewZenith_Click, but on this form's other preview button.
		/// </summary>
		private void btnPreviewImage_Click(object sender, EventArgs e)
		{
			this.clickEffect.PlaySync();
			this.btnPreviewImage.Enabled = false;
			Application.DoEvents();
			this.MeasurePreview = true;
			this.refreshFilteredImage_Tick(null, null);
			this.btnPreviewImage.Enabled = true;
		}

		private void trkThreshold_Move(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The threshold becomes half of Maximum minus Minimum, which is the midpoint only when
		/// Minimum is 0; for example, 0 and 255 give 127.5. The viewable range returns to 150, and
		/// UpdateSettings is called after both values are set.
		/// </summary>
		private void btnResetImage_Click(object sender, EventArgs e)
		{
			this.clickEffect.PlaySync();
			this.trkThreshold.Value = (this.trkThreshold.Maximum - this.trkThreshold.Minimum) / 2.0;
			this.trkViewableRange.Value = 150.0;
			this.UpdateSettings(500);
		}

		/// <summary>
		/// Only a Yes answer does anything: the flecks thread is stopped before the form closes,
		/// and the click sound finishes playing before Close runs.
		/// </summary>
		private void btnExit_Click_1(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show(this, "Are you sure you want to close this application?", "CI-110 Plant Canopy Imager", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (dialogResult == DialogResult.Yes)
			{
				this.StopFlecksThread();
				this.clickEffect.PlaySync();
				Application.DoEvents();
				base.Close();
			}
		}

		private void pnlBackground1_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = true;
		}

		private void pnlBackground1_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		private void picRecordImage_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Only the first path of a file drop is loaded. Any failure, whether in Image.FromFile or
		/// in RefreshCameraImage, shows the same generic import error, and the drop is otherwise
		/// ignored.
		/// </summary>
		private void picRecordImage_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				try
				{
					this.RefreshCameraImage(Image.FromFile(((string[])e.Data.GetData(DataFormats.FileDrop))[0]));
				}
				catch (Exception)
				{
					MessageBox.Show("Error importing camera image.", "CI-110 Plant Canopy Imager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// Mirrors the picture-box drop handler, so an image dropped on the background panel loads
		/// the same way.
		/// </summary>
		private void pnlBackground1_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				try
				{
					this.RefreshCameraImage(Image.FromFile(((string[])e.Data.GetData(DataFormats.FileDrop))[0]));
				}
				catch (Exception)
				{
					MessageBox.Show("Error importing camera image.", "CI-110 Plant Canopy Imager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// Without GPS lock this only shows a warning and returns before the click sound, the save
		/// or the export.
		/// </summary>
		private void picGPS_Click(object sender, EventArgs e)
		{
			if (!this.picGPSEnabled)
			{
				MessageBox.Show("GPS Lock is required for this mapping feature.\n\nUse the GPS Lock indicator on this tab to determine when this feature is available.  Verify your GPS device is Connected by clicking on the Location tab.", "GPS Lock Required!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			this.clickEffect.PlaySync();
			Cursor.Current = Cursors.WaitCursor;
			// A start/stop button reading "Pause" means a run is active. It is toggled off and the
			// preview refreshed before saving, then toggled back on further down whether or not
			// the folder check passed.
			bool flag = this.btnStartStop.Text.Equals("Pause", StringComparison.InvariantCultureIgnoreCase);
			if (flag)
			{
				this.btnStartStop_Click(null, null);
				this.btnPreviewRefresh_Click(null, null);
			}
			if (this.verifyOutputFolder())
			{
				// The base name is a 12-digit yyMMddHHmmss stamp, optionally prefixed as
				// "prefix_", inside the output folder. A backslash is added only if the folder
				// lacks one, so the folder "C:\out" with prefix "A" gives "C:\out\A_" followed by
				// the stamp.
				string text = DateTime.Now.ToString("yyMMddHHmmss");
				this.lblSavedFile.Text = text;
				if (this.txtFilenamePrefix.Text.Length > 0)
				{
					text = this.txtFilenamePrefix.Text + "_" + text;
				}
				if (this.txtOutputFolder.Text.EndsWith("\\"))
				{
					text = this.txtOutputFolder.Text + text;
				}
				else
				{
					text = this.txtOutputFolder.Text + "\\" + text;
				}
				// PNG is used when none of the format radio buttons is checked.
				string text2 = "png";
				ImageFormat imageFormat = ImageFormat.Png;
				if (this.rbOutputFormatBMP.Checked)
				{
					text2 = "bmp";
					imageFormat = ImageFormat.Bmp;
				}
				else if (this.rbOutputFormatPNG.Checked)
				{
					text2 = "png";
					imageFormat = ImageFormat.Png;
				}
				else if (this.rbOutputFormatTIFF.Checked)
				{
					text2 = "tiff";
					imageFormat = ImageFormat.Tiff;
				}
				else if (this.rbOutputFormatJPG.Checked)
				{
					text2 = "jpg";
					imageFormat = ImageFormat.Jpeg;
				}
				// All four files share the base name: the suffix P marks the filtered image, R the
				// camera image, D.txt the measured values, and S.txt the control settings.
				this.m_FilteredImage.Save(text + "P." + text2, imageFormat);
				this.m_CameraImage.Save(text + "R." + text2, imageFormat);
				string text3 = "";
				text3 = text3 + "Timestamp: " + DateTime.Now.ToString("yyyy-MM-dd hh:mmtt") + "\r\n";
				text3 = text3 + "Sunflecks: " + this.lblSunflecksValue.Text + "\r\n";
				text3 = text3 + "PAR: " + this.lblPARValue.Text + "\r\n";
				text3 = text3 + "Leaf Area Index: " + this.lblLeafAreaValue.Text + "\r\n";
				text3 = text3 + "Mean Leaf Angle: " + this.lblLeafAngleValue.Text.Replace("°", "") + "\r\n";
				text3 = text3 + "Transmission coefficient for defuse penetration: " + this.lblGapFractionValue.Text + "\r\n";
				text3 += "\r\n";
				text3 += "Zenith Divisions, Transmission coefficient, Extinction coefficient\r\n";
				// The zenith, absorption and radiation labels are read as parallel columns, so CSV
				// row i joins line i of each. Degree signs are stripped from the zenith text so
				// that column stays numeric.
				string[] array = this.lblZenithStats.Text.Replace("°", "").Split(new char[]
				{
					'\n'
				});
				string[] array2 = this.lblAbsorptionStats.Text.Split(new char[]
				{
					'\n'
				});
				string[] array3 = this.lblRadiationStats.Text.Split(new char[]
				{
					'\n'
				});
				// The piece after the last '\n' is not written, so label text that ends in a
				// newline adds no empty row; the text "10\n20\n" gives rows for 10 and 20 only.
				for (int i = 0; i < array.Length - 1; i++)
				{
					text3 = string.Concat(new string[]
					{
						text3,
						array[i],
						",",
						array2[i],
						",",
						array3[i],
						"\r\n"
					});
				}
				text3 += "\r\n";
				text3 += "Azimuth Divisions, Leaf Distribution\r\n";
				string[] array4 = this.lblAzimuthStats.Text.Replace("°", "").Split(new char[]
				{
					'\n'
				});
				string[] array5 = this.lblDistributionStats.Text.Split(new char[]
				{
					'\n'
				});
				// Azimuth and distribution lines are paired the same way, again skipping the final
				// split piece.
				for (int j = 0; j < array4.Length - 1; j++)
				{
					text3 = string.Concat(new string[]
					{
						text3,
						array4[j],
						",",
						array5[j],
						"\r\n"
					});
				}
				text3 += "\r\n";
				text3 = text3 + "Longitude: " + this.trkLongitude.Value + "\r\n";
				text3 = text3 + "Latitude: " + this.trkLatitude.Value + "\r\n";
				// If the GPS data cannot be read, the Altitude line is simply left out, whereas
				// the quality, satellite and compass lines below fall back to 0 so those keys are
				// always present.
				try
				{
					text3 = text3 + "Altitude: " + Program.m_GPSProtocol.GPGGA.Altitude + "\r\n";
				}
				catch (Exception)
				{
				}
				try
				{
					text3 = text3 + "GPS Quality: " + Program.m_GPSProtocol.GPGGA.GPSQuality + "\r\n";
					text3 = text3 + "GPS Number of Satellites: " + Program.m_GPSProtocol.GPGGA.NumberOfSatellitesInUse + "\r\n";
				}
				catch (Exception)
				{
					text3 += "GPS Quality: 0\r\n";
					text3 += "GPS Number of Satellites: 0\r\n";
				}
				text3 = text3 + "GPS Lock: " + this.lblGPSSatellitesValue.Text + "\r\n";
				try
				{
					text3 = text3 + "Compass Heading: " + Program.m_GPSProtocol.HCHDG.Heading + "\r\n";
					text3 = text3 + "Compass Deviation: " + Program.m_GPSProtocol.HCHDG.Deviation + "\r\n";
					text3 = text3 + "Compass Variation: " + Program.m_GPSProtocol.HCHDG.Variation + "\r\n";
					text3 = text3 + "Compass VariationDirection: " + Program.m_GPSProtocol.HCHDG.VariationDirection.ToString() + "\r\n";
				}
				catch (Exception)
				{
					text3 += "Compass Heading: 0\r\n";
					text3 += "Compass Deviation: 0\r\n";
					text3 += "Compass Variation: 0\r\n";
					text3 += "Compass VariationDirection: 0\r\n";
				}
				text3 += "\r\n";
				text3 = text3 + "Tags: " + this.txtLocationTag.Text + "\r\n";
				// CreateText replaces any existing file of that name, and the using block closes
				// the writer before the settings file is started.
				FileInfo fileInfo = new FileInfo(text + "D.txt");
				using (StreamWriter streamWriter = fileInfo.CreateText())
				{
					streamWriter.Write(text3);
				}
				// The settings file holds the division, angle, threshold, suntrack and calibration
				// control values that were in effect when the record was saved.
				string text4 = "";
				text4 = text4 + "Azimuth Divs: " + this.trkAzimuthDivs.Value + "\r\n";
				text4 = text4 + "Azimuth Starting Angle: " + this.trkAzimuthStartingAngle.Value + "\r\n";
				text4 = text4 + "Azimuth Ending Angle: " + this.trkAzimuthEndingAngle.Value + "\r\n";
				text4 += "\r\n";
				text4 = text4 + "Zenith Divs: " + this.trkZenithDivs.Value + "\r\n";
				text4 = text4 + "Zenith Starting Angle: " + this.trkZenithStartingAngle.Value + "\r\n";
				text4 = text4 + "Zenith Ending Angle: " + this.trkZenithEndingAngle.Value + "\r\n";
				text4 += "\r\n";
				text4 = text4 + "Threshold: " + this.trkThreshold.Value + "\r\n";
				text4 = text4 + "Viewable Range: " + this.trkViewableRange.Value + "\r\n";
				text4 += "\r\n";
				text4 = text4 + "Suntrack Date 1: " + this.suntrackDate1 + "\r\n";
				text4 = text4 + "Suntrack Date 2: " + this.suntrackDate2 + "\r\n";
				text4 += "\r\n";
				text4 = text4 + "Sunflecks Zero: " + this.trkSunflecksZero.Value + "\r\n";
				text4 = text4 + "Sunflecks Span: " + this.trkSunflecksSpan.Value + "\r\n";
				text4 = text4 + "PAR Zero: " + this.trkPARZero.Value + "\r\n";
				text4 = text4 + "PAR Span: " + this.trkPARSpan.Value + "\r\n";
				text4 += "\r\n";
				FileInfo fileInfo2 = new FileInfo(text + "S.txt");
				using (StreamWriter streamWriter = fileInfo2.CreateText())
				{
					streamWriter.Write(text4);
				}
				if (Settings.Default.ShowFileName)
				{
					this.lblSavedFileTitle.Visible = true;
					this.lblSavedFile.Visible = true;
				}
				// The new record is registered under the path of its D.txt file, together with the
				// current review filter text.
				this.AddRecord(text + "D.txt", this.txtReviewFilter.Text);
				this.lblPreviouslyRecorded.Visible = false;
			}
			if (flag)
			{
				this.btnStartStop_Click(null, null);
			}
			Cursor.Current = Cursors.Default;
			// With no record at all (the output folder check above failed before any record was
			// saved) there is nothing to map.
			if (this.ReviewRecords.Length == 0)
			{
				return;
			}
			// The KML goes to the user's application data folder, with clock ticks in the name so
			// each export gets a new file.
			string fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\CI110_" + DateTime.Now.Ticks.ToString() + ".kml";
			base.Cursor = Cursors.WaitCursor;
			StreamWriter streamWriter2 = File.CreateText(fileName);
			try
			{
				string programPath = this.getProgramPath();
				// All eight templates are read before anything but the header is written, so a
				// missing template fails early and the catch below deletes the file.
				string value = File.ReadAllText(programPath + "\\KML\\KML_Header.txt");
				string value2 = File.ReadAllText(programPath + "\\KML\\KML_Placemark_Header.txt");
				string value3 = File.ReadAllText(programPath + "\\KML\\KML_Placemark_Description_DataAndPhotos.html");
				string value4 = File.ReadAllText(programPath + "\\KML\\KML_Placemark_Footer.txt");
				string value5 = File.ReadAllText(programPath + "\\KML\\KML_Footer.txt");
				string value6 = File.ReadAllText(programPath + "\\KML\\KML_Tour_Header.txt");
				string value7 = File.ReadAllText(programPath + "\\KML\\KML_Tour_FlyTo.txt");
				string value8 = File.ReadAllText(programPath + "\\KML\\KML_Tour_Footer.txt");
				streamWriter2.Write(value);
				// Only the first entry of ReviewRecords gets a full placemark here. The tour then
				// gets one fly-to entry for every index that ExcludedReviewRecords does not list.
				MainForm.ReviewRecord reviewRecord = this.ReviewRecords[0];
				streamWriter2.Write(this.UpdateKMLTemplate(value2, reviewRecord));
				streamWriter2.Write(this.UpdateKMLTemplate(value3, reviewRecord));
				streamWriter2.Write(this.UpdateKMLTemplate(value4, reviewRecord));
				streamWriter2.Write(value6);
				for (int k = 0; k < this.ReviewRecords.Length; k++)
				{
					reviewRecord = this.ReviewRecords[k];
					if (!this.ExcludedReviewRecords.Contains(k))
					{
						streamWriter2.Write(this.UpdateKMLTemplate(value7, reviewRecord));
					}
				}
				streamWriter2.Write(value8);
				streamWriter2.Write(value5);
			}
			catch (Exception ex)
			{
				// A failed read leaves no partial file behind.
				streamWriter2.Close();
				File.Delete(fileName);
				base.Cursor = Cursors.Default;
				MessageBox.Show(this, ex.Message, "Error exporting KML file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			streamWriter2.Close();
			streamWriter2.Dispose();
			base.Cursor = Cursors.Default;
			try
			{
				// Opening the .kml path starts the associated application. A missing association
				// is recognised by the exception's message text and gets a specific hint.
				Process.Start(new ProcessStartInfo(fileName));
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("No application is associated"))
				{
					MessageBox.Show(this, "No program is associated in Windows with KML files.  Install Google Earth (or another KML compatible application) then try again.", "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(this, ex.Message, "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Exports every review record whose index is not in ExcludedReviewRecords. For each such
		/// record it writes a placemark header, description and footer, then a tour with one fly-to
		/// per record, between the fixed KML header and footer.
		/// </summary>
		private void picGPS2_Click(object sender, EventArgs e)
		{
			this.clickEffect.PlaySync();
			string fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\CI110_" + DateTime.Now.Ticks.ToString() + ".kml";
			base.Cursor = Cursors.WaitCursor;
			StreamWriter streamWriter = File.CreateText(fileName);
			try
			{
				string programPath = this.getProgramPath();
				string value = File.ReadAllText(programPath + "\\KML\\KML_Header.txt");
				string value2 = File.ReadAllText(programPath + "\\KML\\KML_Placemark_Header.txt");
				string value3 = File.ReadAllText(programPath + "\\KML\\KML_Placemark_Description_DataAndPhotos.html");
				string value4 = File.ReadAllText(programPath + "\\KML\\KML_Placemark_Footer.txt");
				string value5 = File.ReadAllText(programPath + "\\KML\\KML_Footer.txt");
				string value6 = File.ReadAllText(programPath + "\\KML\\KML_Tour_Header.txt");
				string value7 = File.ReadAllText(programPath + "\\KML\\KML_Tour_FlyTo.txt");
				string value8 = File.ReadAllText(programPath + "\\KML\\KML_Tour_Footer.txt");
				streamWriter.Write(value);
				int num = 0;
				for (int i = 0; i < this.ReviewRecords.Length; i++)
				{
					MainForm.ReviewRecord reviewRecord = this.ReviewRecords[i];
					if (!this.ExcludedReviewRecords.Contains(i))
					{
						streamWriter.Write(this.UpdateKMLTemplate(value2, reviewRecord));
						streamWriter.Write(this.UpdateKMLTemplate(value3, reviewRecord));
						streamWriter.Write(this.UpdateKMLTemplate(value4, reviewRecord));
						num++;
					}
				}
				streamWriter.Write(value6);
				for (int j = 0; j < this.ReviewRecords.Length; j++)
				{
					MainForm.ReviewRecord reviewRecord2 = this.ReviewRecords[j];
					if (!this.ExcludedReviewRecords.Contains(j))
					{
						streamWriter.Write(this.UpdateKMLTemplate(value7, reviewRecord2));
					}
				}
				streamWriter.Write(value8);
				streamWriter.Write(value5);
			}
			catch (Exception ex)
			{
				// A failed read leaves no partial file behind.
				streamWriter.Close();
				File.Delete(fileName);
				base.Cursor = Cursors.Default;
				MessageBox.Show(this, ex.Message, "Error exporting KML file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			streamWriter.Close();
			streamWriter.Dispose();
			base.Cursor = Cursors.Default;
			try
			{
				Process.Start(new ProcessStartInfo(fileName));
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("No application is associated"))
				{
					MessageBox.Show(this, "No program is associated in Windows with KML files.  Install Google Earth (or another KML compatible application) then try again.", "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(this, ex.Message, "Error opening exported KML file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			base.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The globe button follows the save button's enabled state only while the GPS lock label
		/// reads Yes. With any other text, picGPSEnabled and the globe image keep their previous
		/// values.
		/// </summary>
		private void btnRecordSave_EnabledChanged(object sender, EventArgs e)
		{
			if (this.lblGPSSatellitesValue.Text.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
			{
				if (this.btnRecordSave.Enabled)
				{
					this.picGPSEnabled = true;
					this.picGPS.Image = Resources.Globe;
					return;
				}
				this.picGPSEnabled = false;
				this.picGPS.Image = Resources.GlobeBW;
			}
		}

		/// <summary>
		/// The cast truncates the trackbar value toward zero before it is sent to the device, so
		/// 3.7 becomes 3.
		/// </summary>
		private void trkContrast_ValueChanged(object sender, EventArgs e)
		{
			DeviceHelper.ChangeContrast((int)this.trkContrast.Value);
		}

		private void picRecordImage_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = true;
		}

		/// <summary>
		/// Holds one review entry: paths to its data, settings, raw and processed image files, plus
		/// its timestamp, location and tags. Both KML exports pass these objects to
		/// UpdateKMLTemplate.
		/// </summary>
		private class ReviewRecord
		{
			public ReviewRecord()
			{
			}

			public string DataFile;

			public string SettingsFile;

			public string RawImageFile;

			public string ProcessedImageFile;

			public DateTime TimeStamp;

			public string Location;

			public string Tags;
		}
	}
}
