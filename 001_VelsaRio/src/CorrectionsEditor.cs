using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of a new amplitude corrections file in the first format.
    /// </summary>
    public partial class CorrectionsEditor : Form
    {
        public CorrectionsEditor(int index, int language)
        {
            InitializeComponent();
        }
    }
}
