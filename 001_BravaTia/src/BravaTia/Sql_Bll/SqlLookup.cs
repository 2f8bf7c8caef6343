/*
 * Looks up single values for the door writer and for pricing. GetLastRowId runs SQL on the shared
 * command, while the other methods query through a connection or filter cached DataTables with
 * DataTable.Select. Most take the first match with [0], so a missing key raises
 * IndexOutOfRangeException rather than returning a default. The (float) and (int) casts unbox the
 * stored value, which works only when the column holds exactly that type; Convert.ToInt32 is used
 * where it may not.
 */
using System;
using System.Drawing.Imaging;
using System.Data;
using System.Linq;
using BravaTia.Sql_Dal;
using System.Data.OleDb;
using BravaTia.Properties;

namespace BravaTia.Sql_Bll
{
    public class SqlLookup
    {
        /// <summary>
        /// Returns the first column of the row with the largest keyColumn value, which the writer
        /// uses as the key of the row it just inserted. On an empty table ExecuteScalar gives null,
        /// which Convert.ToInt32 turns into 0.
        /// </summary>
        public static int GetLastRowId(string tableName, string keyColumn, OleDbCommand command)
        {
            command.CommandText = "SELECT TOP 1 * FROM [" + tableName + "] ORDER BY [" + keyColumn + "] DESC";
            return Convert.ToInt32(command.ExecuteScalar());
        }

        public static int QueryFirstInt(Visibility source, OleDbConnection connection)
        {
            return Convert.ToInt32(TableQueries.LoadVersion(source, connection).Rows[0][0]);
        }

        public static int QueryFirstIntByKey(int key, OleDbConnection connection)
        {
            return (int)DoorDataQueries.GetFDuongPolylineTamDo(key, connection).Rows[0][0];
        }

        public static int QueryFirstIntByKeyAlt(int key, OleDbConnection connection)
        {
            return (int)DoorDataQueries.GetFDuongPolylineKBaoDoPll(key, connection).Rows[0][0];
        }
        //Gia vat lieu
        public static float GetUnitPriceById(int materialId) //ma vat lieu
        {
            // The table is copied before filtering; the returned price is the same as filtering
            // the original would give.
            float price = (float)DataTables.Table01.Copy().Select("maVl=" + materialId.ToString())[0]["dongia"]; 

            return price;
        }
        public static float GetUnitPriceByCompany(string companyCode) //congty
        {
            float price = (float)DataTables.Table18.Select("macongty='" + companyCode + "'")[0]["dongia"];
            
            return price;
            
        }
        public static string GetCompanyNameByProfile(string profileCode) //ma profile
        {
            string result = "";
            // An empty code returns an empty string without a lookup, and a null macongty also
            // yields an empty string.
            if (profileCode != "")
            {
                DataRow row = DataTables.Table15.Select("maProfile='" + profileCode + "'")[0];
                if (row["macongty"] != DBNull.Value)
                    result = (string)row["macongty"];
            }
            return result;
        }
        public static string GetProfileByCompany(string companyCode) //congty
        {
            string result = "";
            if (companyCode != "")
            {
                DataRow row = DataTables.Table15.Select("macongty='" + companyCode + "'")[0];
                if (row["maProfile"] != DBNull.Value)
                    result = (string)row["maProfile"];
            }
            return result;
        }

        /// <summary>
        /// Finds the mahe group of the given profile, copies every profile in that group, and picks
        /// the first whose code contains XoaPr. Mode 0 returns that row's maProfile and any other
        /// mode returns its macongty. CopyToDataTable never sees an empty set here, because the
        /// group holds at least the starting profile, but a group without an XoaPr profile throws
        /// on [0].
        /// </summary>
        public static string GetProfileCodeByHeGroup(string profileCode, int mode)
        {
            string result = "";
            if (profileCode != "")
            {
                DataTable profiles = DataTables.Table15;
                string heCode = (string)profiles.Select("maProfile='" + profileCode + "'")[0]["mahe"];
                DataTable heProfiles = profiles.Select("mahe='"+ heCode + "'").CopyToDataTable();
                string pattern = "XoaPr";
                DataRow row = heProfiles.Select("maProfile" + " LIKE " + "'%" + pattern + "%'")[0];
                if (mode == 0)
                    result = (string)row["maProfile"];
                else
                    result = (string)row["macongty"];
            }
            return result;
        }

