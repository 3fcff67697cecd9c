using System;

namespace MessageArgs
{
    /// <summary>
    /// Picture style for print or copy: 0 normal, 1 black-and-white, 2 economic.
    /// </summary>
    public class PictureArgs : EventArgs
    {
        public PictureArgs(short type)
        {
            Type = type;
        }
        public short Type { get; private set; }
    }
}
