using System;

namespace MessageArgs
{
    /// <summary>
    /// Progress of a running transfer.
    /// </summary>
    public class UpdateProgressArgs : EventArgs
    {
        public UpdateProgressArgs(int rate)
        {
            Rate = rate;
        }
        public int Rate { get; private set; }
    }
}
