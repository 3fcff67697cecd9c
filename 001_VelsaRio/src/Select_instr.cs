/*
 * Builds the instrument list on load by opening each address from device.xml, asking *IDN? and
 * closing the link again. On Connect it reopens the chosen address and hands the new handle to an
 * HYMonitor child window of the owner. Each row keeps the full identity reply in its Tag, so the
 * monitor gets it without asking the instrument again.
 */
using System;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Lists the instruments answering at the addresses in device.xml (//instrument/item) and
    /// opens the window of the chosen one.
    /// </summary>
    public partial class Select_instr : Form
    {
        private short languagemode;
        /// <summary>
        /// Becomes the MdiParent of the monitor, so it must be an MDI container.
        /// </summary>
        private Form owner;

        public Select_instr(int language, Form owner)
        {
            InitializeComponent();
            languagemode = (short)language;
            this.owner = owner;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (object address in InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\device.xml", "//instrument/item"))
            {
                // A handle of 0 means nothing answered, and such addresses are left out of the
                // list.
                int handle = InstruLink.Open(address.ToString());
                if (handle == 0) continue;
                string identity = InstruLink.Query(handle, "*IDN?");
                InstruLink.Close(handle);
                // The reply must have at least four comma fields (manufacturer, model, serial
                // number, firmware); indexes 1 to 3 fill the first three columns.
                string[] idn = identity.Split(',');
                ListViewItem item = new ListViewItem(new string[] { idn[1], idn[2], idn[3], address.ToString() });
                item.Tag = identity;
                listView1.Items.Add(item);
            }
            if (listView1.Items.Count == 0)
            {
                MessageBox.Show(this, "No instrument answers at the addresses in device.xml.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }
            // Preselecting the first row lets Connect work without a click in the list.
            listView1.Items[0].Selected = true;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;
            ListViewItem item = listView1.SelectedItems[0];
            int handle = InstruLink.Open(item.SubItems[3].Text);
            if (handle == 0)
            {
                MessageBox.Show(this, "The instrument at " + item.SubItems[3].Text + " does not answer.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The handle is not closed here; the monitor receives it.
            HYMonitor monitor = new HYMonitor(handle, item.Tag.ToString(), languagemode);
            monitor.MdiParent = owner;
            monitor.Show();
            Close();
        }
    }
}
