/*
 * Shows the demodulation settings and sends user changes to the instrument as command strings
 * through SettingEvent. Instance keeps a single open copy. ParaUpdate copies the instrument's
 * values into the controls with initflag at 0, so the change handlers ignore the resulting events
 * and do not echo them back. IF bandwidth and detector are sent as soon as they change. Carrier
 * and average count are sent together, and only when Apply is pressed.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace VelsaRio.HY.HY_AM
{
    /// <summary>
    /// AM/FM measurement settings panel: carrier frequency, IF bandwidth, detector, average count.
    /// </summary>
    public partial class HY_MA_meas : ControlPanel
    {
        private static HY_MA_meas hy_ma_measfrm = null;
        /// <summary>
        /// Maps cboIfbw positions to hertz and must follow the combo's item order; for example,
        /// index 2 gives 100e3.
        /// </summary>
        private static readonly double[] ifbws = { 10e3, 30e3, 100e3, 300e3 };
        /// <summary>
        /// 1 once the controls show the instrument's values: changes then go to the instrument.
        /// </summary>
        private short initflag = 0;

        protected HY_MA_meas(int mode, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
            GetDPI dpi = new GetDPI();
            this.Width = dpi.Width;
            // The offset below the main window scales with this panel's width; a width of 300
            // gives (int)164.4 = 164.
            this.Top = Mainfrm.height + (int)(this.Width * 0.548);
            // Puts the panel's right edge 12 pixels inside the main window's width.
            this.Left = Mainfrm.width - this.Width - 12;
            dpi.Dispose();
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clearing the static lets the next Instance call build a new panel instead of
            // activating a closed one.
            hy_ma_measfrm = null;
            base.OnClosed(e);
        }

        public static HY_MA_meas Instance(int mode, short language, string sn)
        {
            // Later calls only activate the existing panel, and their arguments are ignored.
            if (hy_ma_measfrm == null)
                hy_ma_measfrm = new HY_MA_meas(mode, language, sn);
            else
                hy_ma_measfrm.Activate();
            return hy_ma_measfrm;
        }

        protected override void ParaUpdate(Parameters pm)
        {
            HY_AMpara para = (HY_AMpara)pm;
            initflag = 0;
            // Text the user has typed but not applied is kept. Otherwise hertz become MHz with up
            // to six decimals; for example, 100.5e6 shows as "100.5".
            if (!txtCarrier.Modified)
                txtCarrier.Text = (para.Modcarrierfreq / 1e6).ToString("0.######", CultureInfo.InvariantCulture);
            // A bandwidth not exactly equal to a table entry gives -1, which clears the selection;
            // the handler's >= 0 check then sends nothing.
            cboIfbw.SelectedIndex = Array.IndexOf(ifbws, para.Ifbw);
            cboDetector.SelectedIndex = para.Detector;
            nudAverage.Value = para.AverageCnt;
            // Set only after every control is filled, so none of the events raised above sends a
            // command.
            initflag = 1;
        }

        private void cboIfbw_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1 && cboIfbw.SelectedIndex >= 0)
                MessageEvent.SettingEvent.Instance().SendMessage(":DEMod:IFBW " + ifbws[cboIfbw.SelectedIndex].ToString(CultureInfo.InvariantCulture));
        }

        private void cboDetector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
                MessageEvent.SettingEvent.Instance().SendMessage(":DEMod:DETector " + (cboDetector.SelectedIndex == 0 ? "PEAK" : "SAMPle"));
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            double mhz;
            // The invariant culture requires a decimal point, and a comma is rejected; "100,5"
            // fails here and shows the warning.
            if (!double.TryParse(txtCarrier.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out mhz))
            {
                MessageBox.Show("Invalid carrier frequency.", "Warning!", MessageBoxButtons.OK);
                return;
            }
            // MHz become hertz; for example, 100.5 is sent as 100500000. The "R" format keeps the
            // full precision, and one message carries both commands joined by ";".
            MessageEvent.SettingEvent.Instance().SendMessage(":DEMod:CARRier:FREQuency " + (mhz * 1e6).ToString("R", CultureInfo.InvariantCulture)
                + ";:DEMod:AVERage:COUNt " + nudAverage.Value);
            // Clearing Modified lets the next ParaUpdate overwrite the carrier text again.
            txtCarrier.Modified = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
