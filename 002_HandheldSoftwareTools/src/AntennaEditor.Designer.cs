namespace Handheld_Software_Tools
{
    partial class AntennaEditor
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
            // AntennaEditor
            // 
            this.Name = "AntennaEditor";
            this.Text = "Antenna Editor";
            this.Load += new System.EventHandler(this.AntennaEditor_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AntennaEditor_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
