/*
 * Checks File ▸ Print page by page: the Print helper ticks this form's plots in the print dialog,
 * picks a layout, swaps in a PreviewPrintController and returns the rendered pages. Each test then
 * counts pixels of known colours inside fixed page rectangles to tell whether the logo, header
 * text and traces were drawn. The rectangles are fixed page coordinates, so any change to the page
 * layout moves what they cover.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CableTester;
using Handheld_Software_Tools;
using Xunit;

namespace HandheldSoftwareTools.Tests
{
    /// <summary>
    /// Printing needs a printer queue (the CUPS-PDF queue); the pages are taken from the
    /// framework's preview controller in place of the printer and saved as PNG files.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// Pixels are matched to these colours by equality, so a change to either drawing colour
        /// fails the counts.
        /// </summary>
        static readonly Color Logo = Color.FromArgb(32, 96, 160), Trace = Color.FromArgb(0, 0, 255);

        /// <summary>
        /// Prints the plots of f through File ▸ Print in the given layout and the print dialog
        /// (plot windows of earlier tests are still listed).
        /// </summary>
        static Bitmap[] Print(Mainform f, string layout)
        {
            // The preview controller collects the pages as images in memory in place of printer
            // output.
            PreviewPrintController printer = new PreviewPrintController();
            // Two dialogs are answered: the pfrm print dialog, and whatever dialog follows it with
            // OK.
            Dialogs.Answer(2, d =>
            {
                if (d is pfrm)
                {
                    CheckedListBox plots = Dialogs.Controls(d).OfType<CheckedListBox>().Single();
                    for (int i = 0; i < plots.Items.Count; i++)
                        plots.SetItemChecked(i, f.MdiChildren.Any(c => c.Text == (string)plots.Items[i]));
                    Dialogs.Controls(d).OfType<RadioButton>().First(r => r.Name == layout).Checked = true;
                    // The dialog's PrintDocument is pointed at the preview controller before
                    // printing starts.
                    Bench.Field<PrintDocument>(d, "printDocument1").PrintController = printer;
                    // The Print click is posted with BeginInvoke so it runs after this handler
                    // returns, inside the dialog's own message loop.
                    d.BeginInvoke((Action)Dialogs.Controls(d).OfType<Button>().First(b => b.Text == "Print").PerformClick);
                }
                else
                    Dialogs.Controls(d).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Bench.Item(f, "fileToolStripMenuItem", "printToolStripMenuItem").PerformClick();
            string file = Bench.Temp("page");
            // Each page is saved as page1.png, page2.png and so on next to the temp name, and
            // returned as a Bitmap.
            return printer.GetPreviewPageInfo().Select((p, i) => { p.Image.Save(file + (i + 1) + ".png", ImageFormat.Png); return (Bitmap)p.Image; }).ToArray();
        }

        /// <summary>
        /// Counts matching pixels in r by GetPixel over every point, so r must lie wholly inside
        /// the bitmap.
        /// </summary>
        static int Count(Bitmap b, Rectangle r, Func<Color, bool> match)
        {
            int n = 0;
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                    if (match(b.GetPixel(x, y))) n++;
            return n;
        }

        [Fact]
        public void PrintOnePlotWithItsHeader()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                Bitmap page = Print(f, "rbMode1").Single();
                // Element 5 of pfrm.Headlines carries the plot's title into the header.
                Assert.Equal(p.Text, pfrm.Headlines[5]);
                // The 120 by 40 logo box has 4800 pixels, and over 4000 of them must be the logo
                // colour.
                Assert.True(Count(page, new Rectangle(100, 100, 120, 40), c => c == Logo) > 4000);
                // Dark pixels, red below 100, in the band under the logo stand for the header
                // text.
                Assert.True(Count(page, new Rectangle(100, 145, 600, 60), c => c.R < 100) > 300);
                Assert.True(Count(page, new Rectangle(100, 250, 627, 700), c => c == Trace) > 1000);
            }
            instrument.Stop();
        }

        [Fact]
        public void PrintFivePlotsFourToAPage()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                for (int i = 0; i < 5; i++)
                    Bench.Capture(f);
                Bitmap[] pages = Print(f, "rbMode5");
                Assert.Equal(2, pages.Length);
                // Page cell (x, y) starts at 100 + 326x across and 100 + 503y down and is 300 by
                // 465; e.g. cell (1, 0) covers 426 to 726 across and 100 to 565 down.
                Func<Bitmap, int, int, int> traces = (b, x, y) => Count(b, new Rectangle(100 + x * 326, 100 + y * 503, 300, 465), c => c == Trace);
                // Four plots fill page one and the fifth takes the first cell of page two.
                Assert.All(new[] { traces(pages[0], 0, 0), traces(pages[0], 1, 0), traces(pages[0], 0, 1), traces(pages[0], 1, 1), traces(pages[1], 0, 0) }, n => Assert.True(n > 300));
                // The second cell of page two stays empty.
                Assert.Equal(0, traces(pages[1], 1, 0));
            }
            instrument.Stop();
        }

        [Fact]
        public void EditedHeaderIsPrinted()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                Bitmap before = Print(f, "rbMode1").Single();
                // The header editor must show the plot title in its file box before the company
                // line is changed and confirmed.
                Dialogs.Answer<PrintHeadfrm>(d =>
                {
                    Assert.Equal(p.Text, Dialogs.Controls(d).First(c => c.Name == "txtFile").Text);
                    Dialogs.Controls(d).First(c => c.Name == "txtCompany").Text = "Cable Works Ltd";
                    Dialogs.Controls(d).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                Bench.Item(f, "fileToolStripMenuItem", "printHeaderToolStripMenuItem").PerformClick();
                Bitmap after = Print(f, "rbMode1").Single();
                // The new company line goes into element 2 of pfrm.Headlines.
                Assert.Equal("Cable Works Ltd", pfrm.Headlines[2]);
                Rectangle company = new Rectangle(413, 145, 313, 15);
                // The company area must gain more than 100 dark pixels over the print made before
                // the edit.
                Assert.True(Count(after, company, c => c.R < 100) > Count(before, company, c => c.R < 100) + 100);
            }
            instrument.Stop();
        }
    }
}
