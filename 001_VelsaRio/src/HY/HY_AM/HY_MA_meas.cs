using System;

namespace VelsaRio.HY.HY_AM
{
    /// <summary>
    /// AM/FM measurement settings panel.
    /// </summary>
    public partial class HY_MA_meas : ControlPanel
    {
        private static HY_MA_meas hy_ma_measfrm = null;

        protected HY_MA_meas(int mode, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
        }

        protected override void OnClosed(EventArgs e)
        {
            hy_ma_measfrm = null;
            base.OnClosed(e);
        }

        public static HY_MA_meas Instance(int mode, short language, string sn)
        {
            if (hy_ma_measfrm == null)
                hy_ma_measfrm = new HY_MA_meas(mode, language, sn);
            else
                hy_ma_measfrm.Activate();
            return hy_ma_measfrm;
        }
    }
}
