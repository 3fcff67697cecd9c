/*
 * Edits two limit sets: enable, upper or lower type, line enable, line value, edit and reset, plus
 * a shared beep switch. Checkboxes and a type picked by click or keyboard send their command at
 * once, but only after initflag is 1, so loading controls from parameters sends nothing back. Line
 * values are only marked as pending and are sent on Apply or OK. A type changed with the mouse
 * wheel is held and sent by a 600 ms timer. ParaUpdate reloads the controls from incoming
 * parameters unless something is pending. Instance keeps a single dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static VelsaRio.MessageEvent;

namespace VelsaRio
{
	/// <summary>
	/// Summary description for HY_CAT_limit.
	/// </summary>
	public class HY_CAT_limit : ControlPanel
	{
		/// <summary>
		/// 0 while controls are filled from parameters, so their change handlers stay silent; 1
		/// once the user may edit.
		/// </summary>
		private short initflag = 0;
		private HY_CATPara mypara;
		private Button btnOK;
		private Button btnCancel;
		private Button btnApply;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private CheckBox chkLimit1En;
		private NumericUpDown numudL1Line;
		private CheckBox chkL1LineEn;
		private Button btnLimit1Edit;
		private Button btnLimit1Delete;
		private ComboBox cboLimit1Type;
		private Label label8;
		/// <summary>
		/// Set by the line ValueChanged handlers; marks an edited line value not yet sent and
		/// blocks ParaUpdate from overwriting it.
		/// </summary>
		private short line1flag = 0;
		private short line2flag = 0;
		/// <summary>
		/// Set when the wheel turns over a type combo; SelectedIndexChanged then stays silent and
		/// timer1_Tick sends the last selection instead.
		/// </summary>
		private short limit1TypeWheelFlag = 0;
		private short limit2TypeWheelFlag = 0;
		/// <summary>
		/// The single open dialog; cleared in OnClosed.
		/// </summary>
		private static HY_CAT_limit hycatlimitfrm = null;
		private TabPage tabPage2;
		private Button btnLimit2Delete;
		private Button btnLimit2Edit;
		private CheckBox chkLimit2En;
		private ComboBox cboLimit2Type;
		private Label label3;
		private CheckBox chkLimitBeepEN;
		private NumericUpDown numudL2Line;
		private CheckBox chkL2LineEn;
		private Label lblL1dB;
		private Label lblL2dB;
		private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

		protected HY_CAT_limit(HY_CATPara para, short language, string sn):base(language, sn)
		{
			InitializeComponent();
			mypara = para;
			initflag = 0;
			InitItem(mypara);
			// Init assigns the line values, which fires ValueChanged and sets line1flag and
			// line2flag; Init clears them again, so a freshly opened dialog has nothing pending.
			Init(mypara);
			initflag = 1;

			// Width comes from GetDPI, and the form is placed from Mainfrm's size. For example,
			// width 300 puts Top at Mainfrm.height + 164 (300 × 0.548 = 164.4, truncated) and Left
			// at Mainfrm.width − 312.
			GetDPI dpi = new GetDPI();
			this.Width = dpi.Width;
			this.Top = Mainfrm.height + (int)(this.Width * 0.548);
			this.Left = Mainfrm.width - this.Width - 12;
			dpi.Dispose();

			cboLimit1Type.MouseWheel += new MouseEventHandler(cboLimit1Type_MouseWheel);
			cboLimit2Type.MouseWheel += new MouseEventHandler(cboLimit2Type_MouseWheel);
		}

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
			hycatlimitfrm = null;
			base.OnClosed (e);
		}

		public static HY_CAT_limit Instance(HY_CATPara para, short language, string sn)
		{
			if (hycatlimitfrm == null)
			{
				hycatlimitfrm = new HY_CAT_limit( para, language,sn);
			}
			else
			{	
				hycatlimitfrm.Activate();
			}
			return hycatlimitfrm;
		}

		#region 初始化数据
		private void InitItem(HY_CATPara mysapara)
		{
			// Only a value of 1 counts as enabled; any other value leaves the box unchecked.
			chkLimitBeepEN.Checked = mysapara.Limitbeepen == 1 ? true : false;
			chkLimit1En.Checked    = mysapara.Limit[0].limitEn == 1 ? true : false;
			chkLimit2En.Checked    = mysapara.Limit[1].limitEn == 1 ? true : false;
			// limitTypeMode 0 selects index 0 (sent as "UPPer"); any other value selects index 1
			// (sent as "LOWer").
			cboLimit1Type.SelectedIndex = mysapara.Limit[0].limitTypeMode == 0 ? 0 : 1;
			cboLimit2Type.SelectedIndex = mysapara.Limit[1].limitTypeMode == 0 ? 0 : 1;
			chkL1LineEn.Checked    = mysapara.Limit[0].limitlineEn == 1 ? true : false;
			chkL2LineEn.Checked    = mysapara.Limit[1].limitlineEn == 1 ? true : false;
		}
		/// <summary>
		/// Reloads the dialog from the parameters. It also runs on parameter updates while no
		/// line value or wheel-selected type waits to be sent.
		/// </summary>
		private void Init(HY_CATPara mysapara)
		{
			numudL1Line.Value      = (decimal)mysapara.Limit[0].limitlineval;
			numudL2Line.Value      = (decimal)mysapara.Limit[1].limitlineval;
			numudL1Line.DecimalPlaces = 3;
			numudL2Line.DecimalPlaces = 3;
            // Disptype 0 shows the dB unit labels; every other value hides them.
            if (mysapara.Disptype == 0)
            {
                lblL1dB.Visible = true;
                lblL2dB.Visible = true;
            }
            else
            {
                lblL1dB.Visible = false;
                lblL2dB.Visible = false;
            }


			// Reloads the checkboxes and combos from the mypara field, which the constructor and
			// ParaUpdate set to the same object before calling Init, with initflag at 0 so no
			// commands are sent.
			initflag = 0;
			InitItem(mypara);
			initflag = 1;

			// Clears the flags set by the Value assignments above and drops any wheel selection
			// not yet sent.
			line1flag = 0;
			line2flag = 0;
			limit1TypeWheelFlag = 0;
			limit2TypeWheelFlag = 0;
		}
		#endregion

		#region parameter update delegate
		protected override void ParaUpdate(Parameters pm)
		{
			if (line1flag + line2flag + limit1TypeWheelFlag + limit2TypeWheelFlag > 0)
				return;
			mypara = (HY_CATPara)pm;
			this.Init(mypara);
		}
		#endregion

		#region Apply
		/// <summary>
		/// Sends only the line values changed since the last load or apply, then clears all pending
		/// flags. A type selected with the wheel and still waiting for the timer is sent here
		/// through timer1_Tick, so OK does not lose it.
		/// </summary>
		private void Execute()
		{	
			if (line1flag == 1)
			{
                // InvariantCulture keeps a point as the decimal separator, so −10.5 is sent as
                // "-10.5" whatever the system locale.
                SettingEvent.Instance().SendMessage(":CALCulate:LLINe1:Y "+ ((double)numudL1Line.Value).ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			if (line2flag == 1)
			{
                SettingEvent.Instance().SendMessage(":CALCulate:LLINe2:Y " + ((double)numudL2Line.Value).ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			line1flag = 0;
			line2flag = 0;
			timer1_Tick(this, EventArgs.Empty);
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			this.Execute();	
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Execute runs before Close so pending line values and wheel-selected types are sent.
			this.Execute();
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region Control events
		private void chkLimitBeepEN_CheckedChanged(object sender, EventArgs e)
		{
			// Set while loading, the Checked change only mirrors the parameters and must not be
			// sent back.
			if (initflag == 1)
			{
				if (chkLimitBeepEN.Checked)
					SettingEvent.Instance().SendMessage(":CALCulate:LLINe:CONTrol:BEEP 1");
				else
					SettingEvent.Instance().SendMessage(":CALCulate:LLINe:CONTrol:BEEP 0");
			}
		}

		private void chkLimit1En_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{ 
				if (chkLimit1En.Checked)
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT1En])+"1");
				else
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT1En])+"0");
			}
		}


		private void cboLimit1Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A wheel step skips the immediate send; timer1_Tick sends the final choice, so
			// scrolling through the items does not send one command per step.
			if (initflag == 1 && limit1TypeWheelFlag == 0)
			{
				if (cboLimit1Type.SelectedIndex == 0)
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT1TYPEDATA])+"UPPer");
				else
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT1TYPEDATA])+"LOWer");
			}
		}

		private void chkL1LineEn_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkL1LineEn.Checked)
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_L1LineEn])+"1");
				else
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_L1LineEn])+"0");
			}
		}

		private void numudL1Line_ValueChanged(object sender, EventArgs e)
		{
			// Marks the value only; nothing is sent until Apply or OK.
			line1flag = 1;
		}

		private void chkLimit2En_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkLimit2En.Checked)
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT2En])+"1");
				else
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT2En])+"0");
			}
		}

		private void chkL2LineEn_CheckedChanged(object sender, EventArgs e)
		{
			if (initflag == 1)
			{
				if (chkL2LineEn.Checked)
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_L2LineEn])+"1");
				else
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_L2LineEn])+"0");
			}
		}

		private void cboLimit2Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (initflag == 1 && limit2TypeWheelFlag == 0)
			{
				if (cboLimit2Type.SelectedIndex == 0)
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT2TYPEDATA])+"UPPer");
				else
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT2TYPEDATA])+"LOWer");
			}

		}

		private void numudL2Line_ValueChanged(object sender, EventArgs e)
		{
			line2flag = 1;
		}

		/// <summary>
		/// Runs every 600 ms and from Execute. For each combo whose wheel flag is set, it sends
		/// index 0 as "UPPer" and index 1 as "LOWer", then clears both flags. Several wheel steps
		/// within one interval therefore send only the last selection.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (limit1TypeWheelFlag == 1)
			{
				if (cboLimit1Type.SelectedIndex == 0)
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT1TYPEDATA])+"UPPer");
				else
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT1TYPEDATA])+"LOWer");
			}
			if (limit2TypeWheelFlag == 1)
			{
				if (cboLimit2Type.SelectedIndex == 0)
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT2TYPEDATA])+"UPPer");
				else
					SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.HY_CAT_LIMiT2TYPEDATA])+"LOWer");				
			}
			limit1TypeWheelFlag = 0;
			limit2TypeWheelFlag = 0;
		}
		#endregion

		#region Limit edit
		private void btnLimit1Edit_Click(object sender, EventArgs e)
		{
			// Opens the point editor for limit index 0, owned by this dialog's owner.
			CatLimitEdit.Instance(mypara, 0,true,this.languagemode, this.serialnumber).Show(this.Owner);
		}

		private void btnLimit1Delete_Click(object sender, EventArgs e)
		{
            // Sends the reset command at once, without confirmation and regardless of Apply or OK.
            SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.SA_CAT_RESETLIMIT1]));
		}

		private void btnLimit2Edit_Click(object sender, EventArgs e)
		{
			// Opens the point editor for limit index 1.
			CatLimitEdit.Instance(mypara, 1,true,this.languagemode, this.serialnumber).Show(this.Owner);
		}

		private void btnLimit2Delete_Click(object sender, EventArgs e)
		{
            SettingEvent.Instance().SendMessage(Convert.ToString(Mainfrm.Commands[(int)CommandName.SA_CAT_RESETLIMIT2]));
		}
		#endregion
	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows DesignerLinkage code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HY_CAT_limit));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblL1dB = new System.Windows.Forms.Label();
            this.chkLimit1En = new System.Windows.Forms.CheckBox();
            this.numudL1Line = new VelsaRio.NumericUpDownEx();
            this.chkL1LineEn = new System.Windows.Forms.CheckBox();
            this.btnLimit1Edit = new System.Windows.Forms.Button();
            this.btnLimit1Delete = new System.Windows.Forms.Button();
            this.cboLimit1Type = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblL2dB = new System.Windows.Forms.Label();
            this.numudL2Line = new VelsaRio.NumericUpDownEx();
            this.chkL2LineEn = new System.Windows.Forms.CheckBox();
            this.btnLimit2Delete = new System.Windows.Forms.Button();
            this.btnLimit2Edit = new System.Windows.Forms.Button();
            this.chkLimit2En = new System.Windows.Forms.CheckBox();
            this.cboLimit2Type = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkLimitBeepEN = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numudL1Line)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numudL2Line)).BeginInit();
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
            this.tabPage1.Controls.Add(this.lblL1dB);
            this.tabPage1.Controls.Add(this.chkLimit1En);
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
            // lblL1dB
            // 
            resources.ApplyResources(this.lblL1dB, "lblL1dB");
            this.lblL1dB.Name = "lblL1dB";
            // 
            // chkLimit1En
            // 
            resources.ApplyResources(this.chkLimit1En, "chkLimit1En");
            this.chkLimit1En.Name = "chkLimit1En";
            this.chkLimit1En.UseVisualStyleBackColor = true;
            this.chkLimit1En.CheckedChanged += new System.EventHandler(this.chkLimit1En_CheckedChanged);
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
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblL2dB);
            this.tabPage2.Controls.Add(this.numudL2Line);
            this.tabPage2.Controls.Add(this.chkL2LineEn);
            this.tabPage2.Controls.Add(this.btnLimit2Delete);
            this.tabPage2.Controls.Add(this.btnLimit2Edit);
            this.tabPage2.Controls.Add(this.chkLimit2En);
            this.tabPage2.Controls.Add(this.cboLimit2Type);
            this.tabPage2.Controls.Add(this.label3);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblL2dB
            // 
            resources.ApplyResources(this.lblL2dB, "lblL2dB");
            this.lblL2dB.Name = "lblL2dB";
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
            // 
            // chkL2LineEn
            // 
            resources.ApplyResources(this.chkL2LineEn, "chkL2LineEn");
            this.chkL2LineEn.Name = "chkL2LineEn";
            this.chkL2LineEn.UseVisualStyleBackColor = true;
            this.chkL2LineEn.CheckedChanged += new System.EventHandler(this.chkL2LineEn_CheckedChanged);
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
            // chkLimit2En
            // 
            resources.ApplyResources(this.chkLimit2En, "chkLimit2En");
            this.chkLimit2En.Name = "chkLimit2En";
            this.chkLimit2En.UseVisualStyleBackColor = true;
            this.chkLimit2En.CheckedChanged += new System.EventHandler(this.chkLimit2En_CheckedChanged);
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
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // chkLimitBeepEN
            // 
            resources.ApplyResources(this.chkLimitBeepEN, "chkLimitBeepEN");
            this.chkLimitBeepEN.Name = "chkLimitBeepEN";
            this.chkLimitBeepEN.UseVisualStyleBackColor = true;
            this.chkLimitBeepEN.CheckedChanged += new System.EventHandler(this.chkLimitBeepEN_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 600;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // HY_CAT_limit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkLimitBeepEN);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HY_CAT_limit";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numudL1Line)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numudL2Line)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
