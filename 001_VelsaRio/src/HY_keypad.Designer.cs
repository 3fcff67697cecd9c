namespace VelsaRio
{
	partial class HY_keypad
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
			this.btnhy3freq = new System.Windows.Forms.Button();
			this.btnhy3span = new System.Windows.Forms.Button();
			this.btnhy3amp = new System.Windows.Forms.Button();
			this.btnhy3bw = new System.Windows.Forms.Button();
			this.btnhy3swp = new System.Windows.Forms.Button();
			this.btnhy3trace = new System.Windows.Forms.Button();
			this.btnhy3display = new System.Windows.Forms.Button();
			this.btnhy3marker = new System.Windows.Forms.Button();
			this.btnhy3meas = new System.Windows.Forms.Button();
			this.btnhy3MODE = new System.Windows.Forms.Button();
			this.btnhy3peak = new System.Windows.Forms.Button();
			this.btnhy3limit = new System.Windows.Forms.Button();
			this.btnhy3sys = new System.Windows.Forms.Button();
			this.btnhy3file = new System.Windows.Forms.Button();
			this.btnhy3QSave = new System.Windows.Forms.Button();
			this.btnPreset = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnhy3freq
			// 
			this.btnhy3freq.Location = new System.Drawing.Point(8, 8);
			this.btnhy3freq.Name = "btnhy3freq";
			this.btnhy3freq.Size = new System.Drawing.Size(70, 30);
			this.btnhy3freq.TabIndex = 0;
			this.btnhy3freq.Tag = "0";
			this.btnhy3freq.Text = "FREQ";
			this.btnhy3freq.UseVisualStyleBackColor = true;
			this.btnhy3freq.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3span
			// 
			this.btnhy3span.Location = new System.Drawing.Point(84, 8);
			this.btnhy3span.Name = "btnhy3span";
			this.btnhy3span.Size = new System.Drawing.Size(70, 30);
			this.btnhy3span.TabIndex = 1;
			this.btnhy3span.Tag = "1";
			this.btnhy3span.Text = "SPAN";
			this.btnhy3span.UseVisualStyleBackColor = true;
			this.btnhy3span.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3amp
			// 
			this.btnhy3amp.Location = new System.Drawing.Point(160, 8);
			this.btnhy3amp.Name = "btnhy3amp";
			this.btnhy3amp.Size = new System.Drawing.Size(70, 30);
			this.btnhy3amp.TabIndex = 2;
			this.btnhy3amp.Tag = "2";
			this.btnhy3amp.Text = "AMPTD";
			this.btnhy3amp.UseVisualStyleBackColor = true;
			this.btnhy3amp.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3bw
			// 
			this.btnhy3bw.Location = new System.Drawing.Point(236, 8);
			this.btnhy3bw.Name = "btnhy3bw";
			this.btnhy3bw.Size = new System.Drawing.Size(70, 30);
			this.btnhy3bw.TabIndex = 3;
			this.btnhy3bw.Tag = "3";
			this.btnhy3bw.Text = "BW/AVG";
			this.btnhy3bw.UseVisualStyleBackColor = true;
			this.btnhy3bw.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3swp
			// 
			this.btnhy3swp.Location = new System.Drawing.Point(8, 44);
			this.btnhy3swp.Name = "btnhy3swp";
			this.btnhy3swp.Size = new System.Drawing.Size(70, 30);
			this.btnhy3swp.TabIndex = 4;
			this.btnhy3swp.Tag = "4";
			this.btnhy3swp.Text = "SWEEP";
			this.btnhy3swp.UseVisualStyleBackColor = true;
			this.btnhy3swp.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3trace
			// 
			this.btnhy3trace.Location = new System.Drawing.Point(84, 44);
			this.btnhy3trace.Name = "btnhy3trace";
			this.btnhy3trace.Size = new System.Drawing.Size(70, 30);
			this.btnhy3trace.TabIndex = 5;
			this.btnhy3trace.Tag = "5";
			this.btnhy3trace.Text = "TRACE";
			this.btnhy3trace.UseVisualStyleBackColor = true;
			this.btnhy3trace.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3display
			// 
			this.btnhy3display.Location = new System.Drawing.Point(160, 44);
			this.btnhy3display.Name = "btnhy3display";
			this.btnhy3display.Size = new System.Drawing.Size(70, 30);
			this.btnhy3display.TabIndex = 6;
			this.btnhy3display.Tag = "6";
			this.btnhy3display.Text = "DISPLAY";
			this.btnhy3display.UseVisualStyleBackColor = true;
			this.btnhy3display.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3marker
			// 
			this.btnhy3marker.Location = new System.Drawing.Point(236, 44);
			this.btnhy3marker.Name = "btnhy3marker";
			this.btnhy3marker.Size = new System.Drawing.Size(70, 30);
			this.btnhy3marker.TabIndex = 7;
			this.btnhy3marker.Tag = "7";
			this.btnhy3marker.Text = "MARKER";
			this.btnhy3marker.UseVisualStyleBackColor = true;
			this.btnhy3marker.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3meas
			// 
			this.btnhy3meas.Location = new System.Drawing.Point(8, 80);
			this.btnhy3meas.Name = "btnhy3meas";
			this.btnhy3meas.Size = new System.Drawing.Size(70, 30);
			this.btnhy3meas.TabIndex = 8;
			this.btnhy3meas.Tag = "8";
			this.btnhy3meas.Text = "MEAS";
			this.btnhy3meas.UseVisualStyleBackColor = true;
			this.btnhy3meas.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3MODE
			// 
			this.btnhy3MODE.Location = new System.Drawing.Point(84, 80);
			this.btnhy3MODE.Name = "btnhy3MODE";
			this.btnhy3MODE.Size = new System.Drawing.Size(70, 30);
			this.btnhy3MODE.TabIndex = 9;
			this.btnhy3MODE.Tag = "9";
			this.btnhy3MODE.Text = "MODE";
			this.btnhy3MODE.UseVisualStyleBackColor = true;
			this.btnhy3MODE.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3peak
			// 
			this.btnhy3peak.Location = new System.Drawing.Point(160, 80);
			this.btnhy3peak.Name = "btnhy3peak";
			this.btnhy3peak.Size = new System.Drawing.Size(70, 30);
			this.btnhy3peak.TabIndex = 10;
			this.btnhy3peak.Tag = "10";
			this.btnhy3peak.Text = "PEAK";
			this.btnhy3peak.UseVisualStyleBackColor = true;
			this.btnhy3peak.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3limit
			// 
			this.btnhy3limit.Location = new System.Drawing.Point(236, 80);
			this.btnhy3limit.Name = "btnhy3limit";
			this.btnhy3limit.Size = new System.Drawing.Size(70, 30);
			this.btnhy3limit.TabIndex = 11;
			this.btnhy3limit.Tag = "11";
			this.btnhy3limit.Text = "LIMIT";
			this.btnhy3limit.UseVisualStyleBackColor = true;
			this.btnhy3limit.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3sys
			// 
			this.btnhy3sys.Location = new System.Drawing.Point(8, 116);
			this.btnhy3sys.Name = "btnhy3sys";
			this.btnhy3sys.Size = new System.Drawing.Size(70, 30);
			this.btnhy3sys.TabIndex = 12;
			this.btnhy3sys.Tag = "12";
			this.btnhy3sys.Text = "SYS";
			this.btnhy3sys.UseVisualStyleBackColor = true;
			this.btnhy3sys.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3file
			// 
			this.btnhy3file.Location = new System.Drawing.Point(84, 116);
			this.btnhy3file.Name = "btnhy3file";
			this.btnhy3file.Size = new System.Drawing.Size(70, 30);
			this.btnhy3file.TabIndex = 13;
			this.btnhy3file.Tag = "13";
			this.btnhy3file.Text = "FILE";
			this.btnhy3file.UseVisualStyleBackColor = true;
			this.btnhy3file.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnhy3QSave
			// 
			this.btnhy3QSave.Location = new System.Drawing.Point(160, 116);
			this.btnhy3QSave.Name = "btnhy3QSave";
			this.btnhy3QSave.Size = new System.Drawing.Size(70, 30);
			this.btnhy3QSave.TabIndex = 14;
			this.btnhy3QSave.Tag = "14";
			this.btnhy3QSave.Text = "QSAVE";
			this.btnhy3QSave.UseVisualStyleBackColor = true;
			this.btnhy3QSave.Click += new System.EventHandler(this.btn_Click);
			// 
			// btnPreset
			// 
			this.btnPreset.Location = new System.Drawing.Point(236, 116);
			this.btnPreset.Name = "btnPreset";
			this.btnPreset.Size = new System.Drawing.Size(70, 30);
			this.btnPreset.TabIndex = 15;
			this.btnPreset.Tag = "15";
			this.btnPreset.Text = "PRESET";
			this.btnPreset.UseVisualStyleBackColor = true;
			this.btnPreset.Click += new System.EventHandler(this.btn_Click);
			// 
			// HY_keypad
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(314, 152);
			this.Controls.Add(this.btnhy3freq);
			this.Controls.Add(this.btnhy3span);
			this.Controls.Add(this.btnhy3amp);
			this.Controls.Add(this.btnhy3bw);
			this.Controls.Add(this.btnhy3swp);
			this.Controls.Add(this.btnhy3trace);
			this.Controls.Add(this.btnhy3display);
			this.Controls.Add(this.btnhy3marker);
			this.Controls.Add(this.btnhy3meas);
			this.Controls.Add(this.btnhy3MODE);
			this.Controls.Add(this.btnhy3peak);
			this.Controls.Add(this.btnhy3limit);
			this.Controls.Add(this.btnhy3sys);
			this.Controls.Add(this.btnhy3file);
			this.Controls.Add(this.btnhy3QSave);
			this.Controls.Add(this.btnPreset);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "HY_keypad";
			this.ShowInTaskbar = false;
			this.Text = "Key Pad";
			this.ResumeLayout(false);
		}

		#endregion

		public System.Windows.Forms.Button btnhy3freq;
		public System.Windows.Forms.Button btnhy3span;
		public System.Windows.Forms.Button btnhy3amp;
		public System.Windows.Forms.Button btnhy3bw;
		public System.Windows.Forms.Button btnhy3swp;
		public System.Windows.Forms.Button btnhy3trace;
		public System.Windows.Forms.Button btnhy3display;
		public System.Windows.Forms.Button btnhy3marker;
		public System.Windows.Forms.Button btnhy3meas;
		public System.Windows.Forms.Button btnhy3MODE;
		public System.Windows.Forms.Button btnhy3peak;
		public System.Windows.Forms.Button btnhy3limit;
		public System.Windows.Forms.Button btnhy3sys;
		public System.Windows.Forms.Button btnhy3file;
		public System.Windows.Forms.Button btnhy3QSave;
		public System.Windows.Forms.Button btnPreset;
	}
}
