namespace VelsaRio
{
    /// <summary>
    /// Window of one connected instrument or one opened file; shows what its Module draws.
    /// </summary>
    public class InstrumentMonitor : MultiLangfrm
    {
        public InstrumentMonitor(short language) : base(language)
        {
        }
    }
}
