/*
 * Edits the settings of two limit lines held in a shared HY_Para and sends each change as a text
 * command through MessageEvent.SettingEvent. Check boxes, radio buttons and limit-type choices are
 * sent as soon as they change. Numeric margin, line and threshold values only set a pending flag,
 * and Execute sends them together on Enter, Apply or OK. Init and InitItem copy HY_Para into the
 * controls while initflag is 0, so the handlers send nothing, and then clear the pending flags.
 * Type changes made with the mouse wheel are held back for timer1_Tick, and a static field lets
 * Instance reuse one open form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;

namespace VelsaRio
{
	/// <summary>
	/// Tab one edits Limit[0] and tab two edits Limit[1] of HY_Para; the beep, axis domain and
	/// fixed/relative choices are shared by both limits.
	/// </summary>
	public class HY_Limit : ControlPanel
	{
		private IContainer components;
		private GroupBox groupBox2;
		private CheckBox chkLimitBeepEn;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TextBox txtL1line;
		private CheckBox chkLimit1En;
		private CheckBox chkLimit1MarginEn;
		private Label label10;
		private NumericUpDown numudMarginValue;
		private ComboBox cboL1Line;
		private NumericUpDown numudL1Line;
		private CheckBox chkL1LineEn;
		private Button btnLimit1Edit;
		private Button btnLimit1Delete;
		private ComboBox cboLimit1Type;
		private Label label8;
		private TabPage tabPage2;
		private CheckBox chkl2StatThre;
		private Label label2;
		private NumericUpDown numudL2StatThre;
		private Button btnLimit2Delete;
		private Button btnLimit2Edit;
		private TextBox txtL2line;
		private CheckBox chkLimit2En;
		private CheckBox chkLimit2MarginEn;
		private ComboBox cboLimit2Type;
		private Label label7;
		private NumericUpDown numudLimit2Margin2Value;
		private ComboBox cboL2Line;
		private NumericUpDown numudL2Line;
		private CheckBox chkL2LineEn;
		private Label label3;
		private GroupBox groupBox1;
		private RadioButton rbtnL1Time;
		private RadioButton rbtnL1Freq;
		private GroupBox groupBox6;
		private RadioButton rbtnL1Ref;
		private RadioButton rbtnL1Fix;
		private Button btnApply;
		private Button btnCannel;
		private Button btnOK;
		private Timer timer1;
		private CheckBox chkL1StatThre;
		private Label label1;
		private NumericUpDown numudL1StatThre;
		/// <summary>
		/// Parameter set the controls are loaded from; the edit dialogs receive this same
		/// reference.
		/// </summary>
		private HY_Para mysapara;
		/// <summary>
		/// Form returned by Instance; OnClosed sets it back to null so the next call builds a new
		/// one.
		/// </summary>
		private static HY_Limit hylimitfrm = null;
		/// <summary>
		/// Set to 0 while Init or InitItem writes the controls, so the CheckedChanged and type
		/// SelectedIndexChanged handlers send nothing; set to 1 once the form shows HY_Para.
		/// </summary>
		short initflag = 0;
		/// <summary>
		/// Pending flags set by ValueChanged, TextChanged or a unit selection; Execute sends each
		/// field whose flag is 1 and then clears all of them.
		/// </summary>
		short margin1valueflag;
		short margin2valueflag;
		short line1flag;
		short line2flag;
		short line1txtflag;
		short line2txtflag;
		/// <summary>
		/// Set by mouse-wheel scrolling on a type combo; timer1_Tick sends the type and resets the
		/// flag.
		/// </summary>
		short limit1TypeWheelFlag = 0;
		short limit2TypeWheelFlag = 0;
		short L1statthreflag = 0;
		short L2statthreflag = 0;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Text, sizes and positions come from the localized resources, and timer1 is created
		/// enabled with a 600 ms interval, so it starts ticking as soon as the form is built.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HY_Limit));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkLimitBeepEn = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.txtL1line = new System.Windows.Forms.TextBox();
			this.chkLimit1En = new System.Windows.Forms.CheckBox();
			this.chkLimit1MarginEn = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.numudMarginValue = new VelsaRio.NumericUpDownEx();
			this.cboL1Line = new System.Windows.Forms.ComboBox();
			this.numudL1Line = new VelsaRio.NumericUpDownEx();
			this.chkL1LineEn = new System.Windows.Forms.CheckBox();
			this.btnLimit1Edit = new System.Windows.Forms.Button();
			this.btnLimit1Delete = new System.Windows.Forms.Button();
			this.cboLimit1Type = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btnLimit2Delete = new System.Windows.Forms.Button();
			this.btnLimit2Edit = new System.Windows.Forms.Button();
			this.txtL2line = new System.Windows.Forms.TextBox();
			this.chkLimit2En = new System.Windows.Forms.CheckBox();
			this.chkLimit2MarginEn = new System.Windows.Forms.CheckBox();
			this.cboLimit2Type = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.numudLimit2Margin2Value = new VelsaRio.NumericUpDownEx();
			this.cboL2Line = new System.Windows.Forms.ComboBox();
			this.numudL2Line = new VelsaRio.NumericUpDownEx();
			this.chkL2LineEn = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbtnL1Time = new System.Windows.Forms.RadioButton();
			this.rbtnL1Freq = new System.Windows.Forms.RadioButton();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.rbtnL1Ref = new System.Windows.Forms.RadioButton();
			this.rbtnL1Fix = new System.Windows.Forms.RadioButton();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCannel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.chkL1StatThre = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numudL1StatThre = new VelsaRio.NumericUpDownEx();
			this.chkl2StatThre = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numudL2StatThre = new VelsaRio.NumericUpDownEx();
			this.groupBox2.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numudMarginValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numudL1Line)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numudLimit2Margin2Value)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numudL2Line)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numudL1StatThre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numudL2StatThre)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkLimitBeepEn);
			this.groupBox2.Controls.Add(this.tabControl1);
			this.groupBox2.Controls.Add(this.groupBox1);
			this.groupBox2.Controls.Add(this.groupBox6);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// chkLimitBeepEn
			// 
			resources.ApplyResources(this.chkLimitBeepEn, "chkLimitBeepEn");
			this.chkLimitBeepEn.Name = "chkLimitBeepEn";
			this.chkLimitBeepEn.UseVisualStyleBackColor = true;
			this.chkLimitBeepEn.CheckedChanged += new System.EventHandler(this.chkLimitBeepEn_CheckedChanged);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.chkL1StatThre);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.numudL1StatThre);
			this.tabPage1.Controls.Add(this.txtL1line);
			this.tabPage1.Controls.Add(this.chkLimit1En);
			this.tabPage1.Controls.Add(this.chkLimit1MarginEn);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.numudMarginValue);
			this.tabPage1.Controls.Add(this.cboL1Line);
			this.tabPage1.Controls.Add(this.numudL1Line);
			this.tabPage1.Controls.Add(this.chkL1LineEn);
			this.tabPage1.Controls.Add(this.btnLimit1Edit);
			this.tabPage1.Controls.Add(this.btnLimit1Delete);
			this.tabPage1.Controls.Add(this.cboLimit1Type);
			this.tabPage1.Controls.Add(this.label8);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// txtL1line
			// 
			resources.ApplyResources(this.txtL1line, "txtL1line");
			this.txtL1line.Name = "txtL1line";
			this.txtL1line.TextChanged += new System.EventHandler(this.txtL1line_TextChanged);
			this.txtL1line.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtL1line_KeyPress);
			// 
			// chkLimit1En
			// 
			resources.ApplyResources(this.chkLimit1En, "chkLimit1En");
			this.chkLimit1En.Name = "chkLimit1En";
			this.chkLimit1En.UseVisualStyleBackColor = true;
			this.chkLimit1En.CheckedChanged += new System.EventHandler(this.chkLimit1En_CheckedChanged);
			// 
			// chkLimit1MarginEn
			// 
			resources.ApplyResources(this.chkLimit1MarginEn, "chkLimit1MarginEn");
			this.chkLimit1MarginEn.Name = "chkLimit1MarginEn";
			this.chkLimit1MarginEn.UseVisualStyleBackColor = true;
			this.chkLimit1MarginEn.CheckedChanged += new System.EventHandler(this.chkLimit1MarginEn_CheckedChanged);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// numudMarginValue
			// 
			this.numudMarginValue.DecimalPlaces = 2;
			resources.ApplyResources(this.numudMarginValue, "numudMarginValue");
			this.numudMarginValue.Maximum = new decimal(new int[] {1410065408,
            2,
            0,
            0});
			this.numudMarginValue.Minimum = new decimal(new int[] {1410065408,
            2,
            0,
            -2147483648});
			this.numudMarginValue.Name = "numudMarginValue";
			this.numudMarginValue.ValueChanged += new System.EventHandler(this.numudMarginValue_ValueChanged);
			this.numudMarginValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudMarginValue_KeyPress);
			// 
			// cboL1Line
			// 
			this.cboL1Line.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboL1Line, "cboL1Line");
			this.cboL1Line.FormattingEnabled = true;
			this.cboL1Line.Name = "cboL1Line";
			this.cboL1Line.SelectedIndexChanged += new System.EventHandler(this.cboL1Line_SelectedIndexChanged);
			this.cboL1Line.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboL1Line_KeyPress);
			// 
			// numudL1Line
			// 
			resources.ApplyResources(this.numudL1Line, "numudL1Line");
			this.numudL1Line.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
			this.numudL1Line.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
			this.numudL1Line.Name = "numudL1Line";
			this.numudL1Line.ValueChanged += new System.EventHandler(this.numudL1Line_ValueChanged);
			this.numudL1Line.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudL1Line_KeyPress);
			// 
			// chkL1LineEn
			// 
			resources.ApplyResources(this.chkL1LineEn, "chkL1LineEn");
			this.chkL1LineEn.Name = "chkL1LineEn";
			this.chkL1LineEn.UseVisualStyleBackColor = true;
			this.chkL1LineEn.CheckedChanged += new System.EventHandler(this.chkL1LineEn_CheckedChanged);
			// 
			// btnLimit1Edit
			// 
			resources.ApplyResources(this.btnLimit1Edit, "btnLimit1Edit");
			this.btnLimit1Edit.Name = "btnLimit1Edit";
			this.btnLimit1Edit.UseVisualStyleBackColor = true;
			this.btnLimit1Edit.Click += new System.EventHandler(this.btnLimit1Edit_Click);
			// 
			// btnLimit1Delete
			// 
			resources.ApplyResources(this.btnLimit1Delete, "btnLimit1Delete");
			this.btnLimit1Delete.Name = "btnLimit1Delete";
			this.btnLimit1Delete.UseVisualStyleBackColor = true;
			this.btnLimit1Delete.Click += new System.EventHandler(this.btnLimit1Delete_Click);
			// 
			// cboLimit1Type
			// 
			this.cboLimit1Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLimit1Type.FormattingEnabled = true;
			this.cboLimit1Type.Items.AddRange(new object[] {
            resources.GetString("cboLimit1Type.Items"),
            resources.GetString("cboLimit1Type.Items1")});
			resources.ApplyResources(this.cboLimit1Type, "cboLimit1Type");
			this.cboLimit1Type.Name = "cboLimit1Type";
			this.cboLimit1Type.SelectedIndexChanged += new System.EventHandler(this.cboLimit1Type_SelectedIndexChanged);
			this.cboLimit1Type.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboLimit1Type_KeyPress);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.chkl2StatThre);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.numudL2StatThre);
			this.tabPage2.Controls.Add(this.btnLimit2Delete);
			this.tabPage2.Controls.Add(this.btnLimit2Edit);
			this.tabPage2.Controls.Add(this.txtL2line);
			this.tabPage2.Controls.Add(this.chkLimit2En);
			this.tabPage2.Controls.Add(this.chkLimit2MarginEn);
			this.tabPage2.Controls.Add(this.cboLimit2Type);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.numudLimit2Margin2Value);
			this.tabPage2.Controls.Add(this.cboL2Line);
			this.tabPage2.Controls.Add(this.numudL2Line);
			this.tabPage2.Controls.Add(this.chkL2LineEn);
			this.tabPage2.Controls.Add(this.label3);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// btnLimit2Delete
			// 
			resources.ApplyResources(this.btnLimit2Delete, "btnLimit2Delete");
			this.btnLimit2Delete.Name = "btnLimit2Delete";
			this.btnLimit2Delete.UseVisualStyleBackColor = true;
			this.btnLimit2Delete.Click += new System.EventHandler(this.btnLimit2Delete_Click);
			// 
			// btnLimit2Edit
			// 
			resources.ApplyResources(this.btnLimit2Edit, "btnLimit2Edit");
			this.btnLimit2Edit.Name = "btnLimit2Edit";
			this.btnLimit2Edit.UseVisualStyleBackColor = true;
			this.btnLimit2Edit.Click += new System.EventHandler(this.btnLimit2Edit_Click);
			// 
			// txtL2line
			// 
			resources.ApplyResources(this.txtL2line, "txtL2line");
			this.txtL2line.Name = "txtL2line";
			this.txtL2line.TextChanged += new System.EventHandler(this.txtL2line_TextChanged);
			this.txtL2line.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtL2line_KeyPress);
			// 
			// chkLimit2En
			// 
			resources.ApplyResources(this.chkLimit2En, "chkLimit2En");
			this.chkLimit2En.Name = "chkLimit2En";
			this.chkLimit2En.UseVisualStyleBackColor = true;
			this.chkLimit2En.CheckedChanged += new System.EventHandler(this.chkLimit2En_CheckedChanged);
			// 
			// chkLimit2MarginEn
			// 
			resources.ApplyResources(this.chkLimit2MarginEn, "chkLimit2MarginEn");
			this.chkLimit2MarginEn.Name = "chkLimit2MarginEn";
			this.chkLimit2MarginEn.UseVisualStyleBackColor = true;
			this.chkLimit2MarginEn.CheckedChanged += new System.EventHandler(this.chkLimit2MarginEn_CheckedChanged);
			// 
			// cboLimit2Type
			// 
			this.cboLimit2Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLimit2Type.FormattingEnabled = true;
			this.cboLimit2Type.Items.AddRange(new object[] {
            resources.GetString("cboLimit2Type.Items"),
            resources.GetString("cboLimit2Type.Items1")});
			resources.ApplyResources(this.cboLimit2Type, "cboLimit2Type");
			this.cboLimit2Type.Name = "cboLimit2Type";
			this.cboLimit2Type.SelectedIndexChanged += new System.EventHandler(this.cboLimit2Type_SelectedIndexChanged);
			this.cboLimit2Type.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboLimit2Type_KeyPress);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// numudLimit2Margin2Value
			// 
			this.numudLimit2Margin2Value.DecimalPlaces = 2;
			resources.ApplyResources(this.numudLimit2Margin2Value, "numudLimit2Margin2Value");
			this.numudLimit2Margin2Value.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.numudLimit2Margin2Value.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.numudLimit2Margin2Value.Name = "numudLimit2Margin2Value";
			this.numudLimit2Margin2Value.ValueChanged += new System.EventHandler(this.numudLimit2Margin2Value_ValueChanged);
			this.numudLimit2Margin2Value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudLimit2Margin2Value_KeyPress);
			// 
			// cboL2Line
			// 
			this.cboL2Line.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboL2Line, "cboL2Line");
			this.cboL2Line.FormattingEnabled = true;
			this.cboL2Line.Name = "cboL2Line";
			this.cboL2Line.SelectedIndexChanged += new System.EventHandler(this.cboL2Line_SelectedIndexChanged);
			this.cboL2Line.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboL2Line_KeyPress);
			// 
			// numudL2Line
			// 
			resources.ApplyResources(this.numudL2Line, "numudL2Line");
			this.numudL2Line.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
			this.numudL2Line.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
			this.numudL2Line.Name = "numudL2Line";
			this.numudL2Line.ValueChanged += new System.EventHandler(this.numudL2Line_ValueChanged);
			this.numudL2Line.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudL2Line_KeyPress);
			// 
			// chkL2LineEn
			// 
			resources.ApplyResources(this.chkL2LineEn, "chkL2LineEn");
			this.chkL2LineEn.Name = "chkL2LineEn";
			this.chkL2LineEn.UseVisualStyleBackColor = true;
			this.chkL2LineEn.CheckedChanged += new System.EventHandler(this.chkL2LineEn_CheckedChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbtnL1Time);
			this.groupBox1.Controls.Add(this.rbtnL1Freq);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// rbtnL1Time
			// 
			resources.ApplyResources(this.rbtnL1Time, "rbtnL1Time");
			this.rbtnL1Time.Name = "rbtnL1Time";
			this.rbtnL1Time.TabStop = true;
			this.rbtnL1Time.UseVisualStyleBackColor = true;
			// 
			// rbtnL1Freq
			// 
			resources.ApplyResources(this.rbtnL1Freq, "rbtnL1Freq");
			this.rbtnL1Freq.Name = "rbtnL1Freq";
			this.rbtnL1Freq.TabStop = true;
			this.rbtnL1Freq.UseVisualStyleBackColor = true;
			this.rbtnL1Freq.CheckedChanged += new System.EventHandler(this.rbtnL1Freq_CheckedChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.rbtnL1Ref);
			this.groupBox6.Controls.Add(this.rbtnL1Fix);
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// rbtnL1Ref
			// 
			resources.ApplyResources(this.rbtnL1Ref, "rbtnL1Ref");
			this.rbtnL1Ref.Name = "rbtnL1Ref";
			this.rbtnL1Ref.TabStop = true;
			this.rbtnL1Ref.UseVisualStyleBackColor = true;
			// 
			// rbtnL1Fix
			// 
			resources.ApplyResources(this.rbtnL1Fix, "rbtnL1Fix");
			this.rbtnL1Fix.Name = "rbtnL1Fix";
			this.rbtnL1Fix.TabStop = true;
			this.rbtnL1Fix.UseVisualStyleBackColor = true;
			this.rbtnL1Fix.CheckedChanged += new System.EventHandler(this.rbtnL1Fix_CheckedChanged);
			// 
			// btnApply
			// 
			resources.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.Name = "btnApply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCannel
			// 
			resources.ApplyResources(this.btnCannel, "btnCannel");
			this.btnCannel.Name = "btnCannel";
			this.btnCannel.UseVisualStyleBackColor = true;
			this.btnCannel.Click += new System.EventHandler(this.btnCannel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 600;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// chkL1StatThre
			// 
			resources.ApplyResources(this.chkL1StatThre, "chkL1StatThre");
			this.chkL1StatThre.Name = "chkL1StatThre";
			this.chkL1StatThre.UseVisualStyleBackColor = true;
			this.chkL1StatThre.CheckedChanged += new System.EventHandler(this.chkL1StatThre_CheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// numudL1StatThre
			// 
			this.numudL1StatThre.DecimalPlaces = 2;
			resources.ApplyResources(this.numudL1StatThre, "numudL1StatThre");
			this.numudL1StatThre.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.numudL1StatThre.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.numudL1StatThre.Name = "numudL1StatThre";
			this.numudL1StatThre.ValueChanged += new System.EventHandler(this.numudL1StatThre_ValueChanged);
			// 
			// chkl2StatThre
			// 
			resources.ApplyResources(this.chkl2StatThre, "chkl2StatThre");
			this.chkl2StatThre.Name = "chkl2StatThre";
			this.chkl2StatThre.UseVisualStyleBackColor = true;
			this.chkl2StatThre.CheckedChanged += new System.EventHandler(this.chkl2StatThre_CheckedChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// numudL2StatThre
			// 
			this.numudL2StatThre.DecimalPlaces = 2;
			resources.ApplyResources(this.numudL2StatThre, "numudL2StatThre");
			this.numudL2StatThre.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.numudL2StatThre.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
			this.numudL2StatThre.Name = "numudL2StatThre";
			this.numudL2StatThre.ValueChanged += new System.EventHandler(this.numudL2StatThre_ValueChanged);
			// 
			// HY_Limit
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCannel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HY_Limit";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numudMarginValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numudL1Line)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numudLimit2Margin2Value)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numudL2Line)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numudL1StatThre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numudL2StatThre)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// The controls are loaded before initflag becomes 1, so their initial values send no
		/// commands. The width comes from GetDPI, Top sits below the main form by 0.548 of that
		/// width, and the right edge is 12 pixels inside the main width; for a width of 400, Top =
		/// Mainfrm.height + 219 and Left = Mainfrm.width - 412.
		/// </summary>
		protected HY_Limit(HY_Para sapara, short language, string sn)
			: base(language, sn)
		{
			InitializeComponent();
			mysapara = sapara;
			initflag = 0;
			InitItem(mysapara);
			Init(mysapara);
			initflag = 1;
			GetDPI dpi = new GetDPI();
			this.Width = dpi.Width;
			this.Top = Mainfrm.height + (int)(this.Width * 0.548);
			this.Left = Mainfrm.width - this.Width - 12;
			dpi.Dispose();
			this.cboLimit1Type.MouseWheel += new MouseEventHandler(cboLimit1Type_MouseWheel);
			this.cboLimit2Type.MouseWheel += new MouseEventHandler(cboLimit2Type_MouseWheel);
		}
		/// <summary>
		/// Only records that the wheel was used; cboLimit1Type_SelectedIndexChanged then skips the
		/// change and timer1_Tick sends it. The flag is set on any wheel event, so the next tick
		/// sends the current type even if the index did not move.
		/// </summary>
		private void cboLimit1Type_MouseWheel(object sender, MouseEventArgs e)
		{
			limit1TypeWheelFlag = 1;
		}
		private void cboLimit2Type_MouseWheel(object sender, MouseEventArgs e)
		{
			limit2TypeWheelFlag = 1;
		}
		protected override void OnClosed(EventArgs e)
		{
			hylimitfrm = null;
			base.OnClosed(e);
		}
		/// <summary>
		/// Returns the open form, brought to the front, or builds a new one; sapara, language and
		/// sn are used only when the form is created, so a later call keeps the HY_Para it was
		/// built with.
		/// </summary>
		public static HY_Limit Instance(HY_Para sapara, short language, string sn)
		{
			if (hylimitfrm == null)
				hylimitfrm = new HY_Limit(sapara, language, sn);
			else
				hylimitfrm.Activate();
			return hylimitfrm;
		}
		/// <summary>
		/// A stored value of 1 checks a box and any other value clears it. LimitXAxisUnit 0 selects
		/// frequency, LimitFixRef 0 selects fixed, and limitTypeMode is used directly as the combo
		/// index, where index 0 is sent as UPPer. Callers must hold initflag at 0 so these
		/// assignments send nothing.
		/// </summary>
		private void InitItem(HY_Para mysapara)
		{
			chkLimit1En.Checked = (mysapara.Limit[0].limitEn == 1) ? true : false;
			chkLimit1MarginEn.Checked = (mysapara.Limit[0].marginLimitEn == 1) ? true : false;
			chkLimit2En.Checked = (mysapara.Limit[1].limitEn == 1) ? true : false;
			chkLimit2MarginEn.Checked = (mysapara.Limit[1].marginLimitEn == 1) ? true : false;
			chkL1LineEn.Checked = (mysapara.Limit[0].limitlineEn == 1) ? true : false;
			chkL2LineEn.Checked = (mysapara.Limit[1].limitlineEn == 1) ? true : false;
			chkLimitBeepEn.Checked = (mysapara.LimitbeepEn == 1) ? true : false;
			chkL1StatThre.Checked = mysapara.Limit[0].limitThresholdEn == 1 ? true : false;
			chkl2StatThre.Checked = mysapara.Limit[1].limitThresholdEn == 1 ? true : false;
			if (mysapara.LimitXAxisUnit == 0)
				rbtnL1Freq.Checked = true;
			else
				rbtnL1Time.Checked = true;
			if (mysapara.LimitFixRef == 0)
				rbtnL1Fix.Checked = true;
			else
				rbtnL1Ref.Checked = true;
			cboLimit1Type.SelectedIndex = mysapara.Limit[0].limitTypeMode;
			cboLimit2Type.SelectedIndex = mysapara.Limit[1].limitTypeMode;
		}
		/// <summary>
		/// Rebuilds the numeric fields for both limits from HY_Para. Assigning values here fires
		/// ValueChanged and sets pending flags, so every flag is cleared at the end; without that,
		/// the next Execute would send the loaded values back.
		/// </summary>
		private void Init(HY_Para mysapara)
		{
			numudMarginValue.Value = Convert.ToDecimal(mysapara.Limit[0].marginLimitValue);
			numudLimit2Margin2Value.Value = Convert.ToDecimal(mysapara.Limit[1].marginLimitValue);
			numudL1StatThre.Value = Convert.ToDecimal(mysapara.Limit[0].limitThresholdVal);
			numudL2StatThre.Value = Convert.ToDecimal(mysapara.Limit[1].limitThresholdVal);
			cboL1Line.Items.Clear();
			// The line unit combo is filled with the unit names for the current AmpUnit; Items is
			// cleared first so repeated Init calls do not add the entries twice.
			ArrayList result = CommFunctions.GetAmpUnitString(mysapara.AmpUnit);
			for (int i = 0; i < result.Count; i++)
			{
				this.cboL1Line.Items.Add(result[i]);
			}
			double value = CommFunctions.DbmToOtherUnitForHY(mysapara.Limit[0].limitlineval, mysapara.AmpUnit, mysapara.InputZ);
			// Values above 1e9, or nonzero with a magnitude below 1e-12, are shown in the text box
			// in {0:E} exponent form with the unit appended. Zero and all other values use the
			// numeric box and the unit combo.
			if (value > 1e+9 || (Math.Abs(value) < 1e-12 && Math.Abs(value) > 0.0))
			{
				numudL1Line.Visible = false;
				cboL1Line.Visible = false;
				txtL1line.Visible = true;
				txtL1line.Text = string.Format("{0:E}", value) + CommFunctions.AmpYAxisUnit[mysapara.AmpUnit];
			}
			else
			{
				numudL1Line.Visible = true;
				cboL1Line.Visible = true;
				txtL1line.Visible = false;
				// When AmpUnitType is false the value is shown unchanged with the first unit
				// entry. Otherwise GetUnit picks a power-of-1000 step: the value is divided by
				// 10^(3*index) and the combo gets -index, so an index of -1 turns 0.005 into 5
				// with unit entry 1.
				if (!CommFunctions.AmpUnitType(mysapara.AmpUnit))
				{
					numudL1Line.Value = Convert.ToDecimal(value);
					cboL1Line.SelectedIndex = 0;
				}
				else
				{
					int index = CommFunctions.GetUnit(value, 2);
					numudL1Line.Value = Convert.ToDecimal(value / Math.Pow(10.0, index * 3));
					cboL1Line.SelectedIndex = -1 * index;
				}
				numudL1Line.DecimalPlaces = 3;
			}
			// The Enabled state of the line controls follows limitlineEn only here;
			// chkL1LineEn_CheckedChanged sends its command but does not change Enabled.
			numudL1Line.Enabled = (mysapara.Limit[0].limitlineEn == 1) ? true : false;
			cboL1Line.Enabled = (mysapara.Limit[0].limitlineEn == 1) ? true : false;
			txtL1line.Enabled = (mysapara.Limit[0].limitlineEn == 1) ? true : false;

			cboL2Line.Items.Clear();
			result.Clear();
			result = CommFunctions.GetAmpUnitString(mysapara.AmpUnit);
			for (int i = 0; i < result.Count; i++)
			{
				this.cboL2Line.Items.Add(result[i]);
			}
			// Same conversion and display choice as for limit 1, using Limit[1].
			double value1 = CommFunctions.DbmToOtherUnitForHY(mysapara.Limit[1].limitlineval, mysapara.AmpUnit, mysapara.InputZ);
			if (value1 > 1e+9 || (Math.Abs(value1) < 1e-12 && Math.Abs(value1) > 0.0))
			{
				numudL2Line.Visible = false;
				cboL2Line.Visible = false;
				txtL2line.Visible = true;
				txtL2line.Text = string.Format("{0:E}", value1) + CommFunctions.AmpYAxisUnit[mysapara.AmpUnit];
			}
			else
			{
				numudL2Line.Visible = true;
				cboL2Line.Visible = true;
				txtL2line.Visible = false;
				if (!CommFunctions.AmpUnitType(mysapara.AmpUnit))
				{
					numudL2Line.Value = Convert.ToDecimal(value1);
					cboL2Line.SelectedIndex = 0;
				}
				else
				{
					int index = CommFunctions.GetUnit(value1, 2);
					numudL2Line.Value = Convert.ToDecimal(value1 / Math.Pow(10.0, index * 3));
					cboL2Line.SelectedIndex = -1 * index;
				}
				numudL2Line.DecimalPlaces = 3;
			}
			numudL2Line.Enabled = (mysapara.Limit[1].limitlineEn == 1) ? true : false;
			cboL2Line.Enabled = (mysapara.Limit[1].limitlineEn == 1) ? true : false;
			txtL2line.Enabled = (mysapara.Limit[1].limitlineEn == 1) ? true : false;
			// InitItem runs again with initflag at 0, so the check states and type indexes also
			// follow the refreshed HY_Para without sending commands.
			initflag = 0;
			InitItem(mysapara);
			initflag = 1;
			margin1valueflag = 0;
			margin2valueflag = 0;
			line1flag = 0;
			line2flag = 0;
			line1txtflag = 0;
			line2txtflag = 0;
			L1statthreflag = 0;
			L2statthreflag = 0;
		}
		/// <summary>
		/// Called with new parameters; the cast assumes they are an HY_Para.
		/// </summary>
		protected override void ParaUpdate(Parameters pm)
		{
			// Refreshed once the sending handler has returned: an update that arrives while Execute
			// sends would otherwise reset the values and flags still to be sent.
			BeginInvoke(new Action<HY_Para>(Init), (HY_Para)pm);
		}
		/// <summary>
		/// Sends the beep state at once; like the other immediate handlers, it is silent while
		/// initflag is 0.
		/// </summary>
		private void chkLimitBeepEn_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkLimitBeepEn.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe:CONTrol:BEEP 1");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe:CONTrol:BEEP 0");
			}
		}

		/// <summary>
		/// Only this button of the frequency/time pair has a handler. Checking Time unchecks Freq
		/// and raises this event, so either choice sends the matching DOMain command.
		/// </summary>
		private void rbtnL1Freq_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (rbtnL1Freq.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe:CONTrol:DOMain FREQuency");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe:CONTrol:DOMain TIME");
			}
		}

		/// <summary>
		/// The fixed/relative pair works the same way: rbtnL1Ref has no handler, and choosing it
		/// arrives here as rbtnL1Fix becoming unchecked.
		/// </summary>
		private void rbtnL1Fix_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (rbtnL1Fix.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe:CMODe FIXed");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe:CMODe RELative");
			}
		}

		/// <summary>
		/// The command text is entry 29 of Mainfrm.Commands with 1 or 0 appended; limit 2 uses 30,
		/// the margin switches use 39 and 40, and the line switches use 43 and 44.
		/// </summary>
		private void chkLimit1En_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkLimit1En.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[29].ToString() + "1");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[29].ToString() + "0");
			}
		}

		private void chkLimit1MarginEn_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkLimit1MarginEn.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[39].ToString() + "1");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[39].ToString() + "0");
			}
		}

		private void chkL1LineEn_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkL1LineEn.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[43].ToString() + "1");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[43].ToString() + "0");
			}
		}

		private void cboLimit1Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changes made with the mouse wheel set limit1TypeWheelFlag and are held back here. timer1_Tick then
			// sends one type command for the final selection, so scrolling through the list does
			// not send a command for each step.
			if (initflag == 1 && limit1TypeWheelFlag == 0)
			{
				if (cboLimit1Type.SelectedIndex == 0)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[47].ToString() + "UPPer");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[47].ToString() + "LOWer");
			}

		}

		/// <summary>
		/// A unit change rescales the line value, so it marks the line as pending instead of
		/// sending at once.
		/// </summary>
		private void cboL1Line_SelectedIndexChanged(object sender, EventArgs e)
		{
			line1flag = 1;
		}

		/// <summary>
		/// Opens the editor for limit 0, passing 0 for the frequency domain or 1 for time and
		/// whether fixed mode is selected; the editor is shown with this form's owner.
		/// </summary>
		private void btnLimit1Edit_Click(object sender, EventArgs e)
		{
			HyLimitEdit.Instance(mysapara, 0, rbtnL1Freq.Checked ? 0 : 1, rbtnL1Fix.Checked, languagemode, serialnumber).Show(this.Owner);
		}

		/// <summary>
		/// Sends the delete command at once, without going through Execute.
		/// </summary>
		private void btnLimit1Delete_Click(object sender, EventArgs e)
		{
			MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[27].ToString());
		}

		private void numudMarginValue_ValueChanged(object sender, EventArgs e)
		{
			margin1valueflag = 1;
		}

		private void numudL1Line_ValueChanged(object sender, EventArgs e)
		{
			line1flag = 1;
		}

		/// <summary>
		/// Also fires when Init writes the text; Init clears the flag afterwards.
		/// </summary>
		private void txtL1line_TextChanged(object sender, EventArgs e)
		{
			line1txtflag = 1;
		}

		private void chkLimit2En_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkLimit2En.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[30].ToString() + "1");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[30].ToString() + "0");
			}
		}

		private void chkLimit2MarginEn_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkLimit2MarginEn.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[40].ToString() + "1");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[40].ToString() + "0");
			}
		}

		private void chkL2LineEn_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkL2LineEn.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[44].ToString() + "1");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[44].ToString() + "0");
			}
		}

		/// <summary>
		/// Same as cboLimit1Type_SelectedIndexChanged for limit 2, using command 48 and
		/// limit2TypeWheelFlag.
		/// </summary>
		private void cboLimit2Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (initflag == 1 && limit2TypeWheelFlag == 0)
			{
				if (cboLimit2Type.SelectedIndex == 0)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[48].ToString() + "UPPer");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[48].ToString() + "LOWer");
			}
		}

		private void cboL2Line_SelectedIndexChanged(object sender, EventArgs e)
		{
			line2flag = 1;
		}

		/// <summary>
		/// Same editor for limit 1, with the same shared domain and fixed/relative choices.
		/// </summary>
		private void btnLimit2Edit_Click(object sender, EventArgs e)
		{
			HyLimitEdit.Instance(mysapara, 1, rbtnL1Freq.Checked ? 0 : 1, rbtnL1Fix.Checked, languagemode, serialnumber).Show(this.Owner);
		}

		private void btnLimit2Delete_Click(object sender, EventArgs e)
		{
			MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[28].ToString());
		}

		private void numudLimit2Margin2Value_ValueChanged(object sender, EventArgs e)
		{
			margin2valueflag = 1;
		}

		private void numudL2Line_ValueChanged(object sender, EventArgs e)
		{
			line2flag = 1;
		}

		private void txtL2line_TextChanged(object sender, EventArgs e)
		{
			line2txtflag = 1;
		}
		/// <summary>
		/// Sends every pending value in a fixed order: margins, then the numeric and text lines for
		/// limit 1 and then limit 2, then the STHReshold values. All flags are cleared afterwards,
		/// whether or not they were set, so one Apply sends each change once.
		/// </summary>
		private void Execute()
		{
			string value = string.Empty;
			if (margin1valueflag == 1)
			{
				// Margin values are converted to double and turned into text with ToString, which
				// uses the current culture's number format.
				MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[35].ToString() + (((double)numudMarginValue.Value)).ToString());
			}
			if (margin2valueflag == 1)
			{
				MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[36].ToString() + (((double)numudLimit2Margin2Value.Value)).ToString());
			}
			if (line1flag == 1)
			{
				// getampcmdstring builds the amplitude argument from the number and the selected
				// unit text; a unit must be selected, which Init does whenever the numeric box is
				// shown.
				value = CommFunctions.getampcmdstring(mysapara.AmpUnit, (double)numudL1Line.Value, cboL1Line.SelectedItem.ToString());
				MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe1:Y " + value);
			}
			if (line1txtflag == 1)
			{
				value = txtL1line.Text.Replace("/", "");
				// The text box content is sent without its slashes, with the unit suffix shown by Init.
				MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe1:Y  " + value);
			}
			if (line2flag == 1)
			{
				value = CommFunctions.getampcmdstring(mysapara.AmpUnit, (double)numudL2Line.Value, cboL2Line.SelectedItem.ToString());
				MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe2:Y " + value);
			}
			if (line2txtflag == 1)
			{
				value = txtL2line.Text.Replace("/", "");
				MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe2:Y  " + value);
			}
			if (L1statthreflag == 1)
			{
				// Thresholds are sent as the decimal value's own text, with no conversion to
				// double.
				MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe1:STHReshold " + numudL1StatThre.Value.ToString());
			}
			if (L2statthreflag == 1)
			{
				MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe2:STHReshold " + numudL2StatThre.Value.ToString());
			}
			margin1valueflag = 0;
			margin2valueflag = 0;
			line1flag = 0;
			line2flag = 0;
			line1txtflag = 0;
			line2txtflag = 0;
			L1statthreflag = 0;
			L2statthreflag = 0;
		}
		/// <summary>
		/// Enter ('\r') marks the text line as pending and then sends it together with any other
		/// pending values.
		/// </summary>
		private void txtL2line_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				line2txtflag = 1;
				this.Execute();
			}
		}

		private void txtL1line_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				line1txtflag = 1;
				this.Execute();
			}
		}

		/// <summary>
		/// Enter on a type combo sends only the pending values; the type was already sent when it
		/// changed.
		/// </summary>
		private void cboLimit1Type_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				this.Execute();
		}

		private void cboL1Line_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				this.Execute();
		}

		private void numudMarginValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				this.Execute();
		}

		/// <summary>
		/// Setting line1flag first lets Enter send the line value even if no ValueChanged was
		/// recorded.
		/// </summary>
		private void numudL1Line_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				line1flag = 1;
				this.Execute();
			}
		}

		private void cboLimit2Type_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				this.Execute();
		}

		private void numudL2Line_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				line2flag = 1;
				this.Execute();
			}
		}

		private void cboL2Line_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				this.Execute();
		}

		private void numudLimit2Margin2Value_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				this.Execute();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			this.Execute();
		}

		/// <summary>
		/// OK sends the pending values before closing the form.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Execute();
			this.Close();
		}

		/// <summary>
		/// Closing drops any pending values without sending them; values already sent by the
		/// immediate handlers stay applied.
		/// </summary>
		private void btnCannel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Runs every 600 ms. A wheel flag set since the last tick sends that combo's current type
		/// once, and both flags are then cleared, so several wheel steps within one interval
		/// produce a single command.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (limit1TypeWheelFlag == 1)
			{
				if (cboLimit1Type.SelectedIndex == 0)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[47].ToString() + "UPPer");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[47].ToString() + "LOWer");
			}
			if (limit2TypeWheelFlag == 1)
			{
				if (cboLimit2Type.SelectedIndex == 0)
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[48].ToString() + "UPPer");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[48].ToString() + "LOWer");
			}
			limit1TypeWheelFlag = 0;
			limit2TypeWheelFlag = 0;
		}

		/// <summary>
		/// The threshold on/off state is sent at once, while the threshold value waits for Execute.
		/// </summary>
		private void chkL1StatThre_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkL1StatThre.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe1:STHReshold:STATe 1");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe1:STHReshold:STATe 0");
			}
		}

		private void numudL1StatThre_ValueChanged(object sender, EventArgs e)
		{
			L1statthreflag = 1;
		}

		private void chkl2StatThre_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkl2StatThre.Checked)
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe2:STHReshold:STATe 1");
				else
					MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe2:STHReshold:STATe 0");
			}
		}

		private void numudL2StatThre_ValueChanged(object sender, EventArgs e)
		{
			L2statthreflag = 1;
		}
	}
}
