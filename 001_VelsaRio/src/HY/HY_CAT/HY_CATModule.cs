using System;
using System.Drawing;
using System.Windows.Forms;
using VelsaRio.HY.HY_CAT.ScreenSet;

namespace VelsaRio.HY.HY_CAT
{
    /// <summary>
    /// Cable and antenna test mode of the HY instruments: reads the mode's parameters and trace,
    /// draws them and opens the CAT panels.
    /// </summary>
    class HY_CATModule : HyModule
    {
        HY_CATPara hy_catpara = new HY_CATPara();
        HY_Parameters info = new HY_Parameters();
        /// <summary>
        /// Size of the last live picture: the mouse panel areas are found in it.
        /// </summary>
        Size picsize;
        /// <summary>
        /// The all-parameters block last received or read from a file; a state file holds it as it is.
        /// </summary>
        byte[] block;
        static readonly string[] disptypes = { "Return Loss", "VSWR", "Reflection Coefficient" };
        static readonly string[] units = { "dB", "", "" };
        // Value at the top and at the bottom of the grid for each display type.
        static readonly double[,] scale = { { 60, 0 }, { 6, 1 }, { 1, 0 } };
        static readonly string[] cables = { "S1000", "S2000", "S2500", "Custom" };
        static readonly string[] windows = { "None", "Rectangular", "Hamming", "3-term Blackman", "4-term Blackman" };
        static readonly string[] maths = { "Off", "Data+Mem", "Data-Mem", "Data/Mem" };

        public HY_CATModule()
        {
            formats = new string[] { "STA" };
        }

        /// <summary>
        /// Modulenum 5 is the CAT mode code; the option register and firmware are read once.
        /// </summary>
        public HY_CATModule(int handle) : base(handle)
        {
            info.Handle = 1;
            info.Modulenum = 5;
            CommFunctions.getinformation(info, handle);
            formats = new string[] { "STA" };
        }

        /// <summary>
        /// Hides the monitor's spectrum tool buttons and menus, which this mode does not use.
        /// </summary>
        public override void Initial(InstrumentMonitor imfrm, short type)
        {
            HYMonitor k = (HYMonitor)imfrm;
            foreach (ToolStripItem item in new ToolStripItem[] { k.toolStripButton1, k.toolStripButton2, k.toolStripButton3, k.toolStripButton4,
                k.toolStripButton5, k.toolStripButton9, k.toolStripButton10, k.toolStripButton11, k.toolStripButton12, k.toolStripButton13,
                k.toolStripButton14, k.toolStripButton16, k.toolStripButton17, k.toolStripButton18, k.toolStripButton19, k.tsbModePreset,
                k.tsbSpectrogram, k.tsbPlay, k.tsbtomonitor, k.tsbAddNote, k.tsbStartLog, k.tsbStopLog, k.toolStripReport,
                k.keyPadToolStripMenuItem, k.freqSpanToolStripMenuItem, k.amplitudeToolStripMenuItem, k.viewTraceToolStripMenuItem,
                k.modeToolStripMenuItem, k.bWAvgToolStripMenuItem, k.detDisplayToolStripMenuItem, k.measureToolStripMenuItem,
                k.sweepTrigToolStripMenuItem, k.markerToolStripMenuItem, k.limitToolStripMenuItem, k.systemToolStripMenuItem, k.filePrintToolStripMenuItem,
                k.peakSearchToolStripMenuItem, k.qSaveToolStripMenuItem, k.toolStripSeparator1, k.toolStripSeparator2,
                k.copyTracesToolStripMenuItem, k.pasteTracesToolStripMenuItem, k.captureTraceForAnalysisToolStripMenuItem })
                item.Visible = false;
        }

