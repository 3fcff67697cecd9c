using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class Plot_properties_frm : Form
    {
        public static string[] SingleLimitValue = new string[2];

        public Plot_properties_frm(InfoStruct info, float first, float last)
        {
        }

        public int GetTabPageNo
        {
            set { }
        }
    }
}
