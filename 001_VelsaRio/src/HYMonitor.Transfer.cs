/*
 * Handles two menu actions of the monitor form. Data transfer opens a file-operation dialog for
 * the active instrument. Upgrade streams a firmware image to the instrument from a background
 * thread, which starts when the progress dialog loads. After that modal dialog closes, it queries
 * the firmware version and shows it.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Instruments ▸ Utility: data transfer with the instrument's disk and firmware upgrade.
    /// </summary>
    public partial class HYMonitor
    {
        private void OnDatatransfer(object sender)
        {
            // Nothing opens when no instrument is active; the dialog works on the same instrument
            // handle as the upgrade.
            if (IsActive())
                new FileOperation(module.FileOptFactory, InstruHandle).ShowDialog(MdiParent);
        }

        /// <summary>
        /// Sends the chosen firmware file in parts with their progress, lets the instrument install
        /// it and shows the version it reports then.
        /// </summary>
        private void OnUpgrade(object sender)
        {
            if (!IsActive()) return;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Open Firmware File";
            dlg.Filter = "Firmware(*.bin)|*.bin|All files(*.*)|*.*";
            if (dlg.ShowDialog(MdiParent) != DialogResult.OK) return;
            byte[] image = File.ReadAllBytes(dlg.FileName);
            ProgressDialog progress = new ProgressDialog("Sending firmware");
            progress.Load += delegate
            {
                new Thread(() =>
                {
                    // The image goes in 4096-byte chunks tagged with their byte offset; an empty
                    // file sends no data and no update command.
                    for (int at = 0; at < image.Length; at += 4096)
                    {
                        int n = Math.Min(4096, image.Length - at);
                        InstruLink.Write(InstruHandle, "system:firmware:data " + at + "," + Convert.ToBase64String(image, at, n));
                        // The install command follows the last chunk, before its 100% progress
                        // message.
                        if (at + n == image.Length) InstruLink.Write(InstruHandle, "system:firmware:update");
                        // The long multiply avoids int overflow; for a 10000-byte image the steps
                        // report 40, 81 and 100.
                        MessageEvent.UpdateProgressEvent.Instance().SendMessage((int)((at + n) * 100L / image.Length));
                    }
                }) { IsBackground = true }.Start();
            };
            progress.ShowDialog(MdiParent);
            // This runs only after the progress dialog has closed.
            string version = InstruLink.Query(InstruHandle, "system:firmware?");
            if (pm is HY_Parameters) ((HY_Parameters)pm).FWversion = version;
            MessageBox.Show(MdiParent, "Firmware version: " + version, "Upgrade instrument", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
