namespace VelsaRio
{
	partial class SaLimitsPanel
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
			this.lblLower = new System.Windows.Forms.Label();
			this.lblUpper = new System.Windows.Forms.Label();
			this.chkMarker1 = new System.Windows.Forms.CheckBox();
			this.txtLowerMarker1 = new System.Windows.Forms.TextBox();
			this.txtUpperMarker1 = new System.Windows.Forms.TextBox();
			this.cboFreqUnit = new System.Windows.Forms.ComboBox();
			this.chkMarker2 = new System.Windows.Forms.CheckBox();
			this.txtLowerMarker2 = new System.Windows.Forms.TextBox();
			this.txtUpperMarker2 = new System.Windows.Forms.TextBox();
			this.cboAmpUnit = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblLower
			// 
			this.lblLower.Location = new System.Drawing.Point(160, 0);
			this.lblLower.Name = "lblLower";
			this.lblLower.Size = new System.Drawing.Size(80, 15);
			this.lblLower.TabIndex = 0;
			this.lblLower.Text = "Lower";
			// 
			// lblUpper
			// 
			this.lblUpper.Location = new System.Drawing.Point(245, 0);
			this.lblUpper.Name = "lblUpper";
			this.lblUpper.Size = new System.Drawing.Size(80, 15);
			this.lblUpper.TabIndex = 1;
			this.lblUpper.Text = "Upper";
			// 
			// chkMarker1
			// 
			this.chkMarker1.Location = new System.Drawing.Point(3, 20);
			this.chkMarker1.Name = "chkMarker1";
			this.chkMarker1.Size = new System.Drawing.Size(155, 20);
			this.chkMarker1.TabIndex = 2;
			this.chkMarker1.Text = "Marker 1 frequency";
			// 
			// txtLowerMarker1
			// 
			this.txtLowerMarker1.Location = new System.Drawing.Point(160, 18);
			this.txtLowerMarker1.Name = "txtLowerMarker1";
			this.txtLowerMarker1.Size = new System.Drawing.Size(80, 20);
			this.txtLowerMarker1.TabIndex = 3;
			// 
			// txtUpperMarker1
			// 
			this.txtUpperMarker1.Location = new System.Drawing.Point(245, 18);
			this.txtUpperMarker1.Name = "txtUpperMarker1";
			this.txtUpperMarker1.Size = new System.Drawing.Size(80, 20);
			this.txtUpperMarker1.TabIndex = 4;
			// 
			// cboFreqUnit
			// 
			this.cboFreqUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFreqUnit.Items.AddRange(new object[] {"GHz", "MHz", "kHz", "Hz"});
			this.cboFreqUnit.Location = new System.Drawing.Point(330, 18);
			this.cboFreqUnit.Name = "cboFreqUnit";
			this.cboFreqUnit.Size = new System.Drawing.Size(65, 21);
			this.cboFreqUnit.TabIndex = 5;
			// 
			// chkMarker2
			// 
			this.chkMarker2.Location = new System.Drawing.Point(3, 47);
			this.chkMarker2.Name = "chkMarker2";
			this.chkMarker2.Size = new System.Drawing.Size(155, 20);
			this.chkMarker2.TabIndex = 6;
			this.chkMarker2.Text = "Marker 2 amplitude";
			// 
			// txtLowerMarker2
			// 
			this.txtLowerMarker2.Location = new System.Drawing.Point(160, 45);
			this.txtLowerMarker2.Name = "txtLowerMarker2";
			this.txtLowerMarker2.Size = new System.Drawing.Size(80, 20);
			this.txtLowerMarker2.TabIndex = 7;
			// 
			// txtUpperMarker2
			// 
			this.txtUpperMarker2.Location = new System.Drawing.Point(245, 45);
			this.txtUpperMarker2.Name = "txtUpperMarker2";
			this.txtUpperMarker2.Size = new System.Drawing.Size(80, 20);
			this.txtUpperMarker2.TabIndex = 8;
			// 
			// cboAmpUnit
			// 
			this.cboAmpUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAmpUnit.Items.AddRange(new object[] {"dBm", "dBmV", "dBuV", "dBuA", "W", "V", "A"});
			this.cboAmpUnit.Location = new System.Drawing.Point(330, 45);
			this.cboAmpUnit.Name = "cboAmpUnit";
			this.cboAmpUnit.Size = new System.Drawing.Size(65, 21);
			this.cboAmpUnit.TabIndex = 9;
			// 
			// SaLimitsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Size = new System.Drawing.Size(400, 72);
			this.Controls.Add(this.lblLower);
			this.Controls.Add(this.lblUpper);
			this.Controls.Add(this.chkMarker1);
			this.Controls.Add(this.txtLowerMarker1);
			this.Controls.Add(this.txtUpperMarker1);
			this.Controls.Add(this.cboFreqUnit);
			this.Controls.Add(this.chkMarker2);
			this.Controls.Add(this.txtLowerMarker2);
			this.Controls.Add(this.txtUpperMarker2);
			this.Controls.Add(this.cboAmpUnit);
			this.Name = "SaLimitsPanel";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblLower;
		private System.Windows.Forms.Label lblUpper;
		private System.Windows.Forms.CheckBox chkMarker1;
		private System.Windows.Forms.TextBox txtLowerMarker1;
		private System.Windows.Forms.TextBox txtUpperMarker1;
		private System.Windows.Forms.ComboBox cboFreqUnit;
		private System.Windows.Forms.CheckBox chkMarker2;
		private System.Windows.Forms.TextBox txtLowerMarker2;
		private System.Windows.Forms.TextBox txtUpperMarker2;
		private System.Windows.Forms.ComboBox cboAmpUnit;
	}
}
