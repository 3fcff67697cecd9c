namespace VelsaRio
{
	partial class Markerto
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Markerto));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnMkrToRefLvl = new System.Windows.Forms.Button();
			this.btnMkrToStop = new System.Windows.Forms.Button();
			this.btnMkrToStart = new System.Windows.Forms.Button();
			this.btnMKrToCFStep = new System.Windows.Forms.Button();
			this.btnMkrToCF = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSize = true;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(158, 155);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.AutoSize = true;
			this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.Location = new System.Drawing.Point(12, 155);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnMkrToRefLvl
			// 
			this.btnMkrToRefLvl.AutoSize = true;
			this.btnMkrToRefLvl.Location = new System.Drawing.Point(20, 100);
			this.btnMkrToRefLvl.Name = "btnMkrToRefLvl";
			this.btnMkrToRefLvl.Size = new System.Drawing.Size(88, 25);
			this.btnMkrToRefLvl.TabIndex = 4;
			this.btnMkrToRefLvl.Text = "Mkr->Ref Lvl";
			this.btnMkrToRefLvl.UseVisualStyleBackColor = true;
			this.btnMkrToRefLvl.Click += new System.EventHandler(this.btnMkrToRefLvl_Click_1);
			// 
			// btnMkrToStop
			// 
			this.btnMkrToStop.AutoSize = true;
			this.btnMkrToStop.Location = new System.Drawing.Point(114, 59);
			this.btnMkrToStop.Name = "btnMkrToStop";
			this.btnMkrToStop.Size = new System.Drawing.Size(88, 25);
			this.btnMkrToStop.TabIndex = 3;
			this.btnMkrToStop.Text = "Mkr->Stop";
			this.btnMkrToStop.UseVisualStyleBackColor = true;
			this.btnMkrToStop.Click += new System.EventHandler(this.btnMkrToStop_Click_1);
			// 
			// btnMkrToStart
			// 
			this.btnMkrToStart.AutoSize = true;
			this.btnMkrToStart.Location = new System.Drawing.Point(20, 59);
			this.btnMkrToStart.Name = "btnMkrToStart";
			this.btnMkrToStart.Size = new System.Drawing.Size(88, 25);
			this.btnMkrToStart.TabIndex = 2;
			this.btnMkrToStart.Text = "Mkr->Start";
			this.btnMkrToStart.UseVisualStyleBackColor = true;
			this.btnMkrToStart.Click += new System.EventHandler(this.btnMkrToStart_Click_1);
			// 
			// btnMKrToCFStep
			// 
			this.btnMKrToCFStep.AutoSize = true;
			this.btnMKrToCFStep.Location = new System.Drawing.Point(114, 19);
			this.btnMKrToCFStep.Name = "btnMKrToCFStep";
			this.btnMKrToCFStep.Size = new System.Drawing.Size(91, 25);
			this.btnMKrToCFStep.TabIndex = 1;
			this.btnMKrToCFStep.Text = "Mkr->CF Step";
			this.btnMKrToCFStep.UseVisualStyleBackColor = true;
			this.btnMKrToCFStep.Click += new System.EventHandler(this.btnMKrToCFStep_Click_1);
			// 
			// btnMkrToCF
			// 
			this.btnMkrToCF.AutoSize = true;
			this.btnMkrToCF.Location = new System.Drawing.Point(20, 19);
			this.btnMkrToCF.Name = "btnMkrToCF";
			this.btnMkrToCF.Size = new System.Drawing.Size(88, 25);
			this.btnMkrToCF.TabIndex = 0;
			this.btnMkrToCF.Text = "Mkr->CF";
			this.btnMkrToCF.UseVisualStyleBackColor = true;
			this.btnMkrToCF.Click += new System.EventHandler(this.btnMkrToCF_Click_1);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnMkrToCF);
			this.groupBox1.Controls.Add(this.btnMKrToCFStep);
			this.groupBox1.Controls.Add(this.btnMkrToStart);
			this.groupBox1.Controls.Add(this.btnMkrToRefLvl);
			this.groupBox1.Controls.Add(this.btnMkrToStop);
			this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(221, 134);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Marker->";
			// 
			// Markerto
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(249, 192);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Markerto";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Marker->";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnMkrToRefLvl;
		private System.Windows.Forms.Button btnMkrToStop;
		private System.Windows.Forms.Button btnMkrToStart;
		private System.Windows.Forms.Button btnMKrToCFStep;
		private System.Windows.Forms.Button btnMkrToCF;
		private System.Windows.Forms.GroupBox groupBox1;
	}
}
