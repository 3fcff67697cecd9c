// Stand-in for the analyser instrument: the instrument's file store and firmware upgrade.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Analyser
{
    public partial class Instrument
    {
        /// <summary>A file of the store (Data null: a folder) and the time it was written.</summary>
        public class Stored
        {
            public byte[] Data;
            public DateTime Time;
        }

        /// <summary>The storage locations and their capacity in bytes.</summary>
        public Dictionary<string, long> Locations = new Dictionary<string, long> { { "Internal", 64L << 20 }, { "SD", 2048L << 20 }, { "USB", 1024L << 20 } };
        /// <summary>The file store by path, "location/folder/name".</summary>
        public SortedDictionary<string, Stored> Disk = Seed();
        MemoryStream image = new MemoryStream();

        static SortedDictionary<string, Stored> Seed()
        {
            SortedDictionary<string, Stored> disk = new SortedDictionary<string, Stored>();
            string[] seed = { "Internal/DATA,,2025-11-30 09:00:00", "Internal/DATA/A.TRC,3000,2026-03-01 10:20:00", "Internal/DATA/B.STA,1200,2026-01-15 08:00:00",
                "Internal/DATA/C.TRC,800,2026-02-10 17:45:10", "Internal/DATA/D.LIM,5000,2025-12-24 12:00:00", "Internal/SETUP,,2025-11-30 09:05:00",
                "Internal/SETUP/X.STA,1400,2026-02-01 09:30:00", "USB/LOG.TXT,100,2026-03-02 11:00:00" };
            foreach (string s in seed)
            {
                string[] a = s.Split(',');
                disk[a[0]] = new Stored { Data = a[1] == "" ? null : Enumerable.Range(0, int.Parse(a[1])).Select(i => (byte)(i * 7 + a[0].Length)).ToArray(), Time = DateTime.Parse(a[2], CultureInfo.InvariantCulture) };
            }
            return disk;
        }

        /// <summary>
        /// Carries out a command of the instrument's file store and firmware upgrade; false leaves it to the others.
        /// mmemory:catalog? path: lines "name,type,size,time" (the root lists the locations, type "... Disk");
        /// mmemory:free? path: free MB of the path's location (the root: of all); mmemory:data? path: the bytes;
        /// mmemory:store path,base64; mmemory:delete path; system:firmware:data offset,base64 (offset 0 starts
        /// an image); system:firmware:update installs it: the image starts with its version, NUL-padded to 16 bytes.
        /// </summary>
        bool Storage(string verb, string arg, ref byte[] reply)
        {
            switch (verb)
            {
                case "mmemory:catalog?":
                    IEnumerable<string> lines = arg == "" ? Locations.Keys.Select(l => l + "," + l + " Disk,,")
                        : Disk.Where(f => f.Key.StartsWith(arg + "/") && f.Key.IndexOf('/', arg.Length + 1) < 0).Select(f => f.Key.Substring(arg.Length + 1) + ","
                            + (f.Value.Data == null ? "FOLDER," : f.Key.Substring(f.Key.LastIndexOf('.') + 1).ToUpperInvariant() + "," + f.Value.Data.Length)
                            + "," + f.Value.Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                    reply = Text(string.Join("\n", lines));
                    return true;
                case "mmemory:free?":
                    string location = arg.Split('/')[0];
                    long free = Locations.Where(l => location == "" || l.Key == location).Sum(l => l.Value - Disk.Where(f => f.Key.StartsWith(l.Key + "/") && f.Value.Data != null).Sum(f => (long)f.Value.Data.Length));
                    reply = Text((free / 1048576.0).ToString("0.00", CultureInfo.InvariantCulture));
                    return true;
                case "mmemory:data?":
                    reply = Disk[arg].Data;
                    return true;
                case "mmemory:store":
                    int comma = arg.LastIndexOf(',');
                    Disk[arg.Substring(0, comma)] = new Stored { Data = Convert.FromBase64String(arg.Substring(comma + 1)), Time = DateTime.Now };
                    return true;
                case "mmemory:delete":
                    foreach (string key in Disk.Keys.Where(k => k == arg || k.StartsWith(arg + "/")).ToList())
                        Disk.Remove(key);
                    return true;
                case "system:firmware:data":
                    string[] a = arg.Split(',');
                    byte[] chunk = Convert.FromBase64String(a[1]);
                    int at = int.Parse(a[0]);
                    if (at == 0) image = new MemoryStream();
                    image.Position = at;
                    image.Write(chunk, 0, chunk.Length);
                    return true;
                case "system:firmware:update":
                    Firmware = Encoding.ASCII.GetString(image.ToArray(), 0, 16).TrimEnd('\0');
                    return true;
            }
            return false;
        }
    }
}
