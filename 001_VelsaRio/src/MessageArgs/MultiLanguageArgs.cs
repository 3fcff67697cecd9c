using System;

namespace MessageArgs
{
    /// <summary>
    /// Language chosen in the menu (index into language.xml's country list).
    /// </summary>
    public class MultiLanguageArgs : EventArgs
    {
        public MultiLanguageArgs(short mode)
        {
            Mode = mode;
        }
        public short Mode { get; private set; }
    }
}
