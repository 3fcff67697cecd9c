/*
 * Makes the generic list editor work on waveguide lists: each .lst file opens in a
 * WaveGuideEditorChild, and the editor reaches its children only through singleton message events,
 * never through direct references. Save and edit commands are broadcast to every child, and only
 * the active child acts on them. When a child is disposed it sends back a closed message that
 * refreshes the menus, for as long as the subscription made in Load and removed in FormClosed is
 * live.
 */
using System;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Tools ▸ Waveguide Editor: the waveguide lists (.lst), each in a WaveGuideEditorChild.
    /// </summary>
    partial class WaveGuideEditor : ListEditor
    {
        public WaveGuideEditor()
        {
            InitializeComponent();
            Filter = "Waveguide files(*.lst)|*.lst";
        }

        protected override Form CreateChild(string path)
        {
            WaveGuideEditorChild child = new WaveGuideEditorChild(path);
            // A child whose ReadFileName is "error" is not kept. Disposing it still raises its
            // Disposed handler, so the closed message goes out, and null goes back to the caller.
            if (child.ReadFileName != "error")
                return child;
            child.Dispose();
            return null;
        }

        protected override string ChildFile(Form child)
        {
            return ((ListEditorChild)child).ReadFileName;
        }

        protected override void SendWrite(string path, bool saveAs)
        {
            MessageEvent.WriteWaveGuideToFileEvent.Instance().SendMessage(path, saveAs);
        }

        protected override void SendEdit(int operType)
        {
            MessageEvent.EditCmdToWaveGuideChildEvent.Instance().SendMessage(operType);
        }

        private void WaveGuideEditor_Load(object sender, EventArgs e)
        {
            MessageEvent.ClosedToWaveGuideEditorEvent.Instance().OnClosedToWaveGuideEditor += new MessageEvent.ClosedToWaveGuideEditorEvent.ClosedToWaveGuideEditorHandler(OnClosedToWaveGuideEditor);
        }

        private void WaveGuideEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing a fresh delegate works because delegates with the same target and method
            // compare equal. Without this, the singleton event would keep the closed form alive
            // and still call SetMenus on it.
            MessageEvent.ClosedToWaveGuideEditorEvent.Instance().OnClosedToWaveGuideEditor -= new MessageEvent.ClosedToWaveGuideEditorEvent.ClosedToWaveGuideEditorHandler(OnClosedToWaveGuideEditor);
            GuiController.SetwgENull();
        }

        private void OnClosedToWaveGuideEditor(object sender, MessageEventArgs.ClosedToWaveGuideEditArgs e)
        {
            SetMenus();
        }
    }
}
