namespace VelsaRio
{
    partial class ViewTrace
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewTrace));
            this.button1 = new System.Windows.Forms.Button();
            this.rbtnClear = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cobSelectTrace = new System.Windows.Forms.ComboBox();
            this.rbtnMaxHold = new System.Windows.Forms.RadioButton();
            this.rbtnMinHold = new System.Windows.Forms.RadioButton();
            this.rbtnView = new System.Windows.Forms.RadioButton();
            this.rbtnBlank = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cboVariA = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboVariB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboVariC = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboMathType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboMathBy = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Font = new System.Drawing.Font("Arial", 9F);
            this.button1.Location = new System.Drawing.Point(40, 323);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // rbtnClear
            // 
            this.rbtnClear.AutoSize = true;
            this.rbtnClear.Font = new System.Drawing.Font("Arial", 9F);
            this.rbtnClear.Location = new System.Drawing.Point(28, 43);
            this.rbtnClear.Name = "rbtnClear";
            this.rbtnClear.Size = new System.Drawing.Size(86, 19);
            this.rbtnClear.TabIndex = 1;
            this.rbtnClear.TabStop = true;
            this.rbtnClear.Text = "Clear Write";
            this.rbtnClear.UseVisualStyleBackColor = true;
            this.rbtnClear.CheckedChanged += new System.EventHandler(this.rbtnClear_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F);
            this.label1.Location = new System.Drawing.Point(25, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select Trace";
            // 
            // cobSelectTrace
            // 
            this.cobSelectTrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobSelectTrace.Font = new System.Drawing.Font("Arial", 9F);
            this.cobSelectTrace.FormattingEnabled = true;
            this.cobSelectTrace.Items.AddRange(new object[] {
            "Trace1",
            "Trace2",
            "Trace3",
            "Trace4"});
            this.cobSelectTrace.Location = new System.Drawing.Point(107, 5);
            this.cobSelectTrace.Name = "cobSelectTrace";
            this.cobSelectTrace.Size = new System.Drawing.Size(102, 23);
            this.cobSelectTrace.TabIndex = 0;
            this.cobSelectTrace.SelectedIndexChanged += new System.EventHandler(this.cobSelectTrace_SelectedIndexChanged);
            this.cobSelectTrace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cobSelectTrace_KeyPress);
            // 
            // rbtnMaxHold
            // 
            this.rbtnMaxHold.AutoSize = true;
            this.rbtnMaxHold.Font = new System.Drawing.Font("Arial", 9F);
            this.rbtnMaxHold.Location = new System.Drawing.Point(122, 43);
            this.rbtnMaxHold.Name = "rbtnMaxHold";
            this.rbtnMaxHold.Size = new System.Drawing.Size(75, 19);
            this.rbtnMaxHold.TabIndex = 2;
            this.rbtnMaxHold.TabStop = true;
            this.rbtnMaxHold.Text = "Max Hold";
            this.rbtnMaxHold.UseVisualStyleBackColor = true;
            this.rbtnMaxHold.CheckedChanged += new System.EventHandler(this.rbtnMaxHold_CheckedChanged);
            // 
            // rbtnMinHold
            // 
            this.rbtnMinHold.AutoSize = true;
            this.rbtnMinHold.Font = new System.Drawing.Font("Arial", 9F);
            this.rbtnMinHold.Location = new System.Drawing.Point(216, 43);
            this.rbtnMinHold.Name = "rbtnMinHold";
            this.rbtnMinHold.Size = new System.Drawing.Size(73, 19);
            this.rbtnMinHold.TabIndex = 3;
            this.rbtnMinHold.TabStop = true;
            this.rbtnMinHold.Text = "Min Hold";
            this.rbtnMinHold.UseVisualStyleBackColor = true;
            this.rbtnMinHold.CheckedChanged += new System.EventHandler(this.rbtnMinHold_CheckedChanged);
            // 
            // rbtnView
            // 
            this.rbtnView.AutoSize = true;
            this.rbtnView.Font = new System.Drawing.Font("Arial", 9F);
            this.rbtnView.Location = new System.Drawing.Point(28, 78);
            this.rbtnView.Name = "rbtnView";
            this.rbtnView.Size = new System.Drawing.Size(51, 19);
            this.rbtnView.TabIndex = 6;
            this.rbtnView.TabStop = true;
            this.rbtnView.Text = "View";
            this.rbtnView.UseVisualStyleBackColor = true;
            this.rbtnView.CheckedChanged += new System.EventHandler(this.rbtnView_CheckedChanged);
            // 
            // rbtnBlank
            // 
            this.rbtnBlank.AutoSize = true;
            this.rbtnBlank.Font = new System.Drawing.Font("Arial", 9F);
            this.rbtnBlank.Location = new System.Drawing.Point(122, 78);
            this.rbtnBlank.Name = "rbtnBlank";
            this.rbtnBlank.Size = new System.Drawing.Size(56, 19);
            this.rbtnBlank.TabIndex = 7;
            this.rbtnBlank.TabStop = true;
            this.rbtnBlank.Text = "Blank";
            this.rbtnBlank.UseVisualStyleBackColor = true;
            this.rbtnBlank.CheckedChanged += new System.EventHandler(this.rbtnBlank_CheckedChanged);
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.Font = new System.Drawing.Font("Arial", 9F);
            this.button2.Location = new System.Drawing.Point(228, 321);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 25);
            this.button2.TabIndex = 8;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 600;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cboVariA
            // 
            this.cboVariA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVariA.Font = new System.Drawing.Font("Arial", 9F);
            this.cboVariA.FormattingEnabled = true;
            this.cboVariA.Items.AddRange(new object[] {
            "Trace1",
            "Trace2",
            "Trace3",
            "Trace4",
            "Display Line"});
            this.cboVariA.Location = new System.Drawing.Point(107, 117);
            this.cboVariA.Name = "cboVariA";
            this.cboVariA.Size = new System.Drawing.Size(102, 23);
            this.cboVariA.TabIndex = 9;
            this.cboVariA.SelectedIndexChanged += new System.EventHandler(this.cboVariA_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F);
            this.label2.Location = new System.Drawing.Point(27, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "Variable A";
            // 
            // cboVariB
            // 
            this.cboVariB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVariB.Font = new System.Drawing.Font("Arial", 9F);
            this.cboVariB.FormattingEnabled = true;
            this.cboVariB.Items.AddRange(new object[] {
            "Trace1",
            "Trace2",
            "Trace3",
            "Trace4",
            "Dislay Line"});
            this.cboVariB.Location = new System.Drawing.Point(107, 156);
            this.cboVariB.Name = "cboVariB";
            this.cboVariB.Size = new System.Drawing.Size(102, 23);
            this.cboVariB.TabIndex = 11;
            this.cboVariB.SelectedIndexChanged += new System.EventHandler(this.cboVariB_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F);
            this.label3.Location = new System.Drawing.Point(27, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 15);
            this.label3.TabIndex = 12;
            this.label3.Text = "Variable B";
            // 
            // cboVariC
            // 
            this.cboVariC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVariC.Font = new System.Drawing.Font("Arial", 9F);
            this.cboVariC.FormattingEnabled = true;
            this.cboVariC.Items.AddRange(new object[] {
            "Trace1",
            "Trace2",
            "Trace3",
            "Trace4"});
            this.cboVariC.Location = new System.Drawing.Point(107, 195);
            this.cboVariC.Name = "cboVariC";
            this.cboVariC.Size = new System.Drawing.Size(102, 23);
            this.cboVariC.TabIndex = 13;
            this.cboVariC.SelectedIndexChanged += new System.EventHandler(this.cboVariC_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F);
            this.label4.Location = new System.Drawing.Point(26, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "Variable C";
            // 
            // cboMathType
            // 
            this.cboMathType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMathType.Font = new System.Drawing.Font("Arial", 9F);
            this.cboMathType.FormattingEnabled = true;
            this.cboMathType.Items.AddRange(new object[] {
            "OFF",
            "A+B->C",
            "A-B->C"});
            this.cboMathType.Location = new System.Drawing.Point(107, 234);
            this.cboMathType.Name = "cboMathType";
            this.cboMathType.Size = new System.Drawing.Size(102, 23);
            this.cboMathType.TabIndex = 15;
            this.cboMathType.SelectedIndexChanged += new System.EventHandler(this.cboMathType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F);
            this.label5.Location = new System.Drawing.Point(26, 237);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 15);
            this.label5.TabIndex = 16;
            this.label5.Text = "Math Type";
            // 
            // cboMathBy
            // 
            this.cboMathBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMathBy.Font = new System.Drawing.Font("Arial", 9F);
            this.cboMathBy.FormattingEnabled = true;
            this.cboMathBy.Items.AddRange(new object[] {
            "Pwr",
            "Log Pwr"});
            this.cboMathBy.Location = new System.Drawing.Point(107, 273);
            this.cboMathBy.Name = "cboMathBy";
            this.cboMathBy.Size = new System.Drawing.Size(102, 23);
            this.cboMathBy.TabIndex = 17;
            this.cboMathBy.SelectedIndexChanged += new System.EventHandler(this.cboMathBy_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F);
            this.label6.Location = new System.Drawing.Point(37, 276);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 15);
            this.label6.TabIndex = 18;
            this.label6.Text = "Math By";
            // 
            // ViewTrace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 365);
            this.Controls.Add(this.cboMathBy);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboMathType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboVariC);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboVariB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboVariA);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.rbtnBlank);
            this.Controls.Add(this.rbtnView);
            this.Controls.Add(this.rbtnMinHold);
            this.Controls.Add(this.rbtnMaxHold);
            this.Controls.Add(this.cobSelectTrace);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbtnClear);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewTrace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "View/Trace";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton rbtnClear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cobSelectTrace;
        private System.Windows.Forms.RadioButton rbtnMaxHold;
        private System.Windows.Forms.RadioButton rbtnMinHold;
        private System.Windows.Forms.RadioButton rbtnView;
        private System.Windows.Forms.RadioButton rbtnBlank;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox cboVariA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboVariB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboVariC;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboMathType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboMathBy;
        private System.Windows.Forms.Label label6;
    }
}
