using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// File ▸ Print: chooses among the open plots (Mainform.FNcontainer) and a page layout, and
    /// prints them. The plot windows draw their own slots of each page (GetPrintImageEvent). In
    /// layout 1 the page header is drawn here from the printed plot's lines (TitleInforEvent); in
    /// the others each plot draws its header in its slot.
    /// </summary>
    partial class pfrm : Form
    {
        /// <summary>
        /// Header lines: [0] "Y"/"N" logo, [1] operator, [2] company, [3] telephone, [4] e-mail,
        /// [5] file, [6] cable, [7] cable type, [8] date/time. A single "N" prints no header.
        /// </summary>
        public static ArrayList Headlines;
        /// <summary>
        /// Titles of the plots to print; a plot window empties its entry once it is on a page.
        /// </summary>
        public static string[] PrintPlots;
        /// <summary>
        /// Slot on the current page, and plots printed so far.
        /// </summary>
        public static int PrintIndex;
        public static int plotCount;

        private RadioButton[] modes;

        public pfrm()
        {
            InitializeComponent();
            modes = new RadioButton[] { rbMode1, rbMode2, rbMode3, rbMode4, rbMode5, rbMode6 };
        }

        private void pfrm_Load(object sender, EventArgs e)
        {
            foreach (object name in Mainform.FNcontainer)
                clbPlots.Items.Add(name, true);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            printPreviewDialog1.ShowDialog(this);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (printDialog1.ShowDialog(this) == DialogResult.OK)
            {
                printDocument1.Print();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Takes the checked plots in list order, which is the order the plot windows answer the
        /// print events in, and the header lines: company, telephone and e-mail from
        /// PrintHeadfrm, the others from each plot.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            PrintPlots = new string[clbPlots.CheckedItems.Count];
            clbPlots.CheckedItems.CopyTo(PrintPlots, 0);
            plotCount = 0;
            e.Cancel = PrintPlots.Length == 0;
            Headlines = new ArrayList();
            if (chkHeader.Checked)
            {
                if (PrintHeadfrm.PrintHeadInfor == null)
                    MessageEvent.PrintHeadInforEvent.Instance().SendMessage();
                string[] h = PrintHeadfrm.PrintHeadInfor ?? new string[9];
                Headlines.AddRange(new string[] { chkLogo.Checked ? "Y" : "N", "", h[1] ?? "", h[2] ?? "", h[3] ?? "", "", "", "", "" });
            }
            else
                Headlines.Add("N");
        }

        /// <summary>
        /// Lays out one page: the slot size for the layout (1 to 4 plots stacked, 4 in a 2 x 2
        /// grid, or a chosen count stacked), as PlotDisplayingForm.OnGetImages places the slots.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            int mode = Array.FindIndex(modes, r => r.Checked) + 1;
            int n = (int)nudCount.Value;
            Graphics g = e.Graphics;
            Rectangle page = e.MarginBounds;
            // libgdiplus places text on a printer page in points whatever the page unit; drawing in
            // points, scaled to the hundredths of an inch used here, keeps text and lines together.
            // Mono keeps one Graphics for all pages, so each page starts from a reset transform.
            if (Type.GetType("Mono.Runtime") != null && !printDocument1.PrintController.IsPreview)
            {
                g.PageUnit = GraphicsUnit.Point;
                g.ResetTransform();
                g.ScaleTransform(0.72f, 0.72f);
            }
            int sht = 0;
            if (Headlines.Count > 1)
            {
                MessageEvent.TitleInforEvent.Instance().SendMessage(Array.FindIndex(PrintPlots, s => s != ""));
                if (mode == 1)
                    sht = DrawHeader(g, page);
            }
            int w = page.Width, h = page.Height - sht;
            // Step between stacked slots in slot heights: 50/48 for 2 plots, 25/23 for 4.
            float m = 50f / (50 - n);
            switch (mode)
            {
                case 2: h = (int)(h / (1 + 50 / 48f)); break;
                case 3: h = (int)(h / (1 + 2 * 33.333 / 32.0)); break;
                case 4: h = (int)(h / (1 + 3 * 25 / 23f)); break;
                case 5: w = w * 48 / 100; h = h * 48 / 100; break;
                case 6: h = (int)(h / (1 + (n - 1) * m)); break;
            }
            PrintIndex = 0;
            MessageEvent.GetPrintImageEvent.Instance().SendMessage(ref g, w, h, PrintPlots.Length, mode, sht, n > 1, m, n, page.Left, page.Top);
            e.HasMorePages = plotCount < PrintPlots.Length && PrintIndex > 0;
        }

        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            MessageEvent.DirectionRecoverEvent.Instance().SendMessage();
        }

        /// <summary>
        /// Draws the page header at the top of r: the logo, then the header lines in two columns
        /// and a rule; returns its height.
        /// </summary>
        private int DrawHeader(Graphics g, Rectangle r)
        {
            string[] names = { "Operator: ", "CompanyName: ", "Telephone: ", "E-mail: ", "File Name: ", "Cable Name: ", "Cable Parameters: ", "Date/Time: " };
            int y = r.Top;
            if (Headlines[0].ToString() == "Y")
                using (Bitmap logo = new Bitmap(Mainform.FullInstallPath + "Logo.bmp"))
                {
                    g.DrawImage(logo, new Rectangle(r.Left, y, logo.Width, logo.Height));
                    y += logo.Height + 5;
                }
            using (Font font = new Font("Times New Roman", 10))
            {
                float fh = font.GetHeight(g);
                for (int i = 0; i < names.Length; i++)
                    g.DrawString(names[i] + Headlines[i + 1], font, Brushes.Black, r.Left + i % 2 * r.Width / 2, y + i / 2 * fh);
                y += (int)(4 * fh) + 5;
            }
            g.DrawLine(Pens.Black, r.Left, y, r.Right, y);
            return y + 10 - r.Top;
        }
    }
}
