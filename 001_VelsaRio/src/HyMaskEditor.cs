using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of a limit file in the HY format: the 32-byte "CIDHY34\0\0LIM" prefix, then one
    /// limit record laid out as the HY modules write it (HY_ACPmodule.SaveLimit).
    /// </summary>
    public partial class HyMaskEditor : EditorWindow
    {
        private List<pointstruct> points = new List<pointstruct>();
        private string path = "";
        // Fields of the record the editor keeps as read; a new limit is on.
        private HY_Limitstruct limit = new HY_Limitstruct { limitEn = 1 };
        private int xAxisUnit, fixRef;

        public HyMaskEditor(int language, int index)
        {
            InitializeComponent();
            Text = "Limit" + (index + 1);
            cboType.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads an HY limit file into the editor.
        /// </summary>
        public void LoadFile(string file)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
            {
                r.ReadBytes(36);
                xAxisUnit = r.ReadInt32();
                fixRef = r.ReadInt32();
                limit.pointn = r.ReadByte();
                r.ReadInt32();
                limit.marginLimitEn = r.ReadInt32();
                limit.marginLimitValue = r.ReadDouble();
                limit.limitlineEn = r.ReadInt32();
                limit.limitlineval = r.ReadDouble();
                r.ReadUInt16();
                limit.limitEn = r.ReadInt32();
                limit.limitTypeMode = r.ReadInt32();
                int n = r.ReadInt16();
                points.Clear();
                for (int i = 0; i < n; i++)
                    points.Add(new pointstruct { freq = r.ReadDouble(), amp = r.ReadDouble() });
                r.ReadInt16();
                limit.limitThresholdEn = r.ReadByte();
                limit.limitThresholdVal = r.ReadSingle();
            }
            cboType.SelectedIndex = limit.limitTypeMode == 1 ? 1 : 0;
            chkMargin.Checked = limit.marginLimitEn == 1;
            txtMargin.Text = limit.marginLimitValue.ToString();
            chkThreshold.Checked = limit.limitThresholdEn == 1;
            txtThreshold.Text = limit.limitThresholdVal.ToString();
            path = file;
            Text = Path.GetFileName(file);
            ShowPoints();
        }

        private void Save(string file)
        {
            double margin = double.NaN, threshold = double.NaN;
            InputCheck.AmplitudeCheck(ref margin, txtMargin.Text, double.MaxValue, double.MinValue);
            if (double.IsNaN(margin)) return;
            InputCheck.AmplitudeCheck(ref threshold, txtThreshold.Text, float.MaxValue, float.MinValue);
            if (double.IsNaN(threshold)) return;
            try
            {
                using (BinaryWriter w = new BinaryWriter(File.Create(file)))
                {
                    byte[] prefix = new byte[32];
                    System.Text.Encoding.ASCII.GetBytes("CIDHY34\0\0LIM").CopyTo(prefix, 0);
                    w.Write(prefix);
                    w.Write(0);
                    w.Write(xAxisUnit);
                    w.Write(fixRef);
                    w.Write((byte)limit.pointn);
                    w.Write(1);
                    w.Write(chkMargin.Checked ? 1 : 0);
                    w.Write(margin);
                    w.Write(limit.limitlineEn);
                    w.Write(limit.limitlineval);
                    w.Write((ushort)0);
                    w.Write(limit.limitEn);
                    w.Write(cboType.SelectedIndex);
                    w.Write((short)points.Count);
                    foreach (pointstruct p in points)
                    {
                        w.Write(p.freq);
                        w.Write(p.amp);
                    }
                    w.Write((short)9166);
                    w.Write((byte)(chkThreshold.Checked ? 1 : 0));
                    w.Write((float)threshold);
                    w.Write((short)1206);
                    w.Write((byte)0);
                    w.Write(new byte[36]);
                }
                path = file;
                Text = Path.GetFileName(file);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ShowPoints()
        {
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
            points.RemoveAll(p => p.freq == f);
            points.Add(new pointstruct { freq = f, amp = a });
            points.Sort((p, q) => p.freq.CompareTo(q.freq));
            ShowPoints();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (int i in listView1.SelectedIndices.Cast<int>().OrderByDescending(i => i))
                points.RemoveAt(i);
            ShowPoints();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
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
            SaveFileDialog dlg = new SaveFileDialog { Filter = "Limit(*.LIM)|*.LIM", Title = "Save As", RestoreDirectory = true };
            if (dlg.ShowDialog(this) == DialogResult.OK) Save(dlg.FileName);
        }
    }
}
