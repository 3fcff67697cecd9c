using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Picks an instrument and connects to it.
    /// </summary>
    public partial class Select_instr : Form
    {
        public Select_instr(int language, Form owner)
        {
            InitializeComponent();
        }
    }
}
