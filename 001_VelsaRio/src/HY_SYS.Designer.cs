namespace VelsaRio
{
	partial class HY_SYS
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
			this.label1 = new System.Windows.Forms.Label();
			this.cboBeeper = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboTimeBase = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboPowerOn = new System.Windows.Forms.ComboBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Beeper";
			// 
			// cboBeeper
			// 
			this.cboBeeper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBeeper.Items.AddRange(new object[] {
			"Off",
			"On"});
			this.cboBeeper.Location = new System.Drawing.Point(110, 12);
			this.cboBeeper.Name = "cboBeeper";
			this.cboBeeper.Size = new System.Drawing.Size(110, 21);
			this.cboBeeper.TabIndex = 0;
			this.cboBeeper.SelectedIndexChanged += new System.EventHandler(this.cboBeeper_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Name = "label2";
			this.label2.Text = "Time Base";
			// 
			// cboTimeBase
			// 
			this.cboTimeBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTimeBase.Items.AddRange(new object[] {
			"INT",
			"EXT10",
			"EXT13"});
			this.cboTimeBase.Location = new System.Drawing.Point(110, 42);
			this.cboTimeBase.Name = "cboTimeBase";
			this.cboTimeBase.Size = new System.Drawing.Size(110, 21);
			this.cboTimeBase.TabIndex = 1;
			this.cboTimeBase.SelectedIndexChanged += new System.EventHandler(this.cboTimeBase_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 75);
			this.label3.Name = "label3";
			this.label3.Text = "Power On";
			// 
			// cboPowerOn
			// 
			this.cboPowerOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPowerOn.Items.AddRange(new object[] {
			"Preset",
			"Last"});
			this.cboPowerOn.Location = new System.Drawing.Point(110, 72);
			this.cboPowerOn.Name = "cboPowerOn";
			this.cboPowerOn.Size = new System.Drawing.Size(110, 21);
			this.cboPowerOn.TabIndex = 2;
			this.cboPowerOn.SelectedIndexChanged += new System.EventHandler(this.cboPowerOn_SelectedIndexChanged);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(152, 108);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 26);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// HY_SYS
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(232, 146);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.cboBeeper);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboTimeBase);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cboPowerOn);
			this.Controls.Add(this.label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "HY_SYS";
			this.ShowInTaskbar = false;
			this.Text = "System";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboBeeper;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboTimeBase;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboPowerOn;
		private System.Windows.Forms.Button btnClose;
	}
}
