/*
 * Exposes the channel power and power density limit switches and their lower and upper bounds as
 * properties, so callers set and read a channel power step's limits without touching the controls;
 * the numeric values go through the base panel's Get and Set helpers.
 */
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

        public bool Power { get { return chkPower.Checked; } set { chkPower.Checked = value; } }
        public bool Density { get { return chkDensity.Checked; } set { chkDensity.Checked = value; } }
        public double FloorPower { get { return Get(txtLowerPower); } set { Set(txtLowerPower, value); } }
        public double FloorDensity { get { return Get(txtLowerDensity); } set { Set(txtLowerDensity, value); } }
        public double CeilingPower { get { return Get(txtUpperPower); } set { Set(txtUpperPower, value); } }
        public double CeilingDensity { get { return Get(txtUpperDensity); } set { Set(txtUpperDensity, value); } }
    }
}
