/*
 * Drives the part of the main form that marks zenith bands on a circular 480 px camera image,
 * recomputes and lists canopy results, and polls a GPS receiver for a fix, position and sky plot.
 * m_CameraImage is the shared base picture: RefreshCameraImage fills it, and testZ,
 * refreshFilteredImage_Tick and DisplaySatellites each draw on top of it or on a copy. Slider
 * changes are picked up by one-shot timers, which disable themselves on each tick.
 * refreshSettings_Tick compares the sliders with cached values and then either recomputes
 * everything or only redraws the selection overlays. The DEBUG symbol keeps the Debug.WriteLine
 * call in the GPS error path compiled in.
 */
#define DEBUG
#region Using directives
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GPS;

#endregion

namespace CI_110
{
    partial class MainForm
    {
        #region ZENITH PAnEL

        /// <summary>
        /// Paints the zenith band onto zenithSelectionBitmap and blits it straight onto
        /// picZenithImage. The Image property of the picture is left unchanged, so the result shows
        /// only until the control next repaints. Each slider degree becomes round(PI * value)
        /// pixels of radius. For example, a starting angle of 20 gives round(62.83) = 63 px, so the
        /// inner circle's box starts at 240 - 63 = 177 px when the picture is 480 px wide.
        /// </summary>
        private void testZ()
        {
            #region Inline inline inline lots of math going on here..

            // Centre of the picture. Both dimensions are ints, so the division truncates before
            // the value is widened to double.
            Double X0 = picZenithImage.Width / 2;
            Double Y0 = picZenithImage.Height / 2;
            double DFAngle = Math.Round(Math.PI * trkZenithStartingAngle.Value, MidpointRounding.AwayFromZero);
            double DFAngle2;

            Double dFMax = trkZenithEndingAngle.Value;
            // On the 90° scale both angles are first rescaled onto the 75° scale, so 90 maps to
            // 75 and the radius is again 236 px rather than 283.
            if (trkZenithEndingAngle.Maximum == 90)
            {
                dFMax = (dFMax / 90.0) * 75.0;
                DFAngle = Math.Round(Math.PI * ((trkZenithStartingAngle.Value / 90.0) * 75.0), MidpointRounding.AwayFromZero);
            }
            DFAngle2 = Math.Round(Math.PI * dFMax, MidpointRounding.AwayFromZero);
            // The bitmap is created once, copying the pixel format of the picture's current image,
            // so picZenithImage.Image must already be set on the first call.
            if (zenithSelectionBitmap == null)
            {
                zenithSelectionBitmap = new Bitmap(480, 480, picZenithImage.Image.PixelFormat);
            }
            Graphics g = Graphics.FromImage(zenithSelectionBitmap);

            // Boxes for the starting circle (temp..temp4) and the ending circle (Xfix..Y2Fix) are
            // clamped to the 480 px canvas. On the 75° scale, 75 gives round(235.6) = 236 px, so
            // X0 - 236 = 4 stays positive.
            float temp = fixOffset((float)(X0 - DFAngle));
            float temp2 = fixOffset((float)(Y0 - DFAngle));
            float temp3 = fixSize((float)(2 * DFAngle));
            float temp4 = temp3;
            float Xfix = fixOffset((float)(X0 - DFAngle2));
            float YFix = fixOffset((float)(Y0 - DFAngle2));
            float X2Fix = fixSize((float)(2 * DFAngle2));
            float Y2Fix = X2Fix;

            #endregion

            // The camera image is drawn first so the shading below lies over it. Each path uses
            // the default alternate fill mode, so concentric ellipses cut holes out of each other.
            g.DrawImageUnscaled(m_CameraImage, 0, 0);
            if (Properties.Settings.Default.ZenithSelectionMode == 1) //CIRCLE
            {
                // Start, end and full-disc circles together leave only the band between start and
                // end unshaded. A point inside all three is crossed three times and filled, a
                // point between start and end twice and left clear, and a point outside the end
                // circle but inside the disc once and filled.
                if (!doneZenithMarking)  //Show the Full Zenith Selection
                {
                    var graphics = new System.Drawing.Drawing2D.GraphicsPath();

                    graphics.AddEllipse(temp, temp2, temp3, temp4);
                    graphics.AddEllipse(Xfix, YFix, X2Fix, Y2Fix);
                    graphics.AddEllipse(0, 0, 480, 480);
                    g.FillPath(zenithBrush, graphics);
                    graphics.Dispose();
                }
                else
                {
                    // Once marking is done, the same three-circle path can be shaded in a
                    // 175-alpha black instead of zenithBrush, which dims everything outside the
                    // chosen band.
                    if (Properties.Settings.Default.ShowBlackSelection)
                    {
                        var graphics = new System.Drawing.Drawing2D.GraphicsPath();

                        graphics.AddEllipse(temp, temp2, temp3, temp4);
                        graphics.AddEllipse(Xfix, YFix, X2Fix, Y2Fix);
                        graphics.AddEllipse(0, 0, 480, 480);

                        using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(175, Color.Black)))
                            g.FillPath(lBrush, graphics);
                        graphics.Dispose();
                    }
                    else
                    {
                        var graphics = new System.Drawing.Drawing2D.GraphicsPath();

                        graphics.AddEllipse(temp, temp2, temp3, temp4);
                        graphics.AddEllipse(Xfix, YFix, X2Fix, Y2Fix);
                        graphics.AddEllipse(0, 0, 480, 480);
                        g.FillPath(zenithBrush, graphics);
                        graphics.Dispose();
                    }
                }
            }
            else // RING
            {
                if (!doneZenithMarking)  //Show the Full Zenith Selection
                {
                    // Without the full-disc circle, only the band itself is crossed an odd number
                    // of times, so ring mode paints the selected band and leaves the rest of the
                    // image bare.
                    var dGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                    dGraphicsPath.AddEllipse(temp, temp2, temp3, temp4);
                    dGraphicsPath.AddEllipse(Xfix, YFix, X2Fix, Y2Fix);

                    g.FillPath(zenithBrush, dGraphicsPath);
                    dGraphicsPath.Dispose();
                }
                else
                {
                    if (Properties.Settings.Default.ShowBlackSelection)
                    {
                        // Even in ring mode, the finished black selection adds the full disc and
                        // so darkens everything outside the band, as in circle mode.
                        var graphics = new System.Drawing.Drawing2D.GraphicsPath();
                        graphics.AddEllipse(temp, temp2, temp3, temp4);
                        graphics.AddEllipse(Xfix, YFix, X2Fix, Y2Fix);
                        graphics.AddEllipse(0, 0, 480, 480);
                        using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(175, Color.Black)))
                            g.FillPath(lBrush, graphics);
                        graphics.Dispose();
                    }
                    else
                    {
                        var dGraphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

                        dGraphicsPath.AddEllipse(temp, temp2, temp3, temp4);
                        dGraphicsPath.AddEllipse(Xfix, YFix, X2Fix, Y2Fix);

                        g.FillPath(zenithBrush, dGraphicsPath);
                        dGraphicsPath.Dispose();
                    }
                }
            }

            g.Dispose();

            using (Graphics lGraphics = picZenithImage.CreateGraphics())
                lGraphics.DrawImageUnscaled(zenithSelectionBitmap, 0, 0);
        }

        /// <summary>
        /// Turns a radius into a zenith angle. aValue is taken as a percentage of aMax, clamped to
        /// 0–100, scaled to 0–75 and truncated. On the 90° scale it is then stretched by 90/75.
        /// Example: aMax 240 and aValue 120 give 50%, then 37.5 truncated to 37, then 37 / 75 * 90
        /// = 44.4, returned as 44. Inputs beyond aMax return 75 or 90.
        /// </summary>
        private int getZenithDegreesFromRadius(double aMax, double aValue)
        {
            double temp = ((aValue / aMax) * 100.0f);
            if (temp < 0.0)
                temp = 0.0;
            if (temp > 100.0)
                temp = 100.0;
            float r = (int)(temp * 0.75);
            if (trkZenithEndingAngle.Maximum == 90)
            {//76 degrees is approximately where the black goes away (when 90 degrees
                r = (r / 75f) * 90;
            }

            return (int)r;

        }
        /// <summary>
        /// Caps a width or height at the 480 px canvas size, so 566 becomes 480. Smaller values,
        /// including negatives, pass through unchanged.
        /// </summary>
        private float fixSize(float aValue)
        {
            if (aValue > 480.0)
                return 480.0f;
            return aValue;
        }

        /// <summary>
        /// Clamps a box origin at 0 so an oversized circle starts at the canvas edge. With X0 = 240
        /// and a radius of 283, the value -43 becomes 0.
        /// </summary>
        private float fixOffset(float aValue)
        {
            if (aValue < 0.0)
                return 0.0f;
            return aValue;
        }

        /// <summary>
        /// Redraws the zenith overlay on every tick, but only while the zenith clip is being shown.
        /// </summary>
        private void refreshZenithImage_Tick(object sender, EventArgs e)
        {
            if (showZenithClip)
            {
                DrawZenithSelection();
            }
        }

        #endregion

        #region "General" Events

        private void btnZenithDivsMinus_Click(object sender, EventArgs e)
        {
            trkZenithDivs.Value--;
        }

        private void btnZenithDivsPlus_Click(object sender, EventArgs e)
        {
            trkZenithDivs.Value++;
        }

        private void btnZenithStartingAnglePlus_Click(object sender, EventArgs e)
        {
            trkZenithStartingAngle.Value++;
        }

        private void btnZenithStartingAngleMinus_Click(object sender, EventArgs e)
        {
            trkZenithStartingAngle.Value--;
        }

        private void btnZenithEndingAngleMinus_Click(object sender, EventArgs e)
        {
            trkZenithEndingAngle.Value--;
        }

        private void btnZenithEndingAnglePlus_Click(object sender, EventArgs e)
        {
            trkZenithEndingAngle.Value++;
        }

        /// <summary>
        /// Lets the viewable range take only the values 150 or 180. A one-step nudge jumps to the
        /// other end: 151 goes to 180 and 179 goes to 150. Any other value snaps to whichever end
        /// is nearer, with 165 itself going to 180. If assigning Value raises this event again, the
        /// next pass finds 150 or 180 and skips the snapping.
        /// </summary>
        private void trkViewableRange_ValueChanged(object sender, EventArgs e)
        {

            if (trkViewableRange.Value != 150 && trkViewableRange.Value != 180)
            {
                if (trkViewableRange.Value == 151) //Pushed forward
                {
                    trkViewableRange.Value = 180;
                }
                else if (trkViewableRange.Value == 179) //Pushed back
                {
                    trkViewableRange.Value = 150;
                }
                else //went more than 15 degrees in either direction
                {
                    if (trkViewableRange.Value < 165)
                        trkViewableRange.Value = 150;
                    else
                        trkViewableRange.Value = 180;
                }
            }

            // 180 opens both zenith sliders to a 90° maximum. 150 limits them to 75°.
            if (trkViewableRange.Value == 180)
            {
                trkZenithStartingAngle.Maximum = 90;
                trkZenithEndingAngle.Maximum = 90;
            }
            else
            {
                // The values are lowered before the maxima shrink, so neither slider holds a value
                // above its new maximum at the moment the maximum is set.
                if (trkZenithStartingAngle.Value > 75)
                    trkZenithStartingAngle.Value = 75;

                if (trkZenithEndingAngle.Value > 75)
                    trkZenithEndingAngle.Value = 75;


                trkZenithStartingAngle.Maximum = 75;
                trkZenithEndingAngle.Maximum = 75;
            }
            trkZenithStartingAngle.ResetLastValue();
            trkZenithStartingAngle.DrawEverything();
            trkZenithEndingAngle.ResetLastValue();
            trkZenithEndingAngle.DrawEverything();
        }



        private void btnViewableRangeMinus_Click(object sender, EventArgs e)
        {
            trkViewableRange.Value--;
        }

        private void btnViewableRangePlus_Click(object sender, EventArgs e)
        {
            trkViewableRange.Value++;
        }

        private void trkThreshold_ValueChanged(object sender, EventArgs e)
        {
        }



        private void btnThresholdPlus_Click(object sender, EventArgs e)
        {
            trkThreshold.Value++;
        }

        private void btnThresholdMinus_Click(object sender, EventArgs e)
        {
            trkThreshold.Value--;
        }

        /// <summary>
        /// A programmatic call (sender null) skips the click sound. If the start/stop button
        /// currently reads "Pause", its handler is run first, before the preview is recomputed
        /// synchronously through refreshFilteredImage_Tick.
        /// </summary>
        private void btnPreviewRefresh_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            btnPreview.Enabled = false;
            bool pause = btnStartStop.Text.Equals("Pause", StringComparison.InvariantCultureIgnoreCase);
            if (pause)
            {
                btnStartStop_Click(null, null);
            }
            // Pumps pending messages so the disabled button and the wait cursor show before the
            // long recompute starts.
            System.Windows.Forms.Application.DoEvents();

            if (sender != null)
            {
                clickEffect.PlaySync();
            }
            refreshFilteredImage_Tick(null, null);
            btnPreview.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The refreshingPreview flag blocks re-entry. DoEvents and PlaySync can let a second click
        /// arrive while the first one is still running.
        /// </summary>
        private void old_btnPreviewRefresh_Click(object sender, EventArgs e)
        {
            if (lblPreviouslyRecorded.Visible)
            {
                StartFlecksThread();
                lblPreviouslyRecorded.Visible = false;
                SelectedReviewRecord = -1;
            }
            if (refreshingPreview)
                return;
            btnStartStop.Text = "Start";
            System.Windows.Forms.Application.DoEvents();
            clickEffect.PlaySync();
            refreshingPreview = true;

            Cursor.Current = Cursors.WaitCursor;
            if (DeviceHelper.Connected())
            {
                lblSavedFileTitle.Visible = false;
                lblSavedFile.Visible = false;
                refreshFilteredImage_Tick(null, null);
            }
            Cursor.Current = Cursors.Default;
            refreshingPreview = false;
        }

        private void RefreshCameraImage()
        {
            RefreshCameraImage(null);
        }


        /// <summary>
        /// Rebuilds m_CameraImage as a white 480×480 canvas with the photo clipped to the inscribed
        /// circle, and resets both stored click points to the origin. A null argument pulls a fresh
        /// frame from the device. Null from the device, or an image that is not a Bitmap, leaves
        /// the previous picture in place.
        /// </summary>
        private void RefreshCameraImage(Image aNewImage)
        {
            firstClick = new Point(0, 0);
            secondClick = new Point(0, 0);

            Bitmap theImage;
            if (aNewImage == null)
            {
                theImage = DeviceHelper.getImage(); //Image bitmap will be rotated 90-degrees counter clockwise.
            }
            else
            {
                theImage = aNewImage as Bitmap;
            }
            if (theImage != null)
            {
                var myPath = new System.Drawing.Drawing2D.GraphicsPath();
                myPath.AddEllipse(0, 0, 480, 480);
                if (m_CameraImage == null)
                {
                    m_CameraImage = new Bitmap(480, 480);
                }
                Graphics g = Graphics.FromImage(m_CameraImage);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.Clear(Color.White);
                g.DrawPath(new Pen(Color.White, 1), myPath);
                g.SetClip(myPath);

                if (aNewImage == null)
                {
                    // Device frames are shifted 80 px left before clipping. Supplied images are
                    // placed at the origin.
                    g.DrawImage(theImage, -80, 0);
                }
                else
                {
                    g.DrawImage(theImage, 0, 0);
                }

                g.ResetClip();
                // Whatever picRecordImage showed before is replaced by the raw camera picture. Any
                // filtered view disappears until refreshFilteredImage_Tick runs again.
                picRecordImage.Image = m_CameraImage;
            }
        }

        private void picPreviewLogo_Click(object sender, EventArgs e)
        {
            // Clicking the logo ends the application.
            System.Windows.Forms.Application.Exit();
        }

        private void btnPARZeroPlus_Click(object sender, EventArgs e)
        {
            trkPARZero.Value++;
        }

        private void btnPARZeroMinus_Click(object sender, EventArgs e)
        {
            trkPARZero.Value--;
        }

        private void btnPARSpanPlus_Click(object sender, EventArgs e)
        {
            // Span sliders step by 0.01, while the zero, latitude and longitude sliders step by
            // whole units.
            trkPARSpan.Value += 0.01d;
        }

        private void btnPARSpanMinus_Click(object sender, EventArgs e)
        {
            trkPARSpan.Value -= 0.01d;
        }

        private void btnSunflecksSpanMinus_Click(object sender, EventArgs e)
        {
            trkSunflecksSpan.Value -= 0.01d;
        }

        private void btnSunflecksSpanPlus_Click(object sender, EventArgs e)
        {
            trkSunflecksSpan.Value += 0.01d;
        }

        private void btnSunflecksZeroPlus_Click(object sender, EventArgs e)
        {
            trkSunflecksZero.Value++;
        }

        private void btnSunflecksZeroMinus_Click(object sender, EventArgs e)
        {
            trkSunflecksZero.Value--;
        }

        private void btnLongitudePlus_Click(object sender, EventArgs e)
        {
            trkLongitude.Value += 1;
        }

        private void btnLongitudeMinus_Click(object sender, EventArgs e)
        {
            trkLongitude.Value -= 1;
        }

        private void btnLatitudeMinus_Click(object sender, EventArgs e)
        {
            trkLatitude.Value -= 1;
        }

        private void btnLatitudePlus_Click(object sender, EventArgs e)
        {
            trkLatitude.Value += 1;
        }

        /// <summary>
        /// Turning the timer off and on again restarts its interval. Continuous slider movement
        /// therefore keeps pushing the tick back, and SetupLegacyDLL runs once the slider has been
        /// still for a full interval.
        /// </summary>
        private void trkPARZero_ValueChanged(object sender, EventArgs e)
        {
            refreshFlecksSettings.Enabled = false;
            refreshFlecksSettings.Enabled = true;
        }

        private void trkPARSpan_ValueChanged(object sender, EventArgs e)
        {
            refreshFlecksSettings.Enabled = false;
            refreshFlecksSettings.Enabled = true;
        }

        private void trkSunflecksSpan_ValueChanged(object sender, EventArgs e)
        {
            refreshFlecksSettings.Enabled = false;
            refreshFlecksSettings.Enabled = true;
        }

        private void trkSunflecksZero_ValueChanged(object sender, EventArgs e)
        {
            refreshFlecksSettings.Enabled = false;
            refreshFlecksSettings.Enabled = true;
        }

        private void trkPhotoSensorsRefresh_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does the full recompute. It reloads the settings into the analysis library, draws the
        /// camera image plus the library's overlay into m_FilteredImage, and shows the result. It
        /// then fills the LAI, leaf angle and gap fraction labels and the per-division tables.
        /// m_FilteredImage and m_CameraImage must already exist. It is called directly with null
        /// arguments as well as by its timer.
        /// </summary>
        private void refreshFilteredImage_Tick(object sender, EventArgs e)
        {
                refreshFilteredImage.Enabled = false;
                Cursor tempCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                SetupLegacyDLL();

                Graphics g = Graphics.FromImage(m_FilteredImage);
                g.Clear(Color.White);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.DrawImage(m_CameraImage, 0, 0);
                LegacyDLLHelper.DrawBitmap(g, m_CameraImage, true);
                g.Dispose();

                picRecordImage.Image = m_FilteredImage;
                using (Graphics lGraphics = picRecordImage.CreateGraphics())
                    lGraphics.DrawImageUnscaled(m_FilteredImage, 0, 0);

                picCameraImage.Image = m_FilteredImage;
                using (Graphics lGraphics = picCameraImage.CreateGraphics())
                    lGraphics.DrawImageUnscaled(m_FilteredImage, 0, 0);

                // The azimuth and zenith pictures are overwritten only when neither selection
                // overlay is on screen, and only with AutoMeasure or a pending one-shot
                // MeasurePreview request. The request is cleared here.
                if (!showAzimuthClip && !showZenithClip)
                {
                    if (Properties.Settings.Default.AutoMeasure || MeasurePreview)
                    {
                        MeasurePreview = false;
                        picAzimuthImage.Image = m_FilteredImage;
                        using (Graphics lGraphics = picAzimuthImage.CreateGraphics())
                            lGraphics.DrawImageUnscaled(m_FilteredImage, 0, 0);
                        picZenithImage.Image = m_FilteredImage;
                        using (Graphics lGraphics = picZenithImage.CreateGraphics())
                            lGraphics.DrawImageUnscaled(m_FilteredImage, 0, 0);
                    }
                }
                lblLeafAreaValue.Text = LegacyDLL.GetLai().ToString("#0.##");
                lblLeafAngleValue.Text = LegacyDLL.GetMeanLeafAngle().ToString("#0.##") + "°";
                lblGapFractionValue.Text = LegacyDLL.GetTransCoeffDiffuse().ToString("#0.0000");
                // Zenith divisions split the selected range evenly, and each row shows and queries
                // the division's centre. Example: start 0, end 75 and 5 divisions give 15° per
                // division and centres at 7.5, 22.5, 37.5, 52.5 and 67.5. The label expression and
                // radianCenterLocation compute the same centre in two ways.
                double zenithFullArea = (trkZenithEndingAngle.Value - trkZenithStartingAngle.Value);
                double zenithDivDegrees = zenithFullArea / ((double)trkZenithDivs.Value);
                double calcStartDegrees;

                double zenithHalfDegrees = (double)(trkZenithEndingAngle.Value - trkZenithStartingAngle.Value) / (double)(trkZenithDivs.Value * 2);

                calcStartDegrees = trkZenithStartingAngle.Value;

                lblZenithStats.Text = "";
                lblRadiationStats.Text = "";
                lblAbsorptionStats.Text = "";

                int i;
                for (i = 0; i < trkZenithDivs.Value; i++)
                {
                    lblZenithStats.Text += (trkZenithStartingAngle.Value + (zenithDivDegrees * i) + zenithHalfDegrees).ToString("#0.00") + "°\n";

                    double radianCenterLocation = calcStartDegrees + (((double)(i) + 0.5) * zenithDivDegrees);
                    lblAbsorptionStats.Text += LegacyDLL.GetTranmissionEfficient(radianCenterLocation, i).ToString("#0.0000") + "\n";
                    lblRadiationStats.Text += LegacyDLL.GetTranmissionEfficientExpected(radianCenterLocation, i).ToString("#0.0000") + "\n";
                }

                // Azimuth rows always cover the full circle. With 4 divisions the rows read "0° -
                // 90°", "90° - 180°" and so on, with the library's leaf distribution for each
                // index.
                double azimuthDivDegrees = 360.0 / (double)(trkAzimuthDivs.Value);

                lblAzimuthStats.Text = "";
                lblDistributionStats.Text = "";

                for (i = 0; i < trkAzimuthDivs.Value; i++)
                {
                    lblAzimuthStats.Text += (azimuthDivDegrees * i).ToString("#0") + "° - " + (azimuthDivDegrees * (i + 1)).ToString("#0") + "°\n";
                    lblDistributionStats.Text += LegacyDLL.GetLeafDistribution(i).ToString("#0.0000") + "\n";
                }

                //Allow the "data is stale" option back
                SelectedReviewRecord = -1;

                //Graph the result
                DrawReviewPanels();
                // The timer is disabled at both ends of the method, so each scheduled run happens
                // once. The caller's cursor is restored afterwards.
                refreshFilteredImage.Enabled = false;
                Cursor.Current = tempCur;

        }

        #endregion

        #region "Periphial" Events

        private void trkAzimuthDivs_MouseMove(object sender, MouseEventArgs e)
        {
        }

        #endregion

        #region "FLECKS" Events

        /// <summary>
        /// One-shot tick that ends the restartable delay started by the PAR and sunfleck sliders.
        /// It pushes the settings to the library without redrawing anything.
        /// </summary>
        private void refreshFlecksSettings_Tick(object sender, EventArgs e)
        {
            refreshFlecksSettings.Enabled = false;
            SetupLegacyDLL();
        }

        #endregion

        #region "GPS" Events

        /// <summary>
        /// Disables the connect button and the polling timer while detection runs, and installs a
        /// fresh NMEA parser. The port is stored only if detection succeeds. Any exception is shown
        /// in a message box. UpdateGPSStatus then always sets the final button, label and timer
        /// state from whatever port is held.
        /// </summary>
        private void btnGPSConnect_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                clickEffect.PlaySync();
                System.Windows.Forms.Application.DoEvents();
            }

            picSatellites.Image = Properties.Resources.Satellites;
            btnGPSConnect.Enabled = false;
            refreshGPSTimer.Enabled = false;
            lblGPSValue.Text = "Detecting...";
            lblGPSValue.ForeColor = Color.Green;
            System.Windows.Forms.Application.DoEvents();
            try
            {
                Program.m_GPSProtocol = new NMEAProtocol();
                if (GPSHelper.Detect())
                {
                    Program.m_GPSPort = GPSHelper.GPSPort;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            UpdateGPSStatus();
        }

        /// <summary>
        /// Connected means a non-null, open port. That state starts the polling timer and disables
        /// reconnecting. Otherwise the status turns red and the connect button is enabled again. In
        /// that case the timer is not stopped here.
        /// </summary>
        public void UpdateGPSStatus()
        {
            if ((Program.m_GPSPort != null) && Program.m_GPSPort.IsOpen)
            {
                refreshGPSTimer.Enabled = true;
                lblGPSValue.Text = "Connected";
                lblGPSValue.ForeColor = Color.DarkGreen;
                picSatellites.Image = Properties.Resources.Satellites_loading;
                btnGPSConnect.Enabled = false;
            }
            else
            {
                lblGPSValue.Text = "Not Connected";
                lblGPSValue.ForeColor = Color.Red;
                picSatellites.Image = Properties.Resources.Satellites_na;
                btnGPSConnect.Enabled = true;
            }
        }

        /// <summary>
        /// Reads up to 256 bytes with a 500 ms timeout and hands the whole buffer to the parser.
        /// Any successful pass resets m_GPSErrors to zero, so the count below measures consecutive
        /// failures only.
        /// </summary>
        private void refreshGPSTimer_Tick(object sender, EventArgs e)
        {
            byte[] buffer = new byte[256];
            try
            {
                Program.m_GPSPort.ReadTimeout = 500;
                Program.m_GPSPort.Read(buffer, 0, 256);
                Program.m_GPSProtocol.ParseBuffer(buffer);
                m_GPSErrors = 0;

                // Fix-not-available and unrecognised qualities show "No" with a grey globe. SPS
                // mode shows "Yes" but leaves picGPS2 as it was. The other two listed qualities
                // show "Yes" with a coloured globe.
                switch (Program.m_GPSProtocol.GPGGA.GPSQuality)
                {
                    case GPSQuality.FixNotAvailable:
                        {
                            lblGPSSatellitesValue.Text = "No";
                            picGPS2.Image = Properties.Resources.GlobeBW;
                            lblGPSSatellitesValue.ForeColor = Color.Red;
                            break;
                        }
                    case GPSQuality.GPS_SPSMode:
                        {//No WAAS
                            lblGPSSatellitesValue.Text = "Yes";
                            lblGPSSatellitesValue.ForeColor = Color.Green;
                            break;
                        }
                    case GPSQuality.GPS_PPSMode_FixValid:
                        {//All good
                            lblGPSSatellitesValue.Text = "Yes";
                            picGPS2.Image = Properties.Resources.Globe;
                            lblGPSSatellitesValue.ForeColor = Color.Green;
                            break;
                        }
                    case GPSQuality.Differential_GPS_SPSMode_FixValid:
                        {//All Good
                            lblGPSSatellitesValue.Text = "Yes";
                            picGPS2.Image = Properties.Resources.Globe;
                            lblGPSSatellitesValue.ForeColor = Color.Green;
                            break;
                        }
                    default:
                        {
                            lblGPSSatellitesValue.Text = "No";
                            picGPS2.Image = Properties.Resources.GlobeBW;
                            lblGPSSatellitesValue.ForeColor = Color.Red;
                            break;
                        }
                }
                // With a fix, the record-panel globe is coloured only while saving is enabled.
                // Without a fix, picGPS and picGPSEnabled keep their previous state.
                if (lblGPSSatellitesValue.Text.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (btnRecordSave.Enabled)
                    {
                        picGPSEnabled = true;
                        picGPS.Image = Properties.Resources.Globe;
                    }
                    else
                    {
                        picGPSEnabled = false;
                        picGPS.Image = Properties.Resources.GlobeBW;
                    }
                }

                // Latitude and longitude are set in separate try blocks, so a value the slider
                // rejects skips only that field and still lets the other field and the sky plot
                // update.
                try
                {
                    trkLatitude.Value = Program.m_GPSProtocol.GPRMC.Latitude;
                }
                catch
                {
                    //Not valid value in GPRMC
                }
                try
                {
                    trkLongitude.Value = Program.m_GPSProtocol.GPRMC.Longitude;
                }
                catch
                {
                    //Not valid value in GPRMC
                }
                DisplaySatellites();
            }
            catch (Exception X)
            {
                Debug.WriteLine(X.ToString());
                m_GPSErrors++;

                // A read timeout, or more than 100 failures in a row, treats the receiver as lost.
                // Polling stops and the connect button is offered again. Fewer errors are only
                // logged and counted.
                if (X.ToString().StartsWith("System.TimeoutException", StringComparison.InvariantCultureIgnoreCase) || (m_GPSErrors > 100))
                {
                    lblGPSSatellitesValue.Text = "No";
                    lblGPSSatellitesValue.ForeColor = Color.Red;

                    refreshGPSTimer.Enabled = false;
                    lblGPSValue.Text = "Not Connected";
                    lblGPSValue.ForeColor = Color.Red;
                    picSatellites.Image = Properties.Resources.Satellites_na;
                    btnGPSConnect.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Draws a sky plot over a copy of the camera image. It is centred on picSatellites with
        /// radius r = (shorter side - 20) / 2, where the integer division happens before widening.
        /// A 200 px square gives r = 90. Rings are drawn at cos(elevation) * r for 0°, 90°, 60° and
        /// 30°, which gives 90, 0, 45 and about 77.9 px. The plot is skipped if no port is held.
        /// </summary>
        private void DisplaySatellites()
        {
            if (Program.m_GPSPort != null)
            {
                Image theImage = (Bitmap)m_CameraImage.Clone();
                Pen thePen = new Pen(Color.Black, 1.0f);
                Graphics g = Graphics.FromImage(theImage);
                int x = picSatellites.Width / 2;
                int y = picSatellites.Height / 2;

                double r = (Math.Min(picSatellites.Height, picSatellites.Width) - 20) / 2;
                double[] elevations = { 0, Math.PI / 2.0, Math.PI / 3.0, Math.PI / 6.0 };
                foreach (double elevation in elevations)
                {
                    double v = Math.Cos(elevation) * r;
                    g.DrawEllipse(thePen, (int)(x - v), (int)(y - v), (int)(2 * v), (int)(2 * v));
                }

                g.DrawLine(thePen, new Point(x - 3, y), new Point(x + 3, y));
                g.DrawLine(thePen, new Point(x, y - 3), new Point(x, y + 3));
                foreach (Satellite theSatellite in Program.m_GPSProtocol.GPGSV.Satellites.Values)
                {
                    // Elevation 90° puts a satellite at the centre and 0° on the outer ring.
                    // Azimuth 0 points up and 90 points right, because x uses sin and y subtracts
                    // cos.
                    double v = Math.Cos(theSatellite.Elevation * Math.PI / 180) * r;
                    // xPos and yPos are the top-left corner of a 30 px circle centred on the
                    // satellite's position.
                    int xPos = (int)(x + (v * Math.Sin(theSatellite.Azimuth * Math.PI / 180))) - 15;
                    int yPos = (int)(y - (v * Math.Cos(theSatellite.Azimuth * Math.PI / 180))) - 15;
                    Pen thePen2;
                    // Used satellites are green and others red, each as a faint outline under a
                    // semi-transparent 30 px disc.
                    if (theSatellite.Used)
                    {
                        thePen2 = new Pen(Color.Green, 4f);
                    }
                    else
                    {
                        thePen2 = new Pen(Color.Red, 4f);
                    }
                    using (Pen lPen = new Pen(Color.FromArgb(50, thePen2.Color), 3.0f))
                        g.DrawEllipse(lPen, xPos, yPos, 30, 30);
                    using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(150, thePen2.Color)))
                        g.FillEllipse(lBrush, xPos, yPos, 30, 30);
                    thePen2.Dispose();
                    // Up to five white signal bars are drawn, 2 px wide and 4 px apart, starting 5
                    // px in from the left of the circle. Their heights are 5, 8, 11, 14 and 15 px,
                    // and all end at yPos + 22. The thresholds are ≥0, >10, >25, >30 and >90. A
                    // signal of 28, for example, draws three bars.
                    if (theSatellite.SignalQuality >= 0)
                    {
                        using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(100, Color.White)))
                            g.FillRectangle(lBrush, xPos + 5, yPos + 17, 2, 5);
                    }
                    if (theSatellite.SignalQuality > 10)
                    {
                        using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(125, Color.White)))
                            g.FillRectangle(lBrush, (xPos + 5 + 2 + 2), (yPos + 14), 2, 8);
                    }
                    if (theSatellite.SignalQuality > 25)
                    {
                        using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(150, Color.White)))
                            g.FillRectangle(lBrush, (xPos + 5 + 2 + 2 + 2 + 2), (yPos + 11), 2, 11);
                    }
                    if (theSatellite.SignalQuality > 30)
                    {
                        using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(170, Color.White)))
                            g.FillRectangle(lBrush, (xPos + 5 + 2 + 2 + 2 + 2 + 2 + 2), (yPos + 8), 2, 14);
                    }
                    if (theSatellite.SignalQuality > 90)
                    {
                        using (SolidBrush lBrush = new SolidBrush(Color.FromArgb(200, Color.White)))
                            g.FillRectangle(lBrush, (xPos + 5 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2), (yPos + 7), 2, 15);
                    }
                    // The previous sky plot is let go once the new one is shown.
                    Image lOldImage = picSatellites.Image;
                    picSatellites.Image = theImage;
                    if (lOldImage != null && lOldImage != theImage)
                    {
                        lOldImage.Dispose();
                    }
                }
                // With no satellites in the list, theImage was never assigned to the picture, so
                // it is disposed here instead.
                g.Dispose();
                thePen.Dispose();
                if (picSatellites.Image != theImage)
                {
                    theImage.Dispose();
                }
            }
        }
        /// <summary>
        /// Stops polling only. The port and parser stay as they are.
        /// </summary>
        private void PauseGPS()
        {
            refreshGPSTimer.Enabled = false;
        }
        /// <summary>
        /// Polling resumes only if the helper still holds a port.
        /// </summary>
        private void ResumeGPS()
        {
            if (GPSHelper.GPSPort != null)
            {
                refreshGPSTimer.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// One-shot tick that compares each slider group with its cached last* values and updates
        /// the cache. With AutoMeasure, any changed group leads to a single full recompute at the
        /// end, however many groups changed. Without it, azimuth and zenith changes only redraw
        /// their selection overlays, and the other groups just update the cache.
        /// </summary>
        private void refreshSettings_Tick(object sender, EventArgs e)
        {
            bool forceChange = false;
            refreshSettings.Enabled = false;
            if ((lastLatitude != trkLatitude.Value) || (lastLongitude != trkLongitude.Value))
            {
                lastLatitude = trkLatitude.Value;
                lastLongitude = trkLongitude.Value;
                if (Properties.Settings.Default.AutoMeasure)
                    forceChange = true;
            }

            if ((lastSunflecksZero != trkSunflecksZero.Value) || (lastSunflecksSpan != trkSunflecksSpan.Value) ||
                (lastPARZero != trkPARZero.Value) || (lastPARSpan != trkPARSpan.Value))
            {
                lastSunflecksZero = trkSunflecksZero.Value;
                lastSunflecksSpan = trkSunflecksSpan.Value;
                lastPARZero = trkPARZero.Value;
                lastPARSpan = trkPARSpan.Value;
                if (Properties.Settings.Default.AutoMeasure)
                    forceChange = true;
            }

            if ((lastAzimuthDivisions != trkAzimuthDivs.Value) || (lastAzimuthStartingAngle != trkAzimuthStartingAngle.Value) || (lastAzimuthEndingAngle != trkAzimuthEndingAngle.Value))
            {
                lastAzimuthDivisions = trkAzimuthDivs.Value;
                lastAzimuthStartingAngle = trkAzimuthStartingAngle.Value;
                lastAzimuthEndingAngle = trkAzimuthEndingAngle.Value;
                if (Properties.Settings.Default.AutoMeasure)
                    forceChange = true;
                else
                    DrawAzimuthSelection();
            }

            if ((lastZenithDivisions != trkZenithDivs.Value) || (lastZenithStartingAngle != trkZenithStartingAngle.Value) || (lastZenithEndingAngle != trkZenithEndingAngle.Value))
            {
                lastZenithDivisions = trkZenithDivs.Value;
                lastZenithStartingAngle = trkZenithStartingAngle.Value;
                lastZenithEndingAngle = trkZenithEndingAngle.Value;
                if (Properties.Settings.Default.AutoMeasure)
                    forceChange = true;
                else
                    DrawZenithSelection();
            }

            if ((lastThreshold != trkThreshold.Value) || (lastViewableRange != trkViewableRange.Value))
            {
                lastThreshold = trkThreshold.Value;
                lastViewableRange = trkViewableRange.Value;
                if (Properties.Settings.Default.AutoMeasure)
                    forceChange = true;
            }

            if (forceChange)
            {
                refreshFilteredImage_Tick(null, null);
            }
        }

        /// <summary>
        /// Creates the folder named in the text box if it is missing. Any failure, including an
        /// empty or malformed path that the directory API rejects, shows a message and returns
        /// false instead of throwing.
        /// </summary>
        private bool verifyOutputFolder()
        {
            try
            {
                if (!Directory.Exists(txtOutputFolder.Text))
                {
                    Directory.CreateDirectory(txtOutputFolder.Text);
                }
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("Error creating output folder", this.Text);
                return false;
            }
        }

        /// <summary>
        /// Opens the folder through the shell, but only after it has been verified or created.
        /// </summary>
        private void btnOutputBrowse_Click(object sender, EventArgs e)
        {
            clickEffect.PlaySync();
            if (verifyOutputFolder())
            {
                Process.Start(txtOutputFolder.Text);
            }
        }

        private void lblOutputFolderDescription_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the output folder only when the dialog is confirmed with OK. Cancelling leaves
        /// the text box unchanged.
        /// </summary>
        private void btnOutputBrowse_Click_1(object sender, EventArgs e)
        {
            clickEffect.PlaySync();

            DialogResult d = folderBrowserDialog.ShowDialog(this);
            if (d == System.Windows.Forms.DialogResult.OK)
            {
                txtOutputFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }
    }
}
