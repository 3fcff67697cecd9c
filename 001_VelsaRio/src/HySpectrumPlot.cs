using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace VelsaRio
{
    /// <summary>
    /// Spectrum picture of the HY analyser modules (live and file views): header, grid, limit lines,
    /// the 4 traces of 461 points, markers and their readout; keeps the zoom (the shown points) and
    /// the marker the mouse holds.
    /// </summary>
    public class HySpectrumPlot
    {
        private const int Points = 461;
        private int first, last = Points - 1;
        private Rectangle area = new Rectangle(60, 50, 100, 100);
        private int zoomX, grabbed = -1;
        /// <summary>
        /// Frequencies of the first and the last trace point.
        /// </summary>
        private double lo, hi;

        private static string Freq(double hz)
        {
            int u = CommFunctions.GetUnit(hz, 0);
            return (hz / Math.Pow(1000, u)).ToString("0.000###") + " " + new[] { "Hz", "kHz", "MHz", "GHz" }[u];
        }

        private double PointFreq(double point)
        {
            return lo + (hi - lo) * point / (Points - 1);
        }

        private static double Div(HY_Para p)
        {
            return p.AmpScaleDiv > 0 ? p.AmpScaleDiv : 10;
        }

        private float X(double point)
        {
            return area.Left + (float)((point - first) * area.Width / Math.Max(1, last - first));
        }

        private float Y(HY_Para p, double amp)
        {
            double y = area.Top + (p.RefLevelValue - amp) * area.Height / (10 * Div(p));
            return (float)Math.Max(area.Top - 2, Math.Min(area.Bottom + 2, y));
        }

        /// <summary>
        /// The trace point under x.
        /// </summary>
        private int Point(int x)
        {
            int n = first + (int)Math.Round((double)(x - area.Left) * (last - first) / Math.Max(1, area.Width));
            return Math.Max(first, Math.Min(last, n));
        }

        /// <summary>
        /// The picture in style type (0 normal, 1 black-and-white, 2 economic); title is the first
        /// header line; with markers false the markers are left out (DrawBasicPic).
        /// </summary>
        public Bitmap Draw(int width, int height, short type, HY_Para p, double[,] data, HY_sysinformation sys, string title, bool markers)
        {
            Color[] c = Style(type);
            float thick = type == 2 ? 1 : 1.5f;
            area = new Rectangle(70, 50, Math.Max(10, width - 90), Math.Max(10, height - 90));
            // A limit file has no state: its limit's points give the frequencies, and there are no traces.
            bool traces = p.StopFreqValue > p.StartFreqValue;
            lo = traces ? p.StartFreqValue : double.MaxValue;
            hi = traces ? p.StopFreqValue : double.MinValue;
            foreach (HY_Limitstruct l in p.Limit)
                for (int i = 0; !traces && l.point != null && i < l.pointNumber; i++)
                {
                    lo = Math.Min(lo, l.point[i].freq);
                    hi = Math.Max(hi, l.point[i].freq);
                }
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            using (Brush text = new SolidBrush(c[2]))
            using (Pen grid = new Pen(c[1]) { DashStyle = type == 0 ? DashStyle.Solid : DashStyle.Dot })
            using (Pen limit = new Pen(c[7], thick))
            using (Pen margin = new Pen(c[7], 1) { DashStyle = DashStyle.Dash })
            {
                g.Clear(c[0]);
                g.DrawString(title + "   " + sys.mainsn + "   " + sys.sysdate.year + "-" + sys.sysdate.month + "-" + sys.sysdate.date + " "
                    + sys.systime.hour + ":" + sys.systime.minute.ToString("00") + ":" + sys.systime.second.ToString("00"), font, text, 6, 4);
                g.DrawString("Ref " + p.RefLevelValue.ToString("0.0") + " dBm   " + Div(p) + " dB/div   Att " + p.AmpAttValue + " dB   RBW " + Freq(p.RbwValue)
                    + "   VBW " + Freq(p.VbwValue) + "   SWT " + (p.SweepTimeValue * 1000).ToString("0.###") + " ms   Trace "
                    + string.Join(" ", p.TraceModeFlag.Select((m, t) => (t + 1) + ":" + "WMmVB"[Math.Max(0, Math.Min(4, m))])), font, text, 6, 20);
                for (int i = 0; i <= 10; i++)
                {
                    g.DrawLine(grid, area.Left + area.Width * i / 10, area.Top, area.Left + area.Width * i / 10, area.Bottom);
                    g.DrawLine(grid, area.Left, area.Top + area.Height * i / 10, area.Right, area.Top + area.Height * i / 10);
                    if (i % 2 == 0)
                        g.DrawString((p.RefLevelValue - i * Div(p)).ToString("0.#"), font, text, 4, area.Top + area.Height * i / 10 - 6);
                }
                double start = PointFreq(first), stop = PointFreq(last);
                g.DrawString("Start " + Freq(start) + "    Center " + Freq((start + stop) / 2) + (p.CentFreqChnVal > 0 ? " (CH " + p.CentFreqChnVal + ")" : "") + "    Span " + Freq(stop - start) + "    Stop " + Freq(stop),
                    font, text, area.Left, area.Bottom + 6);
                g.SetClip(area);
                for (int n = 0; n < p.Limit.Length; n++)
                {
                    HY_Limitstruct l = p.Limit[n];
                    if (l.limitEn != 1 && traces) continue;
                    // The point list and the flat line; the margin line lies margin dB inside them:
                    // below an upper limit (type 0), above a lower one.
                    for (int k = 0; k < (l.marginLimitEn == 1 ? 2 : 1); k++)
                    {
                        double shift = k * (l.limitTypeMode == 1 ? 1 : -1) * l.marginLimitValue;
                        if (l.point != null && l.pointNumber >= 2)
                            g.DrawLines(k == 0 ? limit : margin, l.point.Take(l.pointNumber).Select(q => new PointF(X((q.freq - lo) * (Points - 1) / (hi - lo)), Y(p, q.amp + shift))).ToArray());
                        if (l.limitlineEn == 1)
                            g.DrawLine(k == 0 ? limit : margin, area.Left, Y(p, l.limitlineval + shift), area.Right, Y(p, l.limitlineval + shift));
                    }
                }
                for (int t = 0; t < 4 && traces; t++)
                {
                    // A state file carries no trace points: its traces stay all 0 and are not drawn.
                    if (p.TraceModeFlag[t] == 4 || Enumerable.Range(first, last - first + 1).All(i => data[t, i] == 0)) continue;
                    PointF[] line = new PointF[last - first + 1];
                    for (int i = first; i <= last; i++)
                        line[i - first] = new PointF(X(i), Y(p, data[t, i]));
                    using (Pen pen = new Pen(c[3 + t], thick))
                        g.DrawLines(pen, line);
                }
                g.ResetClip();
                // The peak table: frequency and amplitude of each peak of the list, as far as the grid holds them.
                if (p.PeakTableEn == 1 && traces)
                {
                    g.DrawString("Peak Table", font, text, area.Left + 4, area.Top + 4);
                    for (int i = 0; i < p.PeakList.Count && 14 * (i + 3) < area.Height; i++)
                        g.DrawString((i + 1) + "  " + Freq(PointFreq(p.PeakList[i])) + "  " + data[p.Mark[p.Markn].markertotrace, p.PeakList[i]].ToString("0.00") + " dBm",
                            font, text, area.Left + 4, area.Top + 18 + 14 * i);
                }
                if (markers && traces)
                    DrawMarkers(g, type, p, data, -1);
            }
            return bmp;
        }

        /// <summary>
        /// Draws the markers that are on and their readout; the grabbed marker is drawn at x when x >= 0.
        /// </summary>
        public void DrawMarkers(Graphics g, short type, HY_Para p, double[,] data, int x)
        {
            Color[] c = Style(type);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            using (Brush brush = new SolidBrush(c[8]))
            {
                int row = 0;
                for (int i = 0; i < p.Mark.Length; i++)
                {
                    HY_markerstruct m = p.Mark[i];
                    if (m.modeFlag == 0) continue;
                    int pt = i == grabbed && x >= 0 ? Point(x) : m.MkPtX;
                    double amp = data[m.markertotrace, pt];
                    float mx = X(pt), my = Y(p, amp);
                    if (pt >= first && pt <= last)
                    {
                        g.FillPolygon(brush, new[] { new PointF(mx, my), new PointF(mx - 5, my - 9), new PointF(mx + 5, my - 9) });
                        g.DrawString((i + 1).ToString(), font, brush, mx - 4, my - 22);
                    }
                    g.DrawString("Mk" + (i + 1) + " " + Freq(PointFreq(pt)) + "  " + amp.ToString("0.00") + " dBm", font, brush, area.Right - 190, area.Top + 4 + 14 * row++);
                }
            }
        }

        /// <summary>
        /// True when a marker that is on lies within 5 pixels of x; the mouse then holds it.
        /// </summary>
        public bool Grab(HY_Para p, int x)
        {
            grabbed = -1;
            for (int i = 0; i < p.Mark.Length && grabbed < 0; i++)
                if (p.Mark[i].modeFlag != 0 && Math.Abs(X(p.Mark[i].MkPtX) - x) <= 5)
                    grabbed = i;
            return grabbed >= 0;
        }

        /// <summary>
        /// Puts the held marker on the point under x and makes it the active marker; returns its
        /// number (-1 when none was held).
        /// </summary>
        public int Drop(HY_Para p, double[,] data, int x)
        {
            int n = grabbed;
            grabbed = -1;
            if (n < 0) return n;
            int pt = Point(x);
            p.Markn = n;
            p.Mark[n].MkPtX = pt;
            p.Mark[n].MkValX = PointFreq(pt);
            p.Mark[n].MkValY = data[p.Mark[n].markertotrace, pt];
            return n;
        }

        public bool ZoomStart(int x, int y)
        {
            zoomX = x;
            return area.Contains(x, y);
        }

        public void DrawZoomRegion(Graphics g, int x, int y)
        {
            using (Brush b = new SolidBrush(Color.FromArgb(70, Color.SteelBlue)))
                g.FillRectangle(b, Math.Min(zoomX, x), area.Top, Math.Abs(x - zoomX), area.Height);
        }

        /// <summary>
        /// A drag to the right shows the points between its ends; a drag to the left shows all
        /// points again.
        /// </summary>
        public void ZoomOver(int x, int y)
        {
            if (x < zoomX - 2)
            {
                first = 0;
                last = Points - 1;
            }
            else if (x > zoomX + 2 && Point(x) - Point(zoomX) >= 2)
            {
                int start = Point(zoomX);
                last = Point(x);
                first = start;
            }
        }

        /// <summary>
        /// Colours of a picture style (type 0 normal, 1 black-and-white, 2 economic): background,
        /// grid, text, traces 1-4, limit lines, markers.
        /// </summary>
        public static Color[] Style(short type)
        {
            if (type == 1)
                return new Color[] { Color.Black, Color.White, Color.White, Color.White, Color.White, Color.White, Color.White, Color.White, Color.White };
            if (type == 2)
                return new Color[] { Color.White, Color.LightGray, Color.Black, Color.Black, Color.DimGray, Color.Gray, Color.DarkGray, Color.Black, Color.Black };
            return new Color[] { Color.Black, Color.DarkGreen, Color.White, Color.Yellow, Color.Cyan, Color.Magenta, Color.Lime, Color.Red, Color.White };
        }
    }
}
