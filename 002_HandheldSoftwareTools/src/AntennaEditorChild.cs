/*
 * Binds the generic list editing child to antenna files. The base constructor gets the file
 * header, the FileType tag, four column titles and the three keys stored per antenna. This class
 * adds the number check and the wiring to the antenna events. While it is loaded, it answers write
 * and edit broadcasts only when active, and on dispose it notifies the editor frame.
 */
using System;
using System.Text.RegularExpressions;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// One antenna list of the antenna editor, with the fields of Antenna: per row the name,
    /// the number (AntennaNum, a whole number), the info entries and the description. File:
    /// "[Antenna File]", "FileType=ANTENNA", then per antenna "[name]", "AntennaNum=",
    /// "Info=", "Description=".
    /// </summary>
    class AntennaEditorChild : ListEditorChild
    {
        public AntennaEditorChild(string path)
            : base(path, "[Antenna File]", "ANTENNA", "antenna", new string[] { "Antenna Name", "Number", "Info", "Description" }, new string[] { "AntennaNum", "Info", "Description" })
        {
            this.Text = "Antenna Editor";
            this.Load += new EventHandler(AntennaEditorChild_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(AntennaEditorChild_FormClosed);
            this.Disposed += new EventHandler(AntennaEditorChild_Disposed);
        }

        protected override bool CheckValue(int column, string text)
        {
            // Only column 1, the number, is checked, and it must be one or more digits 0 to 9. For
            // example, "12" passes, while "", "-3" and "1.5" fail; every other column accepts any
            // text.
            return column != 1 || Regex.IsMatch(text, "^[0-9]+$");
        }

        protected override void SendEdit(int operType)
        {
            MessageEvent.EditCmdToAntennaChildEvent.Instance().SendMessage(operType);
        }

        private void AntennaEditorChild_Load(object sender, EventArgs e)
        {
            // Subscribed in Load and removed in FormClosed, so only shown children take part in
            // broadcasts.
            MessageEvent.WriteAntennaToFileEvent.Instance().OnWriteAntennaToFile += new MessageEvent.WriteAntennaToFileEvent.WriteAntennaToFileHandler(OnWriteDataToFile);
            MessageEvent.EditCmdToAntennaChildEvent.Instance().OnEditCmdToAntennaChild += new MessageEvent.EditCmdToAntennaChildEvent.EditCmdToAntennaChildHandler(OnEditText);
        }

        private void AntennaEditorChild_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            MessageEvent.WriteAntennaToFileEvent.Instance().OnWriteAntennaToFile -= new MessageEvent.WriteAntennaToFileEvent.WriteAntennaToFileHandler(OnWriteDataToFile);
            MessageEvent.EditCmdToAntennaChildEvent.Instance().OnEditCmdToAntennaChild -= new MessageEvent.EditCmdToAntennaChildEvent.EditCmdToAntennaChildHandler(OnEditText);
        }

        private void AntennaEditorChild_Disposed(object sender, EventArgs e)
        {
            // Sent from Disposed rather than FormClosed, so the frame hears of every disposal,
            // including the one CreateChild performs when a file fails to load.
            MessageEvent.ClosedToAntennaEditorEvent.Instance().SendMessage();
        }

        private void OnWriteDataToFile(object sender, MessageEventArgs.WriteAntennaToFileArgs e)
        {
            // All open children hear the same broadcast, and IsActive limits the write to one of
            // them, so a save never rewrites every open list.
            if (IsActive())
                WriteDataToFile(e.writeFileName, e.saveAs);
        }

        private void OnEditText(object sender, MessageEventArgs.EditCmdToAntennaChildArgs e)
        {
            // The same IsActive filter keeps an edit command from reaching inactive lists.
            if (IsActive())
                EditText(e.operType);
        }
    }
}
