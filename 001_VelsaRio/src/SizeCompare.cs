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
            // The listing gives SIZE in bytes; folders and disks have none and come first.
            return Size(x).CompareTo(Size(y));
        }

        private static long Size(object head)
        {
            long size;
            return long.TryParse(((FileHead)head).SIZE, out size) ? size : -1;
        }
    }
}
