/*
 * Carries four quick save settings, Ext, Prename, Nameing and Directory, as event arguments; they
 * are set once in the constructor.
 */
using System;

namespace MessageArgs
{
    /// <summary>
    /// Quick save settings.
    /// </summary>
    public class QuickSaveArgs : EventArgs
    {
        public QuickSaveArgs(string ext, string prename, bool nameing, string directory)
        {
            Ext = ext;
            Prename = prename;
            Nameing = nameing;
            Directory = directory;
        }
        /// <summary>
        /// Private setters keep each value fixed after construction.
        /// </summary>
        public string Ext { get; private set; }
        public string Prename { get; private set; }
        public bool Nameing { get; private set; }
        public string Directory { get; private set; }
    }
}
