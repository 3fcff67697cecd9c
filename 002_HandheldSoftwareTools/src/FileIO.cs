namespace Handheld_Software_Tools
{
    class FileIO
    {
        string path;
        public FileIO(string path) { this.path = path; }
        public static string ReadPath(string xpath) { return ""; }
        public static void WritePath(string value, string xpath) { }
        public void WriteFile(_DataSource[] ds, InfoStruct info, byte[] deviceFile) { }
    }
}
