namespace VelsaRio
{
    /// <summary>
    /// Measurement of a task plan step; the value is the mode code at the start of a .STA file.
    /// The spectrum analyser family has odd codes (HY_Mode sends list position n as n*2+1, so the
    /// spectrum analyser is 1, ACP 19).
    /// </summary>
    public enum MeasuringMode
    {
        SpectrumAnalyzer = 1,
        ChannelPower = 15,
        OccupiedBandwidth = 17
    }
}
