namespace VelsaRio.HY.HY_CAT
{
	partial class HY_CAT_DTF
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
			this.distToFault1 = new VelsaRio.DistToFault();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// distToFault1
			// 
			this.distToFault1.Location = new System.Drawing.Point(0, 0);
			this.distToFault1.Name = "distToFault1";
			this.distToFault1.Size = new System.Drawing.Size(330, 281);
			this.distToFault1.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(243, 284);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 26);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// HY_CAT_DTF
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 320);
			this.Controls.Add(this.distToFault1);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HY_CAT_DTF";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Distance to Fault";
			this.ResumeLayout(false);
		}

		#endregion

		private VelsaRio.DistToFault distToFault1;
		private System.Windows.Forms.Button btnClose;
	}
}
