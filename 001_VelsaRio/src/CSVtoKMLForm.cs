using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Converts a CSV (GPS) log to KML.
    /// </summary>
    public partial class CSVtoKMLForm : Form
    {
        public CSVtoKMLForm(string path, int language)
        {
            InitializeComponent();
        }
    }
}
