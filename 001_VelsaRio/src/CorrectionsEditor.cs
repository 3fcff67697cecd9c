using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of an amplitude corrections file (*.COR, text format): the corrections switch, the
    /// frequency interpolation and the four sets, each with its switch and its points.
    /// </summary>
    public partial class CorrectionsEditor : EditorWindow
    {
        protected CorrectionsFile file = new CorrectionsFile();
        private string path = "";

        public CorrectionsEditor(int index, int language)
        {
            InitializeComponent();
            Text = "Corrections" + (index + 1);
            cboInterp.SelectedIndex = 0;
            cboSet.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads a text corrections file into the editor.
        /// </summary>
        public void LoadFile(string name)
        {
            file.Load(name);
            ShowSwitches(name);
            path = name;
            Text = Path.GetFileName(name);
            cboSet_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the switches of the file just read from name.
        /// </summary>
        protected virtual void ShowSwitches(string name)
        {
            chkCorr.Checked = file.CorrEn > 0;
            cboInterp.SelectedIndex = file.CorrFreqInterp;
        }

        /// <summary>
        /// Takes the shown switches into the file before it is saved.
        /// </summary>
        protected virtual void TakeSwitches()
        {
            file.CorrEn = chkCorr.Checked ? 1 : 0;
            file.CorrFreqInterp = cboInterp.SelectedIndex;
        }

        protected virtual SaveFileDialog SaveDialog()
        {
            return new SaveFileDialog { Filter = "Corrections(*.COR)|*.COR", Title = "Save As", RestoreDirectory = true };
        }

        private void Save(string name)
        {
            TakeSwitches();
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
            SaveFileDialog dlg = SaveDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK) Save(dlg.FileName);
        }
    }
}
