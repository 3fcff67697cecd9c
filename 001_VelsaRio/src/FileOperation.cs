using System.Collections;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Browser of an instrument's files; its DeviceFileOperations list, sort and run commands.
    /// </summary>
    public partial class FileOperation : Form
    {
        public FileOperation()
        {
            InitializeComponent();
        }

        public ListView LISTVIEW1 { get; private set; }
        public ColumnHeader LVNAME { get; private set; }
        public ColumnHeader LVTYPE { get; private set; }
        public ColumnHeader LVSIZE { get; private set; }
        public ColumnHeader LVMODIFIED { get; private set; }
        /// <summary>
        /// FileHead entries of the current folder.
        /// </summary>
        public ArrayList HEADER { get; set; }
        public ComboBox COMBOBOX2 { get; private set; }
        public ComboBox COMBOBOX3 { get; private set; }
        public ComboBox COMBOBOX5 { get; private set; }
        public AddressBar ADDRESS { get; private set; }
        public Label SPACE { get; private set; }
        public TextBox TEXTBOX2 { get; private set; }
        public DTF DTF { get; private set; }
    }
}
