using System;

namespace MessageArgs
{
    /// <summary>
    /// Serial number of the instrument and level of the panels to close.
    /// </summary>
    public class CloseControlPanelArgs : EventArgs
    {
        public CloseControlPanelArgs(string sn, short level)
        {
            Sn = sn;
            Level = level;
        }
        public string Sn { get; private set; }
        public short Level { get; private set; }
    }
}
