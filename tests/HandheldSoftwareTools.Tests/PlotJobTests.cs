/*
 * Drives the handheld tool's main window against an instrument from Bench.Start: each test opens a
 * Mainform, captures a trace into a PlotDisplayingForm child, then works menus, mouse and dialogs
 * and reads private fields through Bench.Field to check the result. Dialogs are armed with
 * Dialogs.Click, Answer or File before the action that raises them, because the boxes are modal
 * and would otherwise block the test thread. The list a Click returns holds each box as caption,
 * colon and text. Every test stops its instrument at the end so the next one can start a fresh
 * one.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CableTester;
using Handheld_Software_Tools;
using Xunit;

namespace HandheldSoftwareTools.Tests
{
    public class PlotJobTests
    {
        [Fact]
        public void CaptureShowsTheInstrumentsTraceOrReportsNoConnection()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                MBound mb = Bench.Field<MBound>(p, "mb");
                Assert.Equal(517, Bench.Field<_DataSource[]>(p, "ds").Length);
                Assert.Equal(new[] { 2f, 500f }, new[] { mb.first, mb.last });
                // Element 9 of PlotInformations carries the plot type, FREQ-RL here; the text
                // export below heads the same trace as Return Loss.
                Assert.Equal("FREQ-RL", Bench.Field<string[]>(p, "PlotInformations")[9]);
                Assert.StartsWith("New_Chart", p.Text);
                // The instrument's log proves the capture asked it for the trace.
                Assert.Contains("ReadCurTRace?", instrument.Log);
                // A new capture starts with marker 1 ticked in the Trace ▸ Marker menu.
                Assert.True(Bench.Item(f, "traceToolStripMenuItem", "markerToolStripMenuItem", "marker1ToolStripMenuItem").Checked);

                // With the instrument stopped, the next capture must raise exactly one message
                // box, armed beforehand to be answered OK.
                instrument.Stop();
                var seen = Dialogs.Click(1, "OK");
                Bench.Capture(f);
                Assert.Equal(new[] { "Error!: Check USB connection!" }, seen);
            }
        }

        [Fact]
        public void MouseShowsValuesAndMovesAMarker()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                // A normal window of fixed size gives the picture box a known size, so the pixel
                // positions below land on the plot.
                f.WindowState = FormWindowState.Normal;
                f.Size = new System.Drawing.Size(1000, 800);
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                PictureBox pb = Bench.Field<PictureBox>(p, "pictureBox1");
                // The plot area is taken to start at a twelfth of the box width and span seven
                // eighths of it, so x0 + w / 4 is a quarter of the way along, e.g. 66 + 175 = 241
                // for an 800-pixel box.
                int x0 = pb.Width / 12, w = pb.Width * 7 / 8, y = pb.Height / 3;
                Bench.Mouse(pb, "Move", x0 + w / 4, y);
                // Moving over the plot writes the reading under the cursor, with its frequency in
                // MHz, to the first status strip item.
                Assert.Contains("MHz", f.statusstrip1.Items[0].Text);

                // Clicking Marker 2 turns on the second entry of MarkerOnOff and ticks its menu
                // item.
                Bench.Item(f, "traceToolStripMenuItem", "markerToolStripMenuItem", "marker2ToolStripMenuItem").PerformClick();
                Assert.True(Bench.Field<bool[]>(p, "MarkerOnOff")[1]);
                Assert.True(Bench.Item(f, "traceToolStripMenuItem", "markerToolStripMenuItem", "marker2ToolStripMenuItem").Checked);

                // Xcoordinate holds each marker's position as a fraction of the plot width, so x0
                // + x[0] * w is marker 1's pixel column.
                float[] x = Bench.Field<float[]>(p, "Xcoordinate");
                Bench.Mouse(pb, "Down", (int)(x0 + x[0] * w), y);
                // Pressing on marker 1, moving to the quarter point three times and releasing
                // there drags the marker.
                for (int i = 0; i < 3; i++)
                    Bench.Mouse(pb, "Move", x0 + w / 4, y);
                Bench.Mouse(pb, "Up", x0 + w / 4, y);
                // Marker 1 must now sit near 0.25, checked within 0.2 to 0.3 to allow for pixel
                // rounding.
                Assert.InRange(Bench.Field<float[]>(p, "Xcoordinate")[0], 0.2f, 0.3f);
            }
            instrument.Stop();
        }

        [Fact]
        public void SaveAsSaveAndTheCloseQuestion()
        {
            Instrument instrument = Bench.Start();
            string path = Bench.Temp("trace.trc");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                // Yes to the question, then Cancel in Save As: the plot stays open.
                int n = 0;
                // The counter n tells the two dialogs apart, since one handler answers both in the
                // order they appear.
                Dialogs.Answer(2, d => { string b = n++ == 0 ? "Yes" : "Cancel"; Dialogs.Controls(d).OfType<Button>().First(c => c.Text == b).PerformClick(); });
                p.Close();
                // Cancelling Save As aborts the close, so the form is not disposed.
                Assert.False(p.IsDisposed);

                // Dialogs.File arms the next file dialog with path; Save As then titles the plot
                // with it and writes the file.
                Dialogs.File(path);
                Bench.Item(f, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
                Assert.Equal(path, p.Text);
                Assert.True(File.Exists(path));

                // The bytes from Save As are kept to show that Save, with no file dialog armed,
                // rewrites the same path with the marker 3 change.
                byte[] saved = File.ReadAllBytes(path);
                Bench.Item(f, "traceToolStripMenuItem", "markerToolStripMenuItem", "marker3ToolStripMenuItem").PerformClick();
                Bench.Item(f, "fileToolStripMenuItem", "saveToolStripMenuItem").PerformClick();
                Assert.NotEqual(saved, File.ReadAllBytes(path));

                // Marker 4 changes the plot again, so closing asks once with the path as caption;
                // No closes without saving and disposes the form.
                Bench.Item(f, "traceToolStripMenuItem", "markerToolStripMenuItem", "marker4ToolStripMenuItem").PerformClick();
                var seen = Dialogs.Click(1, "No");
                p.Close();
                Assert.Equal(new[] { path + ": Content changed, save changes?" }, seen);
                Assert.True(p.IsDisposed);
            }
            instrument.Stop();
        }

        [Fact]
        public void OpenShowsTheSavedTraceFromMenuRecentListAndCommandLine()
        {
            // Started with 1, the instrument gives a trace the plot labels FREQ-SWR instead of
            // FREQ-RL.
            Instrument instrument = Bench.Start(1);
            string path = Bench.Temp("vswr.trc");
            _DataSource[] captured;
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                captured = Bench.Field<_DataSource[]>(p, "ds");
                Dialogs.File(path);
                Bench.Item(f, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
                p.Close();

                Dialogs.File(path);
                Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                // File ▸ Open makes the loaded plot the active MDI child, titled with its path.
                PlotDisplayingForm opened = (PlotDisplayingForm)f.ActiveMdiChild;
                Assert.Equal(path, opened.Text);
                // The reopened trace must hold the same magnitudes, in the same order, as the one
                // saved.
                Assert.Equal(captured.Select(d => d.Magitude), Bench.Field<_DataSource[]>(opened, "ds").Select(d => d.Magitude));
                Assert.Equal("FREQ-SWR", Bench.Field<string[]>(opened, "PlotInformations")[9]);
                opened.Close();

                // The File menu is held open while the first Recent Files entry is read; it must
                // be the file just saved.
                ToolStripMenuItem file = Bench.Item(f, "fileToolStripMenuItem");
                file.ShowDropDown();
                ToolStripItem recent = Bench.Item(f, "fileToolStripMenuItem", "recentFilesToolStripMenuItem").DropDownItems[0];
                file.HideDropDown();
                Assert.Equal(path, recent.Text);
                // Clicking the recent entry reopens the file with no file dialog armed.
                recent.PerformClick();
                Assert.Equal(path, f.ActiveMdiChild.Text);
            }
            // A Mainform built with a path opens that file as its active child on start.
            using (Mainform f = new Mainform(path))
            {
                f.Show();
                Assert.Equal(path, f.ActiveMdiChild.Text);
            }
            instrument.Stop();
        }

        [Fact]
        public void ExportTextImagesAndCopyImage()
        {
            Instrument instrument = Bench.Start();
            string text = Bench.Temp("trace.txt");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                Dialogs.File(text);
                Bench.Item(f, "fileToolStripMenuItem", "exportTextToolStripMenuItem").PerformClick();
                string[] lines = File.ReadAllLines(text);
                // The export writes a tab-separated header, then one line per point: 518 lines are
                // the header plus 517 points.
                Assert.Equal("Frequency(MHz)\tReturn Loss(dB)", lines[0]);
                Assert.Equal(518, lines.Length);
                // The second column of the first data line is the first point's magnitude,
                // compared to three decimal places.
                Assert.Equal(Bench.Field<_DataSource[]>(p, "ds")[0].Magitude, float.Parse(lines[1].Split('\t')[1]), 3);

                string[] images = { "plot.jpg", "plot.bmp", "plot.gif" };
                for (int i = 0; i < images.Length; i++)
                {
                    string image = Path.Combine(Path.GetDirectoryName(text), images[i]);
                    // The index i goes with each file name; each image read back must be as wide
                    // as the plot's picture box.
                    Dialogs.File(image, i);
                    Bench.Item(f, "fileToolStripMenuItem", "exportImageToolStripMenuItem").PerformClick();
                    using (System.Drawing.Image saved = System.Drawing.Image.FromFile(image))
                        Assert.Equal(Bench.Field<PictureBox>(p, "pictureBox1").Width, saved.Width);
                }

                // Edit ▸ Copy Plot puts the picture on the clipboard as an image.
                Bench.Item(f, "editToolStripMenuItem", "copyPlotToolStripMenuItem").PerformClick();
                Assert.True(Clipboard.ContainsImage());
            }
            instrument.Stop();
        }

        [Fact]
        public void ExitAsksForEachChangedPlotAndCancelKeepsTheProgramOpen()
        {
            Instrument instrument = Bench.Start();
            // The form is not in a using block because Exit disposes it, which the test checks.
            Mainform f = new Mainform("");
            f.Show();
            Bench.Capture(f);
            Bench.Capture(f);
            // Each of the two new plots asks once on Exit; Cancel keeps the program and both plot
            // windows open.
            var seen = Dialogs.Click(2, "Cancel");
            Bench.Item(f, "fileToolStripMenuItem", "exitToolStripMenuItem").PerformClick();
            Assert.Equal(2, seen.Count);
            Assert.All(seen, s => Assert.EndsWith("Save plot?", s));
            Assert.False(f.IsDisposed);
            Assert.Equal(2, f.MdiChildren.Length);

            // Answering No to both questions lets Exit go through without saving.
            seen = Dialogs.Click(2, "No");
            Bench.Item(f, "fileToolStripMenuItem", "exitToolStripMenuItem").PerformClick();
            Assert.True(f.IsDisposed);
            instrument.Stop();
        }
    }
}
