/*
 * Checks the main window on its own: menu and toolbar counts, the status clock, the View toggles,
 * language switching through language.xml in the startup folder, and MDI arrangement. The assembly
 * attribute turns off parallel runs for the whole test assembly, so tests that create Mainfrm
 * windows and rewrite language.xml run one after another.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelsaRio;
using Xunit;
using static VelsaRio.Tests.Bench;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelsaRio.Tests
{
    public class MainfrmTests
    {
        /// <summary>
        /// Runs Bench.Folder once, before the first test of this class.
        /// </summary>
        static MainfrmTests()
        {
            Bench.Folder();
        }

        /// <summary>
        /// Walks the menu tree recursively. Each item whose Tag is set and is not "-1" uses the tag
        /// as an index into words, so Tag "3" must show words[3]; it returns how many items were
        /// checked.
        /// </summary>
        static int CheckTexts(ToolStripItemCollection items, ArrayList words)
        {
            int n = 0;
            foreach (ToolStripItem item in items)
            {
                if (item.Tag != null && item.Tag.ToString() != "-1")
                {
                    Assert.Equal(words[Convert.ToInt32(item.Tag)], item.Text);
                    n++;
                }
                if (item is ToolStripDropDownItem)
                    n += CheckTexts(((ToolStripDropDownItem)item).DropDownItems, words);
            }
            return n;
        }

        [Fact]
        public void MainWindowOpensAndStatusClockTicks()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            Pump(300);
            // Item 1 of the status strip holds the clock text.
            ToolStripItem clock = f.Controls.OfType<StatusStrip>().Single().Items[1];
            string first = clock.Text;
            // Pumping for more than a second lets the clock tick, so its text must differ from the
            // first reading, which starts with the long date.
            Pump(1200);
            Assert.Equal(5, f.MainMenuStrip.Items.Count);
            Assert.Equal(8, f.Controls.OfType<ToolStrip>().Single(t => !(t is MenuStrip) && !(t is StatusStrip)).Items.Count);
            Assert.StartsWith(DateTime.Now.ToLongDateString(), first);
            Assert.NotEqual(first, clock.Text);
            f.Close();
        }

        [Fact]
        public void ViewMenuHidesAndShowsToolBarAndStatusBar()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            ToolStrip toolbar = f.Controls.OfType<ToolStrip>().Single(t => !(t is MenuStrip) && !(t is StatusStrip));
            StatusStrip status = f.Controls.OfType<StatusStrip>().Single();
            Item(f, "viewToolStripMenuItem", "toolBarToolStripMenuItem").PerformClick();
            Item(f, "viewToolStripMenuItem", "statusBarToolStripMenuItem").PerformClick();
            Assert.False(toolbar.Visible);
            Assert.False(status.Visible);
            Assert.Null(Item(f, "viewToolStripMenuItem", "toolBarToolStripMenuItem").Image);
            Item(f, "viewToolStripMenuItem", "toolBarToolStripMenuItem").PerformClick();
            Item(f, "viewToolStripMenuItem", "statusBarToolStripMenuItem").PerformClick();
            Assert.True(toolbar.Visible);
            Assert.True(status.Visible);
            Assert.NotNull(Item(f, "viewToolStripMenuItem", "statusBarToolStripMenuItem").Image);
            f.Close();
        }

        [Fact]
        public void StartsInHistoryLanguageAndSwitchesToEnglish()
        {
            string file = System.IO.Path.Combine(Application.StartupPath, "language.xml");
            // Language 1 is written before the window is built, so the window starts in it; the
            // finally block writes 0 back even if the constructor throws.
            InstruFile.WriteXmlLine(file, "//history/LangItem", "1");
            Mainfrm f;
            try
            {
                f = new Mainfrm();
                f.Show();
            }
            finally
            {
                InstruFile.WriteXmlLine(file, "//history/LangItem", "0");
            }
            Assert.Equal("文件", Item(f, "fileToolStripMenuItem").Text);
            Assert.Equal("层叠", Item(f, "windowToolStripMenuItem", "cascadeToolStripMenuItem").Text);
            Item(f, "viewToolStripMenuItem", "languageToolStripMenuItem", "englishToolStripMenuItem").PerformClick();
            ArrayList english = InstruFile.ReadXmlFile(file, "//English/LangItem");
            // Twenty tagged menu items must show their English entries after the switch.
            Assert.Equal(20, CheckTexts(f.MainMenuStrip.Items, english));
            Assert.Equal("File", Item(f, "fileToolStripMenuItem").Text);
            f.Close();
        }

        [Fact]
        public void WindowMenuArrangesChildrenAndExitCloses()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            Form a = new Form { MdiParent = f };
            Form b = new Form { MdiParent = f };
            a.Show();
            b.Show();
            Item(f, "windowToolStripMenuItem", "cascadeToolStripMenuItem").PerformClick();
            // Cascade is expected to place the second child below and right of the first; tiling
            // horizontally shares Left, and tiling vertically shares Top.
            Assert.True(b.Left > a.Left && b.Top > a.Top);
            Item(f, "windowToolStripMenuItem", "tileHorizontalToolStripMenuItem").PerformClick();
            Assert.True(a.Left == b.Left && a.Top != b.Top);
            Item(f, "windowToolStripMenuItem", "tileVerticalToolStripMenuItem").PerformClick();
            Assert.True(a.Top == b.Top && a.Left != b.Left);
            // Exit must close and dispose the main window.
            Item(f, "fileToolStripMenuItem", "exitToolStripMenuItem1").PerformClick();
            Assert.True(f.IsDisposed);
        }
    }
}
