using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of one table of a corrections file in the text format: the antenna table of an
    /// antenna file (*.ANT), or the chosen table (*.ANT, *.CBL, *.OTH, *.AMP) of a corrections
    /// file; the file's other tables stay as they are. The corrections editor without the file's
    /// corrections switch and interpolation.
    /// </summary>
    public class AntennaEditor : CorrectionsEditor
    {
        public AntennaEditor(CorrectionsFile file, int index, int language)
            : base(index, language)
        {
            this.file = file;
            Name = "AntennaEditor";
            Text = (file is AntennaFile ? "Antenna" : "Corrections") + (index + 1);
            cboSet.Enabled = !(file is AntennaFile);
            chkCorr.Visible = cboInterp.Visible = false;
            lblInterp.Text = "Table";
            cboSet.Bounds = cboInterp.Bounds;
            chkSetOn.Bounds = new Rectangle(chkCorr.Left, chkSetOn.Top, chkCorr.Width, chkSetOn.Height);
        }

        /// <summary>
        /// The file's extension names its table.
        /// </summary>
        protected override void ShowSwitches(string name)
        {
            cboSet.SelectedIndex = Math.Max(0, Array.IndexOf(new[] { ".ANT", ".CBL", ".OTH", ".AMP" }, Path.GetExtension(name).ToUpper()));
        }

        /// <summary>
        /// A one-table file's corrections switch follows its table's.
        /// </summary>
        protected override void TakeSwitches()
        {
            file.CorrEn = chkSetOn.Checked ? 1 : 0;
        }

        protected override SaveFileDialog SaveDialog()
        {
            return new SaveFileDialog { Filter = "Antenna(*.ANT)|*.ANT|Cable(*.CBL)|*.CBL|Other(*.OTH)|*.OTH|Custom(*.AMP)|*.AMP", FilterIndex = cboSet.SelectedIndex + 1, Title = "Save As", RestoreDirectory = true };
        }
    }
}
