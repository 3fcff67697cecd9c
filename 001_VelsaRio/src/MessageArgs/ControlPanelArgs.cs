using System;

namespace MessageArgs
{
    /// <summary>
    /// Number of the control panel to open.
    /// </summary>
    public class ControlPanelArgs : EventArgs
    {
        public ControlPanelArgs(int n)
        {
            N = n;
        }
        public int N { get; private set; }
    }
}
