namespace VelsaRio
{
    /// <summary>
    /// Soft front panel keys of an HY instrument.
    /// </summary>
    public partial class HY_keypad : ControlPanel
    {
        public HY_keypad(short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
        }
    }
}
