using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Renders a plot window: titles, grid and axis labels, up to four traces, markers with their
    /// readout table, limit lines and the information block. It draws into a bitmap the size of
    /// the picture box, or for printing into a rectangle of a given Graphics.
    /// The layout is fixed for a target of W×H, because PlotDisplayingForm's mouse code hit-tests
    /// against it: the plot area spans x = W/12 .. W/12 + 7W/8 and y = H/6 .. 2H/3, an X fraction
    /// f (0 = mb.first, 1 = mb.last) lies at x = W/12 + f·7W/8, and a Y fraction g (0 = mb.min,
    /// 1 = mb.max) at y = 2H/3 − g·H/2. W/12 and 2H/3 are integer divisions, as in the mouse code.
    /// </summary>
    class ChartDrawing
    {
        /// <summary>
        /// Colours of the base trace and of the three overlays, in ColorIndex order.
        /// </summary>
        private static readonly Color[] TraceColors = { Color.Blue, Color.FromArgb(0, 150, 0), Color.Magenta, Color.DarkOrange };
        /// <summary>
        /// Axis names and short readout headers, indexed by display type (4, Smith, is not drawn
        /// here).
        /// </summary>
        private static readonly string[] YNames = { "Return Loss (dB)", "VSWR", "Rho", "Cable Loss (dB)", "", "Return Loss (dB)", "VSWR", "Rho", "Cable Loss (dB)" };
        private static readonly string[] YHeaders = { "dB", "VSWR", "Rho", "dB", "", "dB", "VSWR", "Rho", "dB" };
        /// <summary>
        /// DTF window names by WinType, spelled as the trace files store them. 0 and 5 show none.
        /// </summary>
        private static readonly string[] WindowNames = { "", "Rectangular Window", "Hamming Window", "3-Sample-Blackman Window", "4-Sample-Blackman Window", "" };

        private Bitmap bmp;            // target in picture box mode
        private Graphics printG;       // target in print mode, owned by the caller
        private int ox, oy, W, H;      // target rectangle
        private float fs;              // base font size in world units
        private int currentLimit = -1;

        /// <summary>
        /// Draws into bmp, which the caller sizes to pb and shows in pb itself. The bitmap is
        /// cleared to white here, so DrawPlotName may run before DrawOverLayPlots.
        /// </summary>
        public ChartDrawing(PictureBox pb, ref Bitmap bmp)
        {
            this.bmp = bmp;
            SetTarget(0, 0, pb.Width, pb.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
            }
        }

        /// <summary>
        /// Takes only the size of pb, for MarkerLineDrawing onto a cached drag image.
        /// </summary>
        public ChartDrawing(PictureBox pb)
        {
            SetTarget(0, 0, pb.Width, pb.Height);
        }

        /// <summary>
        /// Prints into g at the rectangle loc. differ is the print layout (1-7); it needs no case
        /// of its own, since the fonts follow the rectangle size, which the layout sets.
        /// </summary>
        public ChartDrawing(ref Graphics g, TraceLocation loc, int differ)
        {
            printG = g;
            SetTarget(loc.left, loc.top, loc.width, loc.height);
            g.FillRectangle(Brushes.White, ox, oy, W, H);
        }

        /// <summary>
        /// The single limit line (0 or 1) being dragged; MarkerLineDrawing draws it thicker.
        /// </summary>
        public int CurrentLimit
        {
            set { currentLimit = value; }
        }

        /// <summary>
        /// Draws a single trace with everything around it.
        /// </summary>
        /// <param name="markerOnOff">0-5 the markers, 6-7 the two single limit lines</param>
        /// <param name="x">marker positions as X fractions</param>
        /// <param name="y">single limit positions as Y fractions</param>
        /// <param name="dotFormat">DTF sub-mode (0 RL, 1 VSWR, 2 Rho); displayType already
        /// reflects it, so the drawing follows displayType</param>
        public void DrawGeneralPlots(_DataSource[] ds, int displayType, bool[] markerOnOff, float[] x, float[] y, MBound mb, MultiLimit[] mlimit, DeltaMarkerInfro[] dmi, string[] plotInformations, int winType, int dotFormat)
        {
            DrawChart(new _DataSource[][] { ds }, displayType, markerOnOff, x, y, mb, mlimit, dmi, plotInformations, winType);
        }

        /// <summary>
        /// Draws the legend of overlaid traces above the plot, each name in its trace colour.
        /// </summary>
        /// <param name="colorIndex">number of traces shown, 1-4</param>
        public void DrawPlotName(string[] names, int colorIndex)
        {
            Graphics g = Open();
            try
            {
                using (Font font = MakeFont(1f, FontStyle.Regular))
                {
                    int n = Math.Min(Math.Min(colorIndex, 4), names.Length);
                    float slot = PlotW * 0.75f / 4;
                    float rowY = Top - RowH - 2;
                    for (int i = 0; i < n; i++)
                    {
                        float sx = Left + PlotW * 0.25f + i * slot;
                        using (Pen pen = new Pen(TraceColors[i], 2))
                        using (Brush brush = new SolidBrush(TraceColors[i]))
                        {
                            g.DrawLine(pen, sx, rowY + RowH / 2, sx + fs * 1.5f, rowY + RowH / 2);
                            RectangleF r = new RectangleF(sx + fs * 2, rowY, slot - fs * 2.5f, RowH);
                            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                            sf.Trimming = StringTrimming.EllipsisCharacter;
                            g.DrawString(names[i], font, brush, r, sf);
                        }
                    }
                }
            }
            finally
            {
                Close(g);
            }
        }

        /// <summary>
        /// Like DrawGeneralPlots with the base trace ds and colorIndex - 1 overlays; only the first
        /// colorIndex arrays are read.
        /// </summary>
        public void DrawOverLayPlots(_DataSource[] ds, _DataSource[] ds1, _DataSource[] ds2, _DataSource[] ds3, int displayType, bool[] markerOnOff, float[] x, float[] y, MBound mb, MultiLimit[] mlimit, int colorIndex, DeltaMarkerInfro[] dmi, string[] plotInformations, int winType)
        {
            _DataSource[][] all = { ds, ds1, ds2, ds3 };
            _DataSource[][] traces = new _DataSource[Math.Max(1, Math.Min(colorIndex, 4))][];
            Array.Copy(all, traces, traces.Length);
            DrawChart(traces, displayType, markerOnOff, x, y, mb, mlimit, dmi, plotInformations, winType);
        }

        /// <summary>
        /// Draws the markers, the single limit lines and the marker readout onto bmp, a copy of
        /// the image drawn with those items hidden, while the user drags one of them. The readout
        /// area is cleared first, since the cached image may already hold a readout.
        /// </summary>
        public void MarkerLineDrawing(ref Bitmap bmp, bool[] markerOnOff, float[] x, float[] y, MBound mb, _DataSource[] ds, DeltaMarkerInfro[] dmi, int displayType, string[] plotInformations)
        {
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = MakeFont(1f, FontStyle.Regular))
            {
                g.FillRectangle(Brushes.White, TableLeft - 2, InfoTop, ox + W - TableLeft + 2, oy + H - InfoTop);
                DrawMarkersAndLimits(g, font, new _DataSource[][] { ds }, markerOnOff, x, y, mb, dmi, displayType, plotInformations);
            }
        }

        #region layout
        private void SetTarget(int left, int top, int width, int height)
        {
            ox = left;
            oy = top;
            W = width;
            H = height;
            fs = Math.Max(5f, Math.Min(H / 42f, W / 70f));
        }

        private float Left { get { return ox + W / 12; } }
        private float Bottom { get { return oy + H * 2 / 3; } }
        private float PlotW { get { return W * 7 / 8f; } }
        private float PlotH { get { return H / 2f; } }
        private float Top { get { return Bottom - PlotH; } }
        private float Right { get { return Left + PlotW; } }
        private float RowH { get { return fs * 1.25f; } }
        /// <summary>
        /// Below the plot: a row of X tick labels and a row for the X axis name, then the
        /// information block, whose right part is the marker readout.
        /// </summary>
        private float InfoTop { get { return Bottom + 3 + RowH * 2.2f; } }
        private float TableLeft { get { return Left + PlotW * 0.55f; } }

        private float MapX(float v, MBound mb)
        {
            return Left + (v - mb.first) / Span(mb.first, mb.last) * PlotW;
        }

        private float MapY(float v, MBound mb)
        {
            return Bottom - (v - mb.min) / Span(mb.min, mb.max) * PlotH;
        }

        private static float Span(float a, float b)
        {
            return b == a ? 1 : b - a;
        }
        #endregion

        #region drawing
        /// <summary>
        /// Returns the Graphics to draw on: the caller's in print mode, else a new one on bmp.
        /// </summary>
        private Graphics Open()
        {
            return printG ?? Graphics.FromImage(bmp);
        }

        private void Close(Graphics g)
        {
            if (g != printG)
                g.Dispose();
        }

        /// <summary>
        /// Fonts are in world units, so the same sizes work on a bitmap (pixels) and a printer page.
        /// </summary>
        private Font MakeFont(float scale, FontStyle style)
        {
            return new Font(FontFamily.GenericSansSerif, fs * scale, style, GraphicsUnit.World);
        }

        private void DrawChart(_DataSource[][] traces, int displayType, bool[] markerOnOff, float[] x, float[] y, MBound mb, MultiLimit[] mlimit, DeltaMarkerInfro[] dmi, string[] info, int winType)
        {
            Graphics g = Open();
            GraphicsState state = g.Save();
            try
            {
                g.SetClip(new Rectangle(ox, oy, W, H));
                using (Font font = MakeFont(1f, FontStyle.Regular))
                {
                    DrawTitles(g, info);
                    DrawGrid(g, font, displayType, mb, info);
                    DrawInformation(g, font, displayType, info, winType);

                    // Only the curves are smoothed; grid, marker and limit lines stay crisp.
                    GraphicsState inner = g.Save();
                    g.SetClip(new RectangleF(Left, Top, PlotW, PlotH));
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    using (Pen pen = new Pen(Color.Red, 2))
                    {
                        for (int i = 0; i < mlimit.Length; i++)
                        {
                            if (mlimit[i].OnFlag)
                                g.DrawLine(pen, MapX(mlimit[i].sX, mb), MapY(mlimit[i].sY, mb), MapX(mlimit[i].eX, mb), MapY(mlimit[i].eY, mb));
                        }
                    }
                    for (int t = traces.Length - 1; t >= 0; t--)
                        DrawTrace(g, traces[t], mb, TraceColors[t]);
                    g.Restore(inner);

                    DrawMarkersAndLimits(g, font, traces, markerOnOff, x, y, mb, dmi, displayType, info);
                }
            }
            finally
            {
                g.Restore(state);
                Close(g);
            }
        }

        /// <summary>
        /// Main title (plotInformations[9]) and subtitle ([14]), centred in the top band.
        /// </summary>
        private void DrawTitles(Graphics g, string[] info)
        {
            StringFormat center = new StringFormat();
            center.Alignment = StringAlignment.Center;
            using (Font title = MakeFont(1.3f, FontStyle.Bold))
            using (Font sub = MakeFont(1f, FontStyle.Regular))
            {
                float ty = oy + 2;
                if (!string.IsNullOrEmpty(info[9]))
                    g.DrawString(info[9], title, Brushes.Black, ox + W / 2f, ty, center);
                if (!string.IsNullOrEmpty(info[14]))
                    g.DrawString(info[14], sub, Brushes.Black, ox + W / 2f, ty + RowH * 1.3f, center);
            }
        }

        /// <summary>
        /// Frame, 10×10 grid, tick labels of both axes and the axis names.
        /// </summary>
        private void DrawGrid(Graphics g, Font font, int displayType, MBound mb, string[] info)
        {
            using (Pen grid = new Pen(Color.LightGray, 1))
            {
                for (int k = 1; k < 10; k++)
                {
                    float gx = Left + k * PlotW / 10;
                    float gy = Bottom - k * PlotH / 10;
                    g.DrawLine(grid, gx, Top, gx, Bottom);
                    g.DrawLine(grid, Left, gy, Right, gy);
                }
            }
            g.DrawRectangle(Pens.Black, Left, Top, PlotW, PlotH);

            float xStep = (mb.last - mb.first) / 10;
            float yStep = (mb.max - mb.min) / 10;
            // Every second X label is left out when the labels would touch.
            float widest = Math.Max(g.MeasureString(Tick(mb.first, xStep), font).Width, g.MeasureString(Tick(mb.last, xStep), font).Width);
            int every = widest > PlotW / 10 * 0.9f ? 2 : 1;
            StringFormat center = new StringFormat();
            center.Alignment = StringAlignment.Center;
            StringFormat right = new StringFormat();
            right.Alignment = StringAlignment.Far;
            right.LineAlignment = StringAlignment.Center;
            for (int k = 0; k <= 10; k++)
            {
                if (k % every == 0)
                    g.DrawString(Tick(mb.first + k * xStep, xStep), font, Brushes.Black, Left + k * PlotW / 10, Bottom + 3, center);
                g.DrawString(Tick(mb.min + k * yStep, yStep), font, Brushes.Black, Left - 3, Bottom - k * PlotH / 10, right);
            }

            string xName = displayType > 4 ? "Distance (" + info[10].Trim() + ")" : "Frequency (MHz)";
            g.DrawString(xName, font, Brushes.Black, Left + PlotW / 2, Bottom + 3 + RowH, center);
            if (displayType >= 0 && displayType < YNames.Length)
                g.DrawString(YNames[displayType], font, Brushes.Black, ox + 2, Top - RowH - 2);
        }

        /// <summary>
        /// Tick label with as many decimals as the step needs.
        /// </summary>
        private static string Tick(float v, float step)
        {
            int decimals = 0;
            if (step != 0)
                decimals = Math.Min(4, Math.Max(0, 1 - (int)Math.Floor(Math.Log10(Math.Abs(step)))));
            if (Math.Abs(v) < Math.Abs(step) * 1e-4f)
                v = 0;   // no "-0" from rounding
            return v.ToString("0." + new string('#', decimals));
        }

        /// <summary>
        /// The information block below the plot, in two columns left of the marker readout.
        /// </summary>
        private void DrawInformation(Graphics g, Font font, int displayType, string[] info, int winType)
        {
            bool dtf = displayType > 4;
            string xUnit = dtf ? info[10] : " MHz";
            string[] left =
            {
                "Date: " + info[0] + " " + info[1],
                "Points: " + info[2],
                "CAL: " + info[3],
                "CW: " + info[11],
                "Firmware: " + info[4],
                "SN: " + info[5],
                dtf && winType >= 0 && winType < WindowNames.Length ? WindowNames[winType] : ""
            };
            string[] middle =
            {
                "Start: " + Number(info[12]) + xUnit,
                "Stop: " + Number(info[13]) + xUnit,
                dtf ? "Velocity: " + Number(info[6]) : "",
                dtf ? "Ins. Loss: " + Number(info[7]) + " dB/" + info[10].Trim() : "",
                displayType == 3 || displayType == 8 ? "Avg Cable Loss: " + Number(info[8]) + " dB" : ""
            };
            DrawColumn(g, font, left, Left);
            DrawColumn(g, font, middle, Left + PlotW * 0.27f);
        }

        private void DrawColumn(Graphics g, Font font, string[] lines, float cx)
        {
            float cy = InfoTop;
            foreach (string s in lines)
            {
                if (s.Length == 0)
                    continue;
                g.DrawString(s, font, Brushes.Black, cx, cy);
                cy += RowH;
            }
        }

        /// <summary>
        /// Shortens a numeric text to three decimals; other texts are returned as they are.
        /// </summary>
        private static string Number(string s)
        {
            float v;
            if (float.TryParse(s, out v))
                return Math.Round(v, 3).ToString();
            return s;
        }

        private void DrawTrace(Graphics g, _DataSource[] d, MBound mb, Color color)
        {
            if (d == null || d.Length < 2)
                return;
            PointF[] pts = new PointF[d.Length];
            for (int i = 0; i < d.Length; i++)
                pts[i] = new PointF(MapX(d[i].Frequency, mb), MapY(d[i].Magitude, mb));
            using (Pen pen = new Pen(color, 1.5f))
            {
                g.DrawLines(pen, pts);
            }
        }

        /// <summary>
        /// Marker lines with their labels, the single limit lines with their values, and the
        /// marker readout table. Items whose fraction lies outside 0..1 (zoomed) are not drawn as
        /// lines, but markers still appear in the readout.
        /// </summary>
        private void DrawMarkersAndLimits(Graphics g, Font font, _DataSource[][] traces, bool[] on, float[] x, float[] y, MBound mb, DeltaMarkerInfro[] dmi, int displayType, string[] info)
        {
            for (int i = 0; i < 6; i++)
            {
                if (!on[i] || x[i] < 0 || x[i] > 1)
                    continue;
                float mx = Left + x[i] * PlotW;
                g.DrawLine(Pens.Black, mx, Top, mx, Bottom);
                DrawLabel(g, "M" + (i + 1), font, Brushes.Black, mx + 2, Top + 2 + (i % 3) * RowH);
            }
            for (int i = 0; i < 2; i++)
            {
                if (!on[6 + i] || y[i] < 0 || y[i] > 1)
                    continue;
                float ly = Bottom - y[i] * PlotH;
                using (Pen pen = new Pen(Color.Red, i == currentLimit ? 2 : 1))
                {
                    g.DrawLine(pen, Left, ly, Right, ly);
                }
                float value = mb.min + y[i] * (mb.max - mb.min);
                string text = "L" + (i + 1) + ": " + value.ToString(YFormat(displayType)) + YUnit(displayType);
                DrawLabel(g, text, font, Brushes.Red, Right - 2 - g.MeasureString(text, font).Width, ly - RowH);
            }
            DrawReadout(g, font, traces, on, x, mb, dmi, displayType, info);
        }

        /// <summary>
        /// Text on a white box, so drawing it again over itself (MarkerLineDrawing on a cached
        /// image) gives the same pixels.
        /// </summary>
        private static void DrawLabel(Graphics g, string text, Font font, Brush brush, float lx, float ly)
        {
            SizeF size = g.MeasureString(text, font);
            g.FillRectangle(Brushes.White, lx, ly, size.Width, size.Height);
            g.DrawString(text, font, brush, lx, ly);
        }

        /// <summary>
        /// Table of the markers that are on: X and Y of the trace point nearest to each marker,
        /// one Y column per trace. A delta marker, the BackIndex marker of a flagged
        /// DeltaMarkerInfro whose FrontIndex marker is also on, shows "ΔMb-Mf" and the
        /// differences to that reference marker instead.
        /// </summary>
        private void DrawReadout(Graphics g, Font font, _DataSource[][] traces, bool[] on, float[] x, MBound mb, DeltaMarkerInfro[] dmi, int displayType, string[] info)
        {
            int[] reference = { -1, -1, -1, -1, -1, -1 };
            for (int k = 0; k < dmi.Length; k++)
            {
                int f = dmi[k].FrontIndex, b = dmi[k].BackIndex;
                if (dmi[k].flag && f >= 0 && f < 6 && b >= 0 && b < 6 && f != b && on[f] && on[b])
                    reference[b] = f;
            }
            bool any = false;
            for (int i = 0; i < 6; i++)
                any |= on[i];
            if (!any)
                return;

            float cLabel = TableLeft, cX = cLabel + fs * 5, cY = cX + fs * 6, wY = fs * 4.5f;
            float cy = InfoTop;
            string yFormat = YFormat(displayType);
            string yHeader = displayType >= 0 && displayType < YHeaders.Length ? YHeaders[displayType] : "";
            g.DrawString("Marker", font, Brushes.Black, cLabel, cy);
            g.DrawString(displayType > 4 ? info[10].Trim() : "MHz", font, Brushes.Black, cX, cy);
            for (int t = 0; t < traces.Length; t++)
            {
                using (Brush brush = new SolidBrush(TraceColors[t]))
                    g.DrawString(yHeader, font, brush, cY + t * wY, cy);
            }
            cy += RowH;
            for (int i = 0; i < 6; i++)
            {
                if (!on[i])
                    continue;
                int r = reference[i];
                int j = Nearest(traces[0], mb.first + x[i] * (mb.last - mb.first));
                int jr = r < 0 ? 0 : Nearest(traces[0], mb.first + x[r] * (mb.last - mb.first));
                string label = r < 0 ? "M" + (i + 1) : "\u0394M" + (i + 1) + "-M" + (r + 1);
                float xv = traces[0][j].Frequency - (r < 0 ? 0 : traces[0][jr].Frequency);
                g.DrawString(label, font, Brushes.Black, cLabel, cy);
                g.DrawString(xv.ToString("0.000"), font, Brushes.Black, cX, cy);
                for (int t = 0; t < traces.Length; t++)
                {
                    _DataSource[] d = traces[t];
                    if (d == null || d.Length <= Math.Max(j, jr))
                        continue;
                    float yv = d[j].Magitude - (r < 0 ? 0 : d[jr].Magitude);
                    using (Brush brush = new SolidBrush(TraceColors[t]))
                        g.DrawString(yv.ToString(yFormat), font, brush, cY + t * wY, cy);
                }
                cy += RowH;
            }
        }

        /// <summary>
        /// Index of the point whose X value is nearest to v.
        /// </summary>
        private static int Nearest(_DataSource[] d, float v)
        {
            int j = 0;
            for (int i = 1; i < d.Length; i++)
            {
                if (Math.Abs(d[i].Frequency - v) < Math.Abs(d[j].Frequency - v))
                    j = i;
            }
            return j;
        }

        private static string YUnit(int displayType)
        {
            return displayType == 0 || displayType == 3 || displayType == 5 || displayType == 8 ? " dB" : "";
        }

        /// <summary>
        /// Rho needs three decimals, the other types two.
        /// </summary>
        private static string YFormat(int displayType)
        {
            return displayType == 2 || displayType == 7 ? "0.000" : "0.00";
        }
        #endregion
    }
}
