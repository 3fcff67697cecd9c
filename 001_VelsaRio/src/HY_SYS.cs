/*
 * Shows and edits three system settings of an HY instrument, sending each change as a text command
 * through MessageEvent.SettingEvent. Instance keeps at most one open form in a static field that
 * OnClosed clears. ParaUpdate loads the instrument's values into the combo boxes while initflag is
 * 0, so that loading them does not send commands back to the instrument.
 */
using System;

namespace VelsaRio
{
    /// <summary>
    /// System settings panel of an HY instrument: beeper, time base, power-on state.
    /// </summary>
    public partial class HY_SYS : ControlPanel
    {
        private static HY_SYS hy_sysfrm = null;
        /// <summary>
        /// Same order as the cboTimeBase items, so the selected index picks the command word.
        /// </summary>
        private static readonly string[] timebases = { "INT", "EXT10", "EXT13" };
        /// <summary>
        /// 1 once the controls show the instrument's values: changes then go to the instrument.
        /// </summary>
        private short initflag = 0;

        protected HY_SYS(HY_Parameters para, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
            ParaUpdate(para);
            GetDPI dpi = new GetDPI();
            this.Width = dpi.Width;
            // Places the form below the main window by a share of its own width; for example, a
            // width of 300 gives Top = Mainfrm.height + 164. It is right-aligned 12 pixels inside
            // Mainfrm.width.
            this.Top = Mainfrm.height + (int)(this.Width * 0.548);
            this.Left = Mainfrm.width - this.Width - 12;
            dpi.Dispose();
        }

        protected override void OnClosed(EventArgs e)
        {
            hy_sysfrm = null;
            base.OnClosed(e);
        }

        public static HY_SYS Instance(HY_Parameters para, short language, string sn)
        {
            // An open form is only brought to the front, and the para, language and sn passed here
            // are then not applied.
            if (hy_sysfrm == null)
                hy_sysfrm = new HY_SYS(para, language, sn);
            else
                hy_sysfrm.Activate();
            return hy_sysfrm;
        }

        protected override void ParaUpdate(Parameters pm)
        {
            HY_Parameters para = (HY_Parameters)pm;
            initflag = 0;
            cboBeeper.SelectedIndex = para.BeeperEn;
            cboTimeBase.SelectedIndex = para.TimeBaseMode;
            cboPowerOn.SelectedIndex = para.PowerOnMode;
            initflag = 1;
        }

        private void cboBeeper_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
                MessageEvent.SettingEvent.Instance().SendMessage(":SYSTem:BEEPer " + cboBeeper.SelectedIndex);
        }

        private void cboTimeBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
                MessageEvent.SettingEvent.Instance().SendMessage(":SYSTem:TIMEbase " + timebases[cboTimeBase.SelectedIndex]);
        }

        private void cboPowerOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
                MessageEvent.SettingEvent.Instance().SendMessage(":SYSTem:PON:TYPE " + (cboPowerOn.SelectedIndex == 0 ? "PRESet" : "LAST"));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
