namespace Handheld_Software_Tools
{
    partial class WaveGuideEditor
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // uploadSeparator
            // 
            this.uploadSeparator.Visible = false;
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.Visible = false;
            // 
            // WaveGuideEditor
            // 
            this.Name = "WaveGuideEditor";
            this.Text = "Waveguide Editor";
            this.Load += new System.EventHandler(this.WaveGuideEditor_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WaveGuideEditor_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
