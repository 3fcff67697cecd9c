/*
 * Reads and writes the binary limit file of the HY format, adding a threshold check box and text
 * box to the inherited editor. LoadFile fills the limit record, the point list and the controls
 * from a file. Save writes the controls back in the same byte order, keeping as read the fields
 * the editor has no control for. LoadFile does not check the prefix or markers, so the two methods
 * must stay in step field for field.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of a limit file in the HY format: the 32-byte "CIDHY34\0\0LIM" prefix, then one
    /// limit record laid out as the HY modules write it (HY_ACPmodule.SaveLimit). The text format's
    /// editor with the record's threshold.
    /// </summary>
    public class HyMaskEditor : MaskEditor
    {
        private CheckBox chkThreshold = new CheckBox { Location = new Point(284, 158), Size = new Size(80, 20), Text = "Threshold", UseVisualStyleBackColor = true };
        private TextBox txtThreshold = new TextBox { Location = new Point(370, 158), Size = new Size(110, 20), Text = "0" };
        // Fields of the record the editor keeps as read; a new limit is on.
        private HY_Limitstruct limit = new HY_Limitstruct { limitEn = 1 };
        /// <summary>
        /// Copied from the file and written back unchanged; zero for a limit that was never loaded.
        /// </summary>
        private int xAxisUnit, fixRef;

        public HyMaskEditor(int language, int index)
            : base(language, index)
        {
            Name = "HyMaskEditor";
            Controls.Add(txtThreshold);
            Controls.Add(chkThreshold);
        }

        /// <summary>
        /// Reads an HY limit file into the editor.
        /// </summary>
        public override void LoadFile(string file)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
            {
                // Skips the 32-byte prefix plus the int 0 that Save writes after it.
                r.ReadBytes(36);
                xAxisUnit = r.ReadInt32();
                fixRef = r.ReadInt32();
                limit.pointn = r.ReadByte();
                // Discards the int that Save always writes as 1.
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
                // Skips the short marker Save writes before the threshold. LoadFile stops after
                // the threshold float and does not read the fields Save writes after it.
                r.ReadInt16();
                limit.limitThresholdEn = r.ReadByte();
                limit.limitThresholdVal = r.ReadSingle();
            }
            // Any type mode other than 1 shows as index 0.
            cboType.SelectedIndex = limit.limitTypeMode == 1 ? 1 : 0;
            chkMargin.Checked = limit.marginLimitEn == 1;
            txtMargin.Text = limit.marginLimitValue.ToString();
            chkThreshold.Checked = limit.limitThresholdEn == 1;
            txtThreshold.Text = limit.limitThresholdVal.ToString();
            path = file;
            Text = Path.GetFileName(file);
            ShowPoints();
        }

        protected override void Save(string file)
        {
            // Each value stays NaN unless the text check sets it, and a NaN ends Save before the
            // file is created, so an invalid entry leaves any existing file untouched.
            double margin = double.NaN, threshold = double.NaN;
            InputCheck.AmplitudeCheck(ref margin, txtMargin.Text, double.MaxValue, double.MinValue);
            if (double.IsNaN(margin)) return;
            // Bounded by the float range because the threshold is stored as a 4-byte float.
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
                    // The count is stored as a 16-bit value. Each point then takes 16 bytes,
                    // frequency before amplitude, the order LoadFile reads them in.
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
                // The path and caption change only after the writer has closed without error.
                path = file;
                Text = Path.GetFileName(file);
            }
            catch (Exception e)
            {
                // A failed write is reported here and not rethrown, and the path and caption keep
                // their old values.
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
