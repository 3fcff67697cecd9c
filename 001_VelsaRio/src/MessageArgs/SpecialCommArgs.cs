using System;

namespace MessageArgs
{
    /// <summary>
    /// A special command action code.
    /// </summary>
    public class SpecialCommArgs : EventArgs
    {
        public SpecialCommArgs(int act)
        {
            Act = act;
        }
        public int Act { get; private set; }
    }
}
