namespace VelsaRio
{
    /// <summary>
    /// Base of the parameter sets a module reads from an instrument or a file and hands to the
    /// control panels through UpdateParameterEvent.
    /// </summary>
    public class Parameters
    {
        /// <summary>
        /// 0 for parameters read from a file, otherwise the set belongs to a connected instrument.
        /// </summary>
        public int Handle { get; set; }
        /// <summary>
        /// Number of the measurement module the set belongs to.
        /// </summary>
        public int Modulenum { get; set; }
    }
}
