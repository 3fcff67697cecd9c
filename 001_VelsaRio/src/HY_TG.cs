/*
 * Shows a single settings window for amplitude, amplitude step and offset, normalization reference
 * level and position, the two enable switches and whether a reference trace is viewed or blanked,
 * and turns the user's edits into instrument commands sent through SettingEvent. Init copies an
 * HY_Para into the controls and clears the per-field change flags. The spin-box and unit handlers
 * only raise those flags, and Execute later sends just the flagged fields and lowers them again.
 * The check boxes and radio buttons send their commands at once, but only after initflag is 1, so
 * filling the form does not echo values back. ParaUpdate repeats Init whenever new parameters
 * arrive.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace VelsaRio
{
    public class HY_TG :ControlPanel
    {
        private System.Windows.Forms.Label lblRef;
        private System.Windows.Forms.NumericUpDown numudAmptd;
        private System.Windows.Forms.ComboBox cboAmptd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numudAmpStep;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numudAmpOffset;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numudNormRefLvl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numudNormRefPosn;
        private System.Windows.Forms.CheckBox chkNormEn;
        private System.Windows.Forms.CheckBox chkAmptd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtnView;
        private System.Windows.Forms.RadioButton rbtnBlank;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnStoreRef;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtamp;
        /// <summary>
        /// The one open window; OnClosed sets it back to null so the next Instance call builds a
        /// fresh one.
        /// </summary>
        private static HY_TG hyampfrm = null;

        HY_Para mysapara;
        /// <summary>
        /// Each flag is 1 when its field was edited after the last Init or Execute; Execute sends
        /// only fields whose flag is 1.
        /// </summary>
        private short amptdflag, ampstepflag,  ampoffsetflag, normreflvlflag, normrefposnflag;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HY_TG));
            this.lblRef = new System.Windows.Forms.Label();
            this.numudAmptd = new VelsaRio.NumericUpDownEx();
            this.cboAmptd = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numudAmpStep = new VelsaRio.NumericUpDownEx();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numudAmpOffset = new VelsaRio.NumericUpDownEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numudNormRefLvl = new VelsaRio.NumericUpDownEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numudNormRefPosn = new VelsaRio.NumericUpDownEx();
            this.chkNormEn = new System.Windows.Forms.CheckBox();
            this.chkAmptd = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnView = new System.Windows.Forms.RadioButton();
            this.rbtnBlank = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnStoreRef = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtamp = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numudAmptd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudAmpStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudAmpOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudNormRefLvl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudNormRefPosn)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRef
            // 
            resources.ApplyResources(this.lblRef, "lblRef");
            this.lblRef.Name = "lblRef";
            // 
            // numudAmptd
            // 
            resources.ApplyResources(this.numudAmptd, "numudAmptd");
            this.numudAmptd.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numudAmptd.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.numudAmptd.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
            this.numudAmptd.Name = "numudAmptd";
            this.numudAmptd.ValueChanged += new System.EventHandler(this.numudAmptd_ValueChanged);
            this.numudAmptd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudAmptd_KeyPress);
            // 
            // cboAmptd
            // 
            this.cboAmptd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboAmptd, "cboAmptd");
            this.cboAmptd.FormattingEnabled = true;
            this.cboAmptd.Name = "cboAmptd";
            this.cboAmptd.SelectedIndexChanged += new System.EventHandler(this.cboAmptd_SelectedIndexChanged);
            this.cboAmptd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboAmptd_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numudAmpStep
            // 
            resources.ApplyResources(this.numudAmpStep, "numudAmpStep");
            this.numudAmpStep.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numudAmpStep.Name = "numudAmpStep";
            this.numudAmpStep.ValueChanged += new System.EventHandler(this.numudAmpStep_ValueChanged);
            this.numudAmpStep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudAmpStep_KeyPress);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numudAmpOffset
            // 
            resources.ApplyResources(this.numudAmpOffset, "numudAmpOffset");
            this.numudAmpOffset.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numudAmpOffset.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.numudAmpOffset.Name = "numudAmpOffset";
            this.numudAmpOffset.ValueChanged += new System.EventHandler(this.numudAmpOffset_ValueChanged);
            this.numudAmpOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudAmpOffset_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numudNormRefLvl
            // 
            resources.ApplyResources(this.numudNormRefLvl, "numudNormRefLvl");
            this.numudNormRefLvl.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numudNormRefLvl.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            -2147483648});
            this.numudNormRefLvl.Name = "numudNormRefLvl";
            this.numudNormRefLvl.ValueChanged += new System.EventHandler(this.numudNormRefLvl_ValueChanged);
            this.numudNormRefLvl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudNormRefLvl_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // numudNormRefPosn
            // 
            resources.ApplyResources(this.numudNormRefPosn, "numudNormRefPosn");
            this.numudNormRefPosn.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numudNormRefPosn.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numudNormRefPosn.Name = "numudNormRefPosn";
            this.numudNormRefPosn.ValueChanged += new System.EventHandler(this.numudNormRefPosn_ValueChanged);
            this.numudNormRefPosn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudNormRefPosn_KeyPress);
            // 
            // chkNormEn
            // 
            resources.ApplyResources(this.chkNormEn, "chkNormEn");
            this.chkNormEn.Name = "chkNormEn";
            this.chkNormEn.UseVisualStyleBackColor = true;
            this.chkNormEn.CheckedChanged += new System.EventHandler(this.chkNormEn_CheckedChanged);
            // 
            // chkAmptd
            // 
            resources.ApplyResources(this.chkAmptd, "chkAmptd");
            this.chkAmptd.Name = "chkAmptd";
            this.chkAmptd.UseVisualStyleBackColor = true;
            this.chkAmptd.CheckedChanged += new System.EventHandler(this.chkAmptd_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnView);
            this.groupBox1.Controls.Add(this.rbtnBlank);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbtnView
            // 
            resources.ApplyResources(this.rbtnView, "rbtnView");
            this.rbtnView.Name = "rbtnView";
            this.rbtnView.TabStop = true;
            this.rbtnView.UseVisualStyleBackColor = true;
            // 
            // rbtnBlank
            // 
            resources.ApplyResources(this.rbtnBlank, "rbtnBlank");
            this.rbtnBlank.Name = "rbtnBlank";
            this.rbtnBlank.TabStop = true;
            this.rbtnBlank.UseVisualStyleBackColor = true;
            this.rbtnBlank.CheckedChanged += new System.EventHandler(this.rbtnBlank_CheckedChanged);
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
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnStoreRef
            // 
            resources.ApplyResources(this.btnStoreRef, "btnStoreRef");
            this.btnStoreRef.Name = "btnStoreRef";
            this.btnStoreRef.UseVisualStyleBackColor = true;
            this.btnStoreRef.Click += new System.EventHandler(this.btnStoreRef_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkNormEn);
            this.groupBox2.Controls.Add(this.btnStoreRef);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numudNormRefLvl);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numudNormRefPosn);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtamp
            // 
            resources.ApplyResources(this.txtamp, "txtamp");
            this.txtamp.Name = "txtamp";
            // 
            // HY_TG
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtamp);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.chkAmptd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numudAmpOffset);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numudAmpStep);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboAmptd);
            this.Controls.Add(this.lblRef);
            this.Controls.Add(this.numudAmptd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HY_TG";
            ((System.ComponentModel.ISupportInitialize)(this.numudAmptd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudAmpStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudAmpOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudNormRefLvl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudNormRefPosn)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stays 0 while controls are set from parameters, so the check-box and radio-button
        /// handlers send nothing during that time.
        /// </summary>
        private short initflag = 0;

        /// <summary>
        /// Protected, so callers go through Instance; both Init and InitItem need initflag at 0,
        /// which is why it is reset here and raised after them.
        /// </summary>
        protected HY_TG(HY_Para sapara, short language, string sn)
            : base(language, sn)
        {            
            InitializeComponent();
            mysapara = sapara;
            initflag = 0;
            InitItem(mysapara);
            Init(mysapara);
            initflag = 1;

            GetDPI dpi = new GetDPI();
            // The width comes from GetDPI, and the top position is derived from that width, so the
            // width must be set first.
            this.Width = dpi.Width;
            //调整窗口在面板下
            this.Top = Mainfrm.height + (int)(this.Width * 0.548);
            this.Left = Mainfrm.width - this.Width - 12;
            dpi.Dispose();

        }
        protected override void OnClosed(EventArgs e)
        {
            hyampfrm = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Only the first call builds the window; later calls activate the existing one and ignore
        /// the new arguments.
        /// </summary>
        public static HY_TG Instance(HY_Para sapara, short language, string sn)
        {
            if (hyampfrm == null)
            {
                hyampfrm = new HY_TG(sapara, language, sn);
            }
            else
            {
                hyampfrm.Activate();
            }
            return hyampfrm;
        }

        private void InitItem(HY_Para mysapara)
        {
            chkAmptd.Checked = mysapara.HytgampEn == 1 ? true : false;
            chkNormEn.Checked = mysapara.HytgnormEn == 1 ? true : false;
            // Hytgreftracenum counts from 1, so 1 is subtracted to index TraceModeFlag; quick-save
            // mode selects View, any other mode selects Blank.
            if (mysapara.TraceModeFlag[mysapara.Hytgreftracenum - 1] == (short)HY_Para.E_TRACEMODE.TRQUICKSAVE) rbtnView.Checked = true;
            else rbtnBlank.Checked = true;
        }

        private void Init(HY_Para mysapara)
        {
            initflag = 0;
            cboAmptd.Items.Clear();
            ArrayList al = CommFunctions.GetAmpUnitString(mysapara.AmpUnit);
            for (int i = 0; i < al.Count; i++)
            {
                cboAmptd.Items.Add(al[i]);
            }
            double val;
            // The amplitude shown is value plus offset in dBm, converted to the current unit at
            // the current input impedance.
            val = CommFunctions.DbmToOtherUnitForHY(mysapara.Hytgampval + mysapara.Hytgampoffs, mysapara.AmpUnit, mysapara.InputZ);
            // Values above 1e9, or nonzero with magnitude below 1e-12, appear as read-only text
            // such as 2.000000E-013 followed by the unit, because the spin box is hidden in that
            // case.
            if (val > 1e9 || (Math.Abs(val) < 1e-12 && Math.Abs(val) > 0))
            {
                this.numudAmptd.Visible = false;
                this.cboAmptd.Visible = false;
                this.txtamp.Visible = true;
                this.txtamp.Text = String.Format("{0:E}", val) + CommFunctions.AmpYAxisUnit[this.mysapara.AmpUnit];
            }
            else
            {
                this.numudAmptd.Visible = true;
                this.cboAmptd.Visible = true;
                this.txtamp.Visible = false;
                // In one kind of unit the value is used as it is with the first combo entry; in
                // the other kind it is scaled by a power of 1000, so a unit of -1 multiplies it by
                // 1000 and selects entry 1.
                if (!CommFunctions.AmpUnitType(mysapara.AmpUnit))
                {
                    this.numudAmptd.Value = Convert.ToDecimal(val);
                    this.cboAmptd.SelectedIndex = 0;
                }
                else
                {
                    int unit = CommFunctions.GetUnit(val, 2);
                    this.numudAmptd.Value = Convert.ToDecimal(val / Math.Pow(10, unit * 3));
                    this.cboAmptd.SelectedIndex = -1 * unit;
                }
                this.numudAmptd.DecimalPlaces = 3;
            }
            
            // Setting these values fires the ValueChanged handlers and raises their flags, which
            // is why every flag is cleared at the end of Init.
            numudAmpOffset.Value = Convert.ToDecimal(mysapara.Hytgampoffs);
            numudAmpStep.Value = Convert.ToDecimal(mysapara.Hytgampstepval);
            numudNormRefLvl.Value = Convert.ToDecimal(mysapara.Hytgnormreflvl);
            numudNormRefPosn.Value = Convert.ToDecimal(mysapara.Hytgnormrefposn);
            InitItem(mysapara);
            initflag = 1;
            amptdflag = 0;
            ampstepflag = 0;
            ampoffsetflag = 0;
            normreflvlflag = 0;
            normrefposnflag = 0;
        }

        protected override void ParaUpdate(Parameters pm)
        {
            // Refreshed once the sending handler has returned: an update that arrives while Execute
            // sends would otherwise reset the values and flags still to be sent.
            BeginInvoke(new Action<HY_Para>(Init), (HY_Para)pm);
        }
        /// <summary>
        /// Sent at once with argument 1 or 0, not through Execute, so Cancel cannot undo it.
        /// </summary>
        private void chkNormEn_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                if (chkNormEn.Checked) MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[582] + " " + "1");
                else MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[582] + " " + "0");
            }
        }

        private void chkAmptd_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                if (chkAmptd.Checked) MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[635] + " " + "1");
                else MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[635] + " " + "0");
            }
        }

        /// <summary>
        /// Each flagged field sends its command prefix followed by the current control value, and
        /// the amplitude text is built from the number together with the selected unit entry.
        /// Afterwards all flags are cleared, so a second Apply with no new edits sends nothing.
        /// </summary>
        private void Execute()
        {
            if (amptdflag == 1)//TapeAmptd
            {
                string tmpstr = CommFunctions.getampcmdstring(mysapara.AmpUnit, (double)numudAmptd.Value, cboAmptd.SelectedItem.ToString());
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[721] + tmpstr);
            }
            if (ampstepflag == 1)//HYampstep
            {
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[1099] + numudAmpStep.Value.ToString());
            }
            if (ampoffsetflag == 1)//HYampOffset
            {
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[715] + numudAmpOffset.Value.ToString());
            }
            if (normreflvlflag == 1) //TapeNormRefLvl
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[608] + numudNormRefLvl.Value.ToString());
            if (normrefposnflag == 1)//TapeNormRefPosn
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[610] + numudNormRefPosn.Value.ToString());
            
            amptdflag = 0;
            ampstepflag = 0;
            ampoffsetflag = 0;
            normreflvlflag = 0;
            normrefposnflag = 0;

        }
        private void btnApply_Click(object sender, EventArgs e)
        {
            Execute();
        }

        /// <summary>
        /// Sends the pending edits before closing; Cancel closes without sending them.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Execute();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnStoreRef_Click(object sender, EventArgs e)
        {
            // The command is sent with no argument.
            MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[1101] + "");
        }

        private void numudNormRefLvl_ValueChanged(object sender, EventArgs e)
        {
            normreflvlflag = 1;
        }

        private void numudNormRefPosn_ValueChanged(object sender, EventArgs e)
        {
            normrefposnflag = 1;
        }


        private void numudAmpStep_ValueChanged(object sender, EventArgs e)
        {
            ampstepflag = 1;
        }

        private void numudAmpOffset_ValueChanged(object sender, EventArgs e)
        {
            ampoffsetflag = 1;
        }

        /// <summary>
        /// A change to either the number or its unit entry marks the amplitude for sending.
        /// </summary>
        private void numudAmptd_ValueChanged(object sender, EventArgs e)
        {
            amptdflag = 1;
        }

        private void cboAmptd_SelectedIndexChanged(object sender, EventArgs e)
        {
            amptdflag = 1;
        }

        /// <summary>
        /// Radio buttons in one group uncheck each other, so this fires whether View or Blank is
        /// chosen. Trace commands are consecutive, so for trace 2, k is 1 and Commands[758] is
        /// sent.
        /// </summary>
        private void rbtnBlank_CheckedChanged(object sender, EventArgs e)//0:blank, 1:view
        {
            if (initflag == 1)
            {
                int k = mysapara.Hytgreftracenum - 1;
                if (rbtnView.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[757 + k] + " " + "VIEW");
                else
                    MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[757 + k] + " " + "BLANk");
            }
        }
        /// <summary>
        /// Enter (character 13) in any of these fields sends every pending edit, not only the edits
        /// in this field.
        /// </summary>
        private void numudNormRefLvl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                Execute();
            }
        }

        private void numudNormRefPosn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                Execute();
            }
        }

        private void numudAmpOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                Execute();
            }
        }

        private void numudAmpStep_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                Execute();
            }
        }
        private void numudAmptd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                Execute();
            }
        }

        private void cboAmptd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                Execute();
            }
        }
    }
}
