/*
 * Runs read-only SELECT queries against an OLE DB database, one table per method, and returns the
 * matching rows as a DataTable filled by Sql_Dal.OleDbDataAccess.FillTable. Each method formats
 * its integer key with ToString and splices it into Access-style SQL with nested parentheses
 * around the WHERE condition. The methods are static, keep no shared state and enforce no call
 * order; the caller passes in the connection on every call. A few methods take several alternative
 * keys and filter on the column of the last nonzero one, and one method also filters by a text
 * name.
 */
using System.Data;
using System.Data.OleDb;

namespace BravaTia.Sql_Bll
{
    /// <summary>
    /// Holds no fields and exposes only static methods, so the connection passed to each call is
    /// the only context a query uses.
    /// </summary>
    public class DoorDataQueries
    {
        /// <summary>
        /// Selects every column of A_hecua for rows whose maHc equals the argument; for maHc 12 the
        /// text becomes WHERE (((A_hecua.maHc)= 12)).
        /// </summary>
        public static DataTable GetAHecua(int maHc, OleDbConnection connection)
        {
            // string.Concat over the array joins the pieces with no separator, so the space after
            // "=" in the first fragment and the closing parentheses in the last are all that shape
            // the condition.
            return Sql_Dal.OleDbDataAccess.FillTable(string.Concat(new[]
			{
			"SELECT A_hecua.* FROM A_hecua WHERE (((A_hecua.maHc)= ",
			maHc.ToString(),
			"))"
			}), connection);
        }

        /// <summary>
        /// Same pattern as GetAHecua for table B_oCua, filtered on maHc.
        /// </summary>
        public static DataTable GetBOCua(int maHc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable(string.Concat(new[]
			{
			"SELECT B_oCua.* FROM B_oCua WHERE (((B_oCua.maHc)= ",
			maHc.ToString(),
			"))"
			}), connection);
        }

        /// <summary>
        /// Unlike its neighbours, this method lists six columns instead of *, so code reading any
        /// other column of B_duongtachkhung from this result will not find it.
        /// </summary>
        public static DataTable GetBDuongTachKhung(int maHc, OleDbConnection connection)
        {
            // The \r\n and padding inside the literal are plain whitespace to the SQL parser and
            // do not change the query.
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT B_duongtachkhung.maHc, B_duongtachkhung.pM1X, B_duongtachkhung.pM1Y, B_duongtachkhung.pM2X, B_duongtachkhung.pM2Y, B_duongtachkhung.Kheho\r\n                           FROM B_duongtachkhung\r\n                           WHERE (((B_duongtachkhung.maHc)=" + maHc.ToString() + "))", connection);
        }

        /// <summary>
        /// Filters B_nkOcua on maHc, the same key used by the A_ and other B_ queries above.
        /// </summary>
        public static DataTable GetBNkOCua(int maHc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable(string.Concat(new[]
			{
			"SELECT B_nkOcua.* FROM B_nkOcua WHERE (((B_nkOcua.maHc)= ",
			maHc.ToString(),
			"))"
			}), connection);
        }

