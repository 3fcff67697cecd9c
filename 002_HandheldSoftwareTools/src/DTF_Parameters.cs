using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Trace ▸ Distance to Fault: asks for the cable, the distance span, the unit and the window,
    /// transforms the frequency plot's complex reflection into the distance domain and opens the
    /// result as a DTF plot window. One instance is kept and shown again for each conversion.
    /// </summary>
    partial class DTF_Parameters : Form
    {
        static DTF_Parameters dtfp = null;
        const double LightSpeed = 299792458.0;
        static readonly string[] WindowNames = { "Rectangular Window", "Hamming Window", "3-Sample-Blackman Window", "4-Sample-Blackman Window" };
        static readonly string[] Modes = { "returnloss", "vswr", "rho", "cableloss" };
        static readonly string[] Titles = { "DTF-RL", "DTF-SWR", "DTF-Rho", "DTF-CL" };

        private _DataSource[] realData;
        private InfoStruct info;
        private Mainform mfrm;
        private int displayType;
        private byte[] deviceFile;
        private List<TransPara> cables = new List<TransPara>();

        public DTF_Parameters()
        {
            InitializeComponent();
            cboWindow.Items.AddRange(WindowNames);
            cboWindow.SelectedIndex = 0;
            cboCable.Items.Add("Custom");
            cboCable.SelectedIndex = 0;
        }

        public static DTF_Parameters Instance(_DataSource[] realData, InfoStruct info, ref Mainform mfrm, int displayType, byte[] deviceFile)
        {
            if (dtfp == null || dtfp.IsDisposed)
                dtfp = new DTF_Parameters();
            dtfp.realData = realData;
            dtfp.info = info;
            dtfp.mfrm = mfrm;
            dtfp.displayType = displayType;
            dtfp.deviceFile = deviceFile;
            // The plot's own cable is the starting point; the stop distance is half the longest one
            // the frequency step resolves, which keeps the start's echo out of the trace.
            dtfp.rbFeet.Checked = info.zUnit;
            dtfp.rbMetre.Checked = !info.zUnit;
            dtfp.txtVelocity.Text = (info.Velocity > 0 ? info.Velocity : 0.66f).ToString();
            dtfp.txtLoss.Text = info.InsertLoss.ToString();
            dtfp.txtStart.Text = "0";
            dtfp.txtStop.Text = Math.Round(dtfp.MaxDistance(info.Velocity > 0 ? info.Velocity : 0.66) / 2, 2).ToString();
            return dtfp;
        }

        /// <summary>
        /// The unaliased range (n-1)·v·c / (2·span), in the chosen unit.
        /// </summary>
        private double MaxDistance(double velocity)
        {
            double span = (realData[realData.Length - 1].Frequency - realData[0].Frequency) * 1e6;
            return (realData.Length - 1) * velocity * LightSpeed / (2 * span) / (rbFeet.Checked ? 0.3048 : 1);
        }

        /// <summary>
        /// Window weights for n points: 0 rectangular, 1 Hamming, 2 three-term and 3 four-term
        /// Blackman(-Harris). For n = 5 Hamming gives 0.08, 0.54, 1, 0.54, 0.08.
        /// </summary>
        public static double[] Window(int n, int type)
        {
            double[] w = new double[n];
            for (int i = 0; i < n; i++)
            {
                double a = n > 1 ? 2 * Math.PI * i / (n - 1) : 0;
                if (type == 1)
                    w[i] = 0.54 - 0.46 * Math.Cos(a);
                else if (type == 2)
                    w[i] = 0.42 - 0.5 * Math.Cos(a) + 0.08 * Math.Cos(2 * a);
                else if (type == 3)
                    w[i] = 0.35875 - 0.48829 * Math.Cos(a) + 0.14128 * Math.Cos(2 * a) - 0.01168 * Math.Cos(3 * a);
                else
                    w[i] = 1;
            }
            return w;
        }

        /// <summary>
        /// Inverse transform of the complex reflection G(f) (f in MHz) to as many distances from
        /// start to stop: r(d) = |Σ w·G·exp(j·4πfd/(v·c))| / Σ w, raised by the round-trip cable
        /// loss (loss per unit length · 2d dB). A single reflection G at distance D then reads |G|
        /// at d = D. real/image keep the complex response, Magitude its size (rho).
        /// </summary>
        public static _DataSource[] Transform(_DataSource[] data, double velocity, double loss, double start, double stop, int window, bool feet)
        {
            int n = data.Length;
            double[] w = Window(n, window);
            double sum = 0;
            foreach (double x in w)
                sum += x;
            double k = 4 * Math.PI * 1e6 / (velocity * LightSpeed / (feet ? 0.3048 : 1));
            _DataSource[] r = new _DataSource[n];
            for (int j = 0; j < n; j++)
            {
                double d = n > 1 ? start + (stop - start) * j / (n - 1) : start;
                double re = 0, im = 0;
                for (int i = 0; i < n; i++)
                {
                    double c = Math.Cos(k * data[i].Frequency * d), s = Math.Sin(k * data[i].Frequency * d);
                    re += w[i] * (data[i].real * c - data[i].image * s);
                    im += w[i] * (data[i].real * s + data[i].image * c);
                }
                double gain = Math.Pow(10, loss * 2 * d / 20) / sum;
                r[j].Frequency = (float)d;
                r[j].real = (float)(re * gain);
                r[j].image = (float)(im * gain);
                r[j].Magitude = (float)(Math.Sqrt(re * re + im * im) * gain);
            }
            return r;
        }

        /// <summary>
        /// Reads the cables of a cable list (.lst, as the cable editor writes it) into the choice.
        /// </summary>
        private void btnCableList_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "Cable files(*.lst)|*.lst";
            if (f.ShowDialog() != DialogResult.OK)
                return;
            cables.Clear();
            cboCable.Items.Clear();
            cboCable.Items.Add("Custom");
            string[] row = null;
            foreach (string line in File.ReadAllLines(f.FileName, System.Text.Encoding.Default))
            {
                if (line.StartsWith("[") && line.EndsWith("]") && line != "[Cable File]")
                {
                    row = new string[] { line.Substring(1, line.Length - 2), "", "", "", "" };
                    cables.Add(new TransPara(row));
                    cboCable.Items.Add(row[0]);
                }
                else if (row != null && line.Contains("="))
                {
                    int i = Array.IndexOf(new[] { "PropagationVelocity", "InsertionLoss", "Frequency", "Description" }, line.Substring(0, line.IndexOf('=')));
                    if (i >= 0)
                        row[i + 1] = line.Substring(line.IndexOf('=') + 1);
                    cables[cables.Count - 1] = new TransPara(row);
                }
            }
            cboCable.SelectedIndex = 0;
        }

        private void cboCable_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool custom = cboCable.SelectedIndex <= 0;
            txtVelocity.ReadOnly = txtLoss.ReadOnly = !custom;
            if (!custom)
            {
                txtVelocity.Text = cables[cboCable.SelectedIndex - 1].PV;
                txtLoss.Text = cables[cboCable.SelectedIndex - 1].IL;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double velocity, loss, start, stop;
            bool feet = rbFeet.Checked;
            if (!double.TryParse(txtVelocity.Text, out velocity) || !double.TryParse(txtLoss.Text, out loss)
                || !double.TryParse(txtStart.Text, out start) || !double.TryParse(txtStop.Text, out stop)
                || velocity <= 0 || velocity > 1 || start < 0 || stop <= start)
            {
                MessageBox.Show("Invalid DTF parameters!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (stop > MaxDistance(velocity) * 1.0001)
            {
                MessageBox.Show("Stop distance exceeds the maximum of " + Math.Round(MaxDistance(velocity), 2) + (feet ? " ft!" : " m!"), "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _DataSource[] dtf = Transform(realData, velocity, loss, start, stop, cboWindow.SelectedIndex, feet);
            // The distance response is shown in the plot's own mode, from rho as GetRealData does.
            float min = float.MaxValue, max = float.MinValue;
            for (int i = 0; i < dtf.Length; i++)
            {
                double rho = dtf[i].Magitude;
                if (displayType == 0)
                    dtf[i].Magitude = (float)(20 * Math.Log10(Math.Max(rho, 0.001)));
                else if (displayType == 1)
                    dtf[i].Magitude = (float)Math.Min((1 + rho) / (1 - rho), 65.53);
                else if (displayType == 3)
                    dtf[i].Magitude = (float)(10 * Math.Log10(Math.Max(rho, 0.000001)));
                min = Math.Min(min, dtf[i].Magitude);
                max = Math.Max(max, dtf[i].Magitude);
            }

            InfoStruct di = info;
            di.TestDomain = "Distance";
            di.DisplayMode = Modes[displayType];
            di.TraceType = di.DisplayMode;
            di.TestPattern = "Distance-to-fault";
            di.zMtitle = Titles[displayType];
            di.Windows = WindowNames[cboWindow.SelectedIndex];
            di.CableName = cboCable.SelectedIndex > 0 ? cboCable.Text : info.CableName;
            di.Velocity = (float)velocity;
            di.InsertLoss = (float)loss;
            di.zUnit = feet;
            // A distance plot keeps its frequencies in DistanceRange and its distances in
            // FrequencyRange, as GetPlot leaves them for a distance file.
            di.DistanceRangeD1 = realData[0].Frequency;
            di.DistanceRangeD2 = realData[realData.Length - 1].Frequency;
            di.FrequencyRangeF1 = (float)start;
            di.FrequencyRangeF2 = (float)stop;
            di.zMagitudeRange1 = min;
            di.zMagitudeRange2 = max;
            di.Resolution = dtf.Length;
            // Limits set in MHz have no place on a distance axis.
            di.LimitStatus = 0;
            di.SigLimitStatus = di.SigLimitStatus1 = false;
            di.MultLimit1Status = di.MultLimit2Status = di.MultLimit3Status = di.MultLimit4Status = di.MultLimit5Status = false;
            di.MultLimit6Status = di.MultLimit7Status = di.MultLimit8Status = di.MultLimit9Status = di.MultLimit10Status = false;
            di.FileName = "DTF_Chart" + Mainform.UnsaveGp;
            di.DBName = "";

            PlotDisplayingForm plot = new PlotDisplayingForm(dtf, di);
            plot.cDisplayType = displayType + 5;
            plot.Wtype = cboWindow.SelectedIndex + 1;
            plot.DOTFMAT = displayType < 3 ? displayType : 0;
            plot.GetDeviceFile = deviceFile;
            plot.MdiParent = mfrm;
            plot.Text = di.FileName;
            Hide();
            plot.Show();
            Mainform.UnsaveGp++;
            Mainform.FormCount++;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// The one instance is hidden, not closed, so Instance can show it again.
        /// </summary>
        private void DTF_Parameters_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
