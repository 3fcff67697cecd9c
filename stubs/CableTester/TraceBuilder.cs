// Stand-in for the cable and antenna tester instrument, for testing the program without the device.
using System;
using System.Text;

namespace CableTester
{
    /// <summary>
    /// Computes the current trace of a simulated cable and lays it out the way the program's
    /// ComFunction.GetPlot reads it. Offsets are into the whole buffer, including the 4-byte
    /// length prefix. Limits, the memory trace and the calibration block are left out, so the data
    /// always start at byte 1443 and the buffer is 1443 + 12 * points bytes long.
    /// </summary>
    public static class TraceBuilder
    {
        public const string Serial = "CT2403-0117";
        public const string Firmware = "V1.02.05";
        const double LightSpeed = 299792458.0;
        const double SourceGamma = 0.02;
        const double FaultGamma = 0.3;
        const int DataOffset = 1443;

        /// <summary>
        /// Reflection coefficient seen at the port at frequency f (Hz): a small source mismatch plus
        /// the fault at FaultMetres, delayed by the round trip and damped by the cable loss both
        /// ways. In cable-loss mode the far end is a short, as for a real cable-loss measurement.
        /// </summary>
        public static void Reflection(Settings s, double f, out double re, out double im)
        {
            double end = s.Mode == 3 ? -1.0 : FaultGamma;
            double lossDb = 2 * s.LossDbPerMetre * Math.Sqrt(f / 1e9) * s.FaultMetres;
            double amplitude = end * Math.Pow(10, -lossDb / 20);
            double phase = -4 * Math.PI * f * s.FaultMetres / (s.Velocity * LightSpeed);
            re = SourceGamma + amplitude * Math.Cos(phase);
            im = amplitude * Math.Sin(phase);
        }

