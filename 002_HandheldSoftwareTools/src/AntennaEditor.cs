using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class AntennaEditor : Form
    {
    }
}
