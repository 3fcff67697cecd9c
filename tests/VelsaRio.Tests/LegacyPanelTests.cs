/*
 * Tests the older keypad panels and the mouse panel of a live window in mode 3. Each control is
 * expected to send a given instrument command, which the Instrument records in Log, and to update
 * the window's Para read from its "pm" field. Log is filtered by command prefix, so only the
 * commands under test are compared, in the order they were sent. Key opens the keypad from the
 * View menu, clicks a named button and returns the one open form of the expected type. The last
 * test writes a corrections file, imports it, saves it back and opens a state file in a module
 * from TGModuleFactory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Analyser;
using VelsaRio.OpenMousePanel;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    public class LegacyPanelTests
    {
        /// <summary>
        /// Runs Bench.Folder once, before the first test of this class.
        /// </summary>
        static LegacyPanelTests()
        {
            Bench.Folder();
        }

        static HYMonitor Connect(Mainfrm f, Instrument ins)
        {
            // Mode 3 is set before the window is shown and connected, so the live window opens in
            // that mode.
            ins.Mode = 3;
            f.Show();
            Click("Connect", "Connect");
            Item(f, "instrumentsToolStripMenuItem", "connectToolStripMenuItem").PerformClick();
            Pump(300);
            return (HYMonitor)f.ActiveMdiChild;
        }

        static Para Para(HYMonitor m)
        {
            return Field<Para>(m, "pm");
        }

        static T Key<T>(Mainfrm f, HYMonitor m, string key) where T : Form
        {
            Item(f, "viewToolStripMenuItem", "keyPadToolStripMenuItem").PerformClick();
            Field<Button>(Field<HY_keypad>(m, "keypad"), key).PerformClick();
            // Single throws if the button opened no form of type T, or more than one.
            return Application.OpenForms.OfType<T>().Single();
        }

        [Fact]
        public void MarkerToSetsSweepAndReferenceLevelFromTheMarker()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = Connect(f, ins);
            Markerto p = Key<Markerto>(f, m, "btnhy3marker");
            // The buttons are clicked in this order, and the expected :CALC commands follow the
            // same order.
            foreach (string b in new[] { "btnMkrToStart", "btnMkrToCF", "btnMKrToCFStep", "btnMkrToStop", "btnMkrToRefLvl" })
                Field<Button>(p, b).PerformClick();
            Assert.Equal(new[] { "STARt", "CENTer", "CSTep", "STOP", "RLEVel" }.Select(c => ":CALCulate:MARKer1:" + c), ins.Log.Where(c => c.StartsWith(":CALC")));
            // The expected values are the window's sweep and reference level after all five marker
            // actions.
            Assert.Equal(1.125e9, Para(m).CentFreq);
            Assert.Equal(0.15e9, Para(m).SpanValue);
            Assert.Equal(1.2e9, Para(m).CfStep);
            Assert.Equal(-30, Para(m).RefLevelValue);
            // With TgSpan at 0 the test waits for Marker to CF to be disabled; Marker to Start
            // must then be disabled while Marker to Ref Level stays enabled.
            ins.TgSpan = 0;
            Until(() => !Field<Button>(p, "btnMkrToCF").Enabled);
            Assert.False(Field<Button>(p, "btnMkrToStart").Enabled);
            Assert.True(Field<Button>(p, "btnMkrToRefLvl").Enabled);
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void ViewTraceSetsTraceModeAndMath()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = Connect(f, ins);
            ViewTrace v = Key<ViewTrace>(f, m, "btnhy3trace");
            // Index 1 selects trace 2, which is expected to send BLANk first and then MAXHold once
            // Max Hold is checked.
            Field<ComboBox>(v, "cobSelectTrace").SelectedIndex = 1;
            Field<RadioButton>(v, "rbtnMaxHold").Checked = true;
            // Index 1 of each math box gives ADD of Trace1 and Trace2 into Trace3 and BY PLOG.
            Field<ComboBox>(v, "cboMathType").SelectedIndex = 1;
            Field<ComboBox>(v, "cboMathBy").SelectedIndex = 1;
            Assert.Equal(new[] { ":TRACe2:MODE BLANk", ":TRACe2:MODE MAXHold", ":TRACe:MATH:ADD Trace3,Trace1,Trace2", ":TRACe:MATH:BY PLOG" },
                ins.Log.Where(c => c.StartsWith(":TRAC")));
            // One mode flag per trace; trace 2 now holds 2 for Max Hold.
            Assert.Equal(new[] { 1, 2, 4, 0 }, Para(m).TraceModeFlag);
            Assert.Equal(1, Para(m).Tracemathtypesum);
            Assert.True(Field<RadioButton>(v, "rbtnMaxHold").Checked);
            float[,] t = Field<float[,]>(Field<Module>(m, "module"), "tracedata");
            // Checks the math at point 100: trace 3 minus traces 1 and 2 must be within 0.01 of
            // zero.
            Assert.InRange(t[2, 100] - t[0, 100] - t[1, 100], -0.01, 0.01);
            ins.MarkerTrace[0] = 1;
            ins.PhNoise = 1;
            // With MarkerTrace[0] at 1 and PhNoise at 1 on the instrument, View and Blank are
            // expected to become disabled.
            Until(() => !Field<RadioButton>(v, "rbtnView").Enabled);
            Assert.False(Field<RadioButton>(v, "rbtnBlank").Enabled);
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void MousePanelSetsReferenceLevelAndRefusesOneOutOfRange()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = Connect(f, ins);
            Module module = Field<Module>(m, "module");
            Func<RefLevelForm> open = () =>
            {
                // The panel is shown only where ShowMousePanel accepts the point; (20, 200) is
                // accepted and (200, 200) is not.
                Assert.True(module.ShowMousePanel(20, 200));
                module.OpenMousePanel(20, 200, 0, "SN000123", f);
                return Application.OpenForms.OfType<RefLevelForm>().Single();
            };
            RefLevelForm r = open();
            Assert.Equal(0, Field<NumericUpDown>(r, "numudRefLvl").Value);
            Field<NumericUpDown>(r, "numudRefLvl").Value = -25;
            Field<Button>(r, "btnOK").PerformClick();
            Assert.Equal(-25, Para(m).RefLevelValue);
            r = open();
            Assert.Equal(-25, Field<NumericUpDown>(r, "numudRefLvl").Value);
            // A level of 50 is still sent as a command, but the window is expected to keep -25.
            Field<NumericUpDown>(r, "numudRefLvl").Value = 50;
            Field<Button>(r, "btnOK").PerformClick();
            Assert.Equal(-25, Para(m).RefLevelValue);
            r = open();
            Field<NumericUpDown>(r, "numudRefLvl").Value = 30;
            Field<ComboBox>(r, "cboRef").SelectedIndex = 1;
            // OnKeyPress is protected, so Enter is delivered to cboRef by reflection; the value of
            // 30 with cboRef at index 1 is expected to be sent as -30dBm.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<ComboBox>(r, "cboRef"), new object[] { new KeyPressEventArgs('\r') });
            Assert.Equal(new[] { "-25dBm", "50dBm", "-30dBm" }.Select(c => ":DISPlay:WINDow:TRACe:Y:SCALe:RLEVel " + c), ins.Log.Where(c => c.StartsWith(":DISP")));
            Assert.Equal(-30, Para(m).RefLevelValue);
            Assert.False(module.ShowMousePanel(200, 200));
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void ImportedCorrectionsAreSavedBackAndStateFileOpensInFileModule()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = Connect(f, ins);
            // Only set 0 is on; set 2 is off but holds a point, to check that points of a set that
            // is off are kept too.
            CorrectionsFile c = new CorrectionsFile { CorrEn = 1, CorrFreqInterp = 1 };
            c.Corr[0].on = true;
            c.Corr[0].step = 5;
            c.Corr[0].points.Add(new PointD(1e9, 3));
            c.Corr[0].points.Add(new PointD(1.5e9, 5));
            c.Corr[2].points.Add(new PointD(2e9, -1.5));
            string cor = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".COR");
            c.Save(cor);
            // The path is sent through ImportFileEvent to import the file into the live window.
            MessageEvent.ImportFileEvent.Instance().SendMessage(cor, 0);
            // ChangeExtension swaps only .COR, so "<name>.COR" becomes "<name>.out.COR".
            string saved = Path.ChangeExtension(cor, ".out.COR");
            Field<Module>(m, "module").SaveFiles(saved);
            CorrectionsFile back = new CorrectionsFile();
            back.Load(saved);
            Assert.Equal(new[] { 1, 1 }, new[] { back.CorrEn, back.CorrFreqInterp });
            Assert.Equal(new[] { true, false, false, false }, back.Corr.Select(k => k.on));
            Assert.Equal(5, back.Corr[0].step);
            Assert.Equal(new[] { 1e9, 3, 1.5e9, 5 }, back.Corr[0].points.Cast<PointD>().SelectMany(k => new[] { k.X, k.Y }));
            Assert.Equal(new[] { 2e9, -1.5 }, back.Corr[2].points.Cast<PointD>().SelectMany(k => new[] { k.X, k.Y }));
            string sta = Path.ChangeExtension(cor, ".STA");
            Field<Module>(m, "module").SaveFiles(sta);
            Module file = new TGModuleFactory().GetModule();
            // A fresh file module from TGModuleFactory is expected to refuse the .COR file but
            // accept the .STA file. Its sapara then holds the two imported points, so the state
            // file carries the corrections.
            Assert.False(file.ImportFile(cor, 0));
            Assert.True(file.ImportFile(sta, 0));
            Assert.Equal(2, Field<Para>(file, "sapara").Corr[0].points.Count);
            f.Close();
            ins.Stop();
        }
    }
}
