namespace VelsaRio
{
    /// <summary>
    /// Parser factory of the binary HY files (device.xml //fileparsertype item 1).
    /// </summary>
    public class HyFileParserFactory : FileParserFactory
    {
        public override FileParser GetFileParser()
        {
            return new HyFileParser();
        }
    }
}
