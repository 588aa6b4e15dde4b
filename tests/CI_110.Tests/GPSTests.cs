/*
 * Exercises the NMEA parser with fixed sentences fed through 256-byte buffers, then the form's GPS
 * path end to end over a pseudo-terminal that socat creates and a background thread keeps filled.
 * The parser tests show that a sentence cut across two reads is joined, that a checksum mismatch
 * drops a sentence, and how GGA, RMC, GSV and GSA fill their objects. The last test points the
 * saved GPS port settings at the pty, connects, runs one timer tick and reads the position from
 * the sliders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GPS;
using TrackbarTest;
using Xunit;

namespace CI_110.Tests
{
    public class GPSTests
    {
        const string GGA = "$GPGGA,142530.00,3326.8920,S,07039.4160,W,2,05,1.2,570.4,M,28.1,M,,*63\r\n";
        const string RMC = "$GPRMC,142530.00,A,3326.8920,S,07039.4160,W,0.02,0.00,130624,1.5,E,D*33\r\n";
        const string GSV = "$GPGSV,2,1,06,02,67,045,42,05,34,120,38,12,12,300,24,15,48,210,40*78\r\n";
        const string GSA = "$GPGSA,A,3,02,05,15,24,29,,,,,,,,1.9,1.2,1.5*33\r\n";

        /// <summary>
        /// A 256-byte read as refreshGPSTimer_Tick makes it: the unfilled end stays zero.
        /// </summary>
        static byte[] Read(string text)
        {
            byte[] buffer = new byte[256];
            // GetBytes throws if the text needs more than 256 bytes, so each caller keeps its text
            // under that size.
            Encoding.ASCII.GetBytes(text, 0, text.Length, buffer, 0);
            return buffer;
        }

        [Fact]
        public void SentenceSplitOverTwoReadsIsParsedOnceWhole()
        {
            NMEAProtocol nmea = new NMEAProtocol();
            // The first 40 characters end mid-sentence, so nothing is parsed yet and the quality
            // stays at its default.
            nmea.ParseBuffer(Read(GGA.Substring(0, 40)));
            Assert.Equal(GPSQuality.FixNotAvailable, nmea.GPGGA.GPSQuality);
            nmea.ParseBuffer(Read(GGA.Substring(40)));
            Assert.Equal(GPSQuality.Differential_GPS_SPSMode_FixValid, nmea.GPGGA.GPSQuality);
            Assert.Equal(570.4, nmea.GPGGA.Altitude);
            Assert.Equal(5, nmea.GPGGA.NumberOfSatellitesInUse);
        }

        [Fact]
        public void SentenceWithBadChecksumIsIgnored()
        {
            NMEAProtocol nmea = new NMEAProtocol();
            // Both checksums are changed so neither sentence validates, leaving latitude at 0.0
            // and quality at its default.
            nmea.ParseBuffer(Read(RMC.Replace("*33", "*34") + GGA.Replace("*63", "*6A")));
            Assert.Equal(0.0, nmea.GPRMC.Latitude);
            Assert.Equal(GPSQuality.FixNotAvailable, nmea.GPGGA.GPSQuality);
        }

        [Fact]
        public void SouthAndWestAreNegativeAndGSAMarksUsedSatellites()
        {
            NMEAProtocol nmea = new NMEAProtocol();
            nmea.ParseBuffer(Read(RMC + GSV + GSA));
            // 3326.8920,S is 33° plus 26.8920/60 = 0.4482°, negated for south: -33.4482; likewise
            // 07039.4160,W gives -(70 + 39.4160/60) = -70.65693.
            Assert.Equal(-33.4482, nmea.GPRMC.Latitude, 4);
            Assert.Equal(-70.65693, nmea.GPRMC.Longitude, 4);
            // Only the first of two GSV sentences is fed, so four of the six satellites in view
            // are listed; Satellites is keyed by PRN number, since key 15 is read with a count of
            // four.
            Assert.Equal(4, nmea.GPGSV.Satellites.Count);
            Assert.Equal(210, nmea.GPGSV.Satellites[15].Azimuth);
            // PRN 15 is in the GSA list of used satellites and PRN 12 is not.
            Assert.True(nmea.GPGSV.Satellites[15].Used);
            Assert.False(nmea.GPGSV.Satellites[12].Used);
        }

        [Fact]
        public void ConnectAndTimerTickReadTheGPSPort()
        {
            const string port = "/dev/ttyUSB9";
            ProcessStartInfo info = new ProcessStartInfo("socat", "-u STDIN PTY,link=" + port + ",rawer");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            Process socat = Process.Start(info);
            // GGA and RMC only, written as fast as the pty takes them, so that any 256-byte read
            // holds both whole. The write fails once socat has ended.
            Thread writer = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        socat.StandardInput.Write(GGA + RMC);
                    }
                }
                catch (IOException)
                {
                }
            });
            writer.IsBackground = true;
            writer.Start();
            try
            {
                // Waits up to 5 s, in 100 ms steps, for socat to create the port link.
                for (int i = 0; i < 50 && !File.Exists(port); i++)
                {
                    Thread.Sleep(100);
                }
                Properties.Settings.Default.GPSPort = port;
                Properties.Settings.Default.GPSBaud = "38400";
                MainForm form = TestApp.NewForm();

                TestApp.Call(form, "btnGPSConnect_Click", null, EventArgs.Empty);
                Assert.Equal("Connected", TestApp.Get<Label>(form, "lblGPSValue").Text);
                // Lets the writer fill the port before the tick reads it.
                Thread.Sleep(300);
                TestApp.Call(form, "refreshGPSTimer_Tick", null, EventArgs.Empty);
                // Disabling the form's timer keeps further ticks from touching the form while the
                // asserts run.
                TestApp.Get<System.Windows.Forms.Timer>(form, "refreshGPSTimer").Enabled = false;

                Assert.Equal("Yes", TestApp.Get<Label>(form, "lblGPSSatellitesValue").Text);
                Assert.Equal(-33.4482, TestApp.Get<TrackBarPlus>(form, "trkLatitude").Value, 3);
                Assert.Equal(-70.6569, TestApp.Get<TrackBarPlus>(form, "trkLongitude").Value, 3);
                Program.m_GPSPort.Close();
            }
            finally
            {
                socat.Kill();
                socat.WaitForExit();
                File.Delete(port);
                // The shared settings are cleared and saved so other tests start with no GPS port
                // set.
                Properties.Settings.Default.GPSPort = "";
                Properties.Settings.Default.GPSBaud = "";
                Properties.Settings.Default.Save();
            }
        }
    }
}
