using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class DataChangefrm : Form
    {
        static DataChangefrm dcf = null;

        public static DataChangefrm Instance()
        {
            if (dcf == null)
                dcf = new DataChangefrm();
            return dcf;
        }
    }
}
