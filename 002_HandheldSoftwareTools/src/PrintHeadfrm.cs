using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class PrintHeadfrm : Form
    {
        public static string[] PrintHeadInfor;
    }
}
