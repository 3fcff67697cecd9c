/*
 * Runs a peak-search dialog for the current marker, and Instance and OnClosed keep it to one open
 * copy at a time. Each action takes one of two paths chosen by mysapara.Handle. When Handle is
 * nonzero, the dialog sends a text command from Mainfrm.Commands through SettingEvent, usually at
 * an index offset by the marker number Markn. When Handle is zero, it writes the setting into the
 * shared HY_Para, runs CommFunctions.peaksearch on the trace array with a mode number, and raises
 * FileEditEvent. Check boxes, the peak type and the search buttons act at once. Excursion and
 * threshold edits only set pending flags, which Execute (Apply, OK or Enter) turns into commands
 * and then clears.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Peak Search
    /// </summary>
    ///
    public class HY_Peak : ControlPanel
    {
        private Button btnApply;
        private GroupBox groupBox2;
        private Button btnNextPkRight;
        private Button btnNextPkLeft;
        private Button btnPkPkSearch;
        private Button btnNextPeak;
        private Button btnPeakSearch;
        private Button btnCancel;
        private Button btnOK;
        private CheckBox chkPeakTableEn;
        private CheckBox chkContPeak;
        private GroupBox groupBox6;
        private ComboBox cboPeakType;
        private Label label2;
        private Label label9;
        private NumericUpDown numudPeakExcursion;
        private Label label11;
        private NumericUpDown numudPeakThreshold;
        private Label label10;
        private ComboBox cboPeakThresholdUnit;
        private Button btnExpTabToCSV;
        private TextBox txtPeakTable;
        private Label label1;
        private GroupBox groupBox1;

        
        //////////////////////////////////////////////////////////////////////////
    
        private HY_Para mysapara;
        /// <summary>
        /// Holds the single open dialog. OnClosed resets it to null so that the next Instance call
        /// builds a fresh one.
        /// </summary>
        private static HY_Peak hypeaksearchfrm = null;
        /// <summary>
        /// Gate for the check box and peak type handlers. It is 0 while Init and InitItem set
        /// control values in code, so those programmatic changes send no command, and 1 once the
        /// user is editing.
        /// </summary>
        private short initflag = 0;
        /// <summary>
        /// Pending-edit flags, set to 1 by the change handlers. Execute acts only on flagged values
        /// and then resets all three to 0, so an unchanged field is never resent.
        /// </summary>
        private short peakexcurvalueflag;
        private short peakthresholdvalueflag;
        private short peakthresholdvaluetxtflag;
        /// <summary>
        /// The constructor replaces this array with the caller's tracedata reference, so local
        /// searches read and the caller sees the same trace array. The code indexes it as [trace
        /// row, point], and the button handler uses point 230.
        /// </summary>
        double[,] data = new double[4, 461]; //trace's data
        private TextBox txtpeakthreshold;
        private Button btnToCenter;


        /// <summary>
        /// Protected so that callers go through Instance. The values are loaded before initflag
        /// becomes 1, so filling the controls sends nothing.
        /// </summary>
        protected HY_Peak(HY_Para sapara, short language, string sn, double[,] tracedata)
            : base(language, sn)
        {
            InitializeComponent();

            mysapara = sapara;
            data = tracedata;
            initflag = 0;
            InitItem(mysapara);                 //Initialize Checkbox
            Init(mysapara);                     //Initializing Panel UI items
            initflag = 1;

            GetDPI dpi = new GetDPI();
            Width = dpi.Width;
            // Places the dialog below and right-aligned to the main window. For example, a width
            // of 400 puts Top 219 pixels below Mainfrm.height, and Left 412 pixels left of
            // Mainfrm.width.
            Top = Mainfrm.height + (int)(Width * 0.548);
            Left = Mainfrm.width - Width - 12;

            dpi.Dispose();


            // Sends the marker's fetrPp command on opening, whatever the value of Handle.
            MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.fetrPp + mysapara.Markn].ToString());
        }

        protected override void OnClosed(EventArgs e)
        {
            hypeaksearchfrm = null;
            base.OnClosed(e);
        }

        //Instance
        public static HY_Peak Instance(HY_Para sapara, short language, string sn, double[,] tracedata)
        {
            // A second request only brings the existing dialog forward. The new sapara and
            // tracedata arguments are then ignored, and fresh values reach it through ParaUpdate
            // instead.
            if (hypeaksearchfrm == null)
            {
                hypeaksearchfrm = new HY_Peak(sapara, language, sn, tracedata);
            }
            else
            {
                hypeaksearchfrm.Activate();

            }
            return hypeaksearchfrm;
        }

        //*******************************************************
        //Initializing Checkbox
        //*******************************************************
        private void InitItem(HY_Para mysapara)
        {
            // Each marker stores its own continuous-peak setting, so the box reflects the marker
            // selected by Markn. PeakType is used directly as the combo index.
            chkContPeak.Checked = (mysapara.Mark[(short)mysapara.Markn].contPkEn == 1) ? true : false;

            chkPeakTableEn.Checked = (mysapara.PeakTableEn == 1) ? true : false;
            cboPeakType.SelectedIndex = mysapara.PeakType;

        }

        //*******************************************************
        //Initializing Panel UI items
        //*******************************************************
        private void Init(HY_Para mysapara)
        {
            ArrayList strtmp = new ArrayList();
            int i;
            double pdata;

            cboPeakThresholdUnit.Items.Clear();
            strtmp = CommFunctions.GetAmpUnitString(mysapara.AmpUnit);
            for (i = 0; i < strtmp.Count; i++)
            {
                cboPeakThresholdUnit.Items.Add(strtmp[i]);
            }
            // Converts the stored dBm threshold into the current amplitude unit. The result picks
            // one of two editors: the spin box with a unit combo, or a free text box.
            pdata = CommFunctions.DbmToOtherUnitForHY(mysapara.PeakThValue, mysapara.AmpUnit, mysapara.InputZ);
            // Values above 1e9, and nonzero magnitudes below 1e-12, are shown in the text box in
            // exponent form with the unit suffix appended. Exactly 0 still uses the spin box.
            if (pdata > 1.0E+9 || (Math.Abs(pdata) < 1.0E-12 && Math.Abs(pdata) > 0))
            {
                numudPeakThreshold.Visible = false;
                cboPeakThresholdUnit.Visible = false;
                txtpeakthreshold.Visible = true;
                txtpeakthreshold.Text = String.Format("{0:E}", pdata) + CommFunctions.AmpYAxisUnit[mysapara.AmpUnit];
            }
            else
            {
                numudPeakThreshold.Visible = true;
                cboPeakThresholdUnit.Visible = true;
                txtpeakthreshold.Visible = false;
                // When AmpUnitType is false, the value goes in unscaled with the first unit entry.
                if (!CommFunctions.AmpUnitType(mysapara.AmpUnit))
                {
                    numudPeakThreshold.Value = Convert.ToDecimal(pdata);
                    cboPeakThresholdUnit.SelectedIndex = 0;
                }
                else
                {
                    // Otherwise the value is scaled by a power of 1000 taken from GetUnit, and the
                    // unit combo index is set to its negation. For example, if GetUnit returns -2,
                    // a pdata of 0.000005 becomes 5 with unit index 2.
                    int tmpunit = CommFunctions.GetUnit(pdata, 2);
                    numudPeakThreshold.Value = Convert.ToDecimal(pdata / (Math.Pow(10.0, tmpunit * 3)));
                    cboPeakThresholdUnit.SelectedIndex = -1 * tmpunit;
                }
                numudPeakThreshold.DecimalPlaces = 3;
            }
            // Setting these values fires ValueChanged and SelectedIndexChanged. Those handlers do
            // not check initflag and set the pending flags, which is why the flags are cleared
            // only after all values are loaded.
            numudPeakExcursion.Value = Convert.ToDecimal(mysapara.PeakExValue);
            initflag = 0;
            InitItem(mysapara);                 //Initialize Checkbox
            initflag = 1; ;

            peakexcurvalueflag = 0;
            peakthresholdvalueflag = 0;
            peakthresholdvaluetxtflag = 0;

            // With Handle zero, the export, file name and continuous-peak controls are disabled.
            // Nothing here enables them again if a later Init sees a nonzero Handle.
            if (mysapara.Handle == 0)
            {
                btnExpTabToCSV.Enabled = false;
                txtPeakTable.Enabled = false;
                chkContPeak.Enabled = false;
                label1.Enabled = false;
            }
        }


        //////////////////////////////////////////////////////////////////////////
        //*******************************************************
        //Update Parameter
        //*******************************************************

        protected override void ParaUpdate(Parameters pm)
        {
            // A parameter update from the main program refills every control from the new values
            // without sending any commands.
            // Refreshed once the sending handler has returned: an update that arrives while Execute
            // sends would otherwise reset the values and flags still to be sent.
            BeginInvoke(new Action<HY_Para>(Init), (HY_Para)pm);
        }

        //////////////////////////////////////////////////////////////////////////
        //*******************************************************
        //Event Hander for CheckBox Changed
        //*******************************************************
        private void chkContPeak_CheckedChanged(object sender, EventArgs e)
        {
            // Sends ON or OFF for the current marker, on either Handle path. Unlike the other
            // handlers, there is no local-only branch here.
            if (initflag == 1)
            {
                if (chkContPeak.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.contPeakMode + mysapara.Markn].ToString() + "ON");
                else
                    MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.contPeakMode + mysapara.Markn].ToString() + "OFF");
            }
        }

        private void chkPeakTableEn_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                // With Handle nonzero, the table mode is sent as 1 or 0. Otherwise the flag is
                // stored and peaksearch mode 6 rebuilds the local peak table.
                if (mysapara.Handle != 0)
                {
                    if (chkPeakTableEn.Checked)
                        MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.peakListmode].ToString() + "1");
                    else
                        MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.peakListmode].ToString() + "0");
                }
                else
                {
                    if (chkPeakTableEn.Checked)
                        mysapara.PeakTableEn = 1;
                    else mysapara.PeakTableEn = 0;
                    CommFunctions.peaksearch(mysapara, data, 6);
                    MessageEvent.FileEditEvent.Instance().SendMessage();
                }
            }
        }
        //*******************************************************
        //Event Hander for Buttun
        //*******************************************************

        private void btnPeakSearch_Click(object sender, EventArgs e)
        {
            if (mysapara.Handle != 0)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.fetrPp + mysapara.Markn].ToString());
            else
            {
                // A marker that is off is first turned on at point 230, with X set to the center
                // frequency and Y read from the marker's trace row. The peak search then starts
                // from a defined marker.
                if (mysapara.Mark[(short)mysapara.Markn].modeFlag == 0)
                {
                    mysapara.Mark[(short)mysapara.Markn].modeFlag = 1;
                    mysapara.Mark[(short)mysapara.Markn].MkValX = mysapara.CentFreqValue;
                    mysapara.Mark[(short)mysapara.Markn].MkPtX = 230;
                    mysapara.Mark[(short)mysapara.Markn].MkValY = data[mysapara.Mark[(short)mysapara.Markn].markertotrace, 230];
                }
                // PeakType 0 uses search mode 0, and any other type uses mode 1.
                if (mysapara.PeakType == 0)
                    CommFunctions.peaksearch(mysapara, data, 0);
                else
                    CommFunctions.peaksearch(mysapara, data, 1);
                MessageEvent.FileEditEvent.Instance().SendMessage();
            }

        }

        private void btnNextPeak_Click(object sender, EventArgs e)
        {
            if (mysapara.Handle != 0)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.peakNextMax + mysapara.Markn].ToString());
            else

            {
                // Local next-peak search, mode 2. The right and left variants below use modes 3
                // and 4.
                CommFunctions.peaksearch(mysapara, data, 2);
                MessageEvent.FileEditEvent.Instance().SendMessage();
            }
        }

        private void btnNextPkRight_Click(object sender, EventArgs e)
        {
            if (mysapara.Handle != 0)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.peakNextRight + mysapara.Markn].ToString());
            else
            {
                CommFunctions.peaksearch(mysapara, data, 3);
                MessageEvent.FileEditEvent.Instance().SendMessage();
                
            }
        }

        private void btnNextPkLeft_Click(object sender, EventArgs e)
        {
            if (mysapara.Handle != 0)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.peakNextLeft + mysapara.Markn].ToString());
            else
            {
                CommFunctions.peaksearch(mysapara, data, 4);
                MessageEvent.FileEditEvent.Instance().SendMessage();
            }
        }

        private void btnExpTabToCSV_Click(object sender, EventArgs e)
        {
            // The emptiness check runs before characters are stripped.
            if (txtPeakTable.Text != "")
            {
                string tmpname = string.Empty;
                // Removes quotes, semicolons and line breaks so the name stays inside its own
                // quoted argument and cannot end the command text. For example, "trace1" becomes
                // "c:\trace1.csv" in quotes.
                string safename = txtPeakTable.Text.Replace("\"", "").Replace(";", "").Replace("\r", "").Replace("\n", "");
                tmpname="\"c:\\" + safename + ".csv\"";
                MessageEvent.SettingEvent.Instance().SendMessage(":MMEMory:STORe:PEAK " + tmpname);
            }
            else
                MessageBox.Show("Please Input File Name!", "Waring!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        private void btnMinSearch_Click(object sender, EventArgs e)
        {
            if (mysapara.Handle != 0)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.peakMinSearch + mysapara.Markn].ToString());
            else
            {
                // Runs search mode 1, the same mode btnPeakSearch_Click uses when PeakType is
                // nonzero.
                CommFunctions.peaksearch(mysapara, data, 1);
                MessageEvent.FileEditEvent.Instance().SendMessage();
            }
        }

        private void btnPkPkSearch_Click(object sender, EventArgs e)
        {
            if (mysapara.Handle != 0)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.peakPeakSearch + mysapara.Markn].ToString());
            else
            {
                // Local peak-to-peak search, mode 5.
                CommFunctions.peaksearch(mysapara, data, 5);
                MessageEvent.FileEditEvent.Instance().SendMessage();
            }

        }

        private void btnToCenter_Click(object sender, EventArgs e)
        {
            // Acts only when Handle is nonzero. With Handle zero the button does nothing.
            if (mysapara.Handle != 0)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.peakToCenter + mysapara.Markn].ToString());
        }

        //*******************************************************
        //Event Hander for ComboBox Changed
        //*******************************************************
        private void cboPeakThresholdUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing only the unit also marks the threshold as pending, so the same number is
            // resent in the new unit.
            peakthresholdvalueflag = 1;
        }

        private void cboPeakType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                if (mysapara.Handle != 0)
                {
                    // The remote command carries the selected item's display text, while the local
                    // path stores its index.
                    MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.setPtype].ToString() + cboPeakType.SelectedItem.ToString());
                }
                else
                {
                    mysapara.PeakType = cboPeakType.SelectedIndex;
                    // With the table enabled, the table is rebuilt so that it reflects the new
                    // peak type.
                    if (mysapara.PeakTableEn == 1)
                    {
                        CommFunctions.peaksearch(mysapara, data, 6);
                    }
                    MessageEvent.FileEditEvent.Instance().SendMessage();
                    

                }
            }
        }

        //*******************************************************
        //Event Hander for Numerics Updown Changed
        //*******************************************************
        private void numudPeakExcursion_ValueChanged(object sender, EventArgs e)
        {
            peakexcurvalueflag = 1;

        }

        private void numudPeakThreshold_ValueChanged(object sender, EventArgs e)
        {
            peakthresholdvalueflag = 1;
        }

        private void txtpeakthreshold_TextChanged(object sender, EventArgs e)
        {
            peakthresholdvaluetxtflag = 1;
        }

        //*******************************************************
        //Execute common
        //*******************************************************
        private void Execute()
        {
            string tmpstr = string.Empty;
            if (peakexcurvalueflag == 1)
            {
                if (mysapara.Handle != 0)
                {
                    // InvariantCulture keeps a point as the decimal separator in the command under
                    // any regional setting.
                    MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.setPextr].ToString() + numudPeakExcursion.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    mysapara.PeakExValue = (float)numudPeakExcursion.Value;
                    
                }
            }
            if (peakthresholdvalueflag == 1)
            {
                if (mysapara.Handle != 0)
                {
                    // getampcmdstring builds the threshold argument from the number, the unit
                    // chosen in the combo and the current AmpUnit.
                    tmpstr = CommFunctions.getampcmdstring(mysapara.AmpUnit, (double)numudPeakThreshold.Value, cboPeakThresholdUnit.SelectedItem.ToString());
                    MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.setPthre].ToString() + tmpstr);
                }
                else
                {
                    // Locally, the threshold is always stored in dBm, converted from the spin box
                    // value and the chosen unit.
                    mysapara.PeakThValue = (float)CommFunctions.OtherUnitToDbm_Pre((double)numudPeakThreshold.Value, cboPeakThresholdUnit.SelectedItem.ToString(), mysapara.InputZ);
                    if (mysapara.PeakTableEn == 1)
                    {
                        CommFunctions.peaksearch(mysapara, data, 6);
                    }
                    MessageEvent.FileEditEvent.Instance().SendMessage();
                    
                }

            }
            // The text-box path runs after the spin box path. If both are flagged, its value is
            // the one left in PeakThValue.
            if (peakthresholdvaluetxtflag == 1)
            {
                if (mysapara.Handle != 0)
                {
                    // Slashes are stripped from the text, and a space separates it from the
                    // command name.
                    tmpstr = txtpeakthreshold.Text.Replace("/", "");
                    MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[(int)CmdIdx.setPthre].ToString() + " " + tmpstr);
                }
                else if (!InputCheck.IsMatch(txtpeakthreshold.Text.Replace(CommFunctions.AmpYAxisUnit[mysapara.AmpUnit], "")))
                {
                    // After an invalid entry the flags are still cleared below, so the value is
                    // applied only after another edit or Enter.
                    MessageBox.Show("Invalid value!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    mysapara.PeakThValue = (float)Convert.ToDouble(txtpeakthreshold.Text.Replace(CommFunctions.AmpYAxisUnit[mysapara.AmpUnit], ""));
                    mysapara.PeakThValue = (float)CommFunctions.OtherUnitToDbmForHY(mysapara.PeakThValue, mysapara.AmpUnit, mysapara.InputZ);
                    if (mysapara.PeakTableEn == 1)
                    {
                        CommFunctions.peaksearch(mysapara, data, 6);
                    }
                    MessageEvent.FileEditEvent.Instance().SendMessage();
                    
                }

            }
            // Clearing happens even when a send or check failed, so each edit is acted on at most
            // once.
            peakexcurvalueflag = 0;
            peakthresholdvalueflag = 0;
            peakthresholdvaluetxtflag = 0;

        }

        //////////////////////////////////////////////////////////////////////////
        //*******************************************************
        //"Apply" Button Event Hander
        //*******************************************************
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply sends pending edits and keeps the dialog open.
            Execute();

        }

        //*******************************************************
        //"OK" Button Event Hander
        //*******************************************************
        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK sends pending edits first, then closes.
            Execute();
            Close();
        }

        //*******************************************************
        //"Cancel" Button Event Hander
        //*******************************************************
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without Execute, so pending excursion and threshold edits are dropped. Check
            // box and peak type changes have already been sent.
            Close();
        }

        //KeyPress
        private void numudPeakThreshold_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 13 is Enter, which applies pending edits just like Apply.
            if (e.KeyChar == 13)
                Execute();


        }

        private void txtpeakthreshold_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The flag is set again here so that Enter resends the text even when it has not
                // changed, for example after an invalid entry.
                peakthresholdvaluetxtflag = 1;
                Execute();
            }

        }

        private void numudPeakExcursion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                Execute();


        }

        private void cboPeakThresholdUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                Execute();
        }
    

//////////////////////////////////////////////////////////////////////////
    /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base class disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelsaRio.HY_Peak));
            this.btnApply = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnToCenter = new System.Windows.Forms.Button();
            this.btnNextPkRight = new System.Windows.Forms.Button();
            this.btnNextPkLeft = new System.Windows.Forms.Button();
            this.btnPkPkSearch = new System.Windows.Forms.Button();
            this.btnNextPeak = new System.Windows.Forms.Button();
            this.btnPeakSearch = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkPeakTableEn = new System.Windows.Forms.CheckBox();
            this.chkContPeak = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cboPeakType = new System.Windows.Forms.ComboBox();
            this.txtpeakthreshold = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numudPeakExcursion = new VelsaRio.NumericUpDownEx();
            this.label11 = new System.Windows.Forms.Label();
            this.numudPeakThreshold = new VelsaRio.NumericUpDownEx();
            this.label10 = new System.Windows.Forms.Label();
            this.cboPeakThresholdUnit = new System.Windows.Forms.ComboBox();
            this.btnExpTabToCSV = new System.Windows.Forms.Button();
            this.txtPeakTable = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numudPeakExcursion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudPeakThreshold)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnToCenter);
            this.groupBox2.Controls.Add(this.btnNextPkRight);
            this.groupBox2.Controls.Add(this.btnNextPkLeft);
            this.groupBox2.Controls.Add(this.btnPkPkSearch);
            this.groupBox2.Controls.Add(this.btnNextPeak);
            this.groupBox2.Controls.Add(this.btnPeakSearch);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnToCenter
            // 
            resources.ApplyResources(this.btnToCenter, "btnToCenter");
            this.btnToCenter.Name = "btnToCenter";
            this.btnToCenter.UseVisualStyleBackColor = true;
            this.btnToCenter.Click += new System.EventHandler(this.btnToCenter_Click);
            // 
            // btnNextPkRight
            // 
            resources.ApplyResources(this.btnNextPkRight, "btnNextPkRight");
            this.btnNextPkRight.Name = "btnNextPkRight";
            this.btnNextPkRight.UseVisualStyleBackColor = true;
            this.btnNextPkRight.Click += new System.EventHandler(this.btnNextPkRight_Click);
            // 
            // btnNextPkLeft
            // 
            resources.ApplyResources(this.btnNextPkLeft, "btnNextPkLeft");
            this.btnNextPkLeft.Name = "btnNextPkLeft";
            this.btnNextPkLeft.UseVisualStyleBackColor = true;
            this.btnNextPkLeft.Click += new System.EventHandler(this.btnNextPkLeft_Click);
            // 
            // btnPkPkSearch
            // 
            resources.ApplyResources(this.btnPkPkSearch, "btnPkPkSearch");
            this.btnPkPkSearch.Name = "btnPkPkSearch";
            this.btnPkPkSearch.UseVisualStyleBackColor = true;
            this.btnPkPkSearch.Click += new System.EventHandler(this.btnPkPkSearch_Click);
            // 
            // btnNextPeak
            // 
            resources.ApplyResources(this.btnNextPeak, "btnNextPeak");
            this.btnNextPeak.Name = "btnNextPeak";
            this.btnNextPeak.UseVisualStyleBackColor = true;
            this.btnNextPeak.Click += new System.EventHandler(this.btnNextPeak_Click);
            // 
            // btnPeakSearch
            // 
            resources.ApplyResources(this.btnPeakSearch, "btnPeakSearch");
            this.btnPeakSearch.Name = "btnPeakSearch";
            this.btnPeakSearch.UseVisualStyleBackColor = true;
            this.btnPeakSearch.Click += new System.EventHandler(this.btnPeakSearch_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkPeakTableEn
            // 
            resources.ApplyResources(this.chkPeakTableEn, "chkPeakTableEn");
            this.chkPeakTableEn.Name = "chkPeakTableEn";
            this.chkPeakTableEn.UseVisualStyleBackColor = true;
            this.chkPeakTableEn.CheckedChanged += new System.EventHandler(this.chkPeakTableEn_CheckedChanged);
            // 
            // chkContPeak
            // 
            resources.ApplyResources(this.chkContPeak, "chkContPeak");
            this.chkContPeak.Name = "chkContPeak";
            this.chkContPeak.UseVisualStyleBackColor = true;
            this.chkContPeak.CheckedChanged += new System.EventHandler(this.chkContPeak_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cboPeakType);
            this.groupBox6.Controls.Add(this.txtpeakthreshold);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.numudPeakExcursion);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.numudPeakThreshold);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.cboPeakThresholdUnit);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // cboPeakType
            // 
            this.cboPeakType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeakType.FormattingEnabled = true;
            this.cboPeakType.Items.AddRange(new object[] {
            resources.GetString("cboPeakType.Items"),
            resources.GetString("cboPeakType.Items1")});
            resources.ApplyResources(this.cboPeakType, "cboPeakType");
            this.cboPeakType.Name = "cboPeakType";
            this.cboPeakType.SelectedIndexChanged += new System.EventHandler(this.cboPeakType_SelectedIndexChanged);
            // 
            // txtpeakthreshold
            // 
            resources.ApplyResources(this.txtpeakthreshold, "txtpeakthreshold");
            this.txtpeakthreshold.Name = "txtpeakthreshold";
            this.txtpeakthreshold.TextChanged += new System.EventHandler(this.txtpeakthreshold_TextChanged);
            this.txtpeakthreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtpeakthreshold_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // numudPeakExcursion
            // 
            this.numudPeakExcursion.DecimalPlaces = 2;
            resources.ApplyResources(this.numudPeakExcursion, "numudPeakExcursion");
            this.numudPeakExcursion.Name = "numudPeakExcursion";
            this.numudPeakExcursion.ValueChanged += new System.EventHandler(this.numudPeakExcursion_ValueChanged);
            this.numudPeakExcursion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudPeakExcursion_KeyPress);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // numudPeakThreshold
            // 
            resources.ApplyResources(this.numudPeakThreshold, "numudPeakThreshold");
            this.numudPeakThreshold.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.numudPeakThreshold.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.numudPeakThreshold.Name = "numudPeakThreshold";
            this.numudPeakThreshold.ValueChanged += new System.EventHandler(this.numudPeakThreshold_ValueChanged);
            this.numudPeakThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudPeakThreshold_KeyPress);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cboPeakThresholdUnit
            // 
            this.cboPeakThresholdUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeakThresholdUnit.FormattingEnabled = true;
            this.cboPeakThresholdUnit.Items.AddRange(new object[] {
            resources.GetString("cboPeakThresholdUnit.Items")});
            resources.ApplyResources(this.cboPeakThresholdUnit, "cboPeakThresholdUnit");
            this.cboPeakThresholdUnit.Name = "cboPeakThresholdUnit";
            this.cboPeakThresholdUnit.SelectedIndexChanged += new System.EventHandler(this.cboPeakThresholdUnit_SelectedIndexChanged);
            // 
            // btnExpTabToCSV
            // 
            resources.ApplyResources(this.btnExpTabToCSV, "btnExpTabToCSV");
            this.btnExpTabToCSV.Name = "btnExpTabToCSV";
            this.btnExpTabToCSV.UseVisualStyleBackColor = true;
            this.btnExpTabToCSV.Click += new System.EventHandler(this.btnExpTabToCSV_Click);
            // 
            // txtPeakTable
            // 
            resources.ApplyResources(this.txtPeakTable, "txtPeakTable");
            this.txtPeakTable.Name = "txtPeakTable";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chkPeakTableEn);
            this.groupBox1.Controls.Add(this.txtPeakTable);
            this.groupBox1.Controls.Add(this.btnExpTabToCSV);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // HY_Peak
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkContPeak);
            this.Controls.Add(this.groupBox6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HY_Peak";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numudPeakExcursion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudPeakThreshold)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    #endregion
    }
}
