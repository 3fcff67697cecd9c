/*
 * Checks the stand-alone dialogs of the main form, namely Options, KML conversion, spectrogram
 * merge, Help and About. Each test pre-answers the dialog that a menu item opens with Answer, then
 * clicks the item and asserts on the files or messages it produced. The helpers fill common file
 * dialogs and press buttons by their text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using VelsaRio;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    public class DialogJobTests
    {
        static DialogJobTests()
        {
            Bench.Folder();
        }

        /// <summary>Types the path into the next file dialog with this caption and confirms it.</summary>
        static void FileDialog(string caption, string path)
        {
            Answer(caption, d =>
            {
                // The same helper serves Save and Open dialogs, so it presses whichever of those
                // buttons the dialog has.
                Controls(d).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Controls(d).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        static void Press(Form d, string button)
        {
            Controls(d).OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        [Fact]
        public void OptionsAreKeptAfterRestart()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            // The Options dialog is answered before its menu item is clicked, and values 1 and 12
            // are set and confirmed with OK.
            Answer("Options", d =>
            {
                Field<NumericUpDown>(d, "nudSelectAreaMode").Value = 1;
                Field<NumericUpDown>(d, "nudFontSize").Value = 12;
                Press(d, "OK");
            });
            Item(f, "instrumentsToolStripMenuItem", "optionsToolStripMenuItem").PerformClick();
            f.Close();
            // Zeroing the static values first means that only a reload by the new Mainfrm can
            // bring back 1 and 12.
            Options.SelectAreaMode = Options.FontSize = 0;
            try
            {
                new Mainfrm().Close();
                Assert.Equal(1, Options.SelectAreaMode);
                Assert.Equal(12, Options.FontSize);
            }
            finally
            {
                // Writes 0 and 9 into the options items of device.xml, so later tests read those
                // values.
                InstruFile.WriteXmlLines(Path.Combine(Application.StartupPath, "device.xml"), "//options/item", new[] { "0", "9" });
            }
        }

        [Fact]
        public void CsvLogBecomesOnePlacemarkPerRowAndMalformedRowIsReported()
        {
            string csv = Path.Combine(Path.GetTempPath(), "v7gps.csv");
            File.WriteAllLines(csv, new[] { "Longitude,Latitude,Altitude,Level(dBm)", "120.30.27E,31.15.36N,12m,-45.5", "5.6.36W,40.30.0S,100.5m,-60", "120.30.27,31.15.36N,12m,-50" });
            Mainfrm f = new Mainfrm();
            f.Show();
            System.Collections.Generic.List<string> seen = null;
            FileDialog("Open File", csv);
            Answer("KML Convertor", d =>
            {
                seen = Click("Information", "OK");
                Press(d, "Convert");
                Press(d, "Close");
            });
            Item(f, "instrumentsToolStripMenuItem", "kmlConvertorToolStripMenuItem").PerformClick();
            f.Close();
            Assert.Contains("2 placemarks", seen.Single());
            Assert.Contains("line 4: 120.30.27,31.15.36N", seen.Single());
            XmlDocument kml = new XmlDocument();
            kml.Load(Path.ChangeExtension(csv, ".kml"));
            XmlNodeList points = kml.GetElementsByTagName("coordinates");
            Assert.Equal(2, points.Count);
            // 120.30.27E becomes 120 + 30/60 + 27/3600 = 120.5075 and 31.15.36N becomes 31.26. W
            // and S turn negative, so 5.6.36W gives -5.11, and the "m" is stripped from the
            // altitude.
            Assert.Equal("120.5075,31.26,12", points[0].InnerText);
            Assert.Equal("-5.11,-40.5,100.5", points[1].InnerText);
            Assert.Equal("Level(dBm): -60", kml.GetElementsByTagName("description")[1].InnerText);
        }

        static string Spectrogram(string name, params int[] minutes)
        {
            string file = Path.Combine(Path.GetTempPath(), name);
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
                foreach (int m in minutes)
                {
                    // Each frame is 8 bytes of ticks followed by 461 floats of -m-i, which is 1852
                    // bytes.
                    w.Write(new DateTime(2026, 1, 1, 10, m, 0).Ticks);
                    for (int i = 0; i < 461; i++)
                        w.Write((float)(-m - i));
                }
            return file;
        }

        [Fact]
        public void TwoSpectrogramFilesMergeIntoOneInTimeOrder()
        {
            // File a holds minutes 0 and 2 and file b holds minute 1, so a correct merge has to
            // interleave them as 0, 1, 2.
            string a = Spectrogram("v7a.SPG", 0, 2), b = Spectrogram("v7b.SPG", 1), merged = Path.Combine(Path.GetTempPath(), "v7m.SPG");
            File.Delete(merged);
            Mainfrm f = new Mainfrm();
            f.Show();
            System.Collections.Generic.List<string> seen = null;
            Answer("Spectrogram File Merge", d =>
            {
                FileDialog("Open File", a);
                Press(d, "Add");
                FileDialog("Open File", b);
                Press(d, "Add");
                FileDialog("Save File", merged);
                seen = Click("Information", "OK");
                Press(d, "Merge");
                Press(d, "Close");
            });
            Item(f, "instrumentsToolStripMenuItem", "spectrogramFileMergeToolStripMenuItem").PerformClick();
            f.Close();
            Assert.Contains("3 frames", seen.Single());
            byte[] m = File.ReadAllBytes(merged);
            Assert.Equal(3 * FileMerge.FrameSize, m.Length);
            for (int k = 0; k < 3; k++)
            {
                Assert.Equal(new DateTime(2026, 1, 1, 10, k, 0).Ticks, BitConverter.ToInt64(m, k * FileMerge.FrameSize));
                // The last float of frame k was written with i=460, so it is -k-460.
                Assert.Equal(-k - 460f, BitConverter.ToSingle(m, (k + 1) * FileMerge.FrameSize - 4));
            }
        }

        [Fact]
        public void HelpOpensTheHelpFileAndAboutShows()
        {
            File.Copy("Help.chm", Path.Combine(Application.StartupPath, "Help.chm"), true);
            string log = Path.Combine(Path.GetTempPath(), "v7viewer.log"), viewer = Path.Combine(Path.GetTempPath(), "v7viewer.sh");
            File.Delete(log);
            // The viewer script writes its first argument to the log, so the test can see which
            // file Help asked to open.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            Mainfrm f = new Mainfrm();
            f.Show();
            Item(f, "helpToolStripMenuItem", "helpTopicsToolStripMenuItem").PerformClick();
            // Polls for up to 50 × 100 ms for the log to appear.
            for (int i = 0; i < 50 && !File.Exists(log); i++)
                Pump(100);
            string opened = File.ReadAllText(log).Trim();
            Assert.Equal(Path.Combine(Application.StartupPath, "Help.chm"), opened);
            // "ITSF" is the signature at the start of a compiled HTML Help file.
            Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(opened), 0, 4));
            string text = null;
            Answer("About", d =>
            {
                text = Field<Label>(d, "label1").Text;
                Press(d, "OK");
            });
            Item(f, "helpToolStripMenuItem", "aboutToolStripMenuItem").PerformClick();
            f.Close();
            Assert.StartsWith("VelsaRio\r\nVersion ", text);
        }
    }
}
