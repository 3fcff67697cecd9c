/*
 * Drives the cable, antenna and waveguide list editors, the measurement calculator and data
 * conversion from the main window's Tools menu. Lists are filled through grid cells, saved and
 * reopened through file dialogs answered in advance, and checked against the text written to disk.
 * Copy, cut and paste go through the editors' Edit menu, with a clicked cell as the paste target.
 * Close prompts are answered to show that a refused save keeps a list open; the calculator and the
 * converter are checked against worked numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CableTester;
using Handheld_Software_Tools;
using Xunit;

namespace HandheldSoftwareTools.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Answers the save dialog with path and the message box that follows it with OK.
        /// </summary>
        static List<string> SaveAs(string path)
        {
            // Two dialogs follow a first save: the file dialog and then a message box, told apart
            // by type name; the returned list holds their texts, so the message is element 1.
            return Dialogs.Answer(2, d => { if (d.GetType().Name == "MessageBoxForm") Dialogs.Click(1, "OK"); else Dialogs.File(path); });
        }

        static DataGridView Grid(Form editor)
        {
            // The grid of the active list window, found by control name.
            return (DataGridView)editor.ActiveMdiChild.Controls["dataGridView1"];
        }

        static void Fill(DataGridView g, int row, params string[] values)
        {
            // Fills cells from column 0 onward; columns beyond the values given keep their
            // contents.
            for (int j = 0; j < values.Length; j++)
                g.Rows[row].Cells[j].Value = values[j];
        }

        static void Select(DataGridView g, int row, int from, int to)
        {
            g.ClearSelection();
            // Selects columns from through to inclusive in a single row, after clearing any
            // earlier selection.
            for (int j = from; j <= to; j++)
                g.Rows[row].Cells[j].Selected = true;
        }

        /// <summary>
        /// Clicks a cell: the paste goes there.
        /// </summary>
        static void Click(DataGridView g, int row, int column)
        {
            // The grid's own mouse handling sets the paste target; the rectangle is empty unless
            // the cell is on screen.
            System.Drawing.Rectangle r = g.GetCellDisplayRectangle(column, row, false);
            // Down and up 5 pixels inside the cell's top-left corner, so both land in the same
            // cell.
            Bench.Mouse(g, "Down", r.X + 5, r.Y + 5);
            Bench.Mouse(g, "Up", r.X + 5, r.Y + 5);
        }

        [Fact]
        public void CableListSavesReopensAndEdits()
        {
            Bench.Folder();
            string path = Bench.Temp("cables.lst");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                Bench.Item(f, "toolsToolStripMenuItem", "cableEditorToolStripMenuItem").PerformClick();
                CableEditor ce = Application.OpenForms.OfType<CableEditor>().Single();
                Bench.Item(ce, "fileToolStripMenuItem", "newToolStripMenuItem").PerformClick();
                DataGridView g = Grid(ce);
                Fill(g, 0, "RG-58", "0.66", "0.2", "100", "thin");
                Fill(g, 1, "LMR-400", "0.85", "0.05", "1000", "");
                // Save on a new list asks for a path first, so the save dialog and its box are
                // queued before the click.
                var seen = SaveAs(path);
                Bench.Item(ce, "fileToolStripMenuItem", "saveToolStripMenuItem").PerformClick();
                Assert.Equal("Congratulation!: Cable list saved!", seen[1]);
                // Each cable is an INI-style section with key=value lines; carriage returns are
                // stripped so line ends don't matter.
                Assert.Contains("[LMR-400]\nPropagationVelocity=0.85\nInsertionLoss=0.05", File.ReadAllText(path).Replace("\r", ""));

                // Copy row 1 to row 2, cut row 0 and paste it at row 3.
                Select(g, 1, 0, 4);
                // Copying row 1 and pasting at row 2 duplicates it; cutting row 0 leaves its cells
                // as empty strings, and pasting at row 3 moves it there.
                Bench.Item(ce, "editToolStripMenuItem", "copyToolStripMenuItem").PerformClick();
                Click(g, 2, 0);
                Bench.Item(ce, "editToolStripMenuItem", "pasteToolStripMenuItem").PerformClick();
                Select(g, 0, 0, 4);
                Bench.Item(ce, "editToolStripMenuItem", "cutToolStripMenuItem").PerformClick();
                Click(g, 3, 0);
                Bench.Item(ce, "editToolStripMenuItem", "pasteToolStripMenuItem").PerformClick();
                Assert.Equal(new object[] { "", "LMR-400", "LMR-400", "RG-58" }, Enumerable.Range(0, 4).Select(i => g.Rows[i].Cells[0].Value));
                Assert.Equal("0.85", g.Rows[2].Cells[1].Value);

                // No discards the edits and closes the list, leaving no active child window.
                seen = Dialogs.Click(1, "No");
                Bench.Item(ce, "fileToolStripMenuItem", "closeToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Information: Save changes?" }, seen);
                Assert.Null(ce.ActiveMdiChild);
                Dialogs.File(path);
                Bench.Item(ce, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                g = Grid(ce);
                // The reopened list is the saved state before the pastes, and all five columns
                // round trip, the description included.
                Assert.Equal(new object[] { "RG-58", "0.66", "0.2", "100", "thin" }, g.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal("LMR-400", g.Rows[1].Cells[0].Value);


                // An out-of-range velocity factor is refused and the file stays as it was, also
                // when the close's save refuses it; the list closes once the cell is fixed.
                Fill(g, 1, "LMR-400", "1.5");
                // Yes answers the save question and OK the refusal of velocity 1.5; the list stays
                // open afterwards.
                seen = Dialogs.Answer(2, d => Dialogs.Controls(d).OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick());
                Bench.Item(ce, "fileToolStripMenuItem", "closeToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Information: Save changes?", "Error!: Invalid parameter(s)!" }, seen);
                Assert.NotNull(ce.ActiveMdiChild);
                seen = Dialogs.Click(1, "OK");
                Bench.Item(ce, "fileToolStripMenuItem", "saveToolStripMenuItem").PerformClick();
                // A direct save is refused as well, and the file keeps 0.85.
                Assert.Contains("PropagationVelocity=0.85", File.ReadAllText(path));
                g.CurrentCell = g.Rows[1].Cells[1];
                // The valid value goes in through the editing control, so the grid's end-edit path
                // runs.
                g.BeginEdit(true);
                g.EditingControl.Text = "0.8";
                g.EndEdit();
                // No answers the save question that Close raises for the still-edited list.
                Dialogs.Click(1, "No");
                ce.Close();
            }
        }

        [Fact]
        public void CableListUploadsToTheInstrument()
        {
            Instrument instrument = Bench.Start();
            string path = Bench.Temp("cables.lst");
            // A list written by hand in the format the editor saves.
            File.WriteAllText(path, "[Cable File]\nFileType=COAX\n[RG-58]\nPropagationVelocity=0.66\nInsertionLoss=0.2\nFrequency=100\n[LMR-400]\nPropagationVelocity=0.85\nInsertionLoss=0.05\nFrequency=1000\n");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                Bench.Item(f, "toolsToolStripMenuItem", "cableEditorToolStripMenuItem").PerformClick();
                CableEditor ce = Application.OpenForms.OfType<CableEditor>().Single();
                Dialogs.File(path);
                Bench.Item(ce, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                var seen = Dialogs.Click(1, "OK");
                Bench.Item(ce, "fileToolStripMenuItem", "uploadToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Congratulation!: Cable list transferred!" }, seen);
                // 114 is the byte count of the stored text: three lines of 38 bytes each.
                Assert.Contains("SendFILE 3,114, CABLCUST", instrument.Log);
                // Each line is a 25-character name column, then velocity and loss to three
                // decimals, ended by CR LF; the first line starts with the file's name without
                // extension, and frequency is not sent.
                Assert.Equal("cables                   Velo  Loss \r\nRG-58                    0.660 0.200\r\nLMR-400                  0.850 0.050\r\n", Encoding.ASCII.GetString(instrument.Store["CABLCUST"]));

                // A list whose close was cancelled at its question still uploads.
                Fill(Grid(ce), 0, "RG-6");
                // Cancel at the close question keeps the edited list open.
                Dialogs.Click(1, "Cancel");
                Bench.Item(ce, "fileToolStripMenuItem", "closeToolStripMenuItem").PerformClick();
                seen = Dialogs.Click(1, "OK");
                Bench.Item(ce, "fileToolStripMenuItem", "uploadToolStripMenuItem").PerformClick();
                // The upload still goes through with the list's unsaved edit.
                Assert.Equal(new[] { "Congratulation!: Cable list transferred!" }, seen);
                Dialogs.Click(1, "No");
                ce.Close();
            }
            instrument.Stop();
        }

        [Fact]
        public void CableEditorClosesSavingEachEditedList()
        {
            Bench.Folder();
            string[] paths = { Bench.Temp("a.lst"), Bench.Temp("b.lst") };
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                Bench.Item(f, "toolsToolStripMenuItem", "cableEditorToolStripMenuItem").PerformClick();
                CableEditor ce = Application.OpenForms.OfType<CableEditor>().Single();
                foreach (string path in paths)
                {
                    File.WriteAllText(path, "[Cable File]\nFileType=COAX\n[RG-58]\nPropagationVelocity=0.66\nInsertionLoss=0.2\nFrequency=100\n");
                    Dialogs.File(path);
                    Bench.Item(ce, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                    Fill(Grid(ce), 0, "RG-58", "0.7");
                }
                // Closing the editor asks about each edited list in turn; four answers cover a Yes
                // to the question and an OK to the saved box for each of the two lists.
                Dialogs.Answer(4, d => Dialogs.Controls(d).OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick());
                ce.Close();
                // Both files now hold the edited velocity.
                Assert.All(paths, path => Assert.Contains("PropagationVelocity=0.7", File.ReadAllText(path)));
            }
        }

        /// <summary>
        /// Copies two diagonal cells, and pastes text with tabs from another program (its first
        /// field goes to the cell).
        /// </summary>
        [Fact]
        public void CableListCopiesAnySelectionAndPastesOtherText()
        {
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                Bench.Item(f, "toolsToolStripMenuItem", "cableEditorToolStripMenuItem").PerformClick();
                CableEditor ce = Application.OpenForms.OfType<CableEditor>().Single();
                Bench.Item(ce, "fileToolStripMenuItem", "newToolStripMenuItem").PerformClick();
                DataGridView g = Grid(ce);
                Fill(g, 0, "RG-58", "0.66");
                Fill(g, 1, "LMR-400", "0.85");
                g.ClearSelection();
                // Two cells on a diagonal, (row 0, column 0) and (row 1, column 1), form the
                // copied selection.
                g.Rows[0].Cells[0].Selected = g.Rows[1].Cells[1].Selected = true;
                Bench.Item(ce, "editToolStripMenuItem", "copyToolStripMenuItem").PerformClick();
                Click(g, 3, 0);
                Bench.Item(ce, "editToolStripMenuItem", "pasteToolStripMenuItem").PerformClick();
                // The paste keeps their layout as a two-by-two block from row 3: the indexer is
                // column first, so RG-58 lands at row 3, 0.85 at row 4 column 1, and the other two
                // cells are empty.
                Assert.Equal(new object[] { "RG-58", "", "", "0.85" }, new[] { g[0, 3].Value, g[1, 3].Value, g[0, 4].Value, g[1, 4].Value });
                string[] texts = { "RG-8\t0.66\t0.1\t50\tfoam", "1\t2\t3\t4\t5" };
                for (int i = 0; i < texts.Length; i++)
                {
                    Clipboard.SetDataObject(texts[i]);
                    Click(g, 6 + i, 0);
                    Bench.Item(ce, "editToolStripMenuItem", "pasteToolStripMenuItem").PerformClick();
                    // Only the text before the first tab lands in the clicked cell, in rows 6 and
                    // 7.
                    Assert.Equal(texts[i].Split('\t')[0], g[0, 6 + i].Value);
                }
                Dialogs.Click(1, "No");
                ce.Close();
            }
        }

        [Fact]
        public void AntennaAndWaveguideListsSaveReopenAndEdit()
        {
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                // Per editor: its menu item, a row of four values, a value in column 1 the save
                // refuses, and the expected start of the saved file.
                foreach (string[] c in new[] {
                    new[] { "antennaEditorToolStripMenuItem", "Yagi", "3", "12dBi", "roof", "x", "[Antenna File]\nFileType=ANTENNA\n[Yagi]\nAntennaNum=3\nInfo=12dBi\nDescription=roof\n[Yagi]" },
                    new[] { "waveGuideEditorToolStripMenuItem", "WR-90", "6557", "0.11", "X band", "6", "[WaveGuide File]\nFileType=WAVEGUIDE\n[WR-90]\nCutoffFrequency=6557\nInsertionLoss=0.11\nDescription=X band\n[WR-90]" } })
                {
                    string path = Bench.Temp("list.lst");
                    Bench.Item(f, "toolsToolStripMenuItem", c[0]).PerformClick();
                    ListEditor e = Application.OpenForms.OfType<ListEditor>().Last();
                    Bench.Item(e, "fileToolStripMenuItem", "newToolStripMenuItem").PerformClick();
                    DataGridView g = Grid(e);
                    Fill(g, 0, c[1], c[2], c[3], c[4]);
                    Fill(g, 1, "B", c[5]);
                    var seen = SaveAs(path);
                    Bench.Item(e, "fileToolStripMenuItem", "saveToolStripMenuItem").PerformClick();
                    // The refused value gives the error box in place of the saved box.
                    Assert.Equal("Error!: Invalid parameter(s)!", seen[1]);
                    // Emptying row 1 lets the save go through; the empty row is not written.
                    Fill(g, 1, "", "");
                    seen = SaveAs(path);
                    Bench.Item(e, "fileToolStripMenuItem", "saveToolStripMenuItem").PerformClick();
                    Assert.EndsWith("list saved!", seen[1]);
                    Bench.Item(e, "fileToolStripMenuItem", "closeToolStripMenuItem").PerformClick();
                    // With no list open, Save is disabled.
                    Assert.False(Bench.Item(e, "fileToolStripMenuItem", "saveToolStripMenuItem").Enabled);

                    Dialogs.File(path);
                    Bench.Item(e, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                    g = Grid(e);
                    Select(g, 0, 0, 3);
                    Bench.Item(e, "editToolStripMenuItem", "copyToolStripMenuItem").PerformClick();
                    Click(g, 2, 0);
                    Bench.Item(e, "editToolStripMenuItem", "pasteToolStripMenuItem").PerformClick();
                    seen = Dialogs.Click(1, "OK");
                    Bench.Item(e, "fileToolStripMenuItem", "saveToolStripMenuItem").PerformClick();
                    // The pasted copy of row 0 sits at row 2 behind the empty row 1, so the file
                    // shows the first section followed at once by the copy's section header.
                    Assert.StartsWith(c[6], File.ReadAllText(path).Replace("\r", ""));

                    // Text with tabs from another program pastes as its first field; a close whose
                    // save refuses a cell keeps the list open.
                    Clipboard.SetDataObject("Yagi\t3\t12dBi\troof\tx");
                    Click(g, 4, 0);
                    Bench.Item(e, "editToolStripMenuItem", "pasteToolStripMenuItem").PerformClick();
                    Assert.Equal("Yagi", g[0, 4].Value);
                    Fill(g, 1, "B", c[5]);
                    // Yes to the save question and OK to the refusal of the invalid value; the
                    // close is abandoned and the list stays open.
                    seen = Dialogs.Answer(2, d => Dialogs.Controls(d).OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick());
                    Bench.Item(e, "fileToolStripMenuItem", "closeToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "Information: Save changes?", "Error!: Invalid parameter(s)!" }, seen);
                    Assert.NotNull(e.ActiveMdiChild);
                    // No answers the save question that Close raises.
                    Dialogs.Click(1, "No");
                    e.Close();
                }
            }
        }

        /// <summary>
        /// Types value into a box of the calculator, which becomes the source, and calculates.
        /// </summary>
        static void Calculate(Form c, string box, string value)
        {
            TextBox t = Bench.Field<TextBox>(c, box);
            t.Text = value;
            // OnGotFocus is protected and invoked by reflection, marking this box as the source as
            // focusing it would, without the window needing real focus.
            typeof(Control).GetMethod("OnGotFocus", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(t, new object[] { EventArgs.Empty });
            Bench.Field<Button>(c, "btnCalculate").PerformClick();
        }

        [Fact]
        public void CalculatorConvertsFromTheBoxLastEdited()
        {
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                Bench.Item(f, "toolsToolStripMenuItem", "measurementCalculatorToolStripMenuItem").PerformClick();
                MeasurementCaculator c = Application.OpenForms.OfType<MeasurementCaculator>().Single();
                // The four boxes in order: return loss, VSWR, reflection coefficient and
                // transmission percentage.
                Func<string> boxes = () => string.Join(" ", new[] { "txtRL", "txtVSWR", "txtRC", "txtTP" }.Select(b => Bench.Field<TextBox>(c, b).Text));
                Calculate(c, "txtRL", "20");
                // 20 dB gives a reflection coefficient of 10^(-20/20) = 0.1, VSWR (1+0.1)/(1-0.1)
                // = 1.2222 and 100(1-0.1²) = 99 per cent.
                Assert.Equal("20 1.2222 0.1 99", boxes());
                Calculate(c, "txtTP", "96");
                // 96 per cent gives 0.2 = √(1-0.96), VSWR 1.2/0.8 = 1.5 and -20·log10(0.2) =
                // 13.9794 dB.
                Assert.Equal("13.9794 1.5 0.2 96", boxes());
                Calculate(c, "txtVSWR", "3");
                // VSWR 3 gives (3-1)/(3+1) = 0.5, 6.0206 dB and 75 per cent.
                Assert.Equal("6.0206 3 0.5 75", boxes());
                Calculate(c, "txtRC", "0.1");
                Assert.Equal("20 1.2222 0.1 99", boxes());
                c.Close();
            }
        }

        /// <summary>
        /// A return-loss trace in the old layout that ComFunction.GetPlot0 reads: 100 to 1100 MHz,
        /// axis 0 to -50 dB, marker 1 at 600 MHz, a multi-limit line at -15 dB, magnitudes 20 + i % 7 (stored positive), phases
        /// 10 i degrees.
        /// </summary>
        static byte[] OldTrace(int n)
        {
            // A 3332-byte header, then n magnitudes and then n phases as 8-byte doubles: 101
            // points make 4948 bytes.
            byte[] b = new byte[3332 + 16 * n];
            Action<int, double> put = (at, v) => BitConverter.GetBytes(v).CopyTo(b, at);
            b[260] = 1;
            // The point count is a 16-bit value.
            BitConverter.GetBytes((short)n).CopyTo(b, 265);
            put(267, 100);
            put(275, 1100);
            put(323, 50);
            b[1716] = 1;
            put(1483, 600);
            b[471] = 1;
            put(531, 200);
            put(731, 15);
            put(931, 900);
            put(1131, 15);
            Encoding.ASCII.GetBytes("CT0001").CopyTo(b, 42);
            Encoding.ASCII.GetBytes("RG-8").CopyTo(b, 2080);
            for (int i = 0; i < n; i++)
            {
                // For i = 3 the stored magnitude is 23, shown as -23, and the phase is 30 degrees.
                put(3332 + 8 * i, 20 + i % 7);
                put(3332 + 8 * (n + i), 10 * i);
            }
            return b;
        }

        [Fact]
        public void DataConversionShowsAnOldTraceAndSavesItInTheNewLayout()
        {
            Bench.Folder();
            string old = Bench.Temp("site1.trc"), path = Bench.Temp("converted.trc");
            // The file name site1 becomes the chart's title.
            File.WriteAllBytes(old, OldTrace(101));
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                Dialogs.Answer<DataChangefrm>(d => { Bench.Field<TextBox>(d, "txtFile").Text = old; Bench.Field<Button>(d, "btnConvert").PerformClick(); });
                Bench.Item(f, "toolsToolStripMenuItem", "dataConversionToolStripMenuItem").PerformClick();
                PlotDisplayingForm p = (PlotDisplayingForm)f.ActiveMdiChild;
                MBound mb = Bench.Field<MBound>(p, "mb");
                // The bounds come from the trace's start and stop frequencies.
                Assert.Equal(new[] { 100f, 1100f, -23f }, new[] { mb.first, mb.last, Bench.Field<_DataSource[]>(p, "ds")[3].Magitude });
                Assert.Equal("site1", p.Text);

                Dialogs.File(path);
                Bench.Item(f, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
                byte[] saved = File.ReadAllBytes(path);
                // The new layout keeps its point count as a 32-bit value, which sizes ds before
                // GetPlot decodes the file.
                _DataSource[] ds = new _DataSource[BitConverter.ToInt32(saved, 473)];
                InfoStruct info = new InfoStruct();
                ComFunction.GetPlot(saved, ref ds, ref info);
                // Marker 1 at 600 MHz within 100 to 1100 MHz reads back as (600-100)/(1100-100) =
                // 0.5, and the limit line starts at 200 and is stored at -15.
                Assert.Equal(new object[] { 101, -23f, 100f, 1100f, -50f, "RG-8", "CT0001", true, 0.5f, 200f, -15f },
                    new object[] { ds.Length, ds[3].Magitude, info.FrequencyRangeF1, info.FrequencyRangeF2, info.zMagitudeRange1, info.CableName, info.SN, info.Marker1Status, info.Marker1Value, info.MultLimit1StartX, info.MultLimit1StopY });
                // Phase is a double, compared to three decimal places.
                Assert.Equal(30, ds[3].Phase, 3);
            }
        }
    }
}
