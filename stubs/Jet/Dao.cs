// Stand-in for the COM library DAO (Jet's Data Access Objects): only the members the 004
// code calls, over the same SQLite file the OleDb stand-in opens. A saved query (QueryDef)
// is a view; relations are the named foreign-key constraints of the tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace DAO
{
    public enum TableDefAttributeEnum
    {
        dbHiddenObject = 1,
        dbSystemObject = -2147483646
    }

    public interface DBEngine
    {
        Database OpenDatabase(string Name, object Options, object ReadOnly, object Connect);
    }

    public class DBEngineClass : DBEngine
    {
        /// <summary>
        /// Options, ReadOnly and Connect are ignored here, so the database opens the same way
        /// whatever they hold, whereas DAO uses them to open it exclusively, read-only or through a
        /// connect string.
        /// </summary>
        public virtual Database OpenDatabase(string Name, object Options, object ReadOnly, object Connect)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b["Data Source"] = Name;
            OleDbConnection conn = new OleDbConnection(b.ConnectionString);
            conn.Open();
            return new Database(conn);
        }
    }

    public class Database
    {
        private readonly OleDbConnection mConn;
        private TableDefs mTableDefs;
        private Relations mRelations;

        internal Database(OleDbConnection conn)
        {
            mConn = conn;
        }

        private DataTable Select(string sql)
        {
            DataTable dt = new DataTable();
            new OleDbDataAdapter(sql, mConn).Fill(dt);
            return dt;
        }

        // Both collections are read once, when first asked for, as DAO does until a Refresh.
        public TableDefs TableDefs
        {
            get
            {
                if (mTableDefs != null)
                {
                    return mTableDefs;
                }
                TableDefs tds = mTableDefs = new TableDefs();
                foreach (DataRow dr in Select("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name").Rows)
                {
                    string sName = (string)dr["name"];
                    tds.Add(new TableDef(sName, sName.StartsWith("sqlite_", StringComparison.OrdinalIgnoreCase) ? (int)TableDefAttributeEnum.dbSystemObject : 0));
                }
                return tds;
            }
        }

        public Relations Relations
        {
            get
            {
                if (mRelations != null)
                {
                    return mRelations;
                }
                Relations rels = mRelations = new Relations();
                foreach (DataRow dr in Select("SELECT name, sql FROM sqlite_master WHERE type = 'table' ORDER BY name").Rows)
                {
                    string sPattern = @"CONSTRAINT\s+(\[[^\]]+\]|""[^""]+""|\S+)\s+FOREIGN\s+KEY\s*\([^)]*\)\s*REFERENCES\s+(\[[^\]]+\]|""[^""]+""|[^\s(]+)";
                    foreach (Match x in Regex.Matches(Convert.ToString(dr["sql"]), sPattern, RegexOptions.IgnoreCase))
                    {
                        rels.Add(new Relation(JetSql.Unquote(x.Groups[1].Value), JetSql.Unquote(x.Groups[2].Value), (string)dr["name"]));
                    }
                }
                return rels;
            }
        }

        /// <summary>
        /// Returns nothing, where DAO's CreateQueryDef returns the new QueryDef object; here the
        /// saved query is just an SQLite view.
        /// </summary>
        public void CreateQueryDef(string Name, string SQLText)
        {
            new OleDbCommand("CREATE VIEW [" + Name + "] AS " + SQLText, mConn).ExecuteNonQuery();
        }

        public void DeleteQueryDef(string Name)
        {
            new OleDbCommand("DROP VIEW [" + Name + "]", mConn).ExecuteNonQuery();
        }

        public void Close()
        {
            mConn.Close();
        }
    }

    public class TableDef
    {
        internal TableDef(string name, int attributes)
        {
            Name = name;
            Attributes = attributes;
        }

        public string Name { get; private set; }

        // The hidden flag only marks the table for this object; SQLite has no such flag.
        public int Attributes { get; set; }
    }

    public class TableDefs : IEnumerable
    {
        private readonly List<TableDef> mItems = new List<TableDef>();

        internal void Add(TableDef td)
        {
            mItems.Add(td);
        }

        public IEnumerator GetEnumerator()
        {
            return mItems.GetEnumerator();
        }
    }

    public class Relation
    {
        internal Relation(string name, string table, string foreignTable)
        {
            Name = name;
            Table = table;
            ForeignTable = foreignTable;
        }

        public string Name { get; private set; }
        public string Table { get; private set; }
        public string ForeignTable { get; private set; }
    }

    public class Relations
    {
        private readonly List<Relation> mItems = new List<Relation>();

        internal void Add(Relation r)
        {
            mItems.Add(r);
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        public Relation this[object Item]
        {
            get
            {
                // The item is taken only as a position, so a relation name fails in
                // Convert.ToInt32 with a FormatException, whereas DAO's Relations collection also
                // finds a relation by its name.
                return mItems[Convert.ToInt32(Item)];
            }
        }
    }
}
