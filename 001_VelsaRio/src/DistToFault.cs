/*
 * Shows the instrument's distance-to-fault settings and turns each user change into a command
 * string sent through the shared SettingEvent instance. Init loads the values with initflag set to
 * 0, so the change events it raises send nothing; once it sets the flag back to 1, the radio
 * buttons, cable type, window and frequency view handlers each send their own command.
 */
using System;
using System.Windows.Forms;

namespace VelsaRio
{
    public partial class DistToFault : UserControl
    {
        /// <summary>
        /// 0 while Init shows the instrument's settings: the handlers then send nothing back.
        /// </summary>
        private short initflag = 1;

        public DistToFault()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the display type, frequency view, cable type and window of the parameters.
        /// </summary>
        public void Init(HY_CATPara para)
        {
            // The flag must be cleared first: every assignment below raises its control's change
            // event, and otherwise loading would echo each setting straight back to the
            // instrument.
            initflag = 0;
            (para.Disptype == 1 ? rbtnVSWR : para.Disptype == 2 ? rbtnRefCoe : rbtnRetLoss).Checked = true;
            chkFreqViewEn.Checked = para.FreqViewEn == 1;
            // SelectedIndex must lie within the items; for example, 4 throws, because the list
            // holds only indexes 0 to 3.
            cboCableType.SelectedIndex = para.Cabletype;
            cboWindows.SelectedIndex = para.Window;
            initflag = 1;
        }

        private void rbtnRetLoss_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one button unchecks the others and fires their handlers too, so the Checked
            // test lets only the newly selected type send.
            if (initflag == 1 && rbtnRetLoss.Checked)
                MessageEvent.SettingEvent.Instance().SendMessage(":CAT:DISPlay:TYPE RL");
        }

        private void rbtnVSWR_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1 && rbtnVSWR.Checked)
                MessageEvent.SettingEvent.Instance().SendMessage(":CAT:DISPlay:TYPE VSWR");
        }

        private void rbtnRefCoe_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1 && rbtnRefCoe.Checked)
                MessageEvent.SettingEvent.Instance().SendMessage(":CAT:DISPlay:TYPE LIN");
        }

        private void cboCableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 0) return;
            string cableCommand = string.Empty;
            // Indexes follow the designer's item order, for example 2 (Std. 2500MHz) gives S2500;
            // an index with no case leaves the argument empty.
            switch (cboCableType.SelectedIndex)
            {
                case 0:
                    cableCommand = "S1000";
                    break;
                case 1:
                    cableCommand = "S2000";
                    break;
                case 2:
                    cableCommand = "S2500";
                    break;
                case 3:
                    cableCommand = "CUST";
                    break;
            }
            MessageEvent.SettingEvent.Instance().SendMessage(":CAT:CABLe:TYPE " + cableCommand);
        }

        private void cboSelectCable_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void numudCableAtt_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numudVelFactor_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cboWindows_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 0) return;
            string windowCommand = string.Empty;
            // Indexes follow the item order from Off to 4-Sample Blackman, so 0 sends NONE.
            switch (cboWindows.SelectedIndex)
            {
                case 0:
                    windowCommand = "NONE";
                    break;
                case 1:
                    windowCommand = "RECTangular";
                    break;
                case 2:
                    windowCommand = "HAMMing";
                    break;
                case 3:
                    windowCommand = "S3BLackman";
                    break;
                case 4:
                    windowCommand = "S4BLackman";
                    break;
            }
            MessageEvent.SettingEvent.Instance().SendMessage(":CAT:WINDow " + windowCommand);
        }

        private void chkFreqViewEn_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 0)
                return;
            if (chkFreqViewEn.Checked)
                MessageEvent.SettingEvent.Instance().SendMessage(":CAT:DTF:FVIew 1");
            else
                MessageEvent.SettingEvent.Instance().SendMessage(":CAT:DTF:FVIew 0");
        }
    }
}
