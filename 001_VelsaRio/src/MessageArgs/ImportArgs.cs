using System;

namespace MessageArgs
{
    /// <summary>
    /// A file to import into the instrument.
    /// </summary>
    public class ImportArgs : EventArgs
    {
        public ImportArgs(string path, short index)
        {
            Path = path;
            Index = index;
        }
        public string Path { get; private set; }
        public short Index { get; private set; }
    }
}
