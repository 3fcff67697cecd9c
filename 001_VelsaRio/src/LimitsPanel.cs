using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Base of the panels that edit the result limits of a task plan step.
    /// </summary>
    public class LimitsPanel : UserControl
    {
    }
}
