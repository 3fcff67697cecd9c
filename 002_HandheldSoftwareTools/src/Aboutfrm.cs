using System;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Help ▸ About: the program's name and version.
    /// </summary>
    partial class Aboutfrm : Form
    {
        public Aboutfrm()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
