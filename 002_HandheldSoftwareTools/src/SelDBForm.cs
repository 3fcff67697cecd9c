using System;
using System.Data;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// File ▸ Open Database: lists the records of a plot database; a record opens as a plot
    /// window (which then saves back into its record), its fields can be edited and it can be
    /// deleted. GuiController keeps this window and shows it again, so closing only hides it.
    /// </summary>
    partial class SelDBForm : Form
    {
        Mainform mfrm;
        string dbName;

        public SelDBForm(Mainform mfrm)
        {
            InitializeComponent();
            this.mfrm = mfrm;
        }

        /// <summary>
        /// The plot itself is not shown in the grid; the key and save time are not edited.
        /// </summary>
        private void ListRecords()
        {
            DataSet ds = new DataSet();
            if (new DBOperator(dbName).GetRelativeInfo(ref ds))
            {
                dataGridView1.DataSource = ds.Tables["Information"];
                foreach (DataGridViewColumn c in dataGridView1.Columns)
                {
                    c.Visible = c.Name != "PlotData";
                    c.ReadOnly = c.Name == "InfoId" || c.Name == "SaveTime";
                }
            }
        }

        private DataRow Current()
        {
            dataGridView1.EndEdit();
            return dataGridView1.CurrentRow == null ? null : ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row;
        }

        private void btnOpenDB_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "Database File(*.mdb)|*.mdb";
            if (f.ShowDialog() == DialogResult.OK)
            {
                dbName = f.FileName;
                lblDBName.Text = dbName;
                ListRecords();
            }
        }

        /// <summary>
        /// The buffer is sized from the record's plot data; the point count is the Int32 at 473.
        /// </summary>
        private void btnOpenPlot_Click(object sender, EventArgs e)
        {
            DataRow row = Current();
            if (row == null)
                return;
            int id = Convert.ToInt32(row["InfoId"]);
            byte[] buffer = new byte[((byte[])row["PlotData"]).Length];
            string source = new DBOperator(dbName).GetPlot(id, ref buffer);
            if (source == null)
                return;
            _DataSource[] ds = new _DataSource[BitConverter.ToInt32(buffer, 473)];
            InfoStruct info = new InfoStruct();
            ComFunction.GetPlot(buffer, ref ds, ref info);
            info.DBName = dbName;
            info.Id = id;
            info.FileName = source;
            PlotDisplayingForm frm = new PlotDisplayingForm(ds, info);
            frm.MdiParent = mfrm;
            frm.GetDeviceFile = buffer;
            frm.Text = source;
            frm.Show();
            Mainform.FormCount++;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DataRow row = Current();
            if (row == null)
                return;
            RelInfoStruct rel = new RelInfoStruct();
            rel.Operator = row["Operator"].ToString();
            rel.CompanyName = row["CompanyName"].ToString();
            rel.Phone = row["Phone"].ToString();
            rel.Email = row["Email"].ToString();
            rel.SubTitle = row["SubTitle"].ToString();
            rel.CableLink = row["CableLink"].ToString();
            rel.CableType = row["CableType"].ToString();
            rel.GraphPattern = row["GraphPattern"].ToString();
            rel.TableName = row["TableName"].ToString();
            rel.TableDescription = row["TableDescription"].ToString();
            rel.SourcePosition = row["SourcePosition"].ToString();
            new DBOperator(dbName).UpdateRelativeInfo(Convert.ToInt32(row["InfoId"]), rel);
            ListRecords();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow row = Current();
            if (row == null || MessageBox.Show("Delete record " + row["InfoId"] + "?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            new DBOperator(dbName).DeleteFileRecord(Convert.ToInt32(row["InfoId"]));
            ListRecords();
        }

        /// <summary>
        /// Shown again from the menu: the records are listed anew.
        /// </summary>
        private void SelDBForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && dbName != null)
                ListRecords();
        }

        private void SelDBForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
