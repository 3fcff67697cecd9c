using System;
using System.Collections;
using System.Threading;

namespace VelsaRio
{
    /// <summary>
    /// File transfer link of a FileOperation window to the instrument's disk.
    /// </summary>
    public class DTF
    {
        /// <summary>
        /// Handle of the instrument the commands go to.
        /// </summary>
        public int HANDLE;
        /// <summary>
        /// Held while a command runs on the instrument.
        /// </summary>
        public Mutex CMDMUTEX = new Mutex();
        /// <summary>
        /// Free space of the instrument's disk in MB.
        /// </summary>
        public double FREESPACE;

        /// <summary>
        /// Lists the folder path of the instrument's disk as FileHead entries.
        /// </summary>
        public ArrayList GetFileHeads(string path)
        {
            throw new NotImplementedException();
        }
    }
}
