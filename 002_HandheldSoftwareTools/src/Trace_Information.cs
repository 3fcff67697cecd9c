using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class Trace_Information : Form
    {
        public Trace_Information(InfoStruct[] infos, int count)
        {
        }
    }
}
