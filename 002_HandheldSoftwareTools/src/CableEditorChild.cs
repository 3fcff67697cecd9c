/*
 * Edits a list of cables in a five-column grid (name, velocity factor, loss, frequency,
 * description), loads it from a bracket-sectioned text file, writes it back, and packs it into a
 * fixed-width byte buffer sent to a device. Save, cut/copy/paste and upload requests arrive
 * through singleton events on MessageEvent, which every open editor receives; each handler acts
 * only when its form is the active MDI child. Click and mouse-up handlers keep the
 * selection-corner fields current, and paste reads them. editedFlag tracks unsaved changes, a
 * non-empty lblMessage marks a pending validation error, and disposeFlag blocks uploads once
 * closing goes ahead. Subscriptions are made on Load and removed on Disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using static Handheld_Software_Tools.MessageEventArgs;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// One MDI child window per cable list; each grid row holds one cable, and the grid is padded
    /// with blank rows beyond the named ones.
    /// </summary>
    public class CableEditorChild : Form
    {
        /// <summary>
        /// Minimum number of grid rows. A new list gets exactly this many; a loaded list is padded
        /// up to it but keeps every row the file produced.
        /// </summary>
        const int RowsCount = 60;
        /// <summary>
        /// Number of values per cable, matching the five grid columns and the five fields of a file
        /// section.
        /// </summary>
        const int ColumnCount = 5;
        /// <summary>
        /// Path read from or last saved to; null for a new list and set to "error" when loading
        /// fails. A plain save writes to this path.
        /// </summary>
        private string readFileName;
        /// <summary>
        /// Set by any cell value change, cleared after Load and after a successful write; closing
        /// prompts to save only while it is set.
        /// </summary>
        private bool editedFlag;
        /// <summary>
        /// Set in FormClosing when the close is not cancelled, so an upload request that reaches a
        /// closing editor is ignored.
        /// </summary>
        private bool disposeFlag;
        /// <summary>
        /// Shift state as last seen by the grid's key events; while set, clicks extend the
        /// selection instead of replacing it.
        /// </summary>
        private bool shiftFlag;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        // These are the coordinates used to draw on the grid
        private int cStartCell;
        private int rStartCell;
        /// <summary>
        /// cPosition/rPosition are the cell where a plain-text paste lands, the top-left of the
        /// last click selection.
        /// </summary>
        private int cPosition;
        private int rPosition;
        /// <summary>
        /// cEndCell/rEndCell form the opposite corner to the start cell; ChangeSelection selects
        /// the rectangle between the two.
        /// </summary>
        private int cEndCell;
        private int rEndCell;
        /// <summary>
        /// Designer container owning the context menu; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opens an empty list: no file name and RowsCount blank rows.
        /// </summary>
        public CableEditorChild()
        {
            InitializeComponent();
            dataGridView1.RowCount = RowsCount;
            // The values below are used in getting the coordinates
            // of where the mouse were dragged to
            cStartCell = 0;
            rStartCell = 0;
            cEndCell = 0;
            rEndCell = 0;
            cPosition = 0;
            rPosition = 0;
            disposeFlag = false;
        }

        /// <summary>
        /// Opens the list in file fn. On a failed read, ReadFileName returns "error" and the grid
        /// is left unpadded, since the constructor returns before padding.
        /// </summary>
        public CableEditorChild(string fn)
        {
            InitializeComponent();
            readFileName = fn;
            cStartCell = 0;
            rStartCell = 0;
            cEndCell = 0;
            rEndCell = 0;
            cPosition = 0;
            rPosition = 0;
            disposeFlag = false;
            if (readFileName != null)
            {
                if (!ReadDataFromFile())
                {
                    readFileName = "error";
                    return;
                }
                // Rows added by ReadDataFromFile come first; fewer than RowsCount rows are padded
                // with blank ones, a longer file keeps all its rows.
                if (dataGridView1.Rows.Count < RowsCount) dataGridView1.RowCount = RowsCount;
            } 
        }

        public string ReadFileName
        {
            get { return readFileName; }
        }

        /// <summary>
        /// Runs once the form is created: hooks the three bus events, numbers the row headers and
        /// shows the cable count.
        /// </summary>
        private void CableEditorChild_Load(object sender, EventArgs e)
        {
            //register event handle
            MessageEvent.WriteCableToFileEvent.Instance().OnWriteCableToFile += new MessageEvent.WriteCableToFileEvent.WriteCableToFileHandler(OnWriteDataToFile);
            MessageEvent.EditCmdToCableChildEvent.Instance().OnEditCmdToCableChild += new MessageEvent.EditCmdToCableChildEvent.EditCmdToCableChildHandler(OnEditText);
            MessageEvent.UploadCbFileEvent.Instance().OnUploadCbFile += new MessageEvent.UploadCbFileEvent.UploadCbFileHandler(OnUploadCableList);
            // CableEditorChild_Disposed removes the three handlers added above and notifies the
            // bus.
            this.Disposed += new EventHandler(CableEditorChild_Disposed);
            //set numbers of rowheaders
            SetRowheaderNum();
            // The rows with a name, as the grid is padded with blank rows.
            int cables = 0;
            // Counts every row with a non-null name anywhere in the grid, so a named row below a
            // blank one is counted too.
            foreach (DataGridViewRow row in dataGridView1.Rows) if (row.Cells[0].Value != null) cables++;
            label1.Text += Convert.ToString(cables) + " cables";
            // Clears any flag set while the grid was filled, so a freshly opened list counts as
            // unedited.
            editedFlag = false;
        }
                
        /// <summary>
        /// Applied when the window handle is created, adding these style bits on top of the Fixed3D
        /// border set in InitializeComponent.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0xC0000;    //Turn on WS_SYSMENU and WS_THICKFRAME
                return cp;
            }
        }

        /// <summary>
        /// Writes 1-based numbers into the row headers: row 0 shows "1", row 59 shows "60".
        /// </summary>
        private void SetRowheaderNum()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].HeaderCell.Value = Convert.ToString(i + 1);
            }
            // Commits any cell edit in progress.
            dataGridView1.EndEdit();
        }

        /// <summary>
        /// Parses the file into grid rows and returns false after showing a message if the header
        /// line is wrong or reading throws. The expected layout is a "[Cable File]" line, one
        /// skipped line, then sections: a "[name]" line followed by key=value lines. For example
        /// "[A]", "PropagationVelocity=0.66", "InsertionLoss=0.2" gives a row with name A, 0.66,
        /// 0.2 and empty frequency and description. An empty file passes the header check and
        /// yields no rows.
        /// </summary>
        private bool ReadDataFromFile()
        {
            StreamReader sr = null;
            try
            {
                DataGridViewRowCollection rows = dataGridView1.Rows;
                String strText = "";
                // Uses the system default code page, the same encoding OnWriteDataToFile writes
                // with, so names round-trip between save and load.
                sr = new StreamReader(readFileName, System.Text.Encoding.Default);//保持文件读取的正确性
                // Peek returns -1 at end of file, so an empty file skips this check instead of
                // failing it.
                if (sr.Peek() != -1 && (!sr.ReadLine().Equals("[Cable File]")))
                {
                    MessageBox.Show("This file isn't a valid cable file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sr.Close();
                    return false;
                }
                if (sr.Peek() != -1)//跳过FileType一行
                    sr.ReadLine();
                // True while strText holds a line read but not yet handled.
                bool hasLine = false;
                if (sr.Peek() != -1)
                {
                    strText = sr.ReadLine();
                    hasLine = true;
                }
                while (hasLine)
                {
                    string[] cells = new string[ColumnCount];
                    // Lines before the first section header are skipped one by one in the else
                    // branch.
                    if (strText.StartsWith("[") && strText.EndsWith("]"))
                    {
                        // The name is the text between the brackets: "[A]" gives "A", and "[]"
                        // gives an empty name.
                        cells[0] = strText.Substring(1, strText.Length - 2);
                        hasLine = false;
                        // Reads key lines until the next "[...]" line. That line is kept in
                        // strText, and hasLine stays true so the outer loop starts a new section from
                        // it. At end of file hasLine is false and the loop ends after this row is
                        // added.
                        while (sr.Peek() != -1)
                        {
                            hasLine = true;
                            strText = sr.ReadLine();
                            if (strText.StartsWith("[") && strText.EndsWith("]"))
                            {
                                break;
                            }
                            hasLine = false;
                            // Keys match by prefix and the value is everything after the first
                            // '='; unknown keys are ignored, a repeated key keeps its last value,
                            // and a key that never appears leaves its cell null.
                            if (strText.StartsWith("PropagationVelocity")) cells[1] = strText.Substring(strText.IndexOf("=") + 1);
                            if (strText.StartsWith("InsertionLoss")) cells[2] = strText.Substring(strText.IndexOf("=") + 1);
                            if (strText.StartsWith("Frequency")) cells[3] = strText.Substring(strText.IndexOf("=") + 1);
                            if (strText.StartsWith("Description")) cells[4] = strText.Substring(strText.IndexOf("=") + 1);
                        }
                        // One row per section, including a section with no key lines, which gets a
                        // name and four empty cells.
                        rows.Add(cells);
                    }
                    else
                    {
                        if (sr.Peek() != -1)
                        {
                            strText = sr.ReadLine();
                            hasLine = true;
                        }
                        else
                        {
                            hasLine = false;
                        }
                    }
                }
                sr.Close();
            }
            catch (Exception e)
            {
                // The reader is closed on the error path too, releasing the file.
                if (sr != null) sr.Close();
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the grid when this is the active child; also called directly from FormClosing. All
        /// leading named rows are validated first and any bad value aborts the save with a message,
        /// leaving the file untouched and editedFlag set. e.saveAs picks e.writeFileName over
        /// readFileName as the target.
        /// </summary>
        private void  OnWriteDataToFile(object sender,WriteCableToFileArgs e)
        {
            // Every open editor receives the bus event; this check restricts the save to the one
            // the user is working in.
            if (this.CanFocus && (this.Handle == MdiParent.ActiveMdiChild.Handle))
            {//activechild
                try
                {
                    // Commits the cell being edited so its text is included in the checks and the
                    // file.
                    dataGridView1.EndEdit();
                    int cableCount = 0;
                    int i = 0;
                    // cableCount is the number of rows before the first row with a null name; only
                    // those rows are validated below.
                    for (; i < dataGridView1.RowCount; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[0].Value == null)
                        {
                            break;
                        }
                        cableCount++;
                    }                    
                    int j;
                    // Column 1 must be a non-negative decimal from 0 to 1, column 2 from 0 to 5,
                    // column 3 any decimal with an optional minus sign; the description is not
                    // checked. An empty cell fails the pattern, so a named row needs all three
                    // numbers.
                    for (i = 0; i < cableCount; i++)
                    {
                        for (j = 1; j < 4; j++)
                        {
                            switch (j)
                            {
                                case 1:
                                    // The pattern takes digits with an optional fraction: "0.66"
                                    // passes, ".66", "1e3" and "-1" fail. In .NET \d also matches
                                    // non-ASCII digits such as full-width ones; CheckValue rejects
                                    // those because their code points lie above '9'.
                                    if (!Regex.IsMatch(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue), @"^\d+(\.\d+)?$") || CheckValue(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue)))
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value";
                                        return;                                       
                                    }
                                    // Range check after the text is known to be numeric: "1.2" is
                                    // rejected, "0" and "1" are accepted.
                                    if (Convert.ToSingle(dataGridView1.Rows[i].Cells[j].FormattedValue) < 0 || Convert.ToSingle(dataGridView1.Rows[i].Cells[j].FormattedValue) > 1)
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value";
                                        return;
                                    }
                                    break;
                                case 2:
                                    if (!Regex.IsMatch(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue), @"^\d+(\.\d+)?$") || CheckValue(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue)))
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value";
                                        return;
                                    }
                                    if (Convert.ToSingle(dataGridView1.Rows[i].Cells[j].FormattedValue) < 0 || Convert.ToSingle(dataGridView1.Rows[i].Cells[j].FormattedValue) > 5)
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value";
                                        return;
                                    }
                                    break;
                                case 3:
                                    // Frequency may be negative: "-3.5" passes, "3." fails. No
                                    // range is enforced for it.
                                    if (!Regex.IsMatch(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue), @"^(-?\d+)(\.\d+)?$") || CheckValue(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue)))
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value";
                                        return;
                                    }
                                    break;
                            }
                            
                        }
                    }

                    StreamWriter sw;
                    // Save As writes to the chosen path; a plain save overwrites the file the list
                    // came from. The writer replaces any existing content.
                    if (e.saveAs)
                    {
                        sw = new StreamWriter(e.writeFileName, false, System.Text.Encoding.Default);
                    }
                    else
                    {
                        sw = new StreamWriter(readFileName, false, System.Text.Encoding.Default);
                    }
                    // The reader checks this first line and skips the second, so both must stay in
                    // this order.
                    sw.WriteLine("[Cable File]");
                    
                    sw.WriteLine("FileType=COAX");
                    bool hasValue;
                    string[] cellValue;
                    // Writes every row with at least one non-empty cell, not just the counted
                    // ones; blank padding rows produce nothing.
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        if (row != null)
                        {
                            hasValue = false;
                            cellValue = new string[ColumnCount];
                            for (i = 0; i < ColumnCount; i++)
                            {
                                // EditedFormattedValue is the text the grid shows; empty cells
                                // stay null in cellValue and are written as "Key=" with nothing
                                // after it.
                                if (row.Cells[i].EditedFormattedValue != null && row.Cells[i].EditedFormattedValue.ToString().Length > 0)
                                {
                                    cellValue[i] = row.Cells[i].EditedFormattedValue.ToString();
                                    hasValue = true;
                                }
                            }
                            if (hasValue)
                            {
                                // Same section layout and key names that ReadDataFromFile parses,
                                // so a saved file loads back into the same rows, e.g. "[A]",
                                // "PropagationVelocity=0.66", "InsertionLoss=0.2",
                                // "Frequency=100", "Description=".
                                sw.WriteLine("[" + cellValue[0] + "]");
                                sw.WriteLine("PropagationVelocity=" + cellValue[1]);
                                sw.WriteLine("InsertionLoss=" + cellValue[2]);
                                sw.WriteLine("Frequency=" + cellValue[3]);
                                sw.WriteLine("Description=" + cellValue[4]);
                            }
                        }
                    }
                    sw.Close();
                    // A plain save from FormClosing passes an empty writeFileName, so the name and
                    // title stay as they were; Save As adopts the new path for later plain saves.
                    if (e.writeFileName.Length > 0)
                    {
                        readFileName = e.writeFileName;
                        this.Text = e.writeFileName;
                    }
                    // Cleared only after a completed write; FormClosing reads it afterwards to
                    // tell whether the save succeeded.
                    editedFlag = false;
                    MessageBox.Show("Cable list saved!", "Congratulation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        //edit the grid according to the operation type
        private void OnEditText(object sender, EditCmdToCableChildArgs e)
        {
            if (this.CanFocus && (this.Handle == MdiParent.ActiveMdiChild.Handle))
            {//activechild
                // The bounding box is taken from all selected cells: rows min_i..max_i and columns
                // min_j..max_j. With no cell selected it stays at 0; cut and copy then do nothing.
                int min_i = dataGridView1.SelectedCells.Count > 0 ? dataGridView1.SelectedCells[0].RowIndex : 0;
                int min_j = dataGridView1.SelectedCells.Count > 0 ? dataGridView1.SelectedCells[0].ColumnIndex : 0;
                int max_i = min_i;
                int max_j = min_j;
                for (int k = 1; k < dataGridView1.SelectedCells.Count; k++)
                {
                    if (dataGridView1.SelectedCells[k].RowIndex < min_i)
                    {
                        min_i = dataGridView1.SelectedCells[k].RowIndex;
                    }
                    if (dataGridView1.SelectedCells[k].RowIndex > max_i)
                    {
                        max_i = dataGridView1.SelectedCells[k].RowIndex;
                    }
                    if (dataGridView1.SelectedCells[k].ColumnIndex < min_j)
                    {
                        min_j = dataGridView1.SelectedCells[k].ColumnIndex;
                    }
                    if (dataGridView1.SelectedCells[k].ColumnIndex > max_j)
                    {
                        max_j = dataGridView1.SelectedCells[k].ColumnIndex;
                    }
                }
                string copy_str;
                string[] temp_arr;
                int index;
                IDataObject paste_content;
                string[] temp_str_arr, value_str_arr;
                int paste_columnCount;
                string[] temp;
                switch (e.operType)
                {
                    case 0:   //cut
                        if (dataGridView1.SelectedCells.Count > 0)
                        {
                            copy_str = "";
                            // A single cell copies the text the grid shows, including an edit in
                            // progress, then blanks the cell.
                            if (dataGridView1.SelectedCells.Count == 1)
                            {
                                copy_str = Convert.ToString(dataGridView1.SelectedCells[0].EditedFormattedValue);
                                dataGridView1.SelectedCells[0].Value = "";
                            }
                            else
                            {
                                // The four box bounds, each followed by a tab, head the clipboard
                                // string.
                                temp = new string[8];
                                temp [0]= min_i.ToString();
                                temp [1]= "\t";
                                temp [2]= min_j.ToString();
                                temp [3]= "\t";
                                temp [4]= max_i.ToString();
                                temp [5]= "\t";
                                temp [6]= max_j.ToString();
                                temp [7]= "\t";
                                copy_str = string.Concat(temp);
                                // One slot per cell of the bounding box: 2 rows by 2 columns gives
                                // 4 slots.
                                temp_arr = new string[(max_i - min_i + 1) * (max_j - min_j + 1)];
                                index = 0;
                                for (int k = 0; k < dataGridView1.SelectedCells.Count; k++)
                                {
                                    // Each selected cell goes to its row-major slot inside the
                                    // bounding box. For a box of rows 2-3 and columns 1-2, the
                                    // cell at (3,1) lands at (3-2)*2 + (1-1) = 2. SelectedCells
                                    // comes in no fixed order, so this reorders it. The slots of
                                    // cells left out of the selection stay empty.
                                    index = (dataGridView1.SelectedCells[k].RowIndex - min_i) * (max_j - min_j + 1) + dataGridView1.SelectedCells[k].ColumnIndex - min_j;
                                    temp_arr[index] = Convert.ToString(dataGridView1.SelectedCells[k].FormattedValue);
                                }
                                // Appends each slot plus a tab and then drops the final tab; for
                                // a, b, c, d the body becomes "a\tb\tc\td".
                                for (int k = 0; k < temp_arr.Length; k++)
                                {
                                    copy_str += temp_arr[k] + "\t";
                                }
                                copy_str = copy_str.Substring(0, copy_str.Length - 1);
                                // Cells are blanked only after their values were collected, so the
                                // clipboard keeps the old text.
                                for (int k = 0; k < dataGridView1.SelectedCells.Count; k++)
                                {
                                    dataGridView1.SelectedCells[k].Value = "";
                                }
                            }
                            // A string data object is stored as text, which the paste branch reads
                            // back through DataFormats.Text.
                            Clipboard.SetDataObject(copy_str);
                            dataGridView1.EndEdit();
                        }
                        break;
                    // Same string as cut, with the cells left unchanged.
                    case 1:  //copy
                        if (dataGridView1.SelectedCells.Count > 0)
                        {
                            copy_str = "";
                            if (dataGridView1.SelectedCells.Count == 1)
                            {
                                copy_str = Convert.ToString(dataGridView1.SelectedCells[0].EditedFormattedValue);
                            }
                            else
                            {
                                temp = new string[8];
                                temp[0] = min_i.ToString();
                                temp[1] = "\t";
                                temp[2] = min_j.ToString();
                                temp[3] = "\t";
                                temp[4] = max_i.ToString();
                                temp[5] = "\t";
                                temp[6] = max_j.ToString();
                                temp[7] = "\t";
                                copy_str = string.Concat(temp);
                                temp_arr = new string[(max_i - min_i + 1) * (max_j - min_j + 1)];
                                index = 0;
                                for (int k = 0; k < dataGridView1.SelectedCells.Count; k++)
                                {
                                    // Same row-major slot formula as in cut.
                                    index = (dataGridView1.SelectedCells[k].RowIndex - min_i) * (max_j - min_j + 1) + dataGridView1.SelectedCells[k].ColumnIndex - min_j; 
                                    temp_arr[index] = Convert.ToString(dataGridView1.SelectedCells[k].FormattedValue);
                                }
                                for (int k = 0; k < temp_arr.Length; k++)
                                {
                                    copy_str += temp_arr[k] + "\t";
                                }
                                copy_str = copy_str.Substring(0, copy_str.Length - 1);
                            }
                            Clipboard.SetDataObject(copy_str);
                            dataGridView1.EndEdit();
                        }
                        break;
                    // A box string is written at the top-left of the current selection
                    // (rStartCell, cStartCell), not at the box's original position; any other text
                    // fills one cell.
                    case 2:   //paste
                        if (Clipboard.GetDataObject() != null)
                        {
                            paste_content = Clipboard.GetDataObject();
                            if (paste_content.GetDataPresent(DataFormats.Text))
                            {
                                copy_str = paste_content.GetData(DataFormats.Text).ToString();
                                temp_str_arr = copy_str.Split('\t');
                                // Text that is not a box (fewer than four tab fields, or four
                                // fields that are not a box holding the values after them) is
                                // plain text, such as a single-cell copy or text from another
                                // program. Only the first field goes into the current cell at
                                // rPosition/cPosition.
                                if (temp_str_arr.Length < 4 || !int.TryParse(temp_str_arr[0].Trim(), out min_i) || !int.TryParse(temp_str_arr[1].Trim(), out min_j)
                                    || !int.TryParse(temp_str_arr[2].Trim(), out max_i) || !int.TryParse(temp_str_arr[3].Trim(), out max_j)
                                    || max_i < min_i || max_j < min_j || (max_i - min_i + 1) * (max_j - min_j + 1) != temp_str_arr.Length - 4)
                                {
                                    dataGridView1.Rows[rPosition].Cells[cPosition].Value = temp_str_arr[0];
                                }
                                else
                                {
                                    // The values that follow the four bound numbers, in row-major
                                    // order.
                                    value_str_arr = new string[temp_str_arr.Length - 4];
                                    for (int k = 0; k < value_str_arr.Length; k++)
                                    {
                                        value_str_arr[k] = temp_str_arr[k + 4];
                                    }
                                    // Width of the copied box, e.g. 4 values over 2 rows gives 2
                                    // columns; it stays the stride into the values even if columns
                                    // are clipped below.
                                    paste_columnCount = value_str_arr.Length / (max_i - min_i + 1);
                                    // Clips the box to the rows left below the start row: with 60
                                    // rows, rStartCell 58 and a 5-row box, 60-1-58 = 1 < 4, so
                                    // max_i becomes min_i + 1 and 2 rows are pasted.
                                    if (dataGridView1.RowCount - 1 - rStartCell < max_i - min_i)
                                    {
                                        max_i = min_i + dataGridView1.RowCount - 1 - rStartCell;
                                    }
                                    // Same clipping for columns: with 5 columns, cStartCell 3 and
                                    // a 3-wide box, 5-1-3 = 1 < 2, so only 2 columns are pasted.
                                    if (dataGridView1.ColumnCount - 1 - cStartCell < max_j - min_j)
                                    {
                                        max_j = min_j + dataGridView1.ColumnCount - 1 - cStartCell;
                                    }
                                    // Source index uses the unclipped width, so clipped columns
                                    // are skipped rather than shifting later values; target
                                    // (rStartCell+1, cStartCell) reads value 1*2 + 0 = 2 for a
                                    // 2-wide box.
                                    for (int i = rStartCell; i <= max_i - min_i + rStartCell; i++)
                                    {
                                        for (int j = cStartCell; j <= max_j - min_j + cStartCell; j++)
                                        {
                                            dataGridView1.Rows[i].Cells[j].Value = value_str_arr[(i - rStartCell) * paste_columnCount + (j - cStartCell)];
                                        }
                                    }
                                }
                                // Commits the pasted values.
                                dataGridView1.EndEdit();
                            }
                        }
                        break;
                }
             }
        }

        //draw the range of selected cells
        private void ChangeSelection()
        {
            // Selects every cell between the start and end corners; Min/Max allow either corner to
            // be the top-left. It adds to the existing selection, so callers clear it first.
            for (int i = Math.Min(rStartCell, rEndCell); i <= Math.Max(rStartCell, rEndCell); i++)
            {
                for (int j = Math.Min(cStartCell, cEndCell); j <= Math.Max(cStartCell, cEndCell); j++)
                {
                    dataGridView1.Rows[i].Cells[j].Selected = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the selection after each click: a plain click selects one cell and makes it the
        /// new start corner, a Shift-click selects the rectangle from the start corner to the
        /// clicked cell.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView1.ClearSelection();
            // A click on the top-left corner header selects the whole grid. The bounds are the
            // last row and 4, ColumnCount - 1.
            if (e.RowIndex < 0 && e.ColumnIndex < 0)
            {
                rPosition = 0;
                cPosition = 0;
                rStartCell = 0;
                cStartCell = 0;
                rEndCell = dataGridView1.RowCount - 1;
                cEndCell = 4;
                ChangeSelection();
            }
            else
            {
                // Header clicks can leave -1 in the start fields through the plain branch below;
                // these replace a negative value before it is used as a corner.
                if (rStartCell < 0)
                {
                    rStartCell = e.RowIndex;
                }
                if (cStartCell < 0)
                {
                    cStartCell = 0;
                }
                rEndCell = e.RowIndex;
                cEndCell = e.ColumnIndex;
                if (shiftFlag)
                {
                    // Shift-clicks on headers are left to the header handlers.
                    if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                    // The plain-paste target moves to the smaller row and column of the old target
                    // and the clicked cell.
                    rPosition = Math.Min(rPosition, e.RowIndex);
                    cPosition = Math.Min(cPosition, e.ColumnIndex);
                    ChangeSelection();
                }
                else
                {
                    // A header click (index -1) selects nothing here, yet it still becomes the
                    // start corner and paste target below.
                    if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    }
                    rStartCell = e.RowIndex;
                    cStartCell = e.ColumnIndex;
                    rPosition = e.RowIndex;
                    cPosition = e.ColumnIndex;
                }
            }
        }

        /// <summary>
        /// Selects a whole row (all five columns), or with Shift the rectangle from the start
        /// corner to that row across every column. Any exception is ignored, leaving the selection
        /// as far as it got.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[0];
                dataGridView1.ClearSelection();
                if (rStartCell < 0)
                {
                    rStartCell = e.RowIndex;
                }
                if (cStartCell < 0)
                {
                    cStartCell = 0;
                }
                // Math.Max maps a -1 row index to row 0.
                rEndCell = Math.Max(e.RowIndex, 0);
                // A row selection ends in the last of the five columns.
                cEndCell = 4;
                if (shiftFlag)
                {
                    rPosition = Math.Min(rPosition, Math.Max(e.RowIndex, 0));
                    cPosition = 0;
                    ChangeSelection();
                }
                else
                {
                    // A plain row-header click selects all five cells of the row and makes its
                    // first cell the start corner and paste target.
                    for (int i = 0; i < ColumnCount; i++)
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[i].Selected = true;
                    }
                    rStartCell = e.RowIndex;
                    cStartCell = 0;
                    rPosition = Math.Max(e.RowIndex, 0);
                    cPosition = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Selects a whole column down every grid row, or with Shift the rectangle from the start
        /// corner to that column over all rows. Any exception is ignored.
        /// </summary>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Moves the current cell to the top of the clicked column before the selection is
                // rebuilt.
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[e.ColumnIndex];
                dataGridView1.ClearSelection();
                if (rStartCell < 0)
                {
                    rStartCell = 0;
                }
                if (cStartCell < 0)
                {
                    cStartCell = e.ColumnIndex;
                }
                // A column header click selects every row of that column.
                rEndCell = dataGridView1.RowCount - 1;
                cEndCell = Math.Max(e.ColumnIndex, 0);
                if (shiftFlag)
                {
                    rPosition = 0;
                    cPosition = Math.Min(cPosition, Math.Max(e.ColumnIndex, 0));
                    ChangeSelection();
                }
                else
                {
                    // A plain column-header click selects the column in every row and makes its
                    // top cell the start corner and paste target.
                    for (int i = 0; i < dataGridView1.RowCount; i++)
                    {
                        dataGridView1.Rows[i].Cells[e.ColumnIndex].Selected = true;
                    }
                    rStartCell = 0;
                    cStartCell = e.ColumnIndex;
                    rPosition = 0;
                    cPosition = Math.Max(e.ColumnIndex, 0);
                }
            }
            catch { }
        }

        /// <summary>
        /// After any mouse release, including the end of a drag, moves the start corner to the
        /// smallest row and column among the selected cells, so a paste follows drag selections
        /// too. Cells (5,2) and (3,4) give start (3,2). With nothing selected the corner is left as
        /// it was.
        /// </summary>
        private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.SelectedCells.Count == 0)
            {
                return;
            }
            rStartCell = dataGridView1.SelectedCells[0].RowIndex;
            cStartCell = dataGridView1.SelectedCells[0].ColumnIndex;
            for (int i = 1; i < dataGridView1.SelectedCells.Count; i++)
            {
                if (dataGridView1.SelectedCells[i].RowIndex < rStartCell)
                {
                    rStartCell = dataGridView1.SelectedCells[i].RowIndex;
                }
                if (dataGridView1.SelectedCells[i].ColumnIndex < cStartCell)
                {
                    cStartCell = dataGridView1.SelectedCells[i].ColumnIndex;
                }
            }
        }

        //to mark whether it is shift pressed down
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only key events raised on the grid update the flag; KeyUp below sets it the same way
            // from the modifiers reported with the event.
            if (e.Shift)
            {
                shiftFlag = true;
            }
            else
            {
                shiftFlag = false;
            }
        }

        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                shiftFlag = true;
            }
            else
            {
                shiftFlag = false;
            }
        }

        /// <summary>
        /// Any value change marks the list as edited, including changes made by cut and paste.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!editedFlag) editedFlag = true;
        }

        /// <summary>
        /// Checks an edited cell with the same patterns and ranges as save and upload. A failure
        /// cancels the commit, keeping the editor open on that cell, and puts text in lblMessage;
        /// CellEndEdit clears it once a value passes. FormClosing and upload treat that text as a
        /// pending error.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            switch (e.ColumnIndex)
            {               
                case 1:
                    // An empty cell passes, so padding rows and half-filled rows can be left while
                    // editing.
                    if (e.FormattedValue.ToString().Length < 1) return;
                    if (!Regex.IsMatch(e.FormattedValue.ToString(), @"^\d+(\.\d+)?$") || CheckValue(e.FormattedValue.ToString()))
                    {
                        lblMessage.Text = "Please enter a valid value!";
                        e.Cancel = true;
                    }
                    else
                    {
                        // Velocity factor must lie within 0 to 1 inclusive, e.g. "0.66" is
                        // accepted and "1.5" refused.
                        if (Convert.ToSingle(e.FormattedValue) < 0 || Convert.ToSingle(e.FormattedValue) > 1)
                        {
                            lblMessage.Text = "Please enter a valid value!";
                            e.Cancel = true;
                        }
                    }
                    break;
                case 2:
                    if (e.FormattedValue.ToString().Length < 1) return;
                    if (!Regex.IsMatch(e.FormattedValue.ToString(), @"^\d+(\.\d+)?$") || CheckValue(e.FormattedValue.ToString()))
                    {
                        lblMessage.Text = "Please enter a valid value!";
                        e.Cancel = true;
                    }
                    else
                    {
                        // Loss must lie within 0 to 5 inclusive.
                        if (Convert.ToSingle(e.FormattedValue) < 0 || Convert.ToSingle(e.FormattedValue) > 5)
                        {
                            lblMessage.Text = "Please enter a valid value!";
                            e.Cancel = true;
                        }
                    }
                    break;
                case 3:
                    if (e.FormattedValue.ToString().Length < 1) return;
                    // Frequency accepts a leading minus sign and has no range limit.
                    if (!Regex.IsMatch(e.FormattedValue.ToString(), @"^(-?\d+)(\.\d+)?$") || CheckValue(e.FormattedValue.ToString()))
                    {
                        lblMessage.Text = "Please enter a valid value!";
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs only after the cell passed validation, so clearing here ends the pending-error
        /// state.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            lblMessage.Text = "";
        }

        /// <summary>
        /// Returns true when a character above '9' remains after removing the first '-' and the
        /// first '.': "1.5" becomes "15" and returns false, "12a" returns true. Every caller
        /// applies a digit regex first, and this rejects non-ASCII digits that \d lets through,
        /// since their code points are above '9'.
        /// </summary>
        private bool CheckValue(String value)
        {
            //check the minus,remove the minus if exists 
            if (value.IndexOf('-') >= 0) value = value.Remove(value.IndexOf('-'), 1);
            //check the decimal point,remove the first one if exists
            if (value.IndexOf('.') >= 0) value = value.Remove(value.IndexOf('.'), 1);

            foreach (char c in value.ToCharArray())
            {
                if (c > '9')
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks before closing a list with unsaved changes: Yes saves and closes only if the save
        /// worked, No closes and drops the changes, Cancel keeps the form open.
        /// </summary>
        private void CableEditorChild_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (editedFlag)
            {
                // A non-empty message label marks an unresolved validation error: the window
                // stays open for the cell to be fixed.
                if (lblMessage.Text != "")
                {
                    MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Puts the current cell back into edit mode so the user can correct the value.
                    dataGridView1.BeginEdit(true);
                    e.Cancel = true;
                    return;
                }
                DialogResult dialogResult = MessageBox.Show("Save changes?", "Information", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // OnWriteDataToFile acts on the active child only; closing the editor asks
                    // each child in turn.
                    this.Activate();
                    if (readFileName != null && readFileName.Length > 0)
                    {
                        // A file-backed list is saved in place with saveAs false and an empty
                        // target name, so the file name stays the same.
                        OnWriteDataToFile(readFileName, new WriteCableToFileArgs("",false));
                    }
                    else
                    {
                        // A list with no file name asks for one; cancelling the dialog cancels the
                        // close as well.
                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                        saveFileDialog1.Filter = "Cable files(*.lst)|*.lst";
                        saveFileDialog1.RestoreDirectory = true;
                        saveFileDialog1.FilterIndex = 1;
                        saveFileDialog1.Title = "Save Files";
                        saveFileDialog1.AddExtension = true;
                        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // Save As to the chosen path, which also becomes the form's file name
                            // and title.
                            OnWriteDataToFile(this, new WriteCableToFileArgs(saveFileDialog1.FileName, true));
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    // A save that refused a cell or failed to write leaves editedFlag set: the
                    // form stays open with the changes.
                    if (editedFlag) e.Cancel = true;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true; 
                }
            }
            // Once the form closes, OnUploadCableList ignores this editor until it is disposed and
            // unsubscribed.
            disposeFlag = !e.Cancel;
        }

        /// <summary>
        /// Removes the handlers added on Load; a new delegate with the same target and method
        /// removes the matching subscription. Then tells the bus an editor has closed.
        /// </summary>
        private void CableEditorChild_Disposed(object sender, EventArgs e)
        {
            MessageEvent.WriteCableToFileEvent.Instance().OnWriteCableToFile -= new MessageEvent.WriteCableToFileEvent.WriteCableToFileHandler(OnWriteDataToFile);
            MessageEvent.EditCmdToCableChildEvent.Instance().OnEditCmdToCableChild -= new MessageEvent.EditCmdToCableChildEvent.EditCmdToCableChildHandler(OnEditText);
            MessageEvent.UploadCbFileEvent.Instance().OnUploadCbFile -= new MessageEvent.UploadCbFileEvent.UploadCbFileHandler(OnUploadCableList);
            MessageEvent.ClosedToCableEditorEvent.Instance().SendMessage();
        }

        //upload the active cable list
        private void OnUploadCableList(object sender, EventArgs e)
        {
            // Commits the cell in progress; every open editor receiving the event does this, even
            // if it does not upload.
            dataGridView1.EndEdit();
            // Skips editors that are closing or not active, and any with a pending validation
            // error.
            if (!disposeFlag && MdiParent.ActiveMdiChild.Equals(this))
            {
                if (lblMessage.Text != "")
                {
                    return;
                }
                int cableCount = 0;
                int result;
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (dataGridView1.Rows[i].Cells[0].Value == null)
                    {
                        break;
                    }
                    cableCount++;
                }
                if (cableCount > 0)
                {
                    int i;
                    int j;
                    for (i = 0; i < cableCount; i++)
                    {
                        for (j = 1; j < 4; j++)
                        {
                            switch (j)
                            {
                                case 1:
                                    // Same checks as the save path, but on trimmed text, so
                                    // surrounding spaces are accepted here.
                                    if (!Regex.IsMatch(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue).Trim(), @"^\d+(\.\d+)?$") || CheckValue(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue).Trim()))
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value!";
                                        return;
                                    }
                                    if (Convert.ToSingle(dataGridView1.Rows[i].Cells[j].FormattedValue) < 0 || Convert.ToSingle(dataGridView1.Rows[i].Cells[j].FormattedValue) > 1)
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value!";
                                        return;
                                    }
                                    break;
                                case 2:
                                    if (!Regex.IsMatch(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue).Trim(), @"^\d+(\.\d+)?$") || CheckValue(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue).Trim()))
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value!";
                                        return;
                                    }
                                    if (Convert.ToSingle(dataGridView1.Rows[i].Cells[j].FormattedValue) < 0 || Convert.ToSingle(dataGridView1.Rows[i].Cells[j].FormattedValue) > 5)
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value!";
                                        return;
                                    }
                                    break;
                                case 3:
                                    if (!Regex.IsMatch(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue).Trim(), @"^(-?\d+)(\.\d+)?$") || CheckValue(Convert.ToString(dataGridView1.Rows[i].Cells[j].FormattedValue).Trim()))
                                    {
                                        MessageBox.Show("Invalid parameter(s)!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        lblMessage.Text = "Please enter a valid value!";
                                        return;
                                    }
                                    break;
                            }
                        }
                    }
                    // The record count includes the header record, so it is cableCount + 1.
                    string cmdString = "SendFILE " + Convert.ToString(cableCount + 1) + "," + Convert.ToString((cableCount + 1) * 38) + ", CABLCUST";
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(this.Text);
                    string unit1 = "Velo";
                    string unit2 = "Loss";
                    // Command bytes, 38 bytes per record, plus one byte for the LF after the
                    // command; a command of L bytes with 3 cables needs L + 152 + 1 bytes.
                    byte[] sendValue = new byte[Encoding.ASCII.GetBytes(cmdString).Length + (cableCount + 1) * 38 + 1];
                    byte[] temp;
                    int k;
                    for (i = 0; i < Encoding.ASCII.GetBytes(cmdString).Length; i++)
                    {
                        sendValue[i] = Encoding.ASCII.GetBytes(cmdString)[i];
                    }
                    // i now equals the command length, so the LF lands right after the command
                    // text.
                    sendValue[i] = 0x0A;
                    // Header record: the first 25 gb2312-encoded bytes of the window title's file
                    // name without extension, padded with spaces.
                    for (j = 0; j < 25; j++)
                    {
                        if (j < Encoding.GetEncoding("gb2312").GetBytes(fileName).Length)
                        {
                            sendValue[i + 1 + j] = Encoding.GetEncoding("gb2312").GetBytes(fileName)[j];
                        }
                        else
                        {
                            sendValue[i + 1 + j] = Convert.ToByte(' ');
                        }
                    }
                    // Rest of the header record: "Velo" at offsets 26-29 past the command, two
                    // spaces, "Loss" at 32-35, a space, then CR and LF at 37-38. The first cable
                    // record therefore starts at i + 39.
                    Encoding.ASCII.GetBytes(unit1).CopyTo(sendValue, i + 26);
                    sendValue[i + 30] = Convert.ToByte(' ');
                    sendValue[i + 31] = Convert.ToByte(' ');
                    Encoding.ASCII.GetBytes(unit2).CopyTo(sendValue, i + 32);
                    sendValue[i + 36] = Convert.ToByte(' ');
                    sendValue[i + 37] = 0x0D;
                    sendValue[i + 38] = 0x0A;
                    k = i + 39;
                    // Reused for each cable; every one of its 38 bytes is rewritten per row (name
                    // 0-24, velocity 25-30, loss 31-35, CR LF 36-37), so nothing carries over
                    // between rows.
                    temp = new byte[38];
                    // Stops at the first row with no name, which matches cableCount. Only
                    // name, velocity factor and loss are sent; frequency and description never
                    // leave the editor.
                    for (i = 0; i < dataGridView1.RowCount; i++)
                    {
                        result = 0;
                        j = 0;
                        if (dataGridView1.Rows[i].Cells[0].Value == null)
                        {
                            break;
                        }
                        // Name field: up to 25 gb2312 bytes, the rest filled with spaces.
                        j = Encoding.GetEncoding("gb2312").GetBytes(dataGridView1.Rows[i].Cells[0].Value.ToString()).Length;
                        for (result = 0; result < 25; result++)
                        {
                            if (result < j)
                            {
                                temp[result] = Encoding.GetEncoding("gb2312").GetBytes(dataGridView1.Rows[i].Cells[0].Value.ToString())[result];
                            }
                            else
                            {
                                temp[result] = Convert.ToByte(' ');
                            }
                        }
                        // Velocity field of 6 bytes: the text, then '0' characters, with a space
                        // in the last byte if the text is shorter. "0.66" becomes "0.660 ", "0.6"
                        // becomes "0.600 "; six or more bytes keep the first six and no space.
                        j = Encoding.ASCII.GetBytes(dataGridView1.Rows[i].Cells[1].Value.ToString()).Length;
                        for (result = 0; result < 6; result++)
                        {
                            if (result < j)
                            {
                                temp[result + 25] = Encoding.ASCII.GetBytes(dataGridView1.Rows[i].Cells[1].Value.ToString())[result];
                            }
                            else
                            {
                                if (result != 5)
                                {
                                    temp[result + 25] = 0x30;
                                }
                                else
                                {
                                    temp[result + 25] = Convert.ToByte(' ');
                                }
                            }
                        }
                        // Loss field of 5 bytes, the text then '0' characters: "1.5" becomes
                        // "1.500", longer text is cut to 5 bytes.
                        j = Encoding.ASCII.GetBytes(dataGridView1.Rows[i].Cells[2].Value.ToString()).Length;
                        for (result = 0; result < 5; result++)
                        {
                            if (result < j)
                            {
                                temp[result + 31] = Encoding.ASCII.GetBytes(dataGridView1.Rows[i].Cells[2].Value.ToString())[result];
                            }
                            else
                            {
                                temp[result + 31] = 0x30;
                            }
                        }
                        temp[36] = 0x0D;
                        temp[37] = 0x0A;
                        // Record i sits 38 bytes after record i-1, starting right after the header
                        // record.
                        temp.CopyTo(sendValue, k + 38 * i);
                    }
                    // A positive result is reported as transferred, zero as refused by the device,
                    // anything else as a USB connection problem.
                    result = Communication.WriteValueToDevice(sendValue);
                    if (result > 0)
                    {
                        MessageBox.Show("Cable list transferred!", "Congratulation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (result == 0)
                            MessageBox.Show("Device rejected visiting!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show("Check USB connection!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Shown when the first row has no name, even if rows further down do.
                    MessageBox.Show("Cable list cannot be null!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Menu items and their Ctrl+X, Ctrl+C and Ctrl+V shortcuts go through the bus, so the
        /// active editor handles them; 0, 1 and 2 match the cases in OnEditText.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageEvent.EditCmdToCableChildEvent.Instance().SendMessage(0);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageEvent.EditCmdToCableChildEvent.Instance().SendMessage(1);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageEvent.EditCmdToCableChildEvent.Instance().SendMessage(2);

        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components; base.Dispose then raises Disposed, which runs
            // CableEditorChild_Disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CableEditorChild));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(14, 26);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersWidth = 45;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(743, 415);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseClick);
            this.dataGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyUp);
            // 
            // Column1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.HeaderText = "Cable Name";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column2.HeaderText = "Velo-factor";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.NullValue = null;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column3.HeaderText = "Cable Loss(dB/m)";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.NullValue = null;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column4.HeaderText = "Frequency(MHz)";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column5.HeaderText = "Description";
            this.Column5.Name = "Column5";
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 500;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(142, 70);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.cutToolStripMenuItem.Text = "&Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.copyToolStripMenuItem.Text = "C&opy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Total: ";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(215, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 13);
            this.lblMessage.TabIndex = 2;
            // 
            // CableEditorChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 467);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CableEditorChild";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cable Editor";
            this.Load += new System.EventHandler(this.CableEditorChild_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CableEditorChild_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
