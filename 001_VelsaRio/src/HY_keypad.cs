using System;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Soft front panel keys of an HY instrument. A key sends ControlPanelEvent with its number
    /// (its Tag); the instrument window opens the panel through its Module.
    /// </summary>
    public partial class HY_keypad : ControlPanel
    {
        public HY_keypad(short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
        }

        private void btn_Click(object sender, EventArgs e)
        {
            MessageEvent.ControlPanelEvent.Instance().SendMessage(Convert.ToInt32(((Button)sender).Tag));
        }
    }
}
