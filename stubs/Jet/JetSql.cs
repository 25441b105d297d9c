// Stand-in for the Jet database engine's SQL dialect: turns the Jet SQL the code sends into
// SQLite SQL (TOP n, #date# literals, @@IDENTITY, COUNTER, the Jet type names, per-table
// index names, DELETE <field> FROM), maps declared column types back to the .NET types Jet
// hands out, and does by rebuilding a table what SQLite's ALTER TABLE can't
// (ALTER COLUMN, ADD CONSTRAINT, DROP CONSTRAINT).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private const RegexOptions IC = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly CultureInfo American = new CultureInfo("en-US");

        internal sealed class Statement
        {
            public string Jet;         // the Jet SQL it was translated from
            public string Sql;
            public string Rebuild;     // null, "ALTER COLUMN", "ADD CONSTRAINT" or "DROP CONSTRAINT"
            public string Table;
            public string Name;        // the column altered or the constraint dropped
            public string Definition;  // the new column or constraint definition
        }

        // The form a date is stored in (and compared as text).
        internal static string DateText(DateTime d)
        {
            return d.ToString(d.Millisecond != 0 ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        internal static Statement Translate(string sql)
        {
            List<string> literals = new List<string>();
            string m = Mask(sql, literals);
            Statement st = new Statement();
            st.Jet = sql;
            Match x;

            m = Regex.Replace(m, @"@@IDENTITY\b", "last_insert_rowid()", IC);
            m = Regex.Replace(m, @"^(\s*DELETE)\s+(?!FROM\b)\S.*?\s+(FROM\b)", "$1 $2", IC);

            x = Regex.Match(m, @"^(\s*(?:CREATE\s+VIEW\s+\S+\s+AS\s+)?SELECT\s+(?:DISTINCT\s+)?)TOP\s+(\d+)\s+(.*?)\s*(;?)\s*$", IC);
            if (x.Success)
            {
                // LIMIT stops at exactly n rows, whereas Jet's TOP n under an ORDER BY also
                // returns every row that ties with the last one, so results can be shorter here
                // than in Jet.
                m = x.Groups[1].Value + x.Groups[3].Value + " LIMIT " + x.Groups[2].Value + x.Groups[4].Value;
            }

            x = Regex.Match(m, @"^\s*CREATE\s+TABLE\s+(\S+)\s*\((.*)\)\s*;?\s*$", IC);
            if (x.Success)
            {
                List<string> defs = SplitTopLevel(x.Groups[2].Value);
                for (int i = 0; i < defs.Count; i++)
                {
                    if (!Regex.IsMatch(defs[i], @"^\s*(CONSTRAINT|PRIMARY|FOREIGN|UNIQUE|CHECK)\b", IC))
                    {
                        defs[i] = ColumnDefinition(defs[i]);
                    }
                }
                m = "CREATE TABLE " + x.Groups[1].Value + " (" + string.Join(", ", defs.ToArray()) + ")";
            }

            x = Regex.Match(m, @"^\s*CREATE\s+(UNIQUE\s+)?INDEX\s+(\S+)\s+ON\s+(\S+?)\s*(\(.*)$", IC);
            if (x.Success)
            {
                // Jet index names belong to their table; SQLite's to the whole database.
                m = "CREATE " + x.Groups[1].Value + "INDEX [" + Unquote(Unmask(x.Groups[3].Value, literals)) + "_" +
                    Unquote(Unmask(x.Groups[2].Value, literals)) + "] ON " + x.Groups[3].Value + x.Groups[4].Value;
            }

            x = Regex.Match(m, @"^\s*ALTER\s+TABLE\s+(\S+)\s+(ADD|ALTER)\s+(?:COLUMN\s+)?(?!CONSTRAINT\b)(.*?)\s*;?\s*$", IC);
            if (x.Success)
            {
                string sDef = ColumnDefinition(x.Groups[3].Value);
                if (x.Groups[2].Value.ToUpperInvariant() == "ADD")
                {
                    m = "ALTER TABLE " + x.Groups[1].Value + " ADD COLUMN " + sDef;
                }
                else
                {
                    st.Rebuild = "ALTER COLUMN";
                    st.Table = Unquote(Unmask(x.Groups[1].Value, literals));
                    st.Name = Unquote(Unmask(Regex.Match(sDef, @"^\s*(\S+)").Groups[1].Value, literals));
                    st.Definition = Unmask(sDef, literals);
                }
            }

            x = Regex.Match(m, @"^\s*ALTER\s+TABLE\s+(\S+)\s+(ADD|DROP)\s+CONSTRAINT\s+(\S+)(.*?)\s*;?\s*$", IC);
            if (x.Success)
            {
                st.Rebuild = x.Groups[2].Value.ToUpperInvariant() + " CONSTRAINT";
                st.Table = Unquote(Unmask(x.Groups[1].Value, literals));
                st.Name = Unquote(Unmask(x.Groups[3].Value, literals));
                st.Definition = Unmask("CONSTRAINT " + x.Groups[3].Value + x.Groups[4].Value, literals);
            }

            st.Sql = Unmask(m, literals);
            return st;
        }

        internal static bool CountsRows(string sql)
        {
            return Regex.IsMatch(sql, @"^\s*(INSERT|UPDATE|DELETE)\b", IC);
        }

        // Replaces every '...' and "..." string, [...] name and #...# date with a numbered mark,
        // so that the rules above touch only the SQL itself. Dates become SQLite text.
        private static string Mask(string sql, List<string> literals, bool bJet = true)
        {
            StringBuilder sb = new StringBuilder(sql.Length);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                char close = c == '\'' ? '\'' : c == '"' ? '"' : c == '[' ? ']' : c == '#' && bJet ? '#' : '\0';
                if (close == '\0')
                {
                    sb.Append(c);
                    i++;
                    continue;
                }
                int j = i + 1;
                while (j < sql.Length)
                {
                    if (sql[j] == close)
                    {
                        // Only a single-quoted string reads a doubled quote as one quote here; Jet
                        // also reads a doubled "" inside a double-quoted string that way, but this
                        // loop ends the literal at the first of the pair.
                        if (close != '\'' || j + 1 >= sql.Length || sql[j + 1] != '\'')
                        {
                            break;
                        }
                        j++;
                    }
                    j++;
                }
                if (j >= sql.Length)
                {
                    throw new InvalidOperationException("Syntax error in query expression '" + sql.Substring(i) + "'.");
                }
                string sLiteral = sql.Substring(i, j - i + 1);
                if (c == '#')
                {
                    DateTime d;
                    if (!DateTime.TryParse(sLiteral.Substring(1, sLiteral.Length - 2), American, DateTimeStyles.None, out d) &&
                        !DateTime.TryParse(sLiteral.Substring(1, sLiteral.Length - 2), CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                    {
                        throw new InvalidOperationException("Syntax error in date in query expression '" + sLiteral + "'.");
                    }
                    sLiteral = "'" + DateText(d) + "'";
                }
                else if (c == '"' && bJet)
                {
                    sLiteral = "'" + sLiteral.Substring(1, sLiteral.Length - 2).Replace("'", "''") + "'";
                }
                sb.Append('\u0001').Append(literals.Count).Append('\u0002');
                literals.Add(sLiteral);
                i = j + 1;
            }
            return sb.ToString();
        }

        private static string Unmask(string s, List<string> literals)
        {
            return Regex.Replace(s, "\u0001(\\d+)\u0002", mm => literals[int.Parse(mm.Groups[1].Value, CultureInfo.InvariantCulture)]);
        }

        internal static string Unquote(string sName)
        {
            return sName.Length > 1 && (sName[0] == '[' || sName[0] == '"' || sName[0] == '`') ? sName.Substring(1, sName.Length - 2) : sName;
        }

        // "name type[(n)] rest" with the Jet type made into the SQLite type that reads back
        // as Jet's .NET type; text compares case-insensitively as in Jet.
        private static string ColumnDefinition(string sDef)
        {
            Match x = Regex.Match(sDef, @"^\s*(\S+)\s+(\w+)(\s*\(\s*\d+\s*(?:,\s*\d+\s*)?\))?(.*)$", IC);
            if (!x.Success)
            {
                return sDef;
            }
            string sSize = Regex.Replace(x.Groups[3].Value, @"\s", "");
            string sRest = x.Groups[4].Value;
            string sType;
            switch (x.Groups[2].Value.ToUpperInvariant())
            {
                case "COUNTER":
                case "AUTOINCREMENT":
                    sType = "INTEGER";
                    sSize = "";
                    // SQLite numbers rows by itself only for an INTEGER PRIMARY KEY, so a COUNTER
                    // column declared without PRIMARY KEY stays a plain integer that gets no
                    // number of its own on insert, unlike a Jet AutoNumber.
                    sRest = Regex.Replace(sRest, @"PRIMARY\s+KEY", "PRIMARY KEY AUTOINCREMENT", IC);
                    break;
                case "TEXT":
                case "VARCHAR":
                case "CHAR":
                case "NVARCHAR":
                case "STRING":
                    // SQLite does not enforce the (n) length, so text longer than the field is
                    // kept where Jet refuses it as too long; NOCASE folds only ASCII letters, so
                    // other letters still compare by case, unlike in Jet.
                    sType = "VARCHAR" + (sSize.Length > 0 ? sSize : "(255)") + " COLLATE NOCASE";
                    sSize = "";
                    break;
                case "MEMO":
                case "LONGTEXT":
                case "NOTE":
                    sType = "TEXT COLLATE NOCASE";
                    break;
                case "LONG":
                case "INT":
                case "INTEGER":
                    sType = "INTEGER";
                    break;
                case "SHORT":
                case "SMALLINT":
                    sType = "SMALLINT";
                    break;
                case "BYTE":
                case "TINYINT":
                    sType = "TINYINT";
                    break;
                case "SINGLE":
                case "REAL":
                    sType = "REAL";
                    break;
                case "DOUBLE":
                case "FLOAT":
                    sType = "DOUBLE";
                    break;
                case "CURRENCY":
                case "MONEY":
                    // A column declared CURRENCY takes SQLite's numeric affinity, so a fractional
                    // amount is stored as a binary floating-point number, not as Jet's exact
                    // fixed-point Currency with four decimal places.
                    sType = "CURRENCY";
                    break;
                case "DATE":
                case "TIME":
                case "DATETIME":
                    sType = "DATETIME";
                    break;
                case "YESNO":
                case "BIT":
                case "LOGICAL":
                    sType = "BIT";
                    break;
                default:
                    sType = x.Groups[2].Value;
                    break;
            }
            return x.Groups[1].Value + " " + sType + sSize + sRest;
        }

        private static List<string> SplitTopLevel(string s)
        {
            List<string> parts = new List<string>();
            int depth = 0;
            int start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(')
                {
                    depth++;
                }
                else if (s[i] == ')')
                {
                    depth--;
                }
                else if (s[i] == ',' && depth == 0)
                {
                    parts.Add(s.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            parts.Add(s.Substring(start).Trim());
            return parts;
        }

        // The .NET type Jet hands out for a declared column type (null: as stored).
        internal static Type TypeOfDeclared(string sDeclared)
        {
            string s = Regex.Replace(sDeclared ?? "", @"\(.*$", "").Trim().ToUpperInvariant();
            switch (s)
            {
                case "INTEGER":
                case "INT":
                case "LONG":
                case "COUNTER":
                    return typeof(int);
                case "SMALLINT":
                    return typeof(short);
                case "TINYINT":
                    return typeof(byte);
                case "REAL":
                case "SINGLE":
                    return typeof(float);
                case "DOUBLE":
                case "FLOAT":
                    return typeof(double);
                case "CURRENCY":
                case "DECIMAL":
                case "NUMERIC":
                    return typeof(decimal);
                case "DATETIME":
                case "DATE":
                    return typeof(DateTime);
                case "BIT":
                case "YESNO":
                case "BOOLEAN":
                    return typeof(bool);
                case "VARCHAR":
                case "TEXT":
                case "CHAR":
                case "MEMO":
                    return typeof(string);
                default:
                    return null;
            }
        }

        internal static object ConvertTo(object o, Type t)
        {
            if (o == null || o == DBNull.Value || t.IsInstanceOfType(o))
            {
                return o;
            }
            try
            {
                if (t == typeof(bool))
                {
                    string s = o as string;
                    return s != null ? (s.Trim().ToUpperInvariant() == "TRUE" || (s.Trim() != "0" && s.Trim().ToUpperInvariant() != "FALSE")) : Convert.ToDouble(o, CultureInfo.InvariantCulture) != 0;
                }
                if (t == typeof(DateTime) && o is string)
                {
                    return DateTime.Parse((string)o, CultureInfo.InvariantCulture);
                }
                return Convert.ChangeType(o, t, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // Because an SQLite column can hold a value of any type, a value that doesn't
                // convert is handed back as stored; Jet refuses such a value with a type mismatch
                // when it is written.
                return o;
            }
            catch (InvalidCastException)
            {
                return o;
            }
            catch (OverflowException)
            {
                return o;
            }
        }

        // The one table a SELECT reads from.
        internal static string SingleTableOf(string sSelect)
        {
            List<string> literals = new List<string>();
            Match x = Regex.Match(Mask(sSelect, literals), @"\bFROM\s+([^\s,;()]+)", IC);
            if (!x.Success)
            {
                throw new InvalidOperationException("Dynamic SQL generation is not supported against a SelectCommand that does not return base table information.");
            }
            return Unquote(Unmask(x.Groups[1].Value, literals));
        }

        private static List<string> Column(SqliteConnection conn, string sql, params object[] values)
        {
            List<string> result = new List<string>();
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                foreach (object v in values)
                {
                    cmd.Parameters.Add(new SqliteParameter { Value = v });
                }
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        result.Add(r.IsDBNull(0) ? null : Convert.ToString(r.GetValue(0), CultureInfo.InvariantCulture));
                    }
                }
            }
            return result;
        }

        private static void Exec(SqliteConnection conn, string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        internal static string TableSql(SqliteConnection conn, string sTable, out string sName)
        {
            using (SqliteCommand cmd = new SqliteCommand("SELECT sql, name FROM sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", conn))
            {
                cmd.Parameters.Add(new SqliteParameter { Value = sTable });
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    if (!r.Read())
                    {
                        throw new InvalidOperationException("The Microsoft Jet database engine cannot find the input table or query '" + sTable + "'.");
                    }
                    sName = r.GetString(1);
                    return r.GetString(0);
                }
            }
        }

        // The key columns of a table (its primary key, else its first unique index), and the
        // COUNTER column if there is one.
        internal static List<string> KeyColumns(SqliteConnection conn, string sTable, out string sCounter)
        {
            string sName;
            string sSql = TableSql(conn, sTable, out sName);
            SortedList<int, string> pk = new SortedList<int, string>();
            sCounter = null;
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA table_info([" + sName + "])", conn))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    int iPk = Convert.ToInt32(r.GetValue(5), CultureInfo.InvariantCulture);
                    if (iPk > 0)
                    {
                        pk.Add(iPk, r.GetString(1));
                        if (Convert.ToString(r.GetValue(2)).ToUpperInvariant() == "INTEGER" && Regex.IsMatch(sSql, @"\bAUTOINCREMENT\b", IC))
                        {
                            sCounter = r.GetString(1);
                        }
                    }
                }
            }
            List<string> keys = new List<string>(pk.Values);
            if (keys.Count == 0)
            {
                foreach (string sIndex in Column(conn, "SELECT name FROM pragma_index_list(?) WHERE \"unique\" = 1", sName))
                {
                    keys = Column(conn, "SELECT name FROM pragma_index_info(?) ORDER BY seqno", sIndex);
                    break;
                }
            }
            else if (keys.Count > 1)
            {
                sCounter = null;
            }
            return keys;
        }

        // ALTER COLUMN, ADD CONSTRAINT and DROP CONSTRAINT: the table is made again with the
        // changed definition, its rows copied over and its indexes restored.
        internal static void RebuildTable(SqliteConnection conn, Statement st)
        {
            string sName;
            string sSql = TableSql(conn, st.Table, out sName);
            int iOpen = sSql.IndexOf('(');
            List<string> literals = new List<string>();
            string sBody = Mask(sSql.Substring(iOpen + 1, sSql.LastIndexOf(')') - iOpen - 1), literals, false);
            List<string> defs = SplitTopLevel(sBody);
            for (int i = 0; i < defs.Count; i++)
            {
                defs[i] = Unmask(defs[i], literals);
            }
            Func<string, string, bool> startsWith = (d, n) =>
            {
                Match x = Regex.Match(d, @"^\s*(\S+)(?:\s+(\S+))?", IC);
                string s = st.Rebuild == "ALTER COLUMN" ? x.Groups[1].Value : (x.Groups[1].Value.ToUpperInvariant() == "CONSTRAINT" ? x.Groups[2].Value : "");
                return string.Equals(Unquote(s), n, StringComparison.OrdinalIgnoreCase);
            };
            int iFound = defs.FindIndex(d => startsWith(d, st.Name));
            if (st.Rebuild == "ADD CONSTRAINT")
            {
                if (iFound >= 0)
                {
                    throw new InvalidOperationException("Relationship '" + st.Name + "' already exists.");
                }
                defs.Add(st.Definition);
            }
            else if (iFound < 0)
            {
                throw new InvalidOperationException((st.Rebuild == "ALTER COLUMN" ? "Field '" : "CHECK constraint '") + st.Name + "' does not exist.");
            }
            else if (st.Rebuild == "ALTER COLUMN")
            {
                defs[iFound] = st.Definition;
            }
            else
            {
                defs.RemoveAt(iFound);
            }

            List<string> indexes = Column(conn, "SELECT sql FROM sqlite_master WHERE type = 'index' AND tbl_name = ? AND sql IS NOT NULL", sName);
            Exec(conn, "PRAGMA foreign_keys = OFF");
            Exec(conn, "PRAGMA legacy_alter_table = ON");
            try
            {
                Exec(conn, "BEGIN");
                try
                {
                    Exec(conn, "CREATE TABLE [jet_rebuild] (" + string.Join(", ", defs.ToArray()) + ")");
                    Exec(conn, "INSERT INTO [jet_rebuild] SELECT * FROM [" + sName + "]");
                    Exec(conn, "DROP TABLE [" + sName + "]");
                    Exec(conn, "ALTER TABLE [jet_rebuild] RENAME TO [" + sName + "]");
                    foreach (string sIndex in indexes)
                    {
                        Exec(conn, sIndex);
                    }
                    if (Column(conn, "PRAGMA foreign_key_check([" + sName + "])").Count > 0)
                    {
                        throw new InvalidOperationException("You cannot add or change a record because a related record is required in table '" + sName + "'.");
                    }
                    Exec(conn, "COMMIT");
                }
                catch
                {
                    Exec(conn, "ROLLBACK");
                    throw;
                }
            }
            finally
            {
                Exec(conn, "PRAGMA legacy_alter_table = OFF");
                Exec(conn, "PRAGMA foreign_keys = ON");
            }
        }
    }
}
