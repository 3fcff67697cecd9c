using System;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// A file editor in the main window: while one is open and active the menus are in their
    /// editor state (UpdateMainfrmEvent 2); with the last window closed, in their "nothing open" state.
    /// </summary>
    public class EditorWindow : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(2);
            base.OnLoad(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(2);
            base.OnActivated(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (MdiParent != null && MdiParent.MdiChildren.All(c => c == this))
                MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(-1);
            base.OnClosed(e);
        }
    }
}
