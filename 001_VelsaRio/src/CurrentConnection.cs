using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Lists the open instrument connections.
    /// </summary>
    public partial class CurrentConnection : Form
    {
        public CurrentConnection(int language)
        {
            InitializeComponent();
        }
    }
}
