/*
 * Keeps a standard channel table in memory as rows of four strings (number, centre, bandwidth,
 * name), shows it in the list view and writes it back as text. The list view is rebuilt from
 * channels after every change, so list row i is always channels[i], and delete and selection rely
 * on that. path stays empty until a file is loaded or saved, and that decides whether Save first
 * asks for a name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of a standard channel table (*.STD, text): after a [DATA] line, one channel per line
    /// as "number,center frequency in Hz,bandwidth in Hz,name,", in channel order.
    /// </summary>
    public partial class StdEditor : EditorWindow
    {
        private List<string[]> channels = new List<string[]>();
        private string path = "";

        /// <summary>
        /// language is not used, and the title counts index from 1.
        /// </summary>
        public StdEditor(int language, int index)
        {
            InitializeComponent();
            Text = "Standard Channel" + (index + 1);
        }

        /// <summary>
        /// Reads a standard channel file into the editor.
        /// </summary>
        public void LoadFile(string file)
        {
            bool data = false;
            channels.Clear();
            foreach (string line in File.ReadAllLines(file))
            {
                // A data line such as "1,100000,20000,Name," ends with a comma, so it splits into
                // five fields with an empty last one, and the first four are kept. Lines before
                // [DATA] are skipped, and so are lines with another number of fields, such as a
                // name holding a comma.
                string[] s = line.Trim().Split(',');
                if (s[0] == "[DATA]") data = true;
                else if (data && s.Length == 5) channels.Add(s.Take(4).ToArray());
            }
            path = file;
            Text = Path.GetFileName(file);
            ShowChannels();
        }

        private void Save(string file)
        {
            // Writes the layout that LoadFile reads back: a header ending in "[DATA]," and then
            // each channel with a trailing comma. path and the title change only when the write
            // succeeds.
            List<string> lines = new List<string> { "[DESCRIPTION],", "", "[DATA]," };
            lines.AddRange(channels.Select(c => string.Join(",", c) + ","));
            try
            {
                File.WriteAllLines(file, lines);
                path = file;
                Text = Path.GetFileName(file);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ShowChannels()
        {
            listView1.Items.Clear();
            foreach (string[] c in channels)
                listView1.Items.Add(new ListViewItem(c));
        }

        /// <summary>
        /// Adds the channel in the entry fields, or replaces the channel with that number; an
        /// invalid number, frequency or bandwidth, or a name with a comma, is refused.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int n;
            double f = double.NaN, bw = double.NaN;
            if (!int.TryParse(txtChannel.Text, out n) || txtName.Text.Contains(","))
            {
                MessageBox.Show("Invalid value!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            InputCheck.FrequencyCheck(ref f, txtFreq.Text, double.MaxValue, 0);
            // f stays NaN when FrequencyCheck refuses the text, and then nothing is added.
            if (double.IsNaN(f)) return;
            InputCheck.FrequencyCheck(ref bw, txtBw.Text, double.MaxValue, 0);
            if (double.IsNaN(bw)) return;
            // A channel with the same number is replaced, and sorting by number keeps channel
            // order; adding 2 to channels 1 and 3 gives 1, 2, 3.
            channels.RemoveAll(c => c[0] == n.ToString());
            channels.Add(new string[] { n.ToString(), f.ToString(), bw.ToString(), txtName.Text });
            channels.Sort((c, d) => Convert.ToInt32(c[0]).CompareTo(Convert.ToInt32(d[0])));
            ShowChannels();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removing from the highest index down keeps the lower indexes valid; with rows 1 and
            // 3 selected, row 3 is removed first.
            foreach (int i in listView1.SelectedIndices.Cast<int>().OrderByDescending(i => i))
                channels.RemoveAt(i);
            ShowChannels();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selection copies a row into the entry fields, ready to be changed and
            // re-added with Add.
            if (listView1.SelectedIndices.Count != 1) return;
            string[] c = channels[listView1.SelectedIndices[0]];
            txtChannel.Text = c[0];
            txtFreq.Text = c[1];
            txtBw.Text = c[2];
            txtName.Text = c[3];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (path == "") btnSaveAs_Click(sender, e);
            else Save(path);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog { Filter = "Standard Channel(*.STD)|*.STD", Title = "Save As", RestoreDirectory = true };
            if (dlg.ShowDialog(this) == DialogResult.OK) Save(dlg.FileName);
        }
    }
}
