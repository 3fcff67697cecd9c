using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of a corrections or antenna file in the HY format.
    /// </summary>
    public partial class AntennaEditor : Form
    {
        public AntennaEditor(CorrectionsFile file, int index, int language)
        {
            InitializeComponent();
        }
    }
}
