using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CableTester;
using Handheld_Software_Tools;
using Xunit;

namespace HandheldSoftwareTools.Tests
{
    public class ConversionTests
    {
        /// <summary>
        /// The resulting plot reports Wtype = window + 1, as the tests assert.
        /// </summary>
        static PlotDisplayingForm ToDtf(Mainform f, PlotDisplayingForm p, int window)
        {
            p.Activate();
            Bench.Item(f, "traceToolStripMenuItem", "distanceToFaultToolStripMenuItem").PerformClick();
            DTF_Parameters d = Application.OpenForms.OfType<DTF_Parameters>().Single();
            Bench.Field<ComboBox>(d, "cboWindow").SelectedIndex = window;
            Bench.Field<Button>(d, "btnOK").PerformClick();
            return (PlotDisplayingForm)f.ActiveMdiChild;
        }

        static float PeakDistance(PlotDisplayingForm p)
        {
            // After conversion, each point's Frequency holds a distance, so the largest magnitude
            // gives the fault position.
            _DataSource[] ds = Bench.Field<_DataSource[]>(p, "ds");
            return ds.OrderByDescending(d => d.Magitude).First().Frequency;
        }

        [Fact]
        public void SmithChartShowsThePlotsPointsAndAMarkerReadsTheImpedance()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                _DataSource[] ds = Bench.Field<_DataSource[]>(Bench.Capture(f), "ds");
                Bench.Item(f, "traceToolStripMenuItem", "smithChartToolStripMenuItem").PerformClick();
                SmithPlotfrm s = (SmithPlotfrm)f.ActiveMdiChild;
                Assert.StartsWith("Smith_Chart", s.Text);
                // Each point is folded into real + 1000 times image, so one sequence checks both
                // parts.
                Assert.Equal(ds.Select(d => d.real + d.image * 1e3), Bench.Field<_DataSource[]>(s, "ds").Select(d => d.real + d.image * 1e3));
                Assert.False(Bench.Item(f, "traceToolStripMenuItem", "distanceToFaultToolStripMenuItem").Enabled);

                // Marker 1 is at mid-span (point 258); Z = 50 (1 + G) / (1 - G) worked out here.
                _DataSource g = ds[258];
                // With G = gr + j·gi and 1 − G = a + jb, multiplying by the conjugate gives r and
                // x over n = |1 − G|². For example, G = 0 gives a = 1, n = 1 and Z = 50 + j0.
                double a = 1 - g.real, b = -g.image, n = a * a + b * b;
                double r = 50 * ((1 + g.real) * a + g.image * b) / n, x = 50 * (g.image * a - (1 + g.real) * b) / n;
                string text = Bench.Field<Label>(s, "lblReadout").Text;
                Assert.Contains("M1  " + Math.Round(g.Frequency, 3) + " MHz  Z = " + Math.Round(r, 2) + (x < 0 ? " - j" : " + j") + Math.Round(Math.Abs(x), 2) + " Ohm", text);

