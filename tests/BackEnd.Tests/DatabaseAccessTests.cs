/*
 * Tests the DatabaseAccess library against a new, empty database file for each test. The
 * constructor makes a temp folder with a GUID in its name and writes a zero-length Quoter.mdb into
 * it. Open connects to that file and records the connection, and Dispose closes every recorded
 * connection, resets DatabaseAccess.ServerChecked and deletes the folder. Calls that are expected
 * to fail run inside ClosingForms. It starts a WinForms timer that closes each visible form on
 * this thread and records the form's type name, so a failing call returns instead of waiting on a
 * modal dialog. Insert and LookupTable build the rows and the audit-column layout that several
 * tests share.
 */
extern alias jet;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelviNo.T_QuoterClassLibrary;
using Xunit;
// The 004 assembly carries its own System.Data.OleDb (the Jet stand-in), so its OleDb types
// are named through the reference's alias.
using OleDbConnection = jet::System.Data.OleDb.OleDbConnection;
using OleDbDataAdapter = jet::System.Data.OleDb.OleDbDataAdapter;
using OleDbCommand = jet::System.Data.OleDb.OleDbCommand;

namespace BackEnd.Tests
{
    /// <summary>
    /// DatabaseAccess's jobs, each on a fresh database file (the Jet stand-in keeps it as SQLite).
    /// </summary>
    public class DatabaseAccessTests : IDisposable
    {
        /// <summary>
        /// The GUID in the folder name keeps repeated or parallel runs from sharing a database.
        /// Dispose deletes the folder and everything in it.
        /// </summary>
        private readonly string msFolder;
        private readonly string msPath;
        /// <summary>
        /// Holds every connection that Open hands out. Dispose closes them all before it deletes
        /// the folder, because an open connection keeps the file and its lock file in use.
        /// </summary>
        private readonly List<OleDbConnection> mOpened = new List<OleDbConnection>();
        /// <summary>
        /// Holds the type names of the forms the watch timer closed. ClosingForms clears the list
        /// before its action and returns a copy afterwards.
        /// </summary>
        private readonly List<string> mShown = new List<string>();
        /// <summary>
        /// WatchForms creates this timer the first time it is needed, and the test reuses it from
        /// then on. It stays null in a test that never opens or watches.
        /// </summary>
        private Timer mWatch;

