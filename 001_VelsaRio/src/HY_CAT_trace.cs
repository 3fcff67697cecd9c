/*
 * Shows and edits the CAT trace settings (averaging on/off and count, trace math, display mode,
 * trace save) and turns each into a text command sent through MessageEvent.SettingEvent. Init and
 * InitItem fill the controls from an HY_CATPara while initflag is 0, so the change handlers stay
 * silent. ParaUpdate refills the controls on later parameter updates unless a count or wheel
 * choice is still unsent. The checkbox, the radio buttons and clicked combo choices are sent at
 * once. The count waits for Apply or OK, and wheel choices on the trace math combo wait for the
 * 600 ms timer or Execute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace VelsaRio
{
    public class HY_CAT_trace : VelsaRio.ControlPanel
    {
        HY_CATPara mypara;
        /// <summary>
        /// Gates every handler that sends a command: 0 while controls are filled from parameters
        /// and 1 otherwise, so loading values never echoes them back.
        /// </summary>
        short initflag = 0;
        /// <summary>
        /// Set by a wheel scroll on the trace math combo and cleared by each timer tick and by
        /// Init; while set, the combo handler sends nothing and ParaUpdate skips its refresh.
        /// </summary>
        short traceMathWheelFlag = 0;
        /// <summary>
        /// Set on any change of the count spin box and cleared by Execute and Init; while set,
        /// ParaUpdate leaves the panel alone so an unsent count is not overwritten.
        /// </summary>
        short avgnumflag = 0;

        private Button btnOK;
        private Button btnCancel;
        private Button btnApply;
        private Button btnDatamemory;
        private NumericUpDown numudAverNum;
        private CheckBox chkAverNum;
        private ComboBox cboTraceMath;
        private Label label1;
        private GroupBox groupBox1;
        private RadioButton rbtnMemory;
        private RadioButton rbtnDataMemory;
        private RadioButton rdtnData;
        private Timer timer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Protected, so callers go through Instance. Placement example: with a width of 300, Top
        /// is Mainfrm.height + 164 (300 × 0.548 = 164.4, truncated), and the right edge sits 12
        /// pixels left of Mainfrm.width.
        /// </summary>
        protected HY_CAT_trace(HY_CATPara para, short language, string sn)
            : base(language, sn)
        {
           
            InitializeComponent();
            mypara = para;
            initflag = 0;
            InitItem(mypara);
            Init(mypara);
            initflag = 1;
            GetDPI dpi = new GetDPI();
            this.Width = dpi.Width;
            this.Top = Mainfrm.height + (int)(this.Width * 0.548);
            this.Left = Mainfrm.width - this.Width - (12);
            dpi.Dispose();
       
            cboTraceMath.MouseWheel += new MouseEventHandler(cboTraceMath_MouseWheel);
        }
        void cboTraceMath_MouseWheel(object sender, MouseEventArgs e)
        {
            traceMathWheelFlag = 1;
        }
        protected override void OnClosed(EventArgs e)
        {
            // Clearing the static reference lets the next Instance call build a new panel instead
            // of activating a closed one.
            hycattracefrm = null;
            base.OnClosed(e);
        }

        private static HY_CAT_trace hycattracefrm = null;
        /// <summary>
        /// Keeps one panel at a time. A second call only brings the existing panel forward and
        /// ignores the new para, language and sn.
        /// </summary>
        public static HY_CAT_trace Instance(HY_CATPara para, short language, string sn)
        {
            if (hycattracefrm == null)
            {
                hycattracefrm = new HY_CAT_trace(para, language, sn);
            }
            else
            {
                hycattracefrm.Activate();
            }
            return hycattracefrm;
        }
        /// <summary>
        /// Any Tracedisptype other than 0 or 1 selects Data and Memory. Callers keep initflag at 0
        /// around this call, so the change events it raises send nothing.
        /// </summary>
        private void InitItem(HY_CATPara mysapara)
        {
            chkAverNum.Checked = (mysapara.Avgflag == 1) ? true : false;
            cboTraceMath.SelectedIndex = mysapara.Tracemathtype;
            if (mysapara.Tracedisptype == 0)//data
            {
                rdtnData.Checked = true;
            }
            else if (mysapara.Tracedisptype == 1)//memory
            {
                rbtnMemory.Checked = true;
            }
            else
            {
                rbtnDataMemory.Checked = true;
            }
        }
        /// <summary>
        /// The display group and trace math combo are enabled only when TraceEn is nonzero; the
        /// averaging checkbox and count stay enabled either way.
        /// </summary>
        private void Init(HY_CATPara mysapara)
        {
            numudAverNum.Value = mysapara.Avgnum;
            numudAverNum.DecimalPlaces = 0;
            initflag = 0;
            InitItem(mypara);
            initflag = 1;
            if (mypara.TraceEn == 0)//off时不可设置方式以及一些参数
            {
                groupBox1.Enabled = false;
                cboTraceMath.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = true;
                cboTraceMath.Enabled = true;
            }
            // Clearing both flags here keeps values just loaded from the parameters from being
            // sent back.
            traceMathWheelFlag = 0;
            avgnumflag = 0;
        }
        /// <summary>
        /// Skipped while a count or wheel choice is pending, so an incoming update cannot undo an
        /// edit that has not been sent yet.
        /// </summary>
        protected override void ParaUpdate(Parameters pm)
        {
            if (avgnumflag == 1 || traceMathWheelFlag == 1)
                return;
            mypara = (HY_CATPara)pm;
            Init(mypara);
        }
        private void Execute()
        {
            // The count is sent only on Apply or OK, and only if the spin box changed since the
            // last Init or Execute; a trace math picked with the wheel and still waiting for the
            // timer is sent through timer1_Tick; every other setting is sent the moment it changes.
            if (avgnumflag == 1)
            {
                MessageEvent.SettingEvent.Instance().SendMessage(":CAT:AVERage:COUNt " + numudAverNum.Value.ToString());
            }
            timer1_Tick(this, EventArgs.Empty);
            avgnumflag = 0;
        }
        private void btnApply_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Execute();
            Close();
        }

        /// <summary>
        /// Sends nothing, so a changed count is dropped; settings already sent on change are not
        /// undone here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnDatamemory_Click(object sender, EventArgs e)
        {
            MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:SAVE");
        }

        private void cboTraceMatn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                // While traceMathWheelFlag is set the change came from the mouse wheel and is left to the
                // timer, which sends the selected value once.
                if (traceMathWheelFlag == 0)
                {
                    // Indexes 0 to 2 map to OFF, ADD and SUB; any other index gives DIV.
                    string paravalue = string.Empty;
                    if (cboTraceMath.SelectedIndex == 0)
                        paravalue = "OFF";
                    else if (cboTraceMath.SelectedIndex == 1)
                        paravalue = "ADD";
                    else if (cboTraceMath.SelectedIndex == 2)
                        paravalue = "SUB";
                    else
                        paravalue = "DIV";
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:MATH " + paravalue);
                }
            }
        }
        /// <summary>
        /// Only marks the count as changed; Execute reads the value and sends it.
        /// </summary>
        private void numudAverNum_ValueChanged(object sender, EventArgs e)
        {
            avgnumflag = 1;
        }

        private void chkAverNum_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                if(chkAverNum.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:AVERage:STATe  1");
                else
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:AVERage:STATe  0");
            }
        }

        /// <summary>
        /// The three display handlers are identical and read the whole group, not their own button.
        /// A switch raises CheckedChanged on both the old and the new button, so one click can send
        /// more than one DISPlay command.
        /// </summary>
        private void rdtnData_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                if (rdtnData.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:DISPlay  DATA");
                else if (rbtnMemory.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:DISPlay  MEM");
                else
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:DISPlay  DAM");
            }
        }

        private void rbtnMemory_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                if (rdtnData.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:DISPlay  DATA");
                else if (rbtnMemory.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:DISPlay  MEM");
                else
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:DISPlay  DAM");
            }
        }

        private void rbtnDataMemory_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                if (rdtnData.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:DISPlay  DATA");
                else if (rbtnMemory.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:DISPlay  MEM");
                else
                    MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:DISPlay  DAM");
            }
        }

        /// <summary>
        /// Runs every 600 ms and sends the trace math selected after the last wheel scroll; traceMathWheelFlag
        /// is cleared on every tick, so nothing is sent twice.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Example: stepping the wheel OFF → ADD → SUB between two ticks sends one
            // ":CAT:TRACe:MATH SUB" at the next tick, not one command per step.
            if (traceMathWheelFlag == 1)
            {
                string paravalue = string.Empty;
                if (cboTraceMath.SelectedIndex == 0)
                    paravalue = "off";
                else if (cboTraceMath.SelectedIndex == 1)
                    paravalue = "ADD";
                else if (cboTraceMath.SelectedIndex == 2)
                    paravalue = "SUB";
                else
                    paravalue = "DIV";
                MessageEvent.SettingEvent.Instance().SendMessage(":CAT:TRACe:MATH " + paravalue);
            }
            traceMathWheelFlag = 0;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from localized resources and wires each handler while initflag is
        /// still 0, so events raised here send nothing. The timer is enabled here, so ticks start
        /// as soon as the panel is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HY_CAT_trace));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnDatamemory = new System.Windows.Forms.Button();
            this.numudAverNum = new VelsaRio.NumericUpDownEx();
            this.chkAverNum = new System.Windows.Forms.CheckBox();
            this.cboTraceMath = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnMemory = new System.Windows.Forms.RadioButton();
            this.rbtnDataMemory = new System.Windows.Forms.RadioButton();
            this.rdtnData = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numudAverNum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnDatamemory
            // 
            resources.ApplyResources(this.btnDatamemory, "btnDatamemory");
            this.btnDatamemory.Name = "btnDatamemory";
            this.btnDatamemory.UseVisualStyleBackColor = true;
            this.btnDatamemory.Click += new System.EventHandler(this.btnDatamemory_Click);
            // 
            // numudAverNum
            // 
            resources.ApplyResources(this.numudAverNum, "numudAverNum");
            this.numudAverNum.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numudAverNum.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.numudAverNum.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
            this.numudAverNum.Name = "numudAverNum";
            this.numudAverNum.ValueChanged += new System.EventHandler(this.numudAverNum_ValueChanged);
            // 
            // chkAverNum
            // 
            resources.ApplyResources(this.chkAverNum, "chkAverNum");
            this.chkAverNum.Name = "chkAverNum";
            this.chkAverNum.UseVisualStyleBackColor = true;
            this.chkAverNum.CheckedChanged += new System.EventHandler(this.chkAverNum_CheckedChanged);
            // 
            // cboTraceMath
            // 
            resources.ApplyResources(this.cboTraceMath, "cboTraceMath");
            this.cboTraceMath.FormattingEnabled = true;
            this.cboTraceMath.Items.AddRange(new object[] {
            resources.GetString("cboTraceMath.Items"),
            resources.GetString("cboTraceMath.Items1"),
            resources.GetString("cboTraceMath.Items2"),
            resources.GetString("cboTraceMath.Items3")});
            this.cboTraceMath.Name = "cboTraceMath";
            this.cboTraceMath.SelectedIndexChanged += new System.EventHandler(this.cboTraceMatn_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnMemory);
            this.groupBox1.Controls.Add(this.rbtnDataMemory);
            this.groupBox1.Controls.Add(this.rdtnData);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbtnMemory
            // 
            resources.ApplyResources(this.rbtnMemory, "rbtnMemory");
            this.rbtnMemory.Name = "rbtnMemory";
            this.rbtnMemory.TabStop = true;
            this.rbtnMemory.UseVisualStyleBackColor = true;
            this.rbtnMemory.CheckedChanged += new System.EventHandler(this.rbtnMemory_CheckedChanged);
            // 
            // rbtnDataMemory
            // 
            resources.ApplyResources(this.rbtnDataMemory, "rbtnDataMemory");
            this.rbtnDataMemory.Name = "rbtnDataMemory";
            this.rbtnDataMemory.TabStop = true;
            this.rbtnDataMemory.UseVisualStyleBackColor = true;
            this.rbtnDataMemory.CheckedChanged += new System.EventHandler(this.rbtnDataMemory_CheckedChanged);
            // 
            // rdtnData
            // 
            resources.ApplyResources(this.rdtnData, "rdtnData");
            this.rdtnData.Name = "rdtnData";
            this.rdtnData.TabStop = true;
            this.rdtnData.UseVisualStyleBackColor = true;
            this.rdtnData.CheckedChanged += new System.EventHandler(this.rdtnData_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 600;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // HY_CAT_trace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboTraceMath);
            this.Controls.Add(this.chkAverNum);
            this.Controls.Add(this.numudAverNum);
            this.Controls.Add(this.btnDatamemory);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HY_CAT_trace";
            ((System.ComponentModel.ISupportInitialize)(this.numudAverNum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
