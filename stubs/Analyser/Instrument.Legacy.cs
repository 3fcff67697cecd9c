// Stand-in for the analyser instrument: the first instrument family's mode (tracking generator, mode code 3).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Analyser
{
    public partial class Instrument
    {
        // Sweep (Hz), reference level and its offset (dBm), amplitude unit, active marker, phase noise marker on and its marker.
        public double TgCenter, TgSpan, TgStep, RefLevel, RefOffset;
        public int AmpUnit, Markn, PhNoise, PhNoiseMarker, Tracen;
        // Markers (frequency, on, trace) and trace modes (0 blank, 1 clear write, 2 max hold, 3 min hold, 4 view).
        public double[] MarkerFreq = new double[12];
        public int[] MarkerOn = new int[12], MarkerTrace = new int[12], TraceMode = new int[4];
        // Trace math: operands A, B (4 the display line), result C, by (0 power, 1 log power), type (0 off, 1 add, 2 subtract).
        public int MathA, MathB, MathC, MathBy, MathType;
        // The signal at the input: a tone (Hz, dBm) over a -70 dBm noise floor; the display line (dBm).
        public double ToneFreq = 1.2e9, ToneLevel = -30, DisplayLine = -60;
        // The imported corrections list (.COR): corrections on, log interpolation, the four tables (antenna, cable, other, user).
        public bool CorrOn, CorrLog;
        public bool[] CorrTableOn = new bool[4];
        public double[] CorrStep = new double[4];
        public List<double[]>[] CorrPoints = { new List<double[]>(), new List<double[]>(), new List<double[]>(), new List<double[]>() };
        float[,] traces = new float[4, 461];
        bool[] restart;

        void LegacyPreset()
        {
            TgCenter = 1e9; TgSpan = 1e9; TgStep = 100e6; RefLevel = RefOffset = 0;
            AmpUnit = Markn = PhNoise = PhNoiseMarker = Tracen = MathA = MathBy = MathType = 0;
            MathB = 1; MathC = 2;
            for (int i = 0; i < 12; i++) { MarkerOn[i] = MarkerTrace[i] = 0; MarkerFreq[i] = 0; }
            MarkerOn[0] = 1; MarkerFreq[0] = ToneFreq;
            TraceMode = new[] { 1, 0, 0, 0 };
            restart = new[] { true, true, true, true };
        }

        /// <summary>Carries out a command of the first instrument family's mode; false leaves it to the others.</summary>
        bool Legacy(string verb, string arg, ref byte[] reply)
        {
            Match m;
            if (verb == "mmemory:load")
            {
                LegacyCorrections(arg);
                return false;
            }
            if (verb == "debug:pc:allpara?" && Mode == 3)
                reply = LegacyBlock();
            else if ((m = Regex.Match(verb, @"^:calculate:marker(\d+):(center|cstep|start|stop|rlevel)$")).Success)
            {
                int k = int.Parse(m.Groups[1].Value) - 1;
                double f = MarkerFreq[k], start = TgCenter - TgSpan / 2, stop = TgCenter + TgSpan / 2;
                if (MarkerOn[k] == 0) return true;
                switch (m.Groups[2].Value)
                {
                    case "center": TgCenter = f; break;
                    case "cstep": TgStep = f; break;
                    case "rlevel": RefLevel = Math.Round(Model(f), 2); break;
                    default:
                        if (m.Groups[2].Value == "start") start = f; else stop = f;
                        if (stop <= start) return true;
                        TgCenter = (start + stop) / 2; TgSpan = stop - start;
                        break;
                }
            }
            else if (verb == ":display:window:trace:y:scale:rlevel")
            {
                double dbm = LegacyLevel(arg);
                if (dbm >= -120 && dbm <= 30) RefLevel = dbm - RefOffset;
            }
            else if ((m = Regex.Match(verb, @"^:trace([1-4]):mode$")).Success)
            {
                int t = int.Parse(m.Groups[1].Value) - 1, mode = Array.IndexOf(new[] { "BLANK", "WRITE", "MAXHOLD", "MINHOLD", "VIEW" }, arg.ToUpperInvariant());
                if (mode < 0) return true;
                TraceMode[t] = mode; Tracen = t; restart[t] = mode == 2 || mode == 3;
            }
            else if (verb == ":trace:math:add" || verb == ":trace:math:subtract")
            {
                int[] v = Array.ConvertAll(arg.ToUpperInvariant().Split(','), s => s == "DLINE" ? 4 : s.StartsWith("TRACE") ? int.Parse(s.Substring(5)) - 1 : -1);
                if (v.Length != 3 || Array.IndexOf(v, -1) >= 0 || v[0] > 3) return true;
                MathC = v[0]; MathA = v[1]; MathB = v[2]; MathType = verb.EndsWith("add") ? 1 : 2;
                // The result trace is shown (view) when it was blank.
                if (TraceMode[MathC] == 0) TraceMode[MathC] = 4;
            }
            else if (verb == ":trace:math:off") MathType = 0;
            else if (verb == ":trace:math:by") MathBy = arg.ToUpperInvariant() == "PLOG" ? 1 : 0;
            else return false;
            return true;
        }

        /// <summary>Level (dBm) at f: the tone, shaped by the resolution bandwidth (span / 50), over the noise floor, plus the corrections.</summary>
        double Model(double f)
        {
            double w = Math.Max(TgSpan / 50, 1e5);
            return 10 * Math.Log10(Math.Pow(10, ToneLevel / 10) * Math.Exp(-Math.Pow((f - ToneFreq) / w, 2)) + 1e-7) + Correction(f);
        }

        /// <summary>
        /// One sweep of 461 points into the traces as their modes say (a hold mode starts, and after a preset
        /// every trace starts, from this sweep), then the trace math into trace C.
        /// </summary>
        void Sweep()
        {
            for (int i = 0; i < 461; i++)
            {
                float v = (float)(Model(TgCenter + TgSpan * (i / 460.0 - 0.5)) + Jitter(0.5));
                for (int t = 0; t < 4; t++)
                    if (TraceMode[t] == 1 || restart[t]) traces[t, i] = v;
                    else if (TraceMode[t] == 2) traces[t, i] = Math.Max(traces[t, i], v);
                    else if (TraceMode[t] == 3) traces[t, i] = Math.Min(traces[t, i], v);
                if (MathType == 0) continue;
                double a = MathA == 4 ? DisplayLine : traces[MathA, i], b = MathB == 4 ? DisplayLine : traces[MathB, i], s = MathType == 1 ? 1 : -1;
                traces[MathC, i] = (float)(MathBy == 1 ? a + s * b : 10 * Math.Log10(Math.Max(1e-20, Math.Abs(Math.Pow(10, a / 10) + s * Math.Pow(10, b / 10)))));
            }
            restart = new bool[4];
        }

        /// <summary>The all-parameters block of this mode, in the layout TGModule reads.</summary>
        byte[] LegacyBlock()
        {
            Sweep();
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(Block(), 0, 400);
            w.Write(TgCenter); w.Write(TgSpan); w.Write(TgStep); w.Write(RefLevel); w.Write(RefOffset);
            w.Write(AmpUnit); w.Write((short)0); w.Write(Markn); w.Write(PhNoise); w.Write(PhNoiseMarker);
            for (int i = 0; i < 12; i++) { w.Write((short)MarkerOn[i]); w.Write((short)MarkerTrace[i]); w.Write(MarkerFreq[i]); }
            w.Write((short)Tracen);
            foreach (int t in TraceMode) w.Write(t);
            w.Write(MathA); w.Write(MathB); w.Write(MathC); w.Write(MathBy); w.Write(MathType == 1 ? 1 : 0); w.Write(MathType == 2 ? 1 : 0);
            w.Write((byte)(CorrOn ? 1 : 0)); w.Write((byte)(CorrLog ? 1 : 0));
            for (int i = 0; i < 4; i++)
            {
                w.Write((byte)(CorrTableOn[i] ? 1 : 0)); w.Write(CorrStep[i]); w.Write((short)CorrPoints[i].Count);
                foreach (double[] p in CorrPoints[i]) { w.Write(p[0]); w.Write(p[1]); }
            }
            w.Write((short)461);
            foreach (float v in traces) w.Write(v);
            return ms.ToArray();
        }

        /// <summary>A level with its unit (dBm, dBmV, dBuV, dBuA, [m|u|n]W, V, A; none is dBm) in dBm at 50 ohm; NaN if it is none.</summary>
        static double LegacyLevel(string arg)
        {
            Match m = Regex.Match(arg.Trim(), @"^([-+]?[0-9.]+(?:[eE][-+]?\d+)?)\s*([a-zA-Z]*)$");
            if (!m.Success) return double.NaN;
            double v = Number(m.Groups[1].Value), z = 10 * Math.Log10(50);
            string u = m.Groups[2].Value.ToUpperInvariant();
            switch (u)
            {
                case "": case "DBM": return v;
                case "DBMV": return v - 30 - z;
                case "DBUV": return v - 90 - z;
                case "DBUA": return v - 90 + z;
            }
            if (u.Length == 2 && "MUN".IndexOf(u[0]) >= 0) { v *= Math.Pow(1000, -1 - "MUN".IndexOf(u[0])); u = u.Substring(1); }
            if (v <= 0) return double.NaN;
            switch (u)
            {
                case "W": return 10 * Math.Log10(v) + 30;
                case "V": return 20 * Math.Log10(v) - z + 30;
                case "A": return 20 * Math.Log10(v) + z + 30;
            }
            return double.NaN;
        }

        /// <summary>Keeps an imported corrections list ("index,name,base64 text" of a .COR) table by table.</summary>
        void LegacyCorrections(string arg)
        {
            string[] a = arg.Split(',');
            if (Path.GetExtension(a[1]).ToUpperInvariant() != ".COR") return;
            string[] names = { "ANTENNA", "CABLE", "OTHER", "USER" };
            int set = -1;
            bool data = false;
            foreach (string line in Encoding.ASCII.GetString(Convert.FromBase64String(a[2])).Split('\n'))
            {
                string[] s = line.Trim().TrimEnd(',').Split(',');
                string key = s[0].TrimStart('@'), val = s.Length > 1 ? s[1].Trim('<', '>') : "";
                int n = Array.IndexOf(names, key), step = key.EndsWith("STEP") ? Array.IndexOf(names, key.Substring(0, key.Length - 4)) : -1;
                if (key == "[DATA]") data = true;
                else if (key == "CORRECTIONS") CorrOn = val == "ON";
                else if (key == "FREQINTERP") CorrLog = val == "LOG";
                else if (step >= 0) CorrStep[step] = Number(val);
                else if (n >= 0 && !data) CorrTableOn[n] = val == "ON";
                else if (n >= 0) { set = n; CorrPoints[n].Clear(); }
                else if (set >= 0 && s.Length == 2) CorrPoints[set].Add(new[] { Number(s[0]), Number(s[1]) });
            }
        }
    }
}
