/*
 * Tests for values entered into the instrument panels while the monitor window keeps polling,
 * covering frequencies, limits, averaging, the beeper and the PEAK key after a mode switch. Every
 * test follows the same path: start an Instrument, connect through SpectrumPanelTests.Connect,
 * open a panel with Key, then edit and apply it. The test then checks three things: the commands
 * in the Instrument's Log, the parameter object the window keeps, and what a reopened panel shows.
 * Key waits after opening, and Type waits after typing, so that polls land between the steps.
 */
using System.Linq;
using System.Windows.Forms;
using Analyser;
using VelsaRio.HY.HY_AM;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    /// <summary>
    /// Values typed into the control panels while the instrument window polls, the keypad after a
    /// mode switch, the beeper.
    /// </summary>
    public class PanelEditJobTests
    {
        static PanelEditJobTests()
        {
            Bench.Folder();
        }

        /// <summary>
        /// Opens the panel through SpectrumPanelTests.Key, then pumps for 300 ms so the panel loads
        /// and a poll can pass before any edit.
        /// </summary>
        static T Key<T>(Mainfrm f, HYMonitor m, string key) where T : Form
        {
            T p = SpectrumPanelTests.Key<T>(f, m, key);
            Pump(300);
            return p;
        }

        /// <summary>
        /// Clicks into a number field and types over its text in one keystroke, without Enter. The
        /// window polls meanwhile.
        /// </summary>
        static void Type(Form p, string field, string text)
        {
            NumericUpDown n = Field<NumericUpDown>(p, field);
            n.Focus();
            // Writes straight into the NumericUpDown's inner TextBox, so the text changes in a
            // single step with no key events and no Enter. Whatever the panel applies must come
            // from the text as it stands when the next action runs.
            n.Controls.OfType<TextBox>().Single().Text = text;
            // Pumps for 1200 ms so at least one poll runs while the typed text is still
            // uncommitted. A poll that rewrote the field would undo the edit, and the later
            // asserts would fail.
            Pump(1200);
        }

        /// <summary>Clicks a button: the focus moves to it first, then it is clicked.</summary>
        static void Press(Form p, string button)
        {
            Button b = Field<Button>(p, button);
            // Focus moves first so the field being left loses focus before the click, just as with
            // a mouse.
            b.Focus();
            b.PerformClick();
        }

        [Fact]
        public void CatValuesTypedAndAppliedReachTheInstrument()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = SpectrumPanelTests.Connect(f, ins, 5);
            // Mode 5 is connected, and the CAT frequency panel is opened from its keypad key.
            HY_CAT_freq p = Key<HY_CAT_freq>(f, m, "btnhy3freq");
            // The start's text is selected, left through the polls, then typed over.
            TextBox box = Field<NumericUpDown>(p, "numudStartFreq").Controls.OfType<TextBox>().Single();
            box.Focus();
            box.SelectAll();
            Pump(1200);
            // Replacing the selected text after the polls checks that the selection, and the text,
            // survive polling.
            box.SelectedText = "200";
            Type(p, "numudStopFreq", "0.9");
            Press(p, "btnApply");
            HY_CAT_limit l = Key<HY_CAT_limit>(f, m, "btnhy3limit");
            Type(l, "numudL1Line", "-7.5");
            Press(l, "btnOK");
            // Typed values in MHz reach the instrument in Hz: 200 becomes 200000000 and 0.9
            // becomes 900000000.
            Assert.Contains(":CAT:FREQuency:STARt 200000000", ins.Log);
            Assert.Contains(":CAT:FREQuency:STOP 900000000", ins.Log);
            Assert.Contains(":CALCulate:LLINe1:Y -7.5", ins.Log);
            HY_CATPara para = Field<HY_CATPara>(m, "pm");
            // The centre is derived from the two ends: (200e6 + 900e6) / 2 = 550e6. The first
            // limit's line holds the -7.5 typed into the limit panel.
            Assert.Equal(new[] { 200e6, 900e6, 550e6, -7.5 }, new[] { para.Startfreq, para.Stopfreq, para.Centerfreq, para.Limit[0].limitlineval });
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void AverageTypedAsOneKeyAndAppliedReachesTheInstrumentAndShowsOnReopening()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = SpectrumPanelTests.Connect(f, ins, 6);
            HY_MA_meas p = Key<HY_MA_meas>(f, m, "btnhy3meas");
            Type(p, "nudAverage", "8");
            Press(p, "btnApply");
            // A single keystroke of "8" without Enter is still what Apply sends.
            Assert.Equal(8, ins.AverageCount);
            Press(p, "btnClose");
            // A second Key call only finds one HY_MA_meas through Single because btnClose has
            // closed the first.
            p = Key<HY_MA_meas>(f, m, "btnhy3meas");
            Assert.Equal(8, Field<NumericUpDown>(p, "nudAverage").Value);
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void PeakKeyOpensThePeakPanelAfterSwitchingFromAmToTheSpectrumAnalyser()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = SpectrumPanelTests.Connect(f, ins, 6);
            // Mode 6 is connected, then the mode panel switches it. Combo index 0 becomes
            // instrument mode 1.
            HY_Mode mode = Key<HY_Mode>(f, m, "btnhy3MODE");
            Field<ComboBox>(mode, "comboBox1").SelectedIndex = 0;
            Field<Button>(mode, "button1").PerformClick();
            Assert.Equal(1, ins.Mode);
            HY_keypad keypad = Field<HY_keypad>(m, "keypad");
            // After the switch the keypad's PEAK key must be enabled. The Key call below then
            // needs exactly one HY_Peak form to open.
            Assert.True(keypad.btnhy3peak.Enabled);
            Key<HY_Peak>(f, m, "btnhy3peak");
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void BeeperOnSendsOneAndShowsOnWhenReopened()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            HYMonitor m = SpectrumPanelTests.Connect(f, ins, 6);
            HY_SYS p = Key<HY_SYS>(f, m, "btnhy3sys");
            // Selecting "On" sends the command at once, with no Apply button.
            Field<ComboBox>(p, "cboBeeper").SelectedItem = "On";
            Assert.Contains(":SYSTem:BEEPer 1", ins.Log);
            Press(p, "btnClose");
            p = Key<HY_SYS>(f, m, "btnhy3sys");
            // The reopened panel reads the beeper state back and shows "On".
            Assert.Equal("On", Field<ComboBox>(p, "cboBeeper").Text);
            f.Close();
            ins.Stop();
        }
    }
}
