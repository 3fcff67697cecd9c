using System;

namespace VelsaRio
{
    /// <summary>
    /// Point editor of a cable and antenna test limit line.
    /// </summary>
    public partial class CatLimitEdit : ControlPanel
    {
        private static CatLimitEdit catlimiteditfrm = null;

        protected CatLimitEdit(HY_CATPara para, int limitIndex, bool b, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
        }

        protected override void OnClosed(EventArgs e)
        {
            catlimiteditfrm = null;
            base.OnClosed(e);
        }

        public static CatLimitEdit Instance(HY_CATPara para, int limitIndex, bool b, short language, string sn)
        {
            if (catlimiteditfrm == null)
                catlimiteditfrm = new CatLimitEdit(para, limitIndex, b, language, sn);
            else
                catlimiteditfrm.Activate();
            return catlimiteditfrm;
        }
    }
}
