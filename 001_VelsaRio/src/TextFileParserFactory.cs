namespace VelsaRio
{
    /// <summary>
    /// Parser factory of the text files (device.xml //fileparsertype item 0).
    /// </summary>
    public class TextFileParserFactory : FileParserFactory
    {
        public override FileParser GetFileParser()
        {
            return new TextFileParser();
        }
    }
}