        /// <summary>
        /// Reads the reply to debug:pc:allpara? (or a state file of it) into a new parameter set: the serial number and
        /// versions of the header (fixed-width strings from 34), then at 400 the CAT block:
        /// Int32 measurement, display type; f64 centre, start, stop frequency, start, stop distance;
        /// Int32 distance unit, limit beep; two limits {Int32 enable, type, line enable; f64 line
        /// value; Int16 n; n × (f64 Hz, f64 value)}; Int32 average on, count, trace on, trace display,
        /// math, cable, window, frequency view; Int16 beeper, time base, power-on mode;
        /// Int16 n, n × f32 trace; Int16 m, m × f32 memory.
        /// </summary>
        public override Parameters GetParameters(string str)
        {
            return Load(InstruLink.Bytes(str));
        }

        Parameters Load(byte[] data)
        {
            block = data;
            HY_CATPara p = new HY_CATPara { Handle = info.Handle, Modulenum = 5, Optionregister = info.Optionregister, FWversion = info.FWversion, Showoptions = info.Showoptions };
            int site = 34;
            string[] head = new string[13];
            int[] widths = { 35, 35, 35, 16, 35, 3, 10, 16, 20, 10, 10, 21, 10 };
            for (int i = 0; i < 13; i++)
                head[i] = ToFormatStr(data, ref site, widths[i]);
            sysinformation = "Serial number: " + head[3] + "\nRF / LO / TG: " + head[0] + " / " + head[1] + " / " + head[2]
                + "\nFirmware: " + info.FWversion + "\nOptions: " + info.Showoptions + "\nCompiled: " + head[11];
            site = 400;
            p.Measurementtype = BitConverter.ToInt32(data, site);
            p.Disptype = BitConverter.ToInt32(data, Counter(ref site, 4));
            p.Centerfreq = BitConverter.ToDouble(data, Counter(ref site, 4));
            p.Startfreq = BitConverter.ToDouble(data, Counter(ref site, 8));
            p.Stopfreq = BitConverter.ToDouble(data, Counter(ref site, 8));
            p.Startdist = BitConverter.ToDouble(data, Counter(ref site, 8));
            p.Stopdist = BitConverter.ToDouble(data, Counter(ref site, 8));
            p.Distunit = BitConverter.ToInt32(data, Counter(ref site, 8));
            p.Limitbeepen = BitConverter.ToInt32(data, Counter(ref site, 4));
            Counter(ref site, 4);
            for (int i = 0; i < 2; i++)
            {
                p.Limit[i].limitEn = BitConverter.ToInt32(data, site);
                p.Limit[i].limitTypeMode = BitConverter.ToInt32(data, Counter(ref site, 4));
                p.Limit[i].limitlineEn = BitConverter.ToInt32(data, Counter(ref site, 4));
                p.Limit[i].limitlineval = BitConverter.ToDouble(data, Counter(ref site, 4));
                p.Limit[i].pointn = BitConverter.ToInt16(data, Counter(ref site, 8));
                p.Limit[i].point = new pointstruct[p.Limit[i].pointn];
                Counter(ref site, 2);
                for (int j = 0; j < p.Limit[i].pointn; j++, site += 16)
                {
                    p.Limit[i].point[j].freq = BitConverter.ToDouble(data, site);
                    p.Limit[i].point[j].amp = BitConverter.ToDouble(data, site + 8);
                }
            }
            int[] v = new int[8];
            for (int i = 0; i < 8; i++, site += 4)
                v[i] = BitConverter.ToInt32(data, site);
            p.Avgflag = v[0]; p.Avgnum = v[1]; p.TraceEn = v[2]; p.Tracedisptype = v[3];
            p.Tracemathtype = v[4]; p.Cabletype = v[5]; p.Window = v[6]; p.FreqViewEn = v[7];
            p.BeeperEn = BitConverter.ToInt16(data, site);
            p.TimeBaseMode = BitConverter.ToInt16(data, Counter(ref site, 2));
            p.PowerOnMode = BitConverter.ToInt16(data, Counter(ref site, 2));
            Counter(ref site, 2);
            p.Data = Floats(data, ref site);
            p.Memory = Floats(data, ref site);
            hy_catpara = p;
            return p;
        }

