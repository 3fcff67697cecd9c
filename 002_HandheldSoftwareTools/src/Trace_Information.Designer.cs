namespace Handheld_Software_Tools
{
    partial class Trace_Information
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
            this.lvTraces = new System.Windows.Forms.ListView();
            this.colTrace = new System.Windows.Forms.ColumnHeader();
            this.colFile = new System.Windows.Forms.ColumnHeader();
            this.colMode = new System.Windows.Forms.ColumnHeader();
            this.colStart = new System.Windows.Forms.ColumnHeader();
            this.colStop = new System.Windows.Forms.ColumnHeader();
            this.colPoints = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvTraces
            // 
            this.lvTraces.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTrace,
            this.colFile,
            this.colMode,
            this.colStart,
            this.colStop,
            this.colPoints,
            this.colDate});
            this.lvTraces.FullRowSelect = true;
            this.lvTraces.Location = new System.Drawing.Point(12, 12);
            this.lvTraces.Name = "lvTraces";
            this.lvTraces.Size = new System.Drawing.Size(600, 120);
            this.lvTraces.TabIndex = 0;
            this.lvTraces.UseCompatibleStateImageBehavior = false;
            this.lvTraces.View = System.Windows.Forms.View.Details;
            // 
            // colTrace
            // 
            this.colTrace.Text = "Trace";
            this.colTrace.Width = 45;
            // 
            // colFile
            // 
            this.colFile.Text = "File";
            this.colFile.Width = 110;
            // 
            // colMode
            // 
            this.colMode.Text = "Mode";
            this.colMode.Width = 130;
            // 
            // colStart
            // 
            this.colStart.Text = "Start";
            this.colStart.Width = 80;
            // 
            // colStop
            // 
            this.colStop.Text = "Stop";
            this.colStop.Width = 80;
            // 
            // colPoints
            // 
            this.colPoints.Text = "Points";
            this.colPoints.Width = 50;
            // 
            // colDate
            // 
            this.colDate.Text = "Date/Time";
            this.colDate.Width = 100;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(537, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Trace_Information
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 175);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvTraces);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Trace_Information";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trace Information";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvTraces;
        private System.Windows.Forms.ColumnHeader colTrace;
        private System.Windows.Forms.ColumnHeader colFile;
        private System.Windows.Forms.ColumnHeader colMode;
        private System.Windows.Forms.ColumnHeader colStart;
        private System.Windows.Forms.ColumnHeader colStop;
        private System.Windows.Forms.ColumnHeader colPoints;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.Button btnOK;
    }
}
