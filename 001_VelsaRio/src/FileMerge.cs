using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Merges spectrogram files.
    /// </summary>
    public partial class FileMerge : Form
    {
        public FileMerge(int language)
        {
            InitializeComponent();
        }
    }
}
