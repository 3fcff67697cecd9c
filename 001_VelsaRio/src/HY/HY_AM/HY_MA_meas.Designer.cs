namespace VelsaRio.HY.HY_AM
{
	partial class HY_MA_meas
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
			this.txtCarrier = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboIfbw = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboDetector = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.nudAverage = new VelsaRio.NumericUpDownEx();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Carrier (MHz)";
			// 
			// txtCarrier
			// 
			this.txtCarrier.Location = new System.Drawing.Point(110, 12);
			this.txtCarrier.Name = "txtCarrier";
			this.txtCarrier.Size = new System.Drawing.Size(110, 21);
			this.txtCarrier.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Name = "label2";
			this.label2.Text = "IF BW";
			// 
			// cboIfbw
			// 
			this.cboIfbw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIfbw.Items.AddRange(new object[] {
			"10 kHz",
			"30 kHz",
			"100 kHz",
			"300 kHz"});
			this.cboIfbw.Location = new System.Drawing.Point(110, 42);
			this.cboIfbw.Name = "cboIfbw";
			this.cboIfbw.Size = new System.Drawing.Size(110, 21);
			this.cboIfbw.TabIndex = 1;
			this.cboIfbw.SelectedIndexChanged += new System.EventHandler(this.cboIfbw_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 75);
			this.label3.Name = "label3";
			this.label3.Text = "Detector";
			// 
			// cboDetector
			// 
			this.cboDetector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDetector.Items.AddRange(new object[] {
			"Peak",
			"Sample"});
			this.cboDetector.Location = new System.Drawing.Point(110, 72);
			this.cboDetector.Name = "cboDetector";
			this.cboDetector.Size = new System.Drawing.Size(110, 21);
			this.cboDetector.TabIndex = 2;
			this.cboDetector.SelectedIndexChanged += new System.EventHandler(this.cboDetector_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 105);
			this.label4.Name = "label4";
			this.label4.Text = "Average";
			// 
			// nudAverage
			// 
			this.nudAverage.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nudAverage.Location = new System.Drawing.Point(110, 102);
			this.nudAverage.Name = "nudAverage";
			this.nudAverage.Size = new System.Drawing.Size(110, 21);
			this.nudAverage.TabIndex = 3;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(152, 138);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 26);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(72, 138);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(72, 26);
			this.btnApply.TabIndex = 5;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// HY_MA_meas
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(232, 176);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.txtCarrier);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboIfbw);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cboDetector);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nudAverage);
			this.Controls.Add(this.label4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "HY_MA_meas";
			this.ShowInTaskbar = false;
			this.Text = "Measure";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtCarrier;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboIfbw;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboDetector;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown nudAverage;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
	}
}
