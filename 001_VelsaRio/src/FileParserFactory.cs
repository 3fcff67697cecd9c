namespace VelsaRio
{
    /// <summary>
    /// Gives the parser of one file format; device.xml //fileparsertype names the subclasses.
    /// </summary>
    public abstract class FileParserFactory
    {
        public abstract FileParser GetFileParser();
    }
}
