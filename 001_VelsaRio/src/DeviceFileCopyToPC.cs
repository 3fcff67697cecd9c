/*
 * Runs as a file operation on the instrument: for each selected list entry it reads the file's
 * contents from the instrument's current folder and writes them to the PC folder under the same
 * name.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Copies the selected files of the instrument's disk into the PC folder (TEXTBOX1).
    /// </summary>
    public class DeviceFileCopyToPC : DeviceFileOperation
    {
        public DeviceFileCopyToPC(FileOperation fop) : base(fop)
        {
        }

        public override void ChangeLocation(int loc) { }
        public override void Initialize() { }
        public override void InitOnce() { }
        public override void Dispose() { }

        protected override void Execute(Int32 handle)
        {
            foreach (ListViewItem item in fop.LISTVIEW1.SelectedItems)
            {
                // Entries typed FOLDER or ending in Disk are skipped, so only files are copied.
                if (item.SubItems[1].Text.Equals("FOLDER") || item.SubItems[1].Text.EndsWith("Disk")) continue;
                string data = InstruLink.Query(handle, "mmemory:data? " + fop.ADDRESS.GetPath() + "/" + item.Text);
                File.WriteAllBytes(Path.Combine(fop.TEXTBOX1.Text, item.Text), InstruLink.Bytes(data));
            }
        }
    }
}
