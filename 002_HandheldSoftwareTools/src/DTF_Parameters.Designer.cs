namespace Handheld_Software_Tools
{
    partial class DTF_Parameters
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
            this.lblCable = new System.Windows.Forms.Label();
            this.cboCable = new System.Windows.Forms.ComboBox();
            this.btnCableList = new System.Windows.Forms.Button();
            this.lblVelocity = new System.Windows.Forms.Label();
            this.txtVelocity = new System.Windows.Forms.TextBox();
            this.lblLoss = new System.Windows.Forms.Label();
            this.txtLoss = new System.Windows.Forms.TextBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.lblStop = new System.Windows.Forms.Label();
            this.txtStop = new System.Windows.Forms.TextBox();
            this.rbMetre = new System.Windows.Forms.RadioButton();
            this.rbFeet = new System.Windows.Forms.RadioButton();
            this.lblWindow = new System.Windows.Forms.Label();
            this.cboWindow = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCable
            // 
            this.lblCable.AutoSize = true;
            this.lblCable.Location = new System.Drawing.Point(12, 15);
            this.lblCable.Name = "lblCable";
            this.lblCable.Size = new System.Drawing.Size(35, 12);
            this.lblCable.TabIndex = 0;
            this.lblCable.Text = "Cable";
            // 
            // cboCable
            // 
            this.cboCable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCable.Location = new System.Drawing.Point(130, 12);
            this.cboCable.Name = "cboCable";
            this.cboCable.Size = new System.Drawing.Size(150, 20);
            this.cboCable.TabIndex = 1;
            this.cboCable.SelectedIndexChanged += new System.EventHandler(this.cboCable_SelectedIndexChanged);
            // 
            // btnCableList
            // 
            this.btnCableList.Location = new System.Drawing.Point(286, 10);
            this.btnCableList.Name = "btnCableList";
            this.btnCableList.Size = new System.Drawing.Size(90, 23);
            this.btnCableList.TabIndex = 2;
            this.btnCableList.Text = "Cable List...";
            this.btnCableList.UseVisualStyleBackColor = true;
            this.btnCableList.Click += new System.EventHandler(this.btnCableList_Click);
            // 
            // lblVelocity
            // 
            this.lblVelocity.AutoSize = true;
            this.lblVelocity.Location = new System.Drawing.Point(12, 44);
            this.lblVelocity.Name = "lblVelocity";
            this.lblVelocity.Size = new System.Drawing.Size(95, 12);
            this.lblVelocity.TabIndex = 3;
            this.lblVelocity.Text = "Velocity factor";
            // 
            // txtVelocity
            // 
            this.txtVelocity.Location = new System.Drawing.Point(130, 41);
            this.txtVelocity.Name = "txtVelocity";
            this.txtVelocity.Size = new System.Drawing.Size(150, 21);
            this.txtVelocity.TabIndex = 4;
            // 
            // lblLoss
            // 
            this.lblLoss.AutoSize = true;
            this.lblLoss.Location = new System.Drawing.Point(12, 71);
            this.lblLoss.Name = "lblLoss";
            this.lblLoss.Size = new System.Drawing.Size(107, 12);
            this.lblLoss.TabIndex = 5;
            this.lblLoss.Text = "Loss (dB per unit)";
            // 
            // txtLoss
            // 
            this.txtLoss.Location = new System.Drawing.Point(130, 68);
            this.txtLoss.Name = "txtLoss";
            this.txtLoss.Size = new System.Drawing.Size(150, 21);
            this.txtLoss.TabIndex = 6;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(12, 98);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(89, 12);
            this.lblStart.TabIndex = 7;
            this.lblStart.Text = "Start distance";
            // 
            // txtStart
            // 
            this.txtStart.Location = new System.Drawing.Point(130, 95);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(150, 21);
            this.txtStart.TabIndex = 8;
            // 
            // lblStop
            // 
            this.lblStop.AutoSize = true;
            this.lblStop.Location = new System.Drawing.Point(12, 125);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(83, 12);
            this.lblStop.TabIndex = 9;
            this.lblStop.Text = "Stop distance";
            // 
            // txtStop
            // 
            this.txtStop.Location = new System.Drawing.Point(130, 122);
            this.txtStop.Name = "txtStop";
            this.txtStop.Size = new System.Drawing.Size(150, 21);
            this.txtStop.TabIndex = 10;
            // 
            // rbMetre
            // 
            this.rbMetre.AutoSize = true;
            this.rbMetre.Location = new System.Drawing.Point(290, 96);
            this.rbMetre.Name = "rbMetre";
            this.rbMetre.Size = new System.Drawing.Size(29, 16);
            this.rbMetre.TabIndex = 11;
            this.rbMetre.Text = "m";
            this.rbMetre.UseVisualStyleBackColor = true;
            // 
            // rbFeet
            // 
            this.rbFeet.AutoSize = true;
            this.rbFeet.Location = new System.Drawing.Point(290, 123);
            this.rbFeet.Name = "rbFeet";
            this.rbFeet.Size = new System.Drawing.Size(35, 16);
            this.rbFeet.TabIndex = 12;
            this.rbFeet.Text = "ft";
            this.rbFeet.UseVisualStyleBackColor = true;
            // 
            // lblWindow
            // 
            this.lblWindow.AutoSize = true;
            this.lblWindow.Location = new System.Drawing.Point(12, 152);
            this.lblWindow.Name = "lblWindow";
            this.lblWindow.Size = new System.Drawing.Size(41, 12);
            this.lblWindow.TabIndex = 13;
            this.lblWindow.Text = "Window";
            // 
            // cboWindow
            // 
            this.cboWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWindow.Location = new System.Drawing.Point(130, 149);
            this.cboWindow.Name = "cboWindow";
            this.cboWindow.Size = new System.Drawing.Size(190, 20);
            this.cboWindow.TabIndex = 14;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(220, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(301, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DTF_Parameters
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(388, 220);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboWindow);
            this.Controls.Add(this.lblWindow);
            this.Controls.Add(this.rbFeet);
            this.Controls.Add(this.rbMetre);
            this.Controls.Add(this.txtStop);
            this.Controls.Add(this.lblStop);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.txtLoss);
            this.Controls.Add(this.lblLoss);
            this.Controls.Add(this.txtVelocity);
            this.Controls.Add(this.lblVelocity);
            this.Controls.Add(this.btnCableList);
            this.Controls.Add(this.cboCable);
            this.Controls.Add(this.lblCable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DTF_Parameters";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Distance to Fault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DTF_Parameters_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCable;
        private System.Windows.Forms.ComboBox cboCable;
        private System.Windows.Forms.Button btnCableList;
        private System.Windows.Forms.Label lblVelocity;
        private System.Windows.Forms.TextBox txtVelocity;
        private System.Windows.Forms.Label lblLoss;
        private System.Windows.Forms.TextBox txtLoss;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.TextBox txtStop;
        private System.Windows.Forms.RadioButton rbMetre;
        private System.Windows.Forms.RadioButton rbFeet;
        private System.Windows.Forms.Label lblWindow;
        private System.Windows.Forms.ComboBox cboWindow;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
