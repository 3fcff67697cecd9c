namespace VelsaRio
{
    /// <summary>
    /// An antenna factor file; AntennaEditor edits it like a corrections file.
    /// </summary>
    public class AntennaFile : CorrectionsFile
    {
    }
}
