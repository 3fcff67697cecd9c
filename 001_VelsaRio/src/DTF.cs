using System;
using System.Collections;
using System.Globalization;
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
        /// Lists the folder path of the instrument's disk as FileHead entries (the instrument answers
        /// one "name,type,size,time" line each) and reads the free space of its location.
        /// </summary>
        public ArrayList GetFileHeads(string path)
        {
            ArrayList heads = new ArrayList();
            foreach (string line in InstruLink.Query(HANDLE, "mmemory:catalog? " + path).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] s = line.Split(',');
                heads.Add(new FileHead { NAME = s[0], TYPE = s[1], SIZE = s[2], TIME = s[3] });
            }
            FREESPACE = double.Parse(InstruLink.Query(HANDLE, "mmemory:free? " + path), CultureInfo.InvariantCulture);
            return heads;
        }
    }
}
