namespace VelsaRio
{
    /// <summary>
    /// Measurement of a task plan step; the value is the mode code at the start of a .STA file.
    /// </summary>
    public enum MeasuringMode
    {
        SpectrumAnalyzer,
        ChannelPower,
        OccupiedBandwidth
    }
}
