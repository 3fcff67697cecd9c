/*
 * Adds occupied bandwidth and centroid rows below the marker rows of SaLimitsPanel, exposing each
 * check box, unit list and pair of lower and upper text boxes as a property.
 */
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

        public bool OBW { get { return chkObw.Checked; } set { chkObw.Checked = value; } }
        public bool Centroid { get { return chkCentroid.Checked; } set { chkCentroid.Checked = value; } }
        /// <summary>
        /// Unit indices follow the list order GHz, MHz, kHz, Hz, and are -1 when nothing is
        /// selected.
        /// </summary>
        public int OUnit { get { return cboOUnit.SelectedIndex; } set { cboOUnit.SelectedIndex = value; } }
        public int CUnit { get { return cboCUnit.SelectedIndex; } set { cboCUnit.SelectedIndex = value; } }
        /// <summary>
        /// Floor properties use the lower text boxes and Ceiling properties the upper ones, through
        /// the base panel's Get and Set.
        /// </summary>
        public double FloorObw { get { return Get(txtLowerObw); } set { Set(txtLowerObw, value); } }
        public double FloorCentroid { get { return Get(txtLowerCentroid); } set { Set(txtLowerCentroid, value); } }
        public double CeilingObw { get { return Get(txtUpperObw); } set { Set(txtUpperObw, value); } }
        public double CeilingCentroid { get { return Get(txtUpperCentroid); } set { Set(txtUpperCentroid, value); } }
    }
}
