/*
 * Shows a small dialog holding one stop-distance value, loaded from the given parameters with
 * three decimals and labelled "ft" or "m" by their distance unit. Pressing Enter in the number box
 * or clicking OK sends the value as a ":CAT:DISTance:STOP" command through SettingEvent and closes
 * the dialog, while Cancel closes without sending. Instance and the static field keep one dialog
 * alive for callers that go through Instance, and OnClosed clears the field so the next call
 * builds a fresh form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static VelsaRio.MessageEvent;

namespace VelsaRio.HY.HY_CAT.ScreenSet
{
    /// <summary>
    /// Stop distance setting dialog.
    /// </summary>
    public class HY_CAT_StopDist : ControlPanel
    {
        /// <summary>
        /// Set by Instance while the dialog is open and set back to null by OnClosed.
        /// </summary>
        private static HY_CAT_StopDist stopdistfrm=null; //StopDist窗体
        private Button Cancel;
        private Button OK;
        private Label label2;
        private NumericUpDown numudStopDist;
        private Label lbldispunit;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public HY_CAT_StopDist(HY_CATPara mypara, Int16 language,string sn)
            : base(language, sn)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Init(mypara);


        }

        protected override void OnClosed(EventArgs e)
        {
            // Cleared before the base close runs, so a later Instance call does not hand back a
            // closed form.
            stopdistfrm = null;
            base.OnClosed(e);
        }


        public static HY_CAT_StopDist Instance(HY_CATPara mypara, Int16 language,string sn)
        {
            if (stopdistfrm == null)
            {
                stopdistfrm = new HY_CAT_StopDist(mypara, language, sn);
            }
            else
            {
                // An open dialog is only brought to the front, and the new arguments are not
                // loaded into it.
                stopdistfrm.Activate();
            }
            return stopdistfrm;
        }


        private void Init(HY_CATPara mypara)
        {
            numudStopDist.Value = Convert.ToDecimal(mypara.Stopdist);
            numudStopDist.DecimalPlaces = 3;
            // Distance unit 1 shows feet, and any other value shows meters.
            if (mypara.Distunit == 1)
                lbldispunit.Text = "ft";
            else
                lbldispunit.Text = "m";
        }

        private void numudStopDist_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key, so Enter sends the same command as OK.
            if (e.KeyChar == '\r')
            {
                SettingEvent.Instance().SendMessage(":CAT:DISTance:STOP " + numudStopDist.Value.ToString()); 
                this.Close();
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            SettingEvent.Instance().SendMessage(":CAT:DISTance:STOP " + numudStopDist.Value.ToString()); 
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Clear up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HY_CAT_StopDist));
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numudStopDist = new VelsaRio.NumericUpDownEx();
            this.lbldispunit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numudStopDist)).BeginInit();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.AutoSize = true;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cancel.Location = new System.Drawing.Point(194, 47);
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
            this.OK.Location = new System.Drawing.Point(35, 47);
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
            this.label2.Location = new System.Drawing.Point(20, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 15);
            this.label2.TabIndex = 38;
            this.label2.Text = "Stop Distance";
            // 
            // numudStopDist
            // 
            this.numudStopDist.DecimalPlaces = 3;
            this.numudStopDist.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numudStopDist.Location = new System.Drawing.Point(117, 16);
            this.numudStopDist.Maximum = new decimal(new int[] {
            1661992960,
            1808227885,
            5,
            0});
            this.numudStopDist.Minimum = new decimal(new int[] {
            1661992960,
            1808227885,
            5,
            -2147483648});
            this.numudStopDist.Name = "numudStopDist";
            this.numudStopDist.Size = new System.Drawing.Size(113, 21);
            this.numudStopDist.TabIndex = 36;
            this.numudStopDist.ThousandsSeparator = true;
            this.numudStopDist.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numudStopDist_KeyPress);
            // 
            // lbldispunit
            // 
            this.lbldispunit.AutoSize = true;
            this.lbldispunit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldispunit.Location = new System.Drawing.Point(236, 21);
            this.lbldispunit.Name = "lbldispunit";
            this.lbldispunit.Size = new System.Drawing.Size(18, 15);
            this.lbldispunit.TabIndex = 41;
            this.lbldispunit.Text = "m";
            // 
            // HY_CAT_StopDist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 81);
            this.Controls.Add(this.lbldispunit);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numudStopDist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HY_CAT_StopDist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Stop Distance";
            ((System.ComponentModel.ISupportInitialize)(this.numudStopDist)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