        public DatabaseAccessTests()
        {
            msFolder = Path.Combine(Path.GetTempPath(), "hjet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(msFolder);
            msPath = Path.Combine(msFolder, "Quoter.mdb");
            // A zero-length file gives OpenConnection a path that exists. The first test shows
            // what happens with a path that doesn't.
            File.WriteAllBytes(msPath, new byte[0]);
        }

        public void Dispose()
        {
            // The timer is null when the test never called Open or WatchForms.
            if (mWatch != null)
            {
                mWatch.Dispose();
            }
            // Connections are closed before the folder delete, which would otherwise find the
            // files in use.
            foreach (OleDbConnection conn in mOpened)
            {
                conn.Close();
            }
            // Error-path tests skip the reconnect dialog; the next test starts without that.
            DatabaseAccess.ServerChecked = false;
            // A failed delete is swallowed, so cleanup does not turn a passing test into a
            // failure.
            try { Directory.Delete(msFolder, true); } catch { }
        }

        private OleDbConnection Open()
        {
            // The watch starts before the connect, so an error form shown by OpenConnection is
            // closed rather than left blocking.
            WatchForms();
            OleDbConnection conn = DatabaseAccess.OpenConnection(msPath);
            // Every connection is recorded so that Dispose can close it, including connections the
            // test closed and reopened itself.
            mOpened.Add(conn);
            return conn;
        }

        // Closes every modal form (frmError, message boxes) this thread shows, so that a job that
        // fails shows its error and goes on instead of waiting for a click. Started from the
        // test's own thread, whose modal loops run the timer.
        private void WatchForms()
        {
            // There is one timer per test instance, and later calls keep it.
            if (mWatch != null)
            {
                return;
            }
            mWatch = new Timer();
            mWatch.Interval = 100;
            mWatch.Tick += (s, e) =>
            {
                // ToList takes a snapshot because Close removes forms from OpenForms during the
                // loop. The InvokeRequired check skips forms owned by another thread, which this
                // thread cannot close. Hidden forms are left alone.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible).ToList())
                {
                    mShown.Add(f.GetType().Name);
                    f.Close();
                }
            };
            mWatch.Start();
        }

        // The forms a call showed.
        private List<string> ClosingForms(Action action)
        {
            WatchForms();
            // The list is cleared first, so only forms shown during the action are returned. Forms
            // closed earlier, for example during Open, are dropped.
            mShown.Clear();
            action();
            // A copy is returned, so a later ClosingForms call, which clears mShown, cannot change
            // a list a test still holds.
            return new List<string>(mShown);
        }

        // One row of test data, its values as parameters.
        internal static int Insert(OleDbConnection conn, string sTable, string sColumns, params object[] values)
        {
            OleDbCommand cmd = conn.CreateCommand();
            // Makes one placeholder per value: three values give VALUES (@P0, @P1, @P2). Table and
            // column names are pasted in as they are, so they must already be valid SQL names.
            cmd.CommandText = "INSERT INTO " + sTable + " (" + sColumns + ") VALUES (" + string.Join(", ", values.Select((v, i) => "@P" + i)) + ")";
            for (int i = 0; i < values.Length; i++)
            {
                // Parameter names match the placeholders by position number: @P0 goes with
                // values[0], @P1 with values[1], and so on.
                DatabaseAccess.AddParameter(cmd, "@P" + i, values[i]);
            }
            // Returns ExecuteNonQuery's count. The tests expect 1 for a row inserted and -1 when
            // the insert fails, as in the unique-index case.
            return DatabaseAccess.ExecuteNonQuery(conn, cmd);
        }

        /// <summary>
        /// Builds the layout the lookup-list tests share: a key named prefix+ID made by
        /// CreateTable, then Name, GroupID, SortOrder, two dates, MachineName and UpdateUser, each
        /// with the prefix. For example, prefix fn gives fnName and fnSortOrder, the names the
        /// InsertItem test reads back.
        /// </summary>
        private static void LookupTable(OleDbConnection conn, string sTable, string sPrefix)
        {
            DatabaseAccess.CreateTable(conn, sTable, sPrefix + "ID");
            DatabaseAccess.AddColumn(conn, sTable, sPrefix + "Name", DatabaseAccess.eColumnType.eText);
            DatabaseAccess.AddColumn(conn, sTable, sPrefix + "GroupID", DatabaseAccess.eColumnType.eLong);
            DatabaseAccess.AddColumn(conn, sTable, sPrefix + "SortOrder", DatabaseAccess.eColumnType.eLong);
            DatabaseAccess.AddColumn(conn, sTable, sPrefix + "CreateDate", DatabaseAccess.eColumnType.eDate);
            DatabaseAccess.AddColumn(conn, sTable, sPrefix + "UpdateDate", DatabaseAccess.eColumnType.eDate);
            DatabaseAccess.AddColumn(conn, sTable, sPrefix + "MachineName", DatabaseAccess.eColumnType.eText);
            DatabaseAccess.AddColumn(conn, sTable, sPrefix + "UpdateUser", DatabaseAccess.eColumnType.eText);
        }

        [Fact]
        public void OpenConnection_OpensAnExistingFile_AndReportsAMissingOne()
        {
            // The trailing semicolon checks that the whole path is the Data Source value, not the
            // start of a longer one.
            Assert.Contains("Data Source=" + msPath + ";", DatabaseAccess.BuildConnectionString(msPath));
            OleDbConnection conn = Open();
            Assert.Equal(ConnectionState.Open, conn.State);
            Assert.True(DatabaseAccess.ConnectionValid(conn));

            // The variable starts as a non-null string, so Assert.Null proves OpenConnection
            // really ran and returned null for the missing file, rather than the lambda never
            // running.
            object missing = "not called";
            List<string> shown = ClosingForms(() => missing = DatabaseAccess.OpenConnection(Path.Combine(msFolder, "None.mdb")));
            Assert.Null(missing);
            Assert.Contains("frmError", shown);
        }

        [Fact]
        public void SchemaChanges_CreateAddAlterDropIndex_AndInspect()
        {
            OleDbConnection conn = Open();
            DatabaseAccess.CreateTable(conn, "Part", "ptID");
            // Adds one column per enum member, named pt plus the member's name, such as pteText.
            // The expected types below run in the same order, after the int key that CreateTable
            // made.
            foreach (DatabaseAccess.eColumnType t in Enum.GetValues(typeof(DatabaseAccess.eColumnType)))
            {
                DatabaseAccess.AddColumn(conn, "Part", "pt" + t, t);
            }
            DataTable dt = DatabaseAccess.GetDataTable(conn, "SELECT * FROM Part");
            Assert.Equal(new[] { typeof(int), typeof(string), typeof(decimal), typeof(int), typeof(DateTime), typeof(bool), typeof(float), typeof(double), typeof(string) },
                dt.Columns.Cast<DataColumn>().Select(c => c.DataType).ToArray());

            // The text column holds the string 12, so AlterColumn to eLong has to convert existing
            // data. The read back is expected to be the int 12, not the string.
            Insert(conn, "Part", "pteText, pteLong", "12", 1);
            DatabaseAccess.AlterColumn(conn, "Part", "pteText", DatabaseAccess.eColumnType.eLong);
            Assert.Equal(12, DatabaseAccess.GetDataTable(conn, "SELECT pteText FROM Part").Rows[0][0]);

            // DropColumn takes a final flag, passed false here. Afterwards the column must no
            // longer exist.
            DatabaseAccess.DropColumn(conn, "Part", "pteSingle", false);
            Assert.False(DatabaseAccess.ColumnExists(conn, "Part", "pteSingle"));
            // Checks a differently cased name: PTEDOUBLE is expected to find pteDouble, so the
            // lookup ignores case.
            Assert.True(DatabaseAccess.ColumnExists(conn, "Part", "PTEDOUBLE"));

            // Index names belong to their table, so two tables may each index a same-named column.
            DatabaseAccess.CreateTable(conn, "Kit", "ktID");
            // Kit gets a column with the same name as Part's, so that each table can get an index
            // on it.
            DatabaseAccess.AddColumn(conn, "Kit", "pteLong", DatabaseAccess.eColumnType.eLong);
            // Only the first index is expected to reject duplicates: the row inserted above
            // already has pteLong 1, so a second 1 below must fail.
            DatabaseAccess.AddIndex(conn, "Part", "pteLong", true, false);
            DatabaseAccess.AddIndex(conn, "Kit", "pteLong", false, false);
            // An expected SQL error: no reconnect attempt (ServerShutdown) before the error form.
            DatabaseAccess.ServerChecked = true;
            // Starts at 0 so that the -1 check proves the insert ran and reported failure.
            int iResult = 0;
            List<string> shown = ClosingForms(() => iResult = Insert(conn, "Part", "pteLong", 1));
            Assert.Equal(-1, iResult);
            Assert.Contains("frmError", shown);
            // The count stays at 1: the failed insert left nothing behind.
            Assert.Equal(1, DatabaseAccess.GetRowCount(conn, "Part", "pteLong = 1"));

            // TableExists and GetTableDefs take the file path, not the connection. The lookup is
            // expected to ignore case, so part matches Part, but not to match partially, so Parts
            // does not.
            Assert.True(DatabaseAccess.TableExists(msPath, "part"));
            Assert.False(DatabaseAccess.TableExists(msPath, "Parts"));
            // Sorted before the compare, since the order of the returned names is not relied on.
            Assert.Equal(new[] { "Kit", "Part" }, DatabaseAccess.GetTableDefs(msPath).Cast<string>().OrderBy(s => s).ToArray());
        }

        [Fact]
        public void Relationships_AddThenAlter_DeleteCascadesToChildren()
        {
            OleDbConnection conn = Open();
            LookupTable(conn, "Vendor", "vn");
            LookupTable(conn, "Contact", "co");
            DatabaseAccess.AddColumn(conn, "Contact", "coVendorID", DatabaseAccess.eColumnType.eLong);
            // The autonumber keys are expected to be 1 and 2 in insert order, so each contact's
            // coVendorID of 1 or 2 points at one vendor.
            Insert(conn, "Vendor", "vnName", "Acme");
            Insert(conn, "Vendor", "vnName", "Bolt");
            Insert(conn, "Contact", "coName, coVendorID", "Ann", 1);
            Insert(conn, "Contact", "coName, coVendorID", "Bob", 2);

            // Adds the link and then alters the same pair. After that, deleting the vendor with
            // vnID 1 must also delete Ann, whose coVendorID is 1, leaving only Bob.
            DatabaseAccess.AddRelationship(conn, msPath, "Vendor", "vnID", "Contact", "coVendorID");
            DatabaseAccess.AlterRelationship(conn, msPath, "Vendor", "vnID", "Contact", "coVendorID");
            DatabaseAccess.ExecuteNonQuery(conn, "DELETE FROM Vendor WHERE vnName = 'Acme'");

            // ExecuteScalar returns text. Bob being the only contact left shows the delete reached
            // the child table.
            Assert.Equal("Bob", DatabaseAccess.ExecuteScalar(conn, "SELECT coName FROM Contact"));
            Assert.Equal(1, DatabaseAccess.GetRowCount(conn, "Contact", "coID > 0"));
        }

        [Fact]
        public void RawSql_ParametersAreInlined_ScalarAndNonQueryRun()
        {
            OleDbConnection conn = Open();
            DatabaseAccess.CreateTable(conn, "Item", "itID");
            DatabaseAccess.AddColumn(conn, "Item", "itName", DatabaseAccess.eColumnType.eText);
            DatabaseAccess.AddColumn(conn, "Item", "itPrice", DatabaseAccess.eColumnType.eDouble);
            DatabaseAccess.AddColumn(conn, "Item", "itDate", DatabaseAccess.eColumnType.eDate);
            DatabaseAccess.AddColumn(conn, "Item", "itActive", DatabaseAccess.eColumnType.eYesNo);
            DatabaseAccess.AddColumn(conn, "Item", "itQty", DatabaseAccess.eColumnType.eLong);

            OleDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "INSERT INTO Item (itName, itPrice, itDate, itActive, itQty) VALUES (@Name, @Price, @Date, @Active, @Qty)";
            // AddParameter returns true for each value type used: string, double, DateTime, bool
            // and int. The apostrophe in the name checks that quoting survives.
            Assert.True(DatabaseAccess.AddParameter(cmd, "@Name", "O'Brien"));
            Assert.True(DatabaseAccess.AddParameter(cmd, "@Price", 2.5));
            Assert.True(DatabaseAccess.AddParameter(cmd, "@Date", new DateTime(2021, 5, 6, 13, 14, 15)));
            Assert.True(DatabaseAccess.AddParameter(cmd, "@Active", true));
            Assert.True(DatabaseAccess.AddParameter(cmd, "@Qty", 7));
            // One row is inserted, so the count is 1.
            Assert.Equal(1, DatabaseAccess.ExecuteNonQuery(conn, cmd));

            // Looking the row up by quantity and price proves each value went into its own column.
            Assert.Equal("O'Brien", DatabaseAccess.ExecuteScalar(conn, "SELECT itName FROM Item WHERE itQty = 7 AND itPrice = 2.5"));
            cmd = conn.CreateCommand();
            // The parameters come in a different order and the date is matched by equality, so the
            // stored time must come back exactly, seconds included.
            cmd.CommandText = "UPDATE Item SET itQty = @Qty WHERE itActive = @Active AND itDate = @Date";
            DatabaseAccess.AddParameter(cmd, "@Qty", 8);
            DatabaseAccess.AddParameter(cmd, "@Active", true);
            DatabaseAccess.AddParameter(cmd, "@Date", new DateTime(2021, 5, 6, 13, 14, 15));
            // One row is updated, because active and date both match.
            Assert.Equal(1, DatabaseAccess.ExecuteNonQuery(conn, cmd));
            // ExecuteScalar returns the value as text: the string 8, not the int 8.
            Assert.Equal("8", DatabaseAccess.ExecuteScalar(conn, "SELECT itQty FROM Item"));
            // When no row matches, ExecuteScalar is expected to return the string -1 rather than
            // null or an empty string.
            Assert.Equal("-1", DatabaseAccess.ExecuteScalar(conn, "SELECT itQty FROM Item WHERE itQty = 7"));
        }

        [Fact]
        public void Lookups_ReadRowsFieldsSumsAndCounts()
        {
            OleDbConnection conn = Open();
            LookupTable(conn, "Color", "cl");
            Insert(conn, "Color", "clName, clSortOrder", "Red", 10);
            Insert(conn, "Color", "clName, clSortOrder", "Blue", 20);
            Insert(conn, "Color", "clName, clSortOrder", "Green", 30);

            // Three inserted rows come back.
            Assert.Equal(3, DatabaseAccess.GetDataTable(conn, "SELECT * FROM Color").Rows.Count);
            // The GetDataTable overloads take a table and its columns, then optionally a filter,
            // then a sort. Selecting clName alone gives a single column.
            Assert.Single(DatabaseAccess.GetDataTable(conn, "Color", "clName").Columns.Cast<DataColumn>());
            // Only Blue (20) and Green (30) are above 10, so two rows.
            Assert.Equal(2, DatabaseAccess.GetDataTable(conn, "Color", "clName", "clSortOrder > 10").Rows.Count);
            // With an empty filter and a descending sort, Green (30) comes first.
            Assert.Equal("Green", DatabaseAccess.GetDataTable(conn, "Color", "clName", "", "clSortOrder DESC").Rows[0][0]);
            Assert.Single(DatabaseAccess.GetFirstRow(conn, "Color", "*").Rows.Cast<DataRow>());
            // clName = 'BLUE' finds Blue, so the comparison is expected to ignore case. The sort
            // order comes back as an int.
            Assert.Equal(20, DatabaseAccess.GetSpecificRow(conn, "Color", "*", "clName = 'BLUE'").Rows[0]["clSortOrder"]);
            // GetSpecificField returns text, so the value 30 is read as the string 30.
            Assert.Equal("30", DatabaseAccess.GetSpecificField(conn, "Color", "clSortOrder", "clName = 'Green'"));
            // With no filter, the first row is expected, which is the first one inserted.
            Assert.Equal("Red", DatabaseAccess.GetSpecificField(conn, "Color", "clName"));
            // The sum is 10 + 20 + 30 = 60.
            Assert.Equal(60, DatabaseAccess.GetSum(conn, "Color", "clSortOrder"));
            Assert.Equal(2, DatabaseAccess.GetRowCount(conn, "Color", "clSortOrder >= 20"));
            // An empty filter counts every row, so all three.
            Assert.Equal(3, DatabaseAccess.GetRowCount(conn, "Color", ""));
        }

        [Fact]
        public void LookupListWrites_InsertStampsAuditAndOrder_UpdateAndReplace()
        {
            OleDbConnection conn = Open();
            LookupTable(conn, "Finish", "fn");
            // InsertItem is expected to stamp a date for the table in the semaphore file at this
            // path, which is checked below.
            clsSemaphore.SemaphorePath = msPath;
            // Two seconds of slack, so a stamp rounded down to the second still counts as after
            // the start.
            DateTime dtBefore = DateTime.Now.AddSeconds(-2);

            // The short overload inserts by name only. The longer one also takes a template row
            // (dtFirst) and sets fnGroupID to 5.
            DatabaseAccess.InsertItem(conn, "Finish", "fnName", "Matte");
            DataTable dtFirst = DatabaseAccess.GetFirstRow(conn, "Finish", "*");
            DatabaseAccess.InsertItem(conn, dtFirst, "Finish", "fnName", "Gloss", "fnGroupID", 5);
            DatabaseAccess.InsertItem(conn, dtFirst, "Finish", "fnName", "Satin", "fnGroupID", 5);

            DataTable dt = DatabaseAccess.GetDataTable(conn, "Finish", "*", "", "fnID");
            Assert.Equal(new[] { "Matte", "Gloss", "Satin" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["fnName"]).ToArray());
            // The expected orders are 1, 1, 2. Matte, with no group, gets 1. Gloss, the first item
            // of group 5, also gets 1, and Satin, the second, gets 2. The numbering is therefore
            // counted within a group, not across the table.
            Assert.Equal(new[] { 1, 1, 2 }, dt.Rows.Cast<DataRow>().Select(r => (int)r["fnSortOrder"]).ToArray());
            // The audit columns are checked on row 1, an item inserted through the template
            // overload.
            Assert.Equal(Environment.MachineName, dt.Rows[1]["fnMachineName"]);
            Assert.Equal(Environment.UserName, dt.Rows[1]["fnUpdateUser"]);
            Assert.True((DateTime)dt.Rows[1]["fnCreateDate"] >= dtBefore);
            Assert.True(clsSemaphore.SemaphoreDate("Finish") >= dtBefore);

            // ReplaceItem is given matte in lower case and still renames the stored Matte to Flat.
            // UpdateItem changes only the row whose fnID is given.
            DatabaseAccess.ReplaceItem(conn, "Finish", "fnName", "matte", "Flat");
            DatabaseAccess.UpdateItem(conn, "Finish", "fnName", "Shiny", "fnID", (int)dt.Rows[1]["fnID"]);
            Assert.Equal(new[] { "Flat", "Shiny", "Satin" }, DatabaseAccess.GetDataTable(conn, "Finish", "fnName", "", "fnID").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
            // Without a key column and value, UpdateItem is expected to set the column on every
            // row, so all three rows get group 7.
            DatabaseAccess.UpdateItem(conn, "Finish", "fnGroupID", "7");
            Assert.Equal(3, DatabaseAccess.GetRowCount(conn, "Finish", "fnGroupID = 7"));
        }

        [Fact]
        public void CopyRecords_CopiesMatchingRows_WithNewDatesAndForeignKey()
        {
            OleDbConnection conn = Open();
            LookupTable(conn, "Quote", "qt");
            // Both tables use the prefix qt, so their column names match one for one.
            LookupTable(conn, "QuoteCopy", "qt");
            // The first row carries old dates and a foreign machine name, so any replacement made
            // by the copy is visible.
            Insert(conn, "Quote", "qtName, qtGroupID, qtCreateDate, qtUpdateDate, qtMachineName", "First", 1, new DateTime(2001, 1, 2, 10, 0, 0), new DateTime(2001, 1, 2, 10, 0, 0), "OLDPC");
            Insert(conn, "Quote", "qtName, qtGroupID", "Second", 2);

            // Copies only the rows matching qtGroupID = 1, which is First, and sets their
            // qtGroupID to 9. It returns 1, the number of rows copied. With the final true, the
            // copy is expected to carry today's create date and this machine's name.
            Assert.Equal(1, DatabaseAccess.CopyRecords(conn, "Quote", "QuoteCopy", "qtGroupID = 1", "qtGroupID", 9, true));

            DataRow dr = DatabaseAccess.GetDataTable(conn, "SELECT * FROM QuoteCopy").Rows.Cast<DataRow>().Single();
            Assert.Equal("First", dr["qtName"]);
            Assert.Equal(9, dr["qtGroupID"]);
            Assert.Equal(DateTime.Today, ((DateTime)dr["qtCreateDate"]).Date);
            Assert.Equal(Environment.MachineName, dr["qtMachineName"]);
        }

        [Fact]
        public void EditAndSave_NewRowsGetDatabaseKeys_ChildrenFollow_DeletesAndAuditSaved()
        {
            OleDbConnection conn = Open();
            LookupTable(conn, "Vendor", "vn");
            LookupTable(conn, "Contact", "co");
            Insert(conn, "Vendor", "vnName", "Acme");
            Insert(conn, "Vendor", "vnName", "Bolt");

            DataSet ds = new DataSet();
            // Each adapter gets its table's key column. UpdateDataSet later uses the adapters to
            // write the tables back. Contact is filled through the overload that takes SQL text,
            // and daContact is used only for saving.
            OleDbDataAdapter daVendor = DatabaseAccess.BuildDataAdapter(conn, "SELECT * FROM Vendor", "vnID");
            OleDbDataAdapter daContact = DatabaseAccess.BuildDataAdapter(conn, "SELECT * FROM Contact", "coID");
            DatabaseAccess.FillDataSet(ds, daVendor, "Vendor");
            DatabaseAccess.FillDataSet(conn, ds, "SELECT * FROM Contact", "Contact");
            // The application's own schema marks the keys as AutoIncrement.
            ds.Tables["Vendor"].Columns["vnID"].AutoIncrement = true;
            ds.Tables["Contact"].Columns["coID"].AutoIncrement = true;
            // Called after the AutoIncrement flags are set. AddRecord is then expected to hand out
            // negative temporary keys, which cannot clash with the database keys 1 and 2.
            DatabaseAccess.SetAutoIncrement(ds);

            using (Form frm = new Form())
            {
                ds.Tables["Vendor"].Rows[0]["vnName"] = "Acme Tools";
                // Adds a row to Vendor at index 2 and returns its temporary key.
                int iTempKey = DatabaseAccess.AddRecord(frm, ds, "Vendor");
                Assert.True(iTempKey < 0);
                ds.Tables["Vendor"].Rows[2]["vnName"] = "Cog";
                DataRow drChild = ds.Tables["Contact"].NewRow();
                drChild["coName"] = "Carl";
                // The child holds the vendor's temporary key, so it links to a row that is not
                // saved yet.
                drChild["coGroupID"] = iTempKey;
                ds.Tables["Contact"].Rows.Add(drChild);

                // Both tables are stamped before saving. The UpdateUser check at the end depends
                // on this.
                DatabaseAccess.SaveUpdateDate(ds, "Vendor");
                DatabaseAccess.SaveUpdateDate(ds, "Contact");
                // The added keys are read before saving, because once UpdateDataSet returns, the
                // row holds its real key. ChangeForeignKeys uses the captured list to swap the
                // temporary key in the children for the new one, here 3.
                string sKeys = DatabaseAccess.GetAddedKeys(ds, "Vendor", "vnID");
                // The parent is saved first, so its database key, 3 after 1 and 2, exists before
                // the child that points at it.
                DatabaseAccess.UpdateDataSet(frm, ds, daVendor, "Vendor");
                int iNewKey = (int)ds.Tables["Vendor"].Rows[2]["vnID"];
                Assert.Equal(3, iNewKey);
                DatabaseAccess.ChangeForeignKeys(ds, "Vendor", "Contact", "vnID", "coGroupID", sKeys);
                Assert.Equal(3, drChild["coGroupID"]);
                DatabaseAccess.UpdateDataSet(frm, ds, daContact, "Contact");
                // Both saves left nothing pending in the DataSet.
                Assert.False(ds.HasChanges());

                // Deletes Bolt. After this save only Acme Tools and Cog remain.
                ds.Tables["Vendor"].Rows[1].Delete();
                DatabaseAccess.UpdateDataSet(frm, ds, daVendor, "Vendor");
            }

            DataTable dt = DatabaseAccess.GetDataTable(conn, "Vendor", "*", "", "vnID");
            Assert.Equal(new[] { "Acme Tools", "Cog" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["vnName"]).ToArray());
            Assert.Equal(Environment.UserName, dt.Rows[0]["vnUpdateUser"]);
            Assert.Equal("Carl", DatabaseAccess.GetSpecificField(conn, "Contact", "coName", "coGroupID = 3"));
            // The child's coID in the DataSet finds a database row, so the key the database
            // assigned was written back into the row.
            Assert.Equal(1, DatabaseAccess.GetRowCount(conn, "Contact", "coID = " + ds.Tables["Contact"].Rows[0]["coID"]));
        }

        [Fact]
        public void EditAndSave_RowDeletedByAnotherUser_IsReportedAndRefreshed()
        {
            OleDbConnection conn = Open();
            LookupTable(conn, "Vendor", "vn");
            Insert(conn, "Vendor", "vnName", "Acme");
            Insert(conn, "Vendor", "vnName", "Bolt");
            DataSet ds = new DataSet();
            OleDbDataAdapter da = DatabaseAccess.BuildDataAdapter(conn, "SELECT * FROM Vendor", "vnID");
            DatabaseAccess.FillDataSet(ds, da, "Vendor");
            ds.Tables["Vendor"].Columns["vnID"].AutoIncrement = true;

            // A second connection deletes Acme behind the DataSet, which still holds the row.
            OleDbConnection other = Open();
            DatabaseAccess.ExecuteNonQuery(other, "DELETE FROM Vendor WHERE vnName = 'Acme'");
            ds.Tables["Vendor"].Rows[0]["vnName"] = "Acme Tools";
            ds.Tables["Vendor"].Rows[1]["vnName"] = "Bolt Supply";
            List<string> shown;
            using (Form frm = new Form())
            {
                // Both rows are saved. The row deleted elsewhere is expected to raise a single
                // message box, to be dropped from the DataSet, and not to stop the other edit from
                // saving.
                shown = ClosingForms(() => DatabaseAccess.UpdateDataSet(frm, ds, da, "Vendor"));
            }

            // The concurrency message box, not an error form.
            Assert.NotEqual("frmError", Assert.Single(shown));
            Assert.Equal("Bolt Supply", ds.Tables["Vendor"].Rows.Cast<DataRow>().Single()["vnName"]);
            Assert.Equal("Bolt Supply", DatabaseAccess.ExecuteScalar(conn, "SELECT vnName FROM Vendor"));
        }

        [Fact]
        public void Search_FindsRowsByTextNumberAndDate()
        {
            OleDbConnection conn = Open();
            DatabaseAccess.CreateTable(conn, "Vendor", "vnID");
            DatabaseAccess.AddColumn(conn, "Vendor", "vnName", DatabaseAccess.eColumnType.eText);
            DatabaseAccess.AddColumn(conn, "Vendor", "vnBalance", DatabaseAccess.eColumnType.eDouble);
            DatabaseAccess.AddColumn(conn, "Vendor", "vnSince", DatabaseAccess.eColumnType.eDate);
            Insert(conn, "Vendor", "vnName, vnBalance, vnSince", "Acme Tools", 125.5, new DateTime(2020, 3, 4));
            Insert(conn, "Vendor", "vnName, vnBalance, vnSince", "Bolt Supply", 99.0, new DateTime(2019, 1, 2));

            // find joins the vnName of each matching row with commas. The ORDER BY suffix sorts
            // the names, and the key column is passed once more in lower case.
            Func<string, string> find = s => string.Join(",", DatabaseAccess.Search(conn, "Vendor", " ORDER BY vnName", "Vendor", "vnID", s, "vnid")
                .Rows.Cast<DataRow>().Select(r => (string)r["vnName"]));
            // The search ignores case: acme finds Acme Tools.
            Assert.Equal("Acme Tools", find("acme"));
            // The letter o occurs in both names, so both rows come back in vnName order.
            Assert.Equal("Acme Tools,Bolt Supply", find("o"));
            // 99 matches the balance of 99.0, so number columns are searched as well.
            Assert.Equal("Bolt Supply", find("99"));
            // Date text in month-day-year form with dashes matches the second vendor's vnSince, so
            // date columns are searched too.
            Assert.Equal("Bolt Supply", find("01-02-2019"));
        }

        [Fact]
        public void SavedQueries_CreateSelectDelete()
        {
            OleDbConnection conn = Open();
            LookupTable(conn, "Vendor", "vn");
            Insert(conn, "Vendor", "vnName, vnSortOrder", "Acme", 2);
            Insert(conn, "Vendor", "vnName, vnSortOrder", "Bolt", 1);

            // Saved queries are created through the file path. Afterwards they can be selected
            // from like tables: ordered by vnSortOrder, the first row is Bolt, whose sort order is
            // 1.
            DatabaseAccess.CreateQueryDef(msPath, "qryFirstVendor", "SELECT TOP 1 vnName FROM Vendor ORDER BY vnSortOrder");
            Assert.Equal("Bolt", DatabaseAccess.ExecuteScalar(conn, "SELECT vnName FROM qryFirstVendor"));
            // Creating the same name again replaces the definition. Ordered by name, the first row
            // is now Acme.
            DatabaseAccess.CreateQueryDef(msPath, "qryFirstVendor", "SELECT TOP 1 vnName FROM Vendor ORDER BY vnName");
            Assert.Equal("Acme", DatabaseAccess.ExecuteScalar(conn, "SELECT vnName FROM qryFirstVendor"));

            DatabaseAccess.DeleteQueryDef(msPath, "qryFirstVendor");
            // Skips the reconnect step, so the error from the deleted query goes straight to
            // frmError.
            DatabaseAccess.ServerChecked = true;
            string sResult = null;
            List<string> shown = ClosingForms(() => sResult = DatabaseAccess.ExecuteScalar(conn, "SELECT vnName FROM qryFirstVendor"));
            // A query that no longer exists gives the string -1 and shows frmError.
            Assert.Equal("-1", sResult);
            Assert.Contains("frmError", shown);
        }

        [Fact]
        public void BackupAndCompact_KeepGenerations_LeaveAWorkingSmallerDatabase()
        {
            OleDbConnection conn = Open();
            LookupTable(conn, "Note", "nt");
            DatabaseAccess.AddColumn(conn, "Note", "ntText", DatabaseAccess.eColumnType.eMemo);
            // The backup target. The test expects numbered copies such as Quoter0.mdb and
            // Quoter1.mdb beside it, and Compacted.cpt after a compact.
            string sBackup = Path.Combine(msFolder, "Backup", "Quoter.mdb");

            // In use (the lock file is there): no backup.
            Assert.True(File.Exists(Path.Combine(msFolder, "Quoter.ldb")));
            // While a connection is open, its lock file exists and Backup returns false.
            Assert.False(DatabaseAccess.Backup(msPath, sBackup, 3, 0, 48, true, true));

            conn.Close();
            // Once the connection is closed, the first backup succeeds, taken while the database
            // is still nearly empty.
            Assert.True(DatabaseAccess.Backup(msPath, sBackup, 3, 0, 48, true, true));
            conn.Open();
            for (int i = 0; i < 20; i++)
            {
                // Twenty rows of 4000 characters grow the file, so the next backup differs in
                // size.
                Insert(conn, "Note", "ntText", new string('x', 4000));
            }
            conn.Close();
            Assert.True(DatabaseAccess.Backup(msPath, sBackup, 3, 0, 48, true, true));
            // Quoter0 is expected to be the newest and larger copy, and Quoter1 the earlier small
            // one. Each new backup moves the older copies up a number.
            Assert.True(new FileInfo(Path.Combine(msFolder, "Backup", "Quoter0.mdb")).Length > new FileInfo(Path.Combine(msFolder, "Backup", "Quoter1.mdb")).Length);

            conn.Open();
            DatabaseAccess.ExecuteNonQuery(conn, "DELETE FROM Note WHERE ntID > 1");
            conn.Close();
            long lBefore = new FileInfo(msPath).Length;
            // With 19 of the 20 rows deleted, the compact must shrink the file and leave
            // Compacted.cpt in the backup folder.
            Assert.True(DatabaseAccess.Compact(msPath, sBackup, 7, true, true));
            Assert.True(new FileInfo(msPath).Length < lBefore);
            Assert.True(File.Exists(Path.Combine(msFolder, "Backup", "Compacted.cpt")));

            string sOther = Path.Combine(msFolder, "Other", "Quoter.mdb");
            // A single call does both the backup and the compact, here into a separate folder.
            Assert.True(DatabaseAccess.BackupAndCompact(msPath, sOther, 3, true, true));
            Assert.True(File.Exists(Path.Combine(msFolder, "Other", "Quoter0.mdb")));
            Assert.True(File.Exists(Path.Combine(msFolder, "Other", "Compacted.cpt")));

            conn.Open();
            // The one row left survives the compact, and the database still answers queries.
            Assert.Equal(1, DatabaseAccess.GetRowCount(conn, "Note", "ntText LIKE 'xx%'"));
        }

        [Fact]
        public void InMemoryHelpers_FormatCopyDefaultTotalAndDump()
        {
            // No database is used here, but forms are watched in case a helper shows one.
            WatchForms();
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("Line");
            dt.Columns.Add("lnName", typeof(string));
            dt.Columns.Add("lnQty", typeof(int));
            dt.Columns.Add("lnPrice", typeof(decimal));
            dt.Columns.Add("lnRate", typeof(double));
            dt.Columns.Add("lnTaxed", typeof(bool));
            dt.Columns.Add("lnDate", typeof(DateTime));
            dt.Rows.Add("O'Neil", 3, 1.5m, 0.25, true, new DateTime(2021, 5, 6, 13, 14, 15));
            dt.Rows.Add("Plain", 1, 2.5m, 0.75, false, new DateTime(2021, 5, 7));

            DataRow dr = dt.Rows[0];
            // FormatCol is expected to give SQL literal text. The string is quoted with its
            // apostrophe doubled, numbers come out plain, the bool as True, and the date between #
            // signs in month/day/year 12-hour form.
            Assert.Equal(new[] { "'O''Neil'", "3", "1.5", "0.25", "True", "#05/06/2021 01:14:15 PM#" },
                dt.Columns.Cast<DataColumn>().Select(c => DatabaseAccess.FormatCol(dr, c.ColumnName)).ToArray());

            // Copies every row into an empty clone of the table.
            DataTable dtCopy = DatabaseAccess.CopyDataTable(dt, dt.Clone());
            Assert.Equal(2, dtCopy.Rows.Count);
            Assert.Equal(false, dtCopy.Rows[1]["lnTaxed"]);
            DataTable dtShort = new DataTable("Short");
            dtShort.Columns.Add("shQty", typeof(short));
            dtShort.Rows.Add(DBNull.Value);
            // A DBNull in a short column stays DBNull in the copy instead of becoming 0.
            Assert.Equal(DBNull.Value, DatabaseAccess.CopyDataTable(dtShort, dtShort.Clone()).Rows[0]["shQty"]);

            DataRow drNew = dt.NewRow();
            // Fills the new row from the row matching lnQty = 1, which is Plain, so lnPrice
            // becomes 2.5. The test expects lnName, given twice with different casing, to stay
            // DBNull.
            DatabaseAccess.DefaultRow(ds, "Line", drNew, "lnQty = 1", "lnName", "lnname");
            Assert.Equal(DBNull.Value, drNew["lnName"]);
            Assert.Equal(2.5m, drNew["lnPrice"]);

            // Sets the column defaults on every table in the DataSet: 0 for decimals and the given
            // true for booleans. Rows made afterwards pick them up.
            DatabaseAccess.DefaultDecimal(ds);
            DatabaseAccess.DefaultBooleans(ds, true);
            DataRow drDefault = dt.NewRow();
            Assert.Equal(0m, Convert.ToDecimal(drDefault["lnPrice"]));
            Assert.Equal(true, drDefault["lnTaxed"]);

            // The total is 1.5 + 2.5 = 4.0, returned as a double.
            Assert.Equal(4.0, DatabaseAccess.GetTotal(dt, "lnPrice"));
            DataTable dtPercent = DatabaseAccess.PopulatePercent(dt, "lnPrice", "lnPercent", 4.0);
            // Row 0's share is 1.5 / 4.0 = 0.375.
            Assert.Equal(0.375, dtPercent.Rows[0]["lnPercent"]);
            // Currency text of the first row's lnPrice, in the current culture's c format.
            Assert.Equal(1.5.ToString("c"), DatabaseAccess.GetCurrencyColumn(ds, "Line", "lnPrice"));

            // The dump is text that holds the values as they are: O'Neil appears without its
            // apostrophe doubled.
            string sDump = DatabaseAccess.DebugDataTable(dt);
            Assert.Contains("O'Neil", sDump);
            Assert.Contains("Plain", sDump);
            Assert.Contains("O'Neil", DatabaseAccess.DebugDataRow("First", dr));
        }
    }
}
