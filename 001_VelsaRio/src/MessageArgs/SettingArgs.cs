using System;

namespace MessageArgs
{
    /// <summary>
    /// A command text for the connected instrument.
    /// </summary>
    public class SettingArgs : EventArgs
    {
        public SettingArgs(string cmd)
        {
            Cmd = cmd;
        }
        public string Cmd { get; private set; }
    }
}
