namespace VelsaRio
{
    /// <summary>
    /// Parameters of the HY cable and antenna test mode.
    /// </summary>
    public class HY_CATPara : HY_Parameters
    {
        // 频率 (Hz) 与距离
        public double Centerfreq, Startfreq, Stopfreq, Startdist, Stopdist;
        /// <summary>
        /// 0 meters, 1 feet.
        /// </summary>
        public int Distunit;
        /// <summary>
        /// 2 is distance to fault, which uses the distances.
        /// </summary>
        public int Measurementtype;
        /// <summary>
        /// 0 return loss (dB), 1 VSWR, 2 reflection coefficient.
        /// </summary>
        public int Disptype;
        // 限制线
        public HY_Limitstruct[] Limit = new HY_Limitstruct[2];
        public int Limitbeepen;
        // 轨迹与平均 (Tracedisptype 0 data, 1 memory, else both)
        public int Avgflag, Avgnum, TraceEn, Tracedisptype, Tracemathtype;
        // Distance to fault: cable (S1000, S2000, S2500, custom), window (none, rectangular, Hamming,
        // 3-term, 4-term Blackman), frequency view 0/1
        public int Cabletype, Window, FreqViewEn;
        /// <summary>
        /// The displayed trace and the memory trace (empty until saved), in the display type's unit.
        /// </summary>
        public float[] Data, Memory;
    }
}
