/*
 * Drives the database features of the main window and the DBOperator class against temporary
 * database files. Each dialog or message box that a click will raise is answered in advance
 * through Dialogs, so the click returns once it has been answered. SaveToNew and SaveSecond build
 * one or two saved records through StoreDataForm, and later tests reopen, edit, update and delete
 * those records through SelDBForm. Two tests call DBOperator directly on the three records that
 * ThreeRecords writes, to check its queries, its updates and the ids it hands out.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CableTester;
using Handheld_Software_Tools;
using Xunit;

namespace HandheldSoftwareTools.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Answers a file dialog with path, then the message boxes that follow it with OK.
        /// </summary>
        static void FileThenOK(string path, int oks)
        {
            // The one queued dialog is the file dialog: its editable combo box is the file name
            // box, and clicking whichever of Save or Open it shows lets this helper serve both
            // save and open dialogs.
            Dialogs.Answer(1, d =>
            {
                Dialogs.Controls(d).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Dialogs.Controls(d).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                // The OKs are queued from inside the handler because their boxes only appear after
                // the file dialog has closed; with zero, as OpenDB passes, nothing is queued.
                if (oks > 0)
                    Dialogs.Click(oks, "OK");
            });
        }

        static void Click(object form, string button)
        {
            // Reads the private Button field by name and clicks it, so the form's own handler
            // runs.
            Bench.Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// File ▸ Save to Database (As) on the active plot: the form that opens.
        /// </summary>
        static StoreDataForm Store(Mainform f, bool saveAs = false)
        {
            // Save As opens the form with the database last used already chosen, which the
            // second-save test checks through cboDBName.
            Bench.Item(f, "fileToolStripMenuItem", saveAs ? "saveToDatabaseAsToolStripMenuItem" : "saveToDatabaseToolStripMenuItem").PerformClick();
            // Last() takes the newest StoreDataForm in case an earlier one is still among the open
            // forms.
            return Application.OpenForms.OfType<StoreDataForm>().Last();
        }

        /// <summary>
        /// A captured plot saved to a new database path by operator Ann.
        /// </summary>
        static PlotDisplayingForm SaveToNew(Mainform f, string path)
        {
            // The capture becomes the active plot, which is the one the Save to Database command
            // stores.
            PlotDisplayingForm p = Bench.Capture(f);
            StoreDataForm s = Store(f);
            // Queued before btnNew because that button shows the file dialog for the new path; the
            // single OK answers the box that follows it.
            FileThenOK(path, 1);
            Click(s, "btnNew");
            Bench.Field<ComboBox>(s, "cboOperator").Text = "Ann";
            Bench.Field<TextBox>(s, "txtCompany").Text = "Cable Works";
            Bench.Field<TextBox>(s, "txtPhone").Text = "555-0100";
            Bench.Field<TextBox>(s, "txtEmail").Text = "ann@example.org";
            Bench.Field<ComboBox>(s, "cboTableName").Text = "Site A";
            // Queued before btnSave for the box that the save shows.
            Dialogs.Click(1, "OK");
            Click(s, "btnSave");
            // The form disposes itself only after a save goes through, so this catches a save that
            // stopped at an error.
            Assert.True(s.IsDisposed);
            return p;
        }

        /// <summary>
        /// A second captured plot (VSWR) saved to the database last used, Ann chosen from its operators.
        /// </summary>
        static StoreDataForm SaveSecond(Mainform f, out PlotDisplayingForm p)
        {
            // The plot captured while this instrument runs is the VSWR trace that a later test
            // reads back as "FREQ-SWR"; it is stopped right after capture because the save needs
            // only the database.
            Instrument vswr = Bench.Start(1);
            p = Bench.Capture(f);
            vswr.Stop();
            StoreDataForm s = Store(f, true);
            // The value must match an item loaded from the database's operators; choosing it fills
            // company, phone and email, which the second-save test compares with the first save's
            // entries.
            Bench.Field<ComboBox>(s, "cboOperator").SelectedItem = "Ann";
            return s;
        }

        static SelDBForm OpenDB(Mainform f, string path)
        {
            // Sets GuiController's private static sDB to null by reflection, so that nothing an
            // earlier save or test left there carries into this open.
            typeof(GuiController).GetField("sDB", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Bench.Item(f, "fileToolStripMenuItem", "openDatabaseToolStripMenuItem").PerformClick();
            SelDBForm sel = Application.OpenForms.OfType<SelDBForm>().Last();
            FileThenOK(path, 0);
            // The open dialog is queued before btnOpenDB because that button shows it; no message
            // box follows, so no OK is queued.
            Click(sel, "btnOpenDB");
            return sel;
        }

        static DataGridView Grid(SelDBForm sel)
        {
            return Bench.Field<DataGridView>(sel, "dataGridView1");
        }

        static PlotDisplayingForm OpenPlot(Mainform f, SelDBForm sel, int row)
        {
            // btnOpenPlot opens the record of the current row as a new MDI child, which then
            // becomes ActiveMdiChild.
            Grid(sel).CurrentCell = Grid(sel).Rows[row].Cells[1];
            Click(sel, "btnOpenPlot");
            return (PlotDisplayingForm)f.ActiveMdiChild;
        }

        static RelInfoStruct Rel(string op, string company, string table, string time)
        {
            // Every string field gets a value, so no column is written as null; only operator,
            // company, table and save time differ from record to record.
            return new RelInfoStruct { Operator = op, CompanyName = company, Phone = "555-0100", Email = "a@example.org", SubTitle = "", CableLink = "", CableType = "", GraphPattern = "", TableName = table, TableDescription = "", SaveTime = time };
        }

        /// <summary>
        /// A new database with three records by Ann, Bob and Ann again (plot data 1, 2, 3).
        /// </summary>
        static DBOperator ThreeRecords()
        {
            // Four OKs are queued before any call: one each for CreateDB and the three
            // AddFileRecord calls, and the count check at the end expects all four.
            DBOperator db = new DBOperator(Bench.Temp("records.mdb"));
            var seen = Dialogs.Click(4, "OK");
            Assert.True(db.CreateDB());
            RelInfoStruct[] rels = { Rel("Ann", "Cable Works", "Site A", "2026-01-02 10:00:00"), Rel("Bob", "Mast Co", "Site B", "2026-01-03 10:00:00"), Rel("Ann", "New Co", "Site A", "2026-01-04 10:00:00") };
            InfoStruct info = new InfoStruct { FileName = "New_Chart0" };
            _DataSource[] ds = null;
            for (int i = 0; i < 3; i++)
            {
                // One-byte plot data of 1, 2 and 3 tells the records apart when they are read
                // back.
                byte[] plot = { (byte)(i + 1) };
                // AddFileRecord returns the new InfoId, which on a fresh file runs 1, 2, 3 in
                // insert order.
                Assert.Equal(i + 1, db.AddFileRecord(rels[i], ref ds, ref info, ref plot));
            }
            Assert.Equal(4, seen.Count);
            return db;
        }

        [Fact]
        public void CreateInsertAndTheOperatorQueriesRunOnTheDatabaseFile()
        {
            DBOperator db = ThreeRecords();
            // Three records give only two names, because the operator list holds each name once.
            Assert.Equal(new[] { "Ann", "Bob" }, db.GetOperatorNames().Cast<string>().OrderBy(n => n));
            Assert.Equal(new[] { "Site A", "Site B" }, db.GetPlotTableNames().Cast<string>().OrderBy(n => n));
            // The first operator has two records, and the company comes from the later one, so the
            // details returned are those of that operator's latest record, tab separated.
            Assert.Equal("New Co\t555-0100\ta@example.org", db.GetOpeInfo("Ann"));
            // InfoId comes back as a long, so the expected value is 3L; a plain int 3 would not
            // compare equal.
            Assert.Equal(3L, db.QueryRelativeInfo("select top 1 InfoId from Information order by InfoId desc").Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void UpdateReadDeleteAndNewIdsRunOnTheDatabaseFile()
        {
            DBOperator db = ThreeRecords();
            RelInfoStruct bob = Rel("Bob", "Mast Co", "Site C", "");
            bob.SourcePosition = "moved";
            var seen = Dialogs.Click(2, "OK");
            // Two OKs are queued, one for each update; record 2 gets a new table name and a
            // SourcePosition.
            Assert.True(db.UpdateRelativeInfo(2, bob));
            Assert.True(db.UpdateMultLimit(1, new byte[] { 7, 8 }));
            Assert.Equal(2, seen.Count);
            DataSet set = new DataSet();
            Assert.True(db.GetRelativeInfo(ref set));
            // Rows[1] is record 2 because the rows come back in id order.
            Assert.Equal(new object[] { "Site C", "moved" }, new[] { set.Tables["Information"].Rows[1]["TableName"], set.Tables["Information"].Rows[1]["SourcePosition"] });

            // The buffer is sized to the two bytes written by UpdateMultLimit.
            byte[] plot = new byte[2];
            Assert.True(db.GetMultLimit(1, ref plot));
            Assert.Equal(new byte[] { 7, 8 }, plot);
            plot = new byte[2];
            // GetPlot returns the file name stored with record 1, and its plot bytes read back as
            // the same 7 and 8.
            Assert.Equal("New_Chart0", db.GetPlot(1, ref plot));
            Assert.Equal(new byte[] { 7, 8 }, plot);

            Assert.True(db.DeleteFileRecord(3));
            Dialogs.Click(1, "OK");
            InfoStruct info = new InfoStruct { FileName = "New_Chart1" };
            _DataSource[] ds = null;
            // After record 3 is deleted, the next insert gets id 4: ids are not reused, so the
            // table lists 1, 2 and 4.
            Assert.Equal(4, db.AddFileRecord(Rel("Cy", "", "Site D", "2026-01-05 10:00:00"), ref ds, ref info, ref plot));
            Assert.Equal(new object[] { 1L, 2L, 4L }, db.QueryRelativeInfo("select InfoId from Information").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void SaveACapturedPlotToANewDatabase()
        {
            Instrument instrument = Bench.Start();
            string path = Bench.Temp("plots.mdb");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = SaveToNew(f, path);
                // The plot window's infoStruct now points at the new file and record 1, which is
                // how a later save finds its record.
                InfoStruct info = Bench.Field<InfoStruct>(p, "infoStruct");
                Assert.Equal(path, info.DBName);
                Assert.Equal(1, info.Id);
                DataTable t = new DBOperator(path).QueryRelativeInfo("select Operator, TableName, SourcePosition, PlotData from Information");
                // The stored row holds the chosen operator and table, the window title as
                // SourcePosition, and the window's DeviceFile bytes as PlotData.
                Assert.Equal(new object[] { "Ann", "Site A", p.Text, Bench.Field<byte[]>(p, "DeviceFile") }, t.Rows.Cast<DataRow>().Single().ItemArray);
            }
            instrument.Stop();
        }

        [Fact]
        public void SaveASecondPlotWithTheOperatorsDetailsFromTheFirst()
        {
            Instrument instrument = Bench.Start();
            string path = Bench.Temp("plots.mdb");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                SaveToNew(f, path);
                StoreDataForm s = SaveSecond(f, out PlotDisplayingForm p);
                Assert.Equal(path, Bench.Field<ComboBox>(s, "cboDBName").Text);
                Assert.Equal(new[] { "Cable Works", "555-0100", "ann@example.org" }, new[] { "txtCompany", "txtPhone", "txtEmail" }.Select(n => Bench.Field<TextBox>(s, n).Text));
                // Only one table name has been saved so far, so the table list holds exactly that
                // name.
                Assert.Equal(new object[] { "Site A" }, Bench.Field<ComboBox>(s, "cboTableName").Items.Cast<object>());
                Dialogs.Click(1, "OK");
                Click(s, "btnSave");
                // The second plot is written as record 2 of the same file.
                Assert.Equal(2, Bench.Field<InfoStruct>(p, "infoStruct").Id);
            }
            instrument.Stop();
        }

        [Fact]
        public void OpenTheDatabaseListsTheRecordsAndOpensAPlotAsSaved()
        {
            Instrument instrument = Bench.Start();
            string path = Bench.Temp("plots.mdb");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                SaveToNew(f, path);
                StoreDataForm s = SaveSecond(f, out PlotDisplayingForm saved);
                Dialogs.Click(1, "OK");
                Click(s, "btnSave");

                SelDBForm sel = OpenDB(f, path);
                // Both saved records are listed by InfoId in order.
                Assert.Equal(new object[] { 1L, 2L }, Grid(sel).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["InfoId"].Value));
                PlotDisplayingForm q = OpenPlot(f, sel, 1);
                Assert.Equal(saved.Text, q.Text);
                // Row 1 reopens the second plot: same title, same magnitudes point for point, and
                // mode text "FREQ-SWR" at index 9 of PlotInformations.
                Assert.Equal(Bench.Field<_DataSource[]>(saved, "ds").Select(d => d.Magitude), Bench.Field<_DataSource[]>(q, "ds").Select(d => d.Magitude));
                Assert.Equal("FREQ-SWR", Bench.Field<string[]>(q, "PlotInformations")[9]);
                Assert.Equal(new object[] { path, 2 }, new object[] { Bench.Field<InfoStruct>(q, "infoStruct").DBName, Bench.Field<InfoStruct>(q, "infoStruct").Id });
                // The selection form is not closed by opening a plot, so the test disposes it.
                sel.Dispose();
            }
            instrument.Stop();
        }

        [Fact]
        public void APlotFromTheDatabaseSavesBackToItsRecord()
        {
            Instrument instrument = Bench.Start();
            string path = Bench.Temp("plots.mdb");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                SaveToNew(f, path);
                SelDBForm sel = OpenDB(f, path);
                PlotDisplayingForm q = OpenPlot(f, sel, 0);
                // Marker 3 starts off in the saved plot; turning it on gives an edit to write
                // back.
                Assert.False(Bench.Field<bool[]>(q, "MarkerOnOff")[2]);
                Bench.Item(f, "traceToolStripMenuItem", "markerToolStripMenuItem", "marker3ToolStripMenuItem").PerformClick();
                var seen = Dialogs.Click(1, "OK");
                // Because this plot came from the database, Save to Database updates its record at
                // once, with no StoreDataForm, and shows only the "Record updated" box.
                Bench.Item(f, "fileToolStripMenuItem", "saveToDatabaseToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Congratulation!: Record updated!" }, seen);
                // Reopening the same row shows marker 3 on, proving the record itself was
                // rewritten.
                Assert.True(Bench.Field<bool[]>(OpenPlot(f, sel, 0), "MarkerOnOff")[2]);
                sel.Dispose();
            }
            instrument.Stop();
        }

        [Fact]
        public void EditARecordsFieldsAndDeleteARecord()
        {
            Instrument instrument = Bench.Start();
            string path = Bench.Temp("plots.mdb");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                SaveToNew(f, path);
                StoreDataForm s = SaveSecond(f, out PlotDisplayingForm p);
                Dialogs.Click(1, "OK");
                Click(s, "btnSave");
                SelDBForm sel = OpenDB(f, path);
                Grid(sel).CurrentCell = Grid(sel).Rows[0].Cells["TableDescription"];
                // The description is edited in the grid; btnUpdate writes the grid's changes to
                // the file and shows one box.
                Grid(sel).CurrentCell.Value = "feeder 3";
                Dialogs.Click(1, "OK");
                Click(sel, "btnUpdate");
                Assert.Equal("feeder 3", Grid(sel).Rows[0].Cells["TableDescription"].Value);

                Grid(sel).CurrentCell = Grid(sel).Rows[0].Cells[1];
                // Delete asks Yes/No, naming the record id; Yes is queued before the click.
                var seen = Dialogs.Click(1, "Yes");
                Click(sel, "btnDelete");
                Assert.Equal(new[] { "Delete: Delete record 1?" }, seen);
                // Only record 2 remains in the grid after the delete.
                Assert.Equal(new object[] { 2L }, Grid(sel).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["InfoId"].Value));
                sel.Dispose();
            }
            instrument.Stop();
        }
    }
}
