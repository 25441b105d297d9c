// Stand-in for the COM library JRO (Jet Replication Objects): CompactDatabase writes a
// compacted copy of the source database (a SQLite file) to the destination.
using System;
using System.Data.OleDb;
using System.IO;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        public virtual void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string sDest = OleDbConnection.DataSourceOf(Destconnection);
            if (File.Exists(sDest))
            {
                throw new IOException("Database '" + sDest + "' already exists.");
            }
            using (OleDbConnection conn = new OleDbConnection(SourceConnection))
            {
                conn.Open();
                OleDbCommand vacuum = new OleDbCommand("VACUUM INTO ?", conn);
                vacuum.Parameters.AddWithValue("@Dest", sDest);
                vacuum.ExecuteNonQuery();
            }
        }
    }
}
