namespace VelsaRio
{
    /// <summary>
    /// Limits of channel power and power density of a channel power step.
    /// </summary>
    public partial class ChpLimitsPanel : SaLimitsPanel
    {
        public ChpLimitsPanel()
        {
            InitializeComponent();
        }

        public bool Power { get; set; }
        public bool Density { get; set; }
        public double FloorPower { get; set; }
        public double FloorDensity { get; set; }
        public double CeilingPower { get; set; }
        public double CeilingDensity { get; set; }
    }
}
