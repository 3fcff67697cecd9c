namespace VelsaRio
{
	partial class StdEditor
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
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.lblChannel = new System.Windows.Forms.Label();
			this.txtChannel = new System.Windows.Forms.TextBox();
			this.lblFreq = new System.Windows.Forms.Label();
			this.txtFreq = new System.Windows.Forms.TextBox();
			this.lblBw = new System.Windows.Forms.Label();
			this.txtBw = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSaveAs = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader4});
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(12, 12);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(330, 220);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Channel";
			this.columnHeader1.Width = 55;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Center (Hz)";
			this.columnHeader2.Width = 100;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Bandwidth (Hz)";
			this.columnHeader3.Width = 80;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Name";
			this.columnHeader4.Width = 90;
			// 
			// lblChannel
			// 
			this.lblChannel.Location = new System.Drawing.Point(354, 15);
			this.lblChannel.Name = "lblChannel";
			this.lblChannel.Size = new System.Drawing.Size(80, 18);
			this.lblChannel.TabIndex = 1;
			this.lblChannel.Text = "Channel";
			// 
			// txtChannel
			// 
			this.txtChannel.Location = new System.Drawing.Point(440, 12);
			this.txtChannel.Name = "txtChannel";
			this.txtChannel.Size = new System.Drawing.Size(110, 20);
			this.txtChannel.TabIndex = 2;
			this.txtChannel.Text = "1";
			// 
			// lblFreq
			// 
			this.lblFreq.Location = new System.Drawing.Point(354, 41);
			this.lblFreq.Name = "lblFreq";
			this.lblFreq.Size = new System.Drawing.Size(80, 18);
			this.lblFreq.TabIndex = 3;
			this.lblFreq.Text = "Center";
			// 
			// txtFreq
			// 
			this.txtFreq.Location = new System.Drawing.Point(440, 38);
			this.txtFreq.Name = "txtFreq";
			this.txtFreq.Size = new System.Drawing.Size(110, 20);
			this.txtFreq.TabIndex = 4;
			this.txtFreq.Text = "0";
			// 
			// lblBw
			// 
			this.lblBw.Location = new System.Drawing.Point(354, 67);
			this.lblBw.Name = "lblBw";
			this.lblBw.Size = new System.Drawing.Size(80, 18);
			this.lblBw.TabIndex = 5;
			this.lblBw.Text = "Bandwidth";
			// 
			// txtBw
			// 
			this.txtBw.Location = new System.Drawing.Point(440, 64);
			this.txtBw.Name = "txtBw";
			this.txtBw.Size = new System.Drawing.Size(110, 20);
			this.txtBw.TabIndex = 6;
			this.txtBw.Text = "0";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(354, 93);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 18);
			this.lblName.TabIndex = 7;
			this.lblName.Text = "Name";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(440, 90);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(110, 20);
			this.txtName.TabIndex = 8;
			this.txtName.Text = "";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(354, 118);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(95, 26);
			this.btnAdd.TabIndex = 9;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(455, 118);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(95, 26);
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(354, 206);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(95, 26);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Location = new System.Drawing.Point(455, 206);
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Size = new System.Drawing.Size(95, 26);
			this.btnSaveAs.TabIndex = 12;
			this.btnSaveAs.Text = "Save As";
			this.btnSaveAs.UseVisualStyleBackColor = true;
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			// 
			// StdEditor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 244);
			this.Controls.Add(this.btnSaveAs);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtBw);
			this.Controls.Add(this.lblBw);
			this.Controls.Add(this.txtFreq);
			this.Controls.Add(this.lblFreq);
			this.Controls.Add(this.txtChannel);
			this.Controls.Add(this.lblChannel);
			this.Controls.Add(this.listView1);
			this.Name = "StdEditor";
			this.Text = "Standard Channel";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label lblChannel;
		private System.Windows.Forms.TextBox txtChannel;
		private System.Windows.Forms.Label lblFreq;
		private System.Windows.Forms.TextBox txtFreq;
		private System.Windows.Forms.Label lblBw;
		private System.Windows.Forms.TextBox txtBw;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnSaveAs;
	}
}
