namespace VelsaRio
{
    partial class DistToFault
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new System.Windows.Forms.Label();
            this.cboSelectCable = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboWindows = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numudVelFactor = new VelsaRio.NumericUpDownEx();
            this.lblRef = new System.Windows.Forms.Label();
            this.numudCableAtt = new VelsaRio.NumericUpDownEx();
            this.label3 = new System.Windows.Forms.Label();
            this.cboCableType = new System.Windows.Forms.ComboBox();
            this.chkFreqViewEn = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnRefCoe = new System.Windows.Forms.RadioButton();
            this.rbtnVSWR = new System.Windows.Forms.RadioButton();
            this.rbtnRetLoss = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numudVelFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudCableAtt)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 108;
            this.label8.Text = "Select Cable";
            // 
            // cboSelectCable
            // 
            this.cboSelectCable.FormattingEnabled = true;
            this.cboSelectCable.Location = new System.Drawing.Point(137, 152);
            this.cboSelectCable.Name = "cboSelectCable";
            this.cboSelectCable.Size = new System.Drawing.Size(114, 21);
            this.cboSelectCable.TabIndex = 107;
            this.cboSelectCable.SelectedIndexChanged += new System.EventHandler(this.cboSelectCable_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(257, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 15);
            this.label7.TabIndex = 106;
            this.label7.Text = "dB/m";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 105;
            this.label6.Text = "Window";
            // 
            // cboWindows
            // 
            this.cboWindows.FormattingEnabled = true;
            this.cboWindows.Items.AddRange(new object[] {
            "Off",
            "Rectangular",
            "Hamming",
            "3-Sample Blackman",
            "4-Sample Blackman"});
            this.cboWindows.Location = new System.Drawing.Point(137, 239);
            this.cboWindows.Name = "cboWindows";
            this.cboWindows.Size = new System.Drawing.Size(114, 21);
            this.cboWindows.TabIndex = 104;
            this.cboWindows.SelectedIndexChanged += new System.EventHandler(this.cboWindows_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(257, 215);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 15);
            this.label5.TabIndex = 103;
            this.label5.Text = "%";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(11, 215);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 15);
            this.label4.TabIndex = 102;
            this.label4.Text = "Vel Factor";
            // 
            // numudVelFactor
            // 
            this.numudVelFactor.DecimalPlaces = 2;
            this.numudVelFactor.Font = new System.Drawing.Font("Arial", 9F);
            this.numudVelFactor.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numudVelFactor.Location = new System.Drawing.Point(137, 210);
            this.numudVelFactor.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.numudVelFactor.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
            this.numudVelFactor.Name = "numudVelFactor";
            this.numudVelFactor.Size = new System.Drawing.Size(114, 21);
            this.numudVelFactor.TabIndex = 101;
            this.numudVelFactor.ThousandsSeparator = true;
            this.numudVelFactor.ValueChanged += new System.EventHandler(this.numudVelFactor_ValueChanged);
            // 
            // lblRef
            // 
            this.lblRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRef.AutoSize = true;
            this.lblRef.Font = new System.Drawing.Font("Arial", 9F);
            this.lblRef.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRef.Location = new System.Drawing.Point(11, 184);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(104, 15);
            this.lblRef.TabIndex = 100;
            this.lblRef.Text = "Cable Attenuation";
            // 
            // numudCableAtt
            // 
            this.numudCableAtt.DecimalPlaces = 2;
            this.numudCableAtt.Font = new System.Drawing.Font("Arial", 9F);
            this.numudCableAtt.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numudCableAtt.Location = new System.Drawing.Point(137, 181);
            this.numudCableAtt.Maximum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            0});
            this.numudCableAtt.Minimum = new decimal(new int[] {
            268435456,
            1042612833,
            542101086,
            -2147483648});
            this.numudCableAtt.Name = "numudCableAtt";
            this.numudCableAtt.Size = new System.Drawing.Size(114, 21);
            this.numudCableAtt.TabIndex = 99;
            this.numudCableAtt.ThousandsSeparator = true;
            this.numudCableAtt.ValueChanged += new System.EventHandler(this.numudCableAtt_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 98;
            this.label3.Text = "Cable Type";
            // 
            // cboCableType
            // 
            this.cboCableType.FormattingEnabled = true;
            this.cboCableType.Items.AddRange(new object[] {
            "Std. 1000MHz",
            "Std. 2000MHz",
            "Std. 2500MHz",
            "Custom"});
            this.cboCableType.Location = new System.Drawing.Point(137, 123);
            this.cboCableType.Name = "cboCableType";
            this.cboCableType.Size = new System.Drawing.Size(114, 21);
            this.cboCableType.TabIndex = 97;
            this.cboCableType.SelectedIndexChanged += new System.EventHandler(this.cboCableType_SelectedIndexChanged);
            // 
            // chkFreqViewEn
            // 
            this.chkFreqViewEn.AutoSize = true;
            this.chkFreqViewEn.Location = new System.Drawing.Point(14, 93);
            this.chkFreqViewEn.Name = "chkFreqViewEn";
            this.chkFreqViewEn.Size = new System.Drawing.Size(119, 17);
            this.chkFreqViewEn.TabIndex = 96;
            this.chkFreqViewEn.Text = "Frequency View On";
            this.chkFreqViewEn.UseVisualStyleBackColor = true;
            this.chkFreqViewEn.CheckedChanged += new System.EventHandler(this.chkFreqViewEn_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtnRefCoe);
            this.groupBox1.Controls.Add(this.rbtnVSWR);
            this.groupBox1.Controls.Add(this.rbtnRetLoss);
            this.groupBox1.Location = new System.Drawing.Point(10, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 64);
            this.groupBox1.TabIndex = 109;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Measure Type";
            // 
            // rbtnRefCoe
            // 
            this.rbtnRefCoe.AutoSize = true;
            this.rbtnRefCoe.Location = new System.Drawing.Point(163, 30);
            this.rbtnRefCoe.Name = "rbtnRefCoe";
            this.rbtnRefCoe.Size = new System.Drawing.Size(126, 17);
            this.rbtnRefCoe.TabIndex = 3;
            this.rbtnRefCoe.TabStop = true;
            this.rbtnRefCoe.Text = "Reflection Coefficient";
            this.rbtnRefCoe.UseVisualStyleBackColor = true;
            this.rbtnRefCoe.CheckedChanged += new System.EventHandler(this.rbtnRefCoe_CheckedChanged);
            // 
            // rbtnVSWR
            // 
            this.rbtnVSWR.AutoSize = true;
            this.rbtnVSWR.Location = new System.Drawing.Point(98, 30);
            this.rbtnVSWR.Name = "rbtnVSWR";
            this.rbtnVSWR.Size = new System.Drawing.Size(58, 17);
            this.rbtnVSWR.TabIndex = 2;
            this.rbtnVSWR.TabStop = true;
            this.rbtnVSWR.Text = "VSWR";
            this.rbtnVSWR.UseVisualStyleBackColor = true;
            this.rbtnVSWR.CheckedChanged += new System.EventHandler(this.rbtnVSWR_CheckedChanged);
            // 
            // rbtnRetLoss
            // 
            this.rbtnRetLoss.AutoSize = true;
            this.rbtnRetLoss.Location = new System.Drawing.Point(9, 30);
            this.rbtnRetLoss.Name = "rbtnRetLoss";
            this.rbtnRetLoss.Size = new System.Drawing.Size(82, 17);
            this.rbtnRetLoss.TabIndex = 1;
            this.rbtnRetLoss.TabStop = true;
            this.rbtnRetLoss.Text = "Return Loss";
            this.rbtnRetLoss.UseVisualStyleBackColor = true;
            this.rbtnRetLoss.CheckedChanged += new System.EventHandler(this.rbtnRetLoss_CheckedChanged);
            // 
            // DistToFault
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboSelectCable);
            this.Controls.Add(this.chkFreqViewEn);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboWindows);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numudVelFactor);
            this.Controls.Add(this.lblRef);
            this.Controls.Add(this.numudCableAtt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboCableType);
            this.Name = "DistToFault";
            this.Size = new System.Drawing.Size(330, 281);
            ((System.ComponentModel.ISupportInitialize)(this.numudVelFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudCableAtt)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox cboSelectCable;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cboWindows;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.NumericUpDown numudVelFactor;
        private System.Windows.Forms.Label lblRef;
        public System.Windows.Forms.NumericUpDown numudCableAtt;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cboCableType;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rbtnRefCoe;
        public System.Windows.Forms.RadioButton rbtnVSWR;
        public System.Windows.Forms.RadioButton rbtnRetLoss;
        public System.Windows.Forms.CheckBox chkFreqViewEn;
    }
}