        /// <summary>
        /// An Int16 count and that many f32 values.
        /// </summary>
        static float[] Floats(byte[] data, ref int site)
        {
            float[] f = new float[BitConverter.ToInt16(data, site)];
            site += 2;
            for (int i = 0; i < f.Length; i++, site += 4)
                f[i] = BitConverter.ToSingle(data, site);
            return f;
        }

        /// <summary>
        /// True while the x axis shows distance (distance to fault without the frequency view).
        /// </summary>
        bool DistanceAxis
        {
            get { return hy_catpara.Measurementtype == 2 && hy_catpara.FreqViewEn == 0; }
        }

        /// <summary>
        /// Connected: sends the file to the instrument (HyModule). A file view (handle 0) reads a
        /// state file of this mode (mode code 5, "CIDHY34\0\0STA").
        /// </summary>
        public override bool ImportFile(string path, short index)
        {
            if (handle != 0)
                return base.ImportFile(path, index);
            byte[] data = System.IO.File.ReadAllBytes(path);
            if (data.Length < 400 || BitConverter.ToInt32(data, 0) != 5 || System.Text.Encoding.ASCII.GetString(data, 4, 12) != "CIDHY34\0\0STA")
                return false;
            Load(data);
            return true;
        }

        /// <summary>
        /// Writes the block as a state file (the only kind of this mode).
        /// </summary>
        public override void SaveFiles(string path)
        {
            System.IO.File.WriteAllBytes(path, block);
        }

        public override Bitmap CreateMonitorPic(int width, int height)
        {
            picsize = new Size(width, height);
            return CopyImage(width, height, 0);
        }

        public override Bitmap CreateFilePic(int width, int height, int mode)
        {
            return CopyImage(width, height, 0);
        }

