using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace VelsaRio
{
    /// <summary>
    /// Unit conversions, peak search and instrument queries shared by the panels and modules.
    /// </summary>
    public static class CommFunctions
    {
        /// <summary>
        /// Unit text of each amplitude unit (index AmpUnit).
        /// </summary>
        public static string[] AmpYAxisUnit = { "dBm", "dBmV", "dBuV", "dBuA", "W", "V", "A" };

        /// <summary>
        /// mode 0: frequency unit index (Hz, kHz, MHz, GHz); mode 2: exponent of a linear value.
        /// </summary>
        public static int GetUnit(double value, int mode)
        {
            int i = 0;
            if (mode == 0)
                while (i < 3 && Math.Abs(value) >= Math.Pow(1000, i + 1)) i++;
            else
                while (i > -3 && value != 0 && Math.Abs(value) < Math.Pow(1000, i)) i--;
            return i;
        }

        /// <summary>
        /// Unit names the amplitude unit offers in a combo box.
        /// </summary>
        public static ArrayList GetAmpUnitString(int ampUnit)
        {
            // A linear unit lists its 1000-steps (the combo index is minus the exponent of GetUnit).
            if (!AmpUnitType(ampUnit)) return new ArrayList { AmpYAxisUnit[ampUnit] };
            string u = AmpYAxisUnit[ampUnit];
            return new ArrayList { u, "m" + u, "u" + u, "n" + u };
        }

        /// <summary>
        /// True for linear amplitude units.
        /// </summary>
        public static bool AmpUnitType(int ampUnit)
        {
            return ampUnit > 3;
        }

        /// <summary>
        /// unit: 0 dBm, 1 dBmV, 2 dBuV, 3 dBuA, 4 W, 5 V, 6 A; inputZ 0 is 50 ohm, else 75 ohm.
        /// </summary>
        public static double DbmToOtherUnit(double dbm, int unit, short inputZ)
        {
            double z = inputZ == 0 ? 50 : 75, w = Math.Pow(10, (dbm - 30) / 10);
            switch (unit)
            {
                case 1: return dbm + 30 + 10 * Math.Log10(z);
                case 2: return dbm + 90 + 10 * Math.Log10(z);
                case 3: return dbm + 90 - 10 * Math.Log10(z);
                case 4: return w;
                case 5: return Math.Sqrt(w * z);
                case 6: return Math.Sqrt(w / z);
                default: return dbm;
            }
        }

        public static double DbmToOtherUnitForHY(double dbm, int ampUnit, int inputZ)
        {
            return DbmToOtherUnit(dbm, ampUnit, (short)inputZ);
        }

        public static double OtherUnitToDbm(double value, int unit, int inputZ)
        {
            double z = inputZ == 0 ? 50 : 75;
            switch (unit)
            {
                case 1: return value - 30 - 10 * Math.Log10(z);
                case 2: return value - 90 - 10 * Math.Log10(z);
                case 3: return value - 90 + 10 * Math.Log10(z);
                case 4: return 10 * Math.Log10(value) + 30;
                case 5: return 10 * Math.Log10(value * value / z) + 30;
                case 6: return 10 * Math.Log10(value * value * z) + 30;
                default: return value;
            }
        }

        public static double OtherUnitToDbmForHY(double value, int ampUnit, int inputZ)
        {
            return OtherUnitToDbm(value, ampUnit, inputZ);
        }

        /// <summary>
        /// Converts value in the unit named by unitText to dBm.
        /// </summary>
        public static double OtherUnitToDbm_Pre(double value, string unitText, int inputZ)
        {
            int unit = Array.IndexOf(AmpYAxisUnit, unitText), prefix = 0;
            if (unit < 0)
            {
                prefix = " mun".IndexOf(unitText[0]);
                unit = Array.IndexOf(AmpYAxisUnit, unitText.Substring(1));
            }
            return OtherUnitToDbm(value * Math.Pow(1000, -prefix), unit, inputZ);
        }

        /// <summary>
        /// Argument of an amplitude command, value followed by its unit, with a leading space.
        /// </summary>
        public static string getampcmdstring(int ampUnit, double value, string unitText)
        {
            // An item such as "-dBm" enters the value negated.
            if (unitText.StartsWith("-")) return " " + (-value).ToString(System.Globalization.CultureInfo.InvariantCulture) + unitText.Substring(1);
            return " " + value.ToString(System.Globalization.CultureInfo.InvariantCulture) + unitText;
        }

        /// <summary>
        /// Level shown in power density mode for the resolution bandwidth rbw.
        /// </summary>
        public static double GetAmpPSD(double dbm, double rbw, byte psdMode)
        {
            // Density mode shows the level per hertz of the resolution bandwidth.
            return psdMode == 1 && rbw > 0 ? dbm - 10 * Math.Log10(rbw) : dbm;
        }

        /// <summary>
        /// Marker peak functions on trace data: 0 peak, 1 minimum, 2 next peak, 3 next right,
        /// 4 next left, 5 peak to peak, 6 peak table.
        /// </summary>
        public static void peaksearch(HY_Para para, double[,] data, int mode)
        {
            int m = para.Markn, t = para.Mark[m].markertotrace, n = data.GetLength(1), x = para.Mark[m].MkPtX;
            double[] d = new double[n];
            for (int i = 0; i < n; i++) d[i] = data[t, i];
            List<int> peaks = Peaks(d, para.PeakExValue, para.PeakThValue);
            if (mode == 6)
            {
                // The table holds the peaks (peak type 0) or the valleys, strongest first.
                if (para.PeakType != 0) { for (int i = 0; i < n; i++) d[i] = -d[i]; peaks = Peaks(d, para.PeakExValue, double.MinValue); }
                peaks.Sort((a, b) => d[b].CompareTo(d[a]));
                para.PeakList = peaks;
                return;
            }
            int k = -1;
            if (mode == 0 || mode == 5) k = Array.IndexOf(d, d.Max());
            else if (mode == 1) k = Array.IndexOf(d, d.Min());
            else if (mode == 2) k = peaks.Where(i => d[i] < d[x]).OrderBy(i => -d[i]).DefaultIfEmpty(-1).First();
            else if (mode == 3) k = peaks.Where(i => i > x).DefaultIfEmpty(-1).First();
            else if (mode == 4) k = peaks.Where(i => i < x).DefaultIfEmpty(-1).Last();
            if (k < 0) return;
            SetMarker(para, k, d[k], n);
            if (mode == 5)
            {
                // Peak to peak: the delta marker goes to the lowest point.
                int v = Array.IndexOf(d, d.Min());
                para.Mark[m].MkPtDelX = v;
                para.Mark[m].MkValDelX = para.StartFreqValue + (para.StopFreqValue - para.StartFreqValue) * v / (n - 1) - para.Mark[m].MkValX;
                para.Mark[m].MkValDelY = d[v] - d[k];
            }
        }

        static void SetMarker(HY_Para para, int k, double y, int n)
        {
            para.Mark[para.Markn].modeFlag = Math.Max(1, para.Mark[para.Markn].modeFlag);
            para.Mark[para.Markn].MkPtX = k;
            para.Mark[para.Markn].MkValX = para.StartFreqValue + (para.StopFreqValue - para.StartFreqValue) * k / (n - 1);
            para.Mark[para.Markn].MkValY = y;
        }

        /// <summary>
        /// Points of d that are above the threshold and rise at least excursion dB above the
        /// lowest point on each side before a higher point (or the end of the trace).
        /// </summary>
        public static List<int> Peaks(double[] d, double excursion, double threshold)
        {
            List<int> peaks = new List<int>();
            for (int i = 0; i < d.Length; i++)
            {
                if (d[i] < threshold || (i > 0 && d[i - 1] > d[i]) || (i < d.Length - 1 && d[i + 1] >= d[i])) continue;
                double left = d[i], right = d[i];
                for (int j = i - 1; j >= 0 && d[j] <= d[i]; j--) left = Math.Min(left, d[j]);
                for (int j = i + 1; j < d.Length && d[j] <= d[i]; j++) right = Math.Min(right, d[j]);
                if (d[i] - Math.Max(left, right) >= excursion) peaks.Add(i);
            }
            return peaks;
        }

        /// <summary>
        /// Reads the option register (the numbers of the installed options) and firmware version of
        /// the instrument into para.
        /// </summary>
        public static void getinformation(HY_Parameters para, int handle)
        {
            para.Showoptions = InstruLink.Query(handle, "system:options?");
            foreach (string n in para.Showoptions.Split(','))
                if (n.Trim() != "") para.Optionregister[Convert.ToInt32(n)] = true;
            para.FWversion = InstruLink.Query(handle, "system:firmware?");
        }
    }
}
