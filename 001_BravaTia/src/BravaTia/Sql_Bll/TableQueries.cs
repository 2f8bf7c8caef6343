/*
 * Reads tables and joins from an OLE DB source into DataTables, one method per table, and nearly
 * every method passes its SQL to ExecuteQuery, which picks the OleDbDataAccess fill call from the
 * Visibility value. Several loaders also use tables already held in DataTables (Table01, Table07,
 * Table13, Table15 and Table33) to reorder rows, filter them or add to them, so their result
 * depends on what those tables hold at call time. The four profile projections build their result
 * from DataTables.Table15 alone. Where a loader only sets DefaultView.Sort, the Rows collection
 * keeps its fill order, while LoadFrameList and LoadGrooves copy the sorted view into a new table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using BravaTia.Sql_Dal;

namespace BravaTia.Sql_Bll
{
    public class TableQueries
    {
        /// <summary>
        /// The query itself orders rows by maHc; sourceKind only decides which fill call
        /// ExecuteQuery makes.
        /// </summary>
        public static DataTable LoadHecuaList(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT A_hecua.*, A_hecua.maHc\r\n                                 FROM A_hecua ORDER BY A_hecua.maHc;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        /// <summary>
        /// Runs the same query as the overload above, but through the caller's command and
        /// OleDbDataAccess.FillTableFromCommand, so no Visibility choice is made here.
        /// </summary>
        public static DataTable LoadHecuaList(OleDbCommand cmd)
        {
            string strSql = "SELECT A_hecua.*, A_hecua.maHc\r\n" +
                            "                                 FROM A_hecua ORDER BY A_hecua.maHc;";
            return OleDbDataAccess.FillTableFromCommand(strSql, cmd);
        }
        /// <summary>
        /// Only rows with thumucHc equal to 1 come back, in maHc order.
        /// </summary>
        public static DataTable LoadHecuaFolderOne(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT A_hecua.*, A_hecua.maHc, A_hecua.thumucHc\r\n                                 FROM A_hecua\r\n                                 WHERE (((A_hecua.thumucHc)=1)) ORDER BY A_hecua.maHc;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        /// <summary>
        /// Matches thumucHc equal to 2 instead of 1, so a row with any other folder value appears
        /// in neither folder result.
        /// </summary>
        public static DataTable LoadHecuaFolderTwo(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT A_hecua.*, A_hecua.maHc, A_hecua.thumucHc\r\n                                 FROM A_hecua\r\n                                 WHERE (((A_hecua.thumucHc)=2)) ORDER BY A_hecua.maHc;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadCompanyInfo(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT A_thongtindoanhnghiep.*\r\n                           FROM A_thongtindoanhnghiep;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadVersion(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT APhienban.*FROM APhienban;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadDatabaseInfo(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT [0_ThongtinDatabase].* FROM 0_ThongtinDatabase;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        #region ==========   Thông tin Công trình, thông tin Báo Giá  ==========
        public static DataTable LoadProjects(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT 1_congtrinh.* FROM 1_congtrinh";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadQuoteFactors(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT K_hesoBaogia.*FROM K_hesoBaogia;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadWastage(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT K_haohut.*, K_haohut.ma\r\n                               FROM K_haohut\r\n                               ORDER BY K_haohut.ma";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadQuoteFormulas(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT K_congthucBaogia.* FROM K_congthucBaogia";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadProfileParameters(Visibility sourceKind, OleDbConnection connection)
        {
            // Only ID, ten and giatri are selected, in ID order, so callers cannot read any other
            // K_thongsoCatProfile column from this table.
            string Sql = "SELECT K_thongsoCatProfile.ID, K_thongsoCatProfile.ten, K_thongsoCatProfile.giatri\r\n                                     FROM K_thongsoCatProfile\r\n                                     ORDER BY K_thongsoCatProfile.ID;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        #endregion
        #region ==========   Thông tin vật tư profile và kính  ==========
        public static DataTable LoadMaterials(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT L_vatlieu.* FROM L_vatlieu;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadGlassColors(Visibility sourceKind, OleDbConnection connection)
        {
            // Returns just the colour code and colour name pairs, ordered by code.
            string Sql = "SELECT L_maukinh.mamaukinh, L_maukinh.maukinh\r\n                           FROM L_maukinh ORDER BY L_maukinh.mamaukinh;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadAccessoryTypes(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT L_kieuvtp.*FROM L_kieuvtp;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        /// <summary>
        /// Keeps only the L_kieupk rows whose makieuPk occurs in DataTables.Table33, grouped in the
        /// order the codes first appear there. Example: Table33 codes B, A, B and L_kieupk codes A,
        /// B, C give Rows B then A, C is left out, and the DefaultView shows A, B.
        /// </summary>
        public static DataTable LoadDistinctPkTypes(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT L_kieupk.*FROM L_kieupk;";
            DataTable pkTypeTable = ExecuteQuery(Sql, sourceKind, connection);


            DataView view = DataTables.Table33.DefaultView;
            // ToTable(false, ...) keeps duplicate codes and follows any sort or RowFilter on
            // Table33's default view, so that view decides the code order.
            DataTable nameAfterGroupBy = view.ToTable(false, "makieuPk");
            // GroupBy yields groups in order of first occurrence, so taking each group's first row
            // gives distinct codes in first-seen order; CopyToDataTable throws
            // InvalidOperationException when the view has no rows.
            DataTable loaiPkAfterGroupBy = nameAfterGroupBy.AsEnumerable()
                .GroupBy(row => row.Field<string>("makieuPk"))
                .Select(group => group.First())
                .CopyToDataTable();

            // Clone copies the schema without rows, so the table fills only through ImportRow
            // below, in code order.
            DataTable loaiPkSortby = pkTypeTable.Clone();

            for (int i = 0; i < loaiPkAfterGroupBy.Rows.Count; i++)
            {
                string typeCode = (string)loaiPkAfterGroupBy.Rows[i]["makieuPk"];
                // This is an exact match on makieuPk, so each L_kieupk row is imported at most
                // once per distinct code.
                DataRow[] selectedRows = pkTypeTable.Select("makieuPk = '" + typeCode + "'");
                foreach (DataRow row in selectedRows)
                {
                    loaiPkSortby.ImportRow(row);
                }
            }
            // Only the default view is sorted; code that reads Rows directly still sees the
            // Table33 grouping order.
            loaiPkSortby.DefaultView.Sort = "makieuPk";
            return loaiPkSortby;
        }

        public static DataTable LoadHecuaTypes(Visibility sourceKind, OleDbConnection connection)
        {
            DataTable loaiPK = ExecuteQuery("SELECT L_kieuHecua.*" + "FROM L_kieuHecua;", sourceKind, connection);
            // The sort applies to DefaultView only; Rows stays in the order the fill returned.
            loaiPK.DefaultView.Sort = "makieuhc";
            return loaiPK;
        }
        public static DataTable LoadGlassStock(Visibility sourceKind, OleDbConnection connection)
        {
            // The name, width and height columns are renamed by alias, so callers find them as Tên
            // kính, Rộng and Cao, not as tenkhokinh, w and h.
            string Sql = "SELECT M_khokinh.makhokinh, M_khokinh.tenkhokinh AS [Tên kính], M_khokinh.w AS Rộng, M_khokinh.h AS Cao\r\n                           FROM M_khokinh;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        /// <summary>
        /// Returns every M_dsbophukien kit whose makieuPk matches the type of some kit listed in
        /// DataTables.Table13. Example: Table13 lists kits 5 and 9, kit 5 has code X and kit 9 has
        /// Y, and the table holds kits 5 and 6 (X), 9 (Y) and 11 (Z), so the result holds 5, 6 and
        /// 9, and 11 is left out.
        /// </summary>
        public static DataTable LoadAccessoryKitList(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT M_dsbophukien.*FROM M_dsbophukien;";
            DataTable kitTable = ExecuteQuery(Sql, sourceKind, connection);

            // ToTable(false, ...) keeps duplicate madsbopk values; repeated type codes they
            // produce are removed by Distinct further down.
            DataTable nameAfterGroupBy = DataTables.Table13.DefaultView.ToTable(false, "madsbopk");
            List<string> makpTable = new List<string>();
            for (int i = 0; i < nameAfterGroupBy.Rows.Count; i++)
            {
                // Convert.ToInt32 accepts whatever numeric type the madsbopk column stores, which
                // lets the id go into the Select filter below.
                int kitId = Convert.ToInt32(nameAfterGroupBy.Rows[i]["madsbopk"]);
                // Index 0 takes the first matching kit; an id from Table13 with no row in
                // M_dsbophukien makes this throw IndexOutOfRangeException.
                string typeCode = (string)kitTable.Select("madsbopk=" + kitId)[0]["makieuPk"];
                makpTable.Add(typeCode);
            }
            // remove các dòng trùng lặp
            makpTable = makpTable.Distinct().ToList();

            //sort makpTable
            DataTable loaiPkSortby = kitTable.Clone();
            for (int i = 0; i < makpTable.Count; i++)
            {
                string typeCode = makpTable[i];
                // Exact match on the type code, so each kit is imported once, under its own code.
                DataRow[] selectedRows = kitTable.Select("makieuPk = '" + typeCode + "'");

                foreach (DataRow row in selectedRows)
                {
                    loaiPkSortby.ImportRow(row);

                }

            }
            // sort mã bộ phụ kiện
            loaiPkSortby.DefaultView.Sort = "madsbopk";
            // Rows are grouped by type code, and only the DefaultView is in madsbopk order.
            return loaiPkSortby;
        }
        public static DataTable LoadFrameGroups(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT N_groupItemKb.*FROM N_groupItemKb;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadFrameList(Visibility sourceKind, OleDbConnection connection)
        {
            // Sorting the view and then copying it with ToTable gives a new table whose Rows are
            // in ascending madskhungbao order, unlike loaders that only set DefaultView.Sort.
            DataView dataViewx = ExecuteQuery("SELECT N_danhsachkhungbao.*\r\n                           FROM N_danhsachkhungbao;", sourceKind, connection).DefaultView;
            dataViewx.Sort = "madskhungbao ASC";
            DataTable hahaa = dataViewx.ToTable();

            return hahaa;
        }
        public static DataTable LoadFramePictures(Visibility sourceKind, OleDbConnection connection)
        {
            // The inner join adds each picture's group name and Expanded flag and leaves out
            // pictures whose maGroupItem has no N_groupItemKb row.
            string Sql = "SELECT N_khungbaoanh.madskhungbao, N_khungbaoanh.loaikb, N_khungbaoanh.maGroupItem, N_groupItemKb.tenGroupItem, N_groupItemKb.Expanded, N_khungbaoanh.anhbuttonItem, N_khungbaoanh.textButtonItem, N_khungbaoanh.ghichu\r\n                                 FROM N_groupItemKb INNER JOIN N_khungbaoanh ON N_groupItemKb.maGroupItem = N_khungbaoanh.maGroupItem ORDER BY N_khungbaoanh.madskhungbao;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadFrameWallTexts(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT N_KhungbaoChomtuong.*\r\n                           FROM N_KhungbaoChomtuong;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        #endregion
        public static DataTable LoadWindowGroups(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT N_groupItemBc.*FROM N_groupItemBc;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadWindowList(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT N_danhsachbocua.*FROM N_danhsachbocua;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadWindowPictures(Visibility sourceKind, OleDbConnection connection)
        {
            // As with frame pictures, the inner join leaves out N_Bocuaanh rows whose maGroupItem
            // has no N_groupItemBc group.
            string Sql = "SELECT N_Bocuaanh.madsbocua, N_Bocuaanh.maGroupItem, N_groupItemBc.tenGroupItem, N_groupItemBc.Expanded, N_Bocuaanh.anhbuttonItem, N_Bocuaanh.textButtonItem\r\n                                 FROM N_groupItemBc INNER JOIN N_Bocuaanh ON N_groupItemBc.maGroupItem = N_Bocuaanh.maGroupItem ORDER BY N_Bocuaanh.madsbocua;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        /// <summary>
        /// Orders N_dsphukien rows by the type codes found in DataTables.Table07, matched as
        /// substrings, and imports each madspk once. Example: codes PK1 then PK and a row with
        /// makieuPk PK12, which matches both, are imported once under PK1; a row that matches no
        /// code is left out.
        /// </summary>
        public static DataTable LoadAccessoryList(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT N_dsphukien.*FROM N_dsphukien;";
            DataTable accessoryTable = ExecuteQuery(Sql, sourceKind, connection);
            //sắp xếp phụ kiện
            DataView view = DataTables.Table07.DefaultView;
            DataTable nameAfterGroupBy = view.ToTable(false, "makieuPk");
            // GroupBy gives the distinct Table07 codes in first-seen order; if Table07's view has
            // no rows, CopyToDataTable throws InvalidOperationException.
            DataTable loaiPkAfterGroupBy = nameAfterGroupBy.AsEnumerable()
                .GroupBy(row => row.Field<string>("makieuPk"))
                .Select(group => group.First())
                .CopyToDataTable();

            DataTable loaiPkSortby = accessoryTable.Clone();
            // Holds the madspk values already imported, because the substring match below can
            // select the same row for several codes.
            List<Int32> addedIds = new List<Int32>();
            for (int i = 0; i < loaiPkAfterGroupBy.Rows.Count; i++)
            {
                string typeCode = (string)loaiPkAfterGroupBy.Rows[i]["makieuPk"];
                // LIKE '%code%' is a substring match, so a row is selected when its makieuPk
                // contains the code anywhere, not only on equality.
                DataRow[] selectedRows = accessoryTable.Select("makieuPk LIKE '%" + typeCode + "%'");
                foreach (DataRow row in selectedRows)
                {
                    int accessoryId = Convert.ToInt32(row["madspk"]);
                    if (!addedIds.Contains(accessoryId))
                    {
                        loaiPkSortby.ImportRow(row);
                        addedIds.Add(accessoryId);
                    }
                }
            }
            // Only the view is sorted by madspk; Rows stay in type-code order.
            loaiPkSortby.DefaultView.Sort = "madspk";
            return loaiPkSortby;
        }
        public static DataTable LoadNanttRecords(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT N_Nantt.*FROM N_Nantt;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadAuxMaterials(Visibility sourceKind, OleDbConnection connection)
        {
            // The inner join adds the type name tenkieu and leaves out auxiliary materials whose
            // makieu has no L_kieuvtp row.
            string Sql = "SELECT N_vattuphu.mavtphu, N_vattuphu.makieu, L_kieuvtp.tenkieu, N_vattuphu.kihieu, N_vattuphu.ten, N_vattuphu.giavtp, N_vattuphu.donvi\r\n                           FROM L_kieuvtp INNER JOIN N_vattuphu ON L_kieuvtp.makieu = N_vattuphu.makieu \r\n                           ORDER BY N_vattuphu.mavtphu;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        #region ==========   Danh Mục Profile ==========
        /// <summary>
        /// Joins each profile to its type name, then copies a unit price from DataTables.Table01 by
        /// matching maVl. Example: a profile with maVl 3 gets the dongia of the Table01 row where
        /// maVl = 3.
        /// </summary>
        public static DataTable LoadProfilesWithPrice(Visibility sourceKind, OleDbConnection connection)
        {


            string Sql = "SELECT N_profile.*, L_kieuProfile.tenkieu\r\n                                 FROM N_profile INNER JOIN L_kieuProfile ON N_profile.makieu = L_kieuProfile.makieu;";
            DataTable profileTable = ExecuteQuery(Sql, sourceKind, connection);
            // The added column starts as DBNull on every row, and the loop fills it in.
            profileTable.Columns.Add("dongia", typeof(float));

            DataTable materialTable = DataTables.Table01;
            foreach (DataRow row in profileTable.Rows)
            {
                int materialId = Convert.ToInt32(row["maVl"]);
                // The cast unboxes, so Table01's dongia has to hold Single values; when no Table01
                // row has this maVl, First throws InvalidOperationException.
                float unitPrice = (float)materialTable.Select("maVl=" + materialId).First()["dongia"];

                row["dongia"] = unitPrice;

            }
            return profileTable;

        }
        #region =====  Thông tin Profile báo giá  =====
        /// <summary>
        /// Copies maProfile and mahe from DataTables.Table15's default view; ToTable(false, ...)
        /// keeps duplicate rows and follows that view's sort and RowFilter.
        /// </summary>
        public static DataTable LoadProfileHe(Visibility sourceKind, OleDbConnection connection)
        {
            return DataTables.Table15.DefaultView.ToTable(false, "maProfile", "mahe");
        }
        public static DataTable LoadProfileTypeHe(Visibility sourceKind, OleDbConnection connection)
        {
            // This projection comes from the same Table15 view and also takes makieu, with
            // duplicates kept.
            return DataTables.Table15.DefaultView.ToTable(false, "maProfile", "makieu", "mahe");
        }
        public static DataTable LoadProfileCompany(Visibility sourceKind, OleDbConnection connection)
        {
            // Pairs each profile with macongty from the same Table15 view.
            return DataTables.Table15.DefaultView.ToTable(false, "maProfile", "macongty");
        }
        public static DataTable LoadProfileScrews(Visibility sourceKind, OleDbConnection connection)
        {
            // Takes each profile's mavitbat and slvitbat from the Table15 view.
            return DataTables.Table15.DefaultView.ToTable(false, "maProfile", "mavitbat", "slvitbat");
        }
        #endregion
        #region =====  Thông tin Kính báo giá và báo giá chi tiết  =====
        public static DataTable LoadGlassList(Visibility sourceKind, OleDbConnection connection)
        {
            // The nested inner joins return only glass rows that have both a M_khokinh stock row
            // and a L_maukinh colour row, with the stock size and colour name added.
            string Sql = "SELECT N_danhsachkinh.madskinh, N_danhsachkinh.kihieu, N_danhsachkinh.tenkinh, N_danhsachkinh.loaikinh, N_danhsachkinh.chieudaykinh, N_danhsachkinh.mamaukinh, L_maukinh.maukinh, N_danhsachkinh.gia_m2, N_danhsachkinh.makhokinh, M_khokinh.tenkhokinh, M_khokinh.w, M_khokinh.h\r\n                            FROM L_maukinh INNER JOIN (M_khokinh INNER JOIN N_danhsachkinh ON M_khokinh.makhokinh = N_danhsachkinh.makhokinh) ON L_maukinh.mamaukinh = N_danhsachkinh.mamaukinh\r\n                            ORDER BY N_danhsachkinh.madskinh;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        #endregion
        #region =====  Find vách ghép, Bộ khung dẫn, Liên kết tường  =====
        public static DataTable LoadCombinedProfiles(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql0 = "SELECT O_profileghep.*"+
                                "FROM O_profileghep;";
            
            return ExecuteQuery(Sql0, sourceKind, connection);
        }
        public static DataTable LoadFrameKits(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql0 = "SELECT O_boKhungdankinh.*" +
                                "FROM O_boKhungdankinh;";
            return ExecuteQuery(Sql0, sourceKind, connection);
        }
        public static DataTable LoadFilletCuts(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql0 = "SELECT O_congcatDoFillet.*" +
                                "FROM O_congcatDoFillet;";
            return ExecuteQuery(Sql0, sourceKind, connection);
        }
        public static DataTable LoadLinkKits(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT O_boLienkettuong.*\r\n                           FROM O_boLienkettuong;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        #endregion
        #endregion ====================================
        #region ==========   Lưới thép, Opngoai   ==========
        public static DataTable LoadProfileSteelWays(Visibility sourceKind, OleDbConnection connection)
        {
            // The inner join returns only profiles whose maLoithep matches an O_Loithep row,
            // adding that row's name, Excel order and weight columns.
            string Sql = "SELECT N_profile.maProfile, N_profile.wT, O_Loithep.maLoithep, O_Loithep.tenLoithep, O_Loithep.thutuExcel, O_Loithep.titrong\r\n            FROM O_Loithep INNER JOIN N_profile ON O_Loithep.maLoithep = N_profile.maLoithep;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadSteelWays(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT O_Loithep.*FROM O_Loithep;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadGrooves(Visibility sourceKind, OleDbConnection connection)
        {
            DataView dataViewx = ExecuteQuery("SELECT O_kenhom.*FROM O_kenhom;", sourceKind, connection).DefaultView;
            dataViewx.Sort = "thutu ASC";
            // As in LoadFrameList, the copy holds its Rows in ascending thutu order.
            DataTable hahaa = dataViewx.ToTable();

            return hahaa;
        }
        #endregion
        #region ==========   Thông số, cách tính nẹp ốp, mặt đứng   ==========
        public static DataTable LoadOutsideBeads(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT O_NepOpNgoai.*FROM O_NepOpNgoai;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        #endregion
        #region ==========   Ốp ngoài mặt dựng kính   ==========
        public static DataTable LoadGlassBeadMap(Visibility sourceKind, OleDbConnection connection)
        {
            // The inner join links each O_matdungkinh profile to its bead's maopdukinh and leaves
            // out map rows whose maNepOpngoai has no O_NepOpNgoai row.
            string Sql = "SELECT O_matdungkinh.maProfile, O_matdungkinh.maNepOpngoai, O_NepOpNgoai.maopdukinh\r\n                                 FROM O_NepOpNgoai INNER JOIN O_matdungkinh ON O_NepOpNgoai.maNepOpngoai = O_matdungkinh.maNepOpngoai;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }
        public static DataTable LoadGlassBeads(Visibility sourceKind, OleDbConnection connection)
        {
            string Sql = "SELECT O_matdungkinh.* FROM O_matdungkinh;";
            return ExecuteQuery(Sql, sourceKind, connection);
        }

        #endregion
        /// <summary>
        /// Visibility.Excel picks OleDbDataAccess.FillTableAndClose and every other value picks
        /// FillTable. The empty DataTable created first is replaced in both branches, so the method
        /// always returns whatever the chosen fill call returned.
        /// </summary>
        public static DataTable ExecuteQuery(string sql, Visibility sourceKind, OleDbConnection connection)
        {
            DataTable dataSource = new DataTable();
            if (sourceKind == Visibility.Excel)
            {
                dataSource = OleDbDataAccess.FillTableAndClose(sql, connection);
            }
            else
            {
                dataSource = OleDbDataAccess.FillTable(sql, connection);
            }
            return dataSource;
        }

    }

}
