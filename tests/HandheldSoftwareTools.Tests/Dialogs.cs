using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace HandheldSoftwareTools.Tests
{
    /// <summary>
    /// Answers modal dialogs as they open: there is no window manager under Xvfb, so a timer finds
    /// each new modal form among the open forms and acts on it. Returns the captions (and message
    /// box texts) seen, filled while the dialogs open.
    /// </summary>
    static class Dialogs
    {
        public static List<string> Answer(int count, Action<Form> act)
        {
            List<string> seen = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(d => d.Modal && d.Visible && !done.Contains(d));
                if (dialog == null) return;
                done.Add(dialog);
                if (done.Count == count) t.Stop();
                System.Reflection.FieldInfo text = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                seen.Add(dialog.Text + (text == null ? "" : ": " + text.GetValue(dialog)));
                act(dialog);
            };
            t.Start();
            return seen;
        }

        public static void Answer<T>(Action<T> act) where T : Form
        {
            Answer(1, d => act((T)d));
        }

        /// <summary>
        /// Clicks the button with this text (a message box's Yes, No, Cancel, OK).
        /// </summary>
        public static List<string> Click(int count, string button)
        {
            return Answer(count, d => Controls(d).OfType<Button>().First(b => b.Text == button).PerformClick());
        }

        /// <summary>
        /// Fills a file dialog with a file name and file type and confirms it.
        /// </summary>
        public static List<string> File(string path, int typeIndex = 0)
        {
            return Answer(1, d =>
            {
                ComboBox[] boxes = Controls(d).OfType<ComboBox>().ToArray();
                boxes.First(b => b.GetType() == typeof(ComboBox) && b.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = typeIndex;
                boxes.First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Controls(d).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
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
