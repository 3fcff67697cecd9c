using System.Collections;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class StoreDataForm : Form
    {
        public StoreDataForm(ref _DataSource[] p, ref InfoStruct info, ref ArrayList dbNames, ref byte[] result)
        {
        }
    }
}
