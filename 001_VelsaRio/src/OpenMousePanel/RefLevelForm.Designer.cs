namespace VelsaRio.OpenMousePanel
{
	partial class RefLevelForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RefLevelForm));
			this.label1 = new System.Windows.Forms.Label();
			this.cboRef = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.numudRefLvl = new VelsaRio.NumericUpDownEx();
			this.txtref = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.numudRefLvl)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Ref";
			// 
			// cboRef
			// 
			this.cboRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRef.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboRef.FormattingEnabled = true;
			this.cboRef.Location = new System.Drawing.Point(158, 12);
			this.cboRef.Name = "cboRef";
			this.cboRef.Size = new System.Drawing.Size(62, 23);
			this.cboRef.TabIndex = 1;
			this.cboRef.SelectedIndexChanged += new System.EventHandler(this.cboRef_SelectedIndexChanged);
			this.cboRef.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboRef_KeyPress);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSize = true;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(158, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(56, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.AutoSize = true;
			this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.Location = new System.Drawing.Point(56, 44);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(50, 25);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// numudRefLvl
			// 
			this.numudRefLvl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numudRefLvl.Location = new System.Drawing.Point(45, 13);
			this.numudRefLvl.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
			this.numudRefLvl.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
			this.numudRefLvl.Name = "numudRefLvl";
			this.numudRefLvl.Size = new System.Drawing.Size(96, 21);
			this.numudRefLvl.TabIndex = 0;
			this.numudRefLvl.ThousandsSeparator = true;
			this.numudRefLvl.ValueChanged += new System.EventHandler(this.numudRefLvl_ValueChanged);
			this.numudRefLvl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudRefLvl_KeyPress);
			// 
			// txtref
			// 
			this.txtref.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtref.Location = new System.Drawing.Point(44, 13);
			this.txtref.Name = "txtref";
			this.txtref.Size = new System.Drawing.Size(108, 21);
			this.txtref.TabIndex = 0;
			this.txtref.Text = "0";
			this.txtref.TextChanged += new System.EventHandler(this.txtref_TextChanged);
			this.txtref.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtref_KeyPress);
			// 
			// RefLevelForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(240, 75);
			this.Controls.Add(this.txtref);
			this.Controls.Add(this.numudRefLvl);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cboRef);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RefLevelForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Ref Level";
			((System.ComponentModel.ISupportInitialize)(this.numudRefLvl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboRef;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.NumericUpDown numudRefLvl;
		private System.Windows.Forms.TextBox txtref;
	}
}