        public static string GetProfileDocCommand(int doorSetId)
        {
            DataRow row = DataTables.Table13.Select("madsbocua=" + doorSetId.ToString())[0];
            string result = "";
            if (row["profiledoccmd"] != DBNull.Value)
                result = (string)row["profiledoccmd"];
            return result;
        }
        public static string GetNoidoCode(string profileCode) //ma profile
        {
            DataRow row = DataTables.Table15.Select("maProfile='" + profileCode + "'")[0];
            string result = "";
            if (row["makenoido"] != DBNull.Value)
                result = (string)row["makenoido"];
            return result;
        }
        public static int GetNoidoQuantity(string profileCode) //ma profile
        {
            DataRow row = DataTables.Table15.Select("maProfile='" + profileCode + "'")[0];
            int result = 0;
            if (row["slkenoido"] != DBNull.Value)
                result = Convert.ToInt32(row["slkenoido"]);
            return result;
        }
        public static string GetKenoidaiCode(string profileCode) //ma profile
        {
            string result = "";
            

            // Unlike the other lookups, this one checks for a missing profile first and returns an
            // empty string instead of throwing.
            if (DataTables.Table26.Select("maProfile='" + profileCode + "'").Length != 0)
            {
                DataRow row = DataTables.Table26.Select("maProfile='" + profileCode + "'")[0];
                if (row["maKenoidai"] != DBNull.Value)
                    result = (string)row["maKenoidai"];
            }
            return result;
        }
        //Gia dau so cua dsphukien
        public static float GetAccessoryPrice(int priceLevel, int accessoryId)
        {
            // Levels 1 to 4 pick columns giaPhukien1 to giaPhukien4, so level 3 reads giaPhukien3.
            // Any other level keeps the 0 default, though the accessory row must still exist.
            float price = 0;
            DataRow row = DataTables.Table33.Select("madspk=" + accessoryId.ToString())[0];
            if (priceLevel == 1)
                price = (float)row["giaPhukien1"];
            if (priceLevel == 2)
                price = (float)row["giaPhukien2"];
            if (priceLevel == 3)
                price = (float)row["giaPhukien3"];
            if (priceLevel == 4)
                price = (float)row["giaPhukien4"];
            return price;
        }
        //thu tu Phukien
        public static int GetExcelOrder(int accessoryId)
        {
            return Convert.ToInt32(DataTables.Table33.Select("madspk=" + accessoryId.ToString())[0]["thutuExcel"]);
        }

        //Thong tin kinh
        public static string GetKinhName(int glassId)
        {
            // The glass name, colour code and price per square metre all come from the same
            // Table31 row, keyed by madskinh.
            return (string)DataTables.Table31.Select("madskinh=" + glassId.ToString())[0]["tenkinh"];
        }
        public static int GetKinhColorCode(int glassId)
        {
            return Convert.ToInt32(DataTables.Table31.Select("madskinh=" + glassId.ToString())[0]["mamaukinh"]);
        }
        public static float GetKinhPricePerSqm(int glassId)
        {
            return (float)DataTables.Table31.Select("madskinh=" + glassId.ToString())[0]["gia_m2"];
        }

        public static float GetPriceByMake(string make)
        {
            float price = (float)DataTables.Table36.Select("make='" + make + "'")[0]["dongia"];

            return price;
        }


        //VT phu hiden
        public static float GetVtPhuPrice(int auxiliaryId)
        {
            float price = (float)DataTables.Table35.Select("mavtphu=" + auxiliaryId.ToString())[0]["giavtp"];
            return price;
        }
        public static float GetColorValue(int pmau )
        {
            float value = (float)OleDbDataAccess.FillTable("", OleDbConnectionFactory.CreateProductConnection()).Rows[0][100];

            return value;
        }
    }
}
