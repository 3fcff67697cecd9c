using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class DTF_Parameters : Form
    {
        static DTF_Parameters dtfp = null;

        public static DTF_Parameters Instance(_DataSource[] realData, InfoStruct info, ref Mainform mfrm, int displayType, byte[] deviceFile)
        {
            if (dtfp == null)
                dtfp = new DTF_Parameters();
            return dtfp;
        }
    }
}
