// Part of the Access (OleDb) stand-in: rewrites the Access SQL the program sends into SQLite SQL
// ([brackets], names starting with a digit, unbracketed Unicode names, TOP n, @name/? parameters by
// position) and loads query results into DataTables whose column types follow the declared Access
// types (LONG/INTEGER -> Int32, BYTE -> Byte, SINGLE -> Single, TEXT -> String, YESNO -> Boolean,
// LONGBINARY -> Byte[]), as the Jet provider returns them.
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class AccessDialect
    {
        private static readonly Regex TopClause = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);

        /// <summary>
        /// Returns the SQLite text; each parameter marker becomes @pN, N counting the distinct
        /// markers from 0 in order of first appearance (placeholders gets them). As in Jet, a name
        /// used twice (@key ... @key) is one parameter; every ? is a new one.
        /// </summary>
        internal static string Translate(string sql, List<string> placeholders)
        {
            var sb = new StringBuilder(sql.Length + 16);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    // a "--" comment (schema scripts) is passed on to its line end unchanged
                    int end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '\'' || c == '"')
                {
                    // Access reads "..." as text, and it is passed on unchanged. SQLite, however,
                    // reads a double-quoted word as a name first, and as text only when no column
                    // has that name.
                    int end = i + 1;
                    while (end < sql.Length && (sql[end] != c || (end + 1 < sql.Length && sql[end + 1] == c)))
                        end += sql[end] == c ? 2 : 1;
                    sb.Append(sql, i, Math.Min(end + 1, sql.Length) - i);
                    i = end + 1;
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', i);
                    if (end < 0)
                        end = sql.Length;
                    Quote(sb, sql.Substring(i + 1, end - i - 1));
                    i = end + 1;
                }
                else if (c == '?' || (c == '@' && i + 1 < sql.Length && IsWordChar(sql[i + 1])))
                {
                    int end = i + 1;
                    while (c == '@' && end < sql.Length && IsWordChar(sql[end]))
                        end++;
                    string marker = c == '?' ? "?" + placeholders.Count : sql.Substring(i, end - i);
                    int index = placeholders.FindIndex(m => m.Equals(marker, StringComparison.OrdinalIgnoreCase));
                    if (index < 0)
                    {
                        index = placeholders.Count;
                        placeholders.Add(marker);
                    }
                    sb.Append("@p").Append(index);
                    i = end;
                }
                else if (IsWordChar(c))
                {
                    int end = i;
                    bool ascii = true;
                    while (end < sql.Length && IsWordChar(sql[end]))
                    {
                        ascii &= sql[end] < 128;
                        end++;
                    }
                    string word = sql.Substring(i, end - i);
                    if (!ascii || (char.IsDigit(word[0]) && word.IndexOf('_') >= 0))
                        Quote(sb, word);
                    else
                        sb.Append(word);
                    i = end;
                }
                else
                {
                    // Other characters pass unchanged, so Access date literals written between #
                    // signs reach SQLite as they are, and SQLite has no such syntax.
                    sb.Append(c);
                    i++;
                }
            }
            string text = sb.ToString();
            Match top = TopClause.Match(text);
            if (top.Success)
            {
                // LIMIT stops at exactly n rows, where Access's TOP n also returns the rows that
                // tie with the last one under ORDER BY.
                text = top.Groups[1].Value + text.Substring(top.Length);
                string body = text.TrimEnd();
                bool semicolon = body.EndsWith(";");
                text = (semicolon ? body.Substring(0, body.Length - 1) : body) + " LIMIT " + top.Groups[2].Value + (semicolon ? ";" : "");
            }
            return text;
        }

        private static bool IsWordChar(char c)
        {
            return c == '_' || char.IsLetterOrDigit(c);
        }

        private static void Quote(StringBuilder sb, string name)
        {
            sb.Append('"').Append(name.Replace("\"", "\"\"")).Append('"');
        }

        /// <summary>
        /// Adds the reader's rows to the table. Columns are created from the declared types (for an
        /// expression, from its values); a name already in the table gets the suffix 1, 2, ... as
        /// the OleDb adapter does with repeated columns.
        /// </summary>
        internal static void Load(SqliteDataReader reader, DataTable table)
        {
            int count = reader.FieldCount;
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var values = new object[count];
                for (int i = 0; i < count; i++)
                    values[i] = reader.GetValue(i);
                rows.Add(values);
            }
            var types = new Type[count];
            var names = new string[count];
            var taken = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < count; i++)
            {
                types[i] = DeclaredType(reader.GetDataTypeName(i)) ?? ValueType(rows, i);
                // SQLite may name a column of a nested join "col:1"; Access gives the plain name.
                string name = System.Text.RegularExpressions.Regex.Replace(reader.GetName(i), ":\\d+$", "");
                string unique = name;
                for (int n = 1; !taken.Add(unique); n++)
                    unique = name + n;
                names[i] = unique;
            }
            // Into a table that already has columns, result columns with no same-named column are
            // dropped here, where OleDbDataAdapter.Fill by default adds them.
            if (table.Columns.Count == 0)
                for (int i = 0; i < count; i++)
                    table.Columns.Add(names[i], types[i]);
            table.BeginLoadData();
            foreach (object[] values in rows)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < count; i++)
                {
                    DataColumn column = table.Columns[names[i]];
                    if (column != null)
                        row[column] = ToType(values[i], column.DataType);
                }
                table.Rows.Add(row);
                row.AcceptChanges(); // like OleDbDataAdapter.Fill: filled rows are Unchanged
            }
            table.EndLoadData();
        }

        private static Type DeclaredType(string declared)
        {
            string t = (declared ?? "").ToUpperInvariant();
            if (t.Length == 0)
                return null;
            if (t.Contains("BIN") || t.Contains("BLOB") || t.Contains("OLE") || t.Contains("IMAGE"))
                return typeof(byte[]);
            if (t.Contains("CHAR") || t.Contains("TEXT") || t.Contains("MEMO") || t.Contains("STRING"))
                return typeof(string);
            if (t.Contains("YESNO") || t.Contains("BIT") || t.Contains("BOOL") || t.Contains("LOGICAL"))
                return typeof(bool);
            if (t.Contains("TINYINT") || t.Contains("BYTE"))
                return typeof(byte);
            if (t.Contains("SMALLINT") || t.Contains("SHORT"))
                return typeof(short);
            if (t.Contains("INT") || t.Contains("LONG") || t.Contains("COUNTER") || t.Contains("AUTOINCREMENT"))
                return typeof(int);
            if (t.Contains("SINGLE") || t.Contains("REAL"))
                return typeof(float);
            if (t.Contains("DOUBLE") || t.Contains("FLOAT"))
                return typeof(double);
            if (t.Contains("CURRENCY") || t.Contains("MONEY") || t.Contains("DECIMAL") || t.Contains("NUMERIC"))
                return typeof(decimal);
            if (t.Contains("DATE") || t.Contains("TIME"))
                return typeof(DateTime);
            return typeof(string);
        }

        private static Type ValueType(List<object[]> rows, int i)
        {
            foreach (object[] values in rows)
            {
                object v = values[i];
                if (v is long || v is int)
                    return typeof(int);
                if (v is double || v is float)
                    return typeof(double);
                if (v is byte[])
                    return typeof(byte[]);
                if (!(v is DBNull))
                    return typeof(string);
            }
            return typeof(string);
        }

        private static object ToType(object value, Type type)
        {
            if (value == null || value is DBNull || value.GetType() == type)
                return value ?? DBNull.Value;
            if (type == typeof(byte[]))
                return value is string ? Encoding.UTF8.GetBytes((string)value) : value;
            if (type == typeof(bool))
                return value is string ? bool.Parse((string)value) : Convert.ToDouble(value) != 0;
            string text = value as string;
            if (text != null && type != typeof(string))
            {
                object parsed;
                if (TryParse(text, type, CultureInfo.CurrentCulture, out parsed) || TryParse(text, type, CultureInfo.InvariantCulture, out parsed))
                    return parsed;
            }
            if (type == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static bool TryParse(string text, Type type, CultureInfo culture, out object parsed)
        {
            try
            {
                parsed = Convert.ChangeType(text, type, culture);
                return true;
            }
            catch (FormatException)
            {
                parsed = null;
                return false;
            }
        }
    }
}
