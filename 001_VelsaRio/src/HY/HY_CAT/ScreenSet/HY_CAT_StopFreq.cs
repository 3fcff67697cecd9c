/*
 * Shows the current stop frequency in a dialog, scaled to Hz, kHz, MHz or GHz, and sends it back
 * as a ":CAT:FREQuency:STOP" command converted to Hz. The command is sent when OK is clicked or
 * Enter is pressed in either control, and the dialog then closes. Only one dialog exists at a
 * time: Instance creates it or brings it to the front, and OnClosed clears the static field so the
 * next call builds a new one.
 */
using System;
using System.Windows.Forms;
using static VelsaRio.MessageEvent;

namespace VelsaRio.HY.HY_CAT.ScreenSet
{
	public class HY_CAT_StopFreq : ControlPanel
	{
		private Button Cancel;
		private Button OK;
		private Label label2;
		private ComboBox cboStopFreqUnit;
		private NumericUpDown numudStopFreq;

		/// <summary>
		/// The single open dialog, or null when none is open.
		/// </summary>
		private static HY_CAT_StopFreq stopfreqfrm = null;
        private System.ComponentModel.IContainer components = null;

		public HY_CAT_StopFreq(HY_CATPara mypara, short language, string sn):base(language, sn)
		{
			InitializeComponent();
			this.Init(mypara);
		}


		protected override void OnClosed(EventArgs e)
		{
			// Cleared on close so a later Instance call builds a new form instead of activating a
			// closed one.
			stopfreqfrm = null;
			
			base.OnClosed (e);
		}

		/// <summary>
		/// Parameters are read only when the form is created, so an already open dialog that is
		/// activated keeps the values it was opened with.
		/// </summary>
		public static HY_CAT_StopFreq Instance(HY_CATPara mypara, short language, string sn)
		{
			if (stopfreqfrm == null)
			{
				stopfreqfrm = new HY_CAT_StopFreq(mypara,language, sn);
			}
			else
			{	
				stopfreqfrm.Activate();
			}
			return stopfreqfrm;
		}

		/// <summary>
		/// The unit index i picks the scale 10^(3i) in Hz, kHz, MHz, GHz order. For example, a stop
		/// frequency of 1.5e9 gives i = 3 and shows 1.5 GHz with 9 decimal places.
		/// </summary>
		private void Init(HY_CATPara mypara)
		{
			int i = CommFunctions.GetUnit(mypara.Stopfreq,0);
			this.numudStopFreq.Value  = Convert.ToDecimal(mypara.Stopfreq/Math.Pow(10,i*3));
			this.cboStopFreqUnit.SelectedIndex = i;
			this.numudStopFreq.DecimalPlaces = i*3;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// Multiplies back by 10^(3 × unit index) to get Hz. For example, 1.5 with GHz (index
			// 3) gives 1.5 × 10^9 and sends "1500000000".
			SettingEvent.Instance().SendMessage(":CAT:FREQuency:STOP "+((double)this.numudStopFreq.Value*Math.Pow(10,this.cboStopFreqUnit.SelectedIndex*3)).ToString());
			Close();
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void numudStopFreq_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Enter (carriage return) commits; other keys go on to the control.
			if (e.KeyChar.CompareTo('\r')==0)
			{
				SettingEvent.Instance().SendMessage(":CAT:FREQuency:STOP "+((double)this.numudStopFreq.Value*Math.Pow(10,this.cboStopFreqUnit.SelectedIndex*3)).ToString());
				Close();
			}
		}

		private void cboStopFreqUnit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar.CompareTo('\r')==0)
			{
				// Same commit as in the numeric box, so Enter in either control sends the value.
				SettingEvent.Instance().SendMessage(":CAT:FREQuency:STOP "+((double)this.numudStopFreq.Value*Math.Pow(10,this.cboStopFreqUnit.SelectedIndex*3)).ToString());
				Close();
			}
		}
	
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HY_CAT_StopFreq));
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.cboStopFreqUnit = new System.Windows.Forms.ComboBox();
			this.numudStopFreq = new VelsaRio.NumericUpDownEx();
			((System.ComponentModel.ISupportInitialize)(this.numudStopFreq)).BeginInit();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.AutoSize = true;
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Cancel.Location = new System.Drawing.Point(231, 45);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(56, 25);
			this.Cancel.TabIndex = 40;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// OK
			// 
			this.OK.AutoSize = true;
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OK.Location = new System.Drawing.Point(34, 45);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(55, 25);
			this.OK.TabIndex = 39;
			this.OK.Text = "Ok";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(8, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 15);
			this.label2.TabIndex = 38;
			this.label2.Text = "Stop Frequency";
			// 
			// cboStopFreqUnit
			// 
			this.cboStopFreqUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStopFreqUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboStopFreqUnit.FormattingEnabled = true;
			this.cboStopFreqUnit.Items.AddRange(new object[] {
            "Hz",
            "kHz",
            "MHz",
            "GHz"});
			this.cboStopFreqUnit.Location = new System.Drawing.Point(226, 12);
			this.cboStopFreqUnit.Name = "cboStopFreqUnit";
			this.cboStopFreqUnit.Size = new System.Drawing.Size(61, 23);
			this.cboStopFreqUnit.TabIndex = 37;
			this.cboStopFreqUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboStopFreqUnit_KeyPress);
			// 
			// numudStopFreq
			// 
			this.numudStopFreq.DecimalPlaces = 3;
			this.numudStopFreq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numudStopFreq.Location = new System.Drawing.Point(107, 13);
			this.numudStopFreq.Maximum = new decimal(new int[] {
            1661992960,
            1808227885,
            5,
            0});
			this.numudStopFreq.Minimum = new decimal(new int[] {
            1661992960,
            1808227885,
            5,
            -2147483648});
			this.numudStopFreq.Name = "numudStopFreq";
			this.numudStopFreq.Size = new System.Drawing.Size(113, 21);
			this.numudStopFreq.TabIndex = 36;
			this.numudStopFreq.ThousandsSeparator = true;
			this.numudStopFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudStopFreq_KeyPress);
			// 
			// HY_CAT_StopFreq
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(305, 82);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cboStopFreqUnit);
			this.Controls.Add(this.numudStopFreq);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HY_CAT_StopFreq";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Stop Frequency";
			((System.ComponentModel.ISupportInitialize)(this.numudStopFreq)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
