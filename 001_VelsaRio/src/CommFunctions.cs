using System;
using System.Collections;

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
        public static string[] AmpYAxisUnit;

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
            throw new NotImplementedException();
        }

        /// <summary>
        /// True for linear amplitude units.
        /// </summary>
        public static bool AmpUnitType(int ampUnit)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts value in the unit named by unitText to dBm.
        /// </summary>
        public static double OtherUnitToDbm_Pre(double value, string unitText, int inputZ)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        /// <summary>
        /// Marker peak functions on trace data: 0 peak, 1 minimum, 2 next peak, 3 next right,
        /// 4 next left, 5 peak to peak, 6 peak table.
        /// </summary>
        public static void peaksearch(HY_Para para, double[,] data, int mode)
        {
            throw new NotImplementedException();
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
