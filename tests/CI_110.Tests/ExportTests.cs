/*
 * Checks the KML map export against three synthetic records on disk. WriteRecord lays down the
 * data, settings and picture files that the form's review step reads, the test excludes one
 * record, and the export is found as the one new CI110_*.kml in the application-data folder. The
 * same form then runs the export again after the settings files are removed, and runs the second
 * export button with an output folder that cannot be made. After each of these the set of KML
 * files must be unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace CI_110.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Writes the four files of one record, all sharing the name prefix: a D.txt data file
        /// whose Timestamp, Longitude and Latitude vary per call while PAR 412 and Altitude 30 are
        /// fixed, an S.txt settings file, and two empty P and R pictures.
        /// </summary>
        static void WriteRecord(string folder, string name, string timestamp, string longitude, string latitude)
        {
            File.WriteAllText(Path.Combine(folder, name + "D.txt"),
                "Timestamp: " + timestamp + "\r\nSunflecks: 12.5%\r\nPAR: 412\r\nLeaf Area Index: 2.31\r\nMean Leaf Angle: 45.0\r\n" +
                "Transmission coefficient for defuse penetration: 0.21\r\n\r\n" +
                "Zenith Divisions, Transmission coefficient, Extinction coefficient\r\n0-45,0.50,0.30\r\n45-90,0.60,0.20\r\n\r\n" +
                "Azimuth Divisions, Leaf Distribution\r\n0-180,0.50\r\n180-360,0.50\r\n\r\n" +
                "Longitude: " + longitude + "\r\nLatitude: " + latitude + "\r\nAltitude: 30\r\n\r\nTags: plot\r\n");
            File.WriteAllText(Path.Combine(folder, name + "S.txt"), "Azimuth Divs: 2\r\n\r\nZenith Divs: 2\r\n\r\n");
            File.WriteAllBytes(Path.Combine(folder, name + "P.png"), new byte[0]);
            File.WriteAllBytes(Path.Combine(folder, name + "R.png"), new byte[0]);
        }

        /// <summary>
        /// picGPS2 writes the same placemarks and tour as Review -> Export, into the application-data
        /// folder instead of a file chosen in a dialog.
        /// </summary>
        [Fact]
        public void MapExportHoldsOnlyTheIncludedRecords()
        {
            // Ticks in the name keep the folder unique per run; it is removed in the finally
            // block.
            string folder = Path.Combine(Path.GetTempPath(), "ci110export" + DateTime.Now.Ticks);
            Directory.CreateDirectory(folder);
            WriteRecord(folder, "rec1", "2024-03-15 09:30AM", "-122.5", "45.5");
            WriteRecord(folder, "rec2", "2024-03-15 09:40AM", "-122.6", "45.6");
            WriteRecord(folder, "rec3", "2024-03-15 09:50AM", "-122.7", "45.7");
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            Directory.CreateDirectory(appData);
            // Snapshot of KML files already present, so the export's own file can be told apart by
            // set difference and the failing runs can be checked for leaving nothing new.
            string[] before = Directory.GetFiles(appData, "CI110_*.kml");

            MainForm form = TestApp.NewForm();
            try
            {
                TestApp.Get<TextBox>(form, "txtOutputFolder").Text = folder;
                TestApp.Call(form, "BuildReview");
                object[] records = TestApp.Get<object[]>(form, "ReviewRecords");
                Assert.Equal(3, records.Length);
                // Excludes the record at index 1; its data text is read now to check later that no
                // placemark carries its timestamp.
                TestApp.Set(form, "ExcludedReviewRecords", new int[] { 1 });
                string excluded = File.ReadAllText(TestApp.Get<string>(records[1], "DataFile"));

                // Opening the written file fails without a KML viewer; its error box is closed.
                TestApp.Dialogs(() => TestApp.Call(form, "picGPS2_Click", null, EventArgs.Empty), DialogResult.OK);

                string kml = Directory.GetFiles(appData, "CI110_*.kml").Except(before).Single();
                XmlDocument doc = new XmlDocument();
                doc.Load(kml);
                // Deleted as soon as it is loaded, so the later before/after comparisons see the
                // folder as it was.
                File.Delete(kml);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("k", "http://www.opengis.net/kml/2.2");
                ns.AddNamespace("gx", "http://www.google.com/kml/ext/2.2");

                string[] names = doc.SelectNodes("//k:Placemark/k:name", ns).Cast<XmlNode>().Select(n => n.InnerText).ToArray();
                Assert.Equal(2, names.Length);
                // No placemark name may equal the excluded record's timestamp, matched as a whole
                // Timestamp line.
                Assert.DoesNotContain(names, n => excluded.Contains("Timestamp: " + n + "\r\n"));
                // Two included records give two tour stops as well as two placemarks.
                Assert.Equal(2, doc.SelectNodes("//gx:Tour/gx:Playlist/gx:FlyTo", ns).Count);
                foreach (XmlNode placemark in doc.SelectNodes("//k:Placemark", ns))
                {
                    string description = placemark.SelectSingleNode("k:description", ns).InnerText;
                    Assert.Contains("412", description);
                    Assert.Contains("P.PNG\"", description);
                    Assert.Contains("R.PNG\"", description);
                    // Coordinates are longitude, latitude, altitude: rec1 gives -122.5,45.5,30,
                    // the 30 coming from the Altitude line every record shares.
                    Assert.Matches(@"^-122\.\d,45\.\d,30$", placemark.SelectSingleNode("k:Point/k:coordinates", ns).InnerText);
                }

                // Records without their settings files: the export stops with an error box and
                // leaves no file behind.
                foreach (string settings in Directory.GetFiles(folder, "*S.txt"))
                {
                    File.Delete(settings);
                }
                var boxes = TestApp.Dialogs(() => TestApp.Call(form, "picGPS2_Click", null, EventArgs.Empty), DialogResult.OK);
                Assert.Contains(boxes, b => b.StartsWith("Error exporting KML file"));
                // The cursor must be back to the default even though the export failed part way.
                Assert.Equal(Cursors.Default, form.Cursor);
                Assert.Equal(before, Directory.GetFiles(appData, "CI110_*.kml"));

                // picGPS with an output folder that can't be made and no record saved yet.
                string blocker = Path.Combine(folder, "file");
                // A plain file named file blocks the folder path file/sub, so creating the output
                // folder must fail.
                File.WriteAllText(blocker, "");
                TestApp.Get<TextBox>(form, "txtOutputFolder").Text = Path.Combine(blocker, "sub");
                // Replaces the review list with an empty array of the same element type, so no
                // saved record is available.
                TestApp.Set(form, "ReviewRecords", Array.CreateInstance(records.GetType().GetElementType(), 0));
                TestApp.Set(form, "picGPSEnabled", true);
                boxes = TestApp.Dialogs(() => TestApp.Call(form, "picGPS_Click", null, EventArgs.Empty), DialogResult.OK);
                Assert.EndsWith("Error creating output folder", Assert.Single(boxes));
                Assert.Equal(before, Directory.GetFiles(appData, "CI110_*.kml"));
            }
            finally
            {
                form.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
