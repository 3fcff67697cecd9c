/*
 * Hosts antenna list windows inside the shared list editor frame. The base ListEditor calls
 * CreateChild to open a file, and calls SendWrite or SendEdit to reach the children. Those calls
 * go out as broadcast events that every open child hears. When a child is disposed it signals
 * back, and the frame rebuilds its menus.
 */
using System;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Tools ▸ Antenna Editor: the antenna lists (.lst), each in an AntennaEditorChild.
    /// </summary>
    partial class AntennaEditor : ListEditor
    {
        public AntennaEditor()
        {
            InitializeComponent();
            Filter = "Antenna files(*.lst)|*.lst";
        }

        protected override Form CreateChild(string path)
        {
            AntennaEditorChild child = new AntennaEditorChild(path);
            // A child whose ReadFileName is "error" could not load its file. It is disposed here,
            // and null is returned instead of a half-built window.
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
            // Every open antenna child receives this, and only the active one writes its list.
            MessageEvent.WriteAntennaToFileEvent.Instance().SendMessage(path, saveAs);
        }

        protected override void SendEdit(int operType)
        {
            MessageEvent.EditCmdToAntennaChildEvent.Instance().SendMessage(operType);
        }

        private void AntennaEditor_Load(object sender, EventArgs e)
        {
            MessageEvent.ClosedToAntennaEditorEvent.Instance().OnClosedToAntennaEditor += new MessageEvent.ClosedToAntennaEditorEvent.ClosedToAntennaEditorHandler(OnClosedToAntennaEditor);
        }

        private void AntennaEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate equal to the one added in Load removes that subscription, so a closed
            // editor stops reacting to child disposals.
            MessageEvent.ClosedToAntennaEditorEvent.Instance().OnClosedToAntennaEditor -= new MessageEvent.ClosedToAntennaEditorEvent.ClosedToAntennaEditorHandler(OnClosedToAntennaEditor);
            GuiController.SetaENull();
        }

        private void OnClosedToAntennaEditor(object sender, MessageEventArgs.ClosedToAntennaEditArgs e)
        {
            SetMenus();
        }
    }
}
