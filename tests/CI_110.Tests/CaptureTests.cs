using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TrackbarTest;
using Xunit;

namespace CI_110.Tests
{
    /// <summary>
    /// The live camera picture, the sensors, the contrast and USB re-plug, on the instrument
    /// stand-in of stubs/DirectShowLib (plugged in while STANDIN_CAMERA_IMAGE and
    /// STANDIN_SENSOR_PCM name its sample files).
    /// </summary>
    public class CaptureTests
    {
        /// <summary>
        /// A sample file of the stand-in, found in stubs/DirectShowLib above the test assembly.
        /// </summary>
        static string Sample(string name)
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "stubs", "DirectShowLib", name);
                if (File.Exists(path))
                {
                    return path;
                }
            }
            throw new FileNotFoundException(name);
        }

        static void PlugIn()
        {
            Environment.SetEnvironmentVariable("STANDIN_CAMERA_IMAGE", Sample("sample-canopy.png"));
            Environment.SetEnvironmentVariable("STANDIN_SENSOR_PCM", Sample("sample-sensors.pcm"));
        }

        static void Unplug()
        {
            Environment.SetEnvironmentVariable("STANDIN_CAMERA_IMAGE", null);
            Environment.SetEnvironmentVariable("STANDIN_SENSOR_PCM", null);
        }

        static void CleanUp(MainForm form)
        {
            // The form's sensor handler stays on the one AudioSampleGrabber, so sensing is stopped.
            TestApp.Call(form, "StopFlecksThread");
            Unplug();
            DeviceHelper.Release();
            form.Dispose();
        }

        /// <summary>
        /// A form with the instrument plugged in and Start pressed (the button then reads Pause).
        /// </summary>
        static MainForm StartedForm()
        {
            PlugIn();
            MainForm form = TestApp.NewForm();
            Assert.True(DeviceHelper.Enabled);
            TestApp.Call(form, "btnStartStop_Click", null, EventArgs.Empty);
            Assert.Equal("Pause", TestApp.Get<Button>(form, "btnStartStop").Text);
            return form;
        }

        static Bitmap NextPicture(MainForm form)
        {
            TestApp.Call(form, "refreshPreviewPicture_Tick", null, EventArgs.Empty);
            return (Bitmap)TestApp.Get<PictureBox>(form, "picRecordImage").Image;
        }

        static void SendDeviceChange()
        {
            MonitorUSB monitor = Program.usbMonitor;
            Message m = Message.Create(monitor.Handle, 537, IntPtr.Zero, IntPtr.Zero);
            typeof(MonitorUSB).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(monitor, new object[] { m });
        }

        [Fact]
        public void LivePictureShowsTheCameraFrame()
        {
            MainForm form = StartedForm();
            try
            {
                Bitmap shown = NextPicture(form);

                // Frames come bottom-up and are drawn 80 px to the left: a point of the picture box
                // shows the picture's point 80 px to the right, mirrored top to bottom.
                using (Bitmap picture = new Bitmap(Sample("sample-canopy.png")))
                {
                    foreach (Point p in new[] { new Point(240, 240), new Point(240, 40), new Point(100, 300) })
                    {
                        Assert.Equal(picture.GetPixel(p.X + 80, 479 - p.Y).ToArgb(), shown.GetPixel(p.X, p.Y).ToArgb());
                    }
                }
            }
            finally
            {
                CleanUp(form);
            }
        }

        [Fact]
        public void SensorBuffersReachTheParAverage()
        {
            MainForm form = StartedForm();
            try
            {
                // A reading needs 100 buffers of 10 ms; wait until every slot of the average is filled.
                double[] recentPAR = TestApp.Get<double[]>(form, "recentPAR");
                DateTime end = DateTime.Now.AddSeconds(15);
                while (Array.IndexOf(recentPAR, 0.0) >= 0 && DateTime.Now < end)
                {
                    TestApp.Pump();
                    Thread.Sleep(50);
                }
                form.refreshFlecksTimer_Tick(null, EventArgs.Empty);

                // The sample's left channel is a square wave of +-8192, a level of 25 % of full
                // scale, calibrated with the PAR zero and span as SetupLegacyDLL passes them.
                double zero = TestApp.Get<TrackBarPlus>(form, "trkPARZero").Value;
                double span = TestApp.Get<TrackBarPlus>(form, "trkPARSpan").Value;
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    zero /= Properties.Settings.Default.PARZeroMultipler;
                    span /= Properties.Settings.Default.PARSpanMultipler;
                }
                double expected = zero + span * 25.0;
                Assert.True(expected > 0);
                Assert.InRange(double.Parse(TestApp.Get<Label>(form, "lblPARValue").Text), expected - 0.05, expected + 0.05);
            }
            finally
            {
                CleanUp(form);
            }
        }

        [Fact]
        public void ContrastChangesTheNextFrame()
        {
            MainForm form = StartedForm();
            try
            {
                int before = NextPicture(form).GetPixel(240, 240).ToArgb();

                // Setting the slider raises trkContrast_ValueChanged.
                TestApp.Get<TrackBarPlus>(form, "trkContrast").Value = 100;

                Assert.NotEqual(before, NextPicture(form).GetPixel(240, 240).ToArgb());
            }
            finally
            {
                CleanUp(form);
            }
        }

        [Fact]
        public void PlugInBringsUpTheCameraAndUnplugReleasesIt()
        {
            Unplug();
            MainForm form = TestApp.NewForm();
            try
            {
                Assert.False(DeviceHelper.Enabled);

                PlugIn();
                SendDeviceChange();
                Assert.True(DeviceHelper.Enabled);

                // A device built before is kept, and a released one is built again.
                PictureBox preview = TestApp.Get<PictureBox>(form, "previewPic");
                Assert.True(DeviceHelper.InitCamera(false, preview));
                DeviceHelper.Release();
                Assert.True(DeviceHelper.InitCamera(false, preview));
                RENTELIO.Capture camera = DeviceHelper.CI110_Device;
                Assert.NotNull(camera.m_VideoGraph);

                Unplug();
                SendDeviceChange();
                Assert.Null(camera.m_VideoGraph);
                Assert.Null(camera.m_AudioGraph);
            }
            finally
            {
                CleanUp(form);
            }
        }
    }
}
