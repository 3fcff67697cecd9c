namespace Handheld_Software_Tools
{
    partial class pfrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblPlots = new System.Windows.Forms.Label();
            this.clbPlots = new System.Windows.Forms.CheckedListBox();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.rbMode1 = new System.Windows.Forms.RadioButton();
            this.rbMode2 = new System.Windows.Forms.RadioButton();
            this.rbMode3 = new System.Windows.Forms.RadioButton();
            this.rbMode4 = new System.Windows.Forms.RadioButton();
            this.rbMode5 = new System.Windows.Forms.RadioButton();
            this.rbMode6 = new System.Windows.Forms.RadioButton();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.chkHeader = new System.Windows.Forms.CheckBox();
            this.chkLogo = new System.Windows.Forms.CheckBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.grpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPlots
            // 
            this.lblPlots.AutoSize = true;
            this.lblPlots.Location = new System.Drawing.Point(12, 9);
            this.lblPlots.Name = "lblPlots";
            this.lblPlots.Size = new System.Drawing.Size(35, 12);
            this.lblPlots.TabIndex = 0;
            this.lblPlots.Text = "Plots:";
            // 
            // clbPlots
            // 
            this.clbPlots.CheckOnClick = true;
            this.clbPlots.Location = new System.Drawing.Point(12, 27);
            this.clbPlots.Name = "clbPlots";
            this.clbPlots.Size = new System.Drawing.Size(240, 148);
            this.clbPlots.TabIndex = 1;
            // 
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.rbMode1);
            this.grpLayout.Controls.Add(this.rbMode2);
            this.grpLayout.Controls.Add(this.rbMode3);
            this.grpLayout.Controls.Add(this.rbMode4);
            this.grpLayout.Controls.Add(this.rbMode5);
            this.grpLayout.Controls.Add(this.rbMode6);
            this.grpLayout.Controls.Add(this.nudCount);
            this.grpLayout.Location = new System.Drawing.Point(264, 9);
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.Size = new System.Drawing.Size(200, 190);
            this.grpLayout.TabIndex = 2;
            this.grpLayout.TabStop = false;
            this.grpLayout.Text = "Page layout";
            // 
            // rbMode1
            // 
            this.rbMode1.AutoSize = true;
            this.rbMode1.Checked = true;
            this.rbMode1.Location = new System.Drawing.Point(12, 20);
            this.rbMode1.Name = "rbMode1";
            this.rbMode1.Size = new System.Drawing.Size(150, 16);
            this.rbMode1.TabIndex = 0;
            this.rbMode1.TabStop = true;
            this.rbMode1.Text = "1 plot per page";
            // 
            // rbMode2
            // 
            this.rbMode2.AutoSize = true;
            this.rbMode2.Location = new System.Drawing.Point(12, 45);
            this.rbMode2.Name = "rbMode2";
            this.rbMode2.Size = new System.Drawing.Size(150, 16);
            this.rbMode2.TabIndex = 1;
            this.rbMode2.Text = "2 plots per page";
            // 
            // rbMode3
            // 
            this.rbMode3.AutoSize = true;
            this.rbMode3.Location = new System.Drawing.Point(12, 70);
            this.rbMode3.Name = "rbMode3";
            this.rbMode3.Size = new System.Drawing.Size(150, 16);
            this.rbMode3.TabIndex = 2;
            this.rbMode3.Text = "3 plots per page";
            // 
            // rbMode4
            // 
            this.rbMode4.AutoSize = true;
            this.rbMode4.Location = new System.Drawing.Point(12, 95);
            this.rbMode4.Name = "rbMode4";
            this.rbMode4.Size = new System.Drawing.Size(150, 16);
            this.rbMode4.TabIndex = 3;
            this.rbMode4.Text = "4 plots per page";
            // 
            // rbMode5
            // 
            this.rbMode5.AutoSize = true;
            this.rbMode5.Location = new System.Drawing.Point(12, 120);
            this.rbMode5.Name = "rbMode5";
            this.rbMode5.Size = new System.Drawing.Size(150, 16);
            this.rbMode5.TabIndex = 4;
            this.rbMode5.Text = "4 plots per page, 2 x 2";
            // 
            // rbMode6
            // 
            this.rbMode6.AutoSize = true;
            this.rbMode6.Location = new System.Drawing.Point(12, 145);
            this.rbMode6.Name = "rbMode6";
            this.rbMode6.Size = new System.Drawing.Size(110, 16);
            this.rbMode6.TabIndex = 5;
            this.rbMode6.Text = "Plots per page:";
            // 
            // nudCount
            // 
            this.nudCount.Location = new System.Drawing.Point(130, 143);
            this.nudCount.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.nudCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(50, 21);
            this.nudCount.TabIndex = 6;
            this.nudCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkHeader
            // 
            this.chkHeader.AutoSize = true;
            this.chkHeader.Checked = true;
            this.chkHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHeader.Location = new System.Drawing.Point(12, 183);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new System.Drawing.Size(90, 16);
            this.chkHeader.TabIndex = 3;
            this.chkHeader.Text = "Print header";
            // 
            // chkLogo
            // 
            this.chkLogo.AutoSize = true;
            this.chkLogo.Checked = true;
            this.chkLogo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLogo.Location = new System.Drawing.Point(130, 183);
            this.chkLogo.Name = "chkLogo";
            this.chkLogo.Size = new System.Drawing.Size(80, 16);
            this.chkLogo.TabIndex = 4;
            this.chkLogo.Text = "Print logo";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(227, 212);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(308, 212);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(389, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(600, 700);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // pfrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(476, 247);
            this.Controls.Add(this.lblPlots);
            this.Controls.Add(this.clbPlots);
            this.Controls.Add(this.grpLayout);
            this.Controls.Add(this.chkHeader);
            this.Controls.Add(this.chkLogo);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "pfrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print";
            this.Load += new System.EventHandler(this.pfrm_Load);
            this.grpLayout.ResumeLayout(false);
            this.grpLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPlots;
        private System.Windows.Forms.CheckedListBox clbPlots;
        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.RadioButton rbMode1;
        private System.Windows.Forms.RadioButton rbMode2;
        private System.Windows.Forms.RadioButton rbMode3;
        private System.Windows.Forms.RadioButton rbMode4;
        private System.Windows.Forms.RadioButton rbMode5;
        private System.Windows.Forms.RadioButton rbMode6;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.CheckBox chkHeader;
        private System.Windows.Forms.CheckBox chkLogo;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCancel;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    }
}
