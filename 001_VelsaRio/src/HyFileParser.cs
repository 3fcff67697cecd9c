using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Opens a binary HY file in a file view (an HYMonitor with handle 0). State and trace files
    /// start with the Int32 mode code and "CIDHY34"; the module of the mode (device.xml //hymodule)
    /// reads the file; a file no module can read is refused. A limit file starts with
    /// "CIDHY34\0\0LIM" and opens in the HY limit editor.
    /// </summary>
    public class HyFileParser : FileParser
    {
        public override void Execute(string path, Form owner, int language)
        {
            byte[] head = new byte[16];
            using (Stream s = File.OpenRead(path))
                s.Read(head, 0, head.Length);
            int code = -1;
            if (Encoding.ASCII.GetString(head, 0, 12) == "CIDHY34\0\0LIM")
            {
                HyMaskEditor mask = new HyMaskEditor(language, 0);
                mask.LoadFile(path);
                mask.MdiParent = owner;
                mask.Show();
                return;
            }
            else if (Encoding.ASCII.GetString(head, 4, 7) == "CIDHY34")
                code = BitConverter.ToInt32(head, 0);
            ModuleFactory factory = code < 0 ? null : HYMonitor.Factory(code);
            Module module = factory == null ? null : factory.GetModule();
            if (module == null || !module.ImportFile(path, 0))
            {
                MessageBox.Show(owner, "Error File Format!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            HYMonitor view = new HYMonitor(module, path, (short)language);
            view.MdiParent = owner;
            view.Show();
        }
    }
}
