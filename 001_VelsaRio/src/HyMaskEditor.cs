using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of a new limit (mask) file in the HY format.
    /// </summary>
    public partial class HyMaskEditor : Form
    {
        public HyMaskEditor(int language, int index)
        {
            InitializeComponent();
        }
    }
}
