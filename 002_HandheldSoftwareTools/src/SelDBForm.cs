using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class SelDBForm : Form
    {
        Mainform mfrm;

        public SelDBForm(Mainform mfrm)
        {
            this.mfrm = mfrm;
        }
    }
}
