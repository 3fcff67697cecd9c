namespace Handheld_Software_Tools
{
    /// <summary>
    /// One stored-trace header of the instrument: s holds name, type, mode and time as cut from
    /// the 58-byte record, with their NUL padding.
    /// </summary>
    public class FileHead
    {
        public string name;
        public string type;
        public string mode;
        public string time;

        public FileHead(string[] s)
        {
            name = s[0].TrimEnd('\0');
            type = s[1].TrimEnd('\0');
            mode = s[2].TrimEnd('\0');
            time = s[3].TrimEnd('\0');
        }
    }
}
