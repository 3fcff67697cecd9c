using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of a standard channel table.
    /// </summary>
    public partial class StdEditor : Form
    {
        public StdEditor(int language, int index)
        {
            InitializeComponent();
        }
    }
}
