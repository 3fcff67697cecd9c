using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Analyser;

namespace VelsaRio.Tests
{
    /// <summary>
    /// Puts the program's data files where it reads them (Application.StartupPath, the test host's
    /// folder), starts the instrument stand-in and points device.xml at it, pumps messages and
    /// answers modal dialogs (there is no window manager under Xvfb).
    /// </summary>
    static class Bench
    {
        static Bench()
        {
            foreach (string xml in new[] { "language.xml", "scpi.xml", "errorlist.xml", "device.xml" })
                File.Copy(xml, Path.Combine(Application.StartupPath, xml), true);
        }

        /// <summary>Puts the data files in place (the static constructor copies them once).</summary>
        public static void Folder()
        {
        }

        /// <summary>Starts a stand-in on a free port; address 0 points device.xml at a closed port.</summary>
        public static Instrument Start(bool listening = true)
        {
            Instrument instrument = new Instrument();
            instrument.Start(0);
            int port = instrument.Port;
            if (!listening) instrument.Stop();
            InstruFile.WriteXmlLine(Path.Combine(Application.StartupPath, "device.xml"), "//instrument/item", "127.0.0.1:" + port);
            return instrument;
        }

        public static ToolStripItem Item(Mainfrm f, params string[] path)
        {
            ToolStripItem item = f.MainMenuStrip.Items[path[0]];
            for (int i = 1; i < path.Length; i++)
                item = ((ToolStripDropDownItem)item).DropDownItems[path[i]];
            return item;
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Pumps messages until done holds (the instrument window polls), 10 s at most.</summary>
        public static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
                Pump(50);
        }

        public static T Field<T>(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Acts on the next modal dialog with this caption; the returned list gets "caption: text".
        /// </summary>
        public static List<string> Answer(string caption, Action<Form> act)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += delegate
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.Text == caption);
                if (d == null) return;
                t.Stop();
                FieldInfo text = d.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(caption + ": " + (text == null ? "" : text.GetValue(d)));
                act(d);
            };
            t.Start();
            return seen;
        }

        /// <summary>Clicks the button with this text in the next dialog with this caption.</summary>
        public static List<string> Click(string caption, string button)
        {
            return Answer(caption, d => Controls(d).OfType<Button>().First(b => b.Text == button).PerformClick());
        }

        public static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control g in Controls(k))
                    yield return g;
            }
        }
    }
}