        /// <summary>
        /// Draws the settings, the grid in the display type's scale, the trace (yellow) and the
        /// memory trace (cyan) as the trace display asks, the enabled limit lines and limit points
        /// (red) with the limit test result, and the x axis start and stop; in the style type (0 normal,
        /// 1 black-and-white, 2 economic) of HySpectrumPlot.Style.
        /// </summary>
        public override Bitmap CopyImage(int width, int height, short type)
        {
            Bitmap bit = new Bitmap(width, height);
            Color[] c = HySpectrumPlot.Style(type);
            HY_CATPara p = hy_catpara;
            int t = Math.Max(0, Math.Min(2, p.Disptype));
            string du = p.Distunit == 1 ? " ft" : " m";
            using (Graphics g = Graphics.FromImage(bit))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            using (Pen grid = new Pen(c[1]), data = new Pen(c[3]), memory = new Pen(c[4]), limit = new Pen(c[7]))
            using (Brush text = new SolidBrush(c[2]), limitText = new SolidBrush(c[7]))
            {
                g.Clear(c[0]);
                Rectangle r = new Rectangle(50, 66, Math.Max(10, width - 60), Math.Max(10, height - 96));
                g.DrawString("CAT   " + (p.Measurementtype == 2 ? "Distance to Fault" + (p.FreqViewEn == 1 ? " (frequency view)" : "") : "Frequency Domain")
                    + "   " + disptypes[t] + "   Cable " + cables[Math.Max(0, Math.Min(3, p.Cabletype))] + "   Window " + windows[Math.Max(0, Math.Min(4, p.Window))], font, text, 10, 4);
                g.DrawString("Center " + Freq(p.Centerfreq) + "   Start " + Freq(p.Startfreq) + "   Stop " + Freq(p.Stopfreq)
                    + "   Distance " + p.Startdist.ToString("0.00") + du + " - " + p.Stopdist.ToString("0.00") + du, font, text, 10, 22);
                g.DrawString("Average " + (p.Avgflag == 1 ? "On " : "Off ") + p.Avgnum + "   Math " + maths[Math.Max(0, Math.Min(3, p.Tracemathtype))]
                    + "   Display " + (p.Tracedisptype == 0 ? "Data" : p.Tracedisptype == 1 ? "Memory" : "Data & Memory") + "   Limit beep " + (p.Limitbeepen == 1 ? "On" : "Off"), font, text, 10, 40);
                for (int i = 0; i <= 10; i++)
                    g.DrawLine(grid, r.Left + r.Width * i / 10, r.Top, r.Left + r.Width * i / 10, r.Bottom);
                for (int i = 0; i <= 6; i++)
                {
                    g.DrawLine(grid, r.Left, r.Top + r.Height * i / 6, r.Right, r.Top + r.Height * i / 6);
                    g.DrawString((scale[t, 0] + (scale[t, 1] - scale[t, 0]) * i / 6).ToString("0.##"), font, Brushes.Gray, 4, r.Top + r.Height * i / 6 - 7);
                }
                if (p.Tracedisptype != 1) DrawTrace(g, r, p.Data, t, data);
                if (p.Tracedisptype != 0) DrawTrace(g, r, p.Memory, t, memory);
                string result = "";
                for (int n = 0; n < 2; n++)
                {
                    HY_Limitstruct l = p.Limit[n];
                    if (l.limitlineEn == 1)
                    {
                        float y = Y(r, t, l.limitlineval);
                        g.DrawLine(limit, r.Left, y, r.Right, y);
                        g.DrawString("L" + (n + 1) + " " + l.limitlineval.ToString("0.###") + " " + units[t], font, limitText, r.Left + 2, y - 15);
                    }
                    if (l.limitEn == 1 && l.pointn > 1 && !DistanceAxis)
                    {
                        PointF[] line = new PointF[l.pointn];
                        for (int j = 0; j < l.pointn; j++)
                            line[j] = new PointF(r.Left + (float)(r.Width * (l.point[j].freq - p.Startfreq) / (p.Stopfreq - p.Startfreq)), Y(r, t, l.point[j].amp));
                        g.SetClip(r);
                        g.DrawLines(limit, line);
                        g.ResetClip();
                    }
                    if (l.limitEn == 1 || l.limitlineEn == 1)
                        result += "   Limit " + (n + 1) + (l.limitTypeMode == 0 ? " upper " : " lower ") + (Fails(p, l) ? "FAIL" : "PASS");
                }
                g.DrawString(result, font, limitText, r.Right - g.MeasureString(result, font).Width, 40);
                string start = DistanceAxis ? "Start " + p.Startdist.ToString("0.00") + du : "Start " + Freq(p.Startfreq);
                string stop = DistanceAxis ? "Stop " + p.Stopdist.ToString("0.00") + du : "Stop " + Freq(p.Stopfreq);
                g.DrawString(start, font, text, r.Left, r.Bottom + 6);
                g.DrawString(stop, font, text, r.Right - g.MeasureString(stop, font).Width, r.Bottom + 6);
            }
            return bit;
        }

        static string Freq(double hz)
        {
            int i = CommFunctions.GetUnit(hz, 0);
            return (hz / Math.Pow(1000, i)).ToString("0.######") + " " + new[] { "Hz", "kHz", "MHz", "GHz" }[i];
        }

        static float Y(Rectangle r, int t, double v)
        {
            double y = r.Top + r.Height * (v - scale[t, 0]) / (scale[t, 1] - scale[t, 0]);
            return (float)Math.Max(r.Top, Math.Min(r.Bottom, y));
        }

        static void DrawTrace(Graphics g, Rectangle r, float[] d, int t, Pen pen)
        {
            if (d == null || d.Length < 2) return;
            PointF[] line = new PointF[d.Length];
            for (int i = 0; i < d.Length; i++)
                line[i] = new PointF(r.Left + (float)r.Width * i / (d.Length - 1), Y(r, t, d[i]));
            g.DrawLines(pen, line);
        }

