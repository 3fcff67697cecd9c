namespace VelsaRio
{
    /// <summary>
    /// Positions of the peak commands in scpi.xml. The per-marker ones take one entry for each of
    /// the 6 markers (position + Markn).
    /// </summary>
    public enum CmdIdx
    {
        fetrPp = 1102,
        contPeakMode = 1108,
        peakNextMax = 1114,
        peakNextRight = 1120,
        peakNextLeft = 1126,
        peakPeakSearch = 1132,
        peakToCenter = 1138,
        peakMinSearch = 1144,
        peakListmode = 1150,
        setPtype,
        setPextr,
        setPthre
    }
}
