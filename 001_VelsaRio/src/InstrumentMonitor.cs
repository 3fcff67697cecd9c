using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Window of one connected instrument or one opened file; shows what its Module draws.
    /// </summary>
    public class InstrumentMonitor : Form
    {
    }
}
