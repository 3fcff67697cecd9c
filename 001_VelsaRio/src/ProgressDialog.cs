using System;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Shows the progress of a running transfer (UpdateProgressEvent, in percent) and closes at 100.
    /// </summary>
    public partial class ProgressDialog : Form
    {
        public ProgressDialog(string text)
        {
            InitializeComponent();
            Text = text;
        }

        /// <summary>
        /// The progress comes from the transfer's worker thread.
        /// </summary>
        private void OnUpdateProgress(object sender, MessageArgs.UpdateProgressArgs e)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                progressBar1.Value = e.Rate;
                label1.Text = e.Rate + " %";
                if (e.Rate >= 100) Close();
            });
        }

        /// <summary>
        /// Subscribes before the Load handlers run, so a transfer started by one is followed from its start.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            MessageEvent.UpdateProgressEvent.Instance().OnUpdateProgress += OnUpdateProgress;
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            MessageEvent.UpdateProgressEvent.Instance().OnUpdateProgress -= OnUpdateProgress;
            base.OnClosed(e);
        }
    }
}
