using System;
using System.IO;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Copies files the user picks on the PC into the instrument folder shown.
    /// </summary>
    public class DeviceFileCopyToInstrument : DeviceFileOperation
    {
        public DeviceFileCopyToInstrument(FileOperation fop) : base(fop)
        {
        }

        public override void ChangeLocation(int loc) { }
        public override void Initialize() { }
        public override void InitOnce() { }
        public override void Dispose() { }

        /// <summary>
        /// Sends each file as its name and its bytes in base64.
        /// </summary>
        protected override void Execute(Int32 handle)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Copy to instrument";
            dlg.Multiselect = true;
            dlg.InitialDirectory = fop.TEXTBOX1.Text;
            if (dlg.ShowDialog(fop) != DialogResult.OK) return;
            foreach (string file in dlg.FileNames)
                InstruLink.Write(handle, "mmemory:store " + fop.ADDRESS.GetPath() + "/" + Path.GetFileName(file) + "," + Convert.ToBase64String(File.ReadAllBytes(file)));
        }
    }
}
