using System;

namespace VelsaRio
{
    /// <summary>
    /// Point editor of a spectrum analyser limit line (xAxis 0 frequency, 1 time).
    /// </summary>
    public partial class HyLimitEdit : ControlPanel
    {
        private static HyLimitEdit hylimiteditfrm = null;

        protected HyLimitEdit(HY_Para para, int limitIndex, int xAxis, bool fixedMode, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
        }

        protected override void OnClosed(EventArgs e)
        {
            hylimiteditfrm = null;
            base.OnClosed(e);
        }

        public static HyLimitEdit Instance(HY_Para para, int limitIndex, int xAxis, bool fixedMode, short language, string sn)
        {
            if (hylimiteditfrm == null)
                hylimiteditfrm = new HyLimitEdit(para, limitIndex, xAxis, fixedMode, language, sn);
            else
                hylimiteditfrm.Activate();
            return hylimiteditfrm;
        }
    }
}
