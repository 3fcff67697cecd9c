using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Sends limit files to the connected instrument.
    /// </summary>
    public partial class ImportLimits : Form
    {
        public ImportLimits(int language)
        {
            InitializeComponent();
        }
    }
}
