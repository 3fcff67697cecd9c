using System;
using System.Collections;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Device ▸ Stored Traces: the traces stored on the instrument. A click on the Name, Mode or
    /// Time column sorts the list by it; Open reads the chosen trace and shows it as a plot.
    /// </summary>
    partial class DeviceTraceList : Form
    {
        private Mainform mfrm;
        private ArrayList heads;

        public DeviceTraceList(Mainform mfrm, ArrayList heads)
        {
            InitializeComponent();
            this.mfrm = mfrm;
            this.heads = heads;
            FillList();
        }

        private void FillList()
        {
            listView1.Items.Clear();
            foreach (FileHead h in heads)
                listView1.Items.Add(new ListViewItem(new string[] { h.name, h.type, h.mode, h.time }));
        }

        /// <summary>
        /// The columns are in the order of OrderType; the type column does not sort.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            switch ((OrderType)e.Column)
            {
                case OrderType.Name: heads.Sort(new NameCompare()); break;
                case OrderType.Mode: heads.Sort(new ModeCompare()); break;
                case OrderType.Time: heads.Sort(new TimeCompare()); break;
                default: return;
            }
            FillList();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
                return;
            string name = ((FileHead)heads[listView1.SelectedIndices[0]]).name;
            byte[] buffer = new byte[25000];
            int rcved = 0;
            int count = ComFunction.GetInitialPlotValue("ReadTRace " + name, ref buffer, ref rcved);
            if (count == -1)
            {
                MessageBox.Show("Check USB connection!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            mfrm.ShowDeviceTrace(buffer, rcved, count, name);
            Close();
        }
    }
}
