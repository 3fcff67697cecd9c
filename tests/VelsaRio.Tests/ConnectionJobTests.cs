/*
 * Checks the instrument connection workflow end to end by driving the real main form against a
 * bench instrument, from connecting and disconnecting to setting modes and panels. Each test
 * starts the bench instrument with Start, opens a Mainfrm, connects through the menu and then
 * reads private fields of the monitor window (its "pm" parameters, "module" and "keypad") to see
 * what reached the screen. Dialogs are answered ahead of time with Click or Answer, because the
 * menu click blocks until the modal dialog closes. Values set on the instrument side arrive in the
 * window later, so those checks wait with Until; values set from the window are asserted at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Analyser;
using VelsaRio.HY.HY_AM;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    public class ConnectionJobTests
    {
        /// <summary>
        /// Runs Bench.Folder once, before the first test in this class touches the type.
        /// </summary>
        static ConnectionJobTests()
        {
            Bench.Folder();
        }

        static HYMonitor Connect(Mainfrm f)
        {
            // The answer has to be registered before the click, because the connect dialog is
            // modal and PerformClick only returns after it closes.
            Click("Connect", "Connect");
            Item(f, "instrumentsToolStripMenuItem", "connectToolStripMenuItem").PerformClick();
            // Pumps messages for 300 ms so the new MDI child can open and become active before it
            // is returned.
            Pump(300);
            return (HYMonitor)f.ActiveMdiChild;
        }

        static HY_AMpara Para(HYMonitor m)
        {
            // "pm" is a private field of the monitor, so it is read through Bench.Field.
            return Field<HY_AMpara>(m, "pm");
        }

        static HY_keypad Keypad(Mainfrm f, HYMonitor m)
        {
            // The keypad field is filled only once the View ▸ Key Pad item has been clicked, so
            // the click must come first.
            Item(f, "viewToolStripMenuItem", "keyPadToolStripMenuItem").PerformClick();
            return Field<HY_keypad>(m, "keypad");
        }

        static bool Enabled(Mainfrm f, string item)
        {
            return Item(f, "instrumentsToolStripMenuItem", item).Enabled;
        }

        [Fact]
        public void ConnectShowsLiveTracesAndEnablesMenus()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            // Before any link exists, Disconnect is disabled.
            Assert.False(Enabled(f, "disconnectToolStripMenuItem"));
            HYMonitor m = Connect(f);
            Assert.Equal("HY3 SN000123", m.Text);
            Assert.True(Enabled(f, "disconnectToolStripMenuItem"));
            Assert.True(Item(f, "viewToolStripMenuItem", "keyPadToolStripMenuItem").Enabled);
            // The first range shows the bench depth starts near 30, so setting it to 60 roughly
            // doubles it and the trace peak should scale by 1.8–2.2.
            Assert.InRange(Para(m).Fl32depthdevi, 28, 32);
            float before = Para(m).Points.Max();
            ins.Depth = 60;
            // The new depth reaches the window by polling, so the test waits until it shows before
            // asserting.
            Until(() => Para(m).Fl32depthdevi > 57);
            Assert.InRange(Para(m).Fl32depthdevi, 57, 63);
            Assert.InRange(Para(m).Points.Max() / before, 1.8, 2.2);
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void DisconnectAndDisconnectAllCloseWindowsAndLinks()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor m = Connect(f);
            Item(f, "instrumentsToolStripMenuItem", "disconnectToolStripMenuItem").PerformClick();
            Assert.True(m.IsDisposed);
            // Disconnecting closes both the window and the link in InstruLink's connection list.
            Assert.Empty(InstruLink.Connections());
            Assert.False(Enabled(f, "disconnectAllToolStripMenuItem"));
            // Connecting twice to the same instrument gives two windows and two links, and
            // Disconnect All must remove both.
            Connect(f);
            Connect(f);
            Assert.Equal(2, InstruLink.Connections().Count);
            Item(f, "instrumentsToolStripMenuItem", "disconnectAllToolStripMenuItem").PerformClick();
            Assert.Empty(f.MdiChildren);
            Assert.Empty(InstruLink.Connections());
            Assert.False(Enabled(f, "disconnectToolStripMenuItem"));
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void ConnectWithoutInstrumentShowsErrorAndNoWindow()
        {
            // Start(false) leaves no instrument answering, so connecting fails.
            Start(false);
            Mainfrm f = new Mainfrm();
            f.Show();
            // The returned list collects each message shown as "caption: text", and it should hold
            // exactly one entry.
            List<string> seen = Click("Error!", "OK");
            Item(f, "instrumentsToolStripMenuItem", "connectToolStripMenuItem").PerformClick();
            Assert.Equal("Error!: No instrument answers at the addresses in device.xml.", seen.Single());
            Assert.Empty(f.MdiChildren);
            f.Close();
        }

        [Fact]
        public void CurrentConnectionListsTheLink()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            Connect(f);
            List<string> rows = new List<string>();
            // The callback reads columns 1–3 of each row and closes the dialog so that the menu
            // click returns.
            Answer("Current Connection", d =>
            {
                foreach (ListViewItem i in Field<ListView>(d, "listView1").Items)
                    rows.Add(i.SubItems[1].Text + " " + i.SubItems[2].Text + " " + i.SubItems[3].Text);
                d.Close();
            });
            Item(f, "instrumentsToolStripMenuItem", "currentConnectionToolStripMenuItem").PerformClick();
            Assert.Equal("HY3 SN000123 127.0.0.1:" + ins.Port, rows.Single());
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void PresetReachesInstrumentAndWindowShowsIt()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor m = Connect(f);
            // The carrier is changed on the instrument side first, so the test can tell whether
            // the preset really resets it.
            ins.Carrier = 50e6;
            Until(() => Para(m).Modcarrierfreq == 50e6);
            Assert.Equal(50e6, Para(m).Modcarrierfreq);
            Keypad(f, m).btnPreset.PerformClick();
            Assert.Contains("system:preset", ins.Log);
            // No wait is needed here, because the window already shows the preset carrier of 100e6
            // when PerformClick returns.
            Assert.Equal(100e6, Para(m).Modcarrierfreq);
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void InstrumentInformationShowsSystemInformation()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            Connect(f);
            List<string> seen = Click("Instrument Information", "OK");
            Item(f, "viewToolStripMenuItem", "instrumentInformationToolStripMenuItem").PerformClick();
            Assert.Contains("Serial number: SN000123\nRF / LO / TG: RF-0001 / LO-0001 / TG-0001", seen.Single());
            Assert.Contains("Firmware: A.03.20\nOptions: 102", seen.Single());
            Assert.Contains("GPS: 120.30.", seen.Single());
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void ModeKeySwitchesAllowedModeAndRefusesOthers()
        {
            Instrument ins = Start();
            // With options 102 and 119 enabled, the Cable&Antenna option is absent, so the mode at
            // index 2 is refused.
            ins.Options = "102,119";
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor m = Connect(f);
            HY_keypad keypad = Keypad(f, m);
            // The frequency key is disabled in this mode.
            Assert.False(keypad.btnhy3freq.Enabled);
            keypad.btnhy3MODE.PerformClick();
            HY_Mode mode = Application.OpenForms.OfType<HY_Mode>().Single();
            Assert.Equal("Reflection Measurement", Field<ComboBox>(mode, "comboBox1").Items[2]);
            Field<ComboBox>(mode, "comboBox1").SelectedIndex = 2;
            List<string> seen = Click("Warning!", "OK");
            Field<Button>(mode, "button1").PerformClick();
            Assert.Equal("Warning!: The option Cable&Antenna Test is invalid.", seen.Single());
            // Keeps the current module so the test can check that an accepted mode builds a new
            // one.
            Module before = Field<Module>(m, "module");
            keypad.btnhy3MODE.PerformClick();
            mode = Application.OpenForms.OfType<HY_Mode>().Single();
            Field<ComboBox>(mode, "comboBox1").SelectedIndex = 4;
            Field<Button>(mode, "button1").PerformClick();
            Assert.NotSame(before, Field<Module>(m, "module"));
            // Choosing index 4 makes the instrument report mode 8 and leaves the parameters at
            // Meas 1.
            Assert.Equal(8, ins.Mode);
            Assert.Equal(1, Para(m).Meas);
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void ModeWindowWithoutFirmwareSendsTheChosenMode()
        {
            List<int> sent = new List<int>();
            // ChangeModuleEvent.Instance() is shared across tests, so the handler is detached
            // before the assertion; a failing check can then never leave it attached.
            MessageEvent.ChangeModuleEvent.ChangeModuleHandler h = (s, e) => sent.Add(e.Module);
            MessageEvent.ChangeModuleEvent.Instance().OnChangeModule += h;
            Mainfrm.SysPath = Application.StartupPath;
            // This mode window is built without a connected instrument, so pressing OK only raises
            // the event with module 1.
            HY_Mode mode = HY_Mode.Instance(0, 0, "SN000123");
            mode.Show();
            Field<Button>(mode, "button1").PerformClick();
            MessageEvent.ChangeModuleEvent.Instance().OnChangeModule -= h;
            Assert.Equal(new[] { 1 }, sent);
        }

        [Fact]
        public void MeasureAndSystemPanelsSetTheInstrument()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor m = Connect(f);
            HY_keypad keypad = Keypad(f, m);
            keypad.btnhy3meas.PerformClick();
            keypad.btnhy3sys.PerformClick();
            // Waits 800 ms so both panels have opened before they are looked up.
            Pump(800);
            HY_MA_meas meas = Application.OpenForms.OfType<HY_MA_meas>().Single();
            HY_SYS sys = Application.OpenForms.OfType<HY_SYS>().Single();
            Field<TextBox>(meas, "txtCarrier").Text = "433.92";
            // The carrier entry in MHz reaches the instrument as 433.92e6 once Apply is pressed,
            // while the two combo boxes take effect as soon as their index changes.
            Field<Button>(meas, "btnApply").PerformClick();
            Field<ComboBox>(meas, "cboIfbw").SelectedIndex = 3;
            Field<ComboBox>(sys, "cboTimeBase").SelectedIndex = 2;
            Assert.Equal(433.92e6, ins.Carrier);
            Assert.Equal(300e3, ins.Ifbw);
            Assert.Equal(2, ins.TimeBase);
            // Changes made on the instrument side come back to the panels by polling, and the test
            // waits for the last one, the IF bandwidth, to show.
            ins.Ifbw = 10e3;
            ins.Beeper = 1;
            Until(() => Field<ComboBox>(meas, "cboIfbw").Text == "10 kHz");
            Assert.Equal("433.92", Field<TextBox>(meas, "txtCarrier").Text);
            Assert.Equal("10 kHz", Field<ComboBox>(meas, "cboIfbw").Text);
            Assert.Equal("On", Field<ComboBox>(sys, "cboBeeper").Text);
            f.Close();
            // Closing the main form leaves no ControlPanel form open.
            Assert.Empty(Application.OpenForms.OfType<ControlPanel>());
            ins.Stop();
        }
    }
}
