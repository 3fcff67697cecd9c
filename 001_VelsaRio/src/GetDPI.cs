using System.Drawing;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Gives the panel width at the screen's DPI (the designed width at 96 dpi, scaled).
    /// </summary>
    public partial class GetDPI : Form
    {
        public GetDPI()
        {
            InitializeComponent();
            using (Graphics g = CreateGraphics())
                Width = (int)(Width * g.DpiX / 96);
        }
    }
}
