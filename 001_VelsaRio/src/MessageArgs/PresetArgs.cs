using System;

namespace MessageArgs
{
    /// <summary>
    /// A preset command text.
    /// </summary>
    public class PresetArgs : EventArgs
    {
        public PresetArgs(string cmd)
        {
            Cmd = cmd;
        }
        public string Cmd { get; private set; }
    }
}
