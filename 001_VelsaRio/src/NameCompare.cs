using System.Collections;

namespace VelsaRio
{
    /// <summary>
    /// Orders FileHead entries by NAME.
    /// </summary>
    public class NameCompare : IComparer
    {
        public int Compare(object x, object y)
        {
            return string.Compare(((FileHead)x).NAME, ((FileHead)y).NAME);
        }
    }
}
