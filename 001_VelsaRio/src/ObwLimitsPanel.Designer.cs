namespace VelsaRio
{
	partial class ObwLimitsPanel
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
			this.chkObw = new System.Windows.Forms.CheckBox();
			this.txtLowerObw = new System.Windows.Forms.TextBox();
			this.txtUpperObw = new System.Windows.Forms.TextBox();
			this.cboOUnit = new System.Windows.Forms.ComboBox();
			this.chkCentroid = new System.Windows.Forms.CheckBox();
			this.txtLowerCentroid = new System.Windows.Forms.TextBox();
			this.txtUpperCentroid = new System.Windows.Forms.TextBox();
			this.cboCUnit = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// chkObw
			// 
			this.chkObw.Location = new System.Drawing.Point(3, 74);
			this.chkObw.Name = "chkObw";
			this.chkObw.Size = new System.Drawing.Size(155, 20);
			this.chkObw.TabIndex = 0;
			this.chkObw.Text = "Occupied bandwidth";
			// 
			// txtLowerObw
			// 
			this.txtLowerObw.Location = new System.Drawing.Point(160, 72);
			this.txtLowerObw.Name = "txtLowerObw";
			this.txtLowerObw.Size = new System.Drawing.Size(80, 20);
			this.txtLowerObw.TabIndex = 1;
			// 
			// txtUpperObw
			// 
			this.txtUpperObw.Location = new System.Drawing.Point(245, 72);
			this.txtUpperObw.Name = "txtUpperObw";
			this.txtUpperObw.Size = new System.Drawing.Size(80, 20);
			this.txtUpperObw.TabIndex = 2;
			// 
			// cboOUnit
			// 
			this.cboOUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboOUnit.Items.AddRange(new object[] {"GHz", "MHz", "kHz", "Hz"});
			this.cboOUnit.Location = new System.Drawing.Point(330, 72);
			this.cboOUnit.Name = "cboOUnit";
			this.cboOUnit.Size = new System.Drawing.Size(65, 21);
			this.cboOUnit.TabIndex = 3;
			// 
			// chkCentroid
			// 
			this.chkCentroid.Location = new System.Drawing.Point(3, 101);
			this.chkCentroid.Name = "chkCentroid";
			this.chkCentroid.Size = new System.Drawing.Size(155, 20);
			this.chkCentroid.TabIndex = 4;
			this.chkCentroid.Text = "Centroid";
			// 
			// txtLowerCentroid
			// 
			this.txtLowerCentroid.Location = new System.Drawing.Point(160, 99);
			this.txtLowerCentroid.Name = "txtLowerCentroid";
			this.txtLowerCentroid.Size = new System.Drawing.Size(80, 20);
			this.txtLowerCentroid.TabIndex = 5;
			// 
			// txtUpperCentroid
			// 
			this.txtUpperCentroid.Location = new System.Drawing.Point(245, 99);
			this.txtUpperCentroid.Name = "txtUpperCentroid";
			this.txtUpperCentroid.Size = new System.Drawing.Size(80, 20);
			this.txtUpperCentroid.TabIndex = 6;
			// 
			// cboCUnit
			// 
			this.cboCUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCUnit.Items.AddRange(new object[] {"GHz", "MHz", "kHz", "Hz"});
			this.cboCUnit.Location = new System.Drawing.Point(330, 99);
			this.cboCUnit.Name = "cboCUnit";
			this.cboCUnit.Size = new System.Drawing.Size(65, 21);
			this.cboCUnit.TabIndex = 7;
			// 
			// ObwLimitsPanel
			// 
			this.Size = new System.Drawing.Size(400, 126);
			this.Controls.Add(this.chkObw);
			this.Controls.Add(this.txtLowerObw);
			this.Controls.Add(this.txtUpperObw);
			this.Controls.Add(this.cboOUnit);
			this.Controls.Add(this.chkCentroid);
			this.Controls.Add(this.txtLowerCentroid);
			this.Controls.Add(this.txtUpperCentroid);
			this.Controls.Add(this.cboCUnit);
			this.Name = "ObwLimitsPanel";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.CheckBox chkObw;
		private System.Windows.Forms.TextBox txtLowerObw;
		private System.Windows.Forms.TextBox txtUpperObw;
		private System.Windows.Forms.ComboBox cboOUnit;
		private System.Windows.Forms.CheckBox chkCentroid;
		private System.Windows.Forms.TextBox txtLowerCentroid;
		private System.Windows.Forms.TextBox txtUpperCentroid;
		private System.Windows.Forms.ComboBox cboCUnit;
	}
}
