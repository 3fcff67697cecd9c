using System.Collections;

namespace VelsaRio
{
    /// <summary>
    /// Orders FileHead entries by TYPE.
    /// </summary>
    public class TypeCompare : IComparer
    {
        public int Compare(object x, object y)
        {
            return string.Compare(((FileHead)x).TYPE, ((FileHead)y).TYPE);
        }
    }
}
