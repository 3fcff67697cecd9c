namespace VelsaRio
{
	partial class FileOperation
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
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.btnUp = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.comboBox5 = new System.Windows.Forms.ComboBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.lblSpace = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnCopyToPC = new System.Windows.Forms.Button();
			this.btnCopyToInstrument = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lvName = new System.Windows.Forms.ColumnHeader();
			this.lvType = new System.Windows.Forms.ColumnHeader();
			this.lvSize = new System.Windows.Forms.ColumnHeader();
			this.lvModified = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Location";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(80, 12);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(120, 21);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(210, 11);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(50, 23);
			this.btnUp.TabIndex = 2;
			this.btnUp.Text = "Up";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(270, 12);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(338, 20);
			this.textBox2.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Name = "label2";
			this.label2.TabIndex = 4;
			this.label2.Text = "Type";
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Location = new System.Drawing.Point(80, 42);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(120, 21);
			this.comboBox2.TabIndex = 5;
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(210, 45);
			this.label3.Name = "label3";
			this.label3.TabIndex = 6;
			this.label3.Text = "Sort by";
			// 
			// comboBox3
			// 
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.Location = new System.Drawing.Point(270, 42);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(100, 21);
			this.comboBox3.TabIndex = 7;
			this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
			// 
			// comboBox5
			// 
			this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox5.Location = new System.Drawing.Point(380, 42);
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.Size = new System.Drawing.Size(100, 21);
			this.comboBox5.TabIndex = 8;
			this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.lvName,
			this.lvType,
			this.lvSize,
			this.lvModified});
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(12, 72);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(596, 260);
			this.listView1.TabIndex = 9;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.btnOpen_Click);
			// 
			// lvName
			// 
			this.lvName.Text = "Name";
			this.lvName.Width = 220;
			// 
			// lvType
			// 
			this.lvType.Text = "Type";
			this.lvType.Width = 100;
			// 
			// lvSize
			// 
			this.lvSize.Text = "Size";
			this.lvSize.Width = 100;
			// 
			// lvModified
			// 
			this.lvModified.Text = "Modified";
			this.lvModified.Width = 150;
			// 
			// lblSpace
			// 
			this.lblSpace.AutoSize = true;
			this.lblSpace.Location = new System.Drawing.Point(12, 342);
			this.lblSpace.Name = "lblSpace";
			this.lblSpace.TabIndex = 10;
			this.lblSpace.Text = "Free Space:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 370);
			this.label4.Name = "label4";
			this.label4.TabIndex = 11;
			this.label4.Text = "PC folder";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(80, 367);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(438, 20);
			this.textBox1.TabIndex = 12;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(528, 366);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(80, 23);
			this.btnBrowse.TabIndex = 13;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(12, 402);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(90, 26);
			this.btnOpen.TabIndex = 14;
			this.btnOpen.Text = "Open";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnCopyToPC
			// 
			this.btnCopyToPC.Location = new System.Drawing.Point(110, 402);
			this.btnCopyToPC.Name = "btnCopyToPC";
			this.btnCopyToPC.Size = new System.Drawing.Size(110, 26);
			this.btnCopyToPC.TabIndex = 15;
			this.btnCopyToPC.Text = "Copy to PC";
			this.btnCopyToPC.UseVisualStyleBackColor = true;
			this.btnCopyToPC.Click += new System.EventHandler(this.btnCopyToPC_Click);
			// 
			// btnCopyToInstrument
			// 
			this.btnCopyToInstrument.Location = new System.Drawing.Point(228, 402);
			this.btnCopyToInstrument.Name = "btnCopyToInstrument";
			this.btnCopyToInstrument.Size = new System.Drawing.Size(130, 26);
			this.btnCopyToInstrument.TabIndex = 16;
			this.btnCopyToInstrument.Text = "Copy to instrument";
			this.btnCopyToInstrument.UseVisualStyleBackColor = true;
			this.btnCopyToInstrument.Click += new System.EventHandler(this.btnCopyToInstrument_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(366, 402);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(90, 26);
			this.btnDelete.TabIndex = 17;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(528, 402);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 26);
			this.btnClose.TabIndex = 18;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// FileOperation
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(620, 440);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnCopyToInstrument);
			this.Controls.Add(this.btnCopyToPC);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblSpace);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.comboBox5);
			this.Controls.Add(this.comboBox3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileOperation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data transfer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.ColumnHeader lvName;
		private System.Windows.Forms.ColumnHeader lvType;
		private System.Windows.Forms.ColumnHeader lvSize;
		private System.Windows.Forms.ColumnHeader lvModified;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label lblSpace;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnCopyToPC;
		private System.Windows.Forms.Button btnCopyToInstrument;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
	}
}
