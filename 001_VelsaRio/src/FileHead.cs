namespace VelsaRio
{
    /// <summary>
    /// One entry of an instrument's file listing. TYPE is "FOLDER", a name ending in "Disk" or the
    /// file's type.
    /// </summary>
    public class FileHead
    {
        public string NAME { get; set; }
        public string TYPE { get; set; }
        public string SIZE { get; set; }
        public string TIME { get; set; }
    }
}
