using System;
using System.Collections;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// File ▸ Save to Database: stores the plot as a new record of a database chosen or created
    /// here, with the operator's details, a table name and a description. The databases used
    /// before are offered first (GuiController keeps the list).
    /// </summary>
    partial class StoreDataForm : Form
    {
        _DataSource[] p;
        InfoStruct info;
        byte[] result;

        public StoreDataForm(ref _DataSource[] p, ref InfoStruct info, ref ArrayList dbNames, ref byte[] result)
        {
            InitializeComponent();
            this.p = p;
            this.info = info;
            this.result = result;
            if (dbNames != null && dbNames.Count > 0)
            {
                cboDBName.Items.AddRange(dbNames.ToArray());
                cboDBName.SelectedIndex = 0;
            }
        }

        private void SelectDB(string dbName)
        {
            if (!cboDBName.Items.Contains(dbName))
                cboDBName.Items.Add(dbName);
            cboDBName.SelectedItem = dbName;
        }

        /// <summary>
        /// Offers the operators and table names already in the chosen database.
        /// </summary>
        private void cboDBName_SelectedIndexChanged(object sender, EventArgs e)
        {
            DBOperator db = new DBOperator((string)cboDBName.SelectedItem);
            cboOperator.Items.Clear();
            cboTableName.Items.Clear();
            ArrayList names = db.GetOperatorNames();
            if (names != null)
                cboOperator.Items.AddRange(names.ToArray());
            names = db.GetPlotTableNames();
            if (names != null)
                cboTableName.Items.AddRange(names.ToArray());
        }

        /// <summary>
        /// A known operator brings the company, phone and e-mail of the operator's latest record.
        /// </summary>
        private void cboOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] s = new DBOperator(cboDBName.Text).GetOpeInfo((string)cboOperator.SelectedItem).Split('\t');
            if (s.Length == 3)
            {
                txtCompany.Text = s[0];
                txtPhone.Text = s[1];
                txtEmail.Text = s[2];
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "Database File(*.mdb)|*.mdb";
            if (f.ShowDialog() == DialogResult.OK)
                SelectDB(f.FileName);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = "Database File(*.mdb)|*.mdb";
            f.AddExtension = true;
            if (f.ShowDialog() == DialogResult.OK && new DBOperator(f.FileName).CreateDB())
                SelectDB(f.FileName);
        }

        /// <summary>
        /// Adds the record; the plot then takes the database name and record id, and the database
        /// heads the list offered next time. The record's source position is the plot's name.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string dbName = cboDBName.Text;
            RelInfoStruct rel = new RelInfoStruct();
            rel.Operator = cboOperator.Text;
            rel.CompanyName = txtCompany.Text;
            rel.Phone = txtPhone.Text;
            rel.Email = txtEmail.Text;
            rel.SubTitle = info.Pre ?? "";
            rel.CableLink = info.CableName ?? "";
            rel.CableType = info.CableType ?? "";
            rel.GraphPattern = info.TestPattern ?? "";
            rel.TableName = cboTableName.Text;
            rel.TableDescription = txtDescription.Text;
            rel.SaveTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int id = new DBOperator(dbName).AddFileRecord(rel, ref p, ref info, ref result);
            if (id < 0)
                return;
            MessageEvent.SavedToDBEvent.Instance().SendMessage(dbName, id);
            ArrayList names = new ArrayList(cboDBName.Items);
            names.Remove(dbName);
            names.Insert(0, dbName);
            GuiController.UpdateDBNameOfStoreDataForm(names);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
