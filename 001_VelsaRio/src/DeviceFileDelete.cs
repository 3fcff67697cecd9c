/*
 * Deletes the selected entries from the instrument's current folder, one mmemory:delete command
 * each, only after a Yes answer to a confirmation box.
 */
using System;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Deletes the selected files and folders of the instrument's disk after the user confirms.
    /// </summary>
    public class DeviceFileDelete : DeviceFileOperation
    {
        public DeviceFileDelete(FileOperation fop) : base(fop)
        {
        }

        public override void ChangeLocation(int loc) { }
        public override void Initialize() { }
        public override void InitOnce() { }
        public override void Dispose() { }

        protected override void Execute(Int32 handle)
        {
            // Nothing is sent when no entry is selected or the user answers anything but Yes.
            if (fop.LISTVIEW1.SelectedItems.Count == 0 ||
                MessageBox.Show(fop, "Delete the selected items from the instrument?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (ListViewItem item in fop.LISTVIEW1.SelectedItems)
            {
                // Disk entries are skipped; folders, unlike in the copy operation, are sent a
                // delete command too.
                if (!item.SubItems[1].Text.EndsWith("Disk"))
                    InstruLink.Write(handle, "mmemory:delete " + fop.ADDRESS.GetPath() + "/" + item.Text);
            }
        }
    }
}
