namespace VelsaRio
{
	partial class HyLimitEdit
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
			this.lstPoints = new System.Windows.Forms.ListBox();
			this.lblX = new System.Windows.Forms.Label();
			this.txtX = new System.Windows.Forms.TextBox();
			this.lblY = new System.Windows.Forms.Label();
			this.txtY = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstPoints
			// 
			this.lstPoints.Location = new System.Drawing.Point(8, 8);
			this.lstPoints.Name = "lstPoints";
			this.lstPoints.Size = new System.Drawing.Size(218, 160);
			this.lstPoints.TabIndex = 0;
			// 
			// lblX
			// 
			this.lblX.Location = new System.Drawing.Point(8, 178);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(96, 18);
			this.lblX.Text = "Frequency";
			// 
			// txtX
			// 
			this.txtX.Location = new System.Drawing.Point(108, 176);
			this.txtX.Name = "txtX";
			this.txtX.Size = new System.Drawing.Size(118, 20);
			this.txtX.TabIndex = 1;
			// 
			// lblY
			// 
			this.lblY.Location = new System.Drawing.Point(8, 204);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(96, 18);
			this.lblY.Text = "Amplitude (dBm)";
			// 
			// txtY
			// 
			this.txtY.Location = new System.Drawing.Point(108, 202);
			this.txtY.Name = "txtY";
			this.txtY.Size = new System.Drawing.Size(118, 20);
			this.txtY.TabIndex = 2;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(8, 230);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(105, 26);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(121, 230);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(105, 26);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(8, 264);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(105, 26);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(121, 264);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 26);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// HyLimitEdit
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(234, 298);
			this.Controls.Add(this.lstPoints);
			this.Controls.Add(this.lblX);
			this.Controls.Add(this.txtX);
			this.Controls.Add(this.lblY);
			this.Controls.Add(this.txtY);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HyLimitEdit";
			this.Text = "Limit Edit";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListBox lstPoints;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.TextBox txtX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.TextBox txtY;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
