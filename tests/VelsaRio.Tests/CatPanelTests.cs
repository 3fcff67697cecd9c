/*
 * Checks the keypad panels of a CAT window: Open connects a Mainfrm, shows the keypad and clicks
 * one key, returning the single panel of type T that opens, and the tests set controls there and
 * read the commands from ins.Log and the values from the monitor's pm parameters. They also check
 * the other direction, where a value changed on the instrument reaches the open panel without a
 * command going back. Close ends each test by closing the main form, checking no ControlPanel is
 * left and stopping the instrument.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Analyser;
using VelsaRio.HY.HY_CAT;
using VelsaRio.HY.HY_CAT.ScreenSet;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    public class CatPanelTests
    {
        /// <summary>
        /// The static constructor runs Bench.Folder once, before the first test of the class.
        /// </summary>
        static CatPanelTests()
        {
            Bench.Folder();
        }

        /// <summary>Connects to a stand-in in CAT mode and opens the panel of a keypad key.</summary>
        static T Open<T>(Mainfrm f, out HYMonitor m, out Instrument ins, string key) where T : Form
        {
            ins = Start();
            ins.Mode = 5;
            f.Show();
            // The connect dialog is armed before the menu click, since it is modal and would
            // otherwise block the test.
            Click("Connect", "Connect");
            Item(f, "instrumentsToolStripMenuItem", "connectToolStripMenuItem").PerformClick();
            Pump(300);
            // After the pump the new monitor is taken as the active MDI child.
            m = (HYMonitor)f.ActiveMdiChild;
            Item(f, "viewToolStripMenuItem", "keyPadToolStripMenuItem").PerformClick();
            Field<Button>(Field<HY_keypad>(m, "keypad"), key).PerformClick();
            Pump(300);
            // Exactly one form of type T must be open after the key click, or Single throws.
            return Application.OpenForms.OfType<T>().Single();
        }

        static HY_CATPara Para(HYMonitor m)
        {
            // Here the parameters are read from the monitor's own pm field.
            return Field<HY_CATPara>(m, "pm");
        }

        static void Close(Mainfrm f, Instrument ins)
        {
            f.Close();
            // Closing the main form must also close every ControlPanel it opened.
            Assert.Empty(Application.OpenForms.OfType<ControlPanel>());
            ins.Stop();
        }

        [Fact]
        public void FrequencyAndDistancePanelsSetTheInstrument()
        {
            Mainfrm f = new Mainfrm();
            HY_CAT_freq p = Open<HY_CAT_freq>(f, out HYMonitor m, out Instrument ins, "btnhy3freq");
            // Frequency entries start in MHz.
            Assert.Equal("MHz", Field<ComboBox>(p, "cboStartFreq").Text);
            Field<NumericUpDown>(p, "numudStartFreq").Value = 300;
            Field<NumericUpDown>(p, "numudStopDist").Value = 40;
            Field<Button>(p, "btnApply").PerformClick();
            // Apply sends the start in hertz, 300 MHz as 300000000, and the centre becomes 700
            // MHz, half way between that start and the 1.1 GHz stop.
            Assert.Contains(":CAT:FREQuency:STARt 300000000", ins.Log);
            Assert.Contains(":CAT:DISTance:STOP 40", ins.Log);
            Assert.Equal(700e6, Para(m).Centerfreq);
            // Switching to feet sends the unit and converts the shown distance, 40 / 0.3048 =
            // 131.23 ft, while the centre frequency is untouched.
            Field<RadioButton>(p, "rbtnFeet").Checked = true;
            Pump(300);
            Assert.Contains(":CAT:DISTance:UNIT FEET", ins.Log);
            Assert.Equal("ft", Field<Label>(p, "lblStopM").Text);
            Assert.Equal("131.23", Field<NumericUpDown>(p, "numudStopDist").Text);
            Assert.Equal(700m, Field<NumericUpDown>(p, "numudCentFreq").Value);
            // A start above the stop frequency: the instrument keeps its start, the panel shows it again.
            Field<NumericUpDown>(p, "numudStartFreq").Value = 2000;
            Field<Button>(p, "btnOK").PerformClick();
            // OK sends the 2 GHz start as typed.
            Assert.Contains(":CAT:FREQuency:STARt 2000000000", ins.Log);
            Assert.Equal(300e6, Para(m).Startfreq);
            // The stop value under the grid opens its panel: distance in distance to fault.
            Module module = Field<Module>(m, "module");
            PictureBox pic = Field<PictureBox>(m, "pictureBox1");
            // A point 20 pixels in from the right and 10 up from the bottom of the picture lies
            // over the stop value, so a panel is reported there.
            Assert.True(module.ShowMousePanel(pic.Width - 20, pic.Height - 10));
            module.OpenMousePanel(pic.Width - 20, pic.Height - 10, 0, "SN000123", f);
            HY_CAT_StopDist d = Application.OpenForms.OfType<HY_CAT_StopDist>().Single();
            // The distance panel keeps the feet unit chosen earlier.
            Assert.Equal("ft", Field<Label>(d, "lbldispunit").Text);
            Field<NumericUpDown>(d, "numudStopDist").Value = 90;
            Field<Button>(d, "OK").PerformClick();
            Assert.Equal(90, Para(m).Stopdist);
            // With measurement 0 the same spot opens the stop frequency in GHz: 1.1 GHz reads
            // 1.100000000 once grouping commas are removed.
            ins.CatMeas = 0;
            Until(() => Para(m).Measurementtype == 0);
            module.OpenMousePanel(pic.Width - 20, pic.Height - 10, 0, "SN000123", f);
            HY_CAT_StopFreq s = Application.OpenForms.OfType<HY_CAT_StopFreq>().Single();
            Assert.Equal("1.100000000", Field<NumericUpDown>(s, "numudStopFreq").Text.Replace(",", ""));
            Field<NumericUpDown>(s, "numudStopFreq").Value = 0.9m;
            Field<Button>(s, "OK").PerformClick();
            // 0.9 GHz entered there becomes 900 MHz in the parameters.
            Assert.Equal(900e6, Para(m).Stopfreq);
            Close(f, ins);
        }

        [Fact]
        public void FrequencyPanelShowsADistanceUnitSetOnTheInstrument()
        {
            Mainfrm f = new Mainfrm();
            HY_CAT_freq p = Open<HY_CAT_freq>(f, out HYMonitor m, out Instrument ins, "btnhy3freq");
            // Unit 1 set on the instrument ticks the feet button and relabels both distances, and
            // the panel must not send the unit back.
            ins.CatDistUnit = 1;
            Until(() => Field<RadioButton>(p, "rbtnFeet").Checked);
            Assert.Equal(new[] { "ft", "ft" }, new[] { Field<Label>(p, "lblStartM").Text, Field<Label>(p, "lblStopM").Text });
            Assert.DoesNotContain(":CAT:DISTance:UNIT FEET", ins.Log);
            Close(f, ins);
        }

        [Fact]
        public void FractionalValuesGoOutWithAPointUnderACommaLocale()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread culture is switched to German, whose decimal separator is a comma, and
            // the finally block restores it whatever the outcome.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Mainfrm f = new Mainfrm();
                HY_CAT_freq p = Open<HY_CAT_freq>(f, out HYMonitor m, out Instrument ins, "btnhy3freq");
                Field<NumericUpDown>(p, "numudStopDist").Value = 40.5m;
                Field<Button>(p, "btnOK").PerformClick();
                Field<Button>(Field<HY_keypad>(m, "keypad"), "btnhy3limit").PerformClick();
                HY_CAT_limit l = Application.OpenForms.OfType<HY_CAT_limit>().Single();
                Field<NumericUpDown>(l, "numudL1Line").Value = -7.25m;
                Field<Button>(l, "btnApply").PerformClick();
                // Fractional values from both panels must reach the instrument with a point: 40.5
                // and -7.25, not 40,5 and -7,25.
                Assert.Contains(":CAT:DISTance:STOP 40.5", ins.Log);
                Assert.Contains(":CALCulate:LLINe1:Y -7.25", ins.Log);
                Close(f, ins);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LimitPanelAndPointEditorSetTheLimits()
        {
            Mainfrm f = new Mainfrm();
            HY_CAT_limit p = Open<HY_CAT_limit>(f, out HYMonitor m, out Instrument ins, "btnhy3limit");
            Field<CheckBox>(p, "chkLimit1En").Checked = true;
            Field<ComboBox>(p, "cboLimit1Type").SelectedIndex = 1;
            Field<CheckBox>(p, "chkL1LineEn").Checked = true;
            Field<CheckBox>(p, "chkLimitBeepEN").Checked = true;
            Field<NumericUpDown>(p, "numudL1Line").Value = 12;
            Field<Button>(p, "btnApply").PerformClick();
            // Apply sends five limit commands in this order; type index 1 goes out as LOWer.
            Assert.Equal(new[] { ":CALCulate:LLINe1:STATe 1", ":CALCulate:LLINe1:TYPE LOWer", ":CALCulate:LLINe1:Y:STATe 1",
                ":CALCulate:LLINe:CONTrol:BEEP 1", ":CALCulate:LLINe1:Y 12" }, ins.Log.Where(c => c.StartsWith(":CALC")));
            HY_Limitstruct l = Para(m).Limit[0];
            // Each enabled setting is 1 in the parameters, and limitTypeMode carries the type
            // index 1.
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { l.limitEn, l.limitTypeMode, l.limitlineEn, Para(m).Limitbeepen });
            ins.CatLineValue[0] = 15;
            // A line value changed on the instrument shows up in the open panel.
            Until(() => Field<NumericUpDown>(p, "numudL1Line").Value == 15);
            Assert.Equal(15, Field<NumericUpDown>(p, "numudL1Line").Value);
            Field<Button>(p, "btnLimit1Edit").PerformClick();
            CatLimitEdit e = Application.OpenForms.OfType<CatLimitEdit>().Single();
            // Points are added out of order, 1 GHz before 200 MHz, with G and M suffixes scaling
            // the frequency.
            foreach (string[] point in new[] { new[] { "1G", "8" }, new[] { "200M", "20" } })
            {
                Field<TextBox>(e, "txtFreq").Text = point[0];
                Field<TextBox>(e, "txtAmp").Text = point[1];
                Field<Button>(e, "btnAdd").PerformClick();
            }
            Field<TextBox>(e, "txtFreq").Text = "1x";
            // An unparsable frequency raises one error box, answered OK, and adds no point.
            List<string> seen = Click("Error!", "OK");
            Field<Button>(e, "btnAdd").PerformClick();
            Assert.Equal("Error!: Invalid value!", seen.Single());
            Field<Button>(e, "btnApply").PerformClick();
            // Apply sends the points sorted by frequency in hertz, each as frequency then
            // amplitude.
            Assert.Contains(":CALCulate:LLINe1:DATA 200000000,20,1000000000,8", ins.Log);
            Assert.Equal(new[] { 200e6, 20, 1e9, 8 }, Para(m).Limit[0].point.SelectMany(q => new[] { q.freq, q.amp }));
            Close(f, ins);
        }

        [Fact]
        public void TraceAndDistanceToFaultPanelsSetTheInstrument()
        {
            Mainfrm f = new Mainfrm();
            HY_CAT_trace t = Open<HY_CAT_trace>(f, out HYMonitor m, out Instrument ins, "btnhy3trace");
            Field<CheckBox>(t, "chkAverNum").Checked = true;
            Field<NumericUpDown>(t, "numudAverNum").Value = 16;
            Field<Button>(t, "btnApply").PerformClick();
            // The data-memory key stores the trace, trace math index 2 sends SUB and showing data
            // and memory sends DAM.
            Field<Button>(t, "btnDatamemory").PerformClick();
            Field<ComboBox>(t, "cboTraceMath").SelectedIndex = 2;
            Field<RadioButton>(t, "rbtnDataMemory").Checked = true;
            Assert.Equal(new[] { ":CAT:AVERage:STATe  1", ":CAT:AVERage:COUNt 16", ":CAT:TRACe:SAVE", ":CAT:TRACe:MATH SUB", ":CAT:TRACe:DISPlay  DAM" },
                ins.Log.Where(c => c.StartsWith(":CAT")).Distinct());
            Assert.Equal(new[] { 1, 16, 2, 2 }, new[] { Para(m).Avgflag, Para(m).Avgnum, Para(m).Tracemathtype, Para(m).Tracedisptype });
            // The memory holds 461 points; element 230 of the 461 sorted absolute data values is
            // the median, which must lie between 0 and 1 with memory subtraction on.
            Assert.Equal(461, Para(m).Memory.Length);
            Assert.InRange(Para(m).Data.Select(System.Math.Abs).OrderBy(v => v).ElementAt(230), 0, 1);
            // A count below one: the instrument keeps 16, the panel shows it again.
            Field<NumericUpDown>(t, "numudAverNum").Value = 0;
            Field<Button>(t, "btnApply").PerformClick();
            Until(() => Field<NumericUpDown>(t, "numudAverNum").Value == 16);
            Assert.Equal(16, Field<NumericUpDown>(t, "numudAverNum").Value);
            // The measure key opens the DTF panel, whose distToFault1 control holds the settings.
            Field<Button>(Field<HY_keypad>(m, "keypad"), "btnhy3meas").PerformClick();
            DistToFault d = Field<DistToFault>(Application.OpenForms.OfType<HY_CAT_DTF>().Single(), "distToFault1");
            Field<RadioButton>(d, "rbtnVSWR").Checked = true;
            Field<ComboBox>(d, "cboCableType").SelectedIndex = 1;
            Field<ComboBox>(d, "cboWindows").SelectedIndex = 2;
            Field<CheckBox>(d, "chkFreqViewEn").Checked = true;
            List<string> sent = ins.Log.Where(c => c.StartsWith(":CAT")).ToList();
            // Only the last four CAT commands are compared, one for each control changed, in the
            // order they were set.
            Assert.Equal(new[] { ":CAT:DISPlay:TYPE VSWR", ":CAT:CABLe:TYPE S2000", ":CAT:WINDow HAMMing", ":CAT:DTF:FVIew 1" }, sent.Skip(sent.Count - 4));
            // Each choice lands in the parameters as its index.
            Assert.Equal(new[] { 1, 1, 2, 1 }, new[] { Para(m).Disptype, Para(m).Cabletype, Para(m).Window, Para(m).FreqViewEn });
            ins.CatWindow = 4;
            // Window 4 set on the instrument moves the combo box to index 4.
            Until(() => Field<ComboBox>(d, "cboWindows").SelectedIndex == 4);
            Assert.Equal(4, Field<ComboBox>(d, "cboWindows").SelectedIndex);
            Assert.DoesNotContain(ins.Log, c => c.StartsWith(":CAT:WINDow S4"));
            Close(f, ins);
        }
    }
}
