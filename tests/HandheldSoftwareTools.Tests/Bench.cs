using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CableTester;
using Handheld_Software_Tools;

namespace HandheldSoftwareTools.Tests
{
    /// <summary>
    /// Points the program at the test's own folder and at an instrument stand-in on a free port,
    /// and reaches into plot windows for what they show.
    /// </summary>
    static class Bench
    {
        /// <summary>
        /// Port 0 lets the system pick a free port. The port actually bound is read back from
        /// instrument.Port and stored as the device address.
        /// </summary>
        public static Instrument Start(int mode = 0)
        {
            Folder();
            Instrument instrument = new Instrument(new CableTester.Settings { Mode = mode });
            instrument.Start(0);
            FileIO.WritePath("localhost:" + instrument.Port, "//DeviceAddress/HistoryItem");
            return instrument;
        }

        public static void Folder()
        {
            FileIO.SettingsFile = Path.GetFullPath("Settings.xml");
            Mainform.FullInstallPath = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Each name after the first indexes the drop-down of the item before it.
        /// </summary>
        public static ToolStripMenuItem Item(Form f, params string[] path)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)f.MainMenuStrip.Items[path[0]];
            for (int i = 1; i < path.Length; i++)
                item = (ToolStripMenuItem)item.DropDownItems[path[i]];
            return item;
        }

        public static PlotDisplayingForm Capture(Mainform f)
        {
            Item(f, "deviceToolStripMenuItem", "captureCurrentTraceToolStripMenuItem").PerformClick();
            return (PlotDisplayingForm)f.ActiveMdiChild;
        }

        /// <summary>
        /// Public and private instance fields both match. A wrong name gives a null FieldInfo and
        /// so a NullReferenceException.
        /// </summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Calls Control's protected OnMouse handler, such as OnMouseDown, directly, so the
        /// control's own handling runs without real input. The event is always one left click at
        /// (x, y).
        /// </summary>
        public static void Mouse(Control c, string what, int x, int y)
        {
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// A fresh folder per call keeps tests from sharing files.
        /// </summary>
        public static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "hst-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }
    }
}
