using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Gives the panel width at the screen's DPI.
    /// </summary>
    public partial class GetDPI : Form
    {
        public GetDPI()
        {
            InitializeComponent();
        }
    }
}