        /// <summary>
        /// From here the C_ tables are filtered on maOcua rather than maHc, so the argument must be
        /// a maOcua value.
        /// </summary>
        public static DataTable GetCNepNganOCua(int maOcua, OleDbConnection connection)
        {
            // The trailing semicolon ends the statement; the concatenated form without one, used
            // elsewhere, selects the same rows.
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT C_nepngangOcua.* FROM C_nepngangOcua\r\n                           WHERE (((C_nepngangOcua.maOcua)=" + maOcua.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all C_oCuaGrpath rows for one maOcua, built with the same three-piece Concat as
        /// GetAHecua.
        /// </summary>
        public static DataTable GetCOCuaGrpath(int maOcua, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable(string.Concat(new[]
			{
			"SELECT C_oCuaGrpath.* FROM C_oCuaGrpath WHERE (((C_oCuaGrpath.maOcua)= ",
			maOcua.ToString(),
			"))"
			}), connection);
        }

        /// <summary>
        /// Returns all C_noikhungKb rows whose maOcua equals the argument.
        /// </summary>
        public static DataTable GetCNoiKhungKb(int maOcua, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable(string.Concat(new[]
			{
			"SELECT C_noikhungKb.* FROM C_noikhungKb WHERE (((C_noikhungKb.maOcua)= ",
			maOcua.ToString(),
			"))"
			}), connection);
        }

        /// <summary>
        /// Returns all C_khungbaoN rows whose maOcua equals the argument.
        /// </summary>
        public static DataTable GetCKhungBaoN(int maOcua, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable(string.Concat(new[]
			{
			"SELECT C_khungbaoN.* FROM C_khungbaoN WHERE (((C_khungbaoN.maOcua)= ",
			maOcua.ToString(),
			"))"
			}), connection);
        }

        /// <summary>
        /// Returns all C_NepopngoaiOc rows for one maOcua.
        /// </summary>
        public static DataTable GetCNepOpNgoaiOc(int maOcua, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT C_NepopngoaiOc.* FROM C_NepopngoaiOc\r\n                           WHERE (((C_NepopngoaiOc.maOcua)=" + maOcua.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all C_chanphao rows for one maOcua.
        /// </summary>
        public static DataTable GetCChanPhao(int maOcua, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT C_chanphao.* FROM C_chanphao\r\n                           WHERE (((C_chanphao.maOcua)=" + maOcua.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all C_phaoOc rows for one maOcua.
        /// </summary>
        public static DataTable GetCPhaoOc(int maOcua, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT C_phaoOc.* FROM C_phaoOc\r\n                           WHERE (((C_phaoOc.maOcua)=" + maOcua.ToString() + "));", connection);
        }

        /// <summary>
        /// The D_ queries filter on maKb, so the argument must be a maKb value rather than a
        /// maOcua.
        /// </summary>
        public static DataTable GetDKinhKbN(int maKb, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable(string.Concat(new[]
			{
			"SELECT D_kinhkbN.* FROM D_kinhkbN WHERE (((D_kinhkbN.maKb)= ",
			maKb.ToString(),
			"))"
			}), connection);
        }

        /// <summary>
        /// Returns all D_dokbN rows for one maKb.
        /// </summary>
        public static DataTable GetDDoKbN(int maKb, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable(string.Concat(new[]
			{
			"SELECT D_dokbN.* FROM D_dokbN WHERE (((D_dokbN.maKb)= ",
			maKb.ToString(),
			"))"
			}), connection);
        }

        /// <summary>
        /// Returns all D_thanhkbchan rows for one maKb.
        /// </summary>
        public static DataTable GetDThanhKbChan(int maKb, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable(string.Concat(new[]
			{
			"SELECT D_thanhkbchan.* FROM D_thanhkbchan WHERE (((D_thanhkbchan.maKb)= ",
			maKb.ToString(),
			"))"
			}), connection);
        }

        /// <summary>
        /// Selects * and also names makinhkb again, so the key column is present in the result set
        /// twice.
        /// </summary>
        public static DataTable GetEKhungBaoT(int maKinhKb, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT E_khungbaoT.*, E_khungbaoT.makinhkb\r\n                           FROM E_khungbaoT\r\n                           WHERE (((E_khungbaoT.makinhkb)=" + maKinhKb.ToString() + "));", connection);
        }

        /// <summary>
        /// Filters E_kinhPolyline on makinhkb and, like GetEKhungBaoT, repeats that column after *.
        /// </summary>
        public static DataTable GetEKinhPolyline(int maKinhKb, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT E_kinhPolyline.*, E_kinhPolyline.makinhkb\r\n                                 FROM E_kinhPolyline\r\n                                 WHERE (((E_kinhPolyline.makinhkb)=" + maKinhKb.ToString() + "));", connection);
        }

        /// <summary>
        /// Filters E_doPolyline on makinhkb and repeats that column after *.
        /// </summary>
        public static DataTable GetEDoPolyline(int maKinhKb, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT E_doPolyline.*, E_doPolyline.makinhkb\r\n                                 FROM E_doPolyline\r\n                                 WHERE (((E_doPolyline.makinhkb)=" + maKinhKb.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all E_docheo rows for one makinhkb, with no extra column after *.
        /// </summary>
        public static DataTable GetEDoCheo(int maKinhKb, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT E_docheo.*FROM E_docheo WHERE (((E_docheo.makinhkb)=" + maKinhKb.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all E_doAm rows for one makinhkb, with no extra column after *.
        /// </summary>
        public static DataTable GetEDoAm(int maKinhKb, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT E_doAm.*FROM E_doAm WHERE (((E_doAm.makinhkb)=" + maKinhKb.ToString() + "));", connection);
        }

        /// <summary>
        /// Filters F_kinhkbT on maKbdc and repeats that column after *.
        /// </summary>
        public static DataTable GetFKinhKbT(int maKbdc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT F_kinhkbT.*, F_kinhkbT.maKbdc\r\n                           FROM F_kinhkbT\r\n                           WHERE (((F_kinhkbT.maKbdc)=" + maKbdc.ToString() + "));", connection);
        }

        /// <summary>
        /// Filters F_duongPolyline_Tamdo on madoPolyline; the parameter name uses a capital D but
        /// is the same value.
        /// </summary>
        public static DataTable GetFDuongPolylineTamDo(int maDoPolyline, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT F_duongPolyline_Tamdo.*, F_duongPolyline_Tamdo.madoPolyline\r\n                                 FROM F_duongPolyline_Tamdo\r\n                                 WHERE (((F_duongPolyline_Tamdo.madoPolyline)=" + maDoPolyline.ToString() + "));", connection);
        }

        /// <summary>
        /// Filters F_duongPolylineK_BaoDoPLL on madoPolyline and repeats that column after *.
        /// </summary>
        public static DataTable GetFDuongPolylineKBaoDoPll(int maDoPolyline, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT F_duongPolylineK_BaoDoPLL.*, F_duongPolylineK_BaoDoPLL.madoPolyline\r\n                                 FROM F_duongPolylineK_BaoDoPLL\r\n                                 WHERE (((F_duongPolylineK_BaoDoPLL.madoPolyline)=" + maDoPolyline.ToString() + "));", connection);
        }

        /// <summary>
        /// Chooses the filter column from whichever key is nonzero; when both are nonzero the
        /// second check overwrites q, so (3, 8) queries makinhkbdc = 8 and ignores 3.
        /// </summary>
        public static DataTable GetGOCanhCua(int maKinhKb, int maKinhKbdc, OleDbConnection connection)
        {
            // Starts empty so that, when both keys are 0, no condition matches and FillTable
            // receives empty command text.
            string q = "";
            if (maKinhKb != 0)
            {
                q = "SELECT G_OCanhcua.*, G_OCanhcua.makinhkb\r\n                        FROM G_OCanhcua\r\n                        WHERE (((G_OCanhcua.makinhkb)=" + maKinhKb.ToString() + "));";
            }
            if (maKinhKbdc != 0)
            {
                q = "SELECT G_OCanhcua.*, G_OCanhcua.makinhkbdc\r\n                        FROM G_OCanhcua\r\n                        WHERE (((G_OCanhcua.makinhkbdc)=" + maKinhKbdc.ToString() + "));";
            }
            return Sql_Dal.OleDbDataAccess.FillTable(q, connection);
        }

        /// <summary>
        /// Filters on two conditions joined by AND: maOcc must match and tenCanhcua must equal the
        /// given name exactly, as a quoted text literal.
        /// </summary>
        public static DataTable GetHCanhCua(int maOcc, string tenCanhCua, OleDbConnection connection)
        {
            // A null name becomes an empty string, and each apostrophe is doubled so the literal
            // closes at the intended quote; a name A'B is sent as 'A''B'.
            string safeTen = (tenCanhCua ?? "").Replace("'", "''");
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT H_Canhcua.*, H_Canhcua.maOcc, H_Canhcua.tenCanhcua\r\n                            FROM H_Canhcua\r\n                            WHERE (((H_Canhcua.maOcc)=" + maOcc.ToString() + ") AND ((H_Canhcua.tenCanhcua)='" + safeTen + "'));", connection);
        }

        /// <summary>
        /// The H_ queries filter on maOcc and repeat that column after *.
        /// </summary>
        public static DataTable GetHThongSoRayThietLap(int maOcc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT H_ThongsoRayThietlap.*, H_ThongsoRayThietlap.maOcc\r\n                            FROM H_ThongsoRayThietlap\r\n                            WHERE (((H_ThongsoRayThietlap.maOcc)=" + maOcc.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all H_BoPhukienKc rows for one maOcc.
        /// </summary>
        public static DataTable GetHBoPhuKienKc(int maOcc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT H_BoPhukienKc.*, H_BoPhukienKc.maOcc\r\n                            FROM H_BoPhukienKc\r\n                            WHERE (((H_BoPhukienKc.maOcc)=" + maOcc.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all H_phukienBVchangexy rows for one maOcc.
        /// </summary>
        public static DataTable GetHPhuKienBvChangeXy(int maOcc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT H_phukienBVchangexy.*, H_phukienBVchangexy.maOcc\r\n                            FROM H_phukienBVchangexy\r\n                            WHERE (((H_phukienBVchangexy.maOcc)=" + maOcc.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all H_KichthuocLoPkChangexy rows for one maOcc.
        /// </summary>
        public static DataTable GetHKichThuocLoPkChangeXy(int maOcc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT H_KichthuocLoPkChangexy.*, H_KichthuocLoPkChangexy.maOcc\r\n                            FROM H_KichthuocLoPkChangexy\r\n                            WHERE (((H_KichthuocLoPkChangexy.maOcc)=" + maOcc.ToString() + "));", connection);
        }

        /// <summary>
        /// Filters I_phukiencc on maBopk; the argument is spliced in as an integer.
        /// </summary>
        public static DataTable GetIPhuKienCc(int maBoPk, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT I_phukiencc.*, I_phukiencc.maBopk\r\n                            FROM I_phukiencc\r\n                            WHERE (((I_phukiencc.maBopk)=" + maBoPk.ToString() + "));", connection);
        }

        /// <summary>
        /// The remaining I_ queries filter on maCc and repeat that column after *.
        /// </summary>
        public static DataTable GetIKinhCc(int maCc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT I_kinhcc.*, I_kinhcc.maCc\r\n                            FROM I_kinhcc\r\n                            WHERE (((I_kinhcc.maCc)=" + maCc.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all I_docc rows for one maCc.
        /// </summary>
        public static DataTable GetIDoCc(int maCc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT I_docc.*, I_docc.maCc\r\n                            FROM I_docc\r\n                            WHERE (((I_docc.maCc)=" + maCc.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all I_Dodong rows for one maCc.
        /// </summary>
        public static DataTable GetIDoDong(int maCc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT I_Dodong.*, I_Dodong.maCc\r\n                            FROM I_Dodong\r\n                            WHERE (((I_Dodong.maCc)=" + maCc.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all I_opdoidau rows for one maCc.
        /// </summary>
        public static DataTable GetIOpDoiDau(int maCc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT I_opdoidau.*, I_opdoidau.maCc\r\n                            FROM I_opdoidau\r\n                            WHERE (((I_opdoidau.maCc)=" + maCc.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all I_opmoc rows for one maCc.
        /// </summary>
        public static DataTable GetIOpMoc(int maCc, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT I_opmoc.*, I_opmoc.maCc\r\n                            FROM I_opmoc\r\n                            WHERE (((I_opmoc.maCc)=" + maCc.ToString() + "));", connection);
        }

        /// <summary>
        /// Same selection rule as GetGOCanhCua: a nonzero maKbdc overrides maKb, so (4, 6) filters
        /// maKbdc = 6, and (0, 0) leaves the query text empty.
        /// </summary>
        public static DataTable GetXKhungBao(int maKb, int maKbdc, OleDbConnection connection)
        {
            string q = "";
            if (maKb != 0)
            {
                q = "SELECT X_Khungbao.*, X_Khungbao.maKb FROM X_Khungbao WHERE (((X_Khungbao.maKb)=" + maKb.ToString() + "));";
            }
            if (maKbdc != 0)
            {
                // The space after "=" here, absent in the maKb branch, is ignored by the parser.
                q = "SELECT X_Khungbao.*, X_Khungbao.maKbdc FROM X_Khungbao WHERE (((X_Khungbao.maKbdc)= " + maKbdc.ToString() + "));";
            }
            return Sql_Dal.OleDbDataAccess.FillTable(q, connection);
        }

        /// <summary>
        /// Three alternative keys are checked in the order maDoKb, maDoCc, maDoCcDc, and each
        /// nonzero one replaces the previous query. For example, (5, 7, 0) filters maDoCc = 7 and
        /// (5, 7, 9) filters maDoCcDc = 9. Passing only the key you want, with the others at 0,
        /// avoids this override.
        /// </summary>
        public static DataTable GetXDoCua(int maDoKb, int maDoCc, int maDoCcDc, OleDbConnection connection)
        {
            // If all three keys are 0, q stays empty and is passed to FillTable unchanged.
            string q = "";
            if (maDoKb != 0)
            {
                q = "SELECT X_Docua.*, X_Docua.madoKb\r\n                           FROM X_Docua\r\n                           WHERE (((X_Docua.madoKb)=" + maDoKb.ToString() + "));";
            }
            if (maDoCc != 0)
            {
                q = "SELECT X_Docua.*, X_Docua.maDoCc\r\n                      FROM X_Docua\r\n                      WHERE (((X_Docua.maDoCc)=" + maDoCc.ToString() + "));";
            }
            if (maDoCcDc != 0)
            {
                q = "SELECT X_Docua.*, X_Docua.maDoCcDc\r\n                        FROM X_Docua\r\n                        WHERE (((X_Docua.maDoCcDc)=" + maDoCcDc.ToString() + "));";
            }
            return Sql_Dal.OleDbDataAccess.FillTable(q, connection);
        }

        /// <summary>
        /// Four alternative keys are checked in order, and the last nonzero one sets the filter
        /// column. (2, 0, 5, 0) filters makinhcc = 5, and (2, 3, 0, 0) filters makinhkbdc = 3.
        /// </summary>
        public static DataTable GetXKinhCua(int maKinhKb, int maKinhKbdc, int maKinhCc, int maKinhCcdc, OleDbConnection connection)
        {
            // If all four keys are 0, q stays empty and is passed to FillTable unchanged.
            string q = "";
            if (maKinhKb != 0)
            {
                q = "SELECT X_Kinhcua.*, X_Kinhcua.makinhkb\r\n                        FROM X_Kinhcua\r\n                        WHERE (((X_Kinhcua.makinhkb)=" + maKinhKb.ToString() + "));";
            }
            if (maKinhKbdc != 0)
            {
                q = "SELECT X_Kinhcua.*, X_Kinhcua.makinhkbdc\r\n                        FROM X_Kinhcua\r\n                        WHERE (((X_Kinhcua.makinhkbdc)=" + maKinhKbdc.ToString() + "));";
            }
            if (maKinhCc != 0)
            {
                q = "SELECT X_Kinhcua.*, X_Kinhcua.makinhcc\r\n                        FROM X_Kinhcua\r\n                        WHERE (((X_Kinhcua.makinhcc)=" + maKinhCc.ToString() + "));";
            }
            if (maKinhCcdc != 0)
            {
                q = "SELECT X_Kinhcua.*, X_Kinhcua.makinhCcdc\r\n                        FROM X_Kinhcua\r\n                        WHERE (((X_Kinhcua.makinhCcdc)=" + maKinhCcdc.ToString() + "));";
            }
            return Sql_Dal.OleDbDataAccess.FillTable(q, connection);
        }

        /// <summary>
        /// The Y_ tables filter on IDkinhcua; the argument presumably comes from a column of that
        /// name in X_Kinhcua rows.
        /// </summary>
        public static DataTable GetYOPano(int idKinhCua, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT Y_oPano.*, Y_oPano.IDkinhcua\r\n                            FROM Y_oPano\r\n                            WHERE (((Y_oPano.IDkinhcua)=" + idKinhCua.ToString() + "));", connection);
        }

        /// <summary>
        /// Returns all Y_Nantt rows for one IDkinhcua and repeats that column after *.
        /// </summary>
        public static DataTable GetYNanTt(int idKinhCua, OleDbConnection connection)
        {
            return Sql_Dal.OleDbDataAccess.FillTable("SELECT Y_Nantt.*, Y_Nantt.IDkinhcua\r\n                            FROM Y_Nantt\r\n                            WHERE (((Y_Nantt.IDkinhcua)=" + idKinhCua.ToString() + "));", connection);
        }

        /// <summary>
        /// Y_Polyline rows can be selected by one of three keys. A later nonzero key wins: (1, 0,
        /// 4) filters maduongPolylineK_baoDoPLL = 4.
        /// </summary>
        public static DataTable GetYPolyline(int maKinhPolyline, int maDuongPolylineTamDo, int maDuongPolylineKBaoDoPll, OleDbConnection connection)
        {
            // If all three keys are 0, q stays empty and is passed to FillTable unchanged.
            string q = "";
            if (maKinhPolyline != 0)
            {
                q = "SELECT Y_Polyline.*, Y_Polyline.makinhPolyline\r\n                              FROM Y_Polyline\r\n                              WHERE (((Y_Polyline.makinhPolyline)=" + maKinhPolyline.ToString() + "));";
            }
            if (maDuongPolylineTamDo != 0)
            {
                q = "SELECT Y_Polyline.*, Y_Polyline.maduongPolyline_Tamdo\r\n                              FROM Y_Polyline\r\n                              WHERE (((Y_Polyline.maduongPolyline_Tamdo)=" + maDuongPolylineTamDo.ToString() + "));";
            }
            if (maDuongPolylineKBaoDoPll != 0)
            {
                q = "SELECT Y_Polyline.*, Y_Polyline.maduongPolylineK_baoDoPLL\r\n                              FROM Y_Polyline\r\n                              WHERE (((Y_Polyline.maduongPolylineK_baoDoPLL)=" + maDuongPolylineKBaoDoPll.ToString() + "));";
            }
            return Sql_Dal.OleDbDataAccess.FillTable(q, connection);
        }
    }
}
