using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Merges spectrogram files. A spectrogram file is a run of frames with no header; a frame is
    /// the time it was taken (Int64 DateTime ticks) and one trace of 461 points (Single, dBm), all
    /// little-endian, the trace length of the program's .TRC files. The merged file holds the
    /// frames of all listed files in time order.
    /// </summary>
    public partial class FileMerge : Form
    {
        /// <summary>
        /// Bytes in one frame: the time and 461 points.
        /// </summary>
        public const int FrameSize = 8 + 461 * 4;

        public FileMerge(int language)
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Spectrogram(*.SPG)|*.SPG|All files(*.*)|*.*";
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "Open File";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                listBox1.Items.AddRange(openFileDialog.FileNames);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex >= 0)
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
        }

        /// <summary>
        /// Reads the frames of every listed file, orders them by their time and writes them to the
        /// file the user names. A file whose length is not whole frames is reported and nothing is written.
        /// </summary>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            List<byte[]> frames = new List<byte[]>();
            foreach (string file in listBox1.Items)
            {
                byte[] data = File.ReadAllBytes(file);
                if (data.Length == 0 || data.Length % FrameSize != 0)
                {
                    MessageBox.Show(file + " is not a spectrogram file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                for (int i = 0; i < data.Length; i += FrameSize)
                    frames.Add(data.Skip(i).Take(FrameSize).ToArray());
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Spectrogram(*.SPG)|*.SPG";
            saveFileDialog.Title = "Save File";
            if (frames.Count == 0 || saveFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            using (FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.Create))
            {
                foreach (byte[] frame in frames.OrderBy(f => BitConverter.ToInt64(f, 0)))
                    fs.Write(frame, 0, FrameSize);
            }
            MessageBox.Show(frames.Count + " frames merged into " + saveFileDialog.FileName, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
