using System;
using System.Collections;

namespace VelsaRio
{
    /// <summary>
    /// Orders FileHead entries by TIME.
    /// </summary>
    public class TimeCompare : IComparer
    {
        public int Compare(object x, object y)
        {
            // The text of TIME comes with the instrument's listing format (device file transfer).
            throw new NotImplementedException();
        }
    }
}
