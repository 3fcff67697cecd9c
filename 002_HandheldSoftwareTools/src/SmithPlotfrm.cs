using System;
using System.Drawing;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// MDI child that shows a frequency plot's reflection coefficients on a Smith chart. Markers
    /// sit on trace points; the readout below gives each marker's frequency and impedance.
    /// </summary>
    partial class SmithPlotfrm : Form
    {
        /// <summary>
        /// Set by a plot window when an overlay drag leaves it.
        /// </summary>
        public static bool EnterFlag = false;
        /// <summary>
        /// Reference impedance of the chart's centre, in ohms.
        /// </summary>
        const double Z0 = 50;
        byte[] DeviceFile;
        private _DataSource[] ds;
        private InfoStruct infoStruct;
        /// <summary>
        /// Indexes 0-5 are the six markers; MarkerIndex holds the trace point each one is on.
        /// </summary>
        private bool[] MarkerOnOff = new bool[8];
        private int[] MarkerIndex = new int[6];
        /// <summary>
        /// The marker a mouse click moves: the one switched on last.
        /// </summary>
        private int ActiveMarker = 0;

        public SmithPlotfrm(_DataSource[] realData, InfoStruct info)
        {
            ds = realData;
            infoStruct = info;
            bool[] on = { info.Marker1Status, info.Marker2Status, info.Marker3Status, info.Marker4Status, info.Marker5Status, info.Marker6Status };
            float[] x = { info.Marker1Value, info.Marker2Value, info.Marker3Value, info.Marker4Value, info.Marker5Value, info.Marker6Value };
            for (int i = 0; i < 6; i++)
            {
                MarkerOnOff[i] = on[i];
                MarkerIndex[i] = (int)Math.Round(Math.Min(1, Math.Max(0, x[i])) * (ds.Length - 1));
            }
            InitializeComponent();
        }

        public byte[] GetDeviceFile
        {
            set { DeviceFile = value; }
        }

        /// <summary>
        /// Impedance Z = Z0·(1+G)/(1-G) of a point's reflection G, as "R + jX". G = 0.2 + j0.4 gives
        /// 50·(1.2+j0.4)/(0.8-j0.4) = 50 + j50.
        /// </summary>
        public static string Impedance(_DataSource d)
        {
            double a = 1 - d.real, b = -d.image, n = a * a + b * b;
            double r = Z0 * ((1 + d.real) * a + d.image * b) / n;
            double x = Z0 * (d.image * a - (1 + d.real) * b) / n;
            return Math.Round(r, 2) + (x < 0 ? " - j" : " + j") + Math.Round(Math.Abs(x), 2) + " Ohm";
        }

        private void SmithPlotfrm_Load(object sender, EventArgs e)
        {
            MessageEvent.DrawMarkerEvent.Instance().OnDrawMarkers += new MessageEvent.DrawMarkerEvent.DrawMarkerHandler(OnDrawMarkers);
            MessageEvent.SavePlotClosingEvent.Instance().OnSavePlotClosing += new MessageEvent.SavePlotClosingEvent.SavePlotClosingHandler(OnSavePlotClosing);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            MessageEvent.DrawMarkerEvent.Instance().OnDrawMarkers -= new MessageEvent.DrawMarkerEvent.DrawMarkerHandler(OnDrawMarkers);
            MessageEvent.SavePlotClosingEvent.Instance().OnSavePlotClosing -= new MessageEvent.SavePlotClosingEvent.SavePlotClosingHandler(OnSavePlotClosing);
            MessageEvent.UpdateEvent.Instance().SendMessage();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Type 4 tells the main window that this is a Smith chart, so it offers no conversion.
        /// </summary>
        private void SmithPlotfrm_Activated(object sender, EventArgs e)
        {
            MessageEvent.UIcontrollerEvent.Instance().SendMessage(4, MarkerOnOff);
        }

        /// <summary>
        /// Trace ▸ Marker n switches marker n; the limit numbers (6, 7) have no meaning here.
        /// </summary>
        private void OnDrawMarkers(object o, MessageEventArgs.DrawMarkerArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild) && e.MarkInf >= 0 && e.MarkInf < 6)
            {
                MarkerOnOff[e.MarkInf] = !MarkerOnOff[e.MarkInf];
                if (MarkerOnOff[e.MarkInf])
                    ActiveMarker = e.MarkInf;
                PlotDrawing();
            }
        }

        private void OnSavePlotClosing(object o, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Chart centre and radius in the picture box.
        /// </summary>
        private void Chart(out float cx, out float cy, out float r)
        {
            cx = pictureBox1.Width / 2f;
            cy = pictureBox1.Height / 2f;
            r = Math.Max(10, Math.Min(cx, cy) - 20);
        }

        /// <summary>
        /// A click puts the active marker on the trace point nearest to it.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            float cx, cy, r;
            Chart(out cx, out cy, out r);
            int best = 0;
            double bestDistance = double.MaxValue;
            for (int i = 0; i < ds.Length; i++)
            {
                double dx = cx + ds[i].real * r - e.X, dy = cy - ds[i].image * r - e.Y;
                if (dx * dx + dy * dy < bestDistance)
                {
                    bestDistance = dx * dx + dy * dy;
                    best = i;
                }
            }
            MarkerIndex[ActiveMarker] = best;
            MarkerOnOff[ActiveMarker] = true;
            PlotDrawing();
        }

        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            PlotDrawing();
        }

        /// <summary>
        /// Draws the grid (circles of constant resistance and arcs of constant reactance, both
        /// normalised to Z0), the trace and the markers, and fills the marker readout.
        /// </summary>
        private void PlotDrawing()
        {
            if (pictureBox1.Width < 40 || pictureBox1.Height < 40)
                return;
            float cx, cy, r;
            Chart(out cx, out cy, out r);
            Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(Color.White);
                g.DrawString(infoStruct.zMtitle, Font, Brushes.Black, 4, 4);
                using (System.Drawing.Drawing2D.GraphicsPath clip = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    clip.AddEllipse(cx - r, cy - r, 2 * r, 2 * r);
                    g.SetClip(clip);
                }
                foreach (float k in new float[] { 0.2f, 0.5f, 1, 2, 5 })
                {
                    // Resistance circle: centre k/(k+1), radius 1/(k+1). Reactance arcs: centre
                    // (1, ±1/k), radius 1/k.
                    float rr = r / (k + 1);
                    g.DrawEllipse(Pens.LightGray, cx + r * k / (k + 1) - rr, cy - rr, 2 * rr, 2 * rr);
                    float xr = r / k;
                    g.DrawEllipse(Pens.LightGray, cx + r - xr, cy - r / k - xr, 2 * xr, 2 * xr);
                    g.DrawEllipse(Pens.LightGray, cx + r - xr, cy + r / k - xr, 2 * xr, 2 * xr);
                }
                g.DrawLine(Pens.LightGray, cx - r, cy, cx + r, cy);
                g.ResetClip();
                g.DrawEllipse(Pens.Black, cx - r, cy - r, 2 * r, 2 * r);

                PointF[] p = new PointF[ds.Length];
                for (int i = 0; i < ds.Length; i++)
                    p[i] = new PointF(cx + ds[i].real * r, cy - ds[i].image * r);
                if (p.Length > 1)
                    g.DrawLines(Pens.Blue, p);

                string readout = "";
                for (int i = 0; i < 6; i++)
                {
                    if (!MarkerOnOff[i])
                        continue;
                    PointF m = p[MarkerIndex[i]];
                    g.FillPolygon(Brushes.Red, new PointF[] { m, new PointF(m.X - 5, m.Y - 9), new PointF(m.X + 5, m.Y - 9) });
                    g.DrawString((i + 1).ToString(), Font, Brushes.Red, m.X - 4, m.Y - 22);
                    readout += "M" + (i + 1) + "  " + Math.Round(ds[MarkerIndex[i]].Frequency, 3) + " MHz  Z = " + Impedance(ds[MarkerIndex[i]]) + "\r\n";
                }
                lblReadout.Text = readout;
            }
            if (pictureBox1.Image != null)
                pictureBox1.Image.Dispose();
            pictureBox1.Image = bmp;
        }
    }
}
