/*
 * Drives the Data transfer and Upgrade instrument dialogs against the bench instrument's simulated
 * disk. Transfer opens the data transfer window through the menu and runs a test body inside it,
 * while Column, Press and FileDialog read its list, select rows and answer file dialogs. The tests
 * collect values inside the modal callback and assert on them only after the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using Analyser;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    public class DataTransferTests
    {
        static DataTransferTests()
        {
            Bench.Folder();
        }

        static HYMonitor Connect(Mainfrm f)
        {
            Click("Connect", "Connect");
            Item(f, "instrumentsToolStripMenuItem", "connectToolStripMenuItem").PerformClick();
            Pump(300);
            return (HYMonitor)f.ActiveMdiChild;
        }

        /// <summary>Runs act in the window of Instruments ▸ Utility ▸ Data transfer, then closes it.</summary>
        static void Transfer(Mainfrm f, Action<FileOperation> act)
        {
            // Catching the exception inside the callback makes sure d.Close() still runs, so the
            // modal dialog ends and PerformClick returns. The exception is then rethrown with its
            // original stack trace.
            Exception error = null;
            Answer("Data transfer", d =>
            {
                try { act((FileOperation)d); }
                catch (Exception e) { error = e; }
                d.Close();
            });
            Item(f, "instrumentsToolStripMenuItem", "utilityToolStripMenuItem", "dataTransferToolStripMenuItem").PerformClick();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        static string[] Column(FileOperation d, int c)
        {
            // Returns the text of column c for every row, in the order the list shows them now.
            return d.LISTVIEW1.Items.Cast<ListViewItem>().Select(i => i.SubItems[c].Text).ToArray();
        }

        static void Press(FileOperation d, string button, string selected = null)
        {
            // Selects only the row whose text equals selected, so a null selected clears the
            // selection.
            foreach (ListViewItem i in d.LISTVIEW1.Items)
                i.Selected = i.Text == selected;
            Field<Button>(d, button).PerformClick();
        }

        static void FileDialog(string caption, string path)
        {
            Answer(caption, d =>
            {
                // The editable drop-down is the file name box of the common dialog.
                Controls(d).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Controls(d).OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
        }

        static string Temp(string name)
        {
            // Every call makes a fresh directory named by a GUID, so each file is new and
            // Path.GetDirectoryName(Temp("x")) gives an empty folder.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void BrowseLocationsAndFoldersFilterByTypeAndSortEachColumnBothWays()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            Connect(f);
            string[] locations = null, folders = null, trc = null, root = null, usb = null;
            string path = null, space = null;
            List<string[]> sorted = new List<string[]>();
            Transfer(f, d =>
            {
                locations = d.COMBOBOX1.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                // Joins the name in column 0 with the type in column 1, for example "DATA FOLDER".
                folders = Column(d, 1).Zip(Column(d, 0), (t, n) => n + " " + t).ToArray();
                Press(d, "btnOpen", "DATA");
                path = d.TEXTBOX2.Text;
                space = d.SPACE.Text;
                d.COMBOBOX2.SelectedItem = "TRC";
                trc = Column(d, 0);
                d.COMBOBOX2.SelectedIndex = 0;
                // For each sort key k, sort index 0 and then 1 are applied, and the matching
                // column is read ([3,0,1,2][k], so k=0 reads column 3). The result is stored at
                // sorted[2k+o].
                for (int k = 0; k < 4; k++)
                    for (int o = 0; o < 2; o++)
                    {
                        d.COMBOBOX3.SelectedIndex = k;
                        d.COMBOBOX5.SelectedIndex = o;
                        sorted.Add(Column(d, new[] { 3, 0, 1, 2 }[k]));
                    }
                d.COMBOBOX5.SelectedIndex = 0;
                // Going up twice from Internal/DATA reaches the root level, which lists the disks.
                Press(d, "btnUp");
                Press(d, "btnUp");
                root = Column(d, 1);
                d.COMBOBOX1.SelectedIndex = 2;
                usb = Column(d, 0);
            });
            Assert.Equal(new[] { "Internal", "SD", "USB" }, locations);
            Assert.Equal(new[] { "DATA FOLDER", "SETUP FOLDER" }, folders);
            Assert.Equal("Internal/DATA", path);
            Assert.Equal("Free Space: 63.99 MB", space);
            Assert.Equal(new[] { "A.TRC", "C.TRC" }, trc);
            // The sizes row is in numeric order (800 before 1200), not text order, and each
            // descending result must be the exact reverse.
            string[][] ascending = {
                new[] { "2025-12-24 12:00:00", "2026-01-15 08:00:00", "2026-02-10 17:45:10", "2026-03-01 10:20:00" },
                new[] { "A.TRC", "B.STA", "C.TRC", "D.LIM" }, new[] { "LIM", "STA", "TRC", "TRC" }, new[] { "800", "1200", "3000", "5000" } };
            for (int k = 0; k < 4; k++)
            {
                Assert.Equal(ascending[k], sorted[2 * k]);
                Assert.Equal(Enumerable.Reverse(ascending[k]), sorted[2 * k + 1]);
            }
            Assert.Equal(new[] { "Internal Disk", "SD Disk", "USB Disk" }, root);
            Assert.Equal(new[] { "LOG.TXT" }, usb);
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void CopyFilesToThePcAndToTheInstrumentAndDeleteOne()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            Connect(f);
            string mine = Temp("NEW.TRC"), pc = Path.GetDirectoryName(Temp("x"));
            // Writes 102400 bytes with the pattern i*13 mod 256, so an exact byte comparison would
            // catch a truncated or shuffled copy.
            File.WriteAllBytes(mine, Enumerable.Range(0, 102400).Select(i => (byte)(i * 13 % 256)).ToArray());
            string[] copied = null, deleted = null;
            string space = null;
            List<string> asked = null;
            Transfer(f, d =>
            {
                // The disk files live in Internal/DATA, which is opened before copying.
                Press(d, "btnOpen", "DATA");
                d.TEXTBOX1.Text = pc;
                Press(d, "btnCopyToPC", "A.TRC");
                FileDialog("Copy to instrument", mine);
                Press(d, "btnCopyToInstrument");
                copied = Column(d, 0);
                space = d.SPACE.Text;
                // The answer for the delete confirmation is registered just before the press that
                // shows it.
                asked = Click("Delete", "Yes");
                Press(d, "btnDelete", "B.STA");
                deleted = Column(d, 0);
            });
            Assert.Equal(ins.Disk["Internal/DATA/A.TRC"].Data, File.ReadAllBytes(Path.Combine(pc, "A.TRC")));
            Assert.Equal(File.ReadAllBytes(mine), ins.Disk["Internal/DATA/NEW.TRC"].Data);
            Assert.Equal(new[] { "A.TRC", "B.STA", "C.TRC", "D.LIM", "NEW.TRC" }, copied);
            // Free space drops from 63.99 to 63.89 MB after the 102400-byte file arrives.
            Assert.Equal("Free Space: 63.89 MB", space);
            Assert.Equal(new[] { "Delete: Delete the selected items from the instrument?" }, asked);
            Assert.Equal(new[] { "A.TRC", "C.TRC", "D.LIM", "NEW.TRC" }, deleted);
            Assert.False(ins.Disk.ContainsKey("Internal/DATA/B.STA"));
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void UpgradeSendsTheFirmwareWithProgressAndShowsTheNewVersion()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor m = Connect(f);
            string fw = Temp("fw.bin");
            // The file is the version text padded to 16 bytes, followed by 100000 zero bytes, for
            // 100016 bytes in total.
            File.WriteAllBytes(fw, Encoding.ASCII.GetBytes("A.04.00".PadRight(16, '\0')).Concat(new byte[100000]).ToArray());
            List<int> rates = new List<int>();
            MessageEvent.UpdateProgressEvent.UpdateProgressHandler follow = (s, e) => rates.Add(e.Rate);
            MessageEvent.UpdateProgressEvent.Instance().OnUpdateProgress += follow;
            FileDialog("Open Firmware File", fw);
            List<string> shown = Click("Upgrade instrument", "OK");
            Item(f, "instrumentsToolStripMenuItem", "utilityToolStripMenuItem", "upgradeInstrumentToolStripMenuItem").PerformClick();
            MessageEvent.UpdateProgressEvent.Instance().OnUpdateProgress -= follow;
            Assert.Equal("A.04.00", ins.Firmware);
            Assert.Equal(new[] { "Upgrade instrument: Firmware version: A.04.00" }, shown);
            // Sent in 4096-byte chunks, 100016 bytes take 25 steps. Each rate is min(i*4096,
            // 100016)*100/100016 in integer math, so i=1 gives 4 and i=25 gives 100.
            Assert.Equal(Enumerable.Range(1, 25).Select(i => (int)(Math.Min(i * 4096, 100016) * 100L / 100016)), rates);
            // The module's system information reaches the window later, so the test waits for the
            // new firmware to show.
            Until(() => Field<Module>(m, "module").SYSINFORMATION.Contains("Firmware: A.04.00"));
            Assert.Contains("Firmware: A.04.00", Field<Module>(m, "module").SYSINFORMATION);
            f.Close();
            ins.Stop();
        }
    }
}
