// Stand-in for the System.Data.OleDb classes over the Jet database engine (Mono's OleDb
// throws NotImplementedException). Compiled into the 004 assembly so these types take
// precedence over System.Data's. A Jet database path is a SQLite file; the work is handed
// to Mono.Data.Sqlite, and the Jet SQL the code sends is translated by JetSql.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        /// <summary>
        /// Only eight members of OleDbType are kept, while System.Data.OleDb's enum has many more,
        /// such as BigInt, Single and DBTimeStamp. The values of the members given here match it.
        /// </summary>
        Integer = 3, Double = 5, Date = 7, Boolean = 11, Decimal = 14, DBDate = 133, VarChar = 200, VarWChar = 202
    }

    public sealed class OleDbConnection : DbConnection
    {
        // Jet keeps a "<name>.ldb" lock file beside the database while it is open; the same is
        // kept here for the connections of this process.
        private static readonly Dictionary<string, int> moOpenCounts = new Dictionary<string, int>();
        private string msConnectionString = "";
        private string msDataSource = "";
        private SqliteConnection mInner;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return msConnectionString; }
            // The Provider keyword is never read, so any provider, or none, is accepted.
            // System.Data.OleDb's connection rejects a connection string that names no provider
            // with an ArgumentException.
            set
            {
                msConnectionString = value ?? "";
                msDataSource = DataSourceOf(msConnectionString);
            }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return msDataSource; } }
        /// <summary>
        /// A fixed version string is given even while the connection is closed. System.Data.OleDb's
        /// connection asks the provider for it and throws InvalidOperationException while closed.
        /// </summary>
        public override string ServerVersion { get { return "04.00.0000"; } }

        public override ConnectionState State
        {
            get { return mInner == null ? ConnectionState.Closed : mInner.State; }
        }

        internal SqliteConnection Inner { get { return mInner; } }

        internal static string DataSourceOf(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            object o;
            string sPath = b.TryGetValue("Data Source", out o) ? Convert.ToString(o) : "";
            // SQLite opens the file itself, so a Windows-style path gets this system's separators.
            return Path.DirectorySeparatorChar == '/' ? sPath.Replace('\\', '/') : sPath;
        }

        public override void Open()
        {
            if (mInner != null)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            if (msDataSource.Length == 0 || !File.Exists(msDataSource))
            {
                // A missing file gives FileNotFoundException carrying Jet's message text, whereas
                // System.Data.OleDb reports this failure as an OleDbException.
                throw new FileNotFoundException("Could not find file '" + msDataSource + "'.", msDataSource);
            }
            SqliteConnection conn = new SqliteConnection("Data Source=" + msDataSource + ";Version=3;Default Timeout=30");
            conn.Open();
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA foreign_keys = ON", conn))
            {
                cmd.ExecuteNonQuery();
            }
            mInner = conn;
            string sKey = Path.GetFullPath(msDataSource);
            lock (moOpenCounts)
            {
                int n;
                moOpenCounts.TryGetValue(sKey, out n);
                moOpenCounts[sKey] = n + 1;
                if (n == 0)
                {
                    try { File.WriteAllText(LockFileOf(sKey), Environment.MachineName); } catch { }
                }
            }
        }

        public override void Close()
        {
            if (mInner == null)
            {
                return;
            }
            mInner.Close();
            mInner = null;
            string sKey = Path.GetFullPath(msDataSource);
            lock (moOpenCounts)
            {
                int n;
                moOpenCounts.TryGetValue(sKey, out n);
                if (n <= 1)
                {
                    moOpenCounts.Remove(sKey);
                    try { File.Delete(LockFileOf(sKey)); } catch { }
                }
                else
                {
                    moOpenCounts[sKey] = n - 1;
                }
            }
        }

        private static string LockFileOf(string sPath)
        {
            return Path.Combine(Path.GetDirectoryName(sPath), Path.GetFileNameWithoutExtension(sPath) + ".ldb");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The transaction handed back is Mono.Data.Sqlite's own, not an OleDbTransaction as
            // System.Data.OleDb gives, so a cast to OleDbTransaction fails.
            return mInner.BeginTransaction(isolationLevel);
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private string msCommandText = "";
        private OleDbConnection mConnection;
        private readonly OleDbParameterCollection mParameters = new OleDbParameterCollection();
        private UpdateRowSource mUpdatedRowSource = UpdateRowSource.Both;
        private int miTimeout = 30;
        private JetSql.Statement mStatement;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            mConnection = connection;
        }

        public override string CommandText
        {
            get { return msCommandText; }
            set { msCommandText = value ?? ""; }
        }

        public override int CommandTimeout { get { return miTimeout; } set { miTimeout = value; } }
        /// <summary>
        /// Only CommandType.Text is supported here. The setter drops the value, so a
        /// StoredProcedure or TableDirect setting is ignored, where System.Data.OleDb would act on
        /// it.
        /// </summary>
        public override CommandType CommandType { get { return CommandType.Text; } set { } }
        public override bool DesignTimeVisible { get { return false; } set { } }
        public override UpdateRowSource UpdatedRowSource { get { return mUpdatedRowSource; } set { mUpdatedRowSource = value; } }

        public new OleDbConnection Connection
        {
            get { return mConnection; }
            set { mConnection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return mConnection; }
            set { mConnection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters { get { return mParameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return mParameters; } }
        /// <summary>
        /// Unlike System.Data.OleDb, the command keeps no transaction: the getter gives null and
        /// the setter drops the value. No check is made that a command on a connection with a
        /// pending transaction has that transaction set; statements run inside whatever SQLite
        /// transaction is open on the connection.
        /// </summary>
        protected override DbTransaction DbTransaction { get { return null; } set { } }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing in this stub, while System.Data.OleDb prepares the statement at the
        /// provider.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        private SqliteConnection OpenInner()
        {
            if (mConnection == null || mConnection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection. The connection's current state is closed.");
            }
            return mConnection.Inner;
        }

        // The Jet SQL made ready for SQLite, with the positional parameters bound.
        internal SqliteCommand MakeInner(string sql)
        {
            SqliteCommand cmd = new SqliteCommand(sql, OpenInner());
            cmd.CommandTimeout = miTimeout;
            foreach (OleDbParameter p in mParameters)
            {
                SqliteParameter sp = new SqliteParameter();
                sp.Value = p.SqliteValue();
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }

        // The command text translated once, until the text changes.
        private JetSql.Statement Statement()
        {
            if (mStatement == null || mStatement.Jet != msCommandText)
            {
                mStatement = JetSql.Translate(msCommandText);
            }
            return mStatement;
        }

        public override int ExecuteNonQuery()
        {
            SqliteConnection conn = OpenInner();
            JetSql.Statement st = Statement();
            if (st.Rebuild != null)
            {
                JetSql.RebuildTable(conn, st);
                return 0;
            }
            using (SqliteCommand cmd = MakeInner(st.Sql))
            {
                int n = cmd.ExecuteNonQuery();
                // Only INSERT, UPDATE and DELETE count rows; SQLite would repeat the last count.
                return JetSql.CountsRows(st.Sql) ? n : 0;
            }
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader r = ExecuteReader())
            {
                return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand cmd = MakeInner(Statement().Sql);
            return new OleDbDataReader(cmd, cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection), behavior, mConnection);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        private string msName = "";
        private object mValue;
        private OleDbType mType = OleDbType.VarWChar;
        private bool mbTypeSet;
        private string msSourceColumn = "";

        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public override string ParameterName { get { return msName; } set { msName = value ?? ""; } }

        public override object Value
        {
            get { return mValue; }
            set
            {
                mValue = value;
                if (!mbTypeSet)
                {
                    mType = TypeOf(value == null ? null : value.GetType());
                }
            }
        }

        public OleDbType OleDbType
        {
            get { return mType; }
            set { mType = value; mbTypeSet = true; }
        }

        public override DbType DbType
        {
            get
            {
                switch (mType)
                {
                    case OleDbType.Integer: return DbType.Int32;
                    case OleDbType.Double: return DbType.Double;
                    case OleDbType.Decimal: return DbType.Decimal;
                    case OleDbType.Date: return DbType.DateTime;
                    case OleDbType.DBDate: return DbType.Date;
                    case OleDbType.Boolean: return DbType.Boolean;
                    case OleDbType.VarChar: return DbType.AnsiString;
                    default: return DbType.String;
                }
            }
            // The setter is ignored, so setting DbType leaves OleDbType unchanged. In
            // System.Data.OleDb, setting DbType also sets the matching OleDbType.
            set { }
        }

        /// <summary>
        /// Always Input, and the setter is ignored, so output and return-value parameters cannot be
        /// used, unlike System.Data.OleDb.
        /// </summary>
        public override ParameterDirection Direction { get { return ParameterDirection.Input; } set { } }
        public override bool IsNullable { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get { return msSourceColumn; } set { msSourceColumn = value ?? ""; } }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override void ResetDbType()
        {
            mbTypeSet = false;
            mType = TypeOf(mValue == null ? null : mValue.GetType());
        }

        // The type of a value, or of a column's values.
        internal static OleDbType TypeOf(Type t)
        {
            // This mapping is narrower than System.Data.OleDb's inference, which gives BigInt for
            // Int64, SmallInt for Int16, Single for Single and DBTimeStamp for DateTime. Here
            // every whole-number type becomes Integer, Single becomes Double and DateTime becomes
            // Date.
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return OleDbType.Boolean;
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64: return OleDbType.Integer;
                case TypeCode.Single:
                case TypeCode.Double: return OleDbType.Double;
                case TypeCode.Decimal: return OleDbType.Decimal;
                case TypeCode.DateTime: return OleDbType.Date;
                default: return OleDbType.VarWChar;
            }
        }

        // The value as SQLite stores it for this parameter's OleDbType.
        internal object SqliteValue()
        {
            if (mValue == null || mValue == DBNull.Value)
            {
                return DBNull.Value;
            }
            switch (mType)
            {
                case OleDbType.Date:
                case OleDbType.DBDate:
                    return JetSql.DateText(Convert.ToDateTime(mValue, CultureInfo.CurrentCulture));
                case OleDbType.Boolean:
                    return Convert.ToBoolean(mValue, CultureInfo.CurrentCulture) ? 1 : 0;
                case OleDbType.Integer:
                    return Convert.ToInt64(mValue, CultureInfo.CurrentCulture);
                case OleDbType.Double:
                case OleDbType.Decimal:
                    return Convert.ToDouble(mValue, CultureInfo.CurrentCulture);
                default:
                    return mValue is DateTime ? JetSql.DateText((DateTime)mValue) : Convert.ToString(mValue, CultureInfo.CurrentCulture);
            }
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> mItems = new List<OleDbParameter>();

        public override int Count { get { return mItems.Count; } }
        public override object SyncRoot { get { return mItems; } }

        public new OleDbParameter this[int index]
        {
            get { return mItems[index]; }
            set { mItems[index] = value; }
        }

        public new OleDbParameter this[string parameterName]
        {
            get
            {
                int i = IndexOf(parameterName);
                if (i < 0)
                {
                    throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + parameterName + "' is not contained by this OleDbParameterCollection.");
                }
                return mItems[i];
            }
            set { mItems[IndexOf(parameterName)] = value; }
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            // There is no check for null, or for a parameter already held by a collection.
            // System.Data.OleDb throws ArgumentNullException or ArgumentException in those cases.
            mItems.Add(value);
            return value;
        }

        public OleDbParameter Add(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        public override int Add(object value)
        {
            mItems.Add((OleDbParameter)value);
            return mItems.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object o in values)
            {
                Add(o);
            }
        }

        public override void Clear() { mItems.Clear(); }
        public override bool Contains(object value) { return mItems.Contains(value as OleDbParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)mItems).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return mItems.GetEnumerator(); }
        public override int IndexOf(object value) { return mItems.IndexOf(value as OleDbParameter); }

        public override int IndexOf(string parameterName)
        {
            return mItems.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { mItems.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { mItems.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { mItems.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { mItems.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return mItems[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { mItems[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { this[parameterName] = (OleDbParameter)value; }
    }

    // Rows as Jet hands them on: columns typed by their Jet type (Long and COUNTER as Int32,
    // Single as Single, Currency as Decimal, YESNO as Boolean).
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteCommand mCmd;
        private readonly SqliteDataReader mInner;
        private readonly CommandBehavior mBehavior;
        private readonly OleDbConnection mConnection;
        private Type[] mTypes;

        internal OleDbDataReader(SqliteCommand cmd, SqliteDataReader inner, CommandBehavior behavior, OleDbConnection connection)
        {
            mCmd = cmd;
            mInner = inner;
            mBehavior = behavior;
            mConnection = connection;
        }

        private Type[] Types
        {
            get
            {
                if (mTypes == null)
                {
                    mTypes = new Type[mInner.FieldCount];
                    for (int i = 0; i < mTypes.Length; i++)
                    {
                        mTypes[i] = JetSql.TypeOfDeclared(mInner.GetDataTypeName(i)) ?? mInner.GetFieldType(i);
                    }
                }
                return mTypes;
            }
        }

        public override int FieldCount { get { return mInner.FieldCount; } }
        public override bool HasRows { get { return mInner.HasRows; } }
        public override bool IsClosed { get { return mInner.IsClosed; } }
        public override int RecordsAffected { get { return mInner.RecordsAffected; } }
        public override int Depth { get { return 0; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override void Close()
        {
            if (!mInner.IsClosed)
            {
                mInner.Close();
                mCmd.Dispose();
                if ((mBehavior & CommandBehavior.CloseConnection) != 0 && mConnection != null)
                {
                    mConnection.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        public override bool Read() { return mInner.Read(); }
        public override bool NextResult() { mTypes = null; return mInner.NextResult(); }
        public override string GetName(int ordinal) { return mInner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return mInner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return Types[ordinal].Name; }
        public override Type GetFieldType(int ordinal) { return Types[ordinal]; }
        public override bool IsDBNull(int ordinal) { return mInner.IsDBNull(ordinal); }

        public override object GetValue(int ordinal)
        {
            if (mInner.IsDBNull(ordinal))
            {
                return DBNull.Value;
            }
            Type t = Types[ordinal];
            object o;
            try
            {
                o = mInner.GetValue(ordinal);
            }
            catch (FormatException)
            {
                o = mInner.GetString(ordinal);
            }
            return JetSql.ConvertTo(o, t);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
            {
                values[i] = GetValue(i);
            }
            return n;
        }

        public override DataTable GetSchemaTable()
        {
            DataTable dt = mInner.GetSchemaTable();
            if (dt != null && dt.Columns.Contains("DataType"))
            {
                for (int i = 0; i < dt.Rows.Count && i < FieldCount; i++)
                {
                    dt.Rows[i]["DataType"] = Types[i];
                }
            }
            return dt;
        }

        public override bool GetBoolean(int ordinal) { return (bool)JetSql.ConvertTo(GetValue(ordinal), typeof(bool)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return mInner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return mInner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)JetSql.ConvertTo(GetValue(ordinal), typeof(DateTime)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override Guid GetGuid(int ordinal) { return mInner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }

    public delegate void OleDbRowUpdatingEventHandler(object sender, OleDbRowUpdatingEventArgs e);
    public delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);

    public sealed class OleDbRowUpdatingEventArgs : RowUpdatingEventArgs
    {
        public OleDbRowUpdatingEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping)
        {
        }

        public new OleDbCommand Command
        {
            get { return (OleDbCommand)base.Command; }
            set { base.Command = value; }
        }
    }

    public sealed class OleDbRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public OleDbRowUpdatedEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping)
        {
        }

        public new OleDbCommand Command
        {
            get { return (OleDbCommand)base.Command; }
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return (OleDbCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return (OleDbCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return (OleDbCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }

        public event OleDbRowUpdatingEventHandler RowUpdating;
        public event OleDbRowUpdatedEventHandler RowUpdated;

        protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OleDbRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OleDbRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            OleDbRowUpdatingEventHandler handler = RowUpdating;
            if (handler != null && value is OleDbRowUpdatingEventArgs)
            {
                handler(this, (OleDbRowUpdatingEventArgs)value);
            }
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            OleDbRowUpdatedEventHandler handler = RowUpdated;
            if (handler != null && value is OleDbRowUpdatedEventArgs)
            {
                handler(this, (OleDbRowUpdatedEventArgs)value);
            }
        }
    }

    // Makes the INSERT, UPDATE and DELETE commands for a one-table SELECT, with positional
    // "?" parameters. Like a DbCommandBuilder, it stays hooked to the adapter and gives its
    // own UPDATE and DELETE commands their full WHERE clause (key and original values) again
    // before each row is sent.
    public sealed class OleDbCommandBuilder : Component
    {
        private readonly OleDbDataAdapter mAdapter;
        private OleDbCommand mInsert;
        private OleDbCommand mUpdate;
        private OleDbCommand mDelete;
        private string msUpdateText;
        private string msDeleteText;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            mAdapter = adapter;
            mAdapter.RowUpdating += new OleDbRowUpdatingEventHandler(RowUpdatingHandler);
        }

        public OleDbCommand GetInsertCommand()
        {
            Build();
            return mInsert;
        }

        public OleDbCommand GetUpdateCommand()
        {
            Build();
            return mUpdate;
        }

        public OleDbCommand GetDeleteCommand()
        {
            Build();
            return mDelete;
        }

        /// <summary>
        /// Only the text of commands this builder made is reset. If the adapter's UpdateCommand or
        /// DeleteCommand was never set, no command is supplied here, whereas System.Data.OleDb's
        /// builder fills in its generated command when Update runs. With this stub the caller must
        /// assign the commands from GetInsertCommand, GetUpdateCommand and GetDeleteCommand to the
        /// adapter.
        /// </summary>
        private void RowUpdatingHandler(object sender, OleDbRowUpdatingEventArgs e)
        {
            if (mUpdate != null && ReferenceEquals(e.Command, mUpdate))
            {
                mUpdate.CommandText = msUpdateText;
            }
            else if (mDelete != null && ReferenceEquals(e.Command, mDelete))
            {
                mDelete.CommandText = msDeleteText;
            }
        }

        private void Build()
        {
            if (mInsert != null)
            {
                return;
            }
            OleDbCommand select = mAdapter.SelectCommand;
            if (select == null || select.Connection == null)
            {
                throw new InvalidOperationException("The DataAdapter.SelectCommand property needs to be initialized.");
            }
            string sTable = JetSql.SingleTableOf(select.CommandText);
            List<string> columns = new List<string>();
            List<Type> types = new List<Type>();
            using (OleDbDataReader r = select.ExecuteReader(CommandBehavior.SchemaOnly))
            {
                for (int i = 0; i < r.FieldCount; i++)
                {
                    columns.Add(r.GetName(i));
                    types.Add(r.GetFieldType(i));
                }
            }
            string sAutoColumn;
            List<string> keys = JetSql.KeyColumns(select.Connection.Inner, sTable, out sAutoColumn);
            keys.RemoveAll(k => !columns.Exists(c => string.Equals(c, k, StringComparison.OrdinalIgnoreCase)));
            if (keys.Count == 0)
            {
                throw new InvalidOperationException("Dynamic SQL generation for the UpdateCommand is not supported against a SelectCommand that does not return any key column information.");
            }

            mInsert = new OleDbCommand("", select.Connection);
            mUpdate = new OleDbCommand("", select.Connection);
            mDelete = new OleDbCommand("", select.Connection);
            string sInsertColumns = "";
            string sInsertValues = "";
            string sSet = "";
            for (int i = 0; i < columns.Count; i++)
            {
                if (string.Equals(columns[i], sAutoColumn, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                sInsertColumns += (sInsertColumns.Length > 0 ? ", " : "") + "[" + columns[i] + "]";
                sInsertValues += (sInsertValues.Length > 0 ? ", " : "") + "?";
                sSet += (sSet.Length > 0 ? ", " : "") + "[" + columns[i] + "] = ?";
                mInsert.Parameters.Add(Param(columns[i], types[i], DataRowVersion.Current, false));
                mUpdate.Parameters.Add(Param(columns[i], types[i], DataRowVersion.Current, false));
            }

            string sWhere = "";
            for (int i = 0; i < columns.Count; i++)
            {
                bool bKey = keys.Exists(k => string.Equals(k, columns[i], StringComparison.OrdinalIgnoreCase));
                string sPart;
                if (bKey)
                {
                    sPart = "([" + columns[i] + "] = ?)";
                    mUpdate.Parameters.Add(Param(columns[i], types[i], DataRowVersion.Original, false));
                    mDelete.Parameters.Add(Param(columns[i], types[i], DataRowVersion.Original, false));
                }
                else
                {
                    sPart = "((? = 1 AND [" + columns[i] + "] IS NULL) OR ([" + columns[i] + "] = ?))";
                    foreach (OleDbCommand cmd in new OleDbCommand[] { mUpdate, mDelete })
                    {
                        cmd.Parameters.Add(Param(columns[i], typeof(int), DataRowVersion.Original, true));
                        cmd.Parameters.Add(Param(columns[i], types[i], DataRowVersion.Original, false));
                    }
                }
                sWhere += (sWhere.Length > 0 ? " AND " : "") + sPart;
            }

            mInsert.CommandText = "INSERT INTO [" + sTable + "] (" + sInsertColumns + ") VALUES (" + sInsertValues + ")";
            msUpdateText = "UPDATE [" + sTable + "] SET " + sSet + " WHERE (" + sWhere + ")";
            msDeleteText = "DELETE FROM [" + sTable + "] WHERE (" + sWhere + ")";
            mUpdate.CommandText = msUpdateText;
            mDelete.CommandText = msDeleteText;
            foreach (OleDbCommand cmd in new OleDbCommand[] { mInsert, mUpdate, mDelete })
            {
                cmd.UpdatedRowSource = UpdateRowSource.None;
            }
        }

        private static OleDbParameter Param(string sColumn, Type t, DataRowVersion version, bool bNullMapping)
        {
            OleDbParameter p = new OleDbParameter();
            p.ParameterName = "p" + sColumn;
            p.SourceColumn = sColumn;
            p.SourceVersion = version;
            p.SourceColumnNullMapping = bNullMapping;
            p.OleDbType = bNullMapping ? OleDbType.Integer : OleDbParameter.TypeOf(t);
            return p;
        }
    }
}
