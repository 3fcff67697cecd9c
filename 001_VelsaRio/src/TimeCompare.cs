using System;
using System.Collections;
using System.Globalization;

namespace VelsaRio
{
    /// <summary>
    /// Orders FileHead entries by TIME.
    /// </summary>
    public class TimeCompare : IComparer
    {
        public int Compare(object x, object y)
        {
            // The listing gives TIME as "yyyy-MM-dd HH:mm:ss"; disks have none and come first.
            return Time(x).CompareTo(Time(y));
        }

        private static DateTime Time(object head)
        {
            DateTime time;
            DateTime.TryParse(((FileHead)head).TIME, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
            return time;
        }
    }
}
