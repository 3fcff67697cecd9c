using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Reads and writes .trc plot files, and keeps the settings (folders, recent files, the
    /// instrument's address) in Settings.xml beside the program.
    /// </summary>
    class FileIO
    {
        public static string SettingsFile = Path.Combine(Application.StartupPath, "Settings.xml");
        /// <summary>
        /// Number of entries in the recent-file list.
        /// </summary>
        public const int HistoryCount = 4;
        private string path;

        public FileIO(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// A .trc file is the instrument's trace buffer, with the plot's current settings written
        /// into it by SetPlot; the buffer given is left unchanged.
        /// </summary>
        public void WriteFile(_DataSource[] ds, InfoStruct info, byte[] deviceFile)
        {
            byte[] buffer = (byte[])deviceFile.Clone();
            ComFunction.SetPlot(ref buffer, ds, info);
            File.WriteAllBytes(path, buffer);
        }

        public byte[] ReadFile()
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// The text of the settings node at xpath, "" when there is none.
        /// </summary>
        public static string ReadPath(string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(SettingsFile);
            XmlNode node = doc.SelectSingleNode(xpath);
            return node == null ? "" : node.InnerText;
        }

        public static void WritePath(string value, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(SettingsFile);
            doc.SelectSingleNode(xpath).InnerText = value;
            doc.Save(SettingsFile);
        }

        /// <summary>
        /// Puts a file at the top of the recent-file list.
        /// </summary>
        public static void AddHistory(string file)
        {
            string[] items = new string[HistoryCount];
            for (int i = 0; i < HistoryCount; i++)
                items[i] = ReadPath("//RecentFiles/HistoryItem[" + (i + 1) + "]");
            int n = 0;
            WritePath(file, "//RecentFiles/HistoryItem[1]");
            for (int i = 0; i < HistoryCount && n < HistoryCount - 1; i++)
            {
                if (items[i] != file)
                {
                    n++;
                    WritePath(items[i], "//RecentFiles/HistoryItem[" + (n + 1) + "]");
                }
            }
        }
    }
}
