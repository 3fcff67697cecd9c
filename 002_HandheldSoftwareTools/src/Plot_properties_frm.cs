using System;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// The properties of the active plot on four pages: 0 header, 1 display mode, 2 limit, scale
    /// and distance unit, 3 markers. OK sends the changes as events to the active plot window.
    /// info carries the shown axis in FrequencyRangeF1/F2 and zMagitudeRange1/2 (markers and
    /// single limits are fractions of it), the data minimum and maximum in DistanceRangeD1/D2, and
    /// first/last the X range of the data.
    /// </summary>
    partial class Plot_properties_frm : Form
    {
        /// <summary>
        /// The single limit levels last typed, offered again while a limit is off; the plot
        /// window clears them when the display mode changes.
        /// </summary>
        public static string[] SingleLimitValue = new string[2];
        private static readonly string[] Modes = { "returnloss", "vswr", "rho", "cableloss" };

        private InfoStruct info;
        private float first, last;
        private RadioButton[] modeButtons;
        private bool limitEdited, scaleEdited, markersEdited;

        public Plot_properties_frm(InfoStruct info, float first, float last)
        {
            InitializeComponent();
            this.info = info;
            this.first = first;
            this.last = last;
            txtTitle.Text = info.zMtitle;
            txtSubtitle.Text = info.Pre;
            txtOperator.Text = info.Operator;
            txtCompany.Text = info.Company;
            txtTelephone.Text = info.Telephone;
            txtEmail.Text = info.Email;
            txtSite.Text = info.Sitename;
            txtCable.Text = info.CableName;
            txtDate.Text = info.TestDate;
            txtTime.Text = info.TestTime;

            modeButtons = new RadioButton[] { rbReturnLoss, rbVSWR, rbRho, rbCableLoss };
            int mode = Array.IndexOf(Modes, info.DisplayMode);
            if (mode >= 0)
                modeButtons[mode].Checked = true;
            // A distance trace converts between return loss, VSWR and rho only.
            rbCableLoss.Enabled = info.TestDomain != "Distance";
            grpUnit.Enabled = info.TestDomain == "Distance";
            rbFeet.Checked = info.zUnit;
            rbMetre.Checked = !info.zUnit;

            chkLimit1.Checked = info.SigLimitStatus;
            chkLimit2.Checked = info.SigLimitStatus1;
            txtLimit1.Text = info.SigLimitStatus ? Level(info.SigLimitValue) : SingleLimitValue[0];
            txtLimit2.Text = info.SigLimitStatus1 ? Level(info.SigLimitValue1) : SingleLimitValue[1];
            bool multi = false;
            for (int i = 1; i <= 10; i++)
            {
                string n = "MultLimit" + i;
                multi |= (bool)Get(n + "Status");
                dgvMultiLimit.Rows.Add(Get(n + "Status"), Get(n + "StartX"), Get(n + "StartY"), Get(n + "StopX"), Get(n + "StopY"));
            }
            rbSingleLimit.Checked = info.SigLimitStatus || info.SigLimitStatus1;
            rbMultiLimit.Checked = !rbSingleLimit.Checked && multi;
            rbLimitOff.Checked = !rbSingleLimit.Checked && !multi;
            txtTop.Text = info.zMagitudeRange2.ToString();
            txtBottom.Text = info.zMagitudeRange1.ToString();

            for (int i = 1; i <= 6; i++)
            {
                float x = (float)Get("Marker" + i + "Value");
                dgvMarkers.Rows.Add("M" + i, Get("Marker" + i + "Status"), Math.Round(x * (info.FrequencyRangeF2 - info.FrequencyRangeF1) + info.FrequencyRangeF1, 4).ToString(),
                    Get("zDeltaMarker" + i + "Flag"), "M" + ((int)Get("zDeltaMarker" + i + "BackIndex") % 6 + 1), "");
            }
            limitEdited = scaleEdited = markersEdited = false;
        }

        public int GetTabPageNo
        {
            set { tabControl1.SelectedIndex = value; }
        }

        private object Get(string field)
        {
            return typeof(InfoStruct).GetField(field).GetValue(info);
        }

        /// <summary>
        /// The level of a limit given as a fraction of the shown Y axis.
        /// </summary>
        private string Level(float fraction)
        {
            return Math.Round(fraction * (info.zMagitudeRange2 - info.zMagitudeRange1) + info.zMagitudeRange1, 4).ToString();
        }

        private void Limit_Changed(object sender, EventArgs e)
        {
            limitEdited = true;
        }

        private void Scale_Changed(object sender, EventArgs e)
        {
            scaleEdited = true;
        }

        private void Markers_Changed(object sender, EventArgs e)
        {
            markersEdited = true;
        }

        private static float Num(object cell)
        {
            return Convert.ToSingle(cell == null || cell.ToString() == "" ? "0" : cell);
        }

        /// <summary>
        /// Sends what the pages changed, in the order the plot needs: the new mode and unit first,
        /// then the scale, then the limits (their levels are placed on the new scale), then the
        /// markers.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvMultiLimit.EndEdit();
            dgvMarkers.EndEdit();
            try
            {
                float[] levels = { chkLimit1.Checked ? Num(txtLimit1.Text) : 0, chkLimit2.Checked ? Num(txtLimit2.Text) : 0 };
                MBound scale = new MBound(first, last, Num(txtBottom.Text), Num(txtTop.Text));
                MultiLimit[] mlimit = new MultiLimit[10];
                for (int i = 0; i < 10; i++)
                {
                    DataGridViewCellCollection c = dgvMultiLimit.Rows[i].Cells;
                    mlimit[i].OnFlag = Convert.ToBoolean(c[0].Value);
                    mlimit[i].sX = Num(c[1].Value);
                    mlimit[i].sY = Num(c[2].Value);
                    mlimit[i].eX = Num(c[3].Value);
                    mlimit[i].eY = Num(c[4].Value);
                }
                bool[] on = { info.Marker1Status, info.Marker2Status, info.Marker3Status, info.Marker4Status, info.Marker5Status, info.Marker6Status, info.SigLimitStatus, info.SigLimitStatus1 };
                float[] x = new float[6];
                DeltaMarkerInfro[] dmi = new DeltaMarkerInfro[6];
                for (int i = 0; i < 6; i++)
                {
                    DataGridViewCellCollection c = dgvMarkers.Rows[i].Cells;
                    on[i] = Convert.ToBoolean(c[1].Value);
                    x[i] = (Num(c[2].Value) - info.FrequencyRangeF1) / (info.FrequencyRangeF2 - info.FrequencyRangeF1);
                    // Row i's delta marker is shown as its difference to marker i, the way the
                    // trace file keeps it in marker i's record.
                    dmi[i].flag = Convert.ToBoolean(c[3].Value);
                    dmi[i].FrontIndex = i;
                    dmi[i].BackIndex = colDeltaMarker.Items.IndexOf(c[4].Value);
                }

                MessageEvent.ChangeGraphTitleEvent.Instance().SendMessage(txtTitle.Text, txtSubtitle.Text, txtOperator.Text, txtCompany.Text, txtTelephone.Text, txtEmail.Text, txtSite.Text, txtCable.Text, txtDate.Text, txtTime.Text);
                int mode = Array.FindIndex(modeButtons, b => b.Checked);
                if (mode >= 0 && mode != Array.IndexOf(Modes, info.DisplayMode))
                    MessageEvent.ConvertDisplayModeEvent.Instance().SendMessage(mode);
                if (grpUnit.Enabled && rbFeet.Checked != info.zUnit)
                    MessageEvent.ChangeDTFUnitEvent.Instance().SendMessage(rbFeet.Checked);
                if (scaleEdited)
                    MessageEvent.AutoScaleEvent.Instance().SendMessage(scale, chkAutoScale.Checked);
                if (limitEdited || scaleEdited)
                {
                    if (rbMultiLimit.Checked)
                        MessageEvent.MultiLimitEvent.Instance().SendMessage(mlimit);
                    else
                        MessageEvent.SingleLimitEvent.Instance().SendMessage(rbSingleLimit.Checked ? (chkLimit1.Checked ? 1 : 0) + (chkLimit2.Checked ? 2 : 0) : 0, levels);
                    SingleLimitValue[0] = txtLimit1.Text;
                    SingleLimitValue[1] = txtLimit2.Text;
                }
                if (markersEdited)
                {
                    on[6] = rbSingleLimit.Checked && chkLimit1.Checked;
                    on[7] = rbSingleLimit.Checked && chkLimit2.Checked;
                    MessageEvent.DrawMarkersOnceEvent.Instance().SendMessage(on, x, dmi);
                    for (int i = 0; i < 6; i++)
                    {
                        object to = dgvMarkers.Rows[i].Cells[5].Value;
                        if ("Peak".Equals(to) || "Valley".Equals(to))
                            MessageEvent.MarkerToPeakValleyEvent.Instance().SendMessage(i, "Peak".Equals(to));
                    }
                }
                DialogResult = DialogResult.OK;
            }
            catch (FormatException)
            {
                MessageBox.Show(this, "Please enter numbers.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
