namespace VelsaRio
{
	partial class MaskEditor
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
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.lblFreq = new System.Windows.Forms.Label();
			this.txtFreq = new System.Windows.Forms.TextBox();
			this.lblAmp = new System.Windows.Forms.Label();
			this.txtAmp = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.lblType = new System.Windows.Forms.Label();
			this.cboType = new System.Windows.Forms.ComboBox();
			this.chkMargin = new System.Windows.Forms.CheckBox();
			this.txtMargin = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSaveAs = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2});
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(12, 12);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(260, 220);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Frequency (Hz)";
			this.columnHeader1.Width = 130;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Amplitude (dBm)";
			this.columnHeader2.Width = 110;
			// 
			// lblFreq
			// 
			this.lblFreq.Location = new System.Drawing.Point(284, 15);
			this.lblFreq.Name = "lblFreq";
			this.lblFreq.Size = new System.Drawing.Size(80, 18);
			this.lblFreq.TabIndex = 1;
			this.lblFreq.Text = "Frequency";
			// 
			// txtFreq
			// 
			this.txtFreq.Location = new System.Drawing.Point(370, 12);
			this.txtFreq.Name = "txtFreq";
			this.txtFreq.Size = new System.Drawing.Size(110, 20);
			this.txtFreq.TabIndex = 2;
			this.txtFreq.Text = "0";
			// 
			// lblAmp
			// 
			this.lblAmp.Location = new System.Drawing.Point(284, 41);
			this.lblAmp.Name = "lblAmp";
			this.lblAmp.Size = new System.Drawing.Size(80, 18);
			this.lblAmp.TabIndex = 3;
			this.lblAmp.Text = "Amplitude";
			// 
			// txtAmp
			// 
			this.txtAmp.Location = new System.Drawing.Point(370, 38);
			this.txtAmp.Name = "txtAmp";
			this.txtAmp.Size = new System.Drawing.Size(110, 20);
			this.txtAmp.TabIndex = 4;
			this.txtAmp.Text = "0";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(284, 66);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(95, 26);
			this.btnAdd.TabIndex = 5;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(385, 66);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(95, 26);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(284, 107);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(80, 18);
			this.lblType.TabIndex = 7;
			this.lblType.Text = "Type";
			// 
			// cboType
			// 
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.Items.AddRange(new object[] {
			"Upper",
			"Lower"});
			this.cboType.Location = new System.Drawing.Point(370, 104);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(110, 21);
			this.cboType.TabIndex = 8;
			// 
			// chkMargin
			// 
			this.chkMargin.Location = new System.Drawing.Point(284, 132);
			this.chkMargin.Name = "chkMargin";
			this.chkMargin.Size = new System.Drawing.Size(80, 20);
			this.chkMargin.TabIndex = 9;
			this.chkMargin.Text = "Margin";
			this.chkMargin.UseVisualStyleBackColor = true;
			// 
			// txtMargin
			// 
			this.txtMargin.Location = new System.Drawing.Point(370, 132);
			this.txtMargin.Name = "txtMargin";
			this.txtMargin.Size = new System.Drawing.Size(110, 20);
			this.txtMargin.TabIndex = 10;
			this.txtMargin.Text = "0";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(284, 206);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(95, 26);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Location = new System.Drawing.Point(385, 206);
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Size = new System.Drawing.Size(95, 26);
			this.btnSaveAs.TabIndex = 12;
			this.btnSaveAs.Text = "Save As";
			this.btnSaveAs.UseVisualStyleBackColor = true;
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			// 
			// MaskEditor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 244);
			this.Controls.Add(this.btnSaveAs);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtMargin);
			this.Controls.Add(this.chkMargin);
			this.Controls.Add(this.cboType);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtAmp);
			this.Controls.Add(this.lblAmp);
			this.Controls.Add(this.txtFreq);
			this.Controls.Add(this.lblFreq);
			this.Controls.Add(this.listView1);
			this.Name = "MaskEditor";
			this.Text = "Limit";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label lblFreq;
		private System.Windows.Forms.TextBox txtFreq;
		private System.Windows.Forms.Label lblAmp;
		private System.Windows.Forms.TextBox txtAmp;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Label lblType;
		protected System.Windows.Forms.ComboBox cboType;
		protected System.Windows.Forms.CheckBox chkMargin;
		protected System.Windows.Forms.TextBox txtMargin;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnSaveAs;
	}
}
