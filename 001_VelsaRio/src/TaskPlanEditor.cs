using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of measurement task plans.
    /// </summary>
    public partial class TaskPlanEditor : Form
    {
        public TaskPlanEditor(HYMonitor monitor, int language, string path)
        {
            InitializeComponent();
        }
    }
}
