using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// One list window of the antenna or waveguide editor, on the pattern of CableEditorChild: a
    /// grid of RowsCount rows, one item per row with its name in the first column. The list file
    /// is text: the header line, "FileType=...", then per row that has any value a "[name]" line
    /// and one "Key=value" line per further column. Cut and copy put the selected block on the
    /// clipboard as CableEditorChild does ("min_i\tmin_j\tmax_i\tmax_j\t" and the values row by
    /// row; a single cell as bare text), and paste puts it at the top-left selected cell. The
    /// subclasses give the header, columns, keys and checks, and join the window to their
    /// editor's events: the handlers act when this window is the active list.
    /// </summary>
    class ListEditorChild : Form
    {
        const int RowsCount = 60;
        private string header;
        private string fileType;
        private string noun;
        private string[] keys;
        private string readFileName;
        private bool editedFlag;
        private DataGridView dataGridView1;
        private Label lblMessage;
        private ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// columns: the header texts; keys: the file keys of the columns after the name. A null
        /// path is a new list; when the file can't be read ReadFileName becomes "error".
        /// </summary>
        protected ListEditorChild(string path, string header, string fileType, string noun, string[] columns, string[] keys)
        {
            InitializeComponent();
            this.header = header;
            this.fileType = fileType;
            this.noun = noun;
            this.keys = keys;
            foreach (string c in columns)
                dataGridView1.Columns[dataGridView1.Columns.Add("Column" + dataGridView1.ColumnCount, c)].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[columns.Length - 1].Width = 300;
            readFileName = path;
            if (path != null && !ReadDataFromFile())
                readFileName = "error";
            if (dataGridView1.RowCount < RowsCount)
                dataGridView1.RowCount = RowsCount;
            for (int i = 0; i < dataGridView1.RowCount; i++)
                dataGridView1.Rows[i].HeaderCell.Value = Convert.ToString(i + 1);
            editedFlag = false;
        }

        public string ReadFileName
        {
            get { return readFileName; }
        }

        /// <summary>
        /// Whether text is a valid value of the column; an empty cell passes while editing but not
        /// in a named row when saving.
        /// </summary>
        protected virtual bool CheckValue(int column, string text)
        {
            return true;
        }

        /// <summary>
        /// Sends the editor's edit event (0 cut, 1 copy, 2 paste) for the context menu.
        /// </summary>
        protected virtual void SendEdit(int operType)
        {
        }

        protected bool IsActive()
        {
            return this.Equals(MdiParent.ActiveMdiChild);
        }

        private string Cell(int i, int j)
        {
            object v = dataGridView1.Rows[i].Cells[j].Value;
            return v == null ? "" : v.ToString();
        }

        private bool ReadDataFromFile()
        {
            try
            {
                using (StreamReader sr = new StreamReader(readFileName, Encoding.Default))
                {
                    if (sr.Peek() != -1 && sr.ReadLine() != header)
                    {
                        MessageBox.Show("This file isn't a valid " + noun + " file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    sr.ReadLine();
                    string[] row = null;
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.StartsWith("[") && line.EndsWith("]"))
                        {
                            if (row != null)
                                dataGridView1.Rows.Add(row);
                            row = new string[keys.Length + 1];
                            row[0] = line.Substring(1, line.Length - 2);
                        }
                        else if (row != null)
                        {
                            for (int j = 0; j < keys.Length; j++)
                                if (line.StartsWith(keys[j] + "="))
                                    row[j + 1] = line.Substring(keys[j].Length + 1);
                        }
                    }
                    if (row != null)
                        dataGridView1.Rows.Add(row);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the rows before the first one without a name, then writes every row that has a
        /// value. Save As (saveAs true) writes to path and makes it the list's file; a plain save
        /// rewrites the list's file.
        /// </summary>
        protected void WriteDataToFile(string path, bool saveAs)
        {
            dataGridView1.EndEdit();
            for (int i = 0; i < dataGridView1.RowCount && Cell(i, 0) != ""; i++)
            {
                for (int j = 1; j < dataGridView1.ColumnCount; j++)
                {
                    if (!CheckValue(j, Cell(i, j)))
                    {
                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        lblMessage.Text = "Please enter a valid value";
                        return;
                    }
                }
            }
            try
            {
                using (StreamWriter sw = new StreamWriter(saveAs ? path : readFileName, false, Encoding.Default))
                {
                    sw.WriteLine(header);
                    sw.WriteLine("FileType=" + fileType);
                    for (int i = 0; i < dataGridView1.RowCount; i++)
                    {
                        string[] cells = new string[dataGridView1.ColumnCount];
                        for (int j = 0; j < cells.Length; j++)
                            cells[j] = Cell(i, j);
                        if (string.Concat(cells) == "")
                            continue;
                        sw.WriteLine("[" + cells[0] + "]");
                        for (int j = 0; j < keys.Length; j++)
                            sw.WriteLine(keys[j] + "=" + cells[j + 1]);
                    }
                }
                if (saveAs)
                {
                    readFileName = path;
                    this.Text = path;
                }
                editedFlag = false;
                lblMessage.Text = "";
                MessageBox.Show(char.ToUpper(noun[0]) + noun.Substring(1) + " list saved!", "Congratulation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 0 cut, 1 copy, 2 paste.
        /// </summary>
        protected void EditText(int operType)
        {
            DataGridViewSelectedCellCollection sel = dataGridView1.SelectedCells;
            if (sel.Count == 0)
                return;
            int min_i = int.MaxValue, min_j = int.MaxValue, max_i = 0, max_j = 0;
            foreach (DataGridViewCell c in sel)
            {
                min_i = Math.Min(min_i, c.RowIndex);
                min_j = Math.Min(min_j, c.ColumnIndex);
                max_i = Math.Max(max_i, c.RowIndex);
                max_j = Math.Max(max_j, c.ColumnIndex);
            }
            if (operType < 2)
            {
                string text = Cell(min_i, min_j);
                if (sel.Count > 1)
                {
                    string[] values = new string[(max_i - min_i + 1) * (max_j - min_j + 1)];
                    foreach (DataGridViewCell c in sel)
                        values[(c.RowIndex - min_i) * (max_j - min_j + 1) + c.ColumnIndex - min_j] = Cell(c.RowIndex, c.ColumnIndex);
                    text = min_i + "\t" + min_j + "\t" + max_i + "\t" + max_j + "\t" + string.Join("\t", values);
                }
                Clipboard.SetDataObject(text);
                if (operType == 0)
                    foreach (DataGridViewCell c in sel)
                        c.Value = "";
            }
            else
            {
                IDataObject content = Clipboard.GetDataObject();
                if (content == null || !content.GetDataPresent(DataFormats.Text))
                    return;
                string[] f = content.GetData(DataFormats.Text).ToString().Split('\t');
                // Text that is not a copied block (its first four fields the box of the values
                // after them), such as text from another program, goes in as its first field.
                int r0, c0, r1, c1;
                if (f.Length < 4 || !int.TryParse(f[0], out r0) || !int.TryParse(f[1], out c0) || !int.TryParse(f[2], out r1) || !int.TryParse(f[3], out c1)
                    || r1 < r0 || c1 < c0 || (r1 - r0 + 1) * (c1 - c0 + 1) != f.Length - 4)
                {
                    dataGridView1.Rows[min_i].Cells[min_j].Value = f[0];
                }
                else
                {
                    int rows = r1 - r0 + 1;
                    int cols = c1 - c0 + 1;
                    for (int i = 0; i < rows && min_i + i < dataGridView1.RowCount; i++)
                        for (int j = 0; j < cols && min_j + j < dataGridView1.ColumnCount; j++)
                            dataGridView1.Rows[min_i + i].Cells[min_j + j].Value = f[4 + i * cols + j];
                }
            }
            dataGridView1.EndEdit();
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            editedFlag = true;
        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string text = e.FormattedValue.ToString();
            if (e.ColumnIndex > 0 && text.Length > 0 && !CheckValue(e.ColumnIndex, text))
            {
                lblMessage.Text = "Please enter a valid value!";
                e.Cancel = true;
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            lblMessage.Text = "";
        }

        /// <summary>
        /// Offers to save a changed list; a new list is saved through the save dialog, and
        /// dismissing it keeps the window open.
        /// </summary>
        private void ListEditorChild_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!editedFlag)
                return;
            DialogResult answer = MessageBox.Show("Save changes?", "Information", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            else if (answer == DialogResult.Yes)
            {
                if (readFileName != null)
                {
                    WriteDataToFile("", false);
                    // A save that refused a cell or failed to write keeps the window open.
                    e.Cancel = editedFlag;
                    return;
                }
                SaveFileDialog f = new SaveFileDialog();
                f.Filter = char.ToUpper(noun[0]) + noun.Substring(1) + " files(*.lst)|*.lst";
                f.AddExtension = true;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    WriteDataToFile(f.FileName, true);
                    e.Cancel = editedFlag;
                }
                else
                    e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && contextMenuStrip1 != null)
                contextMenuStrip1.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblMessage = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Location = new System.Drawing.Point(14, 26);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 45;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.Size = new System.Drawing.Size(743, 415);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 1;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.Add("&Cut", null, delegate { SendEdit(0); });
            this.contextMenuStrip1.Items.Add("C&opy", null, delegate { SendEdit(1); });
            this.contextMenuStrip1.Items.Add("&Paste", null, delegate { SendEdit(2); });
            // 
            // ListEditorChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 467);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.dataGridView1);
            this.Name = "ListEditorChild";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ListEditorChild_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
