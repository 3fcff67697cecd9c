/*
 * Reads and writes an amplitude corrections file: Load walks it line by line, filling the global
 * switches, each set's on flag and step, and each set's frequency/amplitude points; Save writes
 * the same fields back in the order Load expects, so a saved file loads to the same values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace VelsaRio
{
    /// <summary>
    /// An amplitude corrections file in the text format TGModule.SaveCorrections writes: the
    /// switches in a [CONTROL] section and the antenna, cable, other and user sets, "X,Y," per
    /// point between "<," and ">,", in a [DATA] section.
    /// </summary>
    public class CorrectionsFile
    {
        public static readonly string[] Names = { "ANTENNA", "CABLE", "OTHER", "USER" };
        /// <summary>
        /// Load sets these to 0 or 1; Save treats any positive value as ON or LOG.
        /// </summary>
        public int CorrEn, CorrFreqInterp;
        public Correction[] Corr = new Correction[4];

        public CorrectionsFile()
        {
            for (int i = 0; i < Corr.Length; i++) Corr[i].points = new ArrayList();
        }

        public void Load(string path)
        {
            // -1 while still in the [CONTROL] section, 4 after [DATA] but before any set name,
            // then the index of the set whose points follow.
            int set = -1;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] s = line.Trim().TrimEnd(',').Split(',');
                string value = s.Length > 1 ? s[1].Trim('<', '>') : "";
                int n = Array.IndexOf(Names, s[0].TrimStart('@'));
                if (s[0] == "[DATA]") set = 4;
                else if (s[0] == "@CORRECTIONS") CorrEn = value == "ON" ? 1 : 0;
                else if (s[0] == "@FREQINTERP") CorrFreqInterp = value == "LOG" ? 1 : 0;
                else if (n >= 0 && set < 0) Corr[n].on = value == "ON";
                else if (n >= 0) { set = n; Corr[n].points.Clear(); }
                else if (s[0].EndsWith("STEP") && set < 0) Corr[Array.IndexOf(Names, s[0].Substring(1, s[0].Length - 5))].step = Convert.ToDouble(value);
                else if (set >= 0 && set < 4 && s.Length == 2) Corr[set].points.Add(new PointD(Convert.ToDouble(s[0]), Convert.ToDouble(s[1])));
            }
        }

        public void Save(string path)
        {
            List<string> lines = new List<string> { "[DESCRIPTION],", "", "[VERSION],", "@A.00.01,", "", "[CONTROL],",
                "@CORRECTIONS,<" + (CorrEn > 0 ? "ON>" : "OFF>"), "@FREQINTERP,<" + (CorrFreqInterp > 0 ? "LOG>" : "LIN>") };
            for (int i = 0; i < 4; i++) lines.Add("@" + Names[i] + ",<" + (Corr[i].on ? "ON>" : "OFF>"));
            for (int i = 0; i < 4; i++) lines.Add("@" + Names[i] + "STEP,<" + Corr[i].step + ">");
            lines.Add("");
            lines.Add("[DATA],");
            for (int i = 0; i < 4; i++)
            {
                lines.Add("@" + Names[i] + ",");
                lines.Add("<,");
                foreach (PointD p in Corr[i].points) lines.Add(p.X + "," + p.Y + ",");
                lines.Add(">,");
            }
            File.WriteAllLines(path, lines);
        }
    }
}