                // A click on a trace point moves the marker there.
                PictureBox pb = Bench.Field<PictureBox>(s, "pictureBox1");
                // A point's pixel is the centre plus G·c, where c is half the smaller side less a
                // 20 px margin. Y is subtracted because screen y grows downward. Point 0 lies at 2
                // MHz.
                float c = Math.Min(pb.Width, pb.Height) / 2f - 20;
                Bench.Mouse(pb, "Down", (int)Math.Round(pb.Width / 2f + ds[0].real * c), (int)Math.Round(pb.Height / 2f - ds[0].image * c));
                Assert.StartsWith("M1  2 MHz", Bench.Field<Label>(s, "lblReadout").Text);
            }
            instrument.Stop();
        }

        [Fact]
        public void DtfShowsTheSimulatedFaultAt25MetresForEachWindow()
        {
            Instrument instrument = Bench.Start();
            string list = Bench.Temp("cables.lst");
            // The list holds one cable with velocity 0.85. Seeing 0.85 replace the typed 0.5 after
            // choosing combo entry 1 shows the file was loaded and applied.
            File.WriteAllLines(list, new[] { "[Cable File]", "FileType=COAX", "[FEEDER]", "PropagationVelocity=0.85", "InsertionLoss=0.1", "Frequency=1000", "Description=" });
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                p.Activate();
                Bench.Item(f, "traceToolStripMenuItem", "distanceToFaultToolStripMenuItem").PerformClick();
                DTF_Parameters d = Application.OpenForms.OfType<DTF_Parameters>().Single();
                Bench.Field<TextBox>(d, "txtVelocity").Text = "0.5";
                Dialogs.File(list);
                Bench.Field<Button>(d, "btnCableList").PerformClick();
                Bench.Field<ComboBox>(d, "cboCable").SelectedIndex = 1;
                Assert.Equal("0.85", Bench.Field<TextBox>(d, "txtVelocity").Text);
                Bench.Field<Button>(d, "btnCancel").PerformClick();

                // Every window type must still put the simulated fault between 24.7 and 25.3 m.
                for (int w = 0; w < 4; w++)
                {
                    PlotDisplayingForm dtf = ToDtf(f, p, w);
                    Assert.StartsWith("DTF_Chart", dtf.Text);
                    Assert.Equal(new[] { 5, w + 1 }, new[] { dtf.cDisplayType, dtf.Wtype });
                    Assert.Equal("DTF-RL", Bench.Field<string[]>(dtf, "PlotInformations")[9]);
                    Assert.InRange(PeakDistance(dtf), 24.7f, 25.3f);
                }
            }
            instrument.Stop();
        }

        [Fact]
        public void DtfPlotSavesReopensAndOverlays()
        {
            // Mode 3 decodes as cableloss. Window index 2 gives Wtype 3, which the reopened plot
            // keeps while reporting display type 8.
            Instrument instrument = Bench.Start(3);
            string path = Bench.Temp("dtf.trc");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm dtf = ToDtf(f, Bench.Capture(f), 2);
                Dialogs.File(path);
                Bench.Item(f, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
                Dialogs.File(path);
                Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                PlotDisplayingForm opened = (PlotDisplayingForm)f.ActiveMdiChild;
                Assert.Equal(path, opened.Text);
                Assert.Equal(new[] { 8, 3 }, new[] { opened.cDisplayType, opened.Wtype });
                _DataSource[] a = Bench.Field<_DataSource[]>(dtf, "ds"), b = Bench.Field<_DataSource[]>(opened, "ds");
                // The file round trip is compared to 4 places for magnitude and within 0.001 for
                // distance.
                Assert.Equal(a.Select(d => Math.Round(d.Magitude, 4)), b.Select(d => Math.Round(d.Magitude, 4)));
                Assert.All(a.Zip(b, (x, y) => x.Frequency - y.Frequency), e => Assert.InRange(e, -0.001f, 0.001f));
                Assert.InRange(PeakDistance(opened), 24.7f, 25.3f);

                Bench.Item(f, "traceToolStripMenuItem", "plotOverlayingToolStripMenuItem").PerformClick();
                // A mouse-up outside the reopened plot's image, then a mouse-enter on the DTF
                // plot, must leave the reopened trace in the DTF plot as overplotds1 with
                // ColorIndex 2.
                Bench.Mouse(Bench.Field<PictureBox>(opened, "pictureBox1"), "Up", -20, -20);
                Bench.Mouse(Bench.Field<PictureBox>(dtf, "pictureBox1"), "Enter", 0, 0);
                Assert.Equal(2, Bench.Field<int>(dtf, "ColorIndex"));
                Assert.Equal(b.Select(d => d.Magitude), Bench.Field<_DataSource[]>(dtf, "overplotds1").Select(d => d.Magitude));
                Bench.Item(f, "traceToolStripMenuItem", "plotOverlayingToolStripMenuItem").PerformClick();
            }
            instrument.Stop();
        }

        [Fact]
        public void TransformAndWindowsMatchHandValues()
        {
            // Types 1, 2 and 3 match Hamming, Blackman and Blackman-Harris. For example, Blackman
            // at n = 1 of 5 is 0.42 − 0.5·0 + 0.08·(−1) = 0.34.
            Assert.Equal(new[] { 0.08, 0.54, 1, 0.54, 0.08 }, DTF_Parameters.Window(5, 1).Select(w => Math.Round(w, 5)));
            Assert.Equal(new[] { 0, 0.34, 1, 0.34, 0 }, DTF_Parameters.Window(5, 2).Select(w => Math.Round(w, 5)));
            Assert.Equal(new[] { 0.00006, 0.21747, 1, 0.21747, 0.00006 }, DTF_Parameters.Window(5, 3).Select(w => Math.Round(w, 5)));

            // G = 1 at 0, F and 2F, where F = c/4 per metre: each step turns the phase by pi at
            // 1 m and by pi/2 at 0.5 m. Hamming(3) = 0.08, 1, 0.08 (sum 1.16):
            // rectangular at 0.5 m: |1 + j - 1| / 3. 0.5 m: |0.08 + j - 0.08| / 1.16; 1 m: |0.08 - 1 + 0.08| / 1.16.
            float F = (float)(299792458.0 / 4 / 1e6);
            _DataSource[] g = new _DataSource[3];
            for (int i = 0; i < 3; i++)
            {
                g[i].Frequency = F * i;
                g[i].real = 1;
            }
            // The expected values are 1/1.16 = 0.86207 and 0.84/1.16 = 0.72414.
            Assert.Equal(new[] { 1, 0.86207, 0.72414 }, DTF_Parameters.Transform(g, 1, 0, 0, 1, 1, false).Select(d => Math.Round(d.Magitude, 5)));
            Assert.Equal(new[] { 1, 1 / 3.0, 1 / 3.0 }.Select(v => Math.Round(v, 5)), DTF_Parameters.Transform(g, 1, 0, 0, 1 / 0.3048, 0, true).Select(d => Math.Round(d.Magitude, 5)));
            // A loss of 1 dB per metre is made up both ways: 0.724138 * 10^(2/20) at 1 m.
            Assert.Equal(0.91164, Math.Round(DTF_Parameters.Transform(g, 1, 1, 0, 1, 1, false)[2].Magitude, 5));
        }
    }
}
