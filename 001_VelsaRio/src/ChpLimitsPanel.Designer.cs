namespace VelsaRio
{
	partial class ChpLimitsPanel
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
			this.chkPower = new System.Windows.Forms.CheckBox();
			this.txtLowerPower = new System.Windows.Forms.TextBox();
			this.txtUpperPower = new System.Windows.Forms.TextBox();
			this.lblPower = new System.Windows.Forms.Label();
			this.chkDensity = new System.Windows.Forms.CheckBox();
			this.txtLowerDensity = new System.Windows.Forms.TextBox();
			this.txtUpperDensity = new System.Windows.Forms.TextBox();
			this.lblDensity = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// chkPower
			// 
			this.chkPower.Location = new System.Drawing.Point(3, 74);
			this.chkPower.Name = "chkPower";
			this.chkPower.Size = new System.Drawing.Size(155, 20);
			this.chkPower.TabIndex = 0;
			this.chkPower.Text = "Channel power";
			// 
			// txtLowerPower
			// 
			this.txtLowerPower.Location = new System.Drawing.Point(160, 72);
			this.txtLowerPower.Name = "txtLowerPower";
			this.txtLowerPower.Size = new System.Drawing.Size(80, 20);
			this.txtLowerPower.TabIndex = 1;
			// 
			// txtUpperPower
			// 
			this.txtUpperPower.Location = new System.Drawing.Point(245, 72);
			this.txtUpperPower.Name = "txtUpperPower";
			this.txtUpperPower.Size = new System.Drawing.Size(80, 20);
			this.txtUpperPower.TabIndex = 2;
			// 
			// lblPower
			// 
			this.lblPower.Location = new System.Drawing.Point(330, 75);
			this.lblPower.Name = "lblPower";
			this.lblPower.Size = new System.Drawing.Size(65, 15);
			this.lblPower.TabIndex = 3;
			this.lblPower.Text = "dBm";
			// 
			// chkDensity
			// 
			this.chkDensity.Location = new System.Drawing.Point(3, 101);
			this.chkDensity.Name = "chkDensity";
			this.chkDensity.Size = new System.Drawing.Size(155, 20);
			this.chkDensity.TabIndex = 4;
			this.chkDensity.Text = "Power density";
			// 
			// txtLowerDensity
			// 
			this.txtLowerDensity.Location = new System.Drawing.Point(160, 99);
			this.txtLowerDensity.Name = "txtLowerDensity";
			this.txtLowerDensity.Size = new System.Drawing.Size(80, 20);
			this.txtLowerDensity.TabIndex = 5;
			// 
			// txtUpperDensity
			// 
			this.txtUpperDensity.Location = new System.Drawing.Point(245, 99);
			this.txtUpperDensity.Name = "txtUpperDensity";
			this.txtUpperDensity.Size = new System.Drawing.Size(80, 20);
			this.txtUpperDensity.TabIndex = 6;
			// 
			// lblDensity
			// 
			this.lblDensity.Location = new System.Drawing.Point(330, 102);
			this.lblDensity.Name = "lblDensity";
			this.lblDensity.Size = new System.Drawing.Size(65, 15);
			this.lblDensity.TabIndex = 7;
			this.lblDensity.Text = "dBm/Hz";
			// 
			// ChpLimitsPanel
			// 
			this.Size = new System.Drawing.Size(400, 126);
			this.Controls.Add(this.chkPower);
			this.Controls.Add(this.txtLowerPower);
			this.Controls.Add(this.txtUpperPower);
			this.Controls.Add(this.lblPower);
			this.Controls.Add(this.chkDensity);
			this.Controls.Add(this.txtLowerDensity);
			this.Controls.Add(this.txtUpperDensity);
			this.Controls.Add(this.lblDensity);
			this.Name = "ChpLimitsPanel";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.CheckBox chkPower;
		private System.Windows.Forms.TextBox txtLowerPower;
		private System.Windows.Forms.TextBox txtUpperPower;
		private System.Windows.Forms.Label lblPower;
		private System.Windows.Forms.CheckBox chkDensity;
		private System.Windows.Forms.TextBox txtLowerDensity;
		private System.Windows.Forms.TextBox txtUpperDensity;
		private System.Windows.Forms.Label lblDensity;
	}
}
