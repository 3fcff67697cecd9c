/*
 * Validates and normalizes numbers typed into frequency and amplitude fields. Text is first
 * checked by IsMatch against a number pattern built around the decimal separator that
 * GetMultilanguageInfor reads from the user's regional settings. It is then parsed, scaled by a
 * unit suffix or converted to dBm, and clamped to [min, max]. The result is written back through
 * the ref argument and returned as display text. Invalid text shows an error box, leaves the ref
 * value unchanged and returns that value's text instead.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VelsaRio
{
    public class InputCheck
    {
        /// <summary>
        /// Needs at least two characters and compares only the separator's first character, so with
        /// '.' as separator "05" gives true, while "0.5" and "0" give false.
        /// </summary>
        public static bool SpecialCheck(string str)
        {
            char[] separator = GetMultilanguageInfor("sDecimal").ToString().ToCharArray();
            if (str.Length <= 1)
            {
                return false;
            }

            if ((str.ToCharArray()[0] == '0') && (str.ToCharArray()[1] != separator[0]))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static string FrequencyCheck(ref double frequency, string strvalue, double max, double min)
        {
            double unit = 1;
            int index = 0;
            // Order matters: "GHZ" sits before "HZ", so "1GHZ" hits index 1 (×1e9) before the
            // generic "HZ" at index 6, which keeps unit 1.
            string[] suffixes = new string[] { "G", "GHZ", "M", "MHZ", "K", "KHZ", "HZ" };
            string number = strvalue.ToUpper();
            for (index = 0; index < suffixes.Length; index++)
            {
                if (number.EndsWith(suffixes[index]))
                {
                    break;
                }
            }

            if (index < suffixes.Length)
            {
                // Pairs of indices share a scale: 0–1 giga, 2–3 mega, 4–5 kilo.
                if (index < 2)
                {
                    unit = 1e9;
                }
                else if (index < 4)
                {
                    unit = 1e6;
                }
                else if (index < 6)
                {
                    unit = 1e3;
                }
                // Replace removes every occurrence of the suffix, not only the trailing one.
                number = number.Replace(suffixes[index], "");
            }

            if (!IsMatch(number))
            {
                strvalue = frequency.ToString();
                MessageBox.Show("Invalid value!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                frequency = Convert.ToDouble(number);
                // Without a suffix, unit is still 1, so scaling only changes the value when a
                // suffix was stripped.
                if (!number.Equals(strvalue))
                {
                    frequency = frequency * unit;
                }

                // Example: "5GHz" with max 3e9 becomes 5e9, is clamped to 3e9 and returns
                // "3000000000".
                if (frequency < min)
                    frequency = min;
                else if (frequency > max)
                    frequency = max;
                strvalue = frequency.ToString();
            }

            return strvalue;
        }

        public static string AmplitudeCheck(ref double amplitude, string value, double max, double min)
        {
            if (!IsMatch(value))
            {
                value = amplitude.ToString();
                MessageBox.Show("Invalid value!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                amplitude = Convert.ToDouble(value);

                if (amplitude < min)
                    amplitude = min;
                else if (amplitude > max)
                    amplitude = max;
                value = amplitude.ToString();
            }

            return value;
        }

        public static string AmplitudeCheck(ref double amplitude, string value, int unit, double max, double min, int device, int inputz)
        {
            if (!IsMatch(value))
            {
                // Device 0 uses DbmToOtherUnit with inputz narrowed to short; any other device
                // uses DbmToOtherUnitForHY.
                if (0 == device)
                    value = CommFunctions.DbmToOtherUnit(amplitude, unit, (short)inputz).ToString();
                else
                    value = CommFunctions.DbmToOtherUnitForHY(amplitude, unit, inputz).ToString();

                MessageBox.Show("Invalid value!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Input in the selected unit is converted to dBm before clamping, so min and max
                // are in dBm; the returned text is in the selected unit, as on the invalid path.
                amplitude = CommFunctions.OtherUnitToDbm(Convert.ToDouble(value), unit, inputz);

                if (amplitude < min)
                    amplitude = min;
                else if (amplitude > max)
                    amplitude = max;
                if (0 == device)
                    value = CommFunctions.DbmToOtherUnit(amplitude, unit, (short)inputz).ToString();
                else
                    value = CommFunctions.DbmToOtherUnitForHY(amplitude, unit, inputz).ToString();
            }

            return value;
        }

        public static bool Check(string value, string format)
        {
            // Matches anywhere in value unless format itself is anchored with ^ and $.
            return System.Text.RegularExpressions.Regex.IsMatch(value, format);
        }

        public static object GetMultilanguageInfor(string name)
        {
            RegistryKey myKey;
            object value;
            myKey = Registry.CurrentUser.OpenSubKey("Control Panel\\International");
            // No such key off Windows: the only name asked for is sDecimal.
            value = myKey == null ? System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator : myKey.GetValue(name);
            // The key is closed once its value has been read.
            if (myKey != null) myKey.Close();
            return value;
        }

        public static bool IsMatch(string value)
        {
            string decimalSeparator = GetMultilanguageInfor("sDecimal").ToString();
            // Allows an optional minus, digits with at most one separator and at least one digit
            // beside it, then an optional exponent. With '.', "-1.5e3", ".5" and "5." match, while
            // ".", "+1" and "1,000" do not; the backslash keeps the separator literal.
            string pattern = "^(-?)([0-9]*\\" + decimalSeparator + "?[0-9]+|[0-9]+\\" + decimalSeparator + "?[0-9]*)([eE][+-]?[0-9]+)?$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }
    }
}
