/*
 * Works on record files written to fresh temporary folders. One test builds three four-file
 * records, excludes one and replays the review delete loop, counting what stays and what reaches
 * the trash under a redirected XDG data folder. The other saves a record through the form and
 * loads it back with LoadRecord, comparing the restored camera bitmap with the saved raw picture.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CI_110.Tests
{
    /// <summary>
    /// Saved records on disk: Review -> Delete to the trash, and a saved record loading back.
    /// The folders are mixed-case because BuildRecord looks the companion files up lower-cased.
    /// </summary>
    public class RecordFilesTests
    {
        private static string NewFolder()
        {
            // Each call makes a new folder whose name holds a space and capitals.
            string folder = Path.Combine(Path.GetTempPath(), "CI110 Records " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string Field(object aRecord, string aName)
        {
            // Reads a public instance field by name through reflection; GetField returns null for
            // a missing name, so the call then throws.
            return (string)aRecord.GetType().GetField(aName).GetValue(aRecord);
        }

        [Fact]
        public void DeleteMovesIncludedRecordsToTrashAndKeepsExcludedOne()
        {
            string folder = NewFolder();
            string dataHome = NewFolder();
            // Pointing XDG_DATA_HOME at a temporary folder sends trashed files to its Trash/files
            // and Trash/info folders, following the freedesktop trash layout, away from the user's
            // own trash.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            foreach (string name in new[] { "Plot_A", "Plot_B", "Plot_C" })
            {
                File.WriteAllText(Path.Combine(folder, name + "D.txt"), "Timestamp: 2024-03-15 09:30AM\r\nTags: " + name + "\r\n");
                File.WriteAllText(Path.Combine(folder, name + "S.txt"), "Threshold: 128\r\n");
                File.WriteAllText(Path.Combine(folder, name + "P.png"), "");
                File.WriteAllText(Path.Combine(folder, name + "R.png"), "");
            }
            MainForm form = TestApp.NewForm();
            TestApp.Get<TextBox>(form, "txtOutputFolder").Text = folder;
            TestApp.Call(form, "btnReviewReset_Click", null, EventArgs.Empty);
            // Toggles the record at index 1 into the excluded list.
            TestApp.Call(form, "btnReviewExclude2_Click", null, EventArgs.Empty);

            Array records = TestApp.Get<Array>(form, "ReviewRecords");
            int[] excluded = TestApp.Get<int[]>(form, "ExcludedReviewRecords");
            Assert.Equal(3, records.Length);
            Assert.Equal(new[] { 1 }, excluded);
            // btnReviewDelete_Click's loop after its confirmation box.
            for (int x = 0; x < records.Length; x++)
            {
                if (Array.IndexOf(excluded, x) < 0)
                {
                    foreach (string file in new[] { "DataFile", "ProcessedImageFile", "SettingsFile", "RawImageFile" })
                    {
                        // Four files for each of the two included records give the eight trashed
                        // files and eight .trashinfo entries asserted below.
                        TestApp.Call(form, "DeleteFile", Field(records.GetValue(x), file));
                    }
                }
            }

            // Stripping D.txt from the kept record's data file name leaves the prefix its four
            // files share.
            string kept = Path.GetFileName(Field(records.GetValue(1), "DataFile")).Replace("D.txt", "");
            Assert.Equal(4, Directory.GetFiles(folder, kept + "*").Length);
            Assert.Equal(4, Directory.GetFiles(folder).Length);
            Assert.Equal(8, Directory.GetFiles(Path.Combine(dataHome, "Trash", "files")).Length);
            Assert.Equal(8, Directory.GetFiles(Path.Combine(dataHome, "Trash", "info"), "*.trashinfo").Length);
            // With the exclusion cleared, rebuilding the review finds only the kept record.
            TestApp.Set(form, "ExcludedReviewRecords", new int[0]);
            TestApp.Call(form, "btnReviewReset_Click", null, EventArgs.Empty);
            Assert.Equal("1", TestApp.Get<Label>(form, "lblReviewRecords").Text);
        }

        [Fact]
        public void SavedRecordPicturesLoadBackThroughLoadRecord()
        {
            string folder = NewFolder();
            MainForm form = TestApp.NewForm();
            TestApp.Get<TextBox>(form, "txtOutputFolder").Text = folder;
            TestApp.Get<TextBox>(form, "txtFilenamePrefix").Text = "Plot";
            TestApp.Call(form, "btnRecordSave_Click", null, EventArgs.Empty);

            // The four files land in the folder, not beside it with a backslash in their names.
            Assert.Equal(4, Directory.GetFiles(folder, "Plot_*").Length);
            string raw = Directory.GetFiles(folder, "Plot_*R.*")[0];
            object record = TestApp.Get<Array>(form, "ReviewRecords").GetValue(0);
            // 1 x 1 images are put in place first so the size checks show LoadRecord replaced
            // both.
            TestApp.Set(form, "m_CameraImage", new Bitmap(1, 1));
            TestApp.Set(form, "m_FilteredImage", new Bitmap(1, 1));
            TestApp.Call(form, "LoadRecord", record);

            Bitmap camera = TestApp.Get<Bitmap>(form, "m_CameraImage");
            using (Bitmap saved = new Bitmap(raw))
            {
                Assert.Equal(saved.Size, camera.Size);
                // Size and centre pixel must match the raw picture read straight from disk.
                Assert.Equal(saved.GetPixel(saved.Width / 2, saved.Height / 2).ToArgb(), camera.GetPixel(camera.Width / 2, camera.Height / 2).ToArgb());
            }
            Assert.NotEqual(new Size(1, 1), TestApp.Get<Bitmap>(form, "m_FilteredImage").Size);
        }
    }
}
