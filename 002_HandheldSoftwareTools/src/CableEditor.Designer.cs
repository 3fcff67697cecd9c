namespace Handheld_Software_Tools
{
    partial class CableEditor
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
            // CableEditor
            // 
            this.Name = "CableEditor";
            this.Text = "Cable Editor";
            this.Load += new System.EventHandler(this.CableEditor_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CableEditor_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
