using System;
using VelsaRio;

namespace MessageArgs
{
    /// <summary>
    /// Parameters newly read from the instrument or a file.
    /// </summary>
    public class UpdateParaArgs : EventArgs
    {
        public UpdateParaArgs(Parameters pm)
        {
            Pm = pm;
        }
        public Parameters Pm { get; private set; }
    }
}
