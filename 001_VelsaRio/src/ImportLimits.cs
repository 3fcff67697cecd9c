/*
 * Lets the user pick a limit file and a limit number, then passes the path and the number on
 * through ImportFileEvent; OK ends the dialog only when the file exists.
 */
using System;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Sends a limit file to the connected instrument as its limit 1 or 2 (ImportFileEvent with
    /// the limit number as index).
    /// </summary>
    public partial class ImportLimits : Form
    {
        public ImportLimits(int language)
        {
            InitializeComponent();
            // Starts on the first entry, so an untouched choice sends limit 1 rather than 0.
            cboLimit.SelectedIndex = 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Limit(*.LIM)|*.LIM", Title = "Open File", RestoreDirectory = true };
            if (dlg.ShowDialog(this) == DialogResult.OK) txtFile.Text = dlg.FileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(txtFile.Text))
            {
                MessageBox.Show("File not found!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The list position counts from 0 and the limit number from 1: position 1 sends limit
            // 2.
            MessageEvent.ImportFileEvent.Instance().SendMessage(txtFile.Text, (short)(cboLimit.SelectedIndex + 1));
            // Setting DialogResult closes a modal dialog; a missing file returns before this, so
            // the dialog stays open.
            DialogResult = DialogResult.OK;
        }
    }
}
