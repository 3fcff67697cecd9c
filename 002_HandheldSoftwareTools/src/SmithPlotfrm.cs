using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class SmithPlotfrm : Form
    {
        public static bool EnterFlag = false;
        byte[] DeviceFile;

        public SmithPlotfrm(_DataSource[] realData, InfoStruct info)
        {
        }

        public byte[] GetDeviceFile
        {
            set { DeviceFile = value; }
        }
    }
}
