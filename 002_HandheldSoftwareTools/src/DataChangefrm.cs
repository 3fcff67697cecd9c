using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Tools ▸ Data Conversion: reads a trace file in the instrument's older layout (ComFunction.
    /// GetPlot0; point count the Int16 at 265) and shows it as a new plot window, whose trace
    /// buffer is laid out in the newer layout, so that Save writes a .trc file that opens again.
    /// </summary>
    partial class DataChangefrm : Form
    {
        static DataChangefrm dcf = null;

        public static DataChangefrm Instance()
        {
            if (dcf == null)
                dcf = new DataChangefrm();
            return dcf;
        }

        private DataChangefrm()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "Trace File(*.trc)|*.trc|All Files(*.*)|*.*";
            if (f.ShowDialog() == DialogResult.OK)
                txtFile.Text = f.FileName;
        }

        /// <summary>
        /// The plot takes the old file's name without folder and extension, so that its first Save
        /// asks where to write the converted file.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] old = File.ReadAllBytes(txtFile.Text);
                _DataSource[] ds = new _DataSource[BitConverter.ToInt16(old, 265)];
                InfoStruct info = new InfoStruct();
                ComFunction.GetPlot0(old, ref ds, ref info);
                info.FileName = Path.GetFileNameWithoutExtension(txtFile.Text);
                byte[] buffer = NewLayout(ds, info);
                PlotDisplayingForm frm = new PlotDisplayingForm(ds, info);
                frm.MdiParent = Application.OpenForms.OfType<Mainform>().First();
                frm.GetDeviceFile = buffer;
                frm.Text = info.FileName;
                frm.Show();
                Mainform.FormCount++;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A trace buffer of the newer layout (GetPlot) for the plot: SetPlot writes the settings,
        /// markers, limits, texts and magnitudes; what it leaves is put in here: the point count,
        /// serial number, firmware, calibration and CW flags, and each point's real and imaginary
        /// part, from the reflection coefficient its magnitude gives and its phase (taken as
        /// degrees, as GetPlot gives it); ds gets them too. Without limit points, memory trace and
        /// calibration data the points start at byte 1443, 12 bytes each; SetPlot makes room for
        /// the multi-limit lines.
        /// </summary>
        static byte[] NewLayout(_DataSource[] ds, InfoStruct info)
        {
            const int data = 1443;
            byte[] buffer = new byte[data + 12 * ds.Length];
            int start = 139;
            ComFunction.SetParameter(ref buffer, Encoding.ASCII.GetBytes(info.SN), ref start, 16);
            start = 984;
            ComFunction.SetParameter(ref buffer, Encoding.ASCII.GetBytes(info.FirmwareVersion), ref start, 15);
            buffer[447] = (byte)(info.CALStarus ? 1 : 0);
            buffer[468] = (byte)(info.CW == "True" ? 1 : 0);
            BitConverter.GetBytes(ds.Length).CopyTo(buffer, 473);
            for (int i = 0; i < ds.Length; i++)
            {
                double m = ds[i].Magitude;
                double gamma = info.DisplayMode == "vswr" ? (m - 1) / (m + 1) : info.DisplayMode == "returnloss" ? Math.Pow(10, m / 20) : Math.Pow(10, m / 10);
                ds[i].real = (float)(gamma * Math.Cos(ds[i].Phase * Math.PI / 180));
                ds[i].image = (float)(gamma * Math.Sin(ds[i].Phase * Math.PI / 180));
                BitConverter.GetBytes(ds[i].real).CopyTo(buffer, data + 8 * i);
                BitConverter.GetBytes(ds[i].image).CopyTo(buffer, data + 8 * i + 4);
            }
            ComFunction.SetPlot(ref buffer, ds, info);
            return buffer;
        }
    }
}
