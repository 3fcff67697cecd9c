// Stand-in for the analyser instrument: the cable and antenna test mode.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Analyser
{
    public partial class Instrument
    {
        // CAT settings (system:preset in CAT restores them). Distances are in the unit CatDistUnit
        // names (0 m, 1 ft); frequencies in Hz. CatMeas 2 is distance to fault, 0 the frequency domain.
        public int CatMeas, CatDispType, CatDistUnit, CatBeep, CatAvgOn, CatAvgCount, CatMath, CatTraceDisp, CatCable, CatWindow, CatFreqView;
        public double CatStart, CatStop, CatStartDist, CatStopDist;
        // Limits: enable, type (0 upper, 1 lower), line enable, line value, points (Hz, value).
        public int[] CatLimitOn = new int[2], CatLimitType = new int[2], CatLineOn = new int[2];
        public double[] CatLineValue = new double[2];
        public double[][] CatLimitPoints = new double[2][];
        /// <summary>The simulated cable: a fault of reflection 0.2 at this many metres, the connector 0.03 at 0.</summary>
        public double CatFault = 25;
        float[] catMemory = new float[0];
        bool catReady;
        static readonly double[] velocity = { 0.85, 0.88, 0.87, 0.80 };

        void CatPreset()
        {
            CatMeas = 2;
            CatStart = 100e6;
            CatStop = 1100e6;
            CatStartDist = 0;
            CatStopDist = 50;
            CatDistUnit = CatDispType = CatBeep = CatAvgOn = CatMath = CatTraceDisp = CatCable = CatWindow = CatFreqView = 0;
            CatAvgCount = 8;
            for (int i = 0; i < 2; i++)
            {
                CatLimitOn[i] = CatLimitType[i] = CatLineOn[i] = 0;
                CatLineValue[i] = 10;
                CatLimitPoints[i] = new double[0];
            }
            catMemory = new float[0];
            catReady = true;
        }

        /// <summary>Carries out a command of the cable and antenna test mode; false leaves it to the others.</summary>
        bool Cat(string verb, string arg, ref byte[] reply)
        {
            if (!catReady) CatPreset();
            string a = arg.ToUpperInvariant();
            Match m = Regex.Match(verb, @"^:calculate:lline([12]):(.*)$");
            int n = m.Success ? m.Groups[1].Value[0] - '1' : 0;
            switch (m.Success ? ":lline:" + m.Groups[2].Value : verb)
            {
                case "debug:pc:allpara?":
                    if (Mode != 5) return false;
                    reply = CatBlock();
                    return true;
                case "system:preset":
                    if (Mode == 5) CatPreset();
                    return false;
                case ":cat:frequency:cent": CatSpan(Number(arg) - (CatStop - CatStart) / 2, Number(arg) + (CatStop - CatStart) / 2); break;
                case ":cat:frequency:start": CatSpan(Number(arg), CatStop); break;
                case ":cat:frequency:stop": CatSpan(CatStart, Number(arg)); break;
                case ":cat:distance:start": if (Number(arg) >= 0 && Number(arg) < CatStopDist) CatStartDist = Number(arg); break;
                case ":cat:distance:stop": if (Number(arg) > CatStartDist) CatStopDist = Number(arg); break;
                case ":cat:distance:unit":
                    int unit = a.StartsWith("FEET") ? 1 : 0;
                    double k = unit == CatDistUnit ? 1 : unit == 1 ? 1 / 0.3048 : 0.3048;
                    CatStartDist *= k;
                    CatStopDist *= k;
                    CatDistUnit = unit;
                    break;
                case ":cat:average:count": if (Number(arg) >= 1) CatAvgCount = (int)Number(arg); break;
                case ":cat:average:state": CatAvgOn = (int)Number(arg); break;
                case ":cat:trace:math": CatMath = Array.IndexOf(new[] { "OFF", "ADD", "SUB", "DIV" }, a); break;
                case ":cat:trace:display": CatTraceDisp = Array.IndexOf(new[] { "DATA", "MEM", "DAM" }, a); break;
                case ":cat:trace:save": catMemory = CatTrace(false); break;
                case ":cat:display:type": CatDispType = Array.IndexOf(new[] { "RL", "VSWR", "LIN" }, a); break;
                case ":cat:cable:type": CatCable = Array.IndexOf(new[] { "S1000", "S2000", "S2500", "CUST" }, a); break;
                case ":cat:window": CatWindow = Array.FindIndex(new[] { "NONE", "RECT", "HAMM", "S3BL", "S4BL" }, w => a.StartsWith(w)); break;
                case ":cat:dtf:fview": CatFreqView = (int)Number(arg); break;
                case ":calculate:lline:control:beep": CatBeep = (int)Number(arg); break;
                case ":lline:state": CatLimitOn[n] = (int)Number(arg); break;
                case ":lline:type": CatLimitType[n] = a.StartsWith("LOW") ? 1 : 0; break;
                case ":lline:y:state": CatLineOn[n] = (int)Number(arg); break;
                case ":lline:y": CatLineValue[n] = Number(arg); break;
                case ":lline:data": CatLimitPoints[n] = arg == "" ? new double[0] : arg.Split(',').Select(Number).ToArray(); break;
                case ":lline:delete":
                    CatLimitPoints[n] = new double[0];
                    CatLimitOn[n] = CatLineOn[n] = 0;
                    break;
                default: return false;
            }
            return true;
        }

        /// <summary>Applies a CAT state file (mode 5, the layout of CatBlock); false for any other file.</summary>
        bool CatLoad(byte[] data)
        {
            if (data.Length < 400 || BitConverter.ToInt32(data, 0) != 5 || System.Text.Encoding.ASCII.GetString(data, 4, 7) != "CIDHY34") return false;
            if (!catReady) CatPreset();
            Mode = 5;
            BinaryReader r = new BinaryReader(new MemoryStream(data, 400, data.Length - 400));
            CatMeas = r.ReadInt32(); CatDispType = r.ReadInt32();
            r.ReadDouble(); CatStart = r.ReadDouble(); CatStop = r.ReadDouble(); CatStartDist = r.ReadDouble(); CatStopDist = r.ReadDouble();
            CatDistUnit = r.ReadInt32(); CatBeep = r.ReadInt32();
            for (int i = 0; i < 2; i++)
            {
                CatLimitOn[i] = r.ReadInt32(); CatLimitType[i] = r.ReadInt32(); CatLineOn[i] = r.ReadInt32(); CatLineValue[i] = r.ReadDouble();
                CatLimitPoints[i] = Enumerable.Range(0, r.ReadInt16() * 2).Select(k => r.ReadDouble()).ToArray();
            }
            CatAvgOn = r.ReadInt32(); CatAvgCount = r.ReadInt32(); r.ReadInt32(); CatTraceDisp = r.ReadInt32();
            CatMath = r.ReadInt32(); CatCable = r.ReadInt32(); CatWindow = r.ReadInt32(); CatFreqView = r.ReadInt32();
            Beeper = r.ReadInt16(); TimeBase = r.ReadInt16(); PowerOn = r.ReadInt16();
            return true;
        }

        /// <summary>An instrument keeps 0 &lt; start &lt; stop: other spans are not taken.</summary>
        void CatSpan(double start, double stop)
        {
            if (start <= 0 || stop <= start) return;
            CatStart = start;
            CatStop = stop;
        }

        /// <summary>
        /// The displayed trace, 461 points: the reflection of the simulated cable over the frequency
        /// span, or (distance to fault without the frequency view) its transform to distance through
        /// the chosen window; in the display type (return loss dB, VSWR, reflection coefficient);
        /// with averaging less noise; with math the memory trace is combined (math false: without).
        /// </summary>
        float[] CatTrace(bool math)
        {
            int N = 461;
            double vf = velocity[Math.Max(0, CatCable)] * 299792458, noise = 0.003 / (CatAvgOn == 1 ? Math.Sqrt(CatAvgCount) : 1);
            double[] re = new double[N], im = new double[N], f = new double[N], g = new double[N];
            for (int i = 0; i < N; i++)
            {
                f[i] = CatStart + (CatStop - CatStart) * i / (N - 1);
                double phase = -4 * Math.PI * f[i] * CatFault / vf, loss = Math.Pow(10, -0.0004 * CatFault * Math.Sqrt(f[i] / 1e6) / 20);
                re[i] = 0.03 + 0.2 * loss * Math.Cos(phase) + Jitter(noise);
                im[i] = 0.2 * loss * Math.Sin(phase) + Jitter(noise);
                g[i] = Math.Sqrt(re[i] * re[i] + im[i] * im[i]);
            }
            if (CatMeas == 2 && CatFreqView == 0)
            {
                double[] w = new double[N];
                for (int k = 0; k < N; k++)
                {
                    double c = 2 * Math.PI * k / (N - 1);
                    w[k] = CatWindow == 2 ? 0.54 - 0.46 * Math.Cos(c) : CatWindow == 3 ? 0.42 - 0.5 * Math.Cos(c) + 0.08 * Math.Cos(2 * c)
                        : CatWindow == 4 ? 0.35875 - 0.48829 * Math.Cos(c) + 0.14128 * Math.Cos(2 * c) - 0.01168 * Math.Cos(3 * c) : 1;
                }
                double metres = CatDistUnit == 1 ? 0.3048 : 1;
                for (int i = 0; i < N; i++)
                {
                    double x = (CatStartDist + (CatStopDist - CatStartDist) * i / (N - 1)) * metres, sr = 0, si = 0;
                    for (int k = 0; k < N; k++)
                    {
                        double p = 4 * Math.PI * f[k] * x / vf;
                        sr += w[k] * (re[k] * Math.Cos(p) - im[k] * Math.Sin(p));
                        si += w[k] * (re[k] * Math.Sin(p) + im[k] * Math.Cos(p));
                    }
                    g[i] = Math.Sqrt(sr * sr + si * si) / w.Sum();
                }
            }
            float[] trace = new float[N];
            for (int i = 0; i < N; i++)
            {
                double v = Math.Min(Math.Max(g[i], 1e-5), 0.99);
                v = CatDispType == 1 ? (1 + v) / (1 - v) : CatDispType == 2 ? v : -20 * Math.Log10(v);
                if (math && catMemory.Length == N)
                    v = CatMath == 1 ? v + catMemory[i] : CatMath == 2 ? v - catMemory[i] : CatMath == 3 ? v / catMemory[i] : v;
                trace[i] = (float)v;
            }
            return trace;
        }

        /// <summary>
        /// The all-parameters block of the CAT mode: the header of Block() up to 400, then Int32
        /// measurement, display type; f64 centre, start, stop frequency, start, stop distance; Int32
        /// distance unit, limit beep; two limits {Int32 enable, type, line enable; f64 line value;
        /// Int16 n; n × (f64 Hz, f64 value)}; Int32 average on, count, trace on, trace display, math,
        /// cable, window, frequency view; Int16 beeper, time base, power-on mode (the system
        /// settings); Int16 n, n × f32 trace; Int16 m, m × f32 memory.
        /// </summary>
        byte[] CatBlock()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(Block(), 0, 400);
            w.Write(CatMeas); w.Write(CatDispType);
            w.Write((CatStart + CatStop) / 2); w.Write(CatStart); w.Write(CatStop); w.Write(CatStartDist); w.Write(CatStopDist);
            w.Write(CatDistUnit); w.Write(CatBeep);
            for (int i = 0; i < 2; i++)
            {
                w.Write(CatLimitOn[i]); w.Write(CatLimitType[i]); w.Write(CatLineOn[i]); w.Write(CatLineValue[i]);
                w.Write((short)(CatLimitPoints[i].Length / 2));
                foreach (double v in CatLimitPoints[i].Take(CatLimitPoints[i].Length / 2 * 2)) w.Write(v);
            }
            foreach (int v in new[] { CatAvgOn, CatAvgCount, 1, CatTraceDisp, CatMath, CatCable, CatWindow, CatFreqView }) w.Write(v);
            w.Write((short)Beeper); w.Write((short)TimeBase); w.Write((short)PowerOn);
            foreach (float[] t in new[] { CatTrace(true), catMemory })
            {
                w.Write((short)t.Length);
                foreach (float v in t) w.Write(v);
            }
            return ms.ToArray();
        }
    }
}
