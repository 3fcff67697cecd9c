using System;

namespace MessageArgs
{
    /// <summary>
    /// Hash code of the window whose alignment is over.
    /// </summary>
    public class AlignmentOverArgs : EventArgs
    {
        public AlignmentOverArgs(int hashcode)
        {
            Hashcode = hashcode;
        }
        public int Hashcode { get; private set; }
    }
}
