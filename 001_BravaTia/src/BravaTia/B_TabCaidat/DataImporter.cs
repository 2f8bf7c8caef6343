/*
 * Copies catalogue rows into target tables through one caller-owned command. Each public wrapper
 * fixes a target table and a key column and passes them to InsertRows. InsertRows reads the
 * target's columns once, then writes each row whose key the skip table lacks as a
 * positional-parameter INSERT. The single-row methods go straight to InsertRow, and only
 * InsertCombinedProfileRow checks a skip table. The Get* helpers collect code strings from rows,
 * and a caller can pass those lists to the filtered inserts, for example frame profiles, then
 * their seal codes, then their outside beads. Each call overwrites the command's text and clears
 * its parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Copies catalogue rows, already read from a source database, into the working database
    /// through the caller's command (and so inside its transaction). A skip table holds in its
    /// first column the keys the working database already has; rows with such a key are not
    /// copied. Only the columns the target table has are written, as parameters.
    /// </summary>
    public class DataImporter
    {
        public static void InsertFrameTypes(DataTable source, DataTable existing, OleDbCommand command)
        {
            // The skip table must hold makieuhc values in its first column, because Contains
            // compares only column 0 against this key.
            InsertRows(source, "L_kieuHecua", "makieuhc", existing, command);
        }
        public static void InsertDatabaseInfo(DataTable source, OleDbCommand command)
        {
            // With a null key column InsertRows performs no skip check, so every source row is
            // written.
            InsertRows(source, "0_ThongtinDatabase", null, null, command);
        }
        public static void ImportFrameRecords(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "N_danhsachkhungbao", "madskhungbao", existing, command);
        }
        public static void ImportFrameImages(DataTable source, DataTable existing, OleDbCommand command)
        {
            // Images are keyed by their frame, so a frame key found in the skip table drops all of
            // that frame's image rows: if existing holds "12", every image row with madskhungbao
            // 12 is skipped.
            InsertRows(source, "N_khungbaoanh", "madskhungbao", existing, command);
        }
        public static void ImportGroupItemKbs(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "N_groupItemKb", "maGroupItem", existing, command);
        }
        public static void InsertFrameWallValues(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "N_KhungbaoChomtuong", "madskhungbao", existing, command);
        }
        public static void ImportSashRecords(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "N_danhsachbocua", "madsbocua", existing, command);
        }
        public static void ImportSashImages(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "N_Bocuaanh", "madsbocua", existing, command);
        }
        public static void ImportGroupItemBcs(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "N_groupItemBc", "maGroupItem", existing, command);
        }
        public static void ImportProfileRecords(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "N_profile", "maProfile", existing, command);
        }
        public static void InsertLinkedSets(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "O_boLienkettuong", "maboLienket", existing, command);
        }
        public static void InsertGlassFrameSets(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "O_boKhungdankinh", "madaidien", existing, command);
        }
        public static void InsertFilletDepths(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "O_congcatDoFillet", "maDoFillet", existing, command);
        }
        public static void InsertSteelReinforcements(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "O_Loithep", "maLoithep", existing, command);
        }
        public static void InsertOutsideBeads(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "O_NepOpNgoai", "maNepOpngoai", existing, command);
        }
        public static void InsertProfileMaterials(DataTable source, DataTable existing, OleDbCommand command)
        {
            // Keyed by maProfile, so every glass-bead row of a profile listed in the skip table is
            // left out.
            InsertRows(source, "O_matdungkinh", "maProfile", existing, command);
        }
        public static void InsertCombinedProfiles(DataTable source, DataTable existing, OleDbCommand command)
        {
            InsertRows(source, "O_profileghep", "maProfiledaidien", existing, command);
        }

        // Single rows picked by the frame and door-set import forms; the caller decides whether
        // they are copied.
        public static void InsertFrameRecord(DataRow row, OleDbCommand command)
        {
            // No skip check here, so the row is inserted even when its key is already in the
            // target.
            InsertRow(row, "N_danhsachkhungbao", command);
        }
        public static void InsertFrameImageRecord(DataRow row, OleDbCommand command)
        {
            InsertRow(row, "N_khungbaoanh", command);
        }
        public static void InsertGroupItemKbRecord(DataRow row, OleDbCommand command)
        {
            InsertRow(row, "N_groupItemKb", command);
        }
        public static void InsertSashRecord(DataRow row, OleDbCommand command)
        {
            InsertRow(row, "N_danhsachbocua", command);
        }
        public static void InsertSashImageRecord(DataRow row, OleDbCommand command)
        {
            InsertRow(row, "N_Bocuaanh", command);
        }
        public static void InsertGroupItemBcRecord(DataRow row, OleDbCommand command)
        {
            InsertRow(row, "N_groupItemBc", command);
        }
        public static void InsertProfileRecord(DataRow row, OleDbCommand command)
        {
            InsertRow(row, "N_profile", command);
        }
        public static void InsertCombinedProfileRow(DataRow row, DataTable existing, OleDbCommand command)
        {
            // A null skip table makes Contains return false, so the row is then always inserted.
            if (!Contains(existing, row["maProfiledaidien"]))
            {
                InsertRow(row, "O_profileghep", command);
            }
        }

        // Rows of one frame, kit or code list only.
        public static void InsertFrameWallValuesById(DataTable source, DataTable existing, int frameId, OleDbCommand command)
        {
            // The id becomes a string because Filter compares cells through Convert.ToString;
            // frameId 7 matches a cell holding the integer 7.
            InsertRows(Filter(source, "madskhungbao", new List<string> { frameId.ToString() }), "N_KhungbaoChomtuong", "madskhungbao", existing, command);
        }
        public static void InsertGlassFrameSetsByCode(DataTable source, DataTable existing, string code, OleDbCommand command)
        {
            InsertRows(Filter(source, "madaidien", new List<string> { code }), "O_boKhungdankinh", "madaidien", existing, command);
        }
        public static void InsertProfileMaterialsFromList(DataTable source, DataTable existing, List<string> profileCodes, OleDbCommand command)
        {
            InsertRows(Filter(source, "maProfile", profileCodes), "O_matdungkinh", "maProfile", existing, command);
        }
        public static void InsertOutsideBeadsFromList(DataTable source, DataTable existing, List<string> beadCodes, OleDbCommand command)
        {
            InsertRows(Filter(source, "maNepOpngoai", beadCodes), "O_NepOpNgoai", "maNepOpngoai", existing, command);
        }

        /// <summary>
        /// Profile codes of a frame row: its four bars and its default mullion and join profiles.
        /// Empty cells give "".
        /// </summary>
        public static List<string> GetFrameProfileNames(DataRow frameRow)
        {
            // Codes come back in the listed column order. DBNull becomes "", and "" passed on to
            // Filter matches rows whose key cell is empty.
            return Values(frameRow, "maProfile1", "maProfile2", "maProfile3", "maProfile4", "profiledomd", "profilenkmd");
        }
        /// <summary>
        /// Profile codes of a door-set row: its eight leaf profiles, moving mullion, meeting and
        /// hook covers and default leaf mullion.
        /// </summary>
        public static List<string> GetProfileCodes(DataRow doorSetRow)
        {
            return Values(doorSetRow, "maProfile1", "maProfile2", "maProfile3", "maProfile4", "maProfile5", "maProfile6", "maProfile7", "maProfile8",
                "madodong", "maopdoidau", "maopmoc", "profiledoccmd");
        }
        /// <summary>
        /// The codes of the list that are the representative code of a combined profile.
        /// </summary>
        public static List<string> GetCombinedProfileCodesForList(DataTable combinedProfiles, List<string> profileCodes)
        {
            List<string> result = new List<string>();
            // Output follows the row order of combinedProfiles, not of profileCodes. Codes with no
            // combined-profile row are dropped, and repeated rows give repeated codes.
            foreach (DataRow row in Filter(combinedProfiles, "maProfiledaidien", profileCodes).Rows)
            {
                result.Add(Convert.ToString(row["maProfiledaidien"]));
            }
            return result;
        }
        /// <summary>
        /// Glass-bead and leaf-foot cover profiles named by the listed profiles.
        /// </summary>
        public static List<string> GetProfileSealCodes(DataTable profiles, List<string> profileCodes)
        {
            List<string> result = new List<string>();
            foreach (DataRow row in Filter(profiles, "maProfile", profileCodes).Rows)
            {
                // Every matching profile adds exactly four entries, including "" for empty cells,
                // so duplicates and blanks can appear.
                result.AddRange(Values(row, "manepkinh1", "manepkinh2", "manepkinh3", "maopchancanh"));
            }
            return result;
        }
        /// <summary>
        /// Bar profiles of the glazing frame kit with the given code.
        /// </summary>
        public static List<string> GetFrameSealCodes(DataTable frameKits, string kitCode)
        {
            List<string> result = new List<string>();
            foreach (DataRow row in Filter(frameKits, "madaidien", new List<string> { kitCode }).Rows)
            {
                // Normally one kit matches a code, but repeated kit rows each add their four bar
                // codes again.
                result.AddRange(Values(row, "maThanh1", "maThanh2", "maThanh3", "maThanh4"));
            }
            return result;
        }
        /// <summary>
        /// Outside cover beads (O_matdungkinh.maNepOpngoai) of the listed profiles.
        /// </summary>
        public static List<string> GetOutsideBeadCodesByProfile(DataTable glassBeads, List<string> profileCodes)
        {
            List<string> result = new List<string>();
            foreach (DataRow row in Filter(glassBeads, "maProfile", profileCodes).Rows)
            {
                result.AddRange(Values(row, "maNepOpngoai"));
            }
            return result;
        }
        /// <summary>
        /// Cover profiles (O_NepOpNgoai.maopdukinh) of the listed outside beads.
        /// </summary>
        public static List<string> GetOpeningCodesByOutsideBead(DataTable outsideBeads, List<string> beadCodes)
        {
            List<string> result = new List<string>();
            foreach (DataRow row in Filter(outsideBeads, "maNepOpngoai", beadCodes).Rows)
            {
                result.AddRange(Values(row, "maopdukinh"));
            }
            return result;
        }
        /// <summary>
        /// The id in column 0 of the table's last row (tables are loaded ordered by that id).
        /// </summary>
        public static int GetLastRowId(DataTable table)
        {
            // On an empty table the index is -1 and the lookup throws, and a DBNull id makes
            // Convert.ToInt32 throw.
            return Convert.ToInt32(table.Rows[table.Rows.Count - 1][0]);
        }

        private static List<string> Values(DataRow row, params string[] columns)
        {
            List<string> result = new List<string>();
            foreach (string column in columns)
            {
                // Indexing by a column the row's table lacks throws, so each named column must
                // exist in the source.
                result.Add(Convert.ToString(row[column]));
            }
            return result;
        }
        private static DataTable Filter(DataTable source, string column, List<string> codes)
        {
            // Clone copies only the schema. ImportRow then copies the values of matching rows, so
            // the source table is left unchanged.
            DataTable result = source.Clone();
            foreach (DataRow row in source.Rows)
            {
                // Matching is exact string equality: "ABC" does not match "abc", and surrounding
                // spaces count.
                if (codes.Contains(Convert.ToString(row[column])))
                {
                    result.ImportRow(row);
                }
            }
            return result;
        }
        private static bool Contains(DataTable existing, object key)
        {
            if (existing == null)
            {
                return false;
            }
            // Keys are compared as strings, so an integer key 5 matches a skip cell "5". Each
            // lookup scans the whole skip table.
            string value = Convert.ToString(key);
            foreach (DataRow row in existing.Rows)
            {
                if (Convert.ToString(row[0]) == value)
                {
                    return true;
                }
            }
            return false;
        }
        private static void InsertRows(DataTable source, string table, string keyColumn, DataTable existing, OleDbCommand command)
        {
            // An empty source returns before the schema query, so nothing is sent to the database.
            if (source.Rows.Count == 0)
            {
                return;
            }
            // The column list is read once per table and reused for every row.
            List<string> columns = TargetColumns(source, table, command);
            foreach (DataRow row in source.Rows)
            {
                // When existing is null, Contains is false for every row, so all rows are written
                // even if a key column is given.
                if (keyColumn == null || !Contains(existing, row[keyColumn]))
                {
                    InsertRow(row, table, columns, command);
                }
            }
        }
        private static void InsertRow(DataRow row, string table, OleDbCommand command)
        {
            // This path reads the target schema on every call, one extra query per inserted row.
            InsertRow(row, table, TargetColumns(row.Table, table, command), command);
        }
        internal static void InsertRow(DataRow row, string table, List<string> columns, OleDbCommand command)
        {
            // Clears parameters left by an earlier call so they don't shift the positional
            // markers.
            command.Parameters.Clear();
            string names = "";
            string marks = "";
            foreach (string column in columns)
            {
                // For columns a and b this builds "INSERT INTO [T] ([a], [b]) VALUES (?, ?)". The
                // brackets allow names with spaces or digits, such as 0_ThongtinDatabase.
                names += (names == "" ? "" : ", ") + "[" + column + "]";
                marks += (marks == "" ? "" : ", ") + "?";
                // OleDb binds ? markers by position and ignores the "@" names, so parameters must
                // be added in the same order as the column names.
                command.Parameters.AddWithValue("@" + column, row[column]);
            }
            command.CommandText = "INSERT INTO [" + table + "] (" + names + ") VALUES (" + marks + ")";
            command.ExecuteNonQuery();
            // Clears again so later statements on the shared command start with no parameters.
            command.Parameters.Clear();
        }
        /// <summary>
        /// The columns of the target table that the source rows also have (source tables may be
        /// joins with extra columns, or older layouts with fewer).
        /// </summary>
        private static List<string> TargetColumns(DataTable source, string table, OleDbCommand command)
        {
            command.Parameters.Clear();
            // WHERE 1 = 0 returns no rows but still returns the target's column layout. The query
            // runs through the caller's command.
            DataTable target = OleDbDataAccess.FillTableFromCommand("SELECT [" + table + "].* FROM [" + table + "] WHERE 1 = 0", command);
            List<string> columns = new List<string>();
            foreach (DataColumn column in target.Columns)
            {
                // The result follows the target table's column order and keeps only the columns
                // the source also has.
                if (source.Columns.Contains(column.ColumnName))
                {
                    columns.Add(column.ColumnName);
                }
            }
            return columns;
        }
    }
}
