using System;
using System.IO;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Read-only list of the traces a plot window shows: its own trace first, then the overlaid
    /// ones, count in all.
    /// </summary>
    partial class Trace_Information : Form
    {
        public Trace_Information(InfoStruct[] infos, int count)
        {
            InitializeComponent();
            for (int i = 0; i < count; i++)
            {
                InfoStruct info = infos[i];
                string unit = info.TestDomain != "Distance" ? " MHz" : info.zUnit ? " ft" : " m";
                lvTraces.Items.Add(new ListViewItem(new string[] { (i + 1).ToString(), Path.GetFileName(info.FileName),
                    info.TestDomain + " " + info.DisplayMode, Math.Round(info.FrequencyRangeF1, 3) + unit, Math.Round(info.FrequencyRangeF2, 3) + unit,
                    info.Resolution.ToString(), info.TestDate + " " + info.TestTime }));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
