using System;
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
            nudSelectAreaMode.Value = SelectAreaMode;
            nudFontSize.Value = FontSize;
        }

        /// <summary>
        /// Takes both values and writes them back to device.xml, where Mainfrm reads them at start.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectAreaMode = (int)nudSelectAreaMode.Value;
            FontSize = (int)nudFontSize.Value;
            InstruFile.WriteXmlLines(Mainfrm.SysPath + "\\device.xml", "//options/item", new string[] { SelectAreaMode.ToString(), FontSize.ToString() });
        }
    }
}
