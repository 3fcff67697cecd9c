/*
 * Checks what the spectrum view draws and how the keypad reacts, by reading pixels of the plot and
 * the state of controls. Area finds the plot rectangle. TableText and LimitRow count pixels in it,
 * using the picture and module helpers of FileViewTests. The tests cover the peak table in live
 * and file views, the limit line and its margin, the round trip of an HY limit file through the
 * mask editor, and a TG state file view that leaves every keypad button disabled.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Analyser;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    /// <summary>
    /// The spectrum view draws the peak table and the limit's flat and margin lines its
    /// panels switch on; an HY limit file opens in its editor; a first-family file view disables
    /// the keypad's keys; the panels follow the window in front.
    /// </summary>
    public class SpectrumViewJobTests
    {
        static SpectrumViewJobTests()
        {
            Bench.Folder();
        }

        static Rectangle Area(HYMonitor m)
        {
            return Field<Rectangle>(Field<HySpectrumPlot>(FileViewTests.ModuleOf(m), "plot"), "area");
        }

        /// <summary>Light (text) pixels where the peak table stands: top left of the grid.</summary>
        static int TableText(HYMonitor m)
        {
            Bitmap b = FileViewTests.Picture(m);
            Rectangle a = Area(m);
            int n = 0;
            // The box is 156 px wide and 3 rows of 14 px high, starting 18 px below the grid top.
            // A pixel counts as text when all three channels are above 150.
            for (int x = a.Left + 4; x < a.Left + 160; x++)
                for (int y = a.Top + 18; y < a.Top + 18 + 14 * 3; y++)
                    if (b.GetPixel(x, y).R > 150 && b.GetPixel(x, y).G > 150 && b.GetPixel(x, y).B > 150) n++;
            return n;
        }

        /// <summary>Red (limit) pixels on the rows at amp dBm (reference 0 dBm, 10 dB/div).</summary>
        static int LimitRow(HYMonitor m, double amp)
        {
            Bitmap b = FileViewTests.Picture(m);
            Rectangle a = Area(m);
            // The grid spans 100 dB from 0 dBm at the top, so a level sits at Top -
            // amp*Height/100. For -50 dBm that is Top + Height/2.
            int y = (int)System.Math.Round(a.Top - amp * a.Height / 100);
            // Takes the best of the three rows around y, so that rounding by one pixel still finds
            // the line.
            return Enumerable.Range(y - 1, 3).Max(r => Enumerable.Range(a.Left, a.Width).Count(x => b.GetPixel(x, r).ToArgb() == Color.Red.ToArgb()));
        }

        static void PeakTable(Mainfrm f, HYMonitor m, bool on)
        {
            FileViewTests.Keypad(f, m).btnhy3peak.PerformClick();
            HY_Peak peak = Application.OpenForms.OfType<HY_Peak>().Single();
            Field<CheckBox>(peak, "chkPeakTableEn").Checked = on;
            // Pumps so the view redraws before the panel closes. Closing it lets the next
            // PeakTable call find a single HY_Peak.
            Pump(300);
            peak.Close();
        }

        [Fact]
        public void PeakTableShowsInTheLiveViewAndInATraceFileView()
        {
            Instrument ins = Start();
            ins.Mode = 1;
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor live = FileViewTests.Connect(f);
            int off = TableText(live);
            PeakTable(f, live, true);
            Assert.Equal(1, ins.SaPeakTable);
            // Switching the table on must add at least 100 light pixels. Switching it off must
            // return exactly to the earlier count.
            Assert.InRange(TableText(live), off + 100, 100000);
            PeakTable(f, live, false);
            Assert.Equal(off, TableText(live));
            string trc = FileViewTests.SaveAs(f, ".TRC");
            ins.Stop();
            HYMonitor view = (HYMonitor)FileViewTests.Open(f, trc);
            off = TableText(view);
            PeakTable(f, view, true);
            // The table in the file view is built from the file's own traces, which have three
            // peaks.
            Assert.Equal(3, Field<HY_Para>(FileViewTests.ModuleOf(view), "hy_sapara").PeakList.Count);
            Assert.InRange(TableText(view), off + 100, 100000);
            f.Close();
        }

        [Fact]
        public void FileViewInFrontKeepsItsPeakTableWhileTheLiveWindowPolls()
        {
            Instrument ins = Start();
            ins.Mode = 1;
            Mainfrm f = new Mainfrm();
            f.Show();
            FileViewTests.Connect(f);
            HYMonitor view = (HYMonitor)FileViewTests.Open(f, FileViewTests.SaveAs(f, ".TRC"));
            int off = TableText(view);
            FileViewTests.Keypad(f, view).btnhy3peak.PerformClick();
            CheckBox table = Field<CheckBox>(Application.OpenForms.OfType<HY_Peak>().Single(), "chkPeakTableEn");
            table.Checked = true;
            // The live window keeps polling for 1200 ms. The check box and the drawing in the file
            // view in front must not be reset by it.
            Pump(1200);
            Assert.True(table.Checked);
            Assert.InRange(TableText(view), off + 100, 100000);
            table.Checked = false;
            Pump(1200);
            Assert.False(table.Checked);
            Assert.Equal(off, TableText(view));
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void LimitLineAndItsMarginShowWhenOn()
        {
            Instrument ins = Start();
            ins.Mode = 1;
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor m = FileViewTests.Connect(f);
            FileViewTests.Keypad(f, m).btnhy3limit.PerformClick();
            HY_Limit p = Application.OpenForms.OfType<HY_Limit>().Single();
            Field<CheckBox>(p, "chkLimit1En").Checked = true;
            Field<CheckBox>(p, "chkL1LineEn").Checked = true;
            Field<CheckBox>(p, "chkLimit1MarginEn").Checked = true;
            Field<NumericUpDown>(p, "numudL1Line").Value = -50;
            Field<NumericUpDown>(p, "numudMarginValue").Value = 3;
            Field<Button>(p, "btnApply").PerformClick();
            Pump(300);
            int width = Area(m).Width;
            Assert.InRange(LimitRow(m, -50), width * 9 / 10, width + 1);
            Assert.InRange(LimitRow(m, -53), width / 2, width + 1);
            Field<CheckBox>(p, "chkL1LineEn").Checked = false;
            Pump(300);
            // Turning only the line off also removes its margin line.
            Assert.Equal(new[] { 0, 0 }, new[] { LimitRow(m, -50), LimitRow(m, -53) });
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void NewHyLimitFileOpensInItsEditorAndSavesAChangedPoint()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            // The last argument 2 is passed to EditorJobTests.New along with the New ▸ Limit menu
            // item.
            Form ed = EditorJobTests.New(f, Item(f, "fileToolStripMenuItem", "newToolStripMenuItem", "limitToolStripMenuItem"), 2);
            EditorJobTests.Set(ed, "txtFreq", "900MHz", "txtAmp", "-40");
            EditorJobTests.Set(ed, "txtFreq", "1100MHz", "txtAmp", "-45");
            Field<ComboBox>(ed, "cboType").SelectedIndex = 1;
            Field<CheckBox>(ed, "chkThreshold").Checked = true;
            Field<TextBox>(ed, "txtThreshold").Text = "-70";
            string lim = EditorJobTests.SaveAs(ed, ".LIM");
            ed.Close();
            Form opened = FileViewTests.Open(f, lim);
            Assert.IsType<HyMaskEditor>(opened);
            // Rows read back as "Hz|dB", with the MHz text converted: 900MHz becomes 900000000.
            Assert.Equal(new[] { "900000000|-40", "1100000000|-45" }, EditorJobTests.Rows(opened));
            Assert.Equal(1, Field<ComboBox>(opened, "cboType").SelectedIndex);
            Assert.True(Field<CheckBox>(opened, "chkThreshold").Checked);
            Assert.Equal("-70", Field<TextBox>(opened, "txtThreshold").Text);
            // Entering a frequency that is already listed replaces that row's amplitude instead of
            // adding a row.
            EditorJobTests.Set(opened, "txtFreq", "900MHz", "txtAmp", "-42");
            Field<Button>(opened, "btnSave").PerformClick();
            // A separate editor loads the saved file, which proves that btnSave wrote the change
            // to disk.
            HyMaskEditor again = new HyMaskEditor(0, 0);
            again.LoadFile(lim);
            Assert.Equal(new[] { "900000000|-42", "1100000000|-45" }, EditorJobTests.Rows(again));
            f.Close();
        }

        [Fact]
        public void TgStateFileViewDisablesTheKeypad()
        {
            Instrument ins = Start();
            ins.Mode = 3;
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor live = FileViewTests.Connect(f);
            Assert.True(FileViewTests.Keypad(f, live).btnhy3trace.Enabled);
            string sta = FileViewTests.SaveAs(f, ".STA");
            ins.Stop();
            HYMonitor view = (HYMonitor)FileViewTests.Open(f, sta);
            Assert.IsType<TGModule>(FileViewTests.ModuleOf(view));
            // Opened as a TGModule file view, the keypad has no enabled button at all, while the
            // live window had trace enabled.
            Assert.DoesNotContain(Controls(FileViewTests.Keypad(f, view)).OfType<Button>(), b => b.Enabled);
            f.Close();
        }
    }
}
