/*
 * Hosts one control and keeps it in line with the instrument's parameters, calling its Init on
 * construction and again on every ParaUpdate. Instance keeps a single open copy.
 */
using System;

namespace VelsaRio.HY.HY_CAT
{
    /// <summary>
    /// Distance to fault settings: hosts the DistToFault control, which sends its own commands,
    /// and keeps it showing the instrument's settings.
    /// </summary>
    public partial class HY_CAT_DTF : ControlPanel
    {
        private static HY_CAT_DTF hycatdtffrm = null;

        protected HY_CAT_DTF(HY_CATPara para, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
            distToFault1.Init(para);
            GetDPI dpi = new GetDPI();
            // Unlike the size of the panel itself, the vertical offset here comes from the GetDPI
            // width, and the panel keeps its designed width.
            this.Top = Mainfrm.height + (int)(dpi.Width * 0.548);
            this.Left = Mainfrm.width - this.Width - 12;
            dpi.Dispose();
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clearing the static lets the next Instance call build a new panel.
            hycatdtffrm = null;
            base.OnClosed(e);
        }

        public static HY_CAT_DTF Instance(HY_CATPara para, short language, string sn)
        {
            // Later calls only activate the existing panel, so a different para passed then is not
            // used.
            if (hycatdtffrm == null)
                hycatdtffrm = new HY_CAT_DTF(para, language, sn);
            else
                hycatdtffrm.Activate();
            return hycatdtffrm;
        }

        protected override void ParaUpdate(Parameters pm)
        {
            distToFault1.Init((HY_CATPara)pm);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