        public static byte[] Build(Settings s, DateTime now)
        {
            int n = s.Points;
            byte[] b = new byte[DataOffset + 12 * n];
            double span = s.StopHz - s.StartHz;
            double dbMax = 0, vswrMax = 1, rhoMax = 0, lossSum = 0;
            for (int i = 0; i < n; i++)
            {
                double f = s.StartHz + span * i / Math.Max(n - 1, 1);
                Reflection(s, f, out double re, out double im);
                double rho = Math.Sqrt(re * re + im * im);
                // Return loss is 20 log|G| and cable loss half of it, both stored positive.
                double db = -(s.Mode == 3 ? 10 : 20) * Math.Log10(rho);
                double vswr = (1 + rho) / (1 - rho);
                double magnitude = s.Mode == 1 ? vswr : s.Mode == 2 ? rho : db;
                PutFloat(b, DataOffset + 8 * i, (float)re);
                PutFloat(b, DataOffset + 8 * i + 4, (float)im);
                PutFloat(b, DataOffset + 8 * n + 4 * i, (float)magnitude);
                dbMax = Math.Max(dbMax, db);
                vswrMax = Math.Max(vswrMax, vswr);
                rhoMax = Math.Max(rhoMax, rho);
                lossSum += s.LossDbPerMetre * Math.Sqrt(f / 1e9) * s.FaultMetres;
            }

            PutInt(b, 0, b.Length);
            PutShort(b, 32, 2);
            PutText(b, 34, "RF-B2", 35);
            PutText(b, 69, "LO-B1", 35);
            PutText(b, 104, "TG-B1", 35);
            PutText(b, 139, Serial, 16);
            PutText(b, 155, "CON-B3", 35);
            PutText(b, 190, "A1", 3);
            PutText(b, 193, "BSP 2.1", 10);
            PutText(b, 203, Firmware, 16);
            PutText(b, 219, "DSP 1.10", 20);
            PutText(b, 239, "FPGA 3.4", 10);
            PutText(b, 249, "RFCAL 1.0", 10);
            PutText(b, 259, "2024-03-15 10:20:30", 21);
            PutText(b, 280, "H0117", 10);
            // System date and time in BCD. GetPlot builds its fallback date from the byte at 316 as
            // the day of the month; 317 holds the weekday.
            b[316] = Bcd(now.Day);
            b[317] = Bcd((int)now.DayOfWeek);
            b[318] = Bcd(now.Month);
            PutShort(b, 319, (short)(Bcd(now.Year / 100) << 8 | Bcd(now.Year % 100)));
            b[322] = Bcd(now.Second);
            b[323] = Bcd(now.Minute);
            b[324] = Bcd(now.Hour);

            b[418] = 3;
            // Trace type (0 frequency, 1 cable loss) and the display mode.
            PutInt(b, 419, s.Mode == 3 ? 1 : 0);
            PutText(b, 423, Serial, 20);
            b[447] = 1;
            PutInt(b, 469, s.Mode);
            PutInt(b, 473, n);
            PutInt(b, 477, 3);
            PutText(b, 485, s.Name, 30);
            PutFloat(b, 515, (float)s.LossDbPerMetre);
            PutFloat(b, 519, (float)s.Velocity);
            PutInt(b, 523, 2);
            PutDouble(b, 528, s.StartHz);
            PutDouble(b, 536, s.StopHz);
            // Distance range: 0 to the longest distance the frequency step can resolve.
            PutDouble(b, 560, 0);
            PutDouble(b, 568, (n - 1) * s.Velocity * LightSpeed / (2 * span));

            // Scale table of top and step per division, chosen so the axis covers the data:
            // dB (stored positive) at 581, VSWR at 589, rho at 597.
            double dbStep = Math.Max(1, Math.Ceiling(dbMax / 10));
            PutFloat(b, 581, 0);
            PutFloat(b, 585, (float)dbStep);
            double vswrTop = Math.Min(65, Math.Max(2, Math.Ceiling(vswrMax)));
            PutFloat(b, 589, (float)vswrTop);
            PutFloat(b, 593, (float)((vswrTop - 1) / 10));
            double rhoTop = Math.Max(0.1, Math.Ceiling(rhoMax * 10) / 10);
            PutFloat(b, 597, (float)rhoTop);
            PutFloat(b, 601, (float)(rhoTop / 10));

            // Marker 1 on at mid-span; markers 2 to 6 and both limit blocks stay off, with their
            // levels at the axis bottom (dB stored positive).
            PutInt(b, 632, 1);
            PutDouble(b, 642, (s.StartHz + s.StopHz) / 2);
            double level = new[] { 10 * dbStep, 1, 0, 10 * dbStep }[s.Mode];
            PutDouble(b, 911, level);
            PutDouble(b, 964, level);

            PutText(b, 984, Firmware, 15);
            PutText(b, 999, s.Name, 21);
            PutText(b, 1020, new[] { "FREQ-RL", "FREQ-SWR", "FREQ-Rho", "FREQ-CL" }[s.Mode], 10);
            PutText(b, 1317, now.ToString("yyyy-MM-dd"), 11);
            PutText(b, 1328, now.ToString("HH:mm:ss"), 11);
            PutFloat(b, 1371, (float)(lossSum / n));
            return b;
        }

        static byte Bcd(int v)
        {
            return (byte)(v / 10 * 16 + v % 10);
        }

        static void PutInt(byte[] b, int offset, int v)
        {
            BitConverter.GetBytes(v).CopyTo(b, offset);
        }

        static void PutShort(byte[] b, int offset, short v)
        {
            BitConverter.GetBytes(v).CopyTo(b, offset);
        }

        static void PutFloat(byte[] b, int offset, float v)
        {
            BitConverter.GetBytes(v).CopyTo(b, offset);
        }

        static void PutDouble(byte[] b, int offset, double v)
        {
            BitConverter.GetBytes(v).CopyTo(b, offset);
        }

        /// <summary>ASCII text in a fixed-width field, cut so at least one zero byte ends it.</summary>
        static void PutText(byte[] b, int offset, string text, int width)
        {
            byte[] t = Encoding.ASCII.GetBytes(text);
            Array.Copy(t, 0, b, offset, Math.Min(t.Length, width - 1));
        }
    }
}
