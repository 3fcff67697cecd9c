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
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "HY_keypad";
			this.Text = "Key Pad";
			this.ResumeLayout(false);
		}

		#endregion

		public System.Windows.Forms.Button btnhy3amp;
		public System.Windows.Forms.Button btnhy3bw;
		public System.Windows.Forms.Button btnhy3display;
		public System.Windows.Forms.Button btnhy3file;
		public System.Windows.Forms.Button btnhy3freq;
		public System.Windows.Forms.Button btnhy3limit;
		public System.Windows.Forms.Button btnhy3marker;
		public System.Windows.Forms.Button btnhy3meas;
		public System.Windows.Forms.Button btnhy3MODE;
		public System.Windows.Forms.Button btnhy3peak;
		public System.Windows.Forms.Button btnhy3QSave;
		public System.Windows.Forms.Button btnhy3span;
		public System.Windows.Forms.Button btnhy3swp;
		public System.Windows.Forms.Button btnhy3sys;
		public System.Windows.Forms.Button btnhy3trace;
		public System.Windows.Forms.Button btnPreset;
	}
}
