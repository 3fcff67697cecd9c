using System;

namespace MessageArgs
{
    /// <summary>
    /// Menu state of the main window (see Mainfrm.ControlsUpdate).
    /// </summary>
    public class UpdateMainfrmArgs : EventArgs
    {
        public UpdateMainfrmArgs(short mode)
        {
            Mode = mode;
        }
        public short Mode { get; private set; }
    }
}
