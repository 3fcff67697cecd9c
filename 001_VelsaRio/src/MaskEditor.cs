/*
 * Keeps a limit's points in a list, shows them in the list view and reads and writes them,
 * together with the type, margin flag and margin value, as a text file. LoadFile and the add and
 * delete handlers change the list and then call ShowPoints, so row i of the list view always shows
 * points[i], which the delete and selection handlers rely on. Save validates the margin before
 * writing anything, and records the path only after a successful write so that Save can reuse it.
 * LoadFile and Save are virtual so a derived editor can use another file format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of a limit (mask) file in the text format: the limit's type and margin in a [CONTROL]
    /// section and its points, "frequency,amplitude," per line, in a [DATA] section. HyMaskEditor
    /// is this editor with the HY file format.
    /// </summary>
    public partial class MaskEditor : EditorWindow
    {
        /// <summary>
        /// Row order in listView1 must match this list, because the delete and selection handlers
        /// index into it by row.
        /// </summary>
        protected List<pointstruct> points = new List<pointstruct>();
        /// <summary>
        /// Empty means nothing has been loaded or saved yet; btnSave_Click then asks for a name.
        /// </summary>
        protected string path = "";

        public MaskEditor(int language, int index)
        {
            InitializeComponent();
            // Index is zero-based while the title counts from one, so index 0 gives "Limit1".
            Text = "Limit" + (index + 1);
            cboType.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads a text limit file into the editor.
        /// </summary>
        public virtual void LoadFile(string file)
        {
            bool data = false;
            points.Clear();
            foreach (string line in File.ReadAllLines(file))
            {
                // The trailing comma is trimmed before splitting, so "100,-20," gives
                // ["100","-20"] and "[DATA]," gives "[DATA]"; the "<," and ">," lines become one
                // field each and fail the two-field test below.
                string[] s = line.Trim().TrimEnd(',').Split(',');
                if (s[0] == "[DATA]") data = true;
                else if (s[0] == "@TYPE") cboType.SelectedIndex = s[1] == "<LOWER>" ? 1 : 0;
                else if (s[0] == "@MARGIN") chkMargin.Checked = s[1] == "<ON>";
                else if (s[0] == "@MARGINVALUE") txtMargin.Text = s[1].Trim('<', '>');
                else if (data && s.Length == 2) points.Add(new pointstruct { freq = Convert.ToDouble(s[0]), amp = Convert.ToDouble(s[1]), connectEn = 1 });
            }
            // Points are kept in file order; only btnAdd_Click sorts them.
            path = file;
            Text = Path.GetFileName(file);
            ShowPoints();
        }

        protected virtual void Save(string file)
        {
            // NaN marks a refused entry: if the check leaves it NaN, nothing is written.
            double margin = double.NaN;
            InputCheck.AmplitudeCheck(ref margin, txtMargin.Text, double.MaxValue, double.MinValue);
            if (double.IsNaN(margin)) return;
            // The margin is written between angle brackets, which LoadFile strips with Trim('<',
            // '>') when reading it back.
            List<string> lines = new List<string> { "[DESCRIPTION],", "", "[VERSION],", "@A.00.01,", "", "[CONTROL],",
                "@TYPE,<" + (cboType.SelectedIndex == 1 ? "LOWER>" : "UPPER>"),
                "@MARGIN,<" + (chkMargin.Checked ? "ON>" : "OFF>"),
                "@MARGINVALUE,<" + margin + ">", "", "[DATA],", "<," };
            // Each point becomes "freq,amp," between the "<," and ">," lines.
            lines.AddRange(points.Select(p => p.freq + "," + p.amp + ","));
            lines.Add(">,");
            try
            {
                File.WriteAllLines(file, lines);
                // Path and title change only after the write succeeds; on failure the old path
                // stays.
                path = file;
                Text = Path.GetFileName(file);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected void ShowPoints()
        {
            // The whole list is rebuilt so its row order follows points.
            listView1.Items.Clear();
            foreach (pointstruct p in points)
                listView1.Items.Add(new ListViewItem(new string[] { p.freq.ToString(), p.amp.ToString() }));
        }

        /// <summary>
        /// Adds the point in the entry fields, or changes the amplitude of the point at that
        /// frequency; an invalid entry is refused with InputCheck's message.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            double f = double.NaN, a = double.NaN;
            InputCheck.FrequencyCheck(ref f, txtFreq.Text, double.MaxValue, 0);
            if (double.IsNaN(f)) return;
            InputCheck.AmplitudeCheck(ref a, txtAmp.Text, double.MaxValue, double.MinValue);
            if (double.IsNaN(a)) return;
            // Any point at exactly the same frequency is removed first, so adding 100,-30 when
            // 100,-20 exists leaves one point, 100,-30.
            points.RemoveAll(p => p.freq == f);
            points.Add(new pointstruct { freq = f, amp = a, connectEn = 1 });
            // Sorted ascending by frequency after every add.
            points.Sort((p, q) => p.freq.CompareTo(q.freq));
            ShowPoints();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Indices are removed highest first so earlier removals don't shift those still to go:
            // selecting rows 1 and 3 removes 3, then 1.
            foreach (int i in listView1.SelectedIndices.Cast<int>().OrderByDescending(i => i))
                points.RemoveAt(i);
            ShowPoints();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selection is copied into the entry fields.
            if (listView1.SelectedIndices.Count != 1) return;
            txtFreq.Text = points[listView1.SelectedIndices[0]].freq.ToString();
            txtAmp.Text = points[listView1.SelectedIndices[0]].amp.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (path == "") btnSaveAs_Click(sender, e);
            else Save(path);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            // Save runs only when the dialog returns OK; cancelling writes nothing.
            SaveFileDialog dlg = new SaveFileDialog { Filter = "Limit(*.LIM)|*.LIM", Title = "Save As", RestoreDirectory = true };
            if (dlg.ShowDialog(this) == DialogResult.OK) Save(dlg.FileName);
        }
    }
}
