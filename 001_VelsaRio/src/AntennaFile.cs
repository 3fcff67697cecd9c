namespace VelsaRio
{
    /// <summary>
    /// An antenna factor file: a corrections file whose antenna set AntennaEditor edits.
    /// </summary>
    public class AntennaFile : CorrectionsFile
    {
    }
}
