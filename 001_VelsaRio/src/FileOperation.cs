/*
 * Sets up a file browser's shared state and hands it to the operation objects that do the work.
 * The constructor prepares the link handle, the header list, the address bar and a default PC
 * folder, then builds the operations from the factory, passing the form itself. The operations
 * reach the controls and that state through the public properties. Control events only forward to
 * an operation: index 0 serves every browsing change and the Up refresh. OnLoad starts operation
 * 0, and closing the form disposes all of them.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Browser of an instrument's files; its DeviceFileOperations list, sort and run commands:
    /// [0] open a folder or location, [1] copy to the PC, [2] copy to the instrument, [3] delete.
    /// </summary>
    public partial class FileOperation : Form
    {
        /// <summary>
        /// Filled once by the factory; each event handler indexes it directly, so it must hold at
        /// least four non-null entries.
        /// </summary>
        private DeviceFileOperation[] operations;

        /// <summary>
        /// factory is the active module's FileOptFactory; handle the instrument's link.
        /// </summary>
        public FileOperation(FileOperationFactory factory, int handle)
        {
            InitializeComponent();
            // The link handle is stored on this object, so operations reach it through the DTF
            // property rather than through a constructor argument.
            DTF = new DTF();
            DTF.HANDLE = handle;
            HEADER = new ArrayList();
            ADDRESS = new AddressBar();
            // The default copy target; Browse or typing can replace it at any time before a copy.
            textBox1.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // The factory runs last, so anything it reads from this form during construction (DTF,
            // HEADER, ADDRESS, the PC folder) is already set.
            operations = factory(this);
        }

        public ListView LISTVIEW1 { get { return listView1; } }
        public ColumnHeader LVNAME { get { return lvName; } }
        public ColumnHeader LVTYPE { get { return lvType; } }
        public ColumnHeader LVSIZE { get { return lvSize; } }
        public ColumnHeader LVMODIFIED { get { return lvModified; } }
        /// <summary>
        /// FileHead entries of the current folder.
        /// </summary>
        public ArrayList HEADER { get; set; }
        /// <summary>
        /// The instrument's storage locations.
        /// </summary>
        public ComboBox COMBOBOX1 { get { return comboBox1; } }
        public ComboBox COMBOBOX2 { get { return comboBox2; } }
        public ComboBox COMBOBOX3 { get { return comboBox3; } }
        public ComboBox COMBOBOX5 { get { return comboBox5; } }
        public AddressBar ADDRESS { get; private set; }
        public Label SPACE { get { return lblSpace; } }
        /// <summary>
        /// The PC folder files are copied to.
        /// </summary>
        public TextBox TEXTBOX1 { get { return textBox1; } }
        public TextBox TEXTBOX2 { get { return textBox2; } }
        public DTF DTF { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            // InitOnce runs before Initialize. Both run before base.OnLoad, so Load event
            // subscribers see operation 0 already initialised.
            operations[0].InitOnce();
            operations[0].Initialize();
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Disposes every operation, including ones never executed; a null entry here would
            // throw while the form closes.
            foreach (DeviceFileOperation op in operations)
                op.Dispose();
            base.OnFormClosed(e);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is passed unchecked, so -1 reaches the operation when the selection is
            // cleared.
            operations[0].ChangeLocation(comboBox1.SelectedIndex);
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            operations[0].ChangeFileType();
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            operations[0].ChangeSortType();
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            operations[0].ChangeSortOrder();
        }

        /// <summary>
        /// Also wired to the list view's DoubleClick, so double-clicking a row acts like Open.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            operations[0].Execute();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // The address moves up before the reload, so operation 0 lists the parent level and
            // not the old one.
            ADDRESS.Up();
            operations[0].GetFileHeads();
        }

        private void btnCopyToPC_Click(object sender, EventArgs e)
        {
            operations[1].Execute();
        }

        private void btnCopyToInstrument_Click(object sender, EventArgs e)
        {
            operations[2].Execute();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            operations[3].Execute();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current folder; on any result but OK the text box keeps its
            // old value.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = textBox1.Text;
            if (dlg.ShowDialog(this) == DialogResult.OK)
                textBox1.Text = dlg.SelectedPath;
        }
    }
}
