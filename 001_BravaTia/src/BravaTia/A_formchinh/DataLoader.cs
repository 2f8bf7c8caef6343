/*
 * Fills the shared DataTables cache and the project and drawing settings from two databases,
 * opening a log connection, then a product connection, then a log connection again, each disposed
 * when its block ends. The blocks must run in this order: StyleCodeB and ProfileIndex are read
 * from product tables in the second block and are only consumed in the third. ResetDatabase runs a
 * single Option0 integer query against the log database and ignores its result.
 */
using System.Data.OleDb;
using System;

namespace BravaTia.A_formchinh
{
    public class DataLoader
    {
        public static void LoadAllData()
        {
            using (var conn = Sql_Dal.OleDbConnectionFactory.CreateLogConnection())
            {
                conn.Open();
                DataTables.Table01 = Sql_Bll.TableQueries.LoadMaterials(Visibility.Option1, conn);
            }


            using (var conn = Sql_Dal.OleDbConnectionFactory.CreateProductConnection())
            {
                conn.Open();
          
                DataTables.Table02 = Sql_Bll.TableQueries.LoadDatabaseInfo(Visibility.Option1, conn);

                DataTables.Table04 = Sql_Bll.TableQueries.LoadProjects(Visibility.Option1, conn);

                DataTables.Table05 = Sql_Bll.TableQueries.LoadProfileParameters(Visibility.Option1, conn);

                DataTables.Table06 = Sql_Bll.TableQueries.LoadHecuaTypes(Visibility.Option1, conn);

                DataTables.Table08 = Sql_Bll.TableQueries.LoadFrameGroups(Visibility.Option1, conn);

                DataTables.Table09 = Sql_Bll.TableQueries.LoadFramePictures(Visibility.Option1, conn);

                DataTables.Table10 = Sql_Bll.TableQueries.LoadFrameList(Visibility.Option1, conn);

                DataTables.Table11 = Sql_Bll.TableQueries.LoadFrameWallTexts(Visibility.Option1, conn);

                DataTables.Table12 = Sql_Bll.TableQueries.LoadWindowGroups(Visibility.Option1, conn);

                DataTables.Table13 = Sql_Bll.TableQueries.LoadWindowList(Visibility.Option1, conn);

                DataTables.Table14 = Sql_Bll.TableQueries.LoadWindowPictures(Visibility.Option1, conn);
                
                DataTables.Table15 = Sql_Bll.TableQueries.LoadProfilesWithPrice(Visibility.Option1, conn);

             

                // ToTable(false, …) copies the listed columns of every row visible through
                // Table15's default view, keeping duplicate rows, so these four tables follow the
                // view's current filter and sort.
                DataTables.Table16 = DataTables.Table15.DefaultView.ToTable(false, "maProfile", "wk", "wT");

                DataTables.Table18 = DataTables.Table15.DefaultView.ToTable(false, "macongty", "dongia");

                DataTables.Table17 = DataTables.Table15.DefaultView.ToTable(false, "maProfile", "tenProfile", "titrong", "dongia");

                DataTables.Table19 = DataTables.Table15.DefaultView.ToTable(false, "maProfile", "makeepgoc1", "makeepgoc2", "soluongKeCv");

                DataTables.MaProfileVaTable = Sql_Bll.TableQueries.LoadProfileSteelWays(Visibility.Option1, conn);

                DataTables.Table20 = Sql_Bll.TableQueries.LoadCombinedProfiles(Visibility.Option1, conn);

                DataTables.ProfileTable = Sql_Bll.TableQueries.LoadSteelWays(Visibility.Option1, conn);

                DataTables.Table21 = Sql_Bll.TableQueries.LoadLinkKits(Visibility.Option1, conn);

                DataTables.Table22 = Sql_Bll.TableQueries.LoadFrameKits(Visibility.Option1, conn);

                DataTables.Table23 = Sql_Bll.TableQueries.LoadFilletCuts(Visibility.Option1, conn);

                DataTables.Table24 = Sql_Bll.TableQueries.LoadOutsideBeads(Visibility.Option1, conn);

                DataTables.Table25 = Sql_Bll.TableQueries.LoadGlassBeadMap(Visibility.Option1, conn);

                DataTables.Table26 = Sql_Bll.TableQueries.LoadGlassBeads(Visibility.Option1, conn);


                // All settings below read row 0 of Table02 and Table04, so each of those queries
                // must return at least one row. FrameCount takes the first column by position, and
                // the other values are taken by column name.
                ProjectSettings.FrameCount = Convert.ToInt32(DataTables.Table02.Rows[0][0]);

                ProjectSettings.ProfileName = (string)DataTables.Table02.Rows[0]["tenDatabase"];

                ProjectSettings.ProfileIndex = Convert.ToInt32(DataTables.Table02.Rows[0]["madskhungbaomd"]);

                DrawStyles.StyleCodeA = Convert.ToInt32(DataTables.Table04.Rows[0]["mamauProfile"]);

                // The brush is built from the colour code immediately, so a later change to
                // StyleCodeA does not update SnowBrush unless the brush is rebuilt.
                DrawStyles.SnowBrush = ConversionHelpers.GetSolidBrush(DrawStyles.StyleCodeA);

                DrawStyles.StyleCodeB = Convert.ToInt32(DataTables.Table04.Rows[0]["madskinh"]);

               
            }
            using (var conn = Sql_Dal.OleDbConnectionFactory.CreateLogConnection())
            {
                conn.Open();
                DataTables.Table27 = Sql_Bll.TableQueries.LoadQuoteFactors(Visibility.Option1, conn);
                DataTables.Table29 = Sql_Bll.TableQueries.LoadAccessoryTypes(Visibility.Option1, conn);
                DataTables.Table30 = Sql_Bll.TableQueries.LoadGlassColors(Visibility.Option1, conn);
                DataTables.Table32 = Sql_Bll.TableQueries.LoadGlassStock(Visibility.Option1, conn);
                DataTables.Table31 = Sql_Bll.TableQueries.LoadGlassList(Visibility.Option1, conn);

                // These three tables are loaded only when the window list has rows. Otherwise they
                // keep whatever they held before this call.
                if (DataTables.Table13.Rows.Count > 0)
                {
                    DataTables.Table07 = Sql_Bll.TableQueries.LoadAccessoryKitList(Visibility.Option1, conn);
                    DataTables.Table33 = Sql_Bll.TableQueries.LoadAccessoryList(Visibility.Option1, conn);
                    DataTables.Table28 = Sql_Bll.TableQueries.LoadDistinctPkTypes(Visibility.Option1, conn);
                }

                DataTables.Table34 = Sql_Bll.TableQueries.LoadNanttRecords(Visibility.Option1, conn);
                DataTables.Table35 = Sql_Bll.TableQueries.LoadAuxMaterials(Visibility.Option1, conn);
                DataTables.Table36 = Sql_Bll.TableQueries.LoadGrooves(Visibility.Option1, conn);
               
                // The glass specification is looked up with StyleCodeB, which is read from the
                // projects table in the previous block. Its thickness becomes BaseOffset, and its
                // frame code drives the transparent brush.
                var glassSpec = ThongsoTable.ProfileLookup.GetGlassSpec(DrawStyles.StyleCodeB);
                DrawStyles.BaseOffset = glassSpec.Thickness;
                DrawStyles.StyleCodeC = glassSpec.FrameCode;
                DrawStyles.OrangeBrush = ConversionHelpers.GetTransparentBrush(DrawStyles.StyleCodeC);

                // ProfileIndex comes from the database info row read earlier, and the model
                // version is the series code (mahe) that the result holds in Finish.
                ProjectSettings.ThongsoInfo = ThongsoTable.ProfileLookup.GetDoorSetDetails(ProjectSettings.ProfileIndex);
                ModelState.ModelVersion = ProjectSettings.ThongsoInfo.Finish;

            }
        }
        public static void ResetDatabase()
        {


            // Opens a new log connection just for this call, and the returned integer is
            // discarded.
            Sql_Bll.SqlLookup.QueryFirstInt(Visibility.Option0, Sql_Dal.OleDbConnectionFactory.CreateLogConnection());



        }
    }
}
