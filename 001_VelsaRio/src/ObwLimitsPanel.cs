namespace VelsaRio
{
    /// <summary>
    /// Limits of occupied bandwidth and centroid of an occupied bandwidth step.
    /// </summary>
    public partial class ObwLimitsPanel : SaLimitsPanel
    {
        public ObwLimitsPanel()
        {
            InitializeComponent();
        }

        public bool OBW { get; set; }
        public bool Centroid { get; set; }
        public int OUnit { get; set; }
        public int CUnit { get; set; }
        public double FloorObw { get; set; }
        public double FloorCentroid { get; set; }
        public double CeilingObw { get; set; }
        public double CeilingCentroid { get; set; }
    }
}
