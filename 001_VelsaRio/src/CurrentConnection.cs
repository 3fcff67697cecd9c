/*
 * Builds one row per open connection: its handle and address from InstruLink.Connections, and the
 * second and third comma fields of the instrument's *IDN? reply as instrument and serial number.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Lists the open instrument connections.
    /// </summary>
    public partial class CurrentConnection : Form
    {
        public CurrentConnection(int language)
        {
            InitializeComponent();
            foreach (KeyValuePair<int, string> link in InstruLink.Connections())
            {
                string[] idn = InstruLink.Query(link.Key, "*IDN?").Split(',');
                listView1.Items.Add(new ListViewItem(new string[] { link.Key.ToString(), idn[1], idn[2], link.Value }));
            }
        }
    }
}