        /// <summary>
        /// An upper limit fails where the trace is above it, a lower one where it is below: the
        /// line at its value, the points (frequency axis) interpolated between them.
        /// </summary>
        bool Fails(HY_CATPara p, HY_Limitstruct l)
        {
            if (p.Data == null) return false;
            for (int i = 0; i < p.Data.Length; i++)
            {
                double f = p.Startfreq + (p.Stopfreq - p.Startfreq) * i / Math.Max(1, p.Data.Length - 1);
                double lim = l.limitlineEn == 1 ? l.limitlineval : double.NaN;
                if (l.limitlineEn != 1 && l.pointn > 1 && !DistanceAxis)
                    for (int j = 1; j < l.pointn; j++)
                        if (f >= l.point[j - 1].freq && f <= l.point[j].freq)
                            lim = l.point[j - 1].amp + (l.point[j].amp - l.point[j - 1].amp) * (f - l.point[j - 1].freq) / (l.point[j].freq - l.point[j - 1].freq);
                if (!double.IsNaN(lim) && (l.limitTypeMode == 0 ? p.Data[i] > lim : p.Data[i] < lim))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// FREQ, TRACE, MEAS (distance to fault), LIMIT, MODE, SYS and Preset have CAT panels, which
        /// only send to the instrument: on in a live window; the other keys are off.
        /// </summary>
        public override void UpdateKeyPad(ControlPanel keypad)
        {
            HY_keypad k = (HY_keypad)keypad;
            foreach (Button b in new Button[] { k.btnhy3amp, k.btnhy3bw, k.btnhy3display, k.btnhy3file, k.btnhy3marker, k.btnhy3peak, k.btnhy3QSave, k.btnhy3span, k.btnhy3swp })
                b.Enabled = false;
            foreach (Button b in new Button[] { k.btnhy3freq, k.btnhy3trace, k.btnhy3meas, k.btnhy3limit, k.btnhy3MODE, k.btnhy3sys, k.btnPreset })
                b.Enabled = handle != 0;
        }

        /// <summary>
        /// 0 frequency and distance, 5 trace, 8 distance to fault, 9 mode, 11 limits, 12 system,
        /// 15 preset.
        /// </summary>
        public override void ShowControlPanel(int n, short language, string sn, Form owner)
        {
            switch (n)
            {
                case 0:
                    HY_CAT_freq.Instance(hy_catpara, language, sn).Show(owner);
                    break;
                case 5:
                    HY_CAT_trace.Instance(hy_catpara, language, sn).Show(owner);
                    break;
                case 8:
                    HY_CAT_DTF.Instance(hy_catpara, language, sn).Show(owner);
                    break;
                case 9:
                    HY_Mode.Instance(2, language, sn, info.Optionregister, info.FWversion).Show(owner);
                    break;
                case 11:
                    HY_CAT_limit.Instance(hy_catpara, language, sn).Show(owner);
                    break;
                case 12:
                    HY_SYS.Instance(hy_catpara, language, sn).Show(owner);
                    break;
                case 15:
                    MessageEvent.PresetEvent.Instance().SendMessage("system:preset");
                    break;
            }
        }

        /// <summary>
        /// The stop value under the grid's right end opens its panel.
        /// </summary>
        public override bool ShowMousePanel(int x, int y)
        {
            return x > picsize.Width * 3 / 4 && y > picsize.Height - 30;
        }

        /// <summary>
        /// Stop distance on the distance axis, else stop frequency.
        /// </summary>
        public override void OpenMousePanel(int x, int y, short language, string sn, Form owner)
        {
            if (DistanceAxis)
                HY_CAT_StopDist.Instance(hy_catpara, language, sn).Show(owner);
            else
                HY_CAT_StopFreq.Instance(hy_catpara, language, sn).Show(owner);
        }
    }
}
