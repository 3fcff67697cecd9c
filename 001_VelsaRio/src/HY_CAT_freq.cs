/*
 * Edits center, start and stop frequency, start and stop distance, and the distance unit, and
 * sends changes as ":CAT:..." text commands through SettingEvent. Each number box and unit combo
 * raises a per-field flag when its value changes. Execute sends a command only for raised flags
 * and then clears them all, and Apply, OK and Enter in any box all go through it. ParaUpdate
 * reloads the controls from new parameters only while no flag is raised, so unsent edits survive.
 * The unit radio buttons skip the flags and send at once, gated by initflag so programmatic loads
 * stay silent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VelsaRio;
using static VelsaRio.MessageEvent;


namespace VelsaRio
{
    /// <summary>
    /// Frequency and distance setting dialog.
    /// </summary>
    public class HY_CAT_freq : ControlPanel
    {
        private Button btnOK;
        private Button btnCancel;
        private Button btnApply;

        /// <summary>
        /// Combo index i acts as a power of 1000, and the number box beside it holds the frequency
        /// divided by 10^(3i).
        /// </summary>
        private ComboBox cboCentFreq;
        private Label lblRef;
        private NumericUpDown numudCentFreq;

        private ComboBox cboStartFreq;
        private Label label1;
        private NumericUpDown numudStartFreq;

        private ComboBox cboStopFreq;
        private Label label2;
        private NumericUpDown numudStopFreq;

        private Label lblStopDist;
        private NumericUpDown numudStopDist;

        private Label lblStartDist;
        private NumericUpDown numudStartDist;

        /// <summary>
        /// Only rbtnMeters has a CheckedChanged handler, and it fires on both check and uncheck, so
        /// switching either way sends one unit command.
        /// </summary>
        private RadioButton rbtnMeters;
        private RadioButton rbtnFeet;

        private GroupBox grbUnit;
        private Label lblStartM;
        private Label lblStopM;

        /// <summary>
        /// 系统参数
        /// </summary>
        HY_CATPara mypara; //系统参数实例
        /// <summary>
        /// Each flag is 1 when its control changed since the last load or send and 0 otherwise, and
        /// ParaUpdate treats a sum above 0 as pending edits.
        /// </summary>
        private short centfreqflag = 0; //中心频率设置flag
        private short startfreqflag = 0; //起始频率设置flag
        private short stopfreqflag = 0; //终止频率设置flag
        private short startdistflag = 0;//起始距离设置flag
        private short stopdistflag = 0; //终止距离设置flag


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HY_CAT_freq));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.cboCentFreq = new System.Windows.Forms.ComboBox();
            this.lblRef = new System.Windows.Forms.Label();
            this.numudCentFreq = new VelsaRio.NumericUpDownEx();
            this.cboStartFreq = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numudStartFreq = new VelsaRio.NumericUpDownEx();
            this.cboStopFreq = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numudStopFreq = new VelsaRio.NumericUpDownEx();
            this.lblStopDist = new System.Windows.Forms.Label();
            this.numudStopDist = new VelsaRio.NumericUpDownEx();
            this.lblStartDist = new System.Windows.Forms.Label();
            this.numudStartDist = new VelsaRio.NumericUpDownEx();
            this.rbtnMeters = new System.Windows.Forms.RadioButton();
            this.rbtnFeet = new System.Windows.Forms.RadioButton();
            this.grbUnit = new System.Windows.Forms.GroupBox();
            this.lblStartM = new System.Windows.Forms.Label();
            this.lblStopM = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numudCentFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudStartFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudStopFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudStopDist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudStartDist)).BeginInit();
            this.grbUnit.SuspendLayout();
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
            // cboCentFreq
            // 
            this.cboCentFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCentFreq, "cboCentFreq");
            this.cboCentFreq.FormattingEnabled = true;
            this.cboCentFreq.Items.AddRange(new object[] {
            resources.GetString("cboCentFreq.Items"),
            resources.GetString("cboCentFreq.Items1"),
            resources.GetString("cboCentFreq.Items2"),
            resources.GetString("cboCentFreq.Items3")});
            this.cboCentFreq.Name = "cboCentFreq";
            this.cboCentFreq.SelectedIndexChanged += new System.EventHandler(this.cboCentFreq_SelectedIndexChanged);
            // 
            // lblRef
            // 
            resources.ApplyResources(this.lblRef, "lblRef");
            this.lblRef.Name = "lblRef";
            // 
            // numudCentFreq
            // 
            resources.ApplyResources(this.numudCentFreq, "numudCentFreq");
            this.numudCentFreq.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numudCentFreq.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.numudCentFreq.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
            this.numudCentFreq.Name = "numudCentFreq";
            this.numudCentFreq.ValueChanged += new System.EventHandler(this.numudCentFreq_ValueChanged);
            this.numudCentFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudCentFreq_KeyPress);
            // 
            // cboStartFreq
            // 
            this.cboStartFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartFreq, "cboStartFreq");
            this.cboStartFreq.FormattingEnabled = true;
            this.cboStartFreq.Items.AddRange(new object[] {
            resources.GetString("cboStartFreq.Items"),
            resources.GetString("cboStartFreq.Items1"),
            resources.GetString("cboStartFreq.Items2"),
            resources.GetString("cboStartFreq.Items3")});
            this.cboStartFreq.Name = "cboStartFreq";
            this.cboStartFreq.SelectedIndexChanged += new System.EventHandler(this.cboStartFreq_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numudStartFreq
            // 
            resources.ApplyResources(this.numudStartFreq, "numudStartFreq");
            this.numudStartFreq.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numudStartFreq.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.numudStartFreq.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
            this.numudStartFreq.Name = "numudStartFreq";
            this.numudStartFreq.ValueChanged += new System.EventHandler(this.numudStartFreq_ValueChanged);
            this.numudStartFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudStartFreq_KeyPress);
            // 
            // cboStopFreq
            // 
            this.cboStopFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStopFreq, "cboStopFreq");
            this.cboStopFreq.FormattingEnabled = true;
            this.cboStopFreq.Items.AddRange(new object[] {
            resources.GetString("cboStopFreq.Items"),
            resources.GetString("cboStopFreq.Items1"),
            resources.GetString("cboStopFreq.Items2"),
            resources.GetString("cboStopFreq.Items3")});
            this.cboStopFreq.Name = "cboStopFreq";
            this.cboStopFreq.SelectedIndexChanged += new System.EventHandler(this.cboStopFreq_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numudStopFreq
            // 
            resources.ApplyResources(this.numudStopFreq, "numudStopFreq");
            this.numudStopFreq.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numudStopFreq.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.numudStopFreq.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
            this.numudStopFreq.Name = "numudStopFreq";
            this.numudStopFreq.ValueChanged += new System.EventHandler(this.numudStopFreq_ValueChanged);
            this.numudStopFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudStopFreq_KeyPress);
            // 
            // lblStopDist
            // 
            resources.ApplyResources(this.lblStopDist, "lblStopDist");
            this.lblStopDist.Name = "lblStopDist";
            // 
            // numudStopDist
            // 
            resources.ApplyResources(this.numudStopDist, "numudStopDist");
            this.numudStopDist.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numudStopDist.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.numudStopDist.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
            this.numudStopDist.Name = "numudStopDist";
            this.numudStopDist.ValueChanged += new System.EventHandler(this.numudStopDist_ValueChanged);
            this.numudStopDist.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudStopDist_KeyPress);
            // 
            // lblStartDist
            // 
            resources.ApplyResources(this.lblStartDist, "lblStartDist");
            this.lblStartDist.Name = "lblStartDist";
            // 
            // numudStartDist
            // 
            resources.ApplyResources(this.numudStartDist, "numudStartDist");
            this.numudStartDist.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numudStartDist.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.numudStartDist.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
            this.numudStartDist.Name = "numudStartDist";
            this.numudStartDist.ValueChanged += new System.EventHandler(this.numudStartDist_ValueChanged);
            this.numudStartDist.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudStartDist_KeyPress);
            // 
            // rbtnMeters
            // 
            resources.ApplyResources(this.rbtnMeters, "rbtnMeters");
            this.rbtnMeters.Name = "rbtnMeters";
            this.rbtnMeters.TabStop = true;
            this.rbtnMeters.UseVisualStyleBackColor = true;
            this.rbtnMeters.CheckedChanged += new System.EventHandler(this.rbtnMeters_CheckedChanged);
            // 
            // rbtnFeet
            // 
            resources.ApplyResources(this.rbtnFeet, "rbtnFeet");
            this.rbtnFeet.Name = "rbtnFeet";
            this.rbtnFeet.TabStop = true;
            this.rbtnFeet.UseVisualStyleBackColor = true;
            // 
            // grbUnit
            // 
            this.grbUnit.Controls.Add(this.rbtnMeters);
            this.grbUnit.Controls.Add(this.rbtnFeet);
            resources.ApplyResources(this.grbUnit, "grbUnit");
            this.grbUnit.Name = "grbUnit";
            this.grbUnit.TabStop = false;
            // 
            // lblStartM
            // 
            resources.ApplyResources(this.lblStartM, "lblStartM");
            this.lblStartM.Name = "lblStartM";
            // 
            // lblStopM
            // 
            resources.ApplyResources(this.lblStopM, "lblStopM");
            this.lblStopM.Name = "lblStopM";
            // 
            // HY_CAT_freq
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStopM);
            this.Controls.Add(this.lblStartM);
            this.Controls.Add(this.grbUnit);
            this.Controls.Add(this.lblStopDist);
            this.Controls.Add(this.numudStopDist);
            this.Controls.Add(this.lblStartDist);
            this.Controls.Add(this.numudStartDist);
            this.Controls.Add(this.cboStopFreq);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numudStopFreq);
            this.Controls.Add(this.cboStartFreq);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numudStartFreq);
            this.Controls.Add(this.cboCentFreq);
            this.Controls.Add(this.lblRef);
            this.Controls.Add(this.numudCentFreq);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HY_CAT_freq";
            ((System.ComponentModel.ISupportInitialize)(this.numudCentFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudStartFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudStopFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudStopDist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudStartDist)).EndInit();
            this.grbUnit.ResumeLayout(false);
            this.grbUnit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion        
        /// <summary>
        /// Holds 0 while controls are filled from parameters and 1 afterwards, and only
        /// rbtnMeters_CheckedChanged reads it.
        /// </summary>
        private short initflag = (Int16)0; //初始化标志

        /// <summary>
        /// 构造函数
        /// </summary>
        protected HY_CAT_freq(HY_CATPara para, Int16 language,string sn)
            : base(language, sn)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //设置控件初始值
            mypara = para;
            // Filling the controls fires their change handlers, so initflag stays 0 here and Init
            // clears the edit flags at its end.
            initflag = 0;
            InitItem(mypara);
            Init(mypara);
            initflag = 1;

            // The width comes from GetDPI and the position is derived from it: for a width of 400,
            // Top is Mainfrm.height + 219 (400 × 0.548 = 219.2, truncated) and Left is
            // Mainfrm.width − 412.
            GetDPI getdpi = new GetDPI();
            this.Width =  getdpi.Width; //设定界面大小
            this.Top = Mainfrm.height + (int)(this.Width * 0.548);
            this.Left = Mainfrm.width -  this.Width - 12;
            getdpi.Dispose();
         }

        protected override void OnClosed(EventArgs e)
        {
            // Cleared so the next Instance call builds a new dialog instead of returning the
            // closed one.
            hycatfreqfrm = null;
            base.OnClosed(e);
        }


        /// <summary>
        /// 单实例函数
        /// </summary>
        /// <returns></returns>
        public static HY_CAT_freq Instance(HY_CATPara para, Int16 language,string sn)
        {
            if (hycatfreqfrm == null)
            {
                hycatfreqfrm = new HY_CAT_freq(para, language, sn);
            }
            else
            {
                // An open dialog is only brought forward, and the passed parameters are not
                // reloaded into it.
                hycatfreqfrm.Activate();
            }
            return hycatfreqfrm;
        }

        private void InitItem(HY_CATPara mysapara)
        {
            //设置控件初始值
            //Distance Unit
            rbtnFeet.Checked = mysapara.Distunit == 0 ? true : false;
            // Distance unit 1 checks feet and any other value checks meters, and checking one
            // button in the group unchecks the other.
            if (mysapara.Distunit == 1)
                rbtnFeet.Checked = true;
            else
                rbtnMeters.Checked = true;
        }

        private void Init(HY_CATPara mysapara)
        {
            // Measurement type 2 enables the distance boxes, the unit group and their labels, and
            // any other type disables them, though they still receive values below.
            if (mysapara.Measurementtype == 2)
            {
                this.numudStartDist.Enabled = true;
                this.numudStopDist.Enabled = true;
                this.grbUnit.Enabled = true;
                this.lblStartDist.Enabled = true;
                this.lblStopDist.Enabled = true;

                this.lblStartM.Enabled = true;
                this.lblStopM.Enabled = true;
            }
            else
            {
                this.numudStartDist.Enabled = false;
                this.numudStopDist.Enabled = false;
                this.grbUnit.Enabled = false;
                this.lblStartDist.Enabled = false;
                this.lblStopDist.Enabled = false;

                this.lblStartM.Enabled = false;
                this.lblStopM.Enabled = false;
            }

            // The index from GetUnit is both the combo selection and the power of 1000 to divide
            // by. For index 2, a frequency of 2.4e9 shows as 2400 with 6 decimals, and Execute
            // multiplies 2400 by 10^6 to send 2.4e9 back.
            int i = CommFunctions.GetUnit(mysapara.Centerfreq, 0); //单位选择0
            numudCentFreq.Value = Convert.ToDecimal(mysapara.Centerfreq / Math.Pow(10, i * 3));  //设置初值
            cboCentFreq.SelectedIndex = i;
            numudCentFreq.DecimalPlaces = i * 3;

            i = CommFunctions.GetUnit(mysapara.Startfreq, 0); //单位选择0
            numudStartFreq.Value = Convert.ToDecimal(mysapara.Startfreq / Math.Pow(10, i * 3));  //设置初值
            cboStartFreq.SelectedIndex = i;
            numudStartFreq.DecimalPlaces = i * 3;	//调整显示精度（MHz为小数点后六位，GHz小数点后九位，KHz小数点后三位）

            i = CommFunctions.GetUnit(mysapara.Stopfreq, 0); //单位选择0
            numudStopFreq.Value = Convert.ToDecimal(mysapara.Stopfreq / Math.Pow(10, i * 3));  //设置初值
            cboStopFreq.SelectedIndex = i;
            numudStopFreq.DecimalPlaces = i * 3;	//调整显示精度（MHz为小数点后六位，GHz小数点后九位，KHz小数点后三位）

            //设置控件初始值
            numudStartDist.Value = Convert.ToDecimal(mysapara.Startdist);
            numudStopDist.Value = Convert.ToDecimal(mysapara.Stopdist);
            numudStartDist.DecimalPlaces = 2; //设置显示精度
            numudStopDist.DecimalPlaces = 2;

            //初始化单位
            if (mysapara.Distunit == 1)
            {
                lblStartM.Text = "ft";
                lblStopM.Text = "ft";
            }
            else
            {
                lblStartM.Text = "m";
                lblStopM.Text = "m";
            }

            // Reapplies the radio state from the mypara field with initflag at 0, so no unit
            // command is sent. ParaUpdate assigns mypara before calling Init, so the field matches
            // the argument.
            initflag = 0;
            InitItem(mypara);
            initflag = 1;

            // Clearing last undoes flags raised by the programmatic assignments above, so a fresh
            // load counts as no edits.
            centfreqflag = 0; //中心频率设置flag
            startfreqflag = 0; //起始频率设置flag
            stopfreqflag = 0; //终止频率设置flag
            startdistflag = 0;//起始距离设置flag
            stopdistflag = 0; //终止距离设置flag
            }


        
        #region Override reference methods
        /// <summary>
        /// Reloads every control from the updated parameters, unless edits wait to be applied.
        /// </summary>
        protected override void ParaUpdate(Parameters pm)
        {
            // A raised flag means the user has edits not yet sent, and returning here keeps them
            // in the boxes instead of overwriting them with incoming values.
            if (centfreqflag + startfreqflag + stopfreqflag + startdistflag + stopdistflag > 0)
                return;
            mypara = (HY_CATPara)pm;
            Init(mypara);
        }
        #endregion

        private void Execute()
        {
            if (centfreqflag == 1)
            {
                // Sent in base units: the box value times 10^(3 × combo index), formatted with
                // double.ToString.
                SettingEvent.Instance().SendMessage(":CAT:FREQuency:CENT " + (Convert.ToDouble(numudCentFreq.Value) * Math.Pow(10, cboCentFreq.SelectedIndex * 3)).ToString());
            }
            if (startfreqflag == 1)
            {
                SettingEvent.Instance().SendMessage(":CAT:FREQuency:STARt " + (Convert.ToDouble(numudStartFreq.Value) * Math.Pow(10, cboStartFreq.SelectedIndex * 3)).ToString());
            }
            if (stopfreqflag == 1)
            {
                SettingEvent.Instance().SendMessage(":CAT:FREQuency:STOP " + (Convert.ToDouble(numudStopFreq.Value) * Math.Pow(10, cboStopFreq.SelectedIndex * 3)).ToString());
            }
            if (startdistflag == 1)
            {
                // Distances are sent as the box value formatted with the invariant culture.
                SettingEvent.Instance().SendMessage(":CAT:DISTance:STARt " + numudStartDist.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            if (stopdistflag == 1)
            {
                SettingEvent.Instance().SendMessage(":CAT:DISTance:STOP " + numudStopDist.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            // All flags are reset after sending, so the next ParaUpdate can reload the controls.
            centfreqflag = 0; //中心频率设置flag
            startfreqflag = 0; //起始频率设置flag
            stopfreqflag = 0; //终止频率设置flag
            startdistflag = 0;//起始距离设置flag
            stopdistflag = 0; //终止距离设置flag
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Execute();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without Execute drops any pending edits.
            this.Close();
        }

        /// <summary>
        /// 控件值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numudCentFreq_ValueChanged(object sender, EventArgs e)
        {
            // Any value change, whether from the user or from Init, marks the field for sending.
            centfreqflag = 1;
        }

        private void numudStartFreq_ValueChanged(object sender, EventArgs e)
        {
            startfreqflag = 1;
        }

        private void numudStopFreq_ValueChanged(object sender, EventArgs e)
        {
            stopfreqflag = 1;
        }

        private void numudStartDist_ValueChanged(object sender, EventArgs e)
        {
            startdistflag = 1;
        }

        private void numudStopDist_ValueChanged(object sender, EventArgs e)
        {
            stopdistflag = 1;
        }

        /// <summary>
        /// A new unit changes the scaled value that is sent, so it marks the frequency as edited
        /// too.
        /// </summary>
        private void cboCentFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            centfreqflag = 1;
        }

        private void cboStartFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            startfreqflag = 1;
        }

        private void cboStopFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            stopfreqflag = 1;
        }

        private void rbtnMeters_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1)
            {
                // The unit command goes out immediately rather than waiting for Apply or OK.
                if (rbtnMeters.Checked)
                    SettingEvent.Instance().SendMessage(":CAT:DISTance:UNIT METers"); //米 
                else //英尺
                    SettingEvent.Instance().SendMessage(":CAT:DISTance:UNIT FEET");
            }
        }


        private static HY_CAT_freq hycatfreqfrm = null; //实例

        private void numudCentFreq_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter sends every pending field, not just this one, and keeps the dialog open.
            if (e.KeyChar == '\r')
                Execute();
        }

        private void numudStartFreq_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                Execute();
        }

        private void numudStopFreq_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                Execute();
        }

        private void numudStartDist_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                Execute();
        }

        private void numudStopDist_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                Execute();
        }
    }
}
