using System;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// File ▸ Print Header: shows the header lines of the active plot (PrintHeadInforEvent fills
    /// PrintHeadInfor) and edits company, telephone and e-mail, which pfrm prints in every
    /// header; the other lines are each printed plot's own.
    /// </summary>
    partial class PrintHeadfrm : Form
    {
        /// <summary>
        /// Operator, company, telephone, e-mail, file, cable, site, date, time.
        /// </summary>
        public static string[] PrintHeadInfor;

        private TextBox[] boxes;

        public PrintHeadfrm()
        {
            InitializeComponent();
            boxes = new TextBox[] { txtOperator, txtCompany, txtTelephone, txtEmail, txtFile, txtCable, txtSite, txtDate, txtTime };
        }

        private void PrintHeadfrm_Load(object sender, EventArgs e)
        {
            MessageEvent.PrintHeadInforEvent.Instance().SendMessage();
            if (PrintHeadInfor != null)
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Text = PrintHeadInfor[i];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PrintHeadInfor = new string[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
                PrintHeadInfor[i] = boxes[i].Text;
        }
    }
}
