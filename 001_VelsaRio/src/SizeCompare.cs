using System;
using System.Collections;

namespace VelsaRio
{
    /// <summary>
    /// Orders FileHead entries by SIZE.
    /// </summary>
    public class SizeCompare : IComparer
    {
        public int Compare(object x, object y)
        {
            // The text of SIZE comes with the instrument's listing format (device file transfer).
            throw new NotImplementedException();
        }
    }
}
