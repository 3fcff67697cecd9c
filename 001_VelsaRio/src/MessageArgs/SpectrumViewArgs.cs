using System;

namespace MessageArgs
{
    /// <summary>
    /// Frame and action of the spectrum view.
    /// </summary>
    public class SpectrumViewArgs : EventArgs
    {
        public SpectrumViewArgs(int frame, int action)
        {
            Frame = frame;
            Action = action;
        }
        public int Frame { get; private set; }
        public int Action { get; private set; }
    }
}
