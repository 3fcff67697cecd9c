// Stand-in for the analyser instrument: the spectrum analyser modes (SA 1, ACP 19, SEM 21).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Analyser
{
    public partial class Instrument
    {
        // Sweep (Hz), reference level and offset (dBm).
        public double SaCenter, SaSpan, SaRbw, SaRef, SaRefOffset;
        // Trace modes (0 clear write, 1 max hold, 2 min hold, 3 view, 4 blank) and detectors (0 normal .. 4 negative).
        public int[] SaTraceMode = new int[4], SaDetector = new int[4];
        // Markers 1-6: on, trace, point, continuous peak, delta point; the active marker.
        public int[] SaMkOn = new int[6], SaMkTrace = new int[6], SaMkPt = new int[6], SaMkCont = new int[6], SaMkDel = new int[6];
        public int SaMarkn;
        // Peak table on, peak type (0 maximum, 1 minimum), excursion (dB), threshold (dBm).
        public int SaPeakTable, SaPeakType;
        public double SaPeakEx, SaPeakTh;
        // Limit lines 1-2: on, type (0 upper, 1 lower), margin on and value (dB), line on and level (dBm), threshold on and level, points (x, dBm).
        public int[] SaLimitOn = new int[2], SaLimitType = new int[2], SaMarginOn = new int[2], SaLineOn = new int[2], SaThreOn = new int[2];
        public double[] SaMargin = new double[2], SaLine = new double[2], SaThre = new double[2];
        public List<double[]>[] SaLimitPoints = { new List<double[]>(), new List<double[]>() };
        // Limit beep, x axis (0 frequency, 1 time), fixed 0 or relative 1.
        public int SaBeep, SaDomain, SaRelative;
        // Tracking generator: output on, normalise on, reference trace (1-based), level, offset, step (dB), normalise reference level (dB) and position (division).
        public int SaTgOn, SaNormOn, SaTgRefTrace;
        public double SaTgLevel, SaTgOffset, SaTgStep, SaNormRef, SaNormPos;
        // The signal at the input: tones (Hz, dBm) over a -90 dBm floor; the through path of the tracking generator has this loss (dB) at the span's edges.
        public double[][] SaTones = { new[] { 950e6, -40.0 }, new[] { 1000e6, -20.0 }, new[] { 1050e6, -35.0 } };
        float[,] saTraces = new float[4, 461];
        double[] saReference;
        bool saReady;

        void SpectrumPreset()
        {
            SaCenter = 1e9; SaSpan = 200e6; SaRbw = 100e3; SaRef = SaRefOffset = 0;
            SaTraceMode = new[] { 0, 4, 4, 4 };
            SaDetector = new int[4];
            SaMkOn = new[] { 1, 0, 0, 0, 0, 0 };
            SaMkTrace = new int[6]; SaMkCont = new int[6]; SaMkDel = new int[6];
            SaMkPt = new[] { 230, 230, 230, 230, 230, 230 };
            SaMarkn = SaPeakTable = SaPeakType = 0;
            SaPeakEx = 6; SaPeakTh = -100;
            SaLimitOn = new int[2]; SaLimitType = new[] { 0, 1 }; SaMarginOn = new int[2]; SaLineOn = new int[2]; SaThreOn = new int[2];
            SaMargin = new double[2]; SaLine = new[] { -30.0, -80.0 }; SaThre = new[] { -100.0, -100.0 };
            SaLimitPoints = new[] { new List<double[]>(), new List<double[]>() };
            SaBeep = SaDomain = SaRelative = 0;
            SaTgOn = SaNormOn = 0; SaTgRefTrace = 4;
            SaTgLevel = -10; SaTgOffset = 0; SaTgStep = 1; SaNormRef = SaNormPos = 0;
            saReference = null;
            for (int k = 0; k < 4; k++) saTraces[k, 0] = float.NaN;
            saReady = true;
        }

        /// <summary>Carries out a command of the spectrum analyser modes (ACP, SEM); false leaves it to the others.</summary>
        bool Spectrum(string verb, string arg, ref byte[] reply)
        {
            if (!saReady) SpectrumPreset();
            if (Mode != 1 && Mode != 19 && Mode != 21) return false;
            string a = arg.ToUpperInvariant();
            Match m = Regex.Match(verb, @"^:calculate:(lline|marker)([1-6]):(.*)$");
            int n = m.Success ? m.Groups[2].Value[0] - '1' : 0;
            if (m.Success && m.Groups[1].Value == "lline" && n > 1) return false;
            Match t = Regex.Match(verb, @"^:trace([1-4]):mode$");
            switch (m.Success ? m.Groups[1].Value + ":" + m.Groups[3].Value : t.Success ? ":trace:mode" : verb)
            {
                case "debug:pc:allpara?": reply = SpectrumBlock(); break;
                case "system:preset": SpectrumPreset(); return false;
                case ":display:window:trace:y:scale:rlevel":
                    double r = SaLevel(arg);
                    if (r >= -120 && r <= 30) SaRef = r - SaRefOffset;
                    break;
                case ":trace:mode":
                    int k = verb[6] - '1', mode = Array.FindIndex(new[] { "WRIT", "MAXH", "MINH", "VIEW", "BLAN" }, s => a.StartsWith(s));
                    if (mode >= 0) { SaTraceMode[k] = mode; if (mode < 3) saTraces[k, 0] = float.NaN; }
                    break;
                case ":sense:detector:function":
                    int det = Array.FindIndex(new[] { "NORM", "AVER", "POS", "SAMP", "NEG" }, s => a.StartsWith(s));
                    if (det >= 0) SaDetector[0] = det;
                    break;
                // Limit lines.
                case ":calculate:lline:control:beep": SaBeep = Flag(a); break;
                case ":calculate:lline:control:domain": SaDomain = a.StartsWith("TIME") ? 1 : 0; break;
                case ":calculate:lline:cmode": SaRelative = a.StartsWith("REL") ? 1 : 0; break;
                case "lline:state": SaLimitOn[n] = Flag(a); break;
                case "lline:type": SaLimitType[n] = a.StartsWith("LOW") ? 1 : 0; break;
                case "lline:margin": if (Math.Abs(Number(arg)) <= 100) SaMargin[n] = Number(arg); break;
                case "lline:margin:state": SaMarginOn[n] = Flag(a); break;
                case "lline:y:state": SaLineOn[n] = Flag(a); break;
                case "lline:y":
                    double y = SaLevel(arg);
                    if (y >= -150 && y <= 30) SaLine[n] = y;
                    break;
                case "lline:sthreshold": SaThre[n] = Number(arg); break;
                case "lline:sthreshold:state": SaThreOn[n] = Flag(a); break;
                case "lline:data":
                    double[] v = arg == "" ? new double[0] : arg.Split(',').Select(Number).ToArray();
                    SaLimitPoints[n] = Enumerable.Range(0, v.Length / 2).Select(i => new[] { v[2 * i], v[2 * i + 1] }).ToList();
                    break;
                case "lline:delete":
                    SaLimitPoints[n].Clear();
                    SaLimitOn[n] = SaMarginOn[n] = 0;
                    break;
                // Tracking generator.
                case ":output:state": SaTgOn = Flag(a); break;
                case ":source:power:level:immediate:amplitude":
                    double level = SaLevel(arg);
                    if (level >= -50 && level <= 0) SaTgLevel = level - SaTgOffset;
                    break;
                case ":source:power:step": if (Number(arg) > 0) SaTgStep = Number(arg); break;
                case ":source:power:offset": SaTgOffset = Number(arg); break;
                case ":calculate:normalize:state": SaNormOn = saReference == null ? 0 : Flag(a); break;
                case ":calculate:normalize:reflevel": SaNormRef = Number(arg); break;
                case ":calculate:normalize:refposition": SaNormPos = Number(arg); break;
                case ":calculate:normalize:store":
                    saReference = SaMeasure();
                    for (int i = 0; i < 461; i++) saTraces[SaTgRefTrace - 1, i] = (float)saReference[i];
                    SaTraceMode[SaTgRefTrace - 1] = 3;
                    break;
                // Markers and peak search (on the marker's trace; with peak type minimum the search finds the lowest point).
                case "marker:maximum": SaPeak(n, SaPeakType); break;
                case "marker:minimum": SaPeak(n, 1); break;
                case "marker:maximum:next": SaPeak(n, 2); break;
                case "marker:maximum:right": SaPeak(n, 3); break;
                case "marker:maximum:left": SaPeak(n, 4); break;
                case "marker:ptpeak": SaPeak(n, 5); break;
                case "marker:set:center":
                    if (SaMkOn[n] == 0) break;
                    SaCenter = SaFreq(SaMkPt[n]);
                    SaMkPt[n] = 230;
                    break;
                case "marker:x":
                    SaMkOn[n] = 1;
                    SaMkPt[n] = Math.Max(0, Math.Min(460, (int)Math.Round((Number(arg) - SaFreq(0)) / SaSpan * 460)));
                    break;
                case "marker:cpeak": SaMkCont[n] = a == "ON" ? 1 : 0; break;
                case ":calculate:marker:peak:table:state": SaPeakTable = Flag(a); break;
                case ":calculate:marker:peak:search:mode": SaPeakType = a.StartsWith("MIN") ? 1 : 0; break;
                case ":calculate:marker:peak:excursion": if (Number(arg) >= 0 && Number(arg) <= 100) SaPeakEx = Number(arg); break;
                case ":calculate:marker:peak:threshold": SaPeakTh = SaLevel(arg); break;
                case ":mmemory:store:peak":
                    // The peak table as CSV (frequency, level) under the name given.
                    double[] d = SaTrace(SaMkTrace[SaMarkn]);
                    Files[Path.GetFileName(arg.Trim('"').Replace('\\', '/'))] = Encoding.ASCII.GetBytes(string.Concat(SaPeaks(d)
                        .OrderBy(i => -d[i]).Select(i => SaFreq(i).ToString(CultureInfo.InvariantCulture) + "," + d[i].ToString("0.00", CultureInfo.InvariantCulture) + "\n")));
                    break;
                default: return false;
            }
            return true;
        }

        static int Flag(string a)
        {
            return a == "1" || a == "ON" ? 1 : 0;
        }

        /// <summary>A level with its unit ("-10dBm", "5mW", "2.5 mV"; 50 ohm) in dBm; NaN when it is none.</summary>
        static double SaLevel(string s)
        {
            Match m = Regex.Match(s.Trim(), @"^([-+]?[0-9.]+(?:[eE][-+]?[0-9]+)?)\s*([a-zA-Z]*)$");
            if (!m.Success) return double.NaN;
            double v = Number(m.Groups[1].Value), z = 10 * Math.Log10(50);
            string u = m.Groups[2].Value.ToLowerInvariant();
            switch (u)
            {
                case "": case "dbm": return v;
                case "dbmv": return v - 30 - z;
                case "dbuv": return v - 90 - z;
                case "dbua": return v - 90 + z;
            }
            if (u.Length > 1) v *= Math.Pow(1000, -" mun".IndexOf(u[0]));
            char b = u[u.Length - 1];
            return b == 'w' ? 10 * Math.Log10(v) + 30 : b == 'v' ? 10 * Math.Log10(v * v) - z + 30 : 10 * Math.Log10(v * v) + z + 30;
        }

        double SaFreq(int i)
        {
            return SaCenter - SaSpan / 2 + SaSpan * i / 460;
        }

        /// <summary>One sweep (dBm): the tones through the resolution filter over the noise, or with the tracking generator on its level through the path.</summary>
        double[] SaMeasure()
        {
            double[] d = new double[461];
            double w = Math.Max(SaRbw, SaSpan / 150);
            for (int i = 0; i < 461; i++)
            {
                double f = SaFreq(i), x = (f - SaCenter) / SaSpan;
                double p = SaTgOn == 1 ? Math.Pow(10, (SaTgLevel + SaTgOffset - 3 - 8 * x * x) / 10) : Math.Pow(10, (-90 + Jitter(0.5)) / 10);
                foreach (double[] tone in SaTones)
                    p += Math.Pow(10, (tone[1] - 3 * Math.Pow((f - tone[0]) / w, 2)) / 10);
                d[i] = 10 * Math.Log10(p);
                if (SaNormOn == 1 && saReference != null) d[i] += SaNormRef - saReference[i];
            }
            return d;
        }

        double[] SaTrace(int k)
        {
            double[] d = new double[461];
            for (int i = 0; i < 461; i++) d[i] = saTraces[k, i];
            return d;
        }

        /// <summary>Points above the threshold that rise the excursion above the lowest point on each side before a higher one.</summary>
        List<int> SaPeaks(double[] d)
        {
            List<int> peaks = new List<int>();
            for (int i = 1; i < d.Length - 1; i++)
            {
                if (d[i] < SaPeakTh || d[i - 1] > d[i] || d[i + 1] >= d[i]) continue;
                double left = d[i], right = d[i];
                for (int j = i - 1; j >= 0 && d[j] <= d[i]; j--) left = Math.Min(left, d[j]);
                for (int j = i + 1; j < d.Length && d[j] <= d[i]; j++) right = Math.Min(right, d[j]);
                if (d[i] - Math.Max(left, right) >= SaPeakEx) peaks.Add(i);
            }
            return peaks;
        }

        /// <summary>Marker n: 0 highest point, 1 lowest, 2 next lower peak, 3 next peak right, 4 left, 5 highest with the delta at the lowest.</summary>
        void SaPeak(int n, int what)
        {
            double[] d = SaTrace(SaMkTrace[n]);
            List<int> peaks = SaPeaks(d);
            int x = SaMkPt[n], k = -1;
            if (what == 0 || what == 5) k = Array.IndexOf(d, d.Max());
            else if (what == 1) k = Array.IndexOf(d, d.Min());
            else if (what == 2) k = peaks.Where(i => d[i] < d[x]).OrderBy(i => -d[i]).DefaultIfEmpty(-1).First();
            else if (what == 3) k = peaks.Where(i => i > x).DefaultIfEmpty(-1).First();
            else k = peaks.Where(i => i < x).DefaultIfEmpty(-1).Last();
            if (k < 0) return;
            SaMkOn[n] = what == 5 ? 2 : 1;
            SaMkPt[n] = k;
            SaMkDel[n] = Array.IndexOf(d, d.Min());
            SaMarkn = n;
        }

        /// <summary>
        /// The all-parameters block in the layout of a trace file (HY_ACPmodule.SaveState and
        /// SaveTrace; the SEM mode block and results as HY_SEMmodule.LoadTrace reads them), then
        /// the live fields: Int32 tracking generator on, normalise on, reference trace, limit beep,
        /// active marker; f64 level, offset, step, normalise reference level and position.
        /// </summary>
        byte[] SpectrumBlock()
        {
            double[] sweep = SaMeasure();
            for (int k = 0; k < 4; k++)
            {
                int mode = SaTraceMode[k];
                if (mode > 2) continue;
                bool restart = float.IsNaN(saTraces[k, 0]);
                for (int i = 0; i < 461; i++)
                {
                    float v = (float)sweep[i], old = saTraces[k, i];
                    saTraces[k, i] = restart || mode == 0 ? v : mode == 1 ? Math.Max(v, old) : Math.Min(v, old);
                }
            }
            for (int k = 0; k < 6; k++)
                if (SaMkCont[k] == 1) SaPeak(k, 0);
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(Block(), 0, 400);
            ms.Position = 0; w.Write(Mode);
            ms.Position = 13; w.Write(Encoding.ASCII.GetBytes("TRC"));
            ms.Position = 400;
            w.Write(new byte[16]);
            w.Write(new byte[] { 0, 0, 5, 0, 10, 0 });
            w.Write(10);
            w.Write(new byte[3]); w.Write(1f); w.Write(new byte[2]); w.Write(0); w.Write(0); w.Write(0.1f); w.Write(0); w.Write(0); w.Write(0);
            w.Write(SaRef); w.Write(SaRefOffset); w.Write((byte)0); w.Write(0);
            w.Write(SaCenter); w.Write(SaSpan / 10); w.Write(SaSpan); w.Write(SaCenter - SaSpan / 2); w.Write(SaCenter + SaSpan / 2); w.Write(0.0); w.Write(SaSpan);
            double[] channel = Channels.Find(c => Math.Abs(SaCenter - c[1]) <= c[2] / 2);
            w.Write((short)(channel == null ? 0 : channel[0])); w.Write(new byte[12]); w.Write(SaRbw); w.Write(SaRbw); w.Write(0); w.Write((short)461); w.Write(new byte[3]);
            w.Write(0); w.Write(0); w.Write((byte)0); w.Write(0.0); w.Write(0.0); w.Write((byte)0); w.Write(0.0); w.Write(0.0); w.Write((byte)0);
            w.Write(0); w.Write(0); w.Write(0); w.Write(0f); w.Write(0.0); w.Write(0.0); w.Write(0.0);
            w.Write(new byte[] { 1, 1, 1, 1, 0 }); w.Write(-50.0);
            for (int k = 0; k < 6; k++)
            {
                double[] d = SaTrace(SaMkTrace[k]);
                int p = SaMkPt[k], q = SaMkDel[k];
                w.Write(SaMkOn[k]); w.Write(SaMkTrace[k]); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(SaMkCont[k]); w.Write(0);
                w.Write((short)p); w.Write((short)q);
                w.Write(SaFreq(p)); w.Write(d[p]); w.Write(SaFreq(q) - SaFreq(p)); w.Write(d[q] - d[p]);
            }
            w.Write(0); w.Write(0.0); w.Write((byte)0); w.Write((byte)SaPeakTable); w.Write((float)SaPeakTh); w.Write((float)SaPeakEx); w.Write(SaPeakType);
            for (int k = 0; k < 4; k++)
            {
                w.Write(SaTraceMode[k]); w.Write(SaDetector[k]); w.Write((short)0); w.Write(0); w.Write(0f); w.Write(0); w.Write(new byte[8]);
            }
            w.Write(new byte[20]);
            ms.Position = 1280;
            for (int n = 0; n < 2; n++)
            {
                w.Write(0); w.Write(SaDomain); w.Write(SaRelative); w.Write((byte)SaLimitPoints[n].Count); w.Write(1);
                w.Write(SaMarginOn[n]); w.Write(SaMargin[n]); w.Write(SaLineOn[n]); w.Write(SaLine[n]); w.Write((ushort)0);
                w.Write(SaLimitOn[n]); w.Write(SaLimitType[n]); w.Write((short)SaLimitPoints[n].Count);
                foreach (double[] p in SaLimitPoints[n]) { w.Write(p[0]); w.Write(p[1]); }
                w.Write((short)9166); w.Write((byte)SaThreOn[n]); w.Write((float)SaThre[n]); w.Write((short)1206); w.Write(new byte[37]);
            }
            w.Write(new byte[] { 0, 0, 4, 0, 0, 0, 0 });
            double main = SaTrace(0).Max();
            if (Mode == 21)
            {
                w.Write((byte)0); w.Write((short)10); w.Write(0); w.Write(SaSpan); w.Write(new byte[6]);
                w.Write(SaCenter); w.Write(3.84e6); w.Write(5e6); w.Write(30e3); w.Write(0.1f); w.Write((float)main); w.Write((float)(main - 66)); w.Write(0);
                for (int k = 0; k < 5; k++)
                {
                    w.Write(new byte[] { 1, 0, 0, 0, 0 }); w.Write(0); w.Write((short)1); w.Write(30e3);
                    w.Write(2.5e6 + k * 5e6); w.Write(7.5e6 + k * 5e6); w.Write(0.1f); w.Write(-30f - 5 * k); w.Write(-30f - 5 * k); w.Write(-30f); w.Write(-30f);
                }
            }
            else
            {
                w.Write(main); w.Write(0); w.Write((byte)0); w.Write(0.22f); w.Write(3.84e6);
                for (int k = 0; k < 6; k++) { w.Write(k < 2 ? 1 : 0); w.Write(0); w.Write(0); w.Write(3.84e6); w.Write(5e6 * (k + 1)); }
            }
            for (int k = 0; k < 4; k++)
                if (SaTraceMode[k] != 4)
                    for (int i = 0; i < 461; i++) w.Write(saTraces[k, i]);
            if (Mode == 21)
                for (int k = 0; k < 5; k++)
                {
                    w.Write(0); w.Write((byte)0); w.Write((float)(main - 70 - 5 * k)); w.Write(SaCenter - 5e6 * (k + 1)); w.Write(new byte[6]);
                    w.Write((byte)0); w.Write((float)(main - 71 - 5 * k)); w.Write(SaCenter + 5e6 * (k + 1)); w.Write((short)0);
                }
            else
            {
                w.Write(main);
                for (int k = 0; k < 6; k++) { w.Write(main - 60 - 5 * k); w.Write(-60.0 - 5 * k); w.Write(main - 61 - 5 * k); w.Write(-61.0 - 5 * k); }
            }
            w.Write(SaTgOn); w.Write(SaNormOn); w.Write(SaTgRefTrace); w.Write(SaBeep); w.Write(SaMarkn);
            w.Write(SaTgLevel); w.Write(SaTgOffset); w.Write(SaTgStep); w.Write(SaNormRef); w.Write(SaNormPos);
            return ms.ToArray();
        }

        /// <summary>
        /// Applies an imported limit file (to limit line index, 0 and 1 being the first) or a state of
        /// these modes (its mode, centre, span, RBW, reference level and both limit lines, where
        /// SpectrumBlock writes them); false for any other file.
        /// </summary>
        bool SpectrumLoad(int index, byte[] data)
        {
            if (!saReady) SpectrumPreset();
            BinaryReader r = new BinaryReader(new MemoryStream(data));
            if (data.Length >= 90 && Encoding.ASCII.GetString(data, 0, 12) == "CIDHY34\0\0LIM")
            {
                r.BaseStream.Position = 32;
                SaLimit(r, Math.Max(0, index - 1));
                return true;
            }
            int mode = data.Length > 1280 && Encoding.ASCII.GetString(data, 4, 7) == "CIDHY34" ? BitConverter.ToInt32(data, 0) : 0;
            if (mode != 1 && mode != 19 && mode != 21) return false;
            Mode = mode;
            SaRef = BitConverter.ToDouble(data, 459); SaRefOffset = BitConverter.ToDouble(data, 467);
            SaCenter = BitConverter.ToDouble(data, 480); SaSpan = BitConverter.ToDouble(data, 496); SaRbw = BitConverter.ToDouble(data, 550);
            r.BaseStream.Position = 1280;
            SaLimit(r, 0);
            SaLimit(r, 1);
            for (int k = 0; k < 4; k++) saTraces[k, 0] = float.NaN;
            return true;
        }

        /// <summary>Reads limit record n (the layout SpectrumBlock writes at 1280).</summary>
        void SaLimit(BinaryReader r, int n)
        {
            r.ReadInt32(); SaDomain = r.ReadInt32(); SaRelative = r.ReadInt32(); r.ReadBytes(5);
            SaMarginOn[n] = r.ReadInt32(); SaMargin[n] = r.ReadDouble(); SaLineOn[n] = r.ReadInt32(); SaLine[n] = r.ReadDouble(); r.ReadUInt16();
            SaLimitOn[n] = r.ReadInt32(); SaLimitType[n] = r.ReadInt32();
            SaLimitPoints[n] = Enumerable.Range(0, r.ReadInt16()).Select(i => new[] { r.ReadDouble(), r.ReadDouble() }).ToList();
            r.ReadInt16(); SaThreOn[n] = r.ReadByte(); SaThre[n] = r.ReadSingle(); r.ReadBytes(39);
        }
    }
}
