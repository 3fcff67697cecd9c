using System;
using System.Linq;
using System.Windows.Forms;

namespace HandheldSoftwareTools.Tests
{
    /// <summary>
    /// Answers a modal dialog once it opens: there is no window manager under Xvfb, so a timer finds
    /// the dialog among the open forms and acts on it.
    /// </summary>
    static class Dialogs
    {
        public static void Answer<T>(Action<T> act) where T : Form
        {
            Timer t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Modal);
                if (dialog == null) return;
                t.Stop();
                act(dialog);
            };
            t.Start();
        }
    }
}
