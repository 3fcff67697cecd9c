using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of one table of a corrections file in the text format: the antenna table of an
    /// antenna file (*.ANT), or the chosen table (*.ANT, *.CBL, *.OTH, *.AMP) of a corrections
    /// file; the file's other tables stay as they are.
    /// </summary>
    public partial class AntennaEditor : Form
    {
        private const string Filter = "Antenna(*.ANT)|*.ANT|Cable(*.CBL)|*.CBL|Other(*.OTH)|*.OTH|Custom(*.AMP)|*.AMP";
        private CorrectionsFile file;
        private string path = "";

        public AntennaEditor(CorrectionsFile file, int index, int language)
        {
            InitializeComponent();
            this.file = file;
            Text = (file is AntennaFile ? "Antenna" : "Corrections") + (index + 1);
            cboSet.SelectedIndex = 0;
            cboSet.Enabled = !(file is AntennaFile);
        }

        /// <summary>
        /// Reads a text corrections file into the editor; its extension names the table.
        /// </summary>
        public void LoadFile(string name)
        {
            file.Load(name);
            cboSet.SelectedIndex = Math.Max(0, Array.IndexOf(new[] { ".ANT", ".CBL", ".OTH", ".AMP" }, Path.GetExtension(name).ToUpper()));
            path = name;
            Text = Path.GetFileName(name);
            cboSet_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void Save(string name)
        {
            // A one-table file's corrections switch follows its table's.
            file.CorrEn = chkSetOn.Checked ? 1 : 0;
            try
            {
                file.Save(name);
                path = name;
                Text = Path.GetFileName(name);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private System.Collections.ArrayList Points
        {
            get { return file.Corr[cboSet.SelectedIndex].points; }
        }

        private void ShowPoints()
        {
            listView1.Items.Clear();
            foreach (PointD p in Points)
                listView1.Items.Add(new ListViewItem(new string[] { p.X.ToString(), p.Y.ToString() }));
        }

        private void cboSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkSetOn.Checked = file.Corr[cboSet.SelectedIndex].on;
            ShowPoints();
        }

        private void chkSetOn_CheckedChanged(object sender, EventArgs e)
        {
            file.Corr[cboSet.SelectedIndex].on = chkSetOn.Checked;
        }

        /// <summary>
        /// Adds the point in the entry fields to the shown set, or changes the amplitude of its point
        /// at that frequency; an invalid entry is refused with InputCheck's message.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            double f = double.NaN, a = double.NaN;
            InputCheck.FrequencyCheck(ref f, txtFreq.Text, double.MaxValue, 0);
            if (double.IsNaN(f)) return;
            InputCheck.AmplitudeCheck(ref a, txtAmp.Text, double.MaxValue, double.MinValue);
            if (double.IsNaN(a)) return;
            int i = 0;
            while (i < Points.Count && ((PointD)Points[i]).X < f) i++;
            if (i < Points.Count && ((PointD)Points[i]).X == f) Points.RemoveAt(i);
            Points.Insert(i, new PointD(f, a));
            ShowPoints();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (int i in listView1.SelectedIndices.Cast<int>().OrderByDescending(i => i))
                Points.RemoveAt(i);
            ShowPoints();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count != 1) return;
            txtFreq.Text = ((PointD)Points[listView1.SelectedIndices[0]]).X.ToString();
            txtAmp.Text = ((PointD)Points[listView1.SelectedIndices[0]]).Y.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (path == "") btnSaveAs_Click(sender, e);
            else Save(path);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog { Filter = Filter, FilterIndex = cboSet.SelectedIndex + 1, Title = "Save As", RestoreDirectory = true };
            if (dlg.ShowDialog(this) == DialogResult.OK) Save(dlg.FileName);
        }

        protected override void OnLoad(EventArgs e)
        {
            MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(2);
            base.OnLoad(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(2);
            base.OnActivated(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (MdiParent != null && MdiParent.MdiChildren.All(c => c == this))
                MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(-1);
            base.OnClosed(e);
        }
    }
}
