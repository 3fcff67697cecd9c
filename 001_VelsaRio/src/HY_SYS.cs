using System;

namespace VelsaRio
{
    /// <summary>
    /// System settings panel of an HY instrument.
    /// </summary>
    public partial class HY_SYS : ControlPanel
    {
        private static HY_SYS hy_sysfrm = null;

        protected HY_SYS(HY_Parameters para, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
        }

        protected override void OnClosed(EventArgs e)
        {
            hy_sysfrm = null;
            base.OnClosed(e);
        }

        public static HY_SYS Instance(HY_Parameters para, short language, string sn)
        {
            if (hy_sysfrm == null)
                hy_sysfrm = new HY_SYS(para, language, sn);
            else
                hy_sysfrm.Activate();
            return hy_sysfrm;
        }
    }
}
