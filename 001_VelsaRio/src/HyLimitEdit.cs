using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelsaRio
{
    /// <summary>
    /// Point editor of a spectrum analyser limit line (xAxis 0 frequency, 1 time). The points are
    /// sent to the instrument on OK; with fixedMode false the frequencies are relative to the
    /// centre frequency.
    /// </summary>
    public partial class HyLimitEdit : ControlPanel
    {
        private static HyLimitEdit hylimiteditfrm = null;
        private int limitn, xaxis;
        private bool fixedmode;
        /// <summary>
        /// The points being edited (X Hz or s, Y dBm), in X order.
        /// </summary>
        private List<PointD> points = new List<PointD>();

        protected HyLimitEdit(HY_Para para, int limitIndex, int xAxis, bool fixedMode, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
            limitn = limitIndex;
            xaxis = xAxis;
            fixedmode = fixedMode;
            Text = "Limit " + (limitIndex + 1) + " Edit";
            lblX.Text = xAxis == 0 ? "Frequency" : "Time (s)";
            for (int i = 0; i < para.Limit[limitIndex].pointNumber; i++)
                points.Add(new PointD(para.Limit[limitIndex].point[i].freq, para.Limit[limitIndex].point[i].amp));
            ShowPoints();
            Top = Mainfrm.height + 173;
            Left = Mainfrm.width - Width - 12;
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

        private void ShowPoints()
        {
            lstPoints.Items.Clear();
            foreach (PointD p in points)
            {
                int u = xaxis == 0 ? CommFunctions.GetUnit(p.X, 0) : 0;
                string x = xaxis == 0 ? (p.X / Math.Pow(1000, u)).ToString("0.######") + " " + new[] { "Hz", "kHz", "MHz", "GHz" }[u] : p.X.ToString("0.######") + " s";
                lstPoints.Items.Add(x + ",  " + p.Y.ToString("0.00") + " dBm");
            }
        }

        /// <summary>
        /// Adds the point typed in; a value that is not a number is refused with a message and
        /// nothing is added. Frequencies take the G/M/K suffixes.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            double x = double.NaN, y = double.NaN, max = xaxis == 0 ? 9e9 : 1000;
            if (xaxis == 0)
                txtX.Text = InputCheck.FrequencyCheck(ref x, txtX.Text.Trim(), max, fixedmode ? 0 : -max);
            else
                txtX.Text = InputCheck.AmplitudeCheck(ref x, txtX.Text.Trim(), max, 0);
            if (double.IsNaN(x)) return;
            txtY.Text = InputCheck.AmplitudeCheck(ref y, txtY.Text.Trim(), 30, -150);
            if (double.IsNaN(y)) return;
            points.RemoveAll(p => p.X == x);
            points.Add(new PointD(x, y));
            points.Sort((a, b) => a.X.CompareTo(b.X));
            ShowPoints();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstPoints.SelectedIndex < 0) return;
            points.RemoveAt(lstPoints.SelectedIndex);
            ShowPoints();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe" + (limitn + 1) + ":DATA "
                + string.Join(",", points.Select(p => p.X.ToString("R", CultureInfo.InvariantCulture) + "," + p.Y.ToString("R", CultureInfo.InvariantCulture))));
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
