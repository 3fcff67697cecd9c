/*
 * Exercises the file jobs of a live CAT window: Live connects a Mainfrm, sets limit 1 with two
 * points on the instrument and waits until the window holds them, and the tests then save states,
 * open them as file views, import one, copy and print images and write a report. Para reads the
 * CAT parameters from the window's module, so a value set on the instrument is checked only after
 * Until has seen it arrive. Each test closes its own main form and stops its instrument.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyser;
using Xunit;
using static VelsaRio.Tests.Bench;
using static VelsaRio.Tests.FileViewTests;

namespace VelsaRio.Tests
{
    /// <summary>
    /// A live CAT window saves a state that opens in a file view, copies, prints and reports
    /// its picture. It imports a state; a file view's keypad leaves the live keys off.
    /// </summary>
    public class CatFileJobTests
    {
        /// <summary>
        /// The static constructor runs Bench.Folder once, before the first test of the class.
        /// </summary>
        static CatFileJobTests()
        {
            Bench.Folder();
        }

        /// <summary>A live window of a stand-in in CAT mode, frequency domain, limit 1 with points and a line.</summary>
        static HYMonitor Live(Mainfrm f, out Instrument ins)
        {
            ins = Start();
            ins.Mode = 5;
            f.Show();
            HYMonitor live = Connect(f);
            ins.CatMeas = 0;
            ins.CatLimitOn[0] = ins.CatLineOn[0] = 1;
            // The points are frequency and amplitude pairs: 200 MHz at 20 and 1 GHz at 8.
            ins.CatLimitPoints[0] = new[] { 200e6, 20, 1e9, 8 };
            // Waiting until both points reach the window means every test starts from a settled
            // window.
            Until(() => Para(live).Limit[0].pointn == 2);
            return live;
        }

        /// <summary>
        /// The parameters sit in the hy_catpara field of the monitor's module, not on the monitor
        /// itself.
        /// </summary>
        static HY_CATPara Para(HYMonitor m)
        {
            return Field<HY_CATPara>(ModuleOf(m), "hy_catpara");
        }

        [Fact]
        public void SavedStateOpensWithTheSamePictureAndASecondSaveDiffers()
        {
            Mainfrm f = new Mainfrm();
            HYMonitor live = Live(f, out Instrument ins);
            // The first state is saved before any change; its picture and trace are what the file
            // view must reproduce.
            string first = SaveAs(f, ".STA");
            Bitmap saved = ModuleOf(live).CopyImage(600, 400, 0);
            float[] trace = Para(live).Data;
            ins.CatStart = 300e6;
            // Moving the start to 300 MHz and waiting for the window gives a second state whose
            // bytes must differ.
            Until(() => Para(live).Startfreq == 300e6);
            string second = SaveAs(f, ".STA");
            // The instrument is stopped before opening, so the file views draw only from the
            // files.
            ins.Stop();
            Assert.NotEqual(File.ReadAllBytes(first), File.ReadAllBytes(second));
            HYMonitor view = (HYMonitor)Open(f, first);
            // A file view has an instrument handle of 0.
            Assert.Equal(0, view.InstruHandle);
            Assert.Equal(trace, Para(view).Data);
            Assert.Equal(new[] { 200e6, 20, 1e9, 8 }, Para(view).Limit[0].point.SelectMany(q => new[] { q.freq, q.amp }));
            // The saved picture must hold between 300 and 100000 red pixels, so a blank picture
            // cannot pass the comparison below.
            Assert.InRange(Count(saved, Color.Red), 300, 100000);
            Assert.False(Differs(saved, ModuleOf(view).CopyImage(600, 400, 0)));
            // The second file opens with its 300 MHz start.
            Assert.Equal(300e6, Para((HYMonitor)Open(f, second)).Startfreq);
            f.Close();
        }

        [Fact]
        public void ImportedStateReachesTheInstrumentAndTheWindowFollowsIt()
        {
            Mainfrm f = new Mainfrm();
            HYMonitor live = Live(f, out Instrument ins);
            string sta = SaveAs(f, ".STA");
            ins.CatStart = 200e6;
            Until(() => Para(live).Startfreq == 200e6);
            // Importing the state saved at the 100 MHz start must bring both instrument and window
            // back from 200 MHz.
            EditorJobTests.Import(f, "stateToolStripMenuItem", sta);
            Until(() => Para(live).Startfreq == 100e6);
            // The import reaches the instrument as an mmemory:load command naming the state file.
            Assert.Contains(ins.Log, c => c.StartsWith("mmemory:load 0," + Path.GetFileName(sta) + ","));
            Assert.Equal(new[] { 100e6, 100e6 }, new[] { ins.CatStart, Para(live).Startfreq });
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void FileViewKeypadHasOnlyTheKeysOfALiveWindowOff()
        {
            Mainfrm f = new Mainfrm();
            HYMonitor live = Live(f, out Instrument ins);
            // A live window's keypad has its frequency key on.
            Assert.True(Keypad(f, live).btnhy3freq.Enabled);
            HY_keypad k = Keypad(f, (HYMonitor)Open(f, SaveAs(f, ".STA")));
            // None of these seven instrument keys, preset among them, may be enabled on a file
            // view's keypad.
            Assert.DoesNotContain(true, new[] { k.btnhy3freq, k.btnhy3trace, k.btnhy3meas, k.btnhy3limit, k.btnhy3MODE, k.btnhy3sys, k.btnPreset }.Select(b => b.Enabled));
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void CopyImageInTheThreeStylesKeepsTheWindow()
        {
            Mainfrm f = new Mainfrm();
            HYMonitor live = Live(f, out Instrument ins);
            foreach (string copy in new[] { "normalToolStripMenuItem1", "blackandwhitecopy", "economiccopy" })
            {
                // Clearing the clipboard first makes each check prove that this style's copy put
                // the image there.
                Clipboard.Clear();
                Item(f, "fileToolStripMenuItem", "copyImageToolStripMenuItem", copy).PerformClick();
                Assert.True(Clipboard.ContainsImage());
            }
            Pump(300);
            // After pumping messages the live window must still be the active child.
            Assert.Same(live, f.ActiveMdiChild);
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void PrintImageInTheThreeStylesAndReportShowTheCatPicture()
        {
            Mainfrm f = new Mainfrm();
            HYMonitor live = Live(f, out Instrument ins);
            string[] print = { "normalToolStripMenuItem", "blackandwhiteprint", "economicprint" };
            for (int type = 0; type < 3; type++)
            {
                // A fresh preview controller per style replaces the window's printer, so each
                // style yields exactly one page.
                PreviewPrintController printer = new PreviewPrintController();
                Field<PrintDocument>(live, "printDocument1").PrintController = printer;
                // The print dialog is answered by whichever of Print or OK it shows.
                Answer("Print", d => Controls(d).OfType<Button>().First(b => b.Text == "Print" || b.Text == "OK").PerformClick());
                Item(f, "fileToolStripMenuItem", "printImageToolStripMenuItem", print[type]).PerformClick();
                Bitmap page = (Bitmap)printer.GetPreviewPageInfo().Single().Image;
                page.Save(Temp("-cat" + type + ".png"));
                // AssertStyle checks a strip from an eighth to five eighths across and an eighth
                // to a quarter down against style index type: 0 normal, 1 black and white, 2
                // economic.
                AssertStyle(page.Clone(new Rectangle(page.Width / 8, page.Height / 8, page.Width / 2, page.Height / 8), page.PixelFormat), type);
            }
            string htm = Temp(".htm");
            // The report dialog is armed with an .htm name; the picture is written beside it as a
            // .png of the same name.
            FileDialog("Report", htm);
            Item(f, "fileToolStripMenuItem", "reportToolStripMenuItem").PerformClick();
            string report = File.ReadAllText(htm);
            // The report heads with the window title and includes the serial number.
            Assert.Contains("<h1>" + live.Text + "</h1>", report);
            Assert.Contains("Serial number: SN000123", report);
            Assert.InRange(Count(new Bitmap(Path.ChangeExtension(htm, ".png")), Color.Yellow), 300, 100000);
            f.Close();
            ins.Stop();
        }
    }
}
