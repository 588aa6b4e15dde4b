/*
 * Drives MainForm through handlers called by name via TestApp and checks the results on sliders,
 * bitmaps, labels, files and registry values. Settings are covered from the load at start-up and
 * the driver registry values through the save on close and failing loads. The camera tabs are
 * driven by simulated drags, comparing pixels between the camera bitmap and its shaded copy. Then
 * come picture import by drag and drop, the review list, the advanced pages, the tab arrow keys
 * and the installer run under Mono's installutil. Tests write temporary folders and the shared
 * Settings.Default, and ZenithSelectionMode is set back to 1 after use.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CI_110.Properties;
using Microsoft.Win32;
using TrackbarTest;
using Xunit;

namespace CI_110.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Registry path of a device class key; the start-up test creates instance 0000 under it.
        /// </summary>
        const string DeviceClass = @"SYSTEM\CurrentControlSet\Control\Class\{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}";

        static double Slider(MainForm form, string name)
        {
            // Value is read as a double so slider checks can compare with fractional settings such
            // as -122.6.
            return TestApp.Get<TrackBarPlus>(form, name).Value;
        }

        static MouseEventArgs Mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ci110-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void Start_LoadsTheSettingsFileAndFixesTheDriverRegistry()
        {
            // CreateSubKey opens the key if it exists, and each value is first set to 1, so the
            // asserts only pass if the form wrote the new values while starting.
            RegistryKey device = Registry.LocalMachine.CreateSubKey(DeviceClass + @"\0000\settings");
            device.CreateSubKey("CommonProperties").SetValue("AudioInput", 1, RegistryValueKind.DWord);
            device.CreateSubKey("CommonProperties").SetValue("AudioPath", 1, RegistryValueKind.DWord);
            device.CreateSubKey("PropDefaults").SetValue("Volume", 1, RegistryValueKind.DWord);
            MainForm form = TestApp.NewForm();

            // These differ from the reset defaults checked later (threshold 50, 10 azimuth
            // divisions, zenith end 75), so they show a settings file was loaded rather than
            // defaults kept.
            Assert.Equal(45, Slider(form, "trkThreshold"));
            Assert.Equal(8, Slider(form, "trkAzimuthDivs"));
            Assert.Equal(72, Slider(form, "trkZenithEndingAngle"));
            Assert.Equal(-122.6, Slider(form, "trkLongitude"));
            Assert.Equal(5, device.OpenSubKey("CommonProperties").GetValue("AudioInput"));
            Assert.Equal(2, device.OpenSubKey("CommonProperties").GetValue("AudioPath"));
            Assert.Equal(0x1001, device.OpenSubKey("PropDefaults").GetValue("Volume"));
            form.Dispose();
        }

        [Fact]
        public void Close_WritesTheSettingsFileAndRemembersIt()
        {
            MainForm form = TestApp.NewForm();
            string file = TestApp.Get<TextBox>(form, "txtSettingsFile").Text;
            Assert.Equal(Settings.Default.SettingsFile, file);

            TestApp.Get<TrackBarPlus>(form, "trkThreshold").Value = 60;
            // Clearing the saved path first makes the last assert show that Close wrote it back.
            Settings.Default.SettingsFile = "";
            form.Close();

            // The label is padded so the colons line up, so the match includes the two spaces.
            Assert.Contains("Threshold level (%)  : 60\r\n", File.ReadAllText(file));
            Assert.Equal(file, Settings.Default.SettingsFile);
        }

        [Fact]
        public void SaveSettings_WritesBackTheLoadedSuntrackDates()
        {
            MainForm form = TestApp.NewForm();
            string file = Path.Combine(TempFolder(), "saved.cfg");
            form.SaveSettings(file);

            Assert.Contains("Month1               : 6\r\nDay1                 : 21\r\nMonth2               : 12\r\nDay2                 : 21\r\n", File.ReadAllText(file));
            form.Dispose();
        }

        [Fact]
        public void LoadSettings_ThrowsForAFileThatLacksAField()
        {
            MainForm form = TestApp.NewForm();
            string file = Path.Combine(TempFolder(), "short.cfg");
            // Renaming the Zenith divisions label leaves the file without that field; ci110.cfg is
            // read from the working directory.
            File.WriteAllText(file, File.ReadAllText("ci110.cfg").Replace("Zenith divisions", "Zenith"));

            Assert.ThrowsAny<Exception>(() => form.LoadSettings(file));
            // A path that does not exist must also throw.
            Assert.ThrowsAny<Exception>(() => form.LoadSettings(file + ".missing"));
            form.Dispose();
        }

        [Fact]
        public void AzimuthTab_DragSetsTheBlackoutSectorAndResetClearsIt()
        {
            MainForm form = TestApp.NewForm();
            // Relative to the centre (240, 240) the press is 100 px right and 100 px up and the
            // release 100 px right and 100 px down; the expected 45 and 135 are those points'
            // bearings clockwise from straight up.
            TestApp.Call(form, "picAzimuthCamera_MouseDown", null, Mouse(340, 140));
            TestApp.Call(form, "picAzimuthCamera_MouseMove", null, Mouse(340, 340));
            TestApp.Call(form, "picAzimuthCamera_MouseUp", null, Mouse(340, 340));

            Assert.Equal(45, Slider(form, "trkAzimuthStartingAngle"));
            Assert.Equal(135, Slider(form, "trkAzimuthEndingAngle"));
            Bitmap shaded = TestApp.Get<Bitmap>(form, "azimuthSelectionBitmap");
            Bitmap camera = TestApp.Get<Bitmap>(form, "m_CameraImage");
            // (400, 240) lies right of centre inside the 45 to 135 sector and must be shaded; (80,
            // 240) lies left of it and must be unchanged.
            Assert.NotEqual(camera.GetPixel(400, 240), shaded.GetPixel(400, 240));
            Assert.Equal(camera.GetPixel(80, 240), shaded.GetPixel(80, 240));

            TestApp.Call(form, "btnResetAzimuth_Click", null, EventArgs.Empty);
            Assert.Equal(10, Slider(form, "trkAzimuthDivs"));
            Assert.Equal(0, Slider(form, "trkAzimuthStartingAngle"));
            Assert.Equal(360, Slider(form, "trkAzimuthEndingAngle"));
            form.Dispose();
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(2, false)]
        public void ZenithTab_DragSetsTheBandInCircleAndRingMode(int mode, bool centreShaded)
        {
            Settings.Default.ZenithSelectionMode = mode;
            MainForm form = TestApp.NewForm();
            // The press is 192 px from centre and the drag ends 48 px from it; at 3.2 px per
            // degree these become the 60 and 15 asserted below.
            TestApp.Call(form, "picZenithCamera_MouseDown", null, Mouse(240 + 192, 240));
            TestApp.Call(form, "picZenithCamera_MouseMove", null, Mouse(240 + 48, 240));
            // The refresh tick redraws the shaded bitmap for the band still being dragged, before
            // mouse-up.
            TestApp.Call(form, "refreshZenithImage_Tick", null, EventArgs.Empty);
            Bitmap shaded = TestApp.Get<Bitmap>(form, "zenithSelectionBitmap");
            Bitmap camera = TestApp.Get<Bitmap>(form, "m_CameraImage");
            // (340, 240) is 100 px out, inside the band, and (250, 240) is 10 px out, inside the
            // inner circle; mode 1 alters only the inner pixel and mode 2 only the band pixel.
            Assert.Equal(!centreShaded, camera.GetPixel(340, 240) != shaded.GetPixel(340, 240));
            Assert.Equal(centreShaded, camera.GetPixel(250, 240) != shaded.GetPixel(250, 240));
            TestApp.Call(form, "picZenithCamera_MouseUp", null, Mouse(240 + 48, 240));
            // Mode is put back to 1 in the shared settings for the tests that follow.
            Settings.Default.ZenithSelectionMode = 1;

            Assert.Equal(15, Slider(form, "trkZenithStartingAngle"));
            Assert.Equal(60, Slider(form, "trkZenithEndingAngle"));

            // A band wholly inside the old start is taken as dragged.
            TestApp.Call(form, "picZenithCamera_MouseDown", null, Mouse(240 + 40, 240));
            TestApp.Call(form, "picZenithCamera_MouseMove", null, Mouse(240 + 5, 240));
            TestApp.Call(form, "picZenithCamera_MouseUp", null, Mouse(240 + 5, 240));
            // At 3.2 px per degree the 5 px and 40 px radii give 1.56 and 12.5, which end up as 1
            // and 12.
            Assert.Equal(1, Slider(form, "trkZenithStartingAngle"));
            Assert.Equal(12, Slider(form, "trkZenithEndingAngle"));

            TestApp.Call(form, "btnResetZenith_Click", null, EventArgs.Empty);
            Assert.Equal(0, Slider(form, "trkZenithStartingAngle"));
            Assert.Equal(75, Slider(form, "trkZenithEndingAngle"));
            form.Dispose();
        }

        [Fact]
        public void ImageTab_ViewableRangeSnapsAndMovesTheZenithMaximum()
        {
            MainForm form = TestApp.NewForm();
            TrackBarPlus range = TestApp.Get<TrackBarPlus>(form, "trkViewableRange");
            // Setting 170 does not keep that value: it snaps to 180, and the zenith slider's
            // maximum becomes half of it, 90.
            range.Value = 170;
            Assert.Equal(180, range.Value);
            Assert.Equal(90, TestApp.Get<TrackBarPlus>(form, "trkZenithEndingAngle").Maximum);
            TestApp.Get<TrackBarPlus>(form, "trkZenithEndingAngle").Value = 85;

            // On the 90° scale the start is drawn on the 75° scale too: 21° is a 55 px circle.
            TestApp.Get<TrackBarPlus>(form, "trkZenithStartingAngle").Value = 21;
            TestApp.Call(form, "testZ");
            Bitmap shaded = TestApp.Get<Bitmap>(form, "zenithSelectionBitmap");
            Bitmap camera = TestApp.Get<Bitmap>(form, "m_CameraImage");
            // (290, 240) is 50 px from centre, inside the 55 px circle, and (300, 240) is 60 px
            // out, beyond it.
            Assert.NotEqual(camera.GetPixel(290, 240), shaded.GetPixel(290, 240));
            Assert.Equal(camera.GetPixel(300, 240), shaded.GetPixel(300, 240));

            // Moving down from 180 snaps to 150, the maximum drops to 75, and the zenith end set
            // to 85 is pulled back to 75.
            range.Value = 179;
            Assert.Equal(150, range.Value);
            Assert.Equal(75, TestApp.Get<TrackBarPlus>(form, "trkZenithEndingAngle").Maximum);
            Assert.Equal(75, Slider(form, "trkZenithEndingAngle"));

            // A new press of plus steps by one, whatever step a long hold had grown to.
            TrackBarPlus threshold = TestApp.Get<TrackBarPlus>(form, "trkThreshold");
            double before = threshold.Value;
            // The press lands one pixel right of the plus button's x position, and the tick is
            // what applies the step.
            TestApp.Set(threshold, "increaseInterval", 5.0);
            TestApp.Call(threshold, "TrackBarPlus_MouseDown", null, Mouse(TestApp.Get<int>(threshold, "plusX") + 1, 60));
            TestApp.Call(threshold, "mouseFix_Tick", null, EventArgs.Empty);
            Assert.Equal(before + 1, threshold.Value);

            TestApp.Call(form, "btnResetImage_Click", null, EventArgs.Empty);
            Assert.Equal(50, Slider(form, "trkThreshold"));
            form.Dispose();
        }

        [Fact]
        public void Import_ADroppedPictureIsClippedToTheCircleAndOtherFilesGiveAnError()
        {
            MainForm form = TestApp.NewForm();
            string folder = TempFolder();
            // The picture is 480 x 480; the corner at (2, 2) lies outside the clipping circle and
            // must come out white.
            Bitmap picture = new Bitmap(480, 480);
            Graphics.FromImage(picture).Clear(Color.Green);
            picture.Save(Path.Combine(folder, "canopy.png"));
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "no picture");

            Drop(form, Path.Combine(folder, "canopy.png"));
            Bitmap shown = (Bitmap)TestApp.Get<PictureBox>(form, "picRecordImage").Image;
            Assert.Equal(Color.Green.ToArgb(), shown.GetPixel(240, 240).ToArgb());
            Assert.Equal(Color.White.ToArgb(), shown.GetPixel(2, 2).ToArgb());

            // A text file cannot be read as a picture, so the drop must end in the error box.
            Assert.Contains(TestApp.Dialogs(() => Drop(form, Path.Combine(folder, "notes.txt")), DialogResult.OK),
                d => d.Contains("Error importing camera image."));
            form.Dispose();
        }

        static void Drop(MainForm form, string file)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new string[] { file });
            TestApp.Call(form, "picRecordImage_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Fact]
        public void Review_PagesFiltersSelectsExcludesAndRewritesTags()
        {
            MainForm form = TestApp.NewForm();
            string folder = TempFolder();
            TestApp.Get<TextBox>(form, "txtOutputFolder").Text = folder;
            TestApp.Get<RadioButton>(form, "rbOutputFormatPNG").Checked = true;
            foreach (string prefix in new string[] { "a", "b", "c", "d", "e" })
            {
                TestApp.Get<TextBox>(form, "txtFilenamePrefix").Text = prefix;
                TestApp.Get<TextBox>(form, "txtLocationTag").Text = "plot " + prefix;
                // Each save uses its own prefix and tag, giving five records a to e in the output
                // folder.
                TestApp.Call(form, "btnRecordSave_Click", null, EventArgs.Empty);
            }
            Assert.Equal(5, Directory.GetFiles(folder, "*P.png").Length);
            TestApp.Call(form, "BuildReview");
            Label pages = TestApp.Get<Label>(form, "lblReviewPages");
            // Five records fill one page and part of a second.
            Assert.Equal("1 of 2", pages.Text);
            TestApp.Call(form, "btnReviewNext_Click", null, EventArgs.Empty);
            Assert.Equal("2 of 2", pages.Text);
            TestApp.Call(form, "btnReviewPrevious_Click", null, EventArgs.Empty);

            // Upper-case PLOT C matches the tag plot c, so the filter ignores case.
            TestApp.Get<TextBox>(form, "txtReviewFilter").Text = "PLOT C";
            TestApp.Call(form, "btnReviewFilter_Click", null, EventArgs.Empty);
            Assert.Equal("1", TestApp.Get<Label>(form, "lblReviewRecords").Text);
            TestApp.Call(form, "btnReviewReset_Click", null, EventArgs.Empty);
            Assert.Equal("5", TestApp.Get<Label>(form, "lblReviewRecords").Text);

            // The button toggles the record on the second panel, index 1, in and out of the
            // excluded list.
            TestApp.Call(form, "btnReviewExclude2_Click", null, EventArgs.Empty);
            Assert.Equal(new int[] { 1 }, TestApp.Get<int[]>(form, "ExcludedReviewRecords"));
            TestApp.Call(form, "btnReviewExclude2_Click", null, EventArgs.Empty);
            Assert.Empty(TestApp.Get<int[]>(form, "ExcludedReviewRecords"));

            TestApp.Get<TrackBarPlus>(form, "trkThreshold").Value = 70;
            // Selecting the first panel loads that record's settings, replacing the 70 with the
            // saved 45.
            TestApp.Call(form, "pnlReview1_Click", null, EventArgs.Empty);
            Assert.Equal(45, Slider(form, "trkThreshold"));
            TestApp.Get<TextBox>(form, "txtLocationTag").Text = "edited";
            // Editing the tag box after a record is loaded rewrites exactly one data file, written
            // with no space after Tags:.
            Assert.Single(Directory.GetFiles(folder, "*D.txt"), f => File.ReadAllText(f).Contains("Tags:edited\r\n"));
            form.Dispose();
        }

        [Fact]
        public void Advanced_PagesWarningAndImageFormat()
        {
            MainForm form = TestApp.NewForm();
            TestApp.Get<TabControl>(form, "tcMain").SelectedIndex = 6;
            Panel calibration = TestApp.Get<Panel>(form, "pnlBackground6");
            Panel warning = TestApp.Get<Panel>(form, "pnlBackground8");
            TestApp.Call(form, "btnAdvancedNext_Click", null, EventArgs.Empty);
            Assert.True(warning.Visible);
            TestApp.Call(form, "btnWarningNo_Click", null, EventArgs.Empty);
            Assert.False(warning.Visible);
            // Answering No hides the warning without showing the calibration page.
            Assert.False(calibration.Visible);
            TestApp.Call(form, "btnAdvancedNext_Click", null, EventArgs.Empty);
            TestApp.Call(form, "btnWarningYes_Click", null, EventArgs.Empty);
            Assert.True(calibration.Visible);
            TestApp.Call(form, "btnAdvancedPrevious_Click", null, EventArgs.Empty);
            Assert.False(calibration.Visible);

            string folder = TempFolder();
            TestApp.Get<TextBox>(form, "txtOutputFolder").Text = folder;
            TestApp.Get<TextBox>(form, "txtFilenamePrefix").Text = "site";
            TestApp.Get<RadioButton>(form, "rbOutputFormatJPG").Checked = true;
            TestApp.Call(form, "btnRecordSave_Click", null, EventArgs.Empty);
            // A JPG save writes two picture files named with the prefix and an underscore.
            Assert.Equal(2, Directory.GetFiles(folder, "site_*.jpg").Length);
            form.Dispose();
        }

        [Fact]
        public void ArrowKeys_SwitchTabsAndStopAtTheEnds()
        {
            MainForm form = TestApp.NewForm();
            TabControl tabs = TestApp.Get<TabControl>(form, "tcMain");
            // Left on the first tab keeps index 0 rather than wrapping.
            TestApp.Call(form, "tcMain_KeyUp", null, new KeyEventArgs(Keys.Left));
            Assert.Equal(0, tabs.SelectedIndex);
            TestApp.Call(form, "tcMain_KeyUp", null, new KeyEventArgs(Keys.Right));
            Assert.Equal(1, tabs.SelectedIndex);
            tabs.SelectedIndex = tabs.TabCount - 1;
            TestApp.Call(form, "tcMain_KeyUp", null, new KeyEventArgs(Keys.Right));
            Assert.Equal(tabs.TabCount - 1, tabs.SelectedIndex);
            form.Dispose();
        }

        [Fact]
        public void DriverInstaller_RunsUnderInstallUtil()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe CI_110.exe");
            info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process installUtil = Process.Start(info);
            // Output is read to the end before WaitForExit so a full pipe cannot stall the child.
            string output = installUtil.StandardOutput.ReadToEnd();
            installUtil.WaitForExit();

            // The installer output is the failure message, so a non-zero exit shows what
            // installutil printed.
            Assert.True(installUtil.ExitCode == 0, output);
            Assert.Contains("OnCommitted", output);
        }
    }
}
