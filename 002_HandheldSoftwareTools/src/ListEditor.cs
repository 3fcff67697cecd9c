using System;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// The window of a list editor (cables, antennas, waveguides): an MDI parent holding one child
    /// window per list file. Its File and Edit commands reach the active list through the editor's
    /// own events, which the subclasses send; each subclass also names its child window and tells
    /// GuiController when it closes.
    /// </summary>
    partial class ListEditor : Form
    {
        /// <summary>
        /// Filter of the open and save dialogs.
        /// </summary>
        protected string Filter = "";
        private int newCount = 0;

        public ListEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new list when path is null, else the list read from path; null when it can't be read.
        /// </summary>
        protected virtual Form CreateChild(string path)
        {
            return null;
        }

        /// <summary>
        /// The file the list was read from or saved to; null for a new list.
        /// </summary>
        protected virtual string ChildFile(Form child)
        {
            return null;
        }

        protected virtual void SendWrite(string path, bool saveAs)
        {
        }

        /// <summary>
        /// 0 cut, 1 copy, 2 paste.
        /// </summary>
        protected virtual void SendEdit(int operType)
        {
        }

        protected virtual void Upload()
        {
        }

        /// <summary>
        /// The commands on a list are offered while a list is open. The subclasses call this too
        /// when their editor's closed event says a list window has gone.
        /// </summary>
        protected void SetMenus()
        {
            bool open = Array.Exists(MdiChildren, c => !c.IsDisposed);
            saveToolStripMenuItem.Enabled = open;
            saveAsToolStripMenuItem.Enabled = open;
            closeToolStripMenuItem.Enabled = open;
            uploadToolStripMenuItem.Enabled = open;
            editToolStripMenuItem.Enabled = open;
        }

        private void ShowChild(Form child, string title)
        {
            child.MdiParent = this;
            child.Text = title;
            child.Show();
            SetMenus();
        }

        private void ListEditor_Load(object sender, EventArgs e)
        {
            SetMenus();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newCount++;
            ShowChild(CreateChild(null), "Untitled" + newCount);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = Filter;
            if (f.ShowDialog() == DialogResult.OK)
            {
                Form child = CreateChild(f.FileName);
                if (child != null)
                    ShowChild(child, f.FileName);
            }
        }

        /// <summary>
        /// A new list has no file yet, so its Save is a Save As.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ChildFile(ActiveMdiChild) == null)
                saveAsToolStripMenuItem_Click(sender, e);
            else
                SendWrite("", false);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = Filter;
            f.AddExtension = true;
            if (f.ShowDialog() == DialogResult.OK)
                SendWrite(f.FileName, true);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveMdiChild.Close();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendEdit(0);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendEdit(1);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendEdit(2);
        }

        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Upload();
        }
    }
}
