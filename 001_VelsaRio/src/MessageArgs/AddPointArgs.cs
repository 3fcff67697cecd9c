using System;
using VelsaRio;

namespace MessageArgs
{
    /// <summary>
    /// A point to add and how to add it.
    /// </summary>
    public class AddPointArgs : EventArgs
    {
        public AddPointArgs(PointR p, bool mode)
        {
            P = p;
            Mode = mode;
        }
        public PointR P { get; private set; }
        public bool Mode { get; private set; }
    }
}
