using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Spectrum emission mask module of the HY instruments.
    /// </summary>
    public partial class HY_SEMmodule
    {
        private HY_SEMPara hy_Sempara = new HY_SEMPara();

        protected override HY_Para SpectrumPara
        {
            get { return hy_Sempara; }
        }

        protected override string Title
        {
            get { return "Spectrum Emission Mask"; }
        }
        /// <summary>
        /// The bytes read last, where limit record 0 and 1 start and end, and where the state and
        /// the trace part end (SaveFiles writes from them).
        /// </summary>
        private byte[] data;
        private int[] limitsite = new int[3];
        private int stateend, traceend;

        public HY_SEMmodule()
        {
            hy_Sempara.Handle = 0;
            formats = new string[] { "STA", "TRC", "LIM" };
        }

        public HY_SEMmodule(int handle) : base(handle)
        {
            hy_Sempara.Handle = 1;
            formats = new string[] { "STA", "TRC", "LIM" };
            hy_Sempara.Modulenum = 21;
            CommFunctions.getinformation(hy_Sempara, handle);
        }

        /// <summary>
        /// Reads limit record n at site (the layout HY_ACPmodule.SaveLimit writes).
        /// </summary>
        private void LoadLimit(byte[] data, ref int site, int n)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(data));
            r.BaseStream.Position = limitsite[n] = site;
            hy_Sempara.ReadLimit(r, n);
            site = limitsite[n + 1] = (int)r.BaseStream.Position;
        }

        /// <summary>
        /// Reads the 461 points of a trace at site.
        /// </summary>
        private void LoadPoints(byte[] data, ref int site, int trace)
        {
            for (int i = 0; i < 461; i++, site += 4)
                tracedata[trace, i] = BitConverter.ToSingle(data, site);
        }

        private bool Load(byte[] bytes)
        {
            if (bytes.Length < 1600 || BitConverter.ToInt32(bytes, 0) != 21 || Encoding.ASCII.GetString(bytes, 4, 9) != "CIDHY34\0\0") return false;
            data = bytes;
            LoadTrace(bytes);
            sysinformation = SysInformationText(sysinfor, hy_Sempara);
            return true;
        }

        public override Parameters GetParameters(string str)
        {
            Load(InstruLink.Bytes(str));
            return hy_Sempara;
        }

        /// <summary>
        /// Connected: sends the file to the instrument. File view (handle 0): reads a SEM state or
        /// trace file; false for any other file.
        /// </summary>
        public override bool ImportFile(string path, short index)
        {
            if (handle != 0)
                return base.ImportFile(path, index);
            return Load(File.ReadAllBytes(path));
        }

        /// <summary>
        /// Writes the file kind the extension names from the bytes read last: .STA the state part
        /// and the 0x55 0xAA trailer, .TRC with the traces and results, .LIM limit 1.
        /// </summary>
        public override void SaveFiles(string path)
        {
            if (data == null) return;
            string ext = Path.GetExtension(path).ToUpperInvariant();
            MemoryStream ms = new MemoryStream();
            if (ext == ".LIM")
            {
                ms.Write(Encoding.ASCII.GetBytes("CIDHY34\0\0LIM"), 0, 12);
                ms.Position = 32;
                ms.Write(data, limitsite[0], limitsite[1] - limitsite[0]);
            }
            else if (ext == ".STA" || ext == ".TRC")
            {
                ms.Write(data, 0, ext == ".TRC" ? traceend : stateend);
                ms.Position = 13;
                ms.Write(Encoding.ASCII.GetBytes(ext.Substring(1)), 0, 3);
                ms.Position = ms.Length;
                if (ext == ".STA") ms.Write(new byte[] { 0x55, 0xAA }, 0, 2);
            }
            else return;
            File.WriteAllBytes(path, ms.ToArray());
        }

        public override void UpdateKeyPad(ControlPanel keypad)
        {
            HY_keypad k = (HY_keypad)keypad;
            foreach (Button b in new[] { k.btnhy3freq, k.btnhy3span, k.btnhy3amp, k.btnhy3bw, k.btnhy3swp, k.btnhy3display, k.btnhy3marker, k.btnhy3meas, k.btnhy3file, k.btnhy3QSave })
                b.Enabled = false;
            // A file view keeps the trace view and the peak search, which work on the file.
            k.btnhy3trace.Enabled = k.btnhy3peak.Enabled = true;
            k.btnhy3limit.Enabled = k.btnhy3MODE.Enabled = k.btnhy3sys.Enabled = k.btnPreset.Enabled = handle != 0;
        }

        public override void ShowControlPanel(int n, short language, string sn, Form owner)
        {
            if (n == 5)
                HY_SEM_Trace.Instance(hy_Sempara, language, sn).Show(owner);
            else
                base.ShowControlPanel(n, language, sn, owner);
        }
    }
}
