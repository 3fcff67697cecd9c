using System;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Tools ▸ Cable Editor: the cable lists (.lst), each in a CableEditorChild, and the upload
    /// of the active list to the instrument.
    /// </summary>
    partial class CableEditor : ListEditor
    {
        public CableEditor()
        {
            InitializeComponent();
            Filter = "Cable files(*.lst)|*.lst";
        }

        /// <summary>
        /// A list that fails to load has ReadFileName "error"; the child has told the user why.
        /// </summary>
        protected override Form CreateChild(string path)
        {
            if (path == null)
                return new CableEditorChild();
            CableEditorChild child = new CableEditorChild(path);
            if (child.ReadFileName != "error")
                return child;
            child.Dispose();
            return null;
        }

        protected override string ChildFile(Form child)
        {
            return ((CableEditorChild)child).ReadFileName;
        }

        protected override void SendWrite(string path, bool saveAs)
        {
            MessageEvent.WriteCableToFileEvent.Instance().SendMessage(path, saveAs);
        }

        protected override void SendEdit(int operType)
        {
            MessageEvent.EditCmdToCableChildEvent.Instance().SendMessage(operType);
        }

        protected override void Upload()
        {
            MessageEvent.UploadCbFileEvent.Instance().SendMessage();
        }

        private void CableEditor_Load(object sender, EventArgs e)
        {
            MessageEvent.ClosedToCableEditorEvent.Instance().OnClosedToCableEditor += new MessageEvent.ClosedToCableEditorEvent.ClosedToCableEditorHandler(OnClosedToCableEditor);
        }

        private void CableEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            MessageEvent.ClosedToCableEditorEvent.Instance().OnClosedToCableEditor -= new MessageEvent.ClosedToCableEditorEvent.ClosedToCableEditorHandler(OnClosedToCableEditor);
            GuiController.SetcENull();
        }

        private void OnClosedToCableEditor(object sender, MessageEventArgs.ClosedToCableEditArgs e)
        {
            SetMenus();
        }
    }
}
