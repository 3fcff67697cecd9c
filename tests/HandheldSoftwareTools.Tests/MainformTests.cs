/*
 * Checks the main window's shell with no instrument: the top-level menu count, the toolbar and
 * status bar toggles, MDI tiling and cascading, the About box, and Exit. The assembly attribute
 * turns off parallel runs for every test class in the assembly, because the tests drive real forms
 * and share static dialog helpers.
 */
using System.Drawing;
using System.Windows.Forms;
using Handheld_Software_Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HandheldSoftwareTools.Tests
{
    public class MainformTests
    {
        static ToolStripMenuItem Item(Mainform f, string menu, string item)
        {
            // The string indexers return null for an unknown name, so a misspelt menu or item
            // fails with a null reference rather than a clear message.
            return (ToolStripMenuItem)((ToolStripMenuItem)f.MainMenuStrip.Items[menu]).DropDownItems[item];
        }

        [Fact]
        public void MainWindowOpensWithMenusToolbarAndStatusBar()
        {
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                // Lets pending window messages run, so that Visible reflects the form as shown.
                Application.DoEvents();
                Assert.True(f.IsMdiContainer);
                // Eight is the exact top-level menu count, so adding or removing a menu breaks
                // this check.
                Assert.Equal(8, f.MainMenuStrip.Items.Count);
                Assert.True(f.toolstrip1.Visible);
                Assert.True(f.statusstrip1.Visible);
            }
        }

        [Fact]
        public void ToolBarAndStatusBarToggle()
        {
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                // Each click toggles one bar and its check mark. The second toolbar click below
                // restores both the toolbar and its tick.
                Item(f, "viewToolStripMenuItem", "toolBarToolStripMenuItem").PerformClick();
                Item(f, "viewToolStripMenuItem", "statusBarToolStripMenuItem").PerformClick();
                Assert.False(f.toolstrip1.Visible);
                Assert.False(f.statusstrip1.Visible);
                Assert.False(Item(f, "viewToolStripMenuItem", "toolBarToolStripMenuItem").Checked);
                Item(f, "viewToolStripMenuItem", "toolBarToolStripMenuItem").PerformClick();
                Assert.True(f.toolstrip1.Visible);
                Assert.True(Item(f, "viewToolStripMenuItem", "toolBarToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void WindowMenuArrangesChildren()
        {
            using (Mainform f = new Mainform(""))
            {
                // A normal 800 by 600 window gives the MDI client enough room for two children to
                // end up in distinct positions.
                f.WindowState = FormWindowState.Normal;
                f.Size = new Size(800, 600);
                f.Show();
                Form a = new Form { MdiParent = f }, b = new Form { MdiParent = f };
                a.Show();
                b.Show();
                // Tiling vertically puts the children side by side, with the same Top and
                // different Left. Tiling horizontally stacks them. Cascade offsets them in both
                // directions.
                Item(f, "windowToolStripMenuItem", "tileVerticalToolStripMenuItem").PerformClick();
                Assert.Equal(a.Top, b.Top);
                Assert.NotEqual(a.Left, b.Left);
                Item(f, "windowToolStripMenuItem", "tileHorizontalToolStripMenuItem").PerformClick();
                Assert.Equal(a.Left, b.Left);
                Assert.NotEqual(a.Top, b.Top);
                Item(f, "windowToolStripMenuItem", "cascadeToolStripMenuItem").PerformClick();
                Assert.NotEqual(a.Left, b.Left);
                Assert.NotEqual(a.Top, b.Top);
            }
        }

        [Fact]
        public void HelpAboutShowsTheAboutBox()
        {
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                string seen = null;
                // Registered before the menu click. It records the title and closes the box
                // through its AcceptButton.
                Dialogs.Answer<Aboutfrm>(d => { seen = d.Text; ((Button)d.AcceptButton).PerformClick(); });
                Item(f, "helpToolStripMenuItem", "aboutToolStripMenuItem").PerformClick();
                Assert.Equal("About Handheld Software Tools", seen);
            }
        }

        [Fact]
        public void FileExitClosesTheMainWindow()
        {
            // No using block here, because Exit is expected to close and dispose the form on its
            // own.
            Mainform f = new Mainform("");
            f.Show();
            Item(f, "fileToolStripMenuItem", "exitToolStripMenuItem").PerformClick();
            Assert.True(f.IsDisposed);
        }
    }
}
