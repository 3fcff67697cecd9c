namespace VelsaRio
{
    /// <summary>
    /// Monitor window of the HY instruments.
    /// </summary>
    public partial class HYMonitor : InstrumentMonitor
    {
        /// <summary>
        /// Handle of the connected instrument; 0 when the window shows a file.
        /// </summary>
        public int InstruHandle;
    }
}
