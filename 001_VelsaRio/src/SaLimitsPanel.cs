namespace VelsaRio
{
    /// <summary>
    /// Limits of marker 1 frequency and marker 2 amplitude of a spectrum analyser step.
    /// </summary>
    public partial class SaLimitsPanel : LimitsPanel
    {
        public SaLimitsPanel()
        {
            InitializeComponent();
        }

        public bool Marker1Flag { get; set; }
        public bool Marker2Flag { get; set; }
        public int AmpUnit { get; set; }
        public int FreqUnit { get; set; }
        public double LowerValue1 { get; set; }
        public double LowerValue2 { get; set; }
        public double UpperValue1 { get; set; }
        public double UpperValue2 { get; set; }
    }
}
