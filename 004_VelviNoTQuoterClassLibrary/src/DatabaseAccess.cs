/*
 * Static helpers for a Windows Forms application that reach a Jet database file through OLE DB,
 * with DAO and JRO used for relations, table lists, saved queries, hidden-table flags and
 * compaction. They build SQL text with inlined literals, run queries and commands, fill and save
 * DataSets through data adapters, change the schema, and back up and compact the file. The query
 * and command methods first pass the connection through ConnectionValid, which records it in
 * mConn. On an exception they ask ServerShutdown to reopen mConn, set mbServerChecked and call
 * themselves once more; the flag makes a second failure report through
 * CommonUtilities.DisplayError instead. Saving goes through UpdateDataSet, whose row events strip
 * concurrency tests from WHERE clauses, swap temporary negative keys for identity values and pass
 * conflicts to ResolveConcurrency.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Threading;
using DAO;
using JRO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Globalization;

namespace VelviNo.T_QuoterClassLibrary
{
    /// <summary>
    /// Never instantiated, because the constructor is private. All state lives in the static fields
    /// below, so every caller shares the same last connection, last adapter exception and retry
    /// flags.
    /// </summary>
    public class DatabaseAccess
    {
        #region Constants
        /// <summary>
        /// Label passed to CommonUtilities.DisplayError as the class part of each error report.
        /// </summary>
        private const string CLASS_NAME = "dc";
        /// <summary>
        /// Text shown by DisplayNetworkOuttage whenever ConnectionValid fails or DisplayError
        /// returns true for a reported error.
        /// </summary>
        private const string NETWORK_OUTAGE = "If this is a multi-user environment, this error can be caused by a network outtage.\nPlease restart the application.";
        private const string NETWORK_TITLE = "Possible Network Outtage";
        #endregion

        #region Members
        /// <summary>
        /// Set by OnRowUpdated from the adapter's row error. UpdateDataSet reads it to decide
        /// whether rows left with errors are handed to ResolveConcurrency.
        /// </summary>
        private static Exception moLastException = null;
        /// <summary>
        /// The connection most recently passed to ConnectionValid and the query helpers.
        /// ServerShutdown closes and reopens this object, and OnRowUpdated reads identity values
        /// through it, so during an update it must be the adapter's own connection.
        /// </summary>
        private static OleDbConnection mConn;
        /// <summary>
        /// One-retry guard. A method sets it to true before calling itself again after
        /// ServerShutdown has reconnected, and ServerShutdown returns false at once while it is
        /// true, so a second failure is reported instead of recursing. Methods set it back to false
        /// when they finish.
        /// </summary>
        private static bool mbServerChecked = false;
        /// <summary>
        /// Guard for FillDataSet's single delayed retry after an event collision. It is set before
        /// that retry and cleared when FillDataSet completes.
        /// </summary>
        private static bool mbEventCheck = false;
        #endregion

        #region Enumerations
        /// <summary>
        /// Column kinds accepted by AddColumn and AlterColumn, each mapped there to a Jet DDL type
        /// name. Only eText uses the length argument, which is 50 by default.
        /// </summary>
        public enum eColumnType : int
        {
            eText = 0, // Text (50)
            eCurrency = 1,
            eLong = 2,
            eDate = 3,
            eYesNo = 4,
            eSingle = 5,
            eDouble = 6,
            eMemo = 7
        }
        #endregion

        #region Properties
        /// <summary>
        /// Last adapter error recorded by OnRowUpdated; it stays null until a row update fails.
        /// </summary>
        public static Exception LastException
        {
            get { return moLastException; }
        }

        /// <summary>
        /// Exposes the shared connection that ServerShutdown reopens and that OnRowUpdated queries,
        /// so setting it redirects both.
        /// </summary>
        public static OleDbConnection LastConn
        {
            get { return mConn; }
            set { mConn = value; }
        }

        /// <summary>
        /// Lets callers read or clear the one-retry guard. While it is left true, ServerShutdown
        /// refuses every reconnection.
        /// </summary>
        public static bool ServerChecked
        {
            get { return mbServerChecked; }
            set { mbServerChecked = value; }
        }

        #endregion

        /// <summary>
        /// Private so that the class is used only through its static members.
        /// </summary>
        private DatabaseAccess()
        {
        }

        /// <summary>
        /// Adds a named parameter with an explicit OLE DB type. If adding fails it shows the error,
        /// including the command text and parameter name, and returns false. When cmd itself is
        /// null the original exception is rethrown, because the error report needs cmd.CommandText.
        /// </summary>
        public static bool AddParameter(OleDbCommand cmd, string sParameterName, object param, OleDbType myType)
        {
            try
            {
                cmd.Parameters.Add(sParameterName, param);
                cmd.Parameters[sParameterName].OleDbType = myType;
                return true;
            }
            catch (Exception ex1)
            {
                // cmd can only be null here if the Add call threw for that reason.
                if (cmd == null)
                {
                    throw ex1;
                }

                CommonUtilities.DisplayError(ex1, CLASS_NAME, "AddParameter", cmd.CommandText + "\nParameter: " + sParameterName);
                return false;
            }
        }

        /// <summary>
        /// Adds a parameter and picks its OLE DB type from the value's runtime type, so that
        /// ParseParameters later knows how to format it as a literal.
        /// </summary>
        public static bool AddParameter(OleDbCommand cmd, string sParameterName, object param)
        {
            try
            {
                // DBNull becomes the text null, typed as VarChar. ParseParameters leaves a VarChar
                // value of null unquoted, so it reaches the SQL as the NULL keyword and not as a
                // string.
                if (param == System.DBNull.Value)
                {
                    cmd.Parameters.Add(sParameterName, "null");
                    cmd.Parameters[sParameterName].OleDbType = OleDbType.VarChar;
                    return true;
                }
                cmd.Parameters.Add(sParameterName, param);
                // Writes the value's runtime type name to the console on every call.
                System.Console.WriteLine(param.GetType().ToString());
                // Types not listed here, such as String, Int16 or Single, fall through to VarChar
                // and are later quoted as strings. Int64 receives the same Integer type as Int32.
                if (param.GetType() == typeof(Double))
                {
                    cmd.Parameters[sParameterName].OleDbType = OleDbType.Double;
                }
                else if (param.GetType() == typeof(Decimal))
                {
                    cmd.Parameters[sParameterName].OleDbType = OleDbType.Decimal;
                }
                else if (param.GetType() == typeof(DateTime))
                {
                    cmd.Parameters[sParameterName].OleDbType = OleDbType.Date;
                }
                else if (param.GetType() == typeof(Boolean))
                {
                    cmd.Parameters[sParameterName].OleDbType = OleDbType.Boolean;
                }
                else if (param.GetType() == typeof(Int32))
                {
                    cmd.Parameters[sParameterName].OleDbType = OleDbType.Integer;
                }
                else if (param.GetType() == typeof(Int64))
                {
                    cmd.Parameters[sParameterName].OleDbType = OleDbType.Integer;
                }
                else
                {
                    cmd.Parameters[sParameterName].OleDbType = OleDbType.VarChar;
                }
                return true;
            }
            catch (Exception ex1)
            {
                if (cmd == null)
                {
                    throw ex1;
                }

                CommonUtilities.DisplayError(ex1, CLASS_NAME, "AddParameter", cmd.CommandText + "\nParameter: " + sParameterName);
                return false;
            }
        }

        /// <summary>
        /// Produces the command text with every parameter name replaced by a literal of its value,
        /// so the SQL can run without OLE DB parameter binding. Dates become #MM/dd/yyyy hh:mm:ss
        /// tt#, and numbers use en-US formatting. Booleans become true or false, and everything
        /// else is quoted with apostrophes doubled. On a formatting error it shows the error and
        /// returns the text as far as it was replaced.
        /// </summary>
        private static string ParseParameters(OleDbCommand cmd)
        {
            string sNewSQL = cmd.CommandText;
            string sReplace;
            // A fixed en-US culture keeps a value such as 1234.5 from being written as 1234,5 on
            // machines that use a comma as the decimal separator.
            System.Globalization.CultureInfo oCIAmerican = new CultureInfo("en-US");

            try
            {
                // Replacement is plain text substitution in collection order, so every occurrence
                // of a parameter's name anywhere in the text receives that parameter's literal.
                foreach (OleDbParameter oParam in cmd.Parameters)
                {
                    if (oParam.OleDbType == OleDbType.Date || oParam.OleDbType == OleDbType.DBDate)
                    {
                        sReplace = "#" + DatabaseDate(CommonUtilities.cDate(oParam.Value)) + "#";
                    }
                    else if (oParam.OleDbType == OleDbType.Double)
                    {
                        sReplace = CommonUtilities.cDbl(oParam.Value).ToString(oCIAmerican);
                    }
                    else if (oParam.OleDbType == OleDbType.Decimal)
                    {
                        sReplace = CommonUtilities.cDec(oParam.Value).ToString(oCIAmerican);
                    }
                    else if (oParam.OleDbType == OleDbType.Boolean)
                    {
                        if (CommonUtilities.cBool(oParam.Value))
                        {
                            sReplace = "true";
                        }
                        else
                        {
                            sReplace = "false";
                        }
                    }
                    else if (oParam.OleDbType == OleDbType.Integer)
                    {
                        sReplace = CommonUtilities.cInt32(oParam.Value).ToString(oCIAmerican);
                    }
                    else
                    {
                        // Example: O'Neil becomes 'O''Neil'. A VarChar value whose lower-cased
                        // text is null, as AddParameter stores for DBNull, stays bare.
                        sReplace = oParam.Value.ToString().Replace("'", "''");

                        if (sReplace.ToLower() != "null")
                        {
                            sReplace = "'" + sReplace + "'";
                        }
                    }

                    // Example: the text SET Qty = @Qty, with @Qty an Integer parameter holding 5,
                    // becomes SET Qty = 5.
                    sNewSQL = sNewSQL.Replace(oParam.ParameterName, sReplace);
                }
            }
            catch (Exception ex1)
            {
                // The error is shown but not rethrown, so the caller still receives and runs
                // whatever text was built.
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "ParseParameters", cmd.CommandText + "\n" + DebugCommandParameters(cmd));
            }

            return sNewSQL;
        }

        /// <summary>
        /// Runs a parameterised command by inlining its parameters with ParseParameters and
        /// executing the resulting text through the string overload. Returns the affected row
        /// count, or -1 when the connection is unusable or the command fails.
        /// </summary>
        public static int ExecuteNonQuery(OleDbConnection Conn, OleDbCommand cmd)
        {
            if (Conn == null)
            {
                throw new System.ArgumentNullException("Conn", "Connection object is null");
            }

            if (cmd == null)
            {
                throw new System.ArgumentNullException("cmd", "Command object is null");
            }

            // ConnectionValid opens a closed connection, and it shows the outage message itself
            // when it returns false.
            if (!ConnectionValid(Conn))
            {
                return -1;
            }

            try
            {
                cmd.Connection = Conn;
                // cmd is never executed directly; only its text and parameter values are used.
                string sSQL = ParseParameters(cmd);
                return ExecuteNonQuery(Conn, sSQL);
            }
            catch (Exception ex1)
            {
                // Reconnection path shared by most methods in this class. If ServerShutdown
                // reopens the shared connection, the flag is set and the call is repeated once.
                // ServerShutdown returns false while the flag is set, so the repeat cannot recurse
                // again.
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return ExecuteNonQuery(Conn, cmd);
                }

                // Cleared so that the next independent call may attempt its own reconnection.
                mbServerChecked = false;

                if (cmd != null)
                {
                    // DisplayError's boolean result decides whether the network outage notice
                    // follows the error report.
                    if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "ExecuteNonQuery", cmd.CommandText + "\n" + DebugCommandParameters(cmd)))
                    {
                        DisplayNetworkOuttage();
                    }
                }

                return -1;
            }
        }

        /// <summary>
        /// Builds a plain-text listing of each parameter for error reports: its name, its value (or
        /// (null) for DBNull), its OLE DB type and its DbType, one block per parameter.
        /// </summary>
        public static string DebugCommandParameters(OleDbCommand cmd)
        {
            StringBuilder sOutput = new StringBuilder(4096);
            sOutput.Append("Parameters:\n");

            if (cmd.Parameters.Count == 0)
            {
                sOutput.Append("No Parameters");
            }

            for (int x = 0; x < cmd.Parameters.Count; x++)
            {
                sOutput.Append(cmd.Parameters[x].ParameterName);
                sOutput.Append(":");

                if (cmd.Parameters[x].Value == System.DBNull.Value)
                {
                    sOutput.Append("(null)");
                }
                else
                {
                    sOutput.Append(CommonUtilities.cStr(cmd.Parameters[x].Value));
                }

                sOutput.Append("  OLEDB Type: ");
                sOutput.Append(cmd.Parameters[x].OleDbType.ToString());

                sOutput.Append("\n");

                sOutput.Append("  DB Type: ");
                sOutput.Append(cmd.Parameters[x].DbType.ToString());

                sOutput.Append("\n");
            }

            return sOutput.ToString();
        }

        /// <summary>
        /// Returns the value of one column as a SQL literal for hand-built statements, choosing the
        /// format from the column's DataType. DBNull becomes null, text is apostrophe-quoted with
        /// apostrophes doubled, integers are written plainly, other numbers and booleans use en-US
        /// formatting, and dates are #-delimited. An unsupported column type shows an error and
        /// yields an empty string.
        /// </summary>
        public static string FormatCol(DataRow drSource, string col)
        {
            Type myType = drSource.Table.Columns[col].DataType;
            System.Globalization.CultureInfo myCultureInfo = new CultureInfo("en-US");
            string sValue;

            try
            {
                if (myType == Type.GetType("System.String"))
                {
                    if (drSource[col] == DBNull.Value)
                    {
                        sValue = "null";
                    }
                    else
                    {
                        // Example: the text It's becomes 'It''s'.
                        sValue = "'" + drSource[col].ToString().Replace("'", "''") + "'";
                    }
                }
                else if (myType == Type.GetType("System.Int32") || myType == Type.GetType("System.Int16") || myType == Type.GetType("System.Int64"))
                {
                    if (drSource[col] == DBNull.Value)
                    {
                        sValue = "null";
                    }
                    else
                    {
                        sValue = drSource[col].ToString();
                    }
                }
                else if (myType == Type.GetType("System.Boolean"))
                {
                    if (drSource[col] == DBNull.Value)
                    {
                        sValue = "null";
                    }
                    else
                    {
                        Boolean bBool = CommonUtilities.cBool(drSource[col]);
                        // Boolean.ToString produces True or False at this point.
                        sValue = bBool.ToString(myCultureInfo);
                    }
                }
                else if (myType == Type.GetType("System.DateTime"))
                {
                    // Dates are not tested for DBNull. Any value that CommonUtilities.cDate turns
                    // into something at or before DefaultDate is written as null instead.
                    if (CommonUtilities.cDate(drSource[col]) <= CommonUtilities.DefaultDate())
                    {
                        sValue = "null";
                    }
                    else
                    {
                        // Same layout as DatabaseDate: a time of 14:05:00 is written as 02:05:00
                        // PM inside the # delimiters.
                        sValue = "#" + CommonUtilities.cDate(drSource[col]).ToString("MM/dd/yyyy hh:mm:ss tt", myCultureInfo) + "#";
                    }
                }
                else if (myType == Type.GetType("System.Decimal"))
                {
                    if (drSource[col] == DBNull.Value)
                    {
                        sValue = "null";
                    }
                    else
                    {
                        decimal dValue = CommonUtilities.cDec(drSource[col]);
                        sValue = dValue.ToString(myCultureInfo);
                    }
                }
                else if (myType == Type.GetType("System.Double"))
                {
                    if (drSource[col] == DBNull.Value)
                    {
                        sValue = "null";
                    }
                    else
                    {
                        double dValue = CommonUtilities.cDbl(drSource[col]);
                        sValue = dValue.ToString(myCultureInfo);
                    }
                }
                else if (myType == Type.GetType("System.Single"))
                {
                    if (drSource[col] == DBNull.Value)
                    {
                        sValue = "null";
                    }
                    else
                    {
                        float flValue = CommonUtilities.cSng(drSource[col]);
                        sValue = flValue.ToString(myCultureInfo);
                    }
                }
                else
                {
                    // Types without a branch, such as Byte or Guid, end up here. The catch below
                    // reports the error and the method returns an empty string.
                    throw new Exception("Unhandled column data type (" + myType.ToString() + ") for table.column " + drSource.Table.TableName + "." + col);
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "FormatCol");
                return "";
            }

            return sValue;
        }

        /// <summary>
        /// Copies a datatable.  You must use this instead of the standard DataTable.Copy because it will not
        /// work when you have boolean columns.  You get the error:  Cannot change DataType of a column once
        /// it has data
        /// </summary>
        /// <param name="dtSource">The Source Datatable</param>
        /// <param name="dtDest">The destination Datatable</param>
        public static DataTable CopyDataTable(DataTable dtSource, DataTable dtDest)
        {
            // Starts from a copy of dtDest, so the result holds dtDest's schema and any rows
            // already in dtDest, followed by one new row for each source row.
            DataTable dtCopy = dtDest.Copy();
            DataRow myRow;

            for (int i = 0; i < dtSource.Rows.Count; i++)
            {
                myRow = dtCopy.NewRow();
                // Each source column is written to the destination column of the same name, so
                // every source column name must exist in dtDest or the lookup throws.
                for (int z = 0; z < dtSource.Columns.Count; z++)
                {
                    // The conversion is chosen by the destination column's type. A destination
                    // type with no case here leaves that cell at the new row's default value.
                    switch (dtCopy.Columns[dtSource.Columns[z].ColumnName].DataType.ToString())
                    {
                        case "System.Boolean":
                            // Booleans, dates, decimals, doubles, Int32 values and strings go
                            // through the CommonUtilities converters. The other cases keep DBNull
                            // as DBNull and otherwise parse the value's string form.
                            myRow[dtSource.Columns[z].ColumnName] = CommonUtilities.cBool(dtSource.Rows[i][z]);
                            break;
                        case "System.Byte":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : Byte.Parse(dtSource.Rows[i][z].ToString());
                            break;
                        case "System.Char":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : Char.Parse(dtSource.Rows[i][z].ToString());
                            break;
                        case "System.DateTime":
                            myRow[dtSource.Columns[z].ColumnName] = CommonUtilities.cDate(dtSource.Rows[i][z]);
                            break;
                        case "System.Decimal":
                            myRow[dtSource.Columns[z].ColumnName] = CommonUtilities.cDec(dtSource.Rows[i][z]);
                            break;
                        case "System.Double":
                            myRow[dtSource.Columns[z].ColumnName] = CommonUtilities.cDbl(dtSource.Rows[i][z]);
                            break;
                        case "System.Int16":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : Int16.Parse(dtSource.Rows[i][z].ToString());
                            break;
                        case "System.Int32":
                            myRow[dtSource.Columns[z].ColumnName] = CommonUtilities.cInt32(dtSource.Rows[i][z]);
                            break;
                        case "System.Int64":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : Int64.Parse(dtSource.Rows[i][z].ToString());
                            break;
                        case "System.SByte":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : SByte.Parse(dtSource.Rows[i][z].ToString());
                            break;
                        case "System.Single":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : Single.Parse(dtSource.Rows[i][z].ToString());
                            break;
                        case "System.String":
                            myRow[dtSource.Columns[z].ColumnName] = CommonUtilities.cStr(dtSource.Rows[i][z]);
                            break;
                        case "System.TimeSpan":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : TimeSpan.Parse(dtSource.Rows[i][z].ToString());
                            break;
                        case "System.UInt16":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : UInt16.Parse(dtSource.Rows[i][z].ToString());
                            break;
                        case "System.UInt32":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : UInt32.Parse(dtSource.Rows[i][z].ToString());
                            break;
                        case "System.UInt64":
                            myRow[dtSource.Columns[z].ColumnName] = dtSource.Rows[i][z] == DBNull.Value ? (object)DBNull.Value : UInt64.Parse(dtSource.Rows[i][z].ToString());
                            break;
                    }
                }

                dtCopy.Rows.Add(myRow);
            }

            return dtCopy;
        }

        /// <summary>
        /// Keeps a rotating set of copies, named from sDestFullPath with a number placed before the
        /// extension; copy 0 is the newest. Returns true only when a copy was actually made. A
        /// missing source, an open database, an unchanged file size or a newest copy younger than
        /// iBackupHours all return false without copying. With bSilent set, problems return false
        /// without any message.
        /// </summary>
        public static bool Backup(string sSourceFullPath, string sDestFullPath, int iNumberOfBackups, int iBackupHours, int iMaxHoursWarning, bool bForceBackup, bool bSilent)
        {
            DateTime dtFreshness;
            string sExtension;
            string sFileName;
            int x;
            string sNameFrom;
            string sNameTo;
            string sLockFile;
            string sBackupError;
            int iNext;
            DateTime dtNow = System.DateTime.Now;
            TimeSpan tsTimeDiff;

            try
            {
                // Only the folder, base name and extension of sDestFullPath are used; the numbered
                // names are built from them.
                string sBackupPath = CommonUtilities.ExtractPath(sDestFullPath);

                sExtension = CommonUtilities.ExtractExtension(sDestFullPath);

                // When there is an extension it is removed from the file name, so that the number
                // can be placed before it.
                if (sExtension.Length > 0)
                {
                    sFileName = CommonUtilities.ExtractFileName(sDestFullPath);
                    sFileName = CommonUtilities.TakeOffEnd(sFileName, sExtension);
                }
                else
                {
                    sFileName = CommonUtilities.ExtractFileName(sDestFullPath);
                }

                // Does directory to hold backup exist then try to create it.
                if (!Directory.Exists(sBackupPath))
                {
                    try
                    {
                        Directory.CreateDirectory(sBackupPath);
                    }
                    catch
                    {
                        // Some users can't create directories
                        if (!bSilent)
                        {
                            CommonUtilities.NotepadMessage("Could not create backup directory '" + sBackupPath + "'.\nCheck access rights.", CommonUtilities.ExecutionPathLibrary());
                        }

                        return false;
                    }
                }

                // If source doesn't even exist, we will not backup
                if (!CommonUtilities.FileExists(sSourceFullPath))
                {
                    // A missing source returns false without a message, even when messages are
                    // allowed.
                    return false;
                }

                // Example: a destination of Backups\Data with an extension gives a newest copy
                // named Data0, with that extension, in the Backups folder.
                sBackupPath = CommonUtilities.PathSlash(sBackupPath);
                sNameFrom = sSourceFullPath;
                sNameTo = sBackupPath + sFileName + "0" + sExtension;
                // Jet keeps a lock file with an .ldb extension beside an open database, so its
                // presence means the file is in use. The path is derived by removing the
                // destination's extension from the source path, so both paths need the same
                // extension.
                sLockFile = CommonUtilities.TakeOffEnd(sSourceFullPath, sExtension) + ".ldb";

                // The database is open and a backup already exists. No copy is possible, and if
                // the newest copy is older than iMaxHoursWarning hours the user is told how stale
                // it is.
                if (CommonUtilities.FileExists(sLockFile) && CommonUtilities.FileExists(sNameTo))
                {
                    dtFreshness = File.GetLastWriteTime(sNameTo);
                    tsTimeDiff = dtNow.Subtract(dtFreshness);

                    if (tsTimeDiff.TotalHours > iMaxHoursWarning && !bSilent)
                    {
                        // Hours are turned into whole days by rounding up. For example, 50 hours
                        // is about 2.08 days and is reported as 3 days.
                        sBackupError = "No backups have been made for over " + CommonUtilities.cInt32(Math.Ceiling(tsTimeDiff.TotalDays)).ToString() + " days.  ";
                        sBackupError = sBackupError + "Everyone, including you must exit out of " + CommonUtilities.ProgramName + "." + CommonUtilities.crlf;
                        sBackupError = sBackupError + "Please Re-Run " + CommonUtilities.ProgramName + " with a single person and a backup will be performed automatically.";
                        CommonUtilities.NotepadMessage(sBackupError, CommonUtilities.ExecutionPathLibrary());
                    }

                    return false;
                }

                // Lock file exists, database is in use
                if (CommonUtilities.FileExists(sLockFile))
                {
                    return false;
                }

                // First Time through make full backup
                if (!CommonUtilities.FileExists(sNameTo))
                {
                    // The first copy is made without overwriting. A failure here stops the backup
                    // before any numbered copies exist.
                    try
                    {
                        File.Copy(sNameFrom, sNameTo);
                    }
                    catch (Exception ex2)
                    {
                        if (!bSilent)
                        {
                            sBackupError = "Error #1:  Could not create first backup check access rights." + CommonUtilities.crlf;
                            sBackupError = sBackupError + "Error: " + ex2.Message;
                            CommonUtilities.NotepadMessage(sBackupError, CommonUtilities.ExecutionPathLibrary());
                        }

                        return false;
                    }
                }
                else
                {
                    // Not the first backup.  See if we should back it up again
                    dtFreshness = File.GetLastWriteTime(sNameTo);
                    tsTimeDiff = dtNow.Subtract(dtFreshness);

                    // Equal byte lengths are taken to mean the database is unchanged. This test
                    // comes before the time test, so bForceBackup does not bypass it.
                    FileInfo fiSourceSize = new FileInfo(sNameFrom);
                    FileInfo fiBackupSize = new FileInfo(sNameTo);

                    if (fiSourceSize.Length == fiBackupSize.Length)
                    {
                        // Don't save with same file size
                        return false;
                    }

                    // Example: with iBackupHours at 8, a newest copy written 5 hours ago is left
                    // alone unless bForceBackup is set. At 9 hours a new rotation runs.
                    if (tsTimeDiff.TotalHours < iBackupHours && !bForceBackup)
                    {
                        // Haven't exceeded number of hours of backup and we are not forcing
                        return false;
                    }

                    // Shift the existing backups up by one using the iNumberOfBackups
                    // If you put 3, should only have 3 backups.
                    for (x = iNumberOfBackups - 2; x >= 0; x += -1)
                    {
                        // Worked through for iNumberOfBackups 3: x runs 1 then 0, copying number 1
                        // over 2 and then 0 over 1, after which the source becomes the new 0,
                        // leaving three numbered copies. Going from the highest number down keeps
                        // each copy from being overwritten before it has been moved.
                        sNameFrom = sBackupPath + sFileName + x.ToString().Trim() + sExtension;
                        iNext = x + 1;
                        sNameTo = sBackupPath + sFileName + iNext.ToString().Trim() + sExtension;

                        if (CommonUtilities.FileExists(sNameFrom))
                        {
                            try
                            {
                                File.Copy(sNameFrom, sNameTo, true);
                            }
                            catch
                            {
                                // A failed shift stops the backup, returning false without a
                                // message, only when messages are allowed. In silent mode the loop
                                // carries on and the newest copy is still written.
                                if (!bSilent)
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    // The loop reused sNameFrom and sNameTo, so they are reset to the source file
                    // and copy number 0.
                    sNameFrom = sSourceFullPath;
                    sNameTo = sBackupPath + sFileName + "0" + sExtension;

                    try
                    {
                        // Overwriting is on because copy 0 already exists at this point.
                        File.Copy(sNameFrom, sNameTo, true);
                    }
                    catch (Exception ex2)
                    {
                        if (!bSilent)
                        {
                            sBackupError = "Error #3:  Could not create backup check access rights." + CommonUtilities.crlf;
                            sBackupError = sBackupError + "Error: " + ex2.Message;
                            CommonUtilities.NotepadMessage(sBackupError, CommonUtilities.ExecutionPathLibrary());
                        }

                        return false;
                    }
                }
            }
            catch (Exception ex1)
            {
                if (!bSilent)
                {
                    CommonUtilities.DisplayError(ex1, CLASS_NAME, "Backup");
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Compacts the database through JRO into a file named Compacted.cpt in the destination
        /// folder, then copies that file back over the source. The last write time of Compacted.cpt
        /// records when the last compact happened. A compact runs only when that file is missing,
        /// is at least iMinDays days old, or bForceCompact is set. Returns false when a step fails
        /// or the database is open, and true both after a compact and when none was due.
        /// </summary>
        public static bool Compact(string sSourceFullPath, string sDestFullPath, int iMinDays, bool bForceCompact, bool bSilent)
        {
            string sExtension;
            string sBackupPath;
            string sCompactName;
            bool bCompact;
            string sNameFrom;
            string sLockFile;
            string sBackupError;
            JetEngine oJetEngine;
            string sSourceConnectionString;
            string sDestConnectionString;
            DateTime dtNow = System.DateTime.Now;
            DateTime dtFreshness;
            TimeSpan tsTimeDiff;

            try
            {
                // Only the folder and extension of sDestFullPath are used; the compacted file
                // always gets the fixed name built below.
                sBackupPath = CommonUtilities.ExtractPath(sDestFullPath);

                sExtension = CommonUtilities.ExtractExtension(sDestFullPath);

                // Does directory to hold backup exist then try to create it.
                if (!Directory.Exists(sBackupPath))
                {
                    try
                    {
                        Directory.CreateDirectory(sBackupPath);
                    }
                    catch
                    {
                        // Some users can't create directories
                        if (!bSilent)
                        {
                            CommonUtilities.NotepadMessage("Could not create backup directory '" + sBackupPath + "'.\nCheck access rights.", CommonUtilities.ExecutionPathLibrary());
                        }

                        return false;
                    }
                }

                // See if the database that we want to compact even exists
                if (!CommonUtilities.FileExists(sSourceFullPath))
                {
                    return false;
                }

                sNameFrom = sSourceFullPath;

                // Don't compact if lock file exists
                sLockFile = CommonUtilities.TakeOffEnd(sSourceFullPath, sExtension) + ".ldb";

                // Compacting needs the database closed, so an existing .ldb lock file skips the
                // whole operation.
                if (CommonUtilities.FileExists(sLockFile))
                {
                    return false;
                }

                // Now determine if we should compact
                bCompact = false;

                sCompactName = CommonUtilities.PathSlash(sBackupPath) + "Compacted.cpt";

                if (!CommonUtilities.FileExists(sCompactName))
                {
                    bCompact = true;
                }
                else
                {
                    dtFreshness = File.GetLastWriteTime(sCompactName);
                    tsTimeDiff = dtNow.Subtract(dtFreshness);

                    // Example: with iMinDays at 7, a marker written 6.5 days ago gives TotalDays
                    // of 6.5 and no compact; at 7.0 days or more it compacts.
                    if (tsTimeDiff.TotalDays >= iMinDays)
                    {
                        bCompact = true;
                    }
                }

                // Found a compact at least iMinDays old or last compact didn't exist
                if (bCompact || bForceCompact)
                {
                    // Tables are unhidden before compacting and hidden again in both files
                    // afterwards. A false result here means DAO could not open the file, and the
                    // compact is abandoned before anything has changed.
                    if (!SetHiddenAttribute(sNameFrom, false))
                    {
                        return false; // could not unhide tables
                    }

                    sNameFrom = sSourceFullPath;

                    // The previous compacted copy is deleted because the compact writes a new
                    // database at that path.
                    if (CommonUtilities.FileExists(sCompactName))
                    {
                        try
                        {
                            File.Delete(sCompactName);
                        }
                        catch (Exception ex2)
                        {
                            if (!bSilent)
                            {
                                sBackupError = "Error #4:  Could not delete previous compact file." + CommonUtilities.crlf;
                                sBackupError = sBackupError + "Error: " + ex2.Message;
                                CommonUtilities.NotepadMessage(sBackupError, CommonUtilities.ExecutionPathLibrary());
                            }

                            return false;
                        }
                    }

                    // JRO's CompactDatabase takes full connection strings for the source and the
                    // new file, so both are built with the same provider settings.
                    sSourceConnectionString = BuildConnectionString(sNameFrom);
                    sDestConnectionString = BuildConnectionString(sCompactName);

                    oJetEngine = new JetEngineClass();

                    try
                    {
                        oJetEngine.CompactDatabase(sSourceConnectionString, sDestConnectionString);
                    }
                    catch (Exception ex2)
                    {
                        if (!bSilent)
                        {
                            sBackupError = "Error #5:  Compact failed." + CommonUtilities.crlf;
                            sBackupError = sBackupError + "Error: " + ex2.Message;
                            CommonUtilities.NotepadMessage(sBackupError, CommonUtilities.ExecutionPathLibrary());
                        }

                        return false;
                    }
                    finally
                    {
                        try
                        {
                            // This only drops the local reference; the COM object is not released
                            // explicitly.
                            oJetEngine = null;
                        }
                        catch
                        {
                        }
                    }

                    try
                    {
                        // Overwrites the live database with the compacted copy. Compacted.cpt
                        // stays in place, and its write time marks this compact for the next run.
                        File.Copy(sCompactName, sNameFrom, true);
                    }
                    catch (Exception ex2)
                    {
                        if (!bSilent)
                        {
                            sBackupError = "Error #6:  Copy of compact file failed." + CommonUtilities.crlf;
                            sBackupError = sBackupError + "Error: " + ex2.Message;
                            CommonUtilities.NotepadMessage(sBackupError, CommonUtilities.ExecutionPathLibrary());
                        }

                        return false;
                    }

                    if (!SetHiddenAttribute(sNameFrom, true))
                    {
                        return false; // could not hide tables
                    }

                    if (!SetHiddenAttribute(sCompactName, true))
                    {
                        return false; // could not hide tables
                    }
                }
            }
            catch (Exception ex1)
            {
                if (!bSilent)
                {
                    // The error report is labelled BackupAndCompact, not Compact.
                    CommonUtilities.DisplayError(ex1, CLASS_NAME, "BackupAndCompact");
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Backs up and Compacts a database
        /// </summary>
        /// <param name="sSourceFullPath">The Fully Qualified Path to the database that you would like to back up</param>
        /// <param name="sDestFullPath">The Fully Qualified Path to the where you would like backups to go.  The number at the end will be truncated by the iNumberOfBackups.</param>
        /// <param name="iNumberOfBackups">How many backups would you like to keep.</param>
        /// <param name="bForceCompact">Compact even if the last compact is recent</param>
        /// <returns>True or False</returns>
        public static bool BackupAndCompact(string sSourceFullPath, string sDestFullPath, int iNumberOfBackups, bool bForceCompact, bool bSilent)
        {
            // Compact is reached only when Backup returns true, because && stops at the first
            // false. Backup returns false whenever it made no new copy, so such a call never
            // compacts, even with bForceCompact set. Backups rotate after 8 hours, staleness is
            // warned about after 48 hours, and compaction waits at least 7 days.
            return Backup(sSourceFullPath, sDestFullPath, iNumberOfBackups, 8, 48, false, bSilent) && Compact(sSourceFullPath, sDestFullPath, 7, bForceCompact, bSilent);
        }

        /// <summary>
        /// Finds the first DAO relation between sPrimaryTable and sForeignTable and rebuilds it
        /// under the same name with cascading update and delete, by dropping and re-adding the
        /// constraint through ExecuteNonQuery on conn. DAO opens the file at sDatabasePath
        /// separately, only to read the relation names. If no relation matches, nothing changes.
        /// </summary>
        public static void AlterRelationship(OleDbConnection conn, string sDatabasePath, string sPrimaryTable, string sPrimaryKey, string sForeignTable, string sForeignKey)
        {
            string sSQL;
            DBEngine oDBEngine = new DBEngineClass();
            Database oDatabase = oDBEngine.OpenDatabase(sDatabasePath, false, false, "");

            for (int i = 0; i < oDatabase.Relations.Count; i++)
            {
                // Writes each relation's table pair to the console while searching.
                Console.WriteLine("Primary:" + oDatabase.Relations[i].Table + ", Sec:" + oDatabase.Relations[i].ForeignTable);
                if (oDatabase.Relations[i].Table == sPrimaryTable && oDatabase.Relations[i].ForeignTable == sForeignTable)
                {
                    sSQL = "ALTER TABLE " + sForeignTable + " ";
                    sSQL = sSQL + "DROP CONSTRAINT " + oDatabase.Relations[i].Name;
                    // The drop and the add run as two separate statements. If the add fails, the
                    // drop has already taken effect, and ExecuteNonQuery only reports the error.
                    ExecuteNonQuery(conn, sSQL);

                    sSQL = "ALTER TABLE " + sForeignTable + " ";
                    sSQL = sSQL + "ADD CONSTRAINT " + oDatabase.Relations[i].Name + " ";
                    sSQL = sSQL + "FOREIGN KEY (" + sForeignKey + ") ";
                    sSQL = sSQL + "REFERENCES " + sPrimaryTable + "(" + sPrimaryKey + ") ";
                    sSQL = sSQL + "ON UPDATE CASCADE ON DELETE CASCADE";
                    ExecuteNonQuery(conn, sSQL);
                    break;
                }
            }

            oDatabase.Close();
            oDatabase = null;
            oDBEngine = null;
        }

        /// <summary>
        /// Adds a cascading foreign key whose name joins the two table names. For example, Vendor
        /// and Invoice give the constraint VendorInvoice, so a second call for the same pair uses
        /// the same name.
        /// </summary>
        public static void AddRelationship(OleDbConnection conn, string sDatabasePath, string sPrimaryTable, string sPrimaryKey, string sForeignTable, string sForeignKey)
        {
            string sSQL;
            string sConstraintName = sPrimaryTable + sForeignTable;

            sSQL = "ALTER TABLE " + sForeignTable + " ";
            sSQL = sSQL + "ADD CONSTRAINT " + sConstraintName + " ";
            sSQL = sSQL + "FOREIGN KEY (" + sForeignKey + ") ";
            sSQL = sSQL + "REFERENCES " + sPrimaryTable + "(" + sPrimaryKey + ") ";
            sSQL = sSQL + "ON UPDATE CASCADE ON DELETE CASCADE";
            ExecuteNonQuery(conn, sSQL);
        }

        /// <summary>
        /// Turns a column name into a display caption. It drops a leading prefix, turns underscores
        /// into spaces, removes the text None, strips trailing digits and inserts a space before
        /// each capital that follows a lowercase letter. Example: Vendor_Name2 becomes Vendor Name,
        /// and UnitPrice becomes Unit Price.
        /// </summary>
        public static string HeaderName(string sHeader, string sPrefix)
        {
            if (sPrefix.Length > 0 && sHeader.ToLower().StartsWith(sPrefix.ToLower()))
            {
                sHeader = CommonUtilities.Mid(sHeader, sPrefix.Length + 2);
            }

            sHeader = sHeader.Replace("_", " ");
            // Removes None wherever it appears, not only as a whole word, and the match is
            // case-sensitive.
            sHeader = sHeader.Replace("None", "");
            sHeader = sHeader.Trim();

            // Trailing characters are removed one at a time while CommonUtilities.IsNumeric
            // accepts the last one, so Address12 becomes Address.
            while (CommonUtilities.IsNumeric(CommonUtilities.Right(sHeader, 1)))
            {
                sHeader = CommonUtilities.Left(sHeader, (sHeader.Length - 1));
            }

            // Because the flag starts true, a capital in the second position is not split off, so
            // a header such as ID stays as it is.
            Boolean bLastUpper = true;
            // sHeader.Length is read on each pass, so the loop also covers characters pushed right
            // by an inserted space. The codes are ASCII: 32 is a space, 65 to 90 are capitals and
            // 97 to 122 are lowercase letters. Digits and other characters leave the flag
            // unchanged.
            for (int i = 2; i <= sHeader.Length; i++)
            {
                int iAscii = CommonUtilities.Asc(CommonUtilities.Mid(sHeader, i, 1));

                if (iAscii == 32)
                {
                    // Starts with a space
                    bLastUpper = true;
                }
                else if (iAscii >= 65 && iAscii <= 90 && bLastUpper == false)
                {
                    // Capital and not after a space
                    sHeader = CommonUtilities.Mid(sHeader, 1, i - 1) + " " + CommonUtilities.Mid(sHeader, i);
                    // After an insertion, the space sits at position i and the capital at i + 1.
                    // With the flag set, the next pass reaches that capital without inserting
                    // again.
                    bLastUpper = true;
                }
                else if (iAscii >= 97 && iAscii <= 122)
                {
                    bLastUpper = false;
                }
            }
            return sHeader;
        }

        /// <summary>
        /// Searches for a column by name, ignoring case, and returns the first matching index or
        /// -1.
        /// </summary>
        public static int GetColumnOrdinal(DataTable dt, string sColumn)
        {
            int ordinal = -1;

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName.ToLower() == sColumn.ToLower())
                {
                    ordinal = i;
                    break;
                }
            }

            return ordinal;
        }

        /// <summary>
        /// This populates a percent column based on a total within the same datatable
        /// </summary>
        public static DataTable PopulatePercent(DataTable dt, string sAmountColumn, string sPercentColumn, double dblTotal)
        {
            // Works on a copy, so the caller's table is unchanged and the result may carry an
            // extra Double column.
            DataTable dtNew = dt.Copy();

            int iPercentOrd = GetColumnOrdinal(dtNew, sPercentColumn);
            int iAmountOrd = GetColumnOrdinal(dtNew, sAmountColumn);

            if (iAmountOrd == -1)
            {
                throw new Exception("Column " + sAmountColumn + " not found in table " + dt.TableName);
            }

            if (iPercentOrd == -1)
            {
                dtNew.Columns.Add(sPercentColumn, System.Type.GetType("System.Double"));
                iPercentOrd = GetColumnOrdinal(dtNew, sPercentColumn);
            }

            for (Int32 i = 0; i < dtNew.Rows.Count; i++)
            {
                if (dblTotal == 0)
                {
                    dtNew.Rows[i][iPercentOrd] = 0;
                }
                else
                {
                    // The stored value is a fraction, not a number out of 100: an amount of 25
                    // with a dblTotal of 200 stores 0.125. A zero total stores 0 instead of
                    // dividing.
                    dtNew.Rows[i][iPercentOrd] = (CommonUtilities.cDbl(dtNew.Rows[i][iAmountOrd]) / dblTotal);
                }
            }

            return dtNew;
        }

        /// <summary>
        /// Returns the sum of a column within almost any datatable
        /// </summary>
        public static double GetTotal(DataTable dt, string sColumn)
        {
            int iOrd = GetColumnOrdinal(dt, sColumn);
            double dblTotal = 0;

            if (iOrd == -1)
            {
                throw new Exception("Column " + sColumn + " not found in table " + dt.TableName);
            }

            for (Int32 i = 0; i < dt.Rows.Count; i++)
            {
                // Each cell goes through CommonUtilities.cDbl before it is added, so the sum
                // depends on how that converter treats DBNull and text.
                dblTotal = dblTotal + CommonUtilities.cDbl(dt.Rows[i][iOrd]);
            }

            return dblTotal;
        }

        /// <summary>
        /// Returns the names of the non-system DAO tables in the database
        /// </summary>
        public static ArrayList GetTableDefs(string sDatabasePath)
        {
            ArrayList al = new ArrayList();
            DBEngine oDBEngine = new DBEngineClass();
            Database oDatabase = oDBEngine.OpenDatabase(sDatabasePath, false, false, "");

            foreach (DAO.TableDef td in oDatabase.TableDefs)
            {
                // Tables flagged as system objects are left out, while hidden user tables are
                // still listed.
                if ((td.Attributes & ((int)DAO.TableDefAttributeEnum.dbSystemObject)) == 0)
                {
                    al.Add(td.Name);
                }
            }

            oDatabase.Close();
            oDatabase = null;
            oDBEngine = null;
            return al;
        }

        /// <summary>
        /// This returns true or false based on whether a DataSet has a specific table in it
        /// </summary>
        public static bool TableExists(DataSet ds, string sTableName)
        {
            // Both names are lower-cased, so the match ignores case.
            sTableName = sTableName.ToLower();

            for (int i = 0; i < ds.Tables.Count; i++)
            {
                if (ds.Tables[i].TableName.ToLower() == sTableName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This returns true or false based on whether a table exists in the database
        /// </summary>
        public static bool TableExists(string sDatabasePath, string sTableName)
        {
            // Compares the name, ignoring case, against every DAO table definition, including
            // system tables, and closes the database on both return paths.
            DBEngine oDBEngine = new DBEngineClass();
            Database oDatabase = oDBEngine.OpenDatabase(sDatabasePath, false, false, "");

            foreach (DAO.TableDef td in oDatabase.TableDefs)
            {
                if (td.Name.ToLower() == sTableName.ToLower())
                {
                    oDatabase.Close();
                    oDatabase = null;
                    oDBEngine = null;
                    return true;
                }
            }

            oDatabase.Close();
            oDatabase = null;
            oDBEngine = null;
            return false;
        }

        public static bool ColumnExists(DataTable dt, string sColumnName)
        {
            sColumnName = sColumnName.ToLower();

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName.ToLower() == sColumnName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads one row so that the adapter fills in the column schema, then compares names
        /// ignoring case. It relies on GetDataTable returning a table.
        /// </summary>
        public static bool ColumnExists(OleDbConnection Conn, string sTable, string sColumn)
        {
            string sSQL = "SELECT TOP 1 * FROM " + sTable;
            DataTable dt = GetDataTable(Conn, sSQL);

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName.ToLower() == sColumn.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Commits any pending edit on every row of the view; a null view is ignored.
        /// </summary>
        public static void EndDataViewEdit(DataView dv)
        {
            if (dv != null)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    dv[i].EndEdit();
                }
            }
        }

        /// <summary>
        /// Tries to recover the shared connection mConn after a failure, and returns true only when
        /// it reopens. If the database file at sDatabasePath is missing, the user is asked to retry
        /// or cancel. Cancel, or a failed reopen, exits the application. While mbServerChecked is
        /// true it returns false at once, which is how callers limit themselves to one retry.
        /// </summary>
        public static bool ServerShutdown(string sDatabasePath)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Push(CLASS_NAME, "ServerShutdown");
            }

            // The caller has already retried once, so returning false makes it report the error
            // instead of recursing.
            if (mbServerChecked)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("mbServerChecked == true");
                }
                if (Log.IsDebugEnabled)
                {
                    Log.Pop(CLASS_NAME, "ServerShutdown");
                }
                return false;
            }

            // First see if we pulled the plug on ourselves
            if (!CommonUtilities.FileExists(sDatabasePath))
            {
                string sMsg = "The PC or external drive with the " + CommonUtilities.ProgramName + " database has been shut off.\n";
                sMsg += "Please turn the device back on again and click retry.  Click cancel to exit the application and lose any changes.";
                // A modal dialog: the calling method waits here until the user answers.
                DialogResult ds = MessageBox.Show(sMsg, "Drive or network path unavailable", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                if (Log.IsDebugEnabled)
                {
                    Log.Debug(sMsg);
                }

                if (ds == DialogResult.Cancel)
                {
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("User clicked cancel");
                    }
                    // Application.Exit returns to this code, which then falls through to the end
                    // of the method and returns false.
                    System.Windows.Forms.Application.Exit();
                }
                else
                {
                    try
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("Try to close connection");
                        }
                        // The connection is closed first so that Open can be called on it again; a
                        // failure to close is ignored.
                        mConn.Close();
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("The connection was closed");
                        }
                    }
                    catch
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("We could not close connection");
                        }
                    }

                    try
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("Try to open the connection");
                        }
                        // Reopens with the connection's existing connection string. This only
                        // helps the caller whose connection ConnectionValid last recorded in
                        // mConn.
                        mConn.Open();
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("The connection was opened");
                        }
                        if (Log.IsDebugEnabled)
                        {
                            Log.Pop(CLASS_NAME, "ServerShutdown");
                        }
                        return true;
                    }
                    catch
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("We could not open the connection");
                        }
                        System.Windows.Forms.Application.Exit();
                        if (Log.IsDebugEnabled)
                        {
                            Log.Pop(CLASS_NAME, "ServerShutdown");
                        }
                        return false;
                    }
                }
            }
            else
            {
                // Broken Connection
                if (CommonUtilities.FileExists(sDatabasePath))
                {
                    // The file is present, so the failure is treated as a dropped connection, and
                    // the same close-and-reopen sequence runs without asking the user.
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("The connection was broken, try to reconnect");
                    }
                    try
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("Try to close connection");
                        }
                        mConn.Close();
                    }
                    catch
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("We could not close connection");
                        }
                    }

                    try
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("Try to open the connection");
                        }
                        mConn.Open();
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("The connection was opened");
                        }

                        if (Log.IsDebugEnabled)
                        {
                            Log.Pop(CLASS_NAME, "ServerShutdown");
                        }

                        return true;
                    }
                    catch
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.Debug("We could not open the connection");
                        }
                        System.Windows.Forms.Application.Exit();
                        if (Log.IsDebugEnabled)
                        {
                            Log.Pop(CLASS_NAME, "ServerShutdown");
                        }
                        return false;
                    }
                }
            }

            // Reached after the Cancel choice above, because Application.Exit returns normally.
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Somehow we got here, it shouldn't be possible");
            }

            if (Log.IsDebugEnabled)
            {
                Log.Pop(CLASS_NAME, "ServerShutdown");
            }
            return false;
        }

        /// <summary>
        /// Walks the control tree and rebuilds every binding on leaf controls against dv, keeping
        /// each binding's property and data member, so that the bindings follow the new source.
        /// Controls that have children are only descended into, so their own bindings are left
        /// unchanged.
        /// </summary>
        public static void ReBindControls(Control.ControlCollection ctls, DataView dv)
        {
            foreach (Control oChild in ctls)
            {
                if (oChild.Controls != null && oChild.Controls.Count > 0)
                {
                    ReBindControls(oChild.Controls, dv);
                }
                else
                {
                    if (oChild.DataBindings != null && oChild.DataBindings.Count > 0)
                    {
                        // Goes backwards because RemoveAt shifts later entries and Add appends at
                        // the end, so each new binding lands beyond the indexes still to be
                        // visited.
                        for (int i = oChild.DataBindings.Count - 1; i >= 0; i--)
                        {
                            string sFormat = oChild.DataBindings[i].PropertyName;
                            string sField = oChild.DataBindings[i].BindingMemberInfo.BindingMember;
                            oChild.DataBindings.RemoveAt(i);
                            oChild.DataBindings.Add(new Binding(sFormat, dv, sField));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as the DataView overload, except that each binding is rebuilt against the
        /// DataSet with its stored member path.
        /// </summary>
        public static void ReBindControls(Control.ControlCollection ctls, DataSet ds)
        {
            foreach (Control oChild in ctls)
            {
                if (oChild.Controls != null && oChild.Controls.Count > 0)
                {
                    ReBindControls(oChild.Controls, ds);
                }
                else
                {
                    if (oChild.DataBindings != null && oChild.DataBindings.Count > 0)
                    {
                        for (int i = oChild.DataBindings.Count - 1; i >= 0; i--)
                        {
                            string sFormat = oChild.DataBindings[i].PropertyName;
                            string sField = oChild.DataBindings[i].BindingMemberInfo.BindingMember;
                            oChild.DataBindings.RemoveAt(i);

                            oChild.DataBindings.Add(new Binding(sFormat, ds, sField));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a DataTable that has been searched on all fields.  This is for things like 
        /// DataGrid when you want to search all but 1 column.  Pass * for the ignore to search on 
        /// them all.  sReturnTable is the table you want returned, ie Vendor.  sSearchTable is the table 
        /// that you want to search, this may be a view, ie qryVendorSearch,  sSearchFor is what you are 
        /// searching for and sIgnoreColumns is what columns in the sSearchTable you want to ignore. 
        /// </summary>
        public static DataTable Search(OleDbConnection Conn, string sReturnTable
        , string sOrderBy, string sSearchTable, string sPrimaryKey, string sSearchFor
        , string sIgnoreColumns)
        {
            bool bIsNumeric = false;
            string sTestDate;
            bool bIsDate = false;
            bool bIsPhone = false;
            string sNumber;
            StringBuilder sbSQL = new StringBuilder(4096);
            DataTable dtTest;
            string sCompare;
            int z;
            DataTable dt;

            try
            {
                // The ignore string is lower-cased to pair with the lower-cased column names
                // below, so the skip test ignores case. A column is skipped when its name contains
                // the whole ignore string, so passing * skips a column only if its name contains
                // an asterisk.
                sIgnoreColumns = sIgnoreColumns.ToLower();
                sSearchFor = sSearchFor.Trim();
                // The search text decides which column types are compared. A number matches
                // numeric columns by equality, a number ending in % is divided by 100, text that
                // reads as a date once - and . become / matches date columns, and phone-like text
                // adds a second pattern with its punctuation removed.
                bIsNumeric = (CommonUtilities.IsNumeric(sSearchFor));

                if (bIsNumeric)
                {
                    Double dblSearch;
                    dblSearch = CommonUtilities.cDbl(sSearchFor);
                    // Rendering the parsed double back to text normalises the input, for example
                    // 007 becomes 7, before it is placed in the SQL.
                    sSearchFor = dblSearch.ToString();
                }
                else if (sSearchFor.EndsWith("%"))
                {
                    sNumber = CommonUtilities.TakeOffEnd(sSearchFor, "%");
                    bIsNumeric = CommonUtilities.IsNumeric(sNumber);

                    if (bIsNumeric)
                    {
                        Double dblSearch = CommonUtilities.cDbl(sNumber);
                        // Example: 15% gives 15, divided by 100 to 0.15, which then matches
                        // numeric columns equal to 0.15.
                        dblSearch = dblSearch / 100;

                        sSearchFor = dblSearch.ToString();
                    }
                }
                else
                {
                    // Dashes and dots are turned into slashes, so text such as 1.2.20 is tested as
                    // 1/2/20.
                    sTestDate = sSearchFor.Replace("-", "/");
                    sTestDate = sTestDate.Replace(".", "/");

                    bIsDate = CommonUtilities.IsDate(sTestDate);

                    if (bIsDate)
                    {
                        sSearchFor = sTestDate;
                    }

                    bIsPhone = CommonUtilities.IsPhone(sSearchFor);
                }

                // One row is read only so that the adapter reports the search table's columns and
                // their types.
                dtTest = GetDataTable(Conn, "SELECT TOP 1 * FROM " + sSearchTable);

                // Look at all the columns and see if we want to search them
                for (z = 0; z < dtTest.Columns.Count; z++)
                {
                    sCompare = dtTest.Columns[z].ColumnName.ToLower();

                    if (sCompare.IndexOf(sIgnoreColumns) > -1)
                    {
                        continue;
                    }

                    if (bIsNumeric)
                    {
                        // A numeric search compares the listed numeric column types by equality
                        // and then moves to the next column. Columns of other types still receive
                        // the text comparisons below, so 12 also matches text containing 12.
                        if (dtTest.Columns[z].DataType == Type.GetType("System.Int32") ||
                            dtTest.Columns[z].DataType == Type.GetType("System.Int64") ||
                            dtTest.Columns[z].DataType == Type.GetType("System.Double") ||
                            dtTest.Columns[z].DataType == Type.GetType("System.Float") ||
                            dtTest.Columns[z].DataType == Type.GetType("System.Decimal"))
                        {
                            sbSQL.Append(sSearchTable + "." + sCompare + " = " + sSearchFor + " OR ");
                            continue;
                        }
                    }

                    if (bIsDate && dtTest.Columns[z].DataType == Type.GetType("System.DateTime"))
                    {
                        // The date is rewritten through DatabaseDate, so it is compared as an
                        // en-US #...# literal whatever format the user typed.
                        sbSQL.Append(sSearchTable + "." + sCompare + " = #" + DatabaseDate(CommonUtilities.cDate(sSearchFor)) + "# OR ");
                    }
                    else if (dtTest.Columns[z].DataType == Type.GetType("System.String"))
                    {
                        if (bIsPhone)
                        {
                            // FilterInvalid is given the characters ( ) - and space. The result
                            // becomes an extra LIKE pattern for this column alongside the original
                            // text.
                            string sPhone = CommonUtilities.FilterInvalid(sSearchFor, "()- ");
                            sbSQL.Append(sSearchTable + "." + sCompare + " like '%" + sPhone.Replace("'", "''") + "%' OR ");
                        }

                        // This pattern is always added for text columns, in addition to the phone
                        // pattern when there is one.
                        sbSQL.Append(sSearchTable + "." + sCompare + " like '%" + sSearchFor.Replace("'", "''") + "%' OR ");
                    }
                    else if (dtTest.Columns[z].DataType == Type.GetType("System.Boolean"))
                    {
                        // Boolean columns are matched by name. The search text, lower-cased with
                        // spaces removed, must end with the column name, and a leading ! asks for
                        // false. Example: searching !In Stock on a column named instock gives
                        // instock = false.
                        if (CommonUtilities.FilterInvalid(sSearchFor.ToLower(), " ").EndsWith(sCompare))
                        {
                            if (sSearchFor.StartsWith("!"))
                            {
                                sbSQL.Append(sSearchTable + "." + sCompare + " = false OR ");
                            }
                            else
                            {
                                sbSQL.Append(sSearchTable + "." + sCompare + " = true OR ");
                            }
                        }
                    }
                }

                // Every condition ends in OR, so TakeOffEnd is given ' OR ' for the last one. The
                // search table only supplies matching keys, and the rows themselves come from
                // sReturnTable by key. sOrderBy is appended with no space, so it must carry its
                // own leading space and ORDER BY.
                string sSQL = "SELECT * FROM " + sReturnTable + " WHERE " + sReturnTable + "." + sPrimaryKey + " IN (SELECT " + sSearchTable + "." + sPrimaryKey + " FROM " + sSearchTable + " WHERE " + CommonUtilities.TakeOffEnd(sbSQL.ToString(), " OR ") + ")" + sOrderBy;
                dt = GetDataTable(Conn, sSQL);
            }
            catch (Exception ex1)
            {
                // Retries once after a reconnection, like the other methods; otherwise it shows
                // the error and returns null.
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    dt = Search(Conn, sReturnTable, sOrderBy, sSearchTable, sPrimaryKey, sSearchFor, sIgnoreColumns);
                }
                else
                {
                    mbServerChecked = false;
                    CommonUtilities.DisplayError(ex1, CLASS_NAME, "Search");
                    dt = null;
                }
            }

            return dt;
        }

        /// <summary>
        /// This creates an update and delete command if it can.  You must set a generic statement, ie SELECT * FROM Vendor, otherwise
        /// an update command cannot be built.
        /// </summary>
        public static OleDbDataAdapter BuildDataAdapter(OleDbConnection Conn, string sSelectQuery, string sPrimaryKey)
        {
            if (!ConnectionValid(Conn))
            {
                return null;
            }

            // 15 characters is the length of the shortest usable query, SELECT * FROM X.
            if (sSelectQuery.Length < 15)
            {
                throw new Exception("Invalid Select Query for dc.BuildDataAdapter.  Query:  " + sSelectQuery);
            }

            if (sPrimaryKey.Length == 0)
            {
                throw new Exception("Primary key blank for dc.BuildDataAdapter.  Query:  " + sSelectQuery);
            }

            if (Conn.State == ConnectionState.Broken || Conn.State == ConnectionState.Closed)
            {
                throw new Exception("Connection is broken or is not open dc.BuildDataAdapter:  ");
            }
            try
            {
                string sUpdate;
                string sDelete;

                // The adapter keeps the select text unchanged, and later Fill calls use it.
                OleDbDataAdapter da = new OleDbDataAdapter(sSelectQuery, Conn);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(da);
                // The builder derives all three commands from the select statement. For the update
                // and delete commands it needs a key column in the selected table.
                da.UpdateCommand = builder.GetUpdateCommand();
                da.DeleteCommand = builder.GetDeleteCommand();
                da.InsertCommand = builder.GetInsertCommand();

                // The builder's WHERE clause compares original column values. Everything from
                // WHERE onward is replaced, so rows are matched by key alone. Example: UPDATE
                // Vendor SET ... WHERE ((VendorID = ?) AND ...) becomes UPDATE Vendor SET ...
                // WHERE VendorID= ?.
                string sWhere = " WHERE " + sPrimaryKey + "= ?";

                // Now fix where clause to use only the primary key
                sUpdate = da.UpdateCommand.CommandText;
                da.UpdateCommand.CommandText = sUpdate.Substring(0, sUpdate.ToUpper().IndexOf("WHERE")) + sWhere;

                sDelete = da.DeleteCommand.CommandText;
                da.DeleteCommand.CommandText = sDelete.Substring(0, sDelete.ToUpper().IndexOf("WHERE")) + sWhere;

                return da;
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return BuildDataAdapter(Conn, sSelectQuery, sPrimaryKey);
                }

                mbServerChecked = false;
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "BuildDataAdapter");
                return null;
            }
        }

        /// <summary>
        /// Cuts an UPDATE or DELETE statement's WHERE clause down to its first bracketed
        /// comparison, so the statement matches the row by that comparison only. Text without
        /// WHERE, or without UPDATE or DELETE, is returned unchanged. OnRowUpdating applies this to
        /// every update and delete that an adapter sends.
        /// </summary>
        public static string RemoveConcurrency(string sConcurrency)
        {
            string sTestConcurrency;
            string sNew;
            string sForeignKeys;

            sTestConcurrency = sConcurrency.ToUpper();
            sNew = sConcurrency;
            sForeignKeys = "";

            if (sTestConcurrency.IndexOf("WHERE ") >= 0)
            {
                if (sTestConcurrency.IndexOf("UPDATE ") >= 0 || sTestConcurrency.IndexOf("DELETE ") >= 0)
                {
                    // Picks out the six characters of WHERE and its space in their original case
                    // and replaces them with the upper-case form, so the StringBetween and
                    // StringBefore calls below, which are given the upper-case form, find it.
                    sForeignKeys = sNew.Substring(sTestConcurrency.IndexOf("WHERE "), "WHERE ".Length);
                    sNew = sNew.Replace(sForeignKeys, "WHERE ");
                    // The text between WHERE and the first ), with every ( removed, becomes the
                    // whole condition. For WHERE ((ID = ?) AND (Name = ?)) that gives WHERE ID =
                    // ?.
                    string sReplace = "WHERE " + CommonUtilities.StringBetween(sNew, "WHERE ", ")");
                    sReplace = sReplace.Replace("(", "");
                    sNew = CommonUtilities.StringBefore(sNew, "WHERE ") + sReplace;
                }
            }
            return sNew;
        }

        /// <summary>
        /// Returns true as soon as any row is in a state other than Unchanged (added, modified or
        /// deleted); the scan starts from the last row.
        /// </summary>
        public static bool RecordsChanged(DataTable dt)
        {
            for (int x = dt.Rows.Count - 1; x >= 0; x += -1)
            {
                if (dt.Rows[x].RowState != DataRowState.Unchanged)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies every row: no filter, no foreign key and no maintenance values.
        /// </summary>
        public static int CopyRecords(OleDbConnection Conn, string sSourceTable, string sDestTable)
        {
            return CopyRecords(Conn, sSourceTable, sDestTable, "", false);
        }

        public static int CopyRecords(OleDbConnection Conn, string sSourceTable, string sDestTable, string sWhere, Boolean bUpdateDates)
        {
            return CopyRecords(Conn, sSourceTable, sDestTable, sWhere, "", 0, bUpdateDates);
        }

        /// <summary>
        /// Copies rows with a single INSERT ... SELECT over the columns that both tables share by
        /// exact, case-sensitive name. When sWhere is given, maintenance columns can be stamped
        /// with the current time, machine and user, and the named foreign key column can be set to
        /// iForeignKeyValue for every copied row. Returns the count from ExecuteNonQuery, or -1 on
        /// failure.
        /// </summary>
        public static int CopyRecords(OleDbConnection Conn, string sSourceTable, string sDestTable, string sWhere, string sForeignKey, int iForeignKeyValue, Boolean bUpdateDates)
        {
            string sSelectClause = "";
            string sInsertClause = "";
            string sSQL;

            mConn = Conn;

            // A bare condition such as Status = 1 becomes WHERE Status = 1.
            if (sWhere.Length > 0 && !sWhere.ToUpper().StartsWith("WHERE"))
            {
                sWhere = "WHERE " + sWhere;
            }

            // One row is read from each table, only to get their column lists.
            DataTable dtSource = GetDataTable(Conn, "SELECT TOP 1 * FROM " + sSourceTable);
            DataTable dtDest = GetDataTable(Conn, "SELECT TOP 1 * FROM " + sDestTable);

            for (int i = 0; i < dtSource.Columns.Count; i++)
            {
                string ColName = dtSource.Columns[i].ColumnName;

                // A first column whose name ends in ID is left out of both lists and is not
                // copied.
                if (i == 0 && ColName.ToUpper().EndsWith("ID"))
                {
                    continue;
                }

                for (int z = 0; z < dtDest.Columns.Count; z++)
                {
                    if (dtDest.Columns[z].ColumnName == ColName)
                    {
                        sInsertClause = sInsertClause + "[" + ColName + "],";

                        // Replacement values are used only when a filter is given. The overloads
                        // that pass an empty sWhere copy every column value as it is.
                        if (sWhere.Length > 0)
                        {
                            // Columns are tested by substring, so any name containing CreateDate,
                            // UpdateDate, MachineName or UpdateUser is stamped, with that order of
                            // precedence. The aliases only satisfy the SELECT; the INSERT pairs
                            // columns by position.
                            if (bUpdateDates && ColName.IndexOf("CreateDate") >= 0)
                            {
                                // The time goes in as a #...# literal from DatabaseDate and is the
                                // same for every copied row.
                                sSelectClause = sSelectClause + "#" + DatabaseDate(System.DateTime.Now) + "# AS MyCreateDate,";
                            }
                            else if (bUpdateDates && ColName.IndexOf("UpdateDate") >= 0)
                            {
                                sSelectClause = sSelectClause + "#" + DatabaseDate(System.DateTime.Now) + "# AS MyUpdateDate,";
                            }
                            else if (bUpdateDates && ColName.IndexOf("MachineName") >= 0)
                            {
                                sSelectClause = sSelectClause + "'" + System.Environment.MachineName.Replace("'", "''") + "' AS MyMachineName,";
                            }
                            else if (bUpdateDates && ColName.IndexOf("UpdateUser") >= 0)
                            {
                                sSelectClause = sSelectClause + "'" + System.Environment.UserName.Replace("'", "''") + "' AS MyUserName,";
                            }
                            else if (sForeignKey.Length > 0 && ColName.ToUpper() == sForeignKey.ToUpper())
                            {
                                // The key value is inlined as a number, so every copied row points
                                // at the same parent.
                                sSelectClause = sSelectClause + iForeignKeyValue.ToString() + " AS MyForeignKeyValue,";
                            }
                            else
                            {
                                sSelectClause = sSelectClause + "[" + sSourceTable + "].[" + ColName + "],";
                            }

                        }
                        else
                        {
                            sSelectClause = sSelectClause + "[" + sSourceTable + "].[" + ColName + "],";
                        }
                    }
                }
            }

            // Both lists end with a comma after their last entry, so TakeOffEnd is given ','.
            sSelectClause = CommonUtilities.TakeOffEnd(sSelectClause, ",");
            sInsertClause = CommonUtilities.TakeOffEnd(sInsertClause, ",");

            // Only columns whose names match exactly, apart from a skipped leading ID column,
            // count towards the lists.
            if (sSelectClause.Length == 0)
            {
                throw new Exception("No common columns between " + sSourceTable + " and " + sDestTable);
            }

            // Example: with shared columns Name and Qty, the statement reads INSERT INTO Dest
            // ([Name],[Qty]) SELECT [Src].[Name],[Src].[Qty] FROM Src, followed by the filter.
            sSQL = "INSERT INTO " + sDestTable + " (" + sInsertClause + ") ";
            sSQL = sSQL + "SELECT " + sSelectClause + " ";
            sSQL = sSQL + "FROM " + sSourceTable + " ";
            sSQL = sSQL + sWhere;

            return ExecuteNonQuery(Conn, sSQL);
        }

        /// <summary>
        /// Copies values into dr from the first row of sTable that matches the filter sWhere under
        /// the sort sSort. Columns whose lower-cased name contains sExclude are skipped. Nothing
        /// changes if no row matches.
        /// </summary>
        public static void DefaultRow(DataSet ds, string sTable, DataRow dr, string sWhere, string sSort, string sExclude)
        {
            DataView dv = new DataView();
            dv.Table = ds.Tables[sTable];
            dv.RowFilter = sWhere;
            dv.Sort = sSort;

            if (dv.Count == 0)
            {
                return;
            }

            sExclude = sExclude.ToLower();

            for (int i = 0; i < ds.Tables[sTable].Columns.Count; i++)
            {
                if (ds.Tables[sTable].Columns[i].ColumnName.ToLower().IndexOf(sExclude, 0) < 0)
                {
                    // Columns are indexed by position, so dr must belong to a table with the same
                    // column order as sTable.
                    dr[i] = dv[0][i];
                }
            }
        }

        /// <summary>
        /// This builds a OLEDB connection string based on the path to an MS Access database
        /// </summary>
        /// <param name="sDatabasePath">Example: D:\\InventoryData.mdb</param>
        public static string BuildConnectionString(string sDatabasePath)
        {
            // A connection string for the Jet 4.0 OLE DB provider, split around the data source.
            // Its Mode asks for read-write access shared with other users.
            string sConnect = "Provider=Microsoft.Jet.OLEDB.4.0;Password=~~;User ID=Admin;Data Source=";
            string sConnect2 = ";Mode=ReadWrite|Share Deny None;Extended Properties=~~;Jet OLEDB:System database=~~;Jet OLEDB:Registry Path=~~;Jet OLEDB:Database Password=~~;Jet OLEDB:Engine Type=5;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Global Bulk Transactions=1;Jet OLEDB:New Database Password=~~;Jet OLEDB:Create System Database=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:SFP=False";
            // Every ~ is replaced by the character that CommonUtilities.Chr(34) returns, so each
            // empty setting written as ~~ becomes a pair of those characters.
            sConnect = sConnect.Replace("~", CommonUtilities.Chr(34));
            sConnect2 = sConnect2.Replace("~", CommonUtilities.Chr(34));

            return sConnect + sDatabasePath + sConnect2;
        }

        /// <summary>
        /// This sets the connections within for select, update, delete the DataAdapter.  
        /// Use this after having a database reset
        /// </summary>
        public static void SetDataAdapterConnection(OleDbDataAdapter da, OleDbConnection conn)
        {
            if (!ConnectionValid(conn))
            {
                return;
            }

            try
            {
                // The select command is assigned first and gets the reconnect-and-retry handling;
                // the other commands are assigned after it.
                da.SelectCommand.Connection = conn;
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    SetDataAdapterConnection(da, conn);
                    return;
                }

                mbServerChecked = false;

                CommonUtilities.DisplayError(ex1, CLASS_NAME, "SetDataAdapterConnection");
            }

            try
            {
                // Errors here are ignored, for example when the adapter has no insert command. A
                // single try covers all three assignments.
                da.InsertCommand.Connection = conn;
                da.DeleteCommand.Connection = conn;
                da.UpdateCommand.Connection = conn;
            }
            catch
            {
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Sets a default of 0 on every decimal column in the dataset
        /// </summary>
        public static void DefaultDecimal(DataSet ds)
        {
            try
            {
                foreach (DataTable dt in ds.Tables)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (dc.DataType == System.Type.GetType("System.Decimal"))
                        {
                            // DefaultValue applies to rows created afterwards, such as those from
                            // AddRecord, so new rows start at 0 instead of being empty.
                            dc.DefaultValue = 0;
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "DefaultDecimal");
            }
        }

        /// <summary>
        /// DefaultDecimal where the data is a datatable not a dataset
        /// </summary>
        public static void DefaultDecimal(DataTable dt)
        {
            try
            {
                foreach (DataColumn dc in dt.Columns)
                {
                    if (dc.DataType == System.Type.GetType("System.Decimal"))
                    {
                        dc.DefaultValue = 0;
                    }
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "DefaultDecimal");
            }
        }

        /// <summary>
        /// Sets the default value of every boolean column in the dataset.
        ///
        /// Prevents repeated code in adding new records
        /// </summary>
        public static void DefaultBooleans(DataSet ds, Boolean bDefault)
        {
            // The current table and column names are tracked only so that an error report can say
            // where the failure happened.
            string sTable = "";
            string sColumn = "";
            try
            {
                foreach (DataTable dt in ds.Tables)
                {
                    sTable = dt.TableName;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        sColumn = dc.ColumnName;
                        if (dc.DataType == System.Type.GetType("System.Boolean"))
                        {
                            dc.DefaultValue = bDefault;
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "DefaultBooleans", "Table:  " + sTable + ", Column:" + sColumn);
            }
        }

        /// <summary>
        /// New boolean values default to false.
        /// </summary>
        public static void DefaultBooleans(DataSet ds)
        {
            DefaultBooleans(ds, false);
        }

        /// <summary>
        /// Makes the first auto-increment column of each table count down from -1, so rows added in
        /// the DataSet get -1, -2, -3 and so on. These temporary keys stay apart from the positive
        /// keys already loaded, and OnRowUpdated swaps in the real key after each insert.
        /// </summary>
        public static void SetAutoIncrement(DataSet ds)
        {
            try
            {
                foreach (DataTable dt in ds.Tables)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (dc.AutoIncrement)
                        {
                            dc.AutoIncrementSeed = -1;
                            dc.AutoIncrementStep = -1;
                            // Only the first auto-increment column in each table is changed,
                            // because the break leaves the loop over that table's columns.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "SetAutoIncrement");
            }
        }

        public static void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs args)
        {
            try
            {
                if (args.Status == UpdateStatus.ErrorsOccurred)
                {
                    args.Row.RowError = args.Errors.Message;
                    moLastException = args.Errors;
                    return;
                }
                else if (args.StatementType == StatementType.Insert)
                {
                    int i;
                    int iKey;

                    // This event is raised after an Insert, Update or Delete.
                    // We are just interessted in inserts, so we have to check which
                    // query was executed.
                    // If the insert query was executed we get the new auto
                    // increment value from the database and copy it into the
                    // record.
                    for (i = 0; i < args.Row.Table.Columns.Count; i++)
                    {
                        if (args.Row.Table.Columns[i].AutoIncrement)
                        {
                            // In Jet, @@Identity belongs to the connection, so this must run on
                            // the connection the adapter used, which UpdateDataSet stores in mConn
                            // beforehand. ExecuteScalar returns -1 on failure, and that fails the
                            // test below.
                            iKey = CommonUtilities.cInt32(ExecuteScalar(mConn, "SELECT @@Identity"));

                            if (iKey > 0)
                            {
                                // The real key is written back into the same row, where
                                // ChangeForeignKeys later reads it by row position.
                                args.Row[args.Row.Table.Columns[i].ColumnName] = iKey;
                                break;
                            }
                            else
                            {
                                throw new Exception("Could not retrieve key for table " + args.Row.Table);
                            }
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    OnRowUpdated(sender, args);
                    return;
                }

                mbServerChecked = false;

                CommonUtilities.DisplayError(ex1, CLASS_NAME, "OnRowUpdated", "Table:  " + args.Row.Table.TableName + "\nCommand Text:" + args.Command.CommandText);
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Stamps the maintenance columns of sTable before a save. Added rows get the user, the
        /// update time, the create time and the machine. Modified rows get the user, the update
        /// time and the machine, plus a create time only if it is empty. Columns are found by
        /// substring, with the last matching column winning.
        /// </summary>
        public static void SaveUpdateDate(DataSet ds, string sTable)
        {
            string sField1 = "";
            string sField2 = "";
            string sField3 = "";
            string sColumn = "";
            string sField4 = "";
            DataRowState drs;

            try
            {
                for (int i = 0; i < ds.Tables[sTable].Columns.Count; i++)
                {
                    sColumn = ds.Tables[sTable].Columns[i].ColumnName;

                    // The else-if chain gives each column at most one role, tested in this order.
                    if (sColumn.IndexOf("UpdateUser", 0) >= 0)
                    {
                        sField1 = sColumn;
                    }
                    else if (sColumn.IndexOf("UpdateDate", 0) >= 0)
                    {
                        sField2 = sColumn;
                    }
                    else if (sColumn.IndexOf("CreateDate", 0) >= 0)
                    {
                        sField3 = sColumn;
                    }
                    else if (sColumn.IndexOf("MachineName", 0) >= 0)
                    {
                        sField4 = sColumn;
                    }
                }

                // All four roles must be found before any row is touched; otherwise the thrown
                // error is reported and no row is stamped.
                if (sField1.Length == 0 || sField2.Length == 0 || sField3.Length == 0 || sField4.Length == 0)
                {
                    throw new MissingMaintenanceFields(sTable);
                }

                for (int i = 0; i < ds.Tables[sTable].Rows.Count; i++)
                {
                    drs = ds.Tables[sTable].Rows[i].RowState;

                    switch (drs)
                    {
                        // Deleted rows are skipped, because their values cannot be written.
                        case DataRowState.Deleted:
                            break;
                        case DataRowState.Added:
                            ds.Tables[sTable].Rows[i][sField1] = System.Environment.UserName;
                            ds.Tables[sTable].Rows[i][sField2] = System.DateTime.Now;
                            ds.Tables[sTable].Rows[i][sField3] = System.DateTime.Now;
                            ds.Tables[sTable].Rows[i][sField4] = System.Environment.MachineName;
                            break;
                        case DataRowState.Modified:
                            ds.Tables[sTable].Rows[i][sField1] = System.Environment.UserName;
                            ds.Tables[sTable].Rows[i][sField2] = System.DateTime.Now;
                            ds.Tables[sTable].Rows[i][sField4] = System.Environment.MachineName;

                            // A create time is written only when the stored one is DBNull, so
                            // existing create times are kept.
                            if (ds.Tables[sTable].Rows[i][sField3] is DBNull)
                            {
                                ds.Tables[sTable].Rows[i][sField3] = System.DateTime.Now;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex1)
            {
                string sDes;
                sDes = "Table: " + sTable + ", Maint Fields: " + sField1 + ", " + sField3 + ", " + sField2 + ", " + sField4;

                CommonUtilities.DisplayError(ex1, CLASS_NAME, "SaveUpdateDate", sDes);
            }
        }

        /// <summary>
        /// Retrieve a currency column from a dataview (row 0) or 0 if the query doesn't.
        /// Used for currency columns "Like this Month" etc. when we need sums and counts
        /// because we still need to return 0 even if there aren't any.
        /// </summary>
        /// <param name="dv">DataView to look at</param>
        /// <param name="sColumn">Column name to return</param>
        public static string GetCurrencyColumn(DataView dv, string sColumn)
        {
            // The value stays 0 when the view is empty or the conversion fails, so the result is
            // then the current culture's currency form of zero.
            double dValue = 0;

            try
            {
                if (dv.Count > 0)
                {
                    dValue = CommonUtilities.cDbl(dv[0][sColumn].ToString());
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetCurrencyColumn");
            }

            return dValue.ToString("c"); // c is Currency format
        }

        /// <summary>
        /// Same as the DataView overload, reading row 0 of the named table.
        /// </summary>
        public static string GetCurrencyColumn(DataSet ds, string sTable, string sColumn)
        {
            double dValue = 0;

            try
            {
                if (ds.Tables[sTable].Rows.Count > 0)
                {
                    dValue = CommonUtilities.cDbl(ds.Tables[sTable].Rows[0][sColumn].ToString());
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetCurrencyColumn");
            }

            return dValue.ToString("c"); // c is Currency format
        }

        /// <summary>
        /// Removes a saved query through DAO. A missing query is ignored, and only failures in
        /// opening or closing the database reach the retry-and-report handling.
        /// </summary>
        public static void DeleteQueryDef(string sDatabasePath, string sQueryName)
        {
            try
            {
                DBEngine oDBEngine = new DBEngineClass();
                Database oDatabase = oDBEngine.OpenDatabase(sDatabasePath, false, false, "");

                try
                {
                    oDatabase.DeleteQueryDef(sQueryName);
                }
                catch
                {
                }

                oDatabase.Close();
                oDatabase = null;
                oDBEngine = null;
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    DeleteQueryDef(sDatabasePath, sQueryName);
                    return;
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "DeleteQueryDef"))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Replaces a saved query. Any existing query with that name is deleted first, with errors
        /// ignored, so that CreateQueryDef does not fail on a duplicate name.
        /// </summary>
        public static void CreateQueryDef(string sDatabasePath, string sQueryName, string sSQL)
        {
            try
            {
                DBEngine oDBEngine = new DBEngineClass();
                Database oDatabase = oDBEngine.OpenDatabase(sDatabasePath, false, false, "");

                try
                {
                    oDatabase.DeleteQueryDef(sQueryName);
                }
                catch
                {
                }

                oDatabase.CreateQueryDef(sQueryName, sSQL);

                oDatabase.Close();
                oDatabase = null;
                oDBEngine = null;
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    CreateQueryDef(sDatabasePath, sQueryName, sSQL);
                    return;
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "CreateQueryDef", "QueryDef: " + sQueryName + "\nSQL:" + sSQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Formats one row for logs: a dashed header with the description, the row state, then
        /// every column as name: value, with DBNull shown as (null). The row is always labelled
        /// Row: 0. An error stops the output where it occurred, without a message.
        /// </summary>
        public static string DebugDataRow(string sDescription, DataRow dr)
        {
            string sOut = "";
            DataRowState state;
            StringBuilder sbOut = new StringBuilder(4096);

            try
            {
                sOut = sDescription + " " + CommonUtilities.charString(40, "-");
                sbOut.Append(sOut + "\r\n");

                if (dr == null)
                {
                    sOut = "DataRow is null";
                    sbOut.Append(sOut + "\r\n");
                }
                else
                {
                    state = dr.RowState;
                    sOut = "**Row: 0";

                    switch (state)
                    {
                        case DataRowState.Added:
                            sOut = sOut + " (Added)";
                            break;
                        case DataRowState.Deleted:
                            sOut = sOut + " (Deleted)";
                            break;
                        case DataRowState.Modified:
                            sOut = sOut + " (Modified)";
                            break;
                        case DataRowState.Unchanged:
                            sOut = sOut + " (Unchanged)";
                            break;
                        default:
                            sOut = sOut + " (Unknown)";
                            break;
                    }

                    sbOut.Append(sOut + "\r\n");

                    String[] saColumns = new String[dr.Table.Columns.Count];

                    for (int x = 0; x < dr.Table.Columns.Count; x++)
                    {
                        saColumns[x] = dr.Table.Columns[x].ColumnName.ToString();
                    }

                    for (int i = 0; i < saColumns.Length; i++)
                    {
                        if (dr[saColumns[i]] == System.DBNull.Value)
                        {
                            sOut = saColumns[i] + ": (null)";
                        }
                        else
                        {
                            sOut = saColumns[i] + ": " + dr[saColumns[i]].ToString();
                        }

                        sbOut.Append(sOut + "\r\n");
                    }
                }

                sOut = CommonUtilities.charString(40, "-");
                sbOut.Append(sOut + "\r\n");
            }
            catch
            {
            }

            return sbOut.ToString();
        }

        /// <summary>
        /// Lists the DataSet's table names one per line; AddRecord logs this list when adding a row
        /// fails.
        /// </summary>
        public static string DebugTableList(DataSet ds)
        {
            string sOut;
            StringBuilder sbOut = new StringBuilder(4096);

            sOut = "Dataset Tables:";
            sbOut.Append(sOut);
            sbOut.Append("\n");

            for (int x = 0; x < ds.Tables.Count; x++)
            {
                sOut = ds.Tables[x].TableName;
                sbOut.Append(sOut + "\n");
            }

            return sbOut.ToString();
        }

        /// <summary>
        /// OriginalRows covers unchanged rows, modified rows with their original values, and
        /// deleted rows, so the log shows what the table held before edits.
        /// </summary>
        public static string DebugOriginalDataTable(DataTable dt) 
        {
            DataView myView = new DataView(dt, "", "", DataViewRowState.OriginalRows);
            return DebugDataTable(myView);
        }

        /// <summary>
        /// Writes a view's rows for logs, with columns sorted by name. Rows 0 to 20 are always
        /// written, and after that only rows that are not Unchanged, so a large table logs its
        /// first 21 rows plus every pending change.
        /// </summary>
        public static string DebugDataTable(DataView dv)
        {
            StringBuilder sbOut = new StringBuilder(4096);

            try
            {
                DataRowState state;
                string sOut;
                int iCount;

                // A view with no table throws when its name is read, and the placeholder line is
                // written instead.
                try
                {
                    sOut = dv.Table.TableName + " " + CommonUtilities.charString(40, "-");
                    sbOut.Append(sOut + "\r\n");
                }
                catch
                {
                    sOut = "Table does not exist in the dataview";
                    sbOut.Append(sOut + "\r\n");
                }

                if (dv.Count == 0)
                {
                    sOut = "No Rows";
                    sbOut.Append(sOut + "\r\n");
                }
                else
                {
                    iCount = dv.Count;

                    for (int x = 0; x < iCount; x ++)
                    {
                        state = dv[x].Row.RowState;

                        if (state != DataRowState.Unchanged || x <= 20)
                        {
                            sOut = "**Row: " + x.ToString();

                            switch (state)
                            {
                                case DataRowState.Added:
                                    sOut = sOut + " (Added)";
                                    break;
                                case DataRowState.Deleted:
                                    sOut = sOut + " (Deleted)";
                                    break;
                                case DataRowState.Modified:
                                    sOut = sOut + " (Modified)";
                                    break;
                                case DataRowState.Unchanged:
                                    sOut = sOut + " (Unchanged)";
                                    break;
                                default:
                                    sOut = sOut + " (Unknown)";
                                    break;
                            }

                            sbOut.Append(sOut + "\r\n");

                            String[] saColumns = new String[dv.Table.Columns.Count];

                            for (int z = 0; z < dv.Table.Columns.Count; z++)
                            {
                                saColumns[z] = dv.Table.Columns[z].ColumnName.ToString();
                            }

                            // Sorting the names gives the same column order in every row block,
                            // independent of the table's own column order.
                            Array.Sort(saColumns, 0, saColumns.Length);

                            for (int i = 0; i < saColumns.Length; i++)
                            {
                                if (dv[x][saColumns[i]] == System.DBNull.Value)
                                {
                                    sOut = saColumns[i] + ": (null)";
                                }
                                else
                                {
                                    sOut = saColumns[i] + ": " + dv[x][saColumns[i]].ToString();
                                }

                                sbOut.Append(sOut + "\r\n");
                            }
                        }
                    }
                }

                sOut = CommonUtilities.charString(40, "-");
                sbOut.Append(sOut + "\r\n");
            }
            catch
            {
            }

            return sbOut.ToString();
        }

        /// <summary>
        /// Same layout as the DataView overload, but reads the table's rows directly, so it
        /// includes rows that a default view would filter out.
        /// </summary>
        public static string DebugDataTable(DataTable dt)
        {
            StringBuilder sbOut = new StringBuilder(4096);

            try
            {
                string sOut;

                try
                {
                    sOut = dt.TableName + " " + CommonUtilities.charString(40, "-");
                    sbOut.Append(sOut + "\r\n");
                }
                catch
                {
                    sOut = "Table does not exist in the datatable";
                    sbOut.Append(sOut + "\r\n");
                }

                if (dt.Rows.Count == 0)
                {
                    sOut = "No Rows";
                    sbOut.Append(sOut + "\r\n");
                }
                else
                {
                    for (int x = 0; x < dt.Rows.Count; x++)
                    {
                        DataRowState state = dt.Rows[x].RowState;

                        if (state != DataRowState.Unchanged || x <= 20)
                        {
                            sOut = "**Row: " + x.ToString();

                            switch (state)
                            {
                                case DataRowState.Added:
                                    sOut = sOut + " (Added)";
                                    break;
                                case DataRowState.Deleted:
                                    sOut = sOut + " (Deleted)";
                                    break;
                                case DataRowState.Modified:
                                    sOut = sOut + " (Modified)";
                                    break;
                                case DataRowState.Unchanged:
                                    sOut = sOut + " (Unchanged)";
                                    break;
                                default:
                                    sOut = " (Unknown)";
                                    break;
                            }

                            sbOut.Append(sOut + "\r\n");

                            String[] saColumns = new String[dt.Columns.Count];

                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                saColumns[i] = dt.Columns[i].ColumnName.ToString();
                            }

                            Array.Sort(saColumns, 0, saColumns.Length);

                            for (int i = 0; i < saColumns.Length; i++)
                            {
                                if (dt.Rows[x][saColumns[i]] == System.DBNull.Value)
                                {
                                    sOut = saColumns[i] + ": (null)";
                                }
                                else
                                {
                                    sOut = saColumns[i] + ": " + dt.Rows[x][saColumns[i]].ToString();
                                }

                                sbOut.Append(sOut + "\r\n");
                            }
                        }
                    }
                }

                sOut = CommonUtilities.charString(40, "-");
                sbOut.Append(sOut + "\r\n");
            }
            catch
            {
            }

            return sbOut.ToString();
        }

        /// <summary>
        /// Opens a connection based on the standard OLEDB string.
        /// </summary>
        /// <param name="sDatabasePath">Full path to the MS Access database</param>
        public static OleDbConnection OpenConnection(string sDatabasePath)
        {
            // Returns null, after showing the error, when the file is missing or the open fails,
            // so callers must check the result before use.
            try
            {
                if (CommonUtilities.FileExists(sDatabasePath))
                {
                    string sConn = BuildConnectionString(sDatabasePath);
                    OleDbConnection MyConn = new OleDbConnection(sConn);
                    MyConn.Open();
                    return MyConn;
                }
                else
                {
                    throw new Exception("File does not exist " + sDatabasePath);
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "OpenConnection");
                return null;
            }
        }

        /// <summary>
        /// Abandons the pending edit of the form's current row for that table through the form's
        /// BindingContext.
        /// </summary>
        public static void CancelEdit(Form frm, DataSet ds, string sTable)
        {
            try
            {
                frm.BindingContext[ds, sTable].CancelCurrentEdit();
            }
            catch (Exception ex1)
            {
                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "CancelEdit (Table:" + sTable + ")"))
                {
                    DisplayNetworkOuttage();
                }
            }
        }

        /// <summary>
        /// Appends a new row to sTable and returns its auto-increment key, or 0 when the table has
        /// none. The pending binding edit is ended first so that the current row's changes are
        /// committed, and a failure in that step is ignored. With SetAutoIncrement in effect, the
        /// key returned is a temporary negative value.
        /// </summary>
        public static int AddRecord(Form frm, DataSet ds, string sTable)
        {
            try
            {
                frm.BindingContext[ds, sTable].EndCurrentEdit();
            }
            catch
            {
            }

            try
            {
                // NewRow applies the column defaults, such as those set by DefaultDecimal,
                // DefaultBooleans and SetAutoIncrement.
                ds.Tables[sTable].Rows.Add(ds.Tables[sTable].NewRow());
            }
            catch (Exception ex1)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error("****Begin Error!!!!!!!!!!!!!!!");
                }
                if (Log.IsErrorEnabled)
                {
                    Log.Error(DebugTableList(ds));
                }
                if (Log.IsErrorEnabled)
                {
                    Log.Error(DebugDataTable(ds.Tables[sTable]));
                }

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "AddRecord (Table:" + sTable + ")"))
                {
                    DisplayNetworkOuttage();
                }
            }

            string PrimaryKeyName = GetPrimaryKeyName(ds, sTable);

            if (PrimaryKeyName.Length > 0)
            {
                // Reads the last row, which is the one just added because Rows.Add appends.
                return CommonUtilities.cInt32(ds.Tables[sTable].Rows[ds.Tables[sTable].Rows.Count - 1][PrimaryKeyName]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Checks the adapter's select connection; sTable is not used.
        /// </summary>
        private static bool ConnectionValid(OleDbDataAdapter da, string sTable)
        {
            return ConnectionValid(da.SelectCommand.Connection);
        }

        /// <summary>
        /// Prepares a connection for use. It records the connection in mConn for ServerShutdown and
        /// OnRowUpdated, waits for a running command, opens a closed connection, and returns true
        /// when the connection ends up open. A false result has already shown the network outage
        /// message. A null connection throws.
        /// </summary>
        public static bool ConnectionValid(OleDbConnection Conn)
        {
            Boolean bReturn = false;

            // mConn is assigned before the null check, so a null argument also clears mConn.
            mConn = Conn;

            if (Conn == null)
            {
                throw new System.ArgumentNullException("Conn", "Connection object is null");
            }

            try
            {
                // A 10000 ms budget spent in 1000 ms steps: at most 10 sleeps, about 10 seconds,
                // while the connection reports Executing.
                int iTimeOut = 10000;

                while (Conn.State == ConnectionState.Executing && iTimeOut > 0)
                {
                    // Wait up to 10 seconds for a running command to finish
                    iTimeOut = iTimeOut - 1000;
                    Thread.Sleep(1000);
                }

                // Still busy after the wait, so the user is told to restart and false is returned.
                if (Conn.State == ConnectionState.Executing && iTimeOut <= 0)
                {
                    u_MessageBoxExclamation();
                    return false;
                }
                else if (Conn.State == ConnectionState.Broken)
                {
                    try
                    {
                        Conn.Close();
                    }
                    catch
                    {
                        Conn.Open();
                        bReturn = true;
                    }
                }
                else if (Conn.State == ConnectionState.Closed)
                {
                    // A closed connection is opened here, so callers do not open it themselves. If
                    // Open fails, the empty catch is reached and the result stays false.
                    Conn.Open();
                    bReturn = true;
                }
                else if (Conn.State == ConnectionState.Open)
                {
                    bReturn = true;
                }
            }
            catch
            {
            }

            if (!bReturn)
            {
                DisplayNetworkOuttage();
            }

            return bReturn;
        }

        private static void u_MessageBoxExclamation()
        {
            CommonUtilities.MessageBoxExclamation("A long running process is still not done, please restart", "Restart");
        }

        /// <summary>
        /// Shows the multi-user network outage notice.
        /// </summary>
        public static void DisplayNetworkOuttage()
        {
            CommonUtilities.MessageBoxOk(NETWORK_OUTAGE, NETWORK_TITLE);
        }

        /// <summary>
        /// Executes SQL and fills the dataset tablename.  Tablename should be the same name
        /// as the DataSet table.  This should not be used for editing.  Once editing, use
        /// the other method.
        /// </summary>
        public static void FillDataSet(OleDbConnection Conn, DataSet ds, string sSQL, string sDestTable)
        {
            if (!ConnectionValid(Conn))
            {
                return;
            }

            try
            {
                // Creates a throwaway adapter over the SQL text. The refill happens in the adapter
                // overload, so its replace-and-merge behaviour applies here too.
                OleDbDataAdapter da = new OleDbDataAdapter(sSQL, Conn);
                FillDataSet(ds, da, sDestTable);
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    FillDataSet(Conn, ds, sSQL, sDestTable);
                    return;
                }

                mbServerChecked = false;

                CommonUtilities.DisplayError(ex1, CLASS_NAME, "FillDataSet (SQL) (DestTable:" + sDestTable + ")", sSQL);
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Update a DataSet (ds) given an existing DataAdapter (da) for TableName (Possibly updated by new ConnectionString)
        /// </summary>
        public static void FillDataSet(DataSet ds, OleDbDataAdapter da, string sTableName)
        {
            // The fresh rows are loaded into a separate DataSet first, so the target table is
            // cleared only after the query has succeeded.
            DataSet dsTemp = new DataSet();

            try
            {
                // It seems to work much better accepting or rejecting the all in one format
                // Get changes does not always work with the re-binding

                if (ConnectionValid(da, sTableName))
                {
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("FillDataSet:  Fill " + sTableName);
                    }
                    // Filling under the target table's name lets Merge pair the temporary table
                    // with the existing one.
                    da.Fill(dsTemp, sTableName);
                    // RejectChanges drops any unsaved edits in the target table, so Clear and the
                    // merge start from a clean table. A missing table is ignored.
                    try
                    {
                        // Has to be done this way
                        ds.Tables[sTableName].RejectChanges();
                    }
                    catch
                    {
                    }

                    try
                    {
                        ds.Tables[sTableName].Clear();
                    }
                    catch
                    {
                    }

                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("FillDataSet:  Merge" + sTableName);
                    }
                    // Constraints are switched off for the merge and remain off on this DataSet
                    // afterwards.
                    ds.EnforceConstraints = false;
                    // The table was just cleared, so every fetched row is added by the merge.
                    ds.Merge(dsTemp);

                    // Has to be done this way
                    try
                    {
                        // AcceptChanges marks the merged rows Unchanged, so the next save does not
                        // try to insert them again.
                        ds.Tables[sTableName].AcceptChanges();
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex1)
            {
                // Can occur in event situations because we got updated after and this table is not row modified
                if (!mbEventCheck && RecordsChanged(ds.Tables[sTableName]))
                {
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("*****Kludge to correct event collisions");
                    }
                    // Single retry for an event collision. The flag blocks a second attempt, the
                    // pause lasts a random 2000 to 3000 ms, pending changes are accepted, and the
                    // fill runs again.
                    mbEventCheck = true;
                    CommonUtilities.Sleep(CommonUtilities.RandomInt(2000, 3000));
                    try
                    {
                        // Try the clear it to see what happens
                        ds.Tables[sTableName].AcceptChanges();
                    }
                    catch
                    {
                    }
                    FillDataSet(ds, da, sTableName);
                    return;
                }

                try
                {
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("****!!!!! Error Starts Here *************");
                    }
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("Table Name:" + sTableName);
                    }
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("Table to merge into (ds):");
                    }
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug(DebugDataTable(ds.Tables[sTableName]));
                    }
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("Table to merge from (dsTemp):");
                    }
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug(DebugDataTable(dsTemp.Tables[sTableName]));
                    }
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("Exception:" + ex1.Message);
                    }
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("StackTrace:" + ex1.StackTrace);
                    }
                }
                catch
                {
                }

                // Otherwise the usual reconnect-and-retry path applies, after the diagnostics
                // above have been logged.
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    FillDataSet(ds, da, sTableName);
                    return;
                }

                mbServerChecked = false;

                CommonUtilities.DisplayError(ex1, CLASS_NAME, "FillDataSet (ds,da,sTableName) TableName:" + sTableName);
            }

            // Cleared when the call completes, ready for the next one; after a retry the inner
            // call clears it.
            mbEventCheck = false;
        }

        /// <summary>
        /// Treats the first auto-increment column as the key and returns its name, or an empty
        /// string when the table has none. The table's declared primary key is not consulted.
        /// </summary>
        public static string GetPrimaryKeyName(DataSet ds, string sTable)
        {
            string PrimaryKeyName = "";

            for (int i = 0; i < ds.Tables[sTable].Columns.Count; i++)
            {
                if (ds.Tables[sTable].Columns[i].AutoIncrement)
                {
                    PrimaryKeyName = ds.Tables[sTable].Columns[i].ColumnName;
                    break;
                }
            }

            return PrimaryKeyName;
        }

        /// <summary>
        /// Called by UpdateDataSet before every save. Both the insert and the update command must
        /// exist on the adapter.
        /// </summary>
        public static void ChangeDBDateToDate(OleDbDataAdapter da)
        {
            // Not sure why, but when doing an insert with a datetime, it does not recognize it as a datetime
            // it changes it to dbdate which is failing a conversion test

            for (int i = 0; i < da.InsertCommand.Parameters.Count; i++)
            {
                if (da.InsertCommand.Parameters[i].OleDbType == OleDbType.DBDate)
                {
                    da.InsertCommand.Parameters[i].OleDbType = OleDbType.Date;
                }
            }

            for (int i = 0; i < da.UpdateCommand.Parameters.Count; i++)
            {
                if (da.UpdateCommand.Parameters[i].OleDbType == OleDbType.DBDate)
                {
                    da.UpdateCommand.Parameters[i].OleDbType = OleDbType.Date;
                }
            }
        }

        /// <summary>
        /// Reloads only the rows currently in the table, by key. The keys are joined into an IN
        /// list, and FillDataSet replaces the table with the fetched rows. Example: keys 4, 7 and 9
        /// give WHERE VendorID IN (4,7,9). Rows whose temporary negative keys are not in the
        /// database drop out.
        /// </summary>
        private static void Refresh(OleDbConnection conn, DataSet ds, string sTableName, string sPrimaryKey)
        {
            string sSQL;
            string sKeyFilter;
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder(ds.Tables[sTableName].Rows.Count * 4);

            for (int i = 0; i < ds.Tables[sTableName].Rows.Count; i++)
            {
                sbSQL.Append(ds.Tables[sTableName].Rows[i][sPrimaryKey].ToString());
                sbSQL.Append(",");
            }

            sKeyFilter = CommonUtilities.TakeOffEnd(sbSQL.ToString(), ",");

            sSQL = "SELECT * ";
            sSQL = sSQL + "FROM " + sTableName + " ";
            sSQL = sSQL + "WHERE " + sPrimaryKey + " IN (" + sKeyFilter + ")";
            FillDataSet(conn, ds, sSQL, sTableName);

        }

        /// <summary>
        /// Handles rows left with errors after an update. It reads the current database copy of the
        /// first error row that has a positive key. Unless the last change there was made by this
        /// same user on this same machine, it tells the user who changed the row and when. Either
        /// way the table is reloaded with Refresh, which discards the local edits.
        /// </summary>
        private static void ResolveConcurrency(OleDbConnection conn, DataSet ds, string sTableName)
        {
            string sFieldUpdateUser;
            string sFieldMachineName;
            string sFieldDate;
            string sUsers = "";
            string sKey;
            string sSQL;
            string sPrimaryKey;
            string sMessage = "Another user has updated this screen while you were updating it.\nPlease re-do your changes and save again.\n";
            DataTable dtError = ds.Tables[sTableName];
            DataTable dtView = null;

            try
            {

                // Maintenance columns are found by substring. If one is missing, the empty name
                // makes a lookup below throw, and the error is reported instead.
                sFieldUpdateUser = FindColumn(dtError, "UpdateUser");
                sFieldMachineName = FindColumn(dtError, "MachineName");
                sFieldDate = FindColumn(dtError, "UpdateDate");
                sPrimaryKey = GetPrimaryKeyName(ds, sTableName);

                sSQL = "SELECT * ";
                sSQL = sSQL + "FROM " + sTableName + " ";
                sSQL = sSQL + "WHERE " + sPrimaryKey + " = ?";

                DataRow[] dra = dtError.GetErrors();

                sMessage = sMessage + "Table:  " + sTableName + "\n";
                for (int i = 0; i < dra.Length; i++)
                {
                    sUsers += dra[i].RowError;

                    sKey = CommonUtilities.cStr(dra[i][sPrimaryKey]);

                    // Rows with zero or negative keys have no database copy to compare with, so
                    // they are passed over.
                    if (CommonUtilities.cInt32(sKey) > 0)
                    {
                        if (Log.IsWarnEnabled)
                        {
                            Log.Warn("Concurrency Select Statement:" + sSQL.Replace("?", sKey));
                        }

                        // The ? in the template is replaced by the key as text, not bound as a
                        // parameter.
                        dtView = GetDataTable(conn, sSQL.Replace("?", sKey));
                        break;
                    }
                }

                if (dtView != null && dtView.Rows.Count > 0)
                {
                    // The user attempting to save has just previously saved for another line of data
                    // We do not want to log concurrency errors against ourselves
                    if (dtView.Rows[0][sFieldUpdateUser].ToString() == System.Environment.UserName && dtView.Rows[0][sFieldMachineName].ToString() == System.Environment.MachineName)
                    {
                        // Reloading quietly still replaces the table's unsaved local values with
                        // the database copy.
                        Refresh(conn, ds, sTableName, sPrimaryKey);
                        return;
                    }

                    sMessage = sMessage + "User:  " + dtView.Rows[0][sFieldUpdateUser].ToString() + "\n";
                    sMessage = sMessage + "On Machine:  " + dtView.Rows[0][sFieldMachineName].ToString() + "\n";
                    // Only the time of day is shown, formatted by ToShortTimeString in the current
                    // culture.
                    sMessage = sMessage + "Updated At:  " + CommonUtilities.cDate(dtView.Rows[0][sFieldDate]).ToShortTimeString() + "\n";
                    if (Log.IsWarnEnabled)
                    {
                        Log.Warn("**** Data in the database");
                    }
                    if (Log.IsWarnEnabled)
                    {
                        Log.Warn(DebugDataTable(dtView));
                    }
                }

                if (Log.IsWarnEnabled)
                {
                    Log.Warn(sMessage);
                }
                if (Log.IsWarnEnabled)
                {
                    Log.Warn(sUsers);
                }
                if (Log.IsWarnEnabled)
                {
                    Log.Warn("**** Modified Rows");
                }
                if (Log.IsWarnEnabled)
                {
                    Log.Warn(DebugDataTable(dtError));
                }
                if (Log.IsWarnEnabled)
                {
                    Log.Warn("**** Original Rows");
                    Log.Warn(DebugOriginalDataTable(dtError));
                }

                CommonUtilities.MessageBoxExclamation(sMessage, "Concurrency");

                // Refresh reloads the table by the keys it currently holds, replacing the user's
                // edits with the database values.
                Refresh(conn, ds, sTableName, sPrimaryKey);
            }
            catch (DeletedRowInaccessibleException)
            {
                // Doing an append where we don't find the record to update
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "ResolveConcurrency");
            }
        }

        /// <summary>
        /// RowUpdating handler attached by UpdateDataSet. It rewrites each outgoing UPDATE or
        /// DELETE with RemoveConcurrency, so the row is matched without the original-value
        /// comparisons; inserts pass through unchanged.
        /// </summary>
        public static void OnRowUpdating(object sender, OleDbRowUpdatingEventArgs args)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug(args.Command.CommandText);
            }
            string sCommand = args.Command.CommandText.ToUpper();
            if (args.StatementType == StatementType.Update || args.StatementType == StatementType.Delete)
            {
                if (sCommand.IndexOf("WHERE ") > 0)
                {
                    args.Command.CommandText = RemoveConcurrency(args.Command.CommandText);
                }
            }
        }

        /// <summary>
        /// Saves one table's pending changes through the adapter. The order of steps matters: mConn
        /// is pointed at the adapter's connection for OnRowUpdated's identity query, the bound
        /// control's edit is committed, the row handlers are attached and date parameters are
        /// fixed. Update then runs with ContinueUpdateOnError, so a failing row is marked rather
        /// than stopping the rest.
        /// </summary>
        public static void UpdateDataSet(Form frm, DataSet ds, OleDbDataAdapter da, string sTable)
        {
            mConn = da.SelectCommand.Connection;

            // ConnectionValid opens a closed adapter connection; a false result has already shown
            // the outage message.
            if (!ConnectionValid(da, sTable))
            {
                return;
            }

            // Commits the control-bound edit in progress so that the row being typed into is part
            // of this save. This step is outside the try, so a failure here reaches the caller.
            frm.BindingContext[ds, sTable].EndCurrentEdit();

            try
            {
                try
                {
                    // The handlers are attached for this call only and removed in the finally
                    // block. Removal works with new delegate instances because delegates to the
                    // same static method compare equal.
                    da.RowUpdating += new OleDbRowUpdatingEventHandler(OnRowUpdating);
                    da.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);
                    ChangeDBDateToDate(da);
                    da.ContinueUpdateOnError = true;
                    da.Update(ds, sTable);
                    // AcceptChanges marks every row Unchanged after the save, including rows whose
                    // update failed.
                    ds.Tables[sTable].AcceptChanges();

                    if (ds.Tables[sTable].HasErrors)
                    {
                        // Row errors go to ResolveConcurrency only when no exception was recorded
                        // or the recorded one is a concurrency exception. Other errors leave the
                        // rows marked, with no message from here.
                        if (moLastException == null || moLastException.GetType() == typeof(DBConcurrencyException))
                        {
                            // ResolveConcurrency may reload the table, discarding the rows' local
                            // values.
                            ResolveConcurrency(da.SelectCommand.Connection, ds, sTable);
                        }
                    }
                }
                catch (Exception ex1)
                {
                    if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                    {
                        mbServerChecked = true;
                        UpdateDataSet(frm, ds, da, sTable);
                        return;
                    }

                    mbServerChecked = false;

                    if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "UpdateDataSet (Table:" + sTable + ")"))
                    {
                        DisplayNetworkOuttage();
                    }
                }
            }
            finally
            {
                da.RowUpdating -= new OleDbRowUpdatingEventHandler(OnRowUpdating);
                da.RowUpdated -= new OleDbRowUpdatedEventHandler(OnRowUpdated);
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Counts rows with SELECT Count(*). sWhere may be given with or without the WHERE keyword.
        /// Returns -1 when the connection check or the query fails.
        /// </summary>
        public static int GetRowCount(OleDbConnection Conn, string sTable, string sWhere)
        {
            string SQL = "";
            int iCount = -1;

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return iCount;
            }

            try
            {
                SQL = "SELECT Count(*) as MyCount FROM " + sTable + " ";

                // WHERE is added only when the text does not already contain it anywhere, ignoring
                // case.
                if (sWhere.Length > 0 && sWhere.ToUpper().IndexOf("WHERE") == -1)
                {
                    SQL = SQL + "WHERE ";
                }

                SQL = SQL + sWhere;

                OleDbDataAdapter da = new OleDbDataAdapter(SQL, Conn);
                DataTable dt = new DataTable(sTable);
                da.Fill(dt);

                iCount = Convert.ToInt32(dt.Rows[0]["MyCount"].ToString());
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return GetRowCount(Conn, sTable, sWhere);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetRowCount (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;

            return iCount;
        }

        /// <summary>
        /// Joins one column from every row in the view into a list separated by a comma and a
        /// space, such as 3, 5, 8.
        /// </summary>
        public static string ColumnToString(DataView dv, string sField)
        {
            string sOut = "";

            for (int x = 0; x < dv.Count; x++)
            {
                sOut = sOut + dv[x][sField].ToString() + ", ";
            }

            sOut = CommonUtilities.TakeOffEnd(sOut, ", ");

            return sOut;
        }

        public static string GetSpecificField(DataSet ds, string sTable, string sField)
        {
            return GetSpecificField(ds, sTable, sField, "");
        }

        /// <summary>
        /// Returns the first matching row's value as text from an in-memory table, or an empty
        /// string when no row matches or an error is shown.
        /// </summary>
        public static string GetSpecificField(DataSet ds, string sTable, string sField, string sWhere)
        {
            string sValue = "";

            try
            {
                // A filter that ends in = returns an empty string at once, without being applied.
                if (sWhere.Trim().EndsWith("="))
                {
                    return "";
                }
                DataView dv = new DataView();
                dv.Table = ds.Tables[sTable];

                if (sWhere.Length > 0)
                {
                    dv.RowFilter = sWhere;
                }

                if (dv.Count > 0)
                {
                    sValue = dv[0][sField].ToString();
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetSpecificField (Table:" + sTable + ")");
            }

            return sValue;
        }

        /// <summary>
        /// Database version: reads the first row with SELECT TOP 1 [field], adding WHERE to sWhere
        /// when it is missing. The brackets let field names contain spaces.
        /// </summary>
        public static string GetSpecificField(OleDbConnection Conn, string sTable, string sField, string sWhere)
        {
            string SQL = "";
            string sValue = "";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return sValue;
            }

            try
            {
                SQL = "SELECT TOP 1 [" + sField + "] FROM " + sTable + " ";

                if (sWhere.Length > 0 && sWhere.ToUpper().IndexOf("WHERE") == -1)
                {
                    SQL = SQL + "WHERE ";
                }

                SQL = SQL + sWhere;

                OleDbDataAdapter da = new OleDbDataAdapter(SQL, Conn);
                DataTable dt = new DataTable(sTable);
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    sValue = dt.Rows[0][sField].ToString();
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return GetSpecificField(Conn, sTable, sField, sWhere);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetSpecificField (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;

            return sValue;
        }

        /// <summary>
        /// Reads the whole column and returns the first row's value. With no TOP or ORDER BY, that
        /// is whichever row the database returns first.
        /// </summary>
        public static string GetSpecificField(OleDbConnection Conn, string sTable, string sField)
        {
            string SQL = "";
            string sValue = "";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return sValue;
            }

            try
            {
                SQL = "SELECT [" + sField + "] FROM " + sTable;

                OleDbDataAdapter da = new OleDbDataAdapter(SQL, Conn);
                DataTable dt = new DataTable(sTable);
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    sValue = dt.Rows[0][sField].ToString();
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return GetSpecificField(Conn, sTable, sField);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetSpecificField (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;

            return sValue;
        }

        /// <summary>
        /// Adds up the column across every row of the table through cDbl.
        /// </summary>
        public static double GetSum(DataTable dt, string sField)
        {
            double dTotal = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dTotal = dTotal + CommonUtilities.cDbl(dt.Rows[i][sField]);
            }

            return dTotal;
        }

        /// <summary>
        /// Sums only the rows visible through the view's filter.
        /// </summary>
        public static double GetSum(DataView dv, string sField)
        {
            double dTotal = 0;

            for (int i = 0; i < dv.Count; i++)
            {
                dTotal = dTotal + CommonUtilities.cDbl(dv[i][sField]);
            }

            return dTotal;
        }

        public static double GetSum(DataSet ds, string sTable, string sField)
        {
            double dTotal = 0;

            foreach (DataRow dr in ds.Tables[sTable].Rows)
            {
                dTotal = dTotal + CommonUtilities.cDbl(dr[sField]);
            }
            return dTotal;
        }

        /// <summary>
        /// Lets the database compute the SUM. Returns 0 when the connection check or the query
        /// fails.
        /// </summary>
        public static double GetSum(OleDbConnection Conn, string sTable, string sField)
        {
            string SQL = "";
            double dTotal = 0;

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return dTotal;
            }

            try
            {
                SQL = "SELECT SUM(" + sField + ") as MySum FROM " + sTable;

                OleDbDataAdapter da = new OleDbDataAdapter(SQL, Conn);
                DataTable dt = new DataTable(sTable);
                da.Fill(dt);

                dTotal = CommonUtilities.cDbl(dt.Rows[0]["MySum"]);
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return GetSum(Conn, sTable, sField);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetSum (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;

            return dTotal;
        }

        /// <summary>
        /// Fills a table named sTable from SELECT TOP 1 with the given field list. It returns null
        /// only when the connection check fails; otherwise it returns the table, which is empty if
        /// the query failed. InsertItem's short overload calls it with * to learn the column names.
        /// </summary>
        public static DataTable GetFirstRow(OleDbConnection Conn, string sTable, string sFields)
        {
            string SQL = "";
            DataTable dt = new DataTable(sTable);

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return null;
            }

            try
            {
                SQL = "SELECT TOP 1 " + sFields + " FROM " + sTable;

                OleDbDataAdapter da = new OleDbDataAdapter(SQL, Conn);
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return GetFirstRow(Conn, sTable, sFields);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "DataTable (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;

            return dt;
        }

        /// <summary>
        /// Sets one field in every row of the table, since no WHERE clause is added, and does
        /// nothing when the data is empty. The value is passed as a positional ? parameter, so it
        /// needs no quoting.
        /// </summary>
        public static void UpdateItem(OleDbConnection Conn, string sTable, string sField, string sData)
        {
            OleDbCommand cmd;
            string SQL = "";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return;
            }

            try
            {
                if (sData.Length > 0)
                {
                    SQL = "Update " + sTable + " SET " + sField + "= ?";
                    cmd = new OleDbCommand(SQL, Conn);
                    cmd.Parameters.AddWithValue("@Data", sData);
                    // The command runs directly, not through ExecuteNonQuery, so failures are
                    // handled by the catch below.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    UpdateItem(Conn, sTable, sField, sData);
                    return;
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "UpdateItem (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Same as the overload above, limited to the row whose key column equals iPrimaryKey; the
        /// key is written into the SQL as a number.
        /// </summary>
        public static void UpdateItem(OleDbConnection Conn, string sTable, string sField, string sData, string sPrimaryKeyName, int iPrimaryKey)
        {
            OleDbCommand cmd;
            string SQL = "";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return;
            }
            try
            {
                if (sData.Length > 0)
                {
                    SQL = "Update " + sTable + " SET " + sField + "= ? WHERE " + sPrimaryKeyName + " = " + iPrimaryKey.ToString();
                    cmd = new OleDbCommand(SQL, Conn);
                    cmd.Parameters.AddWithValue("@Data", sData);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    UpdateItem(Conn, sTable, sField, sData, sPrimaryKeyName, iPrimaryKey);
                    return;
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "UpdateItem (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Creates a table holding only its key column. COUNTER is Jet's auto-number type, so the
        /// key is filled in on insert.
        /// </summary>
        public static void CreateTable(OleDbConnection Conn, string sTableName, string sPrimaryKeyName)
        {
            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return;
            }

            string sSQL;

            sSQL = "CREATE TABLE " + sTableName + " (" + sPrimaryKeyName + " COUNTER PRIMARY KEY);";

            ExecuteNonQuery(Conn, sSQL);
        }

        /// <summary>
        /// Text columns added through this overload are 50 characters long.
        /// </summary>
        public static void AddColumn(OleDbConnection Conn, string sTable, string sColumn, eColumnType eType)
        {
            AddColumn(Conn, sTable, sColumn, eType, 50);
        }

        public static void AlterColumn(OleDbConnection Conn, string sTable, string sColumn, eColumnType eType)
        {
            AlterColumn(Conn, sTable, sColumn, eType, 50);
        }

        /// <summary>
        /// Creates an index named after the column with _IDX appended, for example Name_IDX. With
        /// bIgnoreErrors set, any failure, such as an index that already exists, is dropped without
        /// a retry or message.
        /// </summary>
        public static void AddIndex(OleDbConnection Conn, string sTable, string sColumn, bool bUnique, bool bIgnoreErrors)
        {
            OleDbCommand cmd;
            string SQL = "";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return;
            }
            try
            {
                if (bUnique)
                {
                    SQL = "CREATE UNIQUE INDEX " + sColumn + "_IDX ON " + sTable + "(" + sColumn + ")";
                }
                else
                {
                    SQL = "CREATE INDEX " + sColumn + "_IDX ON " + sTable + "(" + sColumn + ")";
                }

                cmd = new OleDbCommand(SQL, Conn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                if (!bIgnoreErrors)
                {
                    if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                    {
                        mbServerChecked = true;
                        AddIndex(Conn, sTable, sColumn, bUnique, bIgnoreErrors);
                        return;
                    }

                    mbServerChecked = false;

                    if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "AddIndex (Table:" + sTable + ")", SQL))
                    {
                        DisplayNetworkOuttage();
                    }
                }
            }
        }

        /// <summary>
        /// Drops a column. bIgnoreErrors silences failures the same way it does in AddIndex.
        /// </summary>
        public static void DropColumn(OleDbConnection Conn, string sTable, string sColumn, bool bIgnoreErrors)
        {
            OleDbCommand cmd;
            string SQL = "";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return;
            }
            try
            {
                SQL = "ALTER TABLE " + sTable + " DROP COLUMN " + sColumn;

                cmd = new OleDbCommand(SQL, Conn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex1)
            {
                if (!bIgnoreErrors)
                {
                    if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                    {
                        mbServerChecked = true;
                        DropColumn(Conn, sTable, sColumn, bIgnoreErrors);
                        return;
                    }

                    mbServerChecked = false;

                    if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "DropColumn (Table:" + sTable + ")", SQL))
                    {
                        DisplayNetworkOuttage();
                    }
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Builds ALTER TABLE ... ADD COLUMN with the Jet type for eType. Empty table or column
        /// names do nothing.
        /// </summary>
        public static void AddColumn(OleDbConnection Conn, string sTable, string sColumn, eColumnType eType, int iLength)
        {
            OleDbCommand cmd;
            string SQL = "";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return;
            }
            try
            {
                if (sTable.Length > 0 && sColumn.Length > 0)
                {
                    SQL = "ALTER TABLE " + sTable + " ADD COLUMN " + sColumn + " ";
                    switch (eType)
                    {
                        case eColumnType.eMemo:
                            SQL = SQL + "MEMO";
                            break;
                        case eColumnType.eCurrency:
                            SQL = SQL + "Currency";
                            break;
                        case eColumnType.eDate:
                            SQL = SQL + "Date";
                            break;
                        case eColumnType.eLong:
                            SQL = SQL + "Long";
                            break;
                        case eColumnType.eYesNo:
                            SQL = SQL + "YESNO";
                            break;
                        case eColumnType.eText:
                            // Example: an iLength of 30 gives Text (30).
                            SQL = SQL + "Text (" + iLength + ")";
                            break;
                        case eColumnType.eSingle:
                            SQL = SQL + "Single";
                            break;
                        case eColumnType.eDouble:
                            SQL = SQL + "Double";
                            break;
                        default:
                            throw new Exception("eColumnType not handled: " + eType.ToString());
                    }

                    cmd = new OleDbCommand(SQL, Conn);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    AddColumn(Conn, sTable, sColumn, eType, iLength);
                    return;
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "AddColumn (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Changes a column's type with ALTER TABLE ... ALTER COLUMN. eMemo has no case here, so it
        /// reaches the default branch and is reported as an error.
        /// </summary>
        public static void AlterColumn(OleDbConnection Conn, string sTable, string sColumn, eColumnType eType, int iLength)
        {
            OleDbCommand cmd;
            string SQL = "";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return;
            }
            try
            {
                if (sTable.Length > 0 && sColumn.Length > 0)
                {
                    SQL = "ALTER TABLE " + sTable + " ALTER COLUMN " + sColumn + " ";
                    switch (eType)
                    {
                        case eColumnType.eCurrency:
                            SQL = SQL + "Currency";
                            break;
                        case eColumnType.eDate:
                            SQL = SQL + "Date";
                            break;
                        case eColumnType.eLong:
                            SQL = SQL + "Long";
                            break;
                        case eColumnType.eYesNo:
                            SQL = SQL + "YESNO";
                            break;
                        case eColumnType.eText:
                            SQL = SQL + "Text (" + iLength + ")";
                            break;
                        case eColumnType.eSingle:
                            SQL = SQL + "Single";
                            break;
                        case eColumnType.eDouble:
                            SQL = SQL + "Double";
                            break;
                        default:
                            throw new Exception("eColumnType not handled: " + eType.ToString());
                    }

                    cmd = new OleDbCommand(SQL, Conn);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    AlterColumn(Conn, sTable, sColumn, eType, iLength);
                    return;
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "AddColumn (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Changes every occurrence of one exact value in a column to another. Jet binds ?
        /// parameters by position, not by name, so the new value is added first for SET and the old
        /// value second for WHERE; swapping the two Add calls would reverse the replacement.
        /// </summary>
        public static void ReplaceItem(OleDbConnection Conn, string sTable, string sField, string sFromData, string sToData)
        {
            OleDbCommand cmd;
            string SQL = "";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return;
            }
            try
            {
                if (sFromData.Length > 0 && sToData.Length > 0)
                {
                    SQL = "UPDATE " + sTable + " SET " + sField + "= ? WHERE " + sField + "= ?";
                    cmd = new OleDbCommand(SQL, Conn);
                    cmd.Parameters.AddWithValue("@ToData", sToData);
                    cmd.Parameters.AddWithValue("@FromData", sFromData);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    ReplaceItem(Conn, sTable, sField, sFromData, sToData);
                    return;
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "ReplaceItem (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Returns the name of the first column that contains sLookup, case-sensitive, or an empty
        /// string. InsertItem and ResolveConcurrency use it to find maintenance columns by partial
        /// name.
        /// </summary>
        public static string FindColumn(DataTable dt, string sLookup)
        {
            for (int z = 0; z < dt.Columns.Count; z++)
            {
                if (dt.Columns[z].ColumnName.IndexOf(sLookup) > -1)
                {
                    return dt.Columns[z].ColumnName;
                }
            }

            return "";
        }

        /// <summary>
        /// Learns the table's columns from one row read through GetFirstRow before inserting.
        /// </summary>
        public static void InsertItem(OleDbConnection Conn, string sTable, string sField, string sData)
        {
            DataTable dt = GetFirstRow(Conn, sTable, "*");
            InsertItem(Conn, dt, sTable, sField, sData, "", 0);
        }

        public static void InsertItem(OleDbConnection Conn, DataTable dt, string sTable, string sField, string sData)
        {
            InsertItem(Conn, dt, sTable, sField, sData, "", 0);
        }

        /// <summary>
        /// Takes a comma list of column names and returns the matching comma list of SQL literals.
        /// Names ending in createdate or updatedate get the current time. Names ending in
        /// machinename or updateuser get the machine or user name, cut to 50 characters and quoted.
        /// Example: CreateDate,UpdateUser gives a #...# time followed by the quoted user name.
        /// Other names add nothing.
        /// </summary>
        public static string GetMaintenanceValues(string sRetrieve)
        {
            string sValues = "";
            int iWords = CommonUtilities.NumberOfWords(sRetrieve, ",");
            string sLookup;

            for (int i = 1; i <= iWords; i++)
            {
                sLookup = CommonUtilities.GetField(sRetrieve, i, ",").ToLower();

                if (sLookup.EndsWith("createdate") || sLookup.EndsWith("updatedate"))
                {
                    sValues = sValues + "#" + DatabaseDate(System.DateTime.Now) + "#,";
                }
                else if (sLookup.EndsWith("machinename"))
                {
                    sValues = sValues + "'" + CommonUtilities.Left(System.Environment.MachineName, 50).Replace("'", "''") + "',";
                }
                else if (sLookup.EndsWith("updateuser"))
                {
                    sValues = sValues + "'" + CommonUtilities.Left(System.Environment.UserName.ToString(), 50).Replace("'", "''") + "',";
                }
            }

            sValues = CommonUtilities.TakeOffEnd(sValues, ",");

            return sValues;
        }

        /// <summary>
        /// Inserts one row holding sData in sField, plus whatever maintenance columns the table
        /// has: current times for the create and update dates, the machine and user names, the
        /// foreign key value, and for a SortOrder column the next number after the current maximum.
        /// Values are built into the SQL text as literals. After a successful insert,
        /// clsSemaphore's flag for the table is set.
        /// </summary>
        public static void InsertItem(OleDbConnection Conn, DataTable dt, string sTable, string sField, string sData, string sForeignKey, int iForeignKeyValue)
        {
            OleDbCommand cmd;
            string SQL = "";
            mConn = Conn;
            string sInsertClause = "";
            string sValuesClause = "";

            if (!ConnectionValid(Conn))
            {
                return;
            }

            try
            {
                if (sData.Length > 0)
                {
                    string sCreateDate = FindColumn(dt, "CreateDate");
                    string sUpdateDate = FindColumn(dt, "UpdateDate");
                    string sUser = FindColumn(dt, "UpdateUser");
                    string sMachineName = FindColumn(dt, "MachineName");
                    string sOrder = FindColumn(dt, "SortOrder");

                    sInsertClause = sInsertClause + sField + ",";
                    // The data is inlined as an apostrophe-quoted literal with apostrophes
                    // doubled, for example Joe's becomes 'Joe''s'.
                    sValuesClause = sValuesClause + "'" + sData.Replace("'", "''") + "',";

                    if (sForeignKey.Length > 0)
                    {
                        sInsertClause = sInsertClause + sForeignKey + ",";
                        sValuesClause = sValuesClause + iForeignKeyValue.ToString() + ",";
                    }

                    if (sCreateDate.Length > 0)
                    {
                        sInsertClause = sInsertClause + sCreateDate + ",";
                        sValuesClause = sValuesClause + "#" + DatabaseDate(System.DateTime.Now) + "#,";
                    }

                    if (sUpdateDate.Length > 0)
                    {
                        sInsertClause = sInsertClause + sUpdateDate + ",";
                        sValuesClause = sValuesClause + "#" + DatabaseDate(System.DateTime.Now) + "#,";
                    }

                    if (sMachineName.Length > 0)
                    {
                        sInsertClause = sInsertClause + sMachineName + ",";
                        sValuesClause = sValuesClause + "'" + System.Environment.MachineName.Replace("'", "''") + "',";
                    }

                    if (sUser.Length > 0)
                    {
                        sInsertClause = sInsertClause + sUser + ",";
                        sValuesClause = sValuesClause + "'" + System.Environment.UserName.ToString().Replace("'", "''") + "',";
                    }

                    if (sOrder.Length > 0)
                    {
                        // When a foreign key is given, the maximum is taken within that key's
                        // rows. For example, a current maximum of 4 gives the new row 5.
                        SQL = "SELECT MAX(" + sOrder + ") ";
                        SQL = SQL + "FROM " + sTable + " ";
                        if (sForeignKey.Length > 0)
                        {
                            SQL = SQL + "WHERE " + sForeignKey + " = " + iForeignKeyValue.ToString();
                        }

                        // ExecuteScalar returns text and gives -1 on failure, which makes the new
                        // number 0.
                        int iOrder = CommonUtilities.cInt32(ExecuteScalar(Conn, SQL)) + 1;
                        sInsertClause = sInsertClause + sOrder + ",";
                        sValuesClause = sValuesClause + iOrder.ToString() + ",";
                    }

                    sInsertClause = CommonUtilities.TakeOffEnd(sInsertClause, ",");
                    sValuesClause = CommonUtilities.TakeOffEnd(sValuesClause, ",");

                    // Each step above adds one entry to both lists, so column and value positions
                    // line up.
                    SQL = "INSERT INTO " + sTable + " (" + sInsertClause + ") Values(" + sValuesClause + ");";
                    cmd = new OleDbCommand(SQL, Conn);
                    cmd.ExecuteNonQuery();

                    clsSemaphore.UpdateSemaphoreFlag(sTable, true);
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    InsertItem(Conn, dt, sTable, sField, sData, sForeignKey, iForeignKeyValue);
                    return;
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "InsertItem (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Returns the first column of the first row as text. The string -1 is returned when the
        /// connection check fails, no row comes back, or the query fails.
        /// </summary>
        public static string ExecuteScalar(OleDbConnection Conn, string sSQL)
        {
            string sReturn = "-1";

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return sReturn;
            }

            try
            {
                OleDbDataAdapter da;
                DataTable dt = new DataTable();

                da = new OleDbDataAdapter(sSQL, Conn);
                da.Fill(dt);

                if (dt.Rows.Count == 0)
                {
                    mbServerChecked = false;
                    return "-1";
                }

                sReturn = dt.Rows[0][0].ToString();

                mbServerChecked = false;

                return sReturn;
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return ExecuteScalar(Conn, sSQL);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "ExecuteScalar", sSQL))
                {
                    DisplayNetworkOuttage();
                }

                return "-1";
            }
        }

        /// <summary>
        /// Runs SQL text directly and returns what OleDbCommand.ExecuteNonQuery reports, or -1 when
        /// the connection is unusable or the statement fails. Several schema and copy helpers end
        /// here, so this retry-and-report path covers them.
        /// </summary>
        public static int ExecuteNonQuery(OleDbConnection Conn, string sSQL)
        {
            mConn = Conn;

            if (Conn == null)
            {
                throw new System.ArgumentNullException("Conn", "Connection object is null");
            }

            if (!ConnectionValid(Conn))
            {
                return -1;
            }

            try
            {
                OleDbCommand cmd = new OleDbCommand(sSQL, Conn);
                int iReturn = cmd.ExecuteNonQuery();
                return iReturn;
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return ExecuteNonQuery(Conn, sSQL);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "RunNonQuery", sSQL))
                {
                    DisplayNetworkOuttage();
                }

                return -1;
            }
        }

        /// <summary>
        /// Replaces the rows of the named DataSet table with copies of dt's rows, copying columns
        /// by name. A cell whose column is missing, or whose value does not fit, is left at the new
        /// row's default.
        /// </summary>
        public static void DataTableToDataSet(DataSet ds, string sDestTableName, DataTable dt)
        {
            try
            {
                // Clear removes the existing rows without marking them deleted, so a later save
                // does not delete them in the database.
                ds.Tables[sDestTableName].Clear();
                DataRow dr;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = ds.Tables[sDestTableName].NewRow();

                    for (int z = 0; z < dt.Columns.Count; z++)
                    {
                        try
                        {
                            dr[dt.Columns[z].ColumnName] = dt.Rows[i][z];
                        }
                        catch
                        {
                        }
                    }

                    // The copied rows are in the Added state, so saving the DataSet afterwards
                    // inserts them.
                    ds.Tables[sDestTableName].Rows.Add(dr);
                }
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    DataTableToDataSet(ds, sDestTableName, dt);
                    return;
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "DataTableToDataSet (Table:" + sDestTableName + ")"))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;
        }

        /// <summary>
        /// Selects all rows with no filter or order.
        /// </summary>
        public static DataTable GetDataTable(OleDbConnection Conn, string sTable, string sFields)
        {
            return GetDataTable(Conn, sTable, sFields, "", "");
        }

        /// <summary>
        /// Applies a filter only, with no order.
        /// </summary>
        public static DataTable GetDataTable(OleDbConnection Conn, string sTable, string sFields, string sWhere)
        {
            return GetDataTable(Conn, sTable, sFields, sWhere, "");
        }

        /// <summary>
        /// Fills a table named myTable from free SQL. It returns null only when the connection
        /// check fails; otherwise it returns the table, which is empty if the query failed.
        /// </summary>
        public static DataTable GetDataTable(OleDbConnection Conn, string sSQL)
        {
            DataTable dt = new DataTable("myTable");

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return null;
            }

            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter(sSQL, Conn);
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return GetDataTable(Conn, sSQL);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetDataTable", sSQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;

            return dt;
        }

        /// <summary>
        /// Builds SELECT fields FROM table with an optional WHERE and ORDER BY, adding either
        /// keyword when the text lacks it. For example, fields *, table Item, sWhere Qty &gt; 0 and
        /// sOrderBy Name give SELECT * FROM Item WHERE Qty &gt; 0 ORDER BY Name.
        /// </summary>
        public static DataTable GetDataTable(OleDbConnection Conn, string sTable, string sFields, string sWhere, string sOrderBy)
        {
            string SQL = "";
            DataTable dt = new DataTable(sTable);

            mConn = Conn;

            if (!ConnectionValid(Conn))
            {
                return null;
            }

            try
            {
                if (sWhere.Length != 0)
                {
                    if (sWhere.ToUpper().IndexOf("WHERE") == -1)
                    {
                        sWhere = "WHERE " + sWhere;
                    }
                }

                if (sOrderBy.Length != 0)
                {
                    if (sOrderBy.ToUpper().IndexOf("ORDER BY") == -1)
                    {
                        sOrderBy = "ORDER BY " + sOrderBy;
                    }
                }

                // The parts are joined with single spaces, so an empty filter or order only leaves
                // extra spaces in the statement.
                SQL = "SELECT " + sFields + " FROM " + sTable + " " + sWhere + " " + sOrderBy;

                OleDbDataAdapter da = new OleDbDataAdapter(SQL, Conn);
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return GetDataTable(Conn, sTable, sFields, sWhere, sOrderBy);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetDataTable (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;

            return dt;
        }

        /// <summary>
        /// Like GetDataTable with a filter, limited to the first row by TOP 1.
        /// </summary>
        public static DataTable GetSpecificRow(OleDbConnection Conn, string sTable, string sFields, string sWhere)
        {
            string SQL = "";
            DataTable dt = new DataTable(sTable);

            mConn = Conn;
            
            if (!ConnectionValid(Conn))
            {
                return null;
            }

            try
            {
                if (sWhere.Length > 0 && sWhere.ToUpper().IndexOf("WHERE") == -1)
                {
                    sWhere = " WHERE " + sWhere;
                }

                SQL = "SELECT TOP 1 " + sFields + " FROM " + sTable + " " + sWhere;

                OleDbDataAdapter da = new OleDbDataAdapter(SQL, Conn);
                da.Fill(dt);
            }
            catch (Exception ex1)
            {
                if (ServerShutdown(CommonUtilities.GetReg(CommonUtilities.CompanyName, CommonUtilities.ProgramName, "DatabasePath")))
                {
                    mbServerChecked = true;
                    return GetSpecificRow(Conn, sTable, sFields, sWhere);
                }

                mbServerChecked = false;

                if (CommonUtilities.DisplayError(ex1, CLASS_NAME, "GetSpecificRow (Table:" + sTable + ")", SQL))
                {
                    DisplayNetworkOuttage();
                }
            }

            mbServerChecked = false;

            return dt;
        }

        /// <summary>
        /// Records the temporary keys of added rows before a save as rowIndex:key pairs joined by
        /// commas, for example 3:-1,4:-2. ChangeForeignKeys reads the same row positions after the
        /// save to find the real keys, so the parent table's row order must not change in between.
        /// </summary>
        public static string GetAddedKeys(DataSet ds, string sTable, string sPrimaryKeyName)
        {
            string sKeys = "";
            DataRowState drs;

            for (int i = 0; i < ds.Tables[sTable].Rows.Count; i++)
            {
                drs = ds.Tables[sTable].Rows[i].RowState;
                if (drs == DataRowState.Added)
                {
                    sKeys = sKeys + i.ToString() + ":";
                    sKeys = sKeys + CommonUtilities.cInt32(ds.Tables[sTable].Rows[i][sPrimaryKeyName]).ToString() + ",";
                }
            }

            sKeys = CommonUtilities.TakeOffEnd(sKeys, ",");

            return sKeys;
        }

        /// <summary>
        /// After the parent table has been saved, rewrites the foreign key of added child rows from
        /// each temporary parent key to the key now stored in the parent row at the recorded index.
        /// Example: for the pair 3:-1, if parent row 3 now holds 57, every added child whose key is
        /// -1 is changed to 57. An added child whose key is 0 stops the run with an error.
        /// </summary>
        public static void ChangeForeignKeys(DataSet ds, string sParentTable, string sChildTable, string sPrimaryKeyName, string sForeignKeyName, string sPreviousKeys)
        {
            int iKeys = CommonUtilities.NumberOfWords(sPreviousKeys, ",");

            if (sPreviousKeys.Length == 0)
            {
                return;
            }

            try
            {
                int x;
                int iTempRow;
                int iOldPK;
                int iNewPK;
                string sKeys;
                DataRowState drs;

                for (int i = 1; i <= iKeys; i++)
                {
                    sKeys = CommonUtilities.GetField(sPreviousKeys, i, ",");
                    // Each pair is split at the colon into the parent row index and the temporary
                    // key that row had before the save.
                    iTempRow = CommonUtilities.cInt32(CommonUtilities.GetField(sKeys, 1, ":"));
                    iOldPK = CommonUtilities.cInt32(CommonUtilities.GetField(sKeys, 2, ":"));
                    // The parent row at that index now holds the real key that OnRowUpdated wrote.
                    iNewPK = CommonUtilities.cInt32(ds.Tables[sParentTable].Rows[iTempRow][sPrimaryKeyName]);

                    for (x = 0; x < ds.Tables[sChildTable].Rows.Count; x++)
                    {
                        drs = ds.Tables[sChildTable].Rows[x].RowState;

                        // Only rows still in the Added state are changed.
                        if (drs == DataRowState.Added && CommonUtilities.cInt32(ds.Tables[sChildTable].Rows[x][sForeignKeyName]) == iOldPK)
                        {
                            ds.Tables[sChildTable].Rows[x][sForeignKeyName] = iNewPK;
                        }
                        else if (drs == DataRowState.Added && CommonUtilities.cInt32(ds.Tables[sChildTable].Rows[x][sForeignKeyName]) == 0)
                        {
                            if (Log.IsErrorEnabled)
                            {
                                // Newlines in the logged table text are expanded to a carriage
                                // return plus newline.
                                Log.Error(DebugDataTable(ds.Tables[sChildTable]).Replace("\n", "\r\n"));
                            }
                            throw new Exception("Blank foreign keys for " + sForeignKeyName + " in table " + sChildTable);
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "ChangeForeignKey");
            }
        }

        /// <summary>
        /// Sets the value of a foreign key for new records to that key.  Will return
        /// the index where that key value occurs.  Returns -1 if it does not occur
        /// </summary>
        public static int SetForeignKey(DataSet ds, string sTable, string sColumnName, int iValue)
        {
            DataRowState drs;
            int iReturnIndex = -1;

            try
            {
                for (int x = 0; x < ds.Tables[sTable].Rows.Count; x++)
                {
                    drs = ds.Tables[sTable].Rows[x].RowState;

                    switch (drs)
                    {
                        case DataRowState.Added:
                            // Added rows take iValue when their key is 0 or negative, which
                            // includes temporary keys. Modified rows take it only when their key
                            // is exactly 0.
                            if (CommonUtilities.cInt32(ds.Tables[sTable].Rows[x][sColumnName]) <= 0)
                            {
                                ds.Tables[sTable].Rows[x][sColumnName] = iValue;
                            }
                            break;
                        case DataRowState.Modified:
                            if (CommonUtilities.cInt32(ds.Tables[sTable].Rows[x][sColumnName]) == 0)
                            {
                                ds.Tables[sTable].Rows[x][sColumnName] = iValue;
                            }
                            break;
                        case DataRowState.Deleted:
                            break;
                    }

                    try
                    {
                        // The loop continues after a match, so the index returned is the last row
                        // holding iValue. Deleted rows throw when read, and the empty catch skips
                        // them.
                        if (CommonUtilities.cInt32(ds.Tables[sTable].Rows[x][sColumnName]) == iValue)
                        {
                            iReturnIndex = x;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex1)
            {
                CommonUtilities.DisplayError(ex1, CLASS_NAME, "SetForeignKey");
            }

            return iReturnIndex;
        }

        #region "Async Child Stuff"
        /// <summary>
        /// GetResultsOnCallback casts each finished call's delegate to this type.
        /// </summary>
        public delegate string SetPrimaryKeyDelegate(DataRow dr, OleDbConnection Conn, string sTable, string sPrimaryKey);

        /// <summary>
        /// This handles asynchronous delegate processing.  It does not have a return value but has the aysnc immediately thrown out the window.
        /// We are not concerned with what it returns.
        /// </summary>
        public static void GetResultsOnCallback(IAsyncResult ar)
        {
            // The AsyncResult passed to the callback carries the delegate that was invoked.
            // EndInvoke completes the call and rethrows any exception it raised, which is then
            // shown as a Fail message.
            SetPrimaryKeyDelegate _delegate = (SetPrimaryKeyDelegate)((AsyncResult)ar).AsyncDelegate;

            try
            {
                _delegate.EndInvoke(ar);
            }
            catch
            {
                CommonUtilities.MessageBoxOk("Fail", "Fail");
            }
        }
        #endregion

        #region "date functions"

        /// <summary>
        /// Formats a date for Jet # literals in en-US month-first, 12-hour form, whatever the
        /// machine's culture. A time of 14:05:09 becomes 02:05:09 PM after the date part.
        /// </summary>
        public static string DatabaseDate(DateTime dt)
        {
            System.Globalization.CultureInfo myCultureInfo = new CultureInfo("en-US");

            return dt.ToString("MM/dd/yyyy hh:mm:ss tt", myCultureInfo);
        }

        #endregion


        /// <summary>
        /// This will set the Hidden attribute of every table to true or false
        /// </summary>
        /// A true return implies that it could open the database.  If you don't have permission
        /// on a shared drive it will not work and it may not be a good idea to compact.
        private static bool SetHiddenAttribute(string sPath, bool bHide)
        {
            bool bReturn = false;
            DBEngine oDBEngine = null;
            Database oDatabase = null;

            try
            {
                oDBEngine = new DBEngineClass();
                // DAO opens the file separately from any OLE DB connection, in shared, writable
                // mode.
                oDatabase = oDBEngine.OpenDatabase(sPath, false, false, "");

                foreach (TableDef td in oDatabase.TableDefs)
                {
                    // System tables and the table named Cryp-Lock are left as they are. For every
                    // other table the hidden bit is set or cleared with a bit operation that keeps
                    // the table's other attribute flags.
                    if ((td.Attributes & ((int)TableDefAttributeEnum.dbSystemObject)) == 0 && td.Name != "Cryp-Lock")
                    {
                        if (bHide)
                        {
                            td.Attributes = td.Attributes | ((int)TableDefAttributeEnum.dbHiddenObject);
                        }
                        else
                        {
                            td.Attributes = td.Attributes & ~((int)TableDefAttributeEnum.dbHiddenObject);
                        }
                    }
                }

                // A true result means every table definition was visited without an exception.
                bReturn = true;
            }
            catch (Exception ex1)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error(ex1.Message);
                }
            }
            finally
            {
                try
                {
                    // If the database never opened, oDatabase is null and this Close throws; the
                    // empty catch absorbs it.
                    oDatabase.Close();
                }
                catch
                {
                }
                
                oDatabase = null;
                oDBEngine = null;
            }

            return bReturn;
        }
    }
}
