/*
 * Tests for the spectrum analyser panels driven from a connected monitor window, and for the same
 * panels opened on trace and state files. Connect and Key are shared with the other test classes.
 * Connect sets the Instrument's mode, connects through the main menu and returns the active MDI
 * child. Key opens the keypad and clicks one of its buttons. Each test checks three things: the
 * SCPI text in the Instrument's Log, filtered with Sent; the window's parameter object "pm"; and
 * the controls of the panel. The file tests save a live window with Module.SaveFiles, close it,
 * and then import the file into a fresh module object.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Analyser;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    public class SpectrumPanelTests
    {
        static SpectrumPanelTests()
        {
            Bench.Folder();
        }

        internal static HYMonitor Connect(Mainfrm f, Instrument ins, int mode)
        {
            // The mode has to be set before connecting, so that the window built on connect
            // matches it.
            ins.Mode = mode;
            f.Show();
            // Arms an answer for the "Connect" dialog before the menu click that opens it.
            Click("Connect", "Connect");
            Item(f, "instrumentsToolStripMenuItem", "connectToolStripMenuItem").PerformClick();
            Pump(300);
            // Relies on the new monitor being the active MDI child after the 300 ms pump.
            return (HYMonitor)f.ActiveMdiChild;
        }

        static HY_Para Para(HYMonitor m)
        {
            return Field<HY_Para>(m, "pm");
        }

        internal static T Key<T>(Mainfrm f, HYMonitor m, string key) where T : Form
        {
            Item(f, "viewToolStripMenuItem", "keyPadToolStripMenuItem").PerformClick();
            Field<Button>(Field<HY_keypad>(m, "keypad"), key).PerformClick();
            // Single throws if no form of type T is open, or if more than one is. Any earlier
            // panel of the same type must be closed before this call.
            return Application.OpenForms.OfType<T>().Single();
        }

        static string[] Sent(Instrument ins, string start)
        {
            // Copies the matching commands out while holding the lock on Log, so the caller gets a
            // fixed array in the order the commands were sent.
            lock (ins.Log) return ins.Log.Where(c => c.StartsWith(start)).ToArray();
        }

        [Fact]
        public void LimitLinesAreSetAndTheirPointsEdited()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = Connect(f, ins, 1);
            HY_Limit p = Key<HY_Limit>(f, m, "btnhy3limit");
            Field<CheckBox>(p, "chkLimit1En").Checked = true;
            Field<ComboBox>(p, "cboLimit1Type").SelectedIndex = 1;
            Field<CheckBox>(p, "chkL1LineEn").Checked = true;
            Field<NumericUpDown>(p, "numudMarginValue").Value = 3;
            Field<NumericUpDown>(p, "numudL1Line").Value = -40;
            Field<Button>(p, "btnApply").PerformClick();
            // One Apply sends the five LLINe1 commands in this order. Combo index 1 becomes TYPE
            // LOWer, and the line value carries a dBm suffix.
            Assert.Equal(new[] { ":CALCulate:LLINe1:STATe 1", ":CALCulate:LLINe1:TYPE LOWer", ":CALCulate:LLINe1:Y:STATe 1", ":CALCulate:LLINe1:MARGin 3", ":CALCulate:LLINe1:Y  -40dBm" },
                Sent(ins, ":CALCulate:LLINe1"));
            // Lets the read-back run before the parameter object and the controls are checked.
            Pump(100);
            HY_Limitstruct l = Para(m).Limit[0];
            Assert.Equal(new[] { 1, 1, 1 }, new[] { l.limitEn, l.limitTypeMode, l.limitlineEn });
            Assert.Equal(new[] { 3.0, -40.0 }, new[] { l.marginLimitValue, l.limitlineval });
            Assert.True(Field<CheckBox>(p, "chkLimit1En").Checked);
            Assert.Equal(-40, Field<NumericUpDown>(p, "numudL1Line").Value);

            Field<Button>(p, "btnLimit1Edit").PerformClick();
            HyLimitEdit e = Application.OpenForms.OfType<HyLimitEdit>().Single();
            // Three points are added. "abc" is refused, and an error box is answered only for that
            // one. The other two are parsed with unit letters: "1.2G" is 1.2e9 and "800M" is 8e8.
            foreach (string[] point in new[] { new[] { "1.2G", "-30" }, new[] { "abc", "-20" }, new[] { "800M", "-50" } })
            {
                Field<TextBox>(e, "txtX").Text = point[0];
                Field<TextBox>(e, "txtY").Text = point[1];
                // The answer is armed only for the bad point. For a good point seen stays null,
                // and the assert below accepts that.
                var seen = point[0] == "abc" ? Click("Error!", "OK") : null;
                Field<Button>(e, "btnAdd").PerformClick();
                Assert.True(seen == null || seen.Single() == "Error!: Invalid value!");
            }
            Field<Button>(e, "btnOK").PerformClick();
            // The points go out sorted by frequency, 800 MHz before 1.2 GHz, even though they were
            // entered the other way round.
            Assert.Equal(":CALCulate:LLINe1:DATA 800000000,-50,1200000000,-30", Sent(ins, ":CALCulate:LLINe1:DATA").Single());
            l = Para(m).Limit[0];
            Assert.Equal(2, l.pointNumber);
            Assert.Equal(new[] { 800e6, -50, 1.2e9, -30 }, new[] { l.point[0].freq, l.point[0].amp, l.point[1].freq, l.point[1].amp });
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void AmplitudeInAnotherUnitComesBackInThatUnit()
        {
            double dbm = 0;
            // The returned text and dbm differ by a constant 46.99. "10" in unit 1 stays 10 and
            // gives -36.99 dBm. "100" ends at 30 dBm, the fourth argument, and comes back as 30 +
            // 46.99 = 76.99.
            Assert.Equal(10, double.Parse(InputCheck.AmplitudeCheck(ref dbm, "10", 1, 30, -150, 0, 0)), 9);
            Assert.Equal(-36.99, dbm, 2);
            Assert.Equal(76.99, double.Parse(InputCheck.AmplitudeCheck(ref dbm, "100", 1, 30, -150, 1, 0)), 2);
            Assert.Equal(30, dbm);
        }

        [Fact]
        public void PeakSearchMovesTheMarkerAndBuildsThePeakTable()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = Connect(f, ins, 1);
            // The window's own Peak button is the keypad's PEAK key.
            m.toolStripButton11.PerformClick();
            HY_Peak p = Application.OpenForms.OfType<HY_Peak>().Single();
            // Pressing the window's Peak button already places marker 1 on the peak at 1 GHz.
            Assert.Equal(1e9, Para(m).Mark[0].MkValX);
            double[] x = new[] { "btnNextPeak", "btnNextPkLeft", "btnNextPkRight", "btnToCenter" }.Select(b =>
            {
                Field<Button>(p, b).PerformClick();
                return Para(m).Mark[0].MkValX;
            }).ToArray();
            // From 1 GHz the next peak is 1.05 GHz. The next peak to the left goes back to 1 GHz,
            // and the one to the right returns to 1.05 GHz. To Center moves the centre to the
            // marker and leaves the marker where it is.
            Assert.Equal(new[] { 1.05e9, 1e9, 1.05e9, 1.05e9 }, x);
            Assert.Equal(1.05e9, Para(m).CentFreqValue);
            Field<CheckBox>(p, "chkContPeak").Checked = true;
            Field<CheckBox>(p, "chkPeakTableEn").Checked = true;
            Field<NumericUpDown>(p, "numudPeakExcursion").Value = 10;
            Field<NumericUpDown>(p, "numudPeakThreshold").Value = -38;
            Field<Button>(p, "btnApply").PerformClick();
            Pump(100);
            Assert.Equal(1, Para(m).Mark[0].contPkEn);
            Assert.Equal(new[] { 10f, -38f }, new[] { Para(m).PeakExValue, Para(m).PeakThValue });
            // PeakList holds point indexes. With the centre at 1.05 GHz and 200 MHz spread over
            // 460 points, index i lies at 1.05e9 + 200e6*(i-230)/460. Index 115 gives 1.0e9 and
            // index 230 gives 1.05e9.
            Assert.Equal(new[] { 1.0e9, 1.05e9 }, Para(m).PeakList.Select(i => 1e9 + 50e6 + 200e6 * (i - 230) / 460).ToArray());
            Assert.True(Field<CheckBox>(p, "chkPeakTableEn").Checked);
            Field<CheckBox>(p, "chkContPeak").Checked = false;
            Field<ComboBox>(p, "cboPeakType").SelectedIndex = 1;
            Field<Button>(p, "btnPeakSearch").PerformClick();
            // Peak type index 1 sends MINimum mode, so the search lands on a low point near -90
            // dBm.
            Assert.InRange(Para(m).Mark[0].MkValY, -92, -88);
            Assert.Equal(1, Field<ComboBox>(p, "cboPeakType").SelectedIndex);
            // Exporting with no file name is refused with a warning, and nothing is sent.
            var refused = Click("Waring!", "OK");
            Field<Button>(p, "btnExpTabToCSV").PerformClick();
            Assert.Equal("Waring!: Please Input File Name!", refused.Single());
            Field<TextBox>(p, "txtPeakTable").Text = "peaks";
            Field<Button>(p, "btnExpTabToCSV").PerformClick();
            // This is the full order of the marker and peak commands across the test. The export
            // stores "peaks" as c:\peaks.csv, and the file the Instrument holds starts with the 1
            // GHz, -20 dBm peak.
            Assert.Equal(new[] { ":CALCulate:MARKer1:MAXimum", ":CALCulate:MARKer1:MAXimum:NEXT", ":CALCulate:MARKer1:MAXimum:LEFT", ":CALCulate:MARKer1:MAXimum:RIGHt",
                ":CALCulate:MARKer1:SET:CENTer", ":CALCulate:MARKer1:CPEak ON", ":CALCulate:MARKer:PEAK:TABLe:STATe 1", ":CALCulate:MARKer:PEAK:EXCursion 10",
                ":CALCulate:MARKer:PEAK:THReshold -38dBm", ":CALCulate:MARKer1:CPEak OFF", ":CALCulate:MARKer:PEAK:SEARch:MODE MINimum", ":CALCulate:MARKer1:MAXimum", ":MMEMory:STORe:PEAK \"c:\\peaks.csv\"" },
                Sent(ins, ":").Where(c => c.Contains("MARK") || c.Contains("PEAK")));
            Assert.StartsWith("1000000000,-20", Encoding.ASCII.GetString(ins.Files["peaks.csv"]));
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void TrackingGeneratorLevelOffsetAndNormalise()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = Connect(f, ins, 1);
            HY_TG p = Key<HY_TG>(f, m, "btnhy3amp");
            // Keeps a reference to the module's trace array, so that later reads see the values
            // after each poll.
            double[,] t = Field<double[,]>(Field<Module>(m, "module"), "tracedata");
            Field<CheckBox>(p, "chkAmptd").Checked = true;
            Field<NumericUpDown>(p, "numudAmpOffset").Value = 5;
            Field<Button>(p, "btnApply").PerformClick();
            Pump(100);
            Field<NumericUpDown>(p, "numudAmptd").Value = -20;
            Field<Button>(p, "btnApply").PerformClick();
            Pump(100);
            // The panel shows -20, but the stored level is -25: the -20 typed less the 5 dB offset
            // applied just before. The trace point follows the stored level.
            Assert.Equal(new double[] { 1, -25, 5 }, new double[] { Para(m).HytgampEn, Para(m).Hytgampval, Para(m).Hytgampoffs });
            Assert.Equal(-20, Field<NumericUpDown>(p, "numudAmptd").Value);
            Assert.InRange(t[0, 100], -25, -23);
            Field<NumericUpDown>(p, "numudAmptd").Value = -80;
            Field<Button>(p, "btnApply").PerformClick();
            // -80 is sent (it appears in the log below), yet the panel falls back to -20 and the
            // stored level stays -25. Until waits for the panel to change back.
            Until(() => Field<NumericUpDown>(p, "numudAmptd").Value == -20);
            Assert.Equal(-25, Para(m).Hytgampval);
            Assert.Equal(-20, Field<NumericUpDown>(p, "numudAmptd").Value);
            Field<Button>(p, "btnStoreRef").PerformClick();
            Pump(100);
            // Storing the reference switches the trace to View.
            Assert.True(Field<RadioButton>(p, "rbtnView").Checked);
            Field<CheckBox>(p, "chkNormEn").Checked = true;
            Field<NumericUpDown>(p, "numudNormRefLvl").Value = -10;
            Field<Button>(p, "btnApply").PerformClick();
            // With normalisation on, trace 4's mode flag becomes 3 and the trace sits at the -10
            // reference level.
            Assert.Equal(new[] { 1, 3 }, new[] { Para(m).HytgnormEn, Para(m).TraceModeFlag[3] });
            Assert.Equal(-10, Para(m).Hytgnormreflvl);
            Assert.InRange(t[0, 100], -10.5, -9.5);
            Assert.Equal(new[] { ":OUTPut:STATe 1", ":SOURce:POWer:OFFSet 5", ":SOURce:POWer:LEVel:IMMediate:AMPLitude -20dBm", ":SOURce:POWer:LEVel:IMMediate:AMPLitude -80dBm",
                ":CALCulate:NORMalize:STORe", ":CALCulate:NORMalize:STATe 1", ":CALCulate:NORMalize:REFLevel -10" }, Sent(ins, ":").Where(c => !c.StartsWith(":CALCulate:MARK")));
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void SemTraceModeAndDetectorLiveAndViewInAFile()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            // Mode 21 is the SEM measurement. Both settings take effect on change, without Apply.
            HYMonitor m = Connect(f, ins, 21);
            HY_SEM_Trace p = Key<HY_SEM_Trace>(f, m, "btnhy3trace");
            Field<RadioButton>(p, "rbtnMax").Checked = true;
            Field<ComboBox>(p, "cboDetector").SelectedIndex = 2;
            Assert.Equal(new[] { ":TRACe1:MODE MAXHold", ":SENSe:DETector:FUNCtion POSitive" }, Sent(ins, ":"));
            // The radio button and the combo index are stored as they are: trace mode 1 for
            // MaxHold and detector 2 for POSitive.
            Assert.Equal(new[] { 1, 2 }, new[] { Para(m).TraceModeFlag[0], Para(m).DetModeSelect[0] });
            Assert.True(Field<RadioButton>(p, "rbtnMax").Checked);
            string path = Path.Combine(Path.GetTempPath(), "sa-sem.TRC");
            Field<Module>(m, "module").SaveFiles(path);
            f.Close();
            ins.Stop();

            // The file view: only View is offered, and it edits the file's trace mode.
            HY_SEMmodule file = new HY_SEMmodule();
            // Importing device.xml fails, which shows that ImportFile returns false for a file
            // that is not a trace file.
            Assert.False(file.ImportFile(Path.Combine(Application.StartupPath, "device.xml"), 0));
            Assert.True(file.ImportFile(path, 0));
            int edits = 0;
            MessageEvent.FileEditEvent.Instance().OnFileEdit += (s) => edits++;
            // A file view offers only View. Choosing it sets the file's trace mode to 3 and raises
            // one file-edit event.
            file.ShowControlPanel(5, 0, "file", null);
            p = Application.OpenForms.OfType<HY_SEM_Trace>().Single();
            Assert.False(Field<RadioButton>(p, "rbtnMax").Enabled);
            Field<RadioButton>(p, "rbtnView").Checked = true;
            Assert.Equal(3, Field<HY_SEMPara>(file, "hy_Sempara").TraceModeFlag[0]);
            Assert.Equal(1, edits);
            p.Close();
        }

        [Fact]
        public void PeakSearchInAFileWorksOnTheFileTraces()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = Connect(f, ins, 1);
            string path = Path.Combine(Path.GetTempPath(), "sa-peak.TRC");
            Field<Module>(m, "module").SaveFiles(path);
            f.Close();
            ins.Stop();
            HY_ACPmodule file = new HY_ACPmodule();
            Assert.True(file.ImportFile(path, 0));
            HY_ACPPara a = Field<HY_ACPPara>(file, "hy_sapara");
            // Moving the marker to point 0 makes the first search start from the left edge.
            a.Mark[0].MkPtX = 0;
            int edits = 0;
            MessageEvent.FileEditEvent.Instance().OnFileEdit += (s) => edits++;
            file.ShowControlPanel(10, 0, "file", null);
            HY_Peak p = Application.OpenForms.OfType<HY_Peak>().Single();
            double[] x = new[] { "btnPeakSearch", "btnNextPeak", "btnNextPkLeft", "btnNextPkRight", "btnNextPkRight" }.Select(b =>
            {
                Field<Button>(p, b).PerformClick();
                return a.Mark[0].MkValX;
            }).ToArray();
            // In the file view the second Next Right stays at 1.05 GHz, because there is no peak
            // further right.
            Assert.Equal(new[] { 1e9, 1.05e9, 1e9, 1.05e9, 1.05e9 }, x);
            Field<CheckBox>(p, "chkPeakTableEn").Checked = true;
            // The file spans 0.9 to 1.1 GHz over 460 points, so index i lies at 0.9e9 +
            // 200e6*i/460. Indexes 230, 345 and 115 give 1.0, 1.05 and 0.95 GHz.
            Assert.Equal(new[] { 1e9, 1.05e9, 0.95e9 }, a.PeakList.Select(i => 0.9e9 + 200e6 * i / 460));
            // Six edit events: one for each of the five buttons and one for switching the table
            // on.
            Assert.Equal(6, edits);
            // A threshold below the number field's range shows as text; text that is no number is refused.
            p.Close();
            a.AmpUnit = 4;
            // In unit 4, -130 is below the number field's range, so the panel shows a text box
            // instead. The rejected "1x" then leaves the stored threshold unchanged.
            a.PeakThValue = -130;
            file.ShowControlPanel(10, 0, "file", null);
            p = Application.OpenForms.OfType<HY_Peak>().Single();
            TextBox box = Field<TextBox>(p, "txtpeakthreshold");
            Assert.True(box.Visible);
            box.Text = "1x";
            List<string> seen = Click("Error!", "OK");
            Field<Button>(p, "btnApply").PerformClick();
            Assert.Equal("Error!: Invalid value!", seen.Single());
            Assert.Equal(-130, a.PeakThValue);
            p.Close();
        }

        [Fact]
        public void StateTraceAndLimitFilesReadBackWhatWasWritten()
        {
            Instrument ins = Start();
            ins.Answer("system:mode 19");
            // Sets a limit point and a marker point on the Instrument before connecting, so the
            // files have non-default values to carry.
            ins.SaLimitPoints[1].Add(new[] { 1e9, -33.0 });
            ins.SaMkPt[0] = 300;
            Mainfrm f = new Mainfrm();
            HYMonitor m = Connect(f, ins, 19);
            Module live = Field<Module>(m, "module");
            HY_ACPPara a = (HY_ACPPara)Para(m);
            a.Limitn = 1;
            string dir = Path.GetTempPath();
            // Over a longer file the state file is written whole and nothing of the old one stays.
            File.WriteAllBytes(Path.Combine(dir, "sa-rt2.STA"), new byte[20000]);
            foreach (string name in new[] { "sa-rt.TRC", "sa-rt.STA", "sa-rt.LIM", "sa-rt2.STA" })
                live.SaveFiles(Path.Combine(dir, name));
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "sa-rt.STA")), File.ReadAllBytes(Path.Combine(dir, "sa-rt2.STA")));
            foreach (string ext in new[] { "STA", "TRC", "LIM" })
            {
                HY_ACPmodule file = new HY_ACPmodule();
                // Limitn = 1 is set before the import, on the fresh module as on the live one, so
                // the second limit's points are read.
                Field<HY_ACPPara>(file, "hy_sapara").Limitn = 1;
                Assert.True(file.ImportFile(Path.Combine(dir, "sa-rt." + ext), 0));
                HY_ACPPara b = Field<HY_ACPPara>(file, "hy_sapara");
                Assert.Equal(-33, b.Limit[1].point[0].amp);
                // All three file kinds carry the limit point. Centre, marker and ACP spacing
                // appear only in STA and TRC, and LIM reads back 0.
                Assert.Equal(ext == "LIM" ? 0 : a.CentFreqValue, b.CentFreqValue);
                Assert.Equal(ext == "LIM" ? 0 : a.Mark[0].MkValX, b.Mark[0].MkValX);
                Assert.Equal(ext == "LIM" ? 0 : a.Acpadjchnspaceval[5], b.Acpadjchnspaceval[5]);
                // Only TRC carries trace data. It is stored as float, so the expected value is the
                // live trace cast to float.
                Assert.Equal(ext == "TRC" ? (float)Field<double[,]>(live, "tracedata")[0, 200] : 0, Field<double[,]>(file, "tracedata")[0, 200]);
                Assert.Equal(ext == "LIM" ? null : "SN000123", Field<HY_sysinformation>(file, "sysinfor").mainsn);
            }
            f.Close();
            ins.Stop();
        }
    }
}
