using System.Collections;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class pfrm : Form
    {
        public static ArrayList Headlines;
        public static string[] PrintPlots;
        public static int PrintIndex;
        public static int plotCount;
    }
}
