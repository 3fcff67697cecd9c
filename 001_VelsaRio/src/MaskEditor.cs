using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of a new limit (mask) file in the first format.
    /// </summary>
    public partial class MaskEditor : Form
    {
        public MaskEditor(int language, int index)
        {
            InitializeComponent();
        }
    }
}
