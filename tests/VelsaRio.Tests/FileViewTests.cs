/*
 * Drives the main window through its menus against an Instrument started by Bench. Live windows
 * are saved as state and trace files, then reopened as file views (HYMonitor with InstruHandle 0)
 * and checked. SaveAs, Open and Connect set up the dialog answer first and then click the menu
 * item, so each dialog is answered when it appears. Field reads private members by name, so
 * parameters, trace data and the drawn picture can be compared. Pixel helpers count colours,
 * compare bitmaps and detect colour to check the drawing and the print styles, and Mouse raises
 * mouse events on the picture box by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyser;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    /// <summary>
    /// Files saved from a live window open in a file view (HYMonitor with handle 0), are saved
    /// again, printed, copied, reported; the keypad and the mouse act on the file view.
    /// </summary>
    public class FileViewTests
    {
        /// <summary>
        /// Runs Bench.Folder once, before the first test of this class creates a Mainfrm.
        /// </summary>
        static FileViewTests()
        {
            Bench.Folder();
        }

        internal static string Temp(string ext)
        {
            // The "N" format gives 32 hex digits with no dashes, so every call gives a fresh name
            // in the temp folder. The extension is appended as given, so Temp("SEM.TRC") ends in
            // "SEM.TRC" and Temp("-page0.png") ends in "-page0.png".
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>Types the path into the next file dialog with this caption and confirms it.</summary>
        internal static void FileDialog(string caption, string path)
        {
            Answer(caption, d =>
            {
                // The first combo box with DropDown style is taken as the editable file name box;
                // the button may read Save or Open, so one helper serves both kinds of dialog.
                Controls(d).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Controls(d).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        internal static HYMonitor Connect(Mainfrm f)
        {
            // Sets up the press of the Connect button in the "Connect" dialog before the menu
            // click that shows it; Pump then lets the new live window become the active MDI child
            // before it is cast.
            Click("Connect", "Connect");
            Item(f, "instrumentsToolStripMenuItem", "connectToolStripMenuItem").PerformClick();
            Pump(300);
            return (HYMonitor)f.ActiveMdiChild;
        }

        internal static string SaveAs(Mainfrm f, string ext)
        {
            // The path is made first, so the dialog answer and the returned path are the same; the
            // file exists only after the Save As menu item has acted.
            string path = Temp(ext);
            FileDialog("Save As", path);
            Item(f, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
            return path;
        }

        internal static Form Open(Mainfrm f, string path)
        {
            FileDialog("Open File", path);
            Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
            // Returns whatever child ends up active, which is an HYMonitor for trace and state
            // files and a MaskEditor for a .LIM file, so callers cast it themselves.
            Pump(200);
            return f.ActiveMdiChild;
        }

        internal static Bitmap Picture(HYMonitor m)
        {
            // Returns the picture box's own image, not a copy; callers take new Bitmap(...) before
            // an action that redraws it.
            return (Bitmap)Field<PictureBox>(m, "pictureBox1").Image;
        }

        internal static int Count(Bitmap b, Color c)
        {
            // Exact ARGB match over every pixel, for example counting yellow trace pixels;
            // GetPixel per pixel makes this slow on large images.
            int n = 0;
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                    if (b.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
            return n;
        }

        internal static bool Differs(Bitmap a, Bitmap b)
        {
            // Stops at the first differing pixel; b must be at least as large as a, because only
            // a's size is walked.
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return true;
            return false;
        }

        internal static Module ModuleOf(HYMonitor m)
        {
            return Field<Module>(m, "module");
        }

        static HY_Para Para(HYMonitor m)
        {
            // An SEM module keeps its parameters in hy_Sempara and other modules keep them in
            // hy_sapara; both are read as HY_Para.
            return Field<HY_Para>(ModuleOf(m), ModuleOf(m) is HY_SEMmodule ? "hy_Sempara" : "hy_sapara");
        }

        /// <summary>Saves the live window of a stand-in in mode as each kind, then opens the files.</summary>
        static HYMonitor[] SavedAndOpened(Mainfrm f, int mode, params string[] kinds)
        {
            // The instrument is started and its mode set before Connect, so the live window opens
            // in that mode.
            Instrument ins = Start();
            ins.Mode = mode;
            HYMonitor live = Connect(f);
            ins.SaLimitOn[0] = 1;
            ins.SaLimitPoints[0].AddRange(new[] { new[] { 900e6, -60.0 }, new[] { 1000e6, -10.0 }, new[] { 1100e6, -60.0 } });
            // Waits until the live window shows all three limit points, so the saved files hold
            // them.
            Until(() => Para(live).Limit[0].pointNumber == 3);
            // ToArray runs every save before Stop. For mode 21 the kind gets a "SEM" prefix, so
            // ".TRC" becomes "SEM.TRC" and the file still ends in .TRC.
            string[] paths = kinds.Select(k => SaveAs(f, (mode == 21 ? "SEM" : "") + k)).ToArray();
            ins.Stop();
            // The files are opened in the order of kinds, so views[i] matches kinds[i].
            return paths.Select(p => (HYMonitor)Open(f, p)).ToArray();
        }

        [Fact]
        public void StateAndTraceFilesShowTheirTracesLimitsAndHeader()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor[] views = SavedAndOpened(f, 1, ".STA", ".TRC");
            Assert.All(views, v => Assert.Equal(0, v.InstruHandle));
            // Capping at 1200 makes the second value a lower bound: the state view must show no
            // yellow and the trace view at least 1200 yellow pixels.
            Assert.Equal(new[] { 0, 1200 }, views.Select(v => Math.Min(1200, Count(Picture(v), Color.Yellow))));
            Assert.All(views, v => Assert.InRange(Count(Picture(v), Color.Red), 300, 100000));
            // The start frequency of the state view is expected to be the first limit point,
            // 900e6.
            Assert.Equal(900e6, Para(views[0]).StartFreqValue);
            Assert.Equal(3, Para(views[0]).Limit[0].pointNumber);
            Assert.Equal(-20, Para(views[1]).Mark[0].MkValY, 0);
            // The answer is set up before the menu click; the one message seen must hold the
            // serial number saved with the file.
            List<string> seen = Click("Instrument Information", "OK");
            Item(f, "viewToolStripMenuItem", "instrumentInformationToolStripMenuItem").PerformClick();
            Assert.Contains("Serial number: SN000123", seen.Single());
            f.Close();
        }

        [Fact]
        public void TraceFileSavedAsAgainReopensTheSame()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor view = SavedAndOpened(f, 1, ".TRC").Single();
            // With the file view active, Save As writes a second .TRC from the view itself, not
            // from the live window.
            string again = SaveAs(f, ".TRC");
            HYMonitor reopened = (HYMonitor)Open(f, again);
            // Assert.Equal compares the two double[,] arrays element by element, so the trace data
            // must survive a save and reopen unchanged.
            Assert.Equal(Field<double[,]>(ModuleOf(view), "tracedata"), Field<double[,]>(ModuleOf(reopened), "tracedata"));
            Assert.Equal(Para(view).CentFreqValue, Para(reopened).CentFreqValue);
            Assert.Equal(Para(view).Limit[0].point, Para(reopened).Limit[0].point);
            f.Close();
        }

        internal static HY_keypad Keypad(Mainfrm f, HYMonitor m)
        {
            // The View menu shows the keypad, which is then read from the monitor's "keypad"
            // field.
            Item(f, "viewToolStripMenuItem", "keyPadToolStripMenuItem").PerformClick();
            return Field<HY_keypad>(m, "keypad");
        }

        [Fact]
        public void KeypadPeakSearchAndTraceViewChangeTheFileView()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            // Mode 21 gives an SEM module, so Para reads hy_Sempara here.
            HYMonitor view = SavedAndOpened(f, 21, ".TRC").Single();
            // A copy, because Picture returns the live image that the keypad actions redraw.
            Bitmap before = new Bitmap(Picture(view));
            Keypad(f, view).btnhy3peak.PerformClick();
            HY_Peak peak = Application.OpenForms.OfType<HY_Peak>().Single();
            // Next Peak is expected to move marker 1 to within 1 MHz of 1.05 GHz and to redraw the
            // picture.
            Field<Button>(peak, "btnNextPeak").PerformClick();
            Assert.InRange(Para(view).Mark[0].MkValX, 1049e6, 1051e6);
            Assert.True(Differs(before, Picture(view)));
            peak.Close();
            before = new Bitmap(Picture(view));
            Keypad(f, view).btnhy3trace.PerformClick();
            HY_SEM_Trace trace = Application.OpenForms.OfType<HY_SEM_Trace>().Single();
            // Checking View is expected to set trace 1's mode flag to 3.
            Field<RadioButton>(trace, "rbtnView").Checked = true;
            Assert.Equal(3, Para(view).TraceModeFlag[0]);
            Assert.True(Differs(before, Picture(view)));
            trace.Close();
            f.Close();
        }

        static void Mouse(HYMonitor m, string action, int x)
        {
            PictureBox p = Field<PictureBox>(m, "pictureBox1");
            // OnMouseDown, OnMouseMove and OnMouseUp are protected on Control, so they are called
            // by reflection with a single left-button press at x and at the picture box's vertical
            // middle.
            typeof(Control).GetMethod("OnMouse" + action, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(p, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, p.Height / 2, 0) });
        }

        static void Drag(HYMonitor m, int from, int to)
        {
            Mouse(m, "Down", from);
            // One move halfway and one at the end, so handlers that act during a drag see it in
            // progress.
            Mouse(m, "Move", (from + to) / 2);
            Mouse(m, "Move", to);
            Mouse(m, "Up", to);
        }

        [Fact]
        public void MarkersAndZoomWithTheMouse()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor view = SavedAndOpened(f, 1, ".TRC").Single();
            // x maps a trace point from 0 to 460 onto the plot, taking a 70-pixel left offset and
            // 90 pixels of margin out of the width. For example, a width of 550 gives w = 460 and
            // x(230) = 70 + 230 = 300; integer division rounds down.
            int w = Field<PictureBox>(view, "pictureBox1").Width - 90;
            Func<int, int> x = point => 70 + point * w / 460;
            Drag(view, x(230), x(345));
            // Dragging marker 1 from point 230 to 345 allows ±1 point for rounding in x.
            Assert.InRange(Para(view).Mark[0].MkPtX, 344, 346);
            Assert.InRange(Para(view).Mark[0].MkValX, 1049e6, 1051e6);
            Assert.Equal(-35, Para(view).Mark[0].MkValY, 0);
            HySpectrumPlot plot = Field<HySpectrumPlot>(ModuleOf(view), "plot");
            // A left-to-right drag from point 100 to 200 is expected to zoom the plot to first =
            // 100 and last = 200.
            Drag(view, x(100), x(200));
            Assert.Equal(new[] { 100, 200 }, new[] { Field<int>(plot, "first"), Field<int>(plot, "last") });
            // A right-to-left drag is expected to reset the zoom to the full range of 0 to 460.
            Drag(view, x(150), x(120));
            Assert.Equal(new[] { 0, 460 }, new[] { Field<int>(plot, "first"), Field<int>(plot, "last") });
            f.Close();
        }

        [Fact]
        public void AmStateSavedFromLiveWindowOpensAndSavesTheSame()
        {
            Instrument ins = Start();
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor live = Connect(f);
            ins.Depth = 45;
            // Waits until the live window has taken the new depth of 45, so the state file saved
            // next holds it; the bound of 42 allows for measured values.
            Until(() => Field<HY.HY_AM.HY_AMpara>(live, "pm").Fl32depthdevi > 42);
            string sta = SaveAs(f, ".STA");
            HYMonitor view = (HYMonitor)Open(f, sta);
            Assert.Equal(0, view.InstruHandle);
            // A file view is titled with the file name and has no instrument, so Save is enabled
            // and Disconnect is not.
            Assert.Equal(Path.GetFileName(sta), view.Text);
            Assert.True(Item(f, "fileToolStripMenuItem", "saveToolStripMenuItem").Enabled);
            Assert.False(Item(f, "instrumentsToolStripMenuItem", "disconnectToolStripMenuItem").Enabled);
            // In the file view the depth is read from the module's hy_mapara, not from the
            // window's pm as in the live window.
            Assert.InRange(Field<HY.HY_AM.HY_AMpara>(Field<Module>(view, "module"), "hy_mapara").Fl32depthdevi, 42, 48);
            List<string> seen = Click("Instrument Information", "OK");
            Item(f, "viewToolStripMenuItem", "instrumentInformationToolStripMenuItem").PerformClick();
            Assert.Contains("Serial number: SN000123", seen.Single());
            string again = SaveAs(f, ".STA");
            // Saving the opened state again must give the same bytes, and the title must follow
            // the new file name.
            Assert.Equal(File.ReadAllBytes(sta), File.ReadAllBytes(again));
            Assert.Equal(Path.GetFileName(again), view.Text);
            Item(f, "fileToolStripMenuItem", "closeAllToolStripMenuItem").PerformClick();
            Assert.Empty(f.MdiChildren);
            f.Close();
            ins.Stop();
        }

        /// <summary>An AM state file saved from the stand-in's live window, opened in a file view.</summary>
        static HYMonitor AmFileView(Mainfrm f)
        {
            // The instrument keeps its start settings and is stopped before the file is opened, so
            // the view shows only what was saved.
            Instrument ins = Start();
            Connect(f);
            string sta = SaveAs(f, ".STA");
            ins.Stop();
            return (HYMonitor)Open(f, sta);
        }

        static bool Colored(Bitmap b)
        {
            // Samples every second pixel in both directions; any pixel whose channels differ
            // counts as colour, so black, white and greys do not.
            for (int x = 0; x < b.Width; x += 2)
                for (int y = 0; y < b.Height; y += 2)
                {
                    Color c = b.GetPixel(x, y);
                    if (c.R != c.G || c.G != c.B) return true;
                }
            return false;
        }

        /// <summary>Normal: coloured on black; black-and-white: no colour, black ground; economic: no colour, white ground.</summary>
        internal static void AssertStyle(Bitmap b, int type)
        {
            // Only type 0 may show colour. The pixel three in from the bottom-right corner gives
            // the ground, white for type 2 and black for types 0 and 1.
            Assert.Equal(type == 0, Colored(b));
            Assert.Equal(type == 2 ? Color.White.ToArgb() : Color.Black.ToArgb(), b.GetPixel(b.Width - 3, b.Height - 3).ToArgb());
        }

        [Fact]
        public void PrintImageAndCopyImageInTheThreeStyles()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor view = AmFileView(f);
            // Indexed by type, with 0 normal, 1 black-and-white and 2 economic; the print and copy
            // menus use different item names for the same styles.
            string[] print = { "normalToolStripMenuItem", "blackandwhiteprint", "economicprint" };
            string[] copy = { "normalToolStripMenuItem1", "blackandwhitecopy", "economiccopy" };
            for (int type = 0; type < 3; type++)
            {
                // Mono's clipboard gives no image back inside the process: the style is seen on the printed page.
                Clipboard.Clear();
                Item(f, "fileToolStripMenuItem", "copyImageToolStripMenuItem", copy[type]).PerformClick();
                Assert.True(Clipboard.ContainsImage());
                // PreviewPrintController renders the pages to images instead of a printer; it is
                // set on printDocument1 before the print menu item is clicked.
                PreviewPrintController printer = new PreviewPrintController();
                Field<PrintDocument>(view, "printDocument1").PrintController = printer;
                Answer("Print", d => Controls(d).OfType<Button>().First(b => b.Text == "Print" || b.Text == "OK").PerformClick());
                Item(f, "fileToolStripMenuItem", "printImageToolStripMenuItem", print[type]).PerformClick();
                Bitmap page = (Bitmap)printer.GetPreviewPageInfo().Single().Image;
                page.Save(Temp("-page" + type + ".png"));
                // Crops a band that starts 1/8 in from the left and top, half the page wide and
                // 1/8 tall. An 800×1000 page gives (100, 125, 400, 125), so AssertStyle's corner
                // pixel lies inside the picture.
                AssertStyle(page.Clone(new Rectangle(page.Width / 8, page.Height / 8, page.Width / 2, page.Height / 8), page.PixelFormat), type);
            }
            f.Close();
        }

        [Fact]
        public void ReportHoldsHeaderAndPicture()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            HYMonitor view = AmFileView(f);
            string htm = Temp(".htm");
            // The report is written to the .htm path and its picture next to it under the same
            // name with .png; the img tag refers to it by file name only.
            FileDialog("Report", htm);
            Item(f, "fileToolStripMenuItem", "reportToolStripMenuItem").PerformClick();
            string report = File.ReadAllText(htm);
            Assert.Contains("<h1>" + view.Text + "</h1>", report);
            Assert.Contains("Serial number: SN000123", report);
            Assert.Contains("<img src=\"" + Path.GetFileName(Path.ChangeExtension(htm, ".png")) + "\">", report);
            AssertStyle(new Bitmap(Path.ChangeExtension(htm, ".png")), 0);
            f.Close();
        }

        [Fact]
        public void FileThatIsNotAnInstrumentFileIsRefused()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            string txt = Temp(".TRC");
            // A plain text file given a .TRC extension, so it is refused by its content and not by
            // its name.
            File.WriteAllText(txt, "just some text, not a trace\n");
            List<string> seen = Click("Error!", "OK");
            Open(f, txt);
            // Each entry reads caption, colon, text; the refused file must leave no MDI child
            // open.
            Assert.Equal("Error!: Error File Format!", seen.Single());
            Assert.Empty(f.MdiChildren);
            string lim = Temp(".LIM");
            // A .LIM file with DESCRIPTION and DATA sections and one point opens in a MaskEditor,
            // not an HYMonitor.
            File.WriteAllLines(lim, new[] { "[DESCRIPTION],", "", "[DATA],", "<,", "1000000,-30,", ">," });
            Assert.IsType<MaskEditor>(Open(f, lim));
            f.Close();
        }
    }
}
