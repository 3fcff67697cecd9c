/*
 * Drives the main window through its menus and checks the results by reading private fields, page
 * transforms recorded during printing, and rendered pixels. Each instrument test calls Bench.Start
 * before building Mainform and calls Stop only after the using block has disposed the form. The
 * cable grid test writes its own list file and starts no instrument. Dialogs.File, Dialogs.Answer
 * and Dialogs.Click are always called before the menu click or Close that raises the matching
 * dialog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CableTester;
using Handheld_Software_Tools;
using Xunit;

namespace HandheldSoftwareTools.Tests
{
    /// <summary>
    /// Shorter header texts, the Trace menu checks after Plot Properties, printing one plot per
    /// page through the real print controller, and the cable grid's text.
    /// </summary>
    public class HeaderMenuPrintGridTests
    {
        [Fact]
        public void ShorterSubtitleIsSavedAndTheUploadedNameFieldHoldsOnlyTheName()
        {
            // Started before any capture, so the captures and the later upload in this test all
            // run against it.
            Instrument instrument = Bench.Start();
            string path = Bench.Temp("west.trc");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                Bench.Capture(f);
                // The longer subtitle West is saved first, so the later shorter N overwrites a
                // file that already holds longer text. Slot 14 of PlotInformations then shows
                // whether any trailing characters of West survived.
                PlotEditTests.Properties(f, "headerToolStripMenuItem", d => Bench.Field<TextBox>(d, "txtSubtitle").Text = "West");
                Dialogs.File(path);
                Bench.Item(f, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
                Dialogs.File(path);
                // Reopening makes the loaded window active, so the next edit applies to it. No
                // Dialogs.File call precedes the plain Save, and the reopen check shows that Save
                // wrote back to the same path.
                Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                PlotEditTests.Properties(f, "headerToolStripMenuItem", d => Bench.Field<TextBox>(d, "txtSubtitle").Text = "N");
                Bench.Item(f, "fileToolStripMenuItem", "saveToolStripMenuItem").PerformClick();
                Dialogs.File(path);
                Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                Assert.Equal("N", Bench.Field<string[]>(f.ActiveMdiChild, "PlotInformations")[14]);

                // Set up before the upload click, so the dialog the upload raises is answered with
                // OK.
                Dialogs.Click(1, "OK");
                Bench.Item(f, "deviceToolStripMenuItem", "uploadPlotToolStripMenuItem").PerformClick();
                byte[] buffer = new byte[25000];
                int n = 0;
                // The return value of GetInitialPlotValue sizes ds, which GetPlot then fills
                // together with info. The check is that FileName holds just the lower case name
                // west.
                _DataSource[] ds = new _DataSource[ComFunction.GetInitialPlotValue("ReadTRace west", ref buffer, ref n)];
                InfoStruct info = new InfoStruct();
                ComFunction.GetPlot(buffer, ref ds, ref info);
                Assert.Equal("west", info.FileName);
            }
            instrument.Stop();
        }

        [Fact]
        public void LimitAndMarkerSwitchedOnInPropertiesAreCheckedInTheTraceMenu()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                // Single-limit mode with only limit 2 on, at -20. The markers page then ticks row
                // 2, which the check below reads as marker 3.
                PlotEditTests.Properties(f, "limitScaleUnitToolStripMenuItem", d =>
                {
                    Bench.Field<RadioButton>(d, "rbSingleLimit").Checked = true; Bench.Field<CheckBox>(d, "chkLimit2").Checked = true; Bench.Field<TextBox>(d, "txtLimit2").Text = "-20";
                });
                PlotEditTests.Properties(f, "markersPageToolStripMenuItem", d => Bench.Field<DataGridView>(d, "dgvMarkers").Rows[2].Cells[1].Value = true);
                // Both menu items are read after the dialogs have closed and before any menu
                // click, so their Checked state can only come from the Properties changes.
                ToolStripMenuItem limit2 = Bench.Item(f, "traceToolStripMenuItem", "limit2ToolStripMenuItem");
                Assert.True(limit2.Checked);
                Assert.True(Bench.Item(f, "traceToolStripMenuItem", "markerToolStripMenuItem", "marker3ToolStripMenuItem").Checked);

                // Clicking the checked limit 2 item turns it off, and index 7 of MarkerOnOff is
                // the flag that follows it. The toggle must not leave a Properties dialog open.
                limit2.PerformClick();
                Assert.False(Bench.Field<bool[]>(p, "MarkerOnOff")[7]);
                Assert.Empty(Application.OpenForms.OfType<Plot_properties_frm>());
            }
            instrument.Stop();
        }

        /// <summary>
        /// The framework's printer controller (the CUPS-PDF queue), noting the transform each page
        /// was drawn with.
        /// </summary>
        class Printer : StandardPrintController
        {
            /// <summary>
            /// Holds one entry per printed page: the six elements of the page's Graphics transform,
            /// captured when the page ends.
            /// </summary>
            public List<float[]> Transforms = new List<float[]>();

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                // Recorded before calling the base method, while e.Graphics still belongs to the
                // page being finished.
                Transforms.Add(e.Graphics.Transform.Elements);
                base.OnEndPage(document, e);
            }
        }

        [Fact]
        public void TwoPlotsOnePerPageArePrintedAtTheSameSize()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                // Two captures give two plot windows for the print dialog to list.
                Bench.Capture(f);
                Bench.Capture(f);
                Printer printer = new Printer();
                Dialogs.Answer<pfrm>(d =>
                {
                    // Ticks exactly the list entries whose text matches an open plot window's
                    // title, so both captures are printed and any other entry stays unticked.
                    CheckedListBox plots = Dialogs.Controls(d).OfType<CheckedListBox>().Single();
                    for (int i = 0; i < plots.Items.Count; i++)
                        plots.SetItemChecked(i, f.MdiChildren.Any(c => c.Text == (string)plots.Items[i]));
                    PrintDocument document = Bench.Field<PrintDocument>(d, "printDocument1");
                    // Printer keeps the standard controller's behaviour and records each page's
                    // transform. Print is called inside the dialog callback, before the dialog
                    // closes.
                    document.PrintController = printer;
                    document.Print();
                    d.Close();
                });
                Bench.Item(f, "fileToolStripMenuItem", "printToolStripMenuItem").PerformClick();
                // One plot per page means exactly two pages. Equal transforms mean the second plot
                // was scaled and placed the same way as the first.
                Assert.Equal(2, printer.Transforms.Count);
                Assert.Equal(printer.Transforms[0], printer.Transforms[1]);
            }
            instrument.Stop();
        }

        [Fact]
        public void CableGridShowsTypedAndReopenedText()
        {
            Bench.Folder();
            string path = Bench.Temp("cables.lst");
            // Writes one COAX section, RG-58, with three numeric keys, for the editor to open.
            File.WriteAllText(path, "[Cable File]\nFileType=COAX\n[RG-58]\nPropagationVelocity=0.66\nInsertionLoss=0.2\nFrequency=100\n");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                Bench.Item(f, "toolsToolStripMenuItem", "cableEditorToolStripMenuItem").PerformClick();
                CableEditor ce = Application.OpenForms.OfType<CableEditor>().Single();
                Bench.Item(ce, "fileToolStripMenuItem", "newToolStripMenuItem").PerformClick();
                DataGridView typed = (DataGridView)ce.ActiveMdiChild.Controls["dataGridView1"];
                // Types into row 1 of a new sheet, while the reopened file's single section lands
                // in row 0. That is why the checked row below depends on which grid is being
                // tested.
                typed.Rows[1].Cells[1].Value = "0.85";
                Dialogs.File(path);
                Bench.Item(ce, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                DataGridView opened = (DataGridView)ce.ActiveMdiChild.Controls["dataGridView1"];
                foreach (DataGridView g in new[] { typed, opened })
                    using (Bitmap b = new Bitmap(g.Width, g.Height))
                    {
                        // Text is judged by rendered pixels rather than the cell value: a cell
                        // passes when more than 20 pixels are darker than brightness 0.4. The last
                        // pixel row of the cell is skipped, so the grid line is not counted.
                        g.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                        Rectangle r = g.GetCellDisplayRectangle(1, g == typed ? 1 : 0, false);
                        int dark = 0;
                        for (int x = r.Left; x < r.Right; x++)
                            for (int y = r.Top; y < r.Bottom - 1; y++)
                                if (b.GetPixel(x, y).GetBrightness() < 0.4f) dark++;
                        Assert.True(dark > 20, g == typed ? "typed" : "reopened");
                    }
                // Set up before Close, so the dialog raised when the editor closes is answered No.
                Dialogs.Click(1, "No");
                ce.Close();
            }
        }
    }
}
