using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Program options kept in device.xml //options.
    /// </summary>
    public partial class Options : Form
    {
        /// <summary>
        /// Options read from device.xml //options/item at start ([0] and [1]).
        /// </summary>
        public static int SelectAreaMode;
        public static int FontSize;

        public Options(int language)
        {
            InitializeComponent();
        }
    }
}
