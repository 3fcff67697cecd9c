/*
 * Shows the running assembly's version in a fixed OK-only dialog, set once the label exists.
 */
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Shows the program version.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            label1.Text = "VelsaRio\r\nVersion " + GetType().Assembly.GetName().Version;
        }
    }
}
