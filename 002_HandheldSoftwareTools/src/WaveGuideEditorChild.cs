/*
 * Handles one waveguide list document. The base class gets the file header, the file type, the
 * column titles and the key names, and this class adds only the value checks and the message
 * wiring. Write and edit commands arrive as broadcasts from the editor, and only the active child
 * carries them out. On disposal the child tells the editor, so the editor can refresh its menus.
 */
using System;
using System.Text.RegularExpressions;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// One waveguide list of the waveguide editor: per row the name, the cutoff frequency (MHz),
    /// the loss (0 to 5 dB/m, as for cables) and the description. File: "[WaveGuide File]",
    /// "FileType=WAVEGUIDE", then per waveguide "[name]", "CutoffFrequency=", "InsertionLoss=",
    /// "Description=".
    /// </summary>
    class WaveGuideEditorChild : ListEditorChild
    {
        public WaveGuideEditorChild(string path)
            : base(path, "[WaveGuide File]", "WAVEGUIDE", "waveguide", new string[] { "Waveguide Name", "Cutoff Frequency(MHz)", "Loss(dB/m)", "Description" }, new string[] { "CutoffFrequency", "InsertionLoss", "Description" })
        {
            this.Text = "Waveguide Editor";
            this.Load += new EventHandler(WaveGuideEditorChild_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(WaveGuideEditorChild_FormClosed);
            this.Disposed += new EventHandler(WaveGuideEditorChild_Disposed);
        }

        protected override bool CheckValue(int column, string text)
        {
            // Columns above 2 accept any text. Columns 1 and 2 must be an unsigned decimal such as
            // "12" or "0.5", with no sign, no exponent and no bare leading dot. Column 1 has no
            // upper limit, but column 2 must also be at most 5, so "4.9" passes and "5.01" fails.
            if (column > 2)
                return true;
            return Regex.IsMatch(text, @"^[0-9]+(\.[0-9]+)?$") && (column == 1 || Convert.ToSingle(text) <= 5);
        }

        protected override void SendEdit(int operType)
        {
            MessageEvent.EditCmdToWaveGuideChildEvent.Instance().SendMessage(operType);
        }

        private void WaveGuideEditorChild_Load(object sender, EventArgs e)
        {
            // These subscriptions are made on Load and removed on FormClosed, so a closed child no
            // longer answers broadcasts.
            MessageEvent.WriteWaveGuideToFileEvent.Instance().OnWriteWaveGuideToFile += new MessageEvent.WriteWaveGuideToFileEvent.WriteWaveGuideToFileHandler(OnWriteDataToFile);
            MessageEvent.EditCmdToWaveGuideChildEvent.Instance().OnEditCmdToWaveGuideChild += new MessageEvent.EditCmdToWaveGuideChildEvent.EditCmdToWaveGuideChildHandler(OnEditText);
        }

        private void WaveGuideEditorChild_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            MessageEvent.WriteWaveGuideToFileEvent.Instance().OnWriteWaveGuideToFile -= new MessageEvent.WriteWaveGuideToFileEvent.WriteWaveGuideToFileHandler(OnWriteDataToFile);
            MessageEvent.EditCmdToWaveGuideChildEvent.Instance().OnEditCmdToWaveGuideChild -= new MessageEvent.EditCmdToWaveGuideChildEvent.EditCmdToWaveGuideChildHandler(OnEditText);
        }

        private void WaveGuideEditorChild_Disposed(object sender, EventArgs e)
        {
            // This also runs for a child that CreateChild disposes without ever showing it.
            MessageEvent.ClosedToWaveGuideEditorEvent.Instance().SendMessage();
        }

        private void OnWriteDataToFile(object sender, MessageEventArgs.WriteWaveGuideToFileArgs e)
        {
            // Every open child receives the broadcast. Only the active one writes, so one save
            // touches one file.
            if (IsActive())
                WriteDataToFile(e.writeFileName, e.saveAs);
        }

        private void OnEditText(object sender, MessageEventArgs.EditCmdToWaveGuideChildArgs e)
        {
            // Same rule as for writing: an edit command changes only the active child's list.
            if (IsActive())
                EditText(e.operType);
        }
    }
}
