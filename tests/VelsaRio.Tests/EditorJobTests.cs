/*
 * Checks the limit, corrections, antenna and standard-channel editors, and importing those files
 * into a connected monitor window. The shared helpers open an editor through File ▸ New, add rows
 * by filling text boxes and pressing Add, save through the Save As dialog and read the list rows
 * back as "a|b|…". Reopen loads a saved file into a second editor and saves it again, which proves
 * the format round-trips byte for byte. The import tests write files, pick them through File ▸
 * Import, and check the parameters shown in the monitor or what the bench instrument received.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyser;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    public class EditorJobTests
    {
        static EditorJobTests()
        {
            Bench.Folder();
        }

        /// <summary>Clicks a File ▸ New item (answering the format question with radioButton n).</summary>
        internal static Form New(Mainfrm f, ToolStripItem item, int format = 0)
        {
            // The format question is answered only when format is above 0; otherwise the item
            // opens the editor without asking.
            if (format > 0)
                Answer("New", d => { Field<RadioButton>(d, "radioButton" + format).Checked = true; Field<Button>(d, "btnOK").PerformClick(); });
            item.PerformClick();
            return f.ActiveMdiChild;
        }

        internal static void Set(Form ed, params string[] fieldsAndTexts)
        {
            // The arguments come in field and text pairs, so an odd count would index past the
            // end.
            for (int i = 0; i < fieldsAndTexts.Length; i += 2)
                Field<TextBox>(ed, fieldsAndTexts[i]).Text = fieldsAndTexts[i + 1];
            Field<Button>(ed, "btnAdd").PerformClick();
        }

        internal static string SaveAs(Form ed, string name)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
            Answer("Save As", d =>
            {
                Controls(d).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Controls(d).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            Field<Button>(ed, "btnSaveAs").PerformClick();
            return path;
        }

        internal static string[] Rows(Form ed)
        {
            // Joins each row's sub-items with "|", so a two-column row reads "1000000|-20.5".
            return Field<ListView>(ed, "listView1").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        /// <summary>Opens the file in a second editor of the same kind, saves it there again and checks the bytes stay the same.</summary>
        static Form Reopen(Form again, string path)
        {
            byte[] saved = File.ReadAllBytes(path);
            // LoadFile is called by reflection because the editor types differ, and the same call
            // serves every kind.
            again.GetType().GetMethod("LoadFile").Invoke(again, new object[] { path });
            Field<Button>(again, "btnSave").PerformClick();
            Assert.Equal(saved, File.ReadAllBytes(path));
            return again;
        }

        static string Refused(Form ed, params string[] fieldsAndTexts)
        {
            // Collects every error box that appears while the refused row is added, joined with
            // ";".
            List<string> seen = Click("Error!", "OK");
            Set(ed, fieldsAndTexts);
            return string.Join(";", seen);
        }

        [Fact]
        public void NewLimitFilesInBothFormatsSaveReopenAndRefuseBadEntries()
        {
            // Calls Folder again before each editor test, on top of the class constructor's call.
            Folder();
            Mainfrm f = new Mainfrm();
            f.Show();
            foreach (int format in new[] { 1, 2 })
            {
                Form ed = New(f, Item(f, "fileToolStripMenuItem", "newToolStripMenuItem", "limitToolStripMenuItem"), format);
                // Radio button 1 gives a MaskEditor and button 2 gives a HyMaskEditor.
                Assert.Equal(format == 1 ? typeof(MaskEditor) : typeof(HyMaskEditor), ed.GetType());
                Assert.False(Item(f, "fileToolStripMenuItem", "saveToolStripMenuItem").Enabled);
                Set(ed, "txtFreq", "2MHz", "txtAmp", "-30");
                // 2MHz was added first but is listed after 1000000, so rows are kept in frequency
                // order with units converted to Hz.
                Set(ed, "txtFreq", "1000000", "txtAmp", "-20.5");
                Assert.Equal("Error!: Invalid value!", Refused(ed, "txtFreq", "1x", "txtAmp", "0"));
                Field<ComboBox>(ed, "cboType").SelectedIndex = 1;
                Field<CheckBox>(ed, "chkMargin").Checked = true;
                Field<TextBox>(ed, "txtMargin").Text = "3";
                string path = SaveAs(ed, ".LIM");
                Assert.Equal(new[] { "1000000|-20.5", "2000000|-30" }, Rows(ed));
                // Format 1 is saved as text starting with "[DESCRIPTION]", and format 2 is saved
                // with a binary header.
                Assert.StartsWith(format == 1 ? "[DESCRIPTION]" : "CIDHY34\0\0LIM", File.ReadAllText(path));
                Form again = Reopen(format == 1 ? (Form)new MaskEditor(0, 1) : new HyMaskEditor(0, 1), path);
                Assert.Equal(Rows(ed), Rows(again));
                Assert.Equal(1, Field<ComboBox>(again, "cboType").SelectedIndex);
                Assert.Equal("3", Field<TextBox>(again, "txtMargin").Text);
            }
            f.Close();
        }

        [Fact]
        public void NewCorrectionsAndAntennaFilesSaveReopenAndRefuseBadEntries()
        {
            Folder();
            Mainfrm f = new Mainfrm();
            f.Show();
            Form ed = New(f, Item(f, "fileToolStripMenuItem", "newToolStripMenuItem", "correctionsToolStripMenuItem"), 1);
            Assert.IsType<CorrectionsEditor>(ed);
            Set(ed, "txtFreq", "1GHz", "txtAmp", "2.5");
            // The second correction set is selected before the next row is added, so each set
            // keeps its own rows, as checked after reopening.
            Field<ComboBox>(ed, "cboSet").SelectedIndex = 1;
            Field<CheckBox>(ed, "chkSetOn").Checked = true;
            Set(ed, "txtFreq", "500kHz", "txtAmp", "-1");
            Assert.Equal("Error!: Invalid value!", Refused(ed, "txtFreq", "1", "txtAmp", "2..5"));
            Field<CheckBox>(ed, "chkCorr").Checked = true;
            Field<ComboBox>(ed, "cboInterp").SelectedIndex = 1;
            string path = SaveAs(ed, ".COR");
            Assert.Contains("@CABLE,<ON>", File.ReadAllLines(path));
            Form again = Reopen(new CorrectionsEditor(1, 0), path);
            Assert.Equal(new[] { "1000000000|2.5" }, Rows(again));
            Field<ComboBox>(again, "cboSet").SelectedIndex = 1;
            Assert.Equal(new[] { "500000|-1" }, Rows(again));
            Assert.True(Field<CheckBox>(again, "chkSetOn").Checked);
            Assert.True(Field<CheckBox>(again, "chkCorr").Checked);

            Form ant = New(f, Field<ToolStripMenuItem>(f, "antToolStripMenuItem1"));
            Assert.IsType<AntennaEditor>(ant);
            // The antenna editor has only one set, so its set selector is disabled.
            Assert.False(Field<ComboBox>(ant, "cboSet").Enabled);
            Set(ant, "txtFreq", "30MHz", "txtAmp", "12");
            Assert.Equal("Error!: Invalid value!", Refused(ant, "txtFreq", "", "txtAmp", "1"));
            path = SaveAs(ant, ".ANT");
            Assert.Equal(new[] { "30000000|12" }, Rows(Reopen(new AntennaEditor(new AntennaFile(), 1, 0), path)));
            f.Close();
        }

        [Fact]
        public void NewStandardChannelFileSavesReopensAndRefusesBadEntries()
        {
            Folder();
            Mainfrm f = new Mainfrm();
            f.Show();
            Form ed = New(f, Item(f, "fileToolStripMenuItem", "newToolStripMenuItem", "sTDToolStripMenuItem"));
            // Channel 2 is added before channel 1, and after reopening they are listed by channel
            // with frequencies and bandwidths in Hz.
            Set(ed, "txtChannel", "2", "txtFreq", "935.4MHz", "txtBw", "200kHz", "txtName", "B 2");
            Set(ed, "txtChannel", "1", "txtFreq", "935.2MHz", "txtBw", "200kHz", "txtName", "B 1");
            // A non-numeric channel and a non-numeric bandwidth are both refused with the same
            // error.
            Assert.Equal("Error!: Invalid value!", Refused(ed, "txtChannel", "x", "txtName", "B 3"));
            Assert.Equal("Error!: Invalid value!", Refused(ed, "txtChannel", "3", "txtBw", "wide"));
            string path = SaveAs(ed, ".STD");
            Assert.Equal(new[] { "1|935200000|200000|B 1", "2|935400000|200000|B 2" }, Rows(Reopen(new StdEditor(0, 1), path)));
            f.Close();
        }

        internal static void Import(Mainfrm f, string item, string path)
        {
            Answer("Open File", d =>
            {
                Controls(d).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Controls(d).OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            Item(f, "fileToolStripMenuItem", "importToolStripMenuItem", item).PerformClick();
            // Waits 300 ms so the imported data can reach the monitor window.
            Pump(300);
        }

        [Fact]
        public void ImportedFilesReachTheInstrumentAndStateAndCorrectionsShowInItsWindow()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            Click("Connect", "Connect");
            Item(f, "instrumentsToolStripMenuItem", "connectToolStripMenuItem").PerformClick();
            Pump(300);
            HYMonitor m = (HYMonitor)f.ActiveMdiChild;
            // Takes the instrument's full parameter block as bytes and overwrites the 8 bytes at
            // offset 404 with the double 250e6. The import should then show it as Modcarrierfreq.
            byte[] state = InstruLink.Bytes(InstruLink.Query(m.InstruHandle, "debug:pc:allpara?"));
            BitConverter.GetBytes(250e6).CopyTo(state, 404);
            string sta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".STA");
            File.WriteAllBytes(sta, state);
            Import(f, "stateToolStripMenuItem", sta);
            Assert.Equal(250e6, Field<HY.HY_AM.HY_AMpara>(m, "pm").Modcarrierfreq);

            // Saves an antenna file with one enabled correction from 200 MHz at 2 dB to 300 MHz at
            // 4 dB, and the carrier power is expected to land between -17.2 and -16.8 after the
            // import.
            CorrectionsFile c = new AntennaFile { CorrEn = 1 };
            c.Corr[0].on = true;
            c.Corr[0].points.Add(new PointD(200e6, 2));
            c.Corr[0].points.Add(new PointD(300e6, 4));
            string ant = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ANT");
            c.Save(ant);
            Import(f, "correctionsToolStripMenuItem1", ant);
            Assert.InRange(Field<HY.HY_AM.HY_AMpara>(m, "pm").Fl32carrpow, -17.2, -16.8);

            string std = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".STD");
            File.WriteAllLines(std, new[] { "[DATA],", "1,935200000,200000,B 1," });
            Import(f, "standardChannelToolStripMenuItem", std);
            string lim = Path.ChangeExtension(std, ".LIM");
            File.WriteAllLines(lim, new[] { "[DESCRIPTION],", "[DATA],", "<,", "1000000,-30,", ">," });
            Answer("Import Limit", d => { Field<TextBox>(d, "txtFile").Text = lim; Field<ComboBox>(d, "cboLimit").SelectedIndex = 1; Field<Button>(d, "btnOK").PerformClick(); });
            Item(f, "fileToolStripMenuItem", "importToolStripMenuItem", "importLimitToolStripMenuItem").PerformClick();
            // The channel table must reach the instrument unchanged, and the limit chosen at index
            // 1 should show up as a "mmemory:load 2," command naming the file.
            Assert.Equal(File.ReadAllBytes(std), ins.Files[Path.GetFileName(std)]);
            Assert.Contains(ins.Log, l => l.StartsWith("mmemory:load 2," + Path.GetFileName(lim)));
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void ImportedLimitStateAndChannelTableShowInASpectrumWindow()
        {
            Instrument ins = Start();
            // Setting the bench to mode 1 before connecting makes the monitor use HY_Para, which
            // the rest of the test reads.
            ins.Mode = 1;
            Mainfrm f = new Mainfrm();
            f.Show();
            Form ed = New(f, Item(f, "fileToolStripMenuItem", "newToolStripMenuItem", "limitToolStripMenuItem"), 2);
            Set(ed, "txtFreq", "900MHz", "txtAmp", "-40");
            Set(ed, "txtFreq", "1100MHz", "txtAmp", "-45");
            string lim = SaveAs(ed, ".LIM");
            ed.Close();
            Click("Connect", "Connect");
            Item(f, "instrumentsToolStripMenuItem", "connectToolStripMenuItem").PerformClick();
            Pump(300);
            HYMonitor m = (HYMonitor)f.ActiveMdiChild;
            Answer("Import Limit", d => { Field<TextBox>(d, "txtFile").Text = lim; Field<ComboBox>(d, "cboLimit").SelectedIndex = 1; Field<Button>(d, "btnOK").PerformClick(); });
            Item(f, "fileToolStripMenuItem", "importToolStripMenuItem", "importLimitToolStripMenuItem").PerformClick();
            Pump(300);
            // Limit slot 1 keeps the editor's rows in order, so point 0 is the 900 MHz entry and
            // point 1 has amplitude -45.
            HY_Limitstruct l = Field<HY_Para>(m, "pm").Limit[1];
            Assert.Equal(new[] { 900e6, -45 }, new[] { l.point[0].freq, l.point[1].amp });

            string std = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".STD");
            File.WriteAllLines(std, new[] { "[DATA],", "7,1000000000,200000,B 7," });
            Import(f, "standardChannelToolStripMenuItem", std);
            Assert.Equal(7, Field<HY_Para>(m, "pm").CentFreqChnVal);

            byte[] state = InstruLink.Bytes(InstruLink.Query(m.InstruHandle, "debug:pc:allpara?"));
            // Writes 19 into the first four bytes and 1.5e9 as a double at offset 480. After the
            // import the centre frequency is 1.5e9 and the channel value is back to 0.
            BitConverter.GetBytes(19).CopyTo(state, 0);
            BitConverter.GetBytes(1.5e9).CopyTo(state, 480);
            string sta = Path.ChangeExtension(std, ".STA");
            File.WriteAllBytes(sta, state);
            Import(f, "stateToolStripMenuItem", sta);
            Assert.Equal(1.5e9, Field<HY_Para>(m, "pm").CentFreqValue);
            Assert.Equal(0, Field<HY_Para>(m, "pm").CentFreqChnVal);

            // The state is captured while the bench is in mode 6 and then imported with the bench
            // in mode 19. The window ends up with an HY_MAModule.
            ins.Mode = 6;
            File.WriteAllBytes(sta, InstruLink.Bytes(InstruLink.Query(m.InstruHandle, "debug:pc:allpara?")));
            ins.Mode = 19;
            Import(f, "stateToolStripMenuItem", sta);
            Assert.IsType<HY.HY_AM.HY_MAModule>(Field<Module>(m, "module"));
            f.Close();
            ins.Stop();
        }
    }
}
