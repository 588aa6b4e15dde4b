/*
 * Drives MainForm's picture analysis and sensor handling without a camera or sensor hardware. Each
 * test draws a synthetic picture or builds a raw PCM buffer, hands it to the form's non-public
 * handlers through TestApp, and then reads the result labels and fields. Preview always clears
 * m_CameraImage, passes the new picture to RefreshCameraImage and then runs the filtered-image
 * tick by hand, so each call analyses the picture just drawn. The two sensor tests fill the audio
 * grabber's buffer directly and call its data handler themselves, setting RefreshFlecks first each
 * time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TrackbarTest;
using Xunit;

namespace CI_110.Tests
{
    public class AnalysisTests
    {
        static void SetSlider(MainForm form, string name, double value)
        {
            TestApp.Get<TrackBarPlus>(form, name).Value = value;
        }

        static double Slider(MainForm form, string name)
        {
            return TestApp.Get<TrackBarPlus>(form, name).Value;
        }

        /// <summary>
        /// TrimEnd drops a trailing degree sign, so a label shown as an angle parses too; a label
        /// that is not a number makes double.Parse throw.
        /// </summary>
        static double Number(MainForm form, string name)
        {
            return double.Parse(TestApp.Get<Label>(form, name).Text.TrimEnd('°'));
        }

        /// <summary>
        /// Puts a light grey picture with the given leaf (dark grey) area in as the camera image
        /// and previews it.
        /// </summary>
        static void Preview(MainForm form, Rectangle leaf)
        {
            // 480 × 480 is 230400 pixels, so a 240 × 480 leaf covers exactly half of the picture
            // and a 240 × 240 leaf a quarter.
            Bitmap picture = new Bitmap(480, 480);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.FromArgb(200, 200, 200));
                g.FillRectangle(new SolidBrush(Color.FromArgb(60, 60, 60)), leaf);
            }
            TestApp.Set(form, "m_CameraImage", null);
            TestApp.Call(form, "RefreshCameraImage", picture);
            TestApp.Call(form, "refreshFilteredImage_Tick", null, null);
        }

        static MainForm NewAnalysisForm()
        {
            MainForm form = TestApp.NewForm();
            // Every analysis test starts from threshold 50 and the full 0 to 360 degree azimuth
            // range, so the whole picture is measured with the same settings.
            SetSlider(form, "trkThreshold", 50);
            SetSlider(form, "trkAzimuthStartingAngle", 0);
            SetSlider(form, "trkAzimuthEndingAngle", 360);
            return form;
        }

        [Fact]
        public void PreviewMeasuresTheOpenShareOfThePicture()
        {
            MainForm form = NewAnalysisForm();

            // Left half leafy: the gap fraction is about 0.5, both in the total and in the first
            // absorption row, and there is one row per zenith division in both the absorption and
            // zenith statistics.
            Preview(form, new Rectangle(0, 0, 240, 480));
            Assert.InRange(Number(form, "lblGapFractionValue"), 0.49, 0.51);
            string[] rows = TestApp.Get<Label>(form, "lblAbsorptionStats").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal((int)Slider(form, "trkZenithDivs"), rows.Length);
            Assert.InRange(double.Parse(rows[0]), 0.49, 0.51);
            Assert.Equal(rows.Length, TestApp.Get<Label>(form, "lblZenithStats").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
            double halfLeafLai = Number(form, "lblLeafAreaValue");
            Bitmap shown = TestApp.Get<Bitmap>(form, "m_FilteredImage");
            // Leaf (grey 60) must come out black and open sky (grey 200) white, checked at one
            // point in each half.
            Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(120, 240).ToArgb());
            Assert.Equal(Color.White.ToArgb(), shown.GetPixel(360, 240).ToArgb());

            // Only the top-left quarter is leafy, so the gap fraction is about 0.75, and the
            // smaller leaf cover must give a smaller leaf area than the half-leafy picture.
            Preview(form, new Rectangle(0, 0, 240, 240));
            Assert.InRange(Number(form, "lblGapFractionValue"), 0.74, 0.76);
            Assert.True(Number(form, "lblLeafAreaValue") < halfLeafLai);

            // The filtered picture lies over the camera picture: a leaf edge stays in its column.
            Preview(form, new Rectangle(51, 0, 429, 480));
            shown = TestApp.Get<Bitmap>(form, "m_FilteredImage");
            // Rectangle(51, 0, 429, 480) spans columns 51 to 479, so column 50 must be white and
            // column 51 black.
            Assert.Equal(Color.White.ToArgb(), shown.GetPixel(50, 240).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(51, 240).ToArgb());
            form.Close();
        }

        [Fact]
        public void FullyLeafyPictureGivesAFiniteLai()
        {
            MainForm form = NewAnalysisForm();

            // No open pixel at all: the gap fraction is exactly 0, and the leaf area must still
            // come out positive and not infinite.
            Preview(form, new Rectangle(0, 0, 480, 480));
            double lai = Number(form, "lblLeafAreaValue");
            Assert.Equal(0.0, Number(form, "lblGapFractionValue"));
            Assert.True(lai > 0 && !double.IsInfinity(lai));
            form.Close();
        }

        [Fact]
        public void SensorSampleGivesCalibratedParAndSunflecks()
        {
            MainForm form = TestApp.NewForm();
            TestApp.Call(form, "refreshFlecksSettings_Tick", null, EventArgs.Empty);

            // Left (PAR) at half of full scale, right (sunflecks) at a quarter.
            byte[] sample = new byte[96000];
            // Each 4-byte frame holds a 16-bit little-endian left sample and then a right one, so
            // 96000 bytes make 24000 frames. i % 8 == 0 picks every other frame, so the left
            // sample alternates +16384 and -16384, a magnitude of 16384 / 32768 = 50 %. On the
            // right only the high byte is set, to 32, which gives 8192 = 25 %.
            for (int i = 0; i < sample.Length; i += 4)
            {
                short left = (short)(i % 8 == 0 ? 16384 : -16384);
                sample[i] = (byte)left;
                sample[i + 1] = (byte)(left >> 8);
                sample[i + 3] = 8192 >> 8;
            }
            // The grabber's buffer field is overwritten and its data handler is called directly,
            // as the grabber itself would, after RefreshFlecks is set.
            form.RefreshFlecks = true;
            TestApp.Set(TestApp.Get<object>(form, "AudioSampleGrabber"), "buffer", sample);
            TestApp.Call(form, "AudioSampleGrabber_DataReceived", null, EventArgs.Empty);

            // SetupLegacyDLL divides the sliders by the multipliers on OS major version 6 and above.
            Properties.Settings settings = Properties.Settings.Default;
            bool scaled = Environment.OSVersion.Version.Major >= 6;
            double parZero = Slider(form, "trkPARZero") / (scaled ? settings.PARZeroMultipler : 1);
            double parSpan = Slider(form, "trkPARSpan") / (scaled ? settings.PARSpanMultipler : 1);
            double flecksZero = Slider(form, "trkSunflecksZero") / (scaled ? settings.SunflecksZeroMultipler : 1);
            double flecksSpan = Slider(form, "trkSunflecksSpan") / (scaled ? settings.SunflecksSpanMultipler : 1);
            Assert.Equal(parZero + parSpan * 50, TestApp.Get<double>(form, "m_PAR"), 6);
            Assert.Equal(flecksZero + flecksSpan * 25, TestApp.Get<double>(form, "m_SunFlecks"), 6);
            form.Close();
        }

        [Fact]
        public void ParJumpOnTheTabAtIndexOneTakesADelayedPicture()
        {
            MainForm form = TestApp.NewForm();
            Properties.Settings.Default.ButtonTriggerEnabled = true;
            Properties.Settings.Default.ButtonTriggerMinValue = 300;
            Properties.Settings.Default.ButtonTriggerMaxValue = 1500;
            TestApp.Call(form, "refreshFlecksSettings_Tick", null, EventArgs.Empty);

            // PAR span 20 of ci110.cfg: 10 % of full scale reads 200, 60 % reads 1200.
            foreach (int tab in new int[] { 0, 1 })
            {
                TestApp.Set(form, "CurrentTab", tab);
                // 3277 ≈ 0.1 × 32768 and 19661 ≈ 0.6 × 32768: the first reading falls below the
                // 300 minimum and the second lies inside 300 to 1500. The test expects that rise
                // to arm a delayed picture only while tab 1 is current.
                foreach (short level in new short[] { 3277, 19661 })
                {
                    byte[] sample = new byte[96000];
                    for (int i = 0; i < sample.Length; i += 4)
                    {
                        // Only the left channel is written, so the right stays 0 and every frame
                        // has the same level.
                        sample[i] = (byte)level;
                        sample[i + 1] = (byte)(level >> 8);
                    }
                    form.RefreshFlecks = true;
                    TestApp.Set(TestApp.Get<object>(form, "AudioSampleGrabber"), "buffer", sample);
                    TestApp.Call(form, "AudioSampleGrabber_DataReceived", null, EventArgs.Empty);
                }
                Assert.Equal(tab == 1, TestApp.Get<bool>(form, "takeDelayedPicture"));
            }

            // After the trigger, sensing stays paused until snapPicture_Tick takes the picture,
            // which changes the gap fraction label and turns RefreshFlecks back on.
            Assert.False(form.RefreshFlecks);
            TestApp.Call(form, "snapPicture_Tick", null, EventArgs.Empty);
            Assert.NotEqual("0.0000", TestApp.Get<Label>(form, "lblGapFractionValue").Text);
            Assert.True(form.RefreshFlecks);
            form.Close();
        }
    }
}
