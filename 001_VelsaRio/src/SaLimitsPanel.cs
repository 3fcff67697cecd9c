/*
 * Shows two marker limit rows, for marker 1 and marker 2, each with a checkbox and lower and upper
 * text boxes, plus combo boxes for the frequency and amplitude units. The properties read and
 * write the controls directly, so the controls are the only store of these values. Call
 * CheckValues before reading the double properties, because Get parses the text each time.
 */
using System;
using System.Windows.Forms;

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

        protected static double Get(TextBox t)
        {
            return Convert.ToDouble(t.Text);
        }

        protected static void Set(TextBox t, double value)
        {
            t.Text = value.ToString();
        }

        /// <summary>
        /// True when every limit field holds a number; otherwise says "Invalid value!".
        /// </summary>
        public bool CheckValues()
        {
            // Only direct children of the panel are checked, and the first box that fails ends the
            // check with a single message.
            foreach (Control c in Controls)
                if (c is TextBox && !InputCheck.IsMatch(c.Text))
                {
                    MessageBox.Show("Invalid value!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            return true;
        }

        public bool Marker1Flag { get { return chkMarker1.Checked; } set { chkMarker1.Checked = value; } }
        public bool Marker2Flag { get { return chkMarker2.Checked; } set { chkMarker2.Checked = value; } }
        /// <summary>
        /// Setting an index outside the combo's items throws ArgumentOutOfRangeException, and -1
        /// clears the selection.
        /// </summary>
        public int AmpUnit { get { return cboAmpUnit.SelectedIndex; } set { cboAmpUnit.SelectedIndex = value; } }
        public int FreqUnit { get { return cboFreqUnit.SelectedIndex; } set { cboFreqUnit.SelectedIndex = value; } }
        public double LowerValue1 { get { return Get(txtLowerMarker1); } set { Set(txtLowerMarker1, value); } }
        public double LowerValue2 { get { return Get(txtLowerMarker2); } set { Set(txtLowerMarker2, value); } }
        public double UpperValue1 { get { return Get(txtUpperMarker1); } set { Set(txtUpperMarker1, value); } }
        public double UpperValue2 { get { return Get(txtUpperMarker2); } set { Set(txtUpperMarker2, value); } }
    }
}
