namespace VelsaRio
{
    /// <summary>
    /// An amplitude corrections file in the HY format, edited by AntennaEditor.
    /// </summary>
    public class CorrectionsFile
    {
    }
}
