using System;

namespace VelsaRio
{
    /// <summary>
    /// Path of the folder a FileOperation window shows on the instrument's disk.
    /// </summary>
    public class AddressBar
    {
        public string GetPath()
        {
            throw new NotImplementedException();
        }
    }
}
