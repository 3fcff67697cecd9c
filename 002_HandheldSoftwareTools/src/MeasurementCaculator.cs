/*
 * Converts between four equivalent ways of stating a mismatch: return loss in dB, VSWR, reflection
 * coefficient rho and transmitted power in percent. Through calPriority, the text box that last
 * got focus picks which value btnCalculate_Click reads; the other three are derived from it via
 * rho and written back. The key handlers let through only digits, dots and backspace unless Ctrl
 * is held, which SetCtrlFlag tracks from KeyDown and KeyUp. The static IsOpen flag and the
 * ShowAClEvent subscription are set when the form is created and loaded and undone in FormClosed,
 * so GuiController reuses an open calculator.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
	public class MeasurementCaculator : System.Windows.Forms.Form
	{
		private           System.Windows.Forms.GroupBox groupBox1;
		private           System.Windows.Forms.Label lblMessage;
		private           System.Windows.Forms.TextBox txtVSWR;
        private System.Windows.Forms.TextBox txtRL;
        private System.Windows.Forms.TextBox txtRC;
        private System.Windows.Forms.TextBox txtTP;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnCalculate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		
       
        /// <summary>
        /// True while Ctrl is down in one of the boxes; KeyPress then skips its filter, so
        /// shortcuts such as Ctrl+V, whose control character would otherwise be swallowed, reach
        /// the box.
        /// </summary>
        private bool ctrlFlag = false;                                         			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurementCaculator));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtVSWR = new System.Windows.Forms.TextBox();
            this.txtRL = new System.Windows.Forms.TextBox();
            this.txtRC = new System.Windows.Forms.TextBox();
            this.txtTP = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMessage);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Blue;
            this.lblMessage.Location = new System.Drawing.Point(6, 14);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(256, 36);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Enter a known value,then the others will be calculated.";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtVSWR
            // 
            this.txtVSWR.AccessibleDescription = "";
            this.txtVSWR.Location = new System.Drawing.Point(159, 55);
            this.txtVSWR.Name = "txtVSWR";
            this.txtVSWR.Size = new System.Drawing.Size(99, 21);
            this.txtVSWR.TabIndex = 1;
            this.txtVSWR.Enter += new System.EventHandler(this.txtVSWR_Enter);
            this.txtVSWR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVSWR_KeyUp);
            this.txtVSWR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVSWR_KeyPress);
            this.txtVSWR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVSWR_KeyDown);
            // 
            // txtRL
            // 
            this.txtRL.Location = new System.Drawing.Point(159, 24);
            this.txtRL.Name = "txtRL";
            this.txtRL.Size = new System.Drawing.Size(99, 21);
            this.txtRL.TabIndex = 0;
            this.txtRL.Enter += new System.EventHandler(this.txtRL_Enter);
            this.txtRL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRL_KeyUp);
            this.txtRL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRL_KeyPress);
            this.txtRL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRL_KeyDown);
            // 
            // txtRC
            // 
            this.txtRC.Location = new System.Drawing.Point(159, 122);
            this.txtRC.Name = "txtRC";
            this.txtRC.Size = new System.Drawing.Size(99, 21);
            this.txtRC.TabIndex = 3;
            this.txtRC.Enter += new System.EventHandler(this.txtRC_Enter);
            this.txtRC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRC_KeyUp);
            this.txtRC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRC_KeyPress);
            this.txtRC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRC_KeyDown);
            // 
            // txtTP
            // 
            this.txtTP.Location = new System.Drawing.Point(159, 88);
            this.txtTP.Name = "txtTP";
            this.txtTP.Size = new System.Drawing.Size(99, 21);
            this.txtTP.TabIndex = 2;
            this.txtTP.Enter += new System.EventHandler(this.txtTP_Enter);
            this.txtTP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTP_KeyUp);
            this.txtTP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTP_KeyPress);
            this.txtTP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTP_KeyDown);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnReset);
            this.groupBox2.Controls.Add(this.btnCalculate);
            this.groupBox2.Controls.Add(this.txtTP);
            this.groupBox2.Controls.Add(this.txtRC);
            this.groupBox2.Controls.Add(this.txtRL);
            this.groupBox2.Controls.Add(this.txtVSWR);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(268, 202);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 15);
            this.label4.TabIndex = 15;
            this.label4.Text = "Transmitted Power(%)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "Rho";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "VSWR";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "Return Loss(dB)";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(184, 163);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Ca&ncel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(95, 163);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "&Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(10, 163);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.TabIndex = 11;
            this.btnCalculate.Text = "&Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // MeasurementCaculator
            // 
            this.AcceptButton = this.btnCalculate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 274);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeasurementCaculator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Measurement Calculator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MeasurementCaculator_FormClosed);
            this.Load += new System.EventHandler(this.MeasurementCaculator_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;			
		/// <summary>
		/// Source field for Calculate: 0 VSWR, 1 return loss, 2 rho, 3 transmitted power. It starts
		/// at 0 and only the GotFocus handlers change it, so clicking Calculate moves focus to the
		/// button but keeps the last text box's choice.
		/// </summary>
		private int calPriority=0;                 
		/// <summary>
		/// Static so GuiController can test it without a reference to the form; true from
		/// construction until FormClosed.
		/// </summary>
		public  static bool IsOpen= false;
		public MeasurementCaculator()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			IsOpen = true;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Clears all four boxes but leaves calPriority as it was.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			txtRC.Text = "";
			txtRL.Text = "";
			txtTP.Text = "";
			txtVSWR.Text = "";
			lblMessage.Text = "Enter a known value,then click  calculate button.";
			lblMessage.ForeColor = Color.Blue;
		}

		/// <summary>
		/// Each case parses one box, checks its range and derives the rest through rho, rounding
		/// every result to four decimals. A parse failure or an out-of-range value only shows the
		/// red message and leaves the boxes untouched.
		/// </summary>
		private void btnCalculate_Click(object sender, System.EventArgs e)
		{
			//Check for empty input
			if(txtRC.Text.Trim() == "" && txtRL.Text.Trim() == ""  
				&& txtTP.Text.Trim() == "" &&  txtVSWR.Text.Trim()  == "")
			{
				// This check only sets the message; the switch below still runs, and parsing an
				// empty box there fails and shows the same error.
				lblMessage.Text = "Enter an Invalid data !";
				lblMessage.ForeColor = Color.Red;
			}
			
			double vswr,rl,rc,tp,vswrC,tpC;
			switch(calPriority)
			{
					//Calculate with VSWR when its box got focus last
				case 0:
					try
					{
						vswr = Convert.ToDouble(txtVSWR.Text.Trim());
					}
					catch
					{
						lblMessage.Text = "Enter an Invalid data !";
						lblMessage.ForeColor = Color.Red;
						// This break leaves the switch, not just the catch, so nothing below runs
						// after a bad parse.
						break;
					}
					if(vswr >= 1)
					{
						// Example: VSWR 2 gives rho 1/3, rounded to 0.3333, then return loss
						// 9.5433 dB and transmitted power 88.8911%.
						rc = Math.Round((vswr-1)/(vswr+1),4);
						// VSWR 1 gives rho 0; Log10(0) is negative infinity, so the return loss is
						// infinite and Math.Min caps it at 60.
						rl= Math.Min(60,Math.Round(-20*Math.Log10(rc),4));
						tp = Math.Round((1-rc*rc)*100,4);
						txtTP.Text= tp.ToString();
						txtRL.Text =  rl.ToString();
						txtRC.Text = rc.ToString();
						lblMessage.Text = "Enter a known value,then click  calculate button.";
						lblMessage.ForeColor = Color.Blue;
					}
					else
					{
						lblMessage.Text = "Enter an Invalid data !";
						lblMessage.ForeColor = Color.Red;
					}
					break;   
					 //Calculate with rl when its box got focus last
				case 1:
					try
					{
						rl = Convert.ToDouble(txtRL.Text.Trim());
					}
					catch
					{
						lblMessage.Text = "Enter an Invalid data !";
						lblMessage.ForeColor = Color.Red;
						break;
					}
					if(rl >= 0)
					{
						// Inverse of -20*log10(rho): 20 dB gives rho 0.1, then VSWR 1.1/0.9 =
						// 1.2222 and transmitted power 99%.
						rc =Math.Round(Math.Pow(10,rl/(-20)),4);
						txtRC.Text = rc.ToString();
						// VSWR and power use the already-rounded rho. At 0 dB rho is 1, the
						// division gives positive infinity, and the cap turns it into 65.
						vswrC = Math.Min(65,Math.Round((1+rc)/(1-rc),4));
						tpC = Math.Round((1-rc*rc)*100,4);
						txtTP.Text = tpC.ToString();
						txtVSWR.Text = vswrC.ToString();
						lblMessage.Text = "Enter a known value,then click  calculate button.";
						lblMessage.ForeColor = Color.Blue;
					}
					else
					{
						lblMessage.Text = "Enter an Invalid data !";
						lblMessage.ForeColor = Color.Red;
					}
					break;
				        //Calculate with rho when its box got focus last
				case 2:
					try
					{
						rc = Convert.ToDouble(txtRC.Text.Trim());
					}
					catch
					{
						lblMessage.Text = "Enter an Invalid data !";
						lblMessage.ForeColor = Color.Red;
						break;
					}
					// Rho must lie in 0..1. At rho 0 the return loss caps at 60 and VSWR is 1; at
					// rho 1 VSWR caps at 65 and power is 0.
					if(rc >= 0&& rc <= 1)
					{
						rl = Math.Min(60,Math.Round(-20*Math.Log10(rc),4));
						vswrC = Math.Min(65,Math.Round((1+rc)/(1-rc),4));
						tpC = Math.Round((1-rc*rc)*100,4);
						txtTP.Text = tpC.ToString();
						txtRL.Text = rl.ToString();
						txtVSWR.Text = vswrC.ToString();
						lblMessage.Text = "Enter a known value,then click  calculate button.";
						lblMessage.ForeColor = Color.Blue;
					}
					else
					{
						lblMessage.Text = "Enter an Invalid data !";
						lblMessage.ForeColor = Color.Red;
					}
					break;
				//Calculate with tp when its box got focus last
				case 3:
					try
					{
						tp = Convert.ToDouble(txtTP.Text.Trim());
					}
					catch
					{
						lblMessage.Text = "Enter an Invalid data !";
						lblMessage.ForeColor = Color.Red;
						break;
					}
					if(tp >= 0&& tp <= 100)
					{
						// Percent is scaled to a fraction.
						tp /= 100;
						// Transmitted power is the part not reflected, so rho = sqrt(1 -
						// fraction): 75% gives 0.25, rho 0.5, return loss 6.0206 dB and VSWR 3.
						rc = Math.Round(Math.Sqrt(1-tp),4);
						rl = Math.Min(60,Math.Round(-20*Math.Log10(rc),4));
						vswrC = Math.Min(65,Math.Round((1+rc)/(1-rc),4));
						txtRC.Text = rc.ToString();
						txtRL.Text = rl.ToString();
						txtVSWR.Text = vswrC.ToString();
						lblMessage.Text = "Enter a known value,then click  calculate button.";
						lblMessage.ForeColor = Color.Blue;
					}
					else
					{
						lblMessage.Text = "Enter an Invalid data !";
						lblMessage.ForeColor = Color.Red;
					}			
					break;
				default:
				break;
			}
		
		}

		#region  gotfocus event handlers 
		/// <summary>
		/// These are attached in MeasurementCaculator_Load rather than by the designer code, and
		/// they alone set which box Calculate reads.
		/// </summary>
		private void txtVSWR_GotFocus(object sender, System.EventArgs e)
		{
			calPriority = 0;
		}

		private void txtRL_GotFocus(object sender, System.EventArgs e)
		{
			calPriority = 1;
		}

		private void txtRC_GotFocus(object sender, System.EventArgs e)
		{
			calPriority = 2;
		}

		private void txtTP_GotFocus(object sender, System.EventArgs e)
		{
			calPriority = 3;
		}
		#endregion   
		
		#region Enter event handlers
		/// <summary>
		/// Entering any box restores the blue prompt, which replaces an earlier red error.
		/// </summary>
		private void txtVSWR_Enter(object sender, System.EventArgs e)
		{
			lblMessage.Text = "Enter a known value,then click  calculate button.";
			lblMessage.ForeColor = Color.Blue;
		}

		private void txtRL_Enter(object sender, System.EventArgs e)
		{
			lblMessage.Text = "Enter a known value,then click  calculate button.";
			lblMessage.ForeColor = Color.Blue;
		}

		private void txtRC_Enter(object sender, System.EventArgs e)
		{
			lblMessage.Text = "Enter a known value,then click  calculate button.";
			lblMessage.ForeColor = Color.Blue;
		}

		private void txtTP_Enter(object sender, System.EventArgs e)
		{
			lblMessage.Text = "Enter a known value,then click  calculate button.";
			lblMessage.ForeColor = Color.Blue;
		}
		#endregion

		#region keypress event handlers
		private void txtVSWR_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (ctrlFlag)
                return;

            // Backspace, character code 8, is always let through so the user can delete.
            if (e.KeyChar == 8)
                return;

            string strRegex = "^(\\d|\\.)$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), strRegex))
                e.Handled = true;
		}

		private void txtRL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (ctrlFlag)
                return;

            if (e.KeyChar == 8)
                return;

            string strRegex = "^(\\d|\\.)$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), strRegex))
                e.Handled = true;
		}

		private void txtRC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (ctrlFlag)
                return;

            if (e.KeyChar == 8)
                return;

            string strRegex = "^(\\d|\\.)$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), strRegex))
                e.Handled = true;
		}

		private void txtTP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (ctrlFlag)
                return;

            if (e.KeyChar == 8)
                return;

            string strRegex = "^(\\d|\\.)$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), strRegex))
                e.Handled = true;
		}
		#endregion

		/// <summary>
		/// Clears IsOpen and removes the ShowAClEvent handler, so the singleton event no longer
		/// refers to this closed form.
		/// </summary>
		private void MeasurementCaculator_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			IsOpen = false;
			MessageEvent.ShowAClEvent.Instance().OnShowACl -= this.OnShowACl;
		}

        private void txtVSWR_KeyDown(object sender, KeyEventArgs e)
        {
            SetCtrlFlag(e.Control);
        }

        private void txtVSWR_KeyUp(object sender, KeyEventArgs e)
        {
            SetCtrlFlag(e.Control);
        }

        private void txtRL_KeyDown(object sender, KeyEventArgs e)
        {
            SetCtrlFlag(e.Control);
        }

        private void txtRL_KeyUp(object sender, KeyEventArgs e)
        {
            SetCtrlFlag(e.Control);
        }

        private void txtRC_KeyDown(object sender, KeyEventArgs e)
        {
            SetCtrlFlag(e.Control);
        }

        private void txtRC_KeyUp(object sender, KeyEventArgs e)
        {
            SetCtrlFlag(e.Control);
        }

        private void txtTP_KeyDown(object sender, KeyEventArgs e)
        {
            SetCtrlFlag(e.Control);
        }

        private void txtTP_KeyUp(object sender, KeyEventArgs e)
        {
            SetCtrlFlag(e.Control);
        }

        /// <summary>
        /// Mirrors the Control modifier of the latest KeyDown or KeyUp in any of the four boxes;
        /// KeyPress fires between the two and reads the result.
        /// </summary>
        private void SetCtrlFlag(bool ctrl)
        {
            if (ctrl)
                ctrlFlag = true;
            else
                ctrlFlag = false;
        }

        /// <summary>
        /// Brings this window to the front when GuiController finds a calculator already open.
        /// </summary>
        private void OnShowACl(object sender, EventArgs e)
        {
            this.Activate();
        }

        private void MeasurementCaculator_Load(object sender, EventArgs e)
        {
            // Subscribed here and removed in FormClosed, so the form gets the event only while it
            // is open.
            MessageEvent.ShowAClEvent.Instance().OnShowACl += this.OnShowACl;
            this.txtRC.GotFocus += new System.EventHandler(this.txtRC_GotFocus);
            this.txtVSWR.GotFocus += new System.EventHandler(this.txtVSWR_GotFocus);
            this.txtRL.GotFocus += new System.EventHandler(this.txtRL_GotFocus);
            this.txtTP.GotFocus += new System.EventHandler(this.txtTP_GotFocus);

        }
           
	}
}
