namespace VelsaRio
{
	partial class TaskPlanEditor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			this.lstSteps = new System.Windows.Forms.ListBox();
			this.cboKind = new System.Windows.Forms.ComboBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.pnlStep = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.lblEndType = new System.Windows.Forms.Label();
			this.cboEndType = new System.Windows.Forms.ComboBox();
			this.lblEndValue = new System.Windows.Forms.Label();
			this.numEndValue = new VelsaRio.NumericUpDownEx();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblStartMsg = new System.Windows.Forms.Label();
			this.txtStartMsg = new System.Windows.Forms.TextBox();
			this.lblStopMsg = new System.Windows.Forms.Label();
			this.txtStopMsg = new System.Windows.Forms.TextBox();
			this.lblState = new System.Windows.Forms.Label();
			this.lblStateFile = new System.Windows.Forms.Label();
			this.btnStateDisk = new System.Windows.Forms.Button();
			this.btnStateInstr = new System.Windows.Forms.Button();
			this.pnlLimits = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSaveAs = new System.Windows.Forms.Button();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstSteps
			// 
			this.lstSteps.SelectedIndexChanged += new System.EventHandler(this.lstSteps_SelectedIndexChanged);
			this.lstSteps.Location = new System.Drawing.Point(12, 12);
			this.lstSteps.Name = "lstSteps";
			this.lstSteps.Size = new System.Drawing.Size(200, 290);
			this.lstSteps.TabIndex = 0;
			// 
			// cboKind
			// 
			this.cboKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboKind.Items.AddRange(new object[] {"Spectrum Analyzer", "Channel Power", "Occupied Bandwidth"});
			this.cboKind.Location = new System.Drawing.Point(12, 308);
			this.cboKind.Name = "cboKind";
			this.cboKind.Size = new System.Drawing.Size(200, 21);
			this.cboKind.TabIndex = 1;
			// 
			// btnAdd
			// 
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnAdd.Location = new System.Drawing.Point(12, 338);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(47, 24);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add";
			// 
			// btnRemove
			// 
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			this.btnRemove.Location = new System.Drawing.Point(62, 338);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(55, 24);
			this.btnRemove.TabIndex = 3;
			this.btnRemove.Text = "Remove";
			// 
			// btnUp
			// 
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			this.btnUp.Location = new System.Drawing.Point(120, 338);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(44, 24);
			this.btnUp.TabIndex = 4;
			this.btnUp.Text = "Up";
			// 
			// btnDown
			// 
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			this.btnDown.Location = new System.Drawing.Point(167, 338);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(45, 24);
			this.btnDown.TabIndex = 5;
			this.btnDown.Text = "Down";
			// 
			// pnlStep
			// 
			this.pnlStep.Location = new System.Drawing.Point(220, 8);
			this.pnlStep.Name = "pnlStep";
			this.pnlStep.Size = new System.Drawing.Size(410, 375);
			this.pnlStep.TabIndex = 6;
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(0, 7);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(95, 15);
			this.lblTitle.TabIndex = 7;
			this.lblTitle.Text = "Title";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(100, 4);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(300, 20);
			this.txtTitle.TabIndex = 8;
			// 
			// lblFileName
			// 
			this.lblFileName.Location = new System.Drawing.Point(0, 33);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(95, 15);
			this.lblFileName.TabIndex = 9;
			this.lblFileName.Text = "File name";
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(100, 30);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(300, 20);
			this.txtFileName.TabIndex = 10;
			// 
			// lblEndType
			// 
			this.lblEndType.Location = new System.Drawing.Point(0, 59);
			this.lblEndType.Name = "lblEndType";
			this.lblEndType.Size = new System.Drawing.Size(95, 15);
			this.lblEndType.TabIndex = 11;
			this.lblEndType.Text = "End type";
			// 
			// cboEndType
			// 
			this.cboEndType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEndType.Items.AddRange(new object[] {"Sweeps", "Time (s)"});
			this.cboEndType.Location = new System.Drawing.Point(100, 56);
			this.cboEndType.Name = "cboEndType";
			this.cboEndType.Size = new System.Drawing.Size(140, 21);
			this.cboEndType.TabIndex = 12;
			// 
			// lblEndValue
			// 
			this.lblEndValue.Location = new System.Drawing.Point(250, 59);
			this.lblEndValue.Name = "lblEndValue";
			this.lblEndValue.Size = new System.Drawing.Size(55, 15);
			this.lblEndValue.TabIndex = 13;
			this.lblEndValue.Text = "End value";
			// 
			// numEndValue
			// 
			this.numEndValue.Maximum = new decimal(new int[] {1000000, 0, 0, 0});
			this.numEndValue.Location = new System.Drawing.Point(310, 56);
			this.numEndValue.Name = "numEndValue";
			this.numEndValue.Size = new System.Drawing.Size(90, 20);
			this.numEndValue.TabIndex = 14;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(0, 85);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(95, 15);
			this.lblDescription.TabIndex = 15;
			this.lblDescription.Text = "Description";
			// 
			// txtDescription
			// 
			this.txtDescription.Multiline = true;
			this.txtDescription.Location = new System.Drawing.Point(100, 82);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(300, 40);
			this.txtDescription.TabIndex = 16;
			// 
			// lblStartMsg
			// 
			this.lblStartMsg.Location = new System.Drawing.Point(0, 131);
			this.lblStartMsg.Name = "lblStartMsg";
			this.lblStartMsg.Size = new System.Drawing.Size(95, 15);
			this.lblStartMsg.TabIndex = 17;
			this.lblStartMsg.Text = "Start message";
			// 
			// txtStartMsg
			// 
			this.txtStartMsg.Location = new System.Drawing.Point(100, 128);
			this.txtStartMsg.Name = "txtStartMsg";
			this.txtStartMsg.Size = new System.Drawing.Size(300, 20);
			this.txtStartMsg.TabIndex = 18;
			// 
			// lblStopMsg
			// 
			this.lblStopMsg.Location = new System.Drawing.Point(0, 157);
			this.lblStopMsg.Name = "lblStopMsg";
			this.lblStopMsg.Size = new System.Drawing.Size(95, 15);
			this.lblStopMsg.TabIndex = 19;
			this.lblStopMsg.Text = "Stop message";
			// 
			// txtStopMsg
			// 
			this.txtStopMsg.Location = new System.Drawing.Point(100, 154);
			this.txtStopMsg.Name = "txtStopMsg";
			this.txtStopMsg.Size = new System.Drawing.Size(300, 20);
			this.txtStopMsg.TabIndex = 20;
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(0, 183);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(95, 15);
			this.lblState.TabIndex = 21;
			this.lblState.Text = "State file";
			// 
			// lblStateFile
			// 
			this.lblStateFile.Location = new System.Drawing.Point(100, 183);
			this.lblStateFile.Name = "lblStateFile";
			this.lblStateFile.Size = new System.Drawing.Size(95, 15);
			this.lblStateFile.TabIndex = 22;
			this.lblStateFile.Text = "none";
			// 
			// btnStateDisk
			// 
			this.btnStateDisk.Click += new System.EventHandler(this.btnStateDisk_Click);
			this.btnStateDisk.Location = new System.Drawing.Point(200, 178);
			this.btnStateDisk.Name = "btnStateDisk";
			this.btnStateDisk.Size = new System.Drawing.Size(95, 24);
			this.btnStateDisk.TabIndex = 23;
			this.btnStateDisk.Text = "From Disk...";
			// 
			// btnStateInstr
			// 
			this.btnStateInstr.Click += new System.EventHandler(this.btnStateInstr_Click);
			this.btnStateInstr.Location = new System.Drawing.Point(300, 178);
			this.btnStateInstr.Name = "btnStateInstr";
			this.btnStateInstr.Size = new System.Drawing.Size(100, 24);
			this.btnStateInstr.TabIndex = 24;
			this.btnStateInstr.Text = "From Instrument";
			// 
			// pnlLimits
			// 
			this.pnlLimits.Location = new System.Drawing.Point(0, 210);
			this.pnlLimits.Name = "pnlLimits";
			this.pnlLimits.Size = new System.Drawing.Size(405, 160);
			this.pnlLimits.TabIndex = 25;
			// 
			// btnNew
			// 
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			this.btnNew.Location = new System.Drawing.Point(12, 395);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(70, 26);
			this.btnNew.TabIndex = 26;
			this.btnNew.Text = "New";
			// 
			// btnOpen
			// 
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			this.btnOpen.Location = new System.Drawing.Point(88, 395);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(70, 26);
			this.btnOpen.TabIndex = 27;
			this.btnOpen.Text = "Open...";
			// 
			// btnSave
			// 
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnSave.Location = new System.Drawing.Point(164, 395);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(70, 26);
			this.btnSave.TabIndex = 28;
			this.btnSave.Text = "Save";
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			this.btnSaveAs.Location = new System.Drawing.Point(240, 395);
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Size = new System.Drawing.Size(70, 26);
			this.btnSaveAs.TabIndex = 29;
			this.btnSaveAs.Text = "Save As...";
			// 
			// btnSend
			// 
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			this.btnSend.Location = new System.Drawing.Point(316, 395);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(120, 26);
			this.btnSend.TabIndex = 30;
			this.btnSend.Text = "Send to Instrument";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(560, 395);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(70, 26);
			this.btnClose.TabIndex = 31;
			this.btnClose.Text = "Close";
			// 
			// TaskPlanEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(640, 430);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.pnlStep.Controls.Add(this.lblTitle);
			this.pnlStep.Controls.Add(this.txtTitle);
			this.pnlStep.Controls.Add(this.lblFileName);
			this.pnlStep.Controls.Add(this.txtFileName);
			this.pnlStep.Controls.Add(this.lblEndType);
			this.pnlStep.Controls.Add(this.cboEndType);
			this.pnlStep.Controls.Add(this.lblEndValue);
			this.pnlStep.Controls.Add(this.numEndValue);
			this.pnlStep.Controls.Add(this.lblDescription);
			this.pnlStep.Controls.Add(this.txtDescription);
			this.pnlStep.Controls.Add(this.lblStartMsg);
			this.pnlStep.Controls.Add(this.txtStartMsg);
			this.pnlStep.Controls.Add(this.lblStopMsg);
			this.pnlStep.Controls.Add(this.txtStopMsg);
			this.pnlStep.Controls.Add(this.lblState);
			this.pnlStep.Controls.Add(this.lblStateFile);
			this.pnlStep.Controls.Add(this.btnStateDisk);
			this.pnlStep.Controls.Add(this.btnStateInstr);
			this.pnlStep.Controls.Add(this.pnlLimits);
			this.Controls.Add(this.lstSteps);
			this.Controls.Add(this.cboKind);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.pnlStep);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnSaveAs);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.btnClose);
			this.Name = "TaskPlanEditor";
			this.Text = "Task Plan Editor";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListBox lstSteps;
		private System.Windows.Forms.ComboBox cboKind;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Panel pnlStep;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblEndType;
		private System.Windows.Forms.ComboBox cboEndType;
		private System.Windows.Forms.Label lblEndValue;
		private System.Windows.Forms.NumericUpDown numEndValue;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblStartMsg;
		private System.Windows.Forms.TextBox txtStartMsg;
		private System.Windows.Forms.Label lblStopMsg;
		private System.Windows.Forms.TextBox txtStopMsg;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.Label lblStateFile;
		private System.Windows.Forms.Button btnStateDisk;
		private System.Windows.Forms.Button btnStateInstr;
		private System.Windows.Forms.Panel pnlLimits;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnSaveAs;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnClose;
	}
}
