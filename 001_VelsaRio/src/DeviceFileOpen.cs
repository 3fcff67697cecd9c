using System;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Opens the selected folder or storage location of the instrument's disk; also fills the
    /// window's lists when it opens and switches the storage location.
    /// </summary>
    public class DeviceFileOpen : DeviceFileOperation
    {
        public DeviceFileOpen(FileOperation fop) : base(fop)
        {
        }

        /// <summary>
        /// Lists the storage location loc (COMBOBOX1 holds the locations).
        /// </summary>
        public override void ChangeLocation(int loc)
        {
            fop.ADDRESS.SetPath(fop.COMBOBOX1.Items[loc].ToString());
            GetFileHeads();
        }

        /// <summary>
        /// Reads the instrument's storage locations and lists the first.
        /// </summary>
        public override void Initialize()
        {
            fop.COMBOBOX1.Items.Clear();
            foreach (FileHead head in fop.DTF.GetFileHeads(""))
                fop.COMBOBOX1.Items.Add(head.NAME);
            fop.COMBOBOX1.SelectedIndex = 0;
        }

        /// <summary>
        /// The type filter (the program's file types), the sort keys in ChangeSortType's order and
        /// the two orders.
        /// </summary>
        public override void InitOnce()
        {
            fop.COMBOBOX2.Items.Add("*.*");
            fop.COMBOBOX2.Items.AddRange(Mainfrm.OpenFormats);
            fop.COMBOBOX2.SelectedIndex = 0;
            fop.COMBOBOX3.Items.AddRange(new object[] { "Time", "Name", "Type", "Size" });
            fop.COMBOBOX3.SelectedIndex = 1;
            fop.COMBOBOX5.Items.AddRange(new object[] { "Ascending", "Descending" });
            fop.COMBOBOX5.SelectedIndex = 0;
        }

        protected override void Execute(Int32 handle)
        {
            foreach (ListViewItem item in fop.LISTVIEW1.SelectedItems)
            {
                if (item.SubItems[1].Text.Equals("FOLDER") || item.SubItems[1].Text.EndsWith("Disk"))
                {
                    fop.ADDRESS.Enter(item.Text);
                    return;
                }
            }
        }

        public override void Dispose()
        {
        }
    }
}
