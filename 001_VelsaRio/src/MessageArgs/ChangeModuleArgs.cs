using System;

namespace MessageArgs
{
    /// <summary>
    /// Code of the measurement module to change to.
    /// </summary>
    public class ChangeModuleArgs : EventArgs
    {
        public ChangeModuleArgs(int module)
        {
            Module = module;
        }
        public int Module { get; private set; }
    }
}
