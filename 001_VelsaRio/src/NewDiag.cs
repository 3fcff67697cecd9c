using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Asks which format a new file gets (radioButton1: the first format).
    /// </summary>
    public partial class NewDiag : Form
    {
        public NewDiag()
        {
            InitializeComponent();
        }
    }
}
