/*
 * Static lookups that turn a key into a small typed record by filtering in-memory DataTables. Most
 * read shared DataTables fields; GetProfileInfo loads its table through TableQueries, and
 * GetAccessoryDetails also calls SqlLookup for a price. Each lookup takes row 0 of the filter
 * result, so a missing key throws IndexOutOfRangeException, and a DBNull in a column that is not
 * checked fails on the cast. GetDoorSetDetails and GetWindowSetDetails combine several lookups:
 * they resolve each profile code through GetProfileDimensions and fetch a cut charge before
 * building the large parameter objects.
 */
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using BravaTia.SulyBanve;
using BravaTia.Sulythietke;
using BravaTia.ThanhphanBanve;
using System;
using System.Data;
using System.Drawing;


namespace BravaTia.ThongsoTable
{
    public class ProfileLookup
    {
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataTable.Select string
        /// literal; for example a'b becomes a''b. A null input returns null, which string
        /// concatenation turns into an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Both widths come from the first Table16 row whose maProfile matches; the filter is run
        /// twice on the same table.
        /// </summary>
        public static ProfileDimensions GetProfileDimensions(string profileCode)
        {
            DataTable profileTable = DataTables.Table16;
            // The direct (float) unbox needs the column to hold Single values; any other numeric
            // type throws InvalidCastException.
            float glassWidth = (float)profileTable.Select("maProfile='" + EscapeFilterValue(profileCode) + "'")[0]["wk"];//chieu rong kinh
            float barWidth = (float)profileTable.Select("maProfile='" + EscapeFilterValue(profileCode) + "'")[0]["wT"];//chieu rong thanh


            return new ProfileDimensions(glassWidth, barWidth);
        }
        /// <summary>
        /// The id goes into a numeric filter without quotes; the single matching Table35 row
        /// supplies symbol, name and a Single price.
        /// </summary>
        public static MaterialEntry GetHardwareItem(
           int hardwareId)
        {
            DataRow hardwareRow = DataTables.Table35.Select("mavtphu=" + hardwareId.ToString())[0];
            string symbol = (string)hardwareRow["kihieu"];
            string name = (string)hardwareRow["ten"];
            float price = (float)hardwareRow["giavtp"];

            return new MaterialEntry(symbol, name, price);
        }

        /// <summary>
        /// Loads the profile-type table through TableQueries.LoadProfileTypeHe on every call,
        /// instead of reading a DataTables field like the other lookups.
        /// </summary>
        public static ProfileInfo GetProfileInfo(string profileCode)
        {
            DataTable profileTypes = TableQueries.LoadProfileTypeHe(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection());
            // Convert.ToInt32 accepts any numeric column type here, unlike the direct casts used
            // elsewhere.
            int typeId = Convert.ToInt32(profileTypes.Select("maProfile='" + EscapeFilterValue(profileCode) + "'")[0]["makieu"]);
            string seriesCode = (string)profileTypes.Select("maProfile='" + EscapeFilterValue(profileCode) + "'")[0]["mahe"];

            return new ProfileInfo(typeId, seriesCode);
        }

        /// <summary>
        /// Nhan thong so kinh tu Skinh
        /// </summary>
        /// <param name="glassId"></param>
        /// <returns></returns>
        public static GlassSpec GetGlassSpec(
          int glassId)
        {
            // Every field repeats the same madskinh filter on Table31 and reads row 0, so all
            // eight values come from one record.
            DataTable glassTable = DataTables.Table31;
            string code = (string)glassTable.Select("madskinh=" + glassId.ToString())[0]["kihieu"];
            string name = (string)glassTable.Select("madskinh=" + glassId.ToString())[0]["tenkinh"];
            string type = (string)glassTable.Select("madskinh=" + glassId.ToString())[0]["loaikinh"];
            float thickness = (float)glassTable.Select("madskinh=" + glassId.ToString())[0]["chieudaykinh"];
            // The colour id is passed as GlassSpec.FrameCode and the colour name as
            // GlassSpec.Finish.
            int colorId = Convert.ToInt32(glassTable.Select("madskinh=" + glassId.ToString())[0]["mamaukinh"]);
            string colorName = (string)glassTable.Select("madskinh=" + glassId.ToString())[0]["maukinh"];
            float pricePerM2 = (float)glassTable.Select("madskinh=" + glassId.ToString())[0]["gia_m2"];
            int warehouseId = Convert.ToInt32(glassTable.Select("madskinh=" + glassId.ToString())[0]["makhokinh"]);

            return new GlassSpec(code, name, type, thickness, colorId, colorName,
                pricePerM2, warehouseId);
        }

        /// <summary>
        /// Reads width, height and name from the first Table32 row for the warehouse id; the same
        /// filter is run three times.
        /// </summary>
        public static GlassDimensions GetGlassDimensions(
           int warehouseId)
        {
            DataTable sheetTable = DataTables.Table32;//khokinh
            // The (int) unbox requires the Rộng and Cao columns to store Int32.
            int width = (int)sheetTable.Select("makhokinh=" + warehouseId.ToString())[0]["Rộng"];//ChieuDaiChuan
            int height = (int)sheetTable.Select("makhokinh=" + warehouseId.ToString())[0]["Cao"];//ChieuRongChuan
            return new GlassDimensions(
                (string)sheetTable.Select("makhokinh=" + warehouseId.ToString())[0]["Tên kính"],
                width,
                height
            );
        }
        /// <summary>
        ///  hàm lấy thông tin phụ kiện
        /// </summary>
        /// <param name="priceListId"></param>
        /// <param name="accessoryId"></param>
        /// <returns></returns>
        public static MaterialCatalogItem GetAccessoryDetails(
           int priceListId,
           int accessoryId
         )
        {
            // The row is fetched once and reused for every field, so the remaining reads cost no
            // further filtering.
            DataRow accessoryRow = DataTables.Table33.Select("madspk=" + accessoryId.ToString())[0];
            string accessoryTypeCode = (string)accessoryRow["makieuPk"];
            string symbol = (string)accessoryRow["Kihieu"];
            string name = (string)accessoryRow["tengoi"];
            string color = (string)accessoryRow["mausac"];
            string unit = (string)accessoryRow["donvi"];
            int excelOrder = Convert.ToInt32(accessoryRow["thutuExcel"]);
            // The price comes from a separate SqlLookup query keyed by both the price list and the
            // accessory, not from Table33.
            float price = SqlLookup.GetAccessoryPrice(priceListId, accessoryId);
            // The screw id and count default to 0 when their columns are DBNull; each is checked
            // independently, so one can be set while the other stays 0.
            int screwId = 0;
            if (accessoryRow["mavitban"] != System.DBNull.Value)
            {
                screwId = Convert.ToInt32(accessoryRow["mavitban"]);
            }
            int screwCount = 0;
            if (accessoryRow["slvitban"] != System.DBNull.Value)
            {
                screwCount = Convert.ToInt32(accessoryRow["slvitban"]);
            }

            return new MaterialCatalogItem(//thông tin phụ kiện
            accessoryTypeCode,
            symbol,
            name,
            color,
            unit,
            excelOrder,
            price,
            screwId,
            screwCount);
        }

        /// <summary>
        /// hàm lấy thông tin bản lề
        /// </summary>
        /// <param name="setCode"></param>
        /// <returns></returns>
        public static PriceItem GetProfileSetDetails(
           string setCode
         )
        {
            // CopyToDataTable throws InvalidOperationException when no row has this make, before
            // the Rows[0] reads are reached.
            DataTable setTable = DataTables.Table36.Select("make='" + EscapeFilterValue(setCode) + "'").CopyToDataTable();
            string symbol = (string)setTable.Rows[0]["kihieu"];
            string setName = (string)setTable.Rows[0]["tenke"];
            float unitPrice = (float)setTable.Rows[0]["dongia"];
            // A DBNull machem becomes an empty string rather than null.
            string shimCode = "";
            if (setTable.Rows[0]["machem"] != System.DBNull.Value)
            {
                shimCode = (string)setTable.Rows[0]["machem"];
            }
            // Each of the two screw id/count pairs defaults to 0 per field when the column is
            // DBNull.
            int screwId1 = 0;
            int screwCount1 = 0;
            if (setTable.Rows[0]["mavitbat1"] != System.DBNull.Value)
            {
                screwId1 = Convert.ToInt32(setTable.Rows[0]["mavitbat1"]);
            }
            if (setTable.Rows[0]["slvitbat1"] != System.DBNull.Value)
            {
                screwCount1 = Convert.ToInt32(setTable.Rows[0]["slvitbat1"]);
            }
            int screwId2 = 0;
            int screwCount2 = 0;
            if (setTable.Rows[0]["mavitbat2"] != System.DBNull.Value)
            {
                screwId2 = Convert.ToInt32(setTable.Rows[0]["mavitbat2"]);
            }
            if (setTable.Rows[0]["slvitbat2"] != System.DBNull.Value)
            {
                screwCount2 = Convert.ToInt32(setTable.Rows[0]["slvitbat2"]);
            }

            return new PriceItem(symbol, setName, unitPrice, shimCode, screwId1, screwCount1,
                screwId2, screwCount2);
        }
        public static CompanyInfo GetCompanyInfo()
        {
            // Uses only the first row of the company table; an empty table throws on Rows[0].
            DataTable companyTable = DataTables.Table03;//dt_ThongtinCongty
            string name = (string)companyTable.Rows[0]["ten"];
            string address = (string)companyTable.Rows[0]["diachi"];
            string phone = (string)companyTable.Rows[0]["sodienthoai"];
            string email = (string)companyTable.Rows[0]["mail"];
            string website = (string)companyTable.Rows[0]["website"];
            // The logo column must hold a byte array; a DBNull value would fail this cast.
            Image logo = ImageCodec.ToImage((byte[])companyTable.Rows[0]["logo"]);//hinh logo

            float ratio = ModelState.ZoomScale;

            // The logo is sized to one grid cell at the current zoom, truncated to int; for
            // example, a spacing of 100 at ZoomScale 0.75 gives 75 pixels.
            Size logoSize = new Size((int)(DoorLayoutSizes.GridSpacingX * ratio), (int)(DoorLayoutSizes.GridSpacingY * ratio));

            // A width or height that truncates to 0 makes the Bitmap constructor throw
            // ArgumentException.
            Image scaledLogo = new Bitmap(logo, logoSize.Width, logoSize.Height);
            return new CompanyInfo(
               name,
               address,
               phone,
               email,
               website,
               scaledLogo);
        }
        /// <summary>
        /// LAY THONG TIN CHUNG
        /// </summary>
        /// <returns></returns>
        public static ProjectInfo GetProjectInfo()
        {
            // Project fields come from the first row of Table04; the colour and glass ids go
            // through Convert.ToInt32, and the text columns are cast directly.
            DataTable projectTable = DataTables.Table04;
            string projectName = (string)projectTable.Rows[0]["tenduan"];//tên dự án
            string buildingName = (string)projectTable.Rows[0]["tencongtrinh"];//tên công trình
            string profileName = (string)projectTable.Rows[0]["profile"];//Profile
            int profileColorId = Convert.ToInt32(projectTable.Rows[0]["mamauProfile"]);
            int glassId = Convert.ToInt32(projectTable.Rows[0]["madskinh"]);
            string phone = (string)projectTable.Rows[0]["dienthoai"];
            string email = (string)projectTable.Rows[0]["gmail"];
            string address = (string)projectTable.Rows[0]["diachi"];

            return new ProjectInfo(
               projectName,
               buildingName,
               profileName,
               profileColorId,
               glassId,
               phone,
               email,
               address
           );
        }
        public static MaterialProfile GetDoorSetDetails(int doorSetId)
        {
            // Looks up the door-frame set by numeric id in Table10. Every later field comes from
            // this one row, except the profile dimensions and the cut charge, which need their own
            // lookups.
            DataRow setRow = DataTables.Table10.Select("madskhungbao=" + doorSetId.ToString())[0];

            int doorTypeId = Convert.ToInt32(setRow["makieukb"]);

            string seriesCode = (string)setRow["mahe"];
            CutPattern frameJoinType = (CutPattern)(Convert.ToInt32(setRow["kieughepkb"]));
            //profile dau tien
            string profileCode1 = (string)setRow["maProfile1"];
            string profileCode2 = (string)setRow["maProfile2"];
            string profileCode3 = (string)setRow["maProfile3"];
            string profileCode4 = (string)setRow["maProfile4"];

            // Profile 1 is always looked up; profiles 2 to 4 start as copies of its dimensions.
            ProfileDimensions dims1 = GetProfileDimensions(profileCode1);
            float thickness1 = dims1.Thickness;//chieu rong thanh

            float depth1 = dims1.Depth;//Chieu rong Kinh
            float thickness2 = thickness1, depth2 = depth1, thickness3 = thickness1, depth3 = depth1,
            thickness4 = thickness1, depth4 = depth1;

            // The string comparison is by value, so a profile with the same code as profile 1
            // reuses dims1 instead of filtering Table16 again.
            if (profileCode2 != profileCode1)
            {
                ProfileDimensions dims2 = GetProfileDimensions(profileCode2);

                thickness2 = dims2.Thickness;//chieu rong thanh

                depth2 = dims2.Depth;//Chieu rong Kinh
            }
            if (profileCode3 != profileCode1)
            {
                ProfileDimensions dims3 = GetProfileDimensions(profileCode3);

                thickness3 = dims3.Thickness;//chieu rong thanh

                depth3 = dims3.Depth;//Chieu rong Kinh
            }
            if (profileCode4 != profileCode1)
            {
                ProfileDimensions dims4 = GetProfileDimensions(profileCode4);

                thickness4 = dims4.Thickness;//chieu rong thanh

                depth4 = dims4.Depth;//Chieu rong Kinh
            }

            // The cut charge depends only on profile 1 and the series read from this row, not on
            // profiles 2 to 4.
            CutCharge cutCharge = DoorGeometry.SelectParameterSet(
                 DrawStyles.BaseOffset,
                 profileCode1,
                 seriesCode);

            string cutLabel = cutCharge.Label;
            float cutLength = cutCharge.Length;
            float cutCost = cutCharge.Cost;

            // Only maKhungdankinh is null-checked; the other direct casts below require non-null
            // values of the exact column type.
            string glazingFrameCode = "";
            if (setRow["maKhungdankinh"] != System.DBNull.Value)
            {
                glazingFrameCode = (string)setRow["maKhungdankinh"];
            }
            CutPattern beadJoinType = (CutPattern)(Convert.ToInt32(setRow["kieughepnep"]));
            float glassAllowance1 = (float)setRow["congkinh1"];
            float glassAllowance2 = (float)setRow["congkinh2"];
            float glassAllowance3 = (float)setRow["congkinh3"];
            float glassAllowance4 = (float)setRow["congkinh4"];
            float allowanceTn = (float)setRow["congtn"];
            float allowancePd = (float)setRow["congpd"];

            int frameGasketId = Convert.ToInt32(setRow["mazoangkhung"]);

            int glassGasketId = Convert.ToInt32(setRow["mazoangkinh"]);
            float glassCutAllowance = (float)setRow["congcatkinh"];

            float sashMullionGapWidth = (float)setRow["whemdocanh"];

            float beadGasketGlassWidth = (float)setRow["wkinhzoangnep"];
            // MaterialProfile receives the four thickness/depth pairs and the four profile codes
            // twice each, in the same order.
            return new MaterialProfile(
             thickness1,
             depth1,
            thickness2,
            depth2,
            thickness3,
            depth3,
            thickness4,
            depth4,
            thickness1,
            depth1,
            thickness2,
            depth2,
            thickness3,
            depth3,
            thickness4,
            depth4,
            profileCode1,
            profileCode2,
            profileCode3,
            profileCode4,
            profileCode1,
            profileCode2,
            profileCode3,
            profileCode4,
            doorSetId,
            doorTypeId,
            seriesCode,
            frameJoinType,
            allowanceTn,
            allowancePd,
            frameGasketId,
            sashMullionGapWidth,
            beadGasketGlassWidth,
            glassAllowance1,
            glassAllowance2,
            glassAllowance3,
            glassAllowance4,
            cutLabel,
            cutLength,
            cutCost,
             beadJoinType,
             glazingFrameCode,
             glassCutAllowance,
             glassGasketId
         );
        }
        public static ParameterSet GetWindowSetDetails(int windowSetId, string seriesCode)
        {
            // Looks up the window set by id in Table13; the series code comes from the caller
            // rather than from this row.
            DataRow setRow = DataTables.Table13.Select("madsbocua=" + windowSetId.ToString())[0];

            int windowTypeId = Convert.ToInt32(setRow["makieubocua"]);
            int openingTypeId = Convert.ToInt32(setRow["makieumobc"]);
            // The corner join stays an int, while the bead join below is cast to CutPattern.
            int cornerJoinType = Convert.ToInt32(setRow["kieughepcc"]);

            //---profile dau tien
            string profileCode1 = (string)setRow["maProfile1"];
            string profileCode2 = (string)setRow["maProfile2"];
            string profileCode3 = (string)setRow["maProfile3"];
            string profileCode4 = (string)setRow["maProfile4"];

            ProfileDimensions dims1 = GetProfileDimensions(profileCode1);
            float thickness1 = dims1.Thickness;//chieu rong thanh

            float depth1 = dims1.Depth;//Chieu rong Kinh
            float thickness2 = thickness1, depth2 = depth1, thickness3 = thickness1, depth3 = depth1,
            thickness4 = thickness1, depth4 = depth1;

            // As in GetDoorSetDetails, profiles 2 to 4 reuse profile 1's dimensions when their
            // code matches.
            if (profileCode2 != profileCode1)
            {
                ProfileDimensions dims2 = GetProfileDimensions(profileCode2);

                thickness2 = dims2.Thickness;//chieu rong thanh

                depth2 = dims2.Depth;//Chieu rong Kinh
            }
            if (profileCode3 != profileCode1)
            {
                ProfileDimensions dims3 = GetProfileDimensions(profileCode3);

                thickness3 = dims3.Thickness;//chieu rong thanh

                depth3 = dims3.Depth;//Chieu rong Kinh
            }
            if (profileCode4 != profileCode1)
            {
                ProfileDimensions dims4 = GetProfileDimensions(profileCode4);

                thickness4 = dims4.Thickness;//chieu rong thanh

                depth4 = dims4.Depth;//Chieu rong Kinh
            }

            //profile profiledocua
            string profileCode5 = profileCode1;
            float thickness5 = thickness1, depth5 = depth1;
            // Profiles 5 and 6 fall back to profile 1, and profiles 7 and 8 to profile 3, whenever
            // their column is DBNull or empty. A present code is always looked up, even if it
            // equals its fallback.
            if (setRow["maProfile5"] != System.DBNull.Value)
            {
                if ((string)setRow["maProfile5"] != "")
                {
                    profileCode5 = (string)setRow["maProfile5"];
                    ProfileDimensions dims5 = GetProfileDimensions(profileCode5);

                    thickness5 = dims5.Thickness;//chieu rong thanh

                    depth5 = dims5.Depth;//Chieu rong Kinh
                }
            }
            string profileCode6 = profileCode1;
            float thickness6 = thickness1, depth6 = depth1;
            if (setRow["maProfile6"] != System.DBNull.Value)
            {
                if ((string)setRow["maProfile6"] != "")
                {
                    profileCode6 = (string)setRow["maProfile6"];
                    ProfileDimensions dims6 = GetProfileDimensions(profileCode6);

                    thickness6 = dims6.Thickness;//chieu rong thanh

                    depth6 = dims6.Depth;//Chieu rong Kinh
                }
            }

            string profileCode7 = profileCode3;
            float thickness7 = thickness3, depth7 = depth3;
            if (setRow["maProfile7"] != System.DBNull.Value)
            {
                if ((string)setRow["maProfile7"] != "")
                {
                    profileCode7 = (string)setRow["maProfile7"];
                    ProfileDimensions dims7 = GetProfileDimensions(profileCode7);

                    thickness7 = dims7.Thickness;//chieu rong thanh

                    depth7 = dims7.Depth;//Chieu rong Kinh
                }
            }

            string profileCode8 = profileCode3;
            float thickness8 = thickness3, depth8 = depth3;
            if (setRow["maProfile8"] != System.DBNull.Value)
            {
                if ((string)setRow["maProfile8"] != "")
                {
                    profileCode8 = (string)setRow["maProfile8"];
                    ProfileDimensions dims8 = ProfileLookup.GetProfileDimensions(profileCode8);

                    thickness8 = dims8.Thickness;//chieu rong thanh

                    depth8 = dims8.Depth;//Chieu rong Kinh
                }
            }

            // Uses the seriesCode argument together with profile 1 to choose the cut charge.
            CutCharge cutCharge = DoorGeometry.SelectParameterSet(
                 DrawStyles.BaseOffset,
                 profileCode1,
                 seriesCode);

            string cutLabel = cutCharge.Label;
            float cutLength = cutCharge.Length;
            float cutCost = cutCharge.Cost;

            CutPattern beadJoinType = (CutPattern)(Convert.ToInt32(setRow["kieughepnep"]));//kiểu ghep nẹp
            // When madodong is null or empty, the code stays empty and both dimensions stay 0.
            string movableMullionCode = "";
            float movableMullionThickness = 0f;
            float movableMullionDepth = 0f;
            if (setRow["madodong"] != System.DBNull.Value)
            {
                if ((string)setRow["madodong"] != "")
                {
                    movableMullionCode = (string)setRow["madodong"];


                    ProfileDimensions mullionDims = ProfileLookup.GetProfileDimensions(movableMullionCode);

                    movableMullionDepth = mullionDims.Depth;//Chieu rong Kinh
                    movableMullionThickness = mullionDims.Thickness;//chieu rong thanh
                }
            }

            // Only the thickness of the meeting cover profile is kept; it is 0 when no code is
            // set.
            string meetingCoverCode = "";
            float meetingCoverThickness = 0f;
            if (setRow["maopdoidau"] != System.DBNull.Value)
            {
                if ((string)setRow["maopdoidau"] != "")
                {
                    meetingCoverCode = (string)setRow["maopdoidau"];

                    ProfileDimensions coverDims = ProfileLookup.GetProfileDimensions(meetingCoverCode);

                    meetingCoverThickness = coverDims.Thickness;//chieu rong thanh
                }
            }

            string hookCoverCode = "";
            if (setRow["maopmoc"] != System.DBNull.Value)
            {
                if ((string)setRow["maopmoc"] != "")
                {
                    hookCoverCode = (string)setRow["maopmoc"];

                    ProfileLookup.GetProfileDimensions(hookCoverCode);
                }
            }

            // These overlap, gap and allowance columns are read without null checks, so each must
            // hold a Single.
            float frameOverlap1 = (float)setRow["chomkhung1"];
            float frameOverlap2 = (float)setRow["chomkhung2"];
            float frameOverlap3 = (float)setRow["chomkhung3"];
            float frameOverlap4 = (float)setRow["chomkhung4"];
            float sashGap = (float)setRow["Khehocanhcanh"];
            float allowanceTn = (float)setRow["congtn"];
            float allowancePd = (float)setRow["congpd"];

            int frameGasketId = Convert.ToInt32(setRow["mazoangkhung"]);

            int glassGasketId = Convert.ToInt32(setRow["mazoangkinh"]);
            int brushSealId = Convert.ToInt32(setRow["mani"]);
            float glassCutAllowance = (float)setRow["congcatkinh"];
            int accessorySetId = Convert.ToInt32(setRow["madsbopk"]);//madsbopk
            int accessoryPriceId = Convert.ToInt32(setRow["magiaPk"]);
            float beadGasketGlassWidth = (float)setRow["wkinhzoangnep"];

            float bevelEdge = (float)setRow["govat"];

            // Argument order must match the ParameterSet constructor exactly: ids, eight
            // thickness/depth pairs, eight codes, cut charge, then the remaining settings.
            return new ParameterSet(
              windowSetId,
              windowTypeId,
              openingTypeId,
              cornerJoinType,
              thickness1,
              depth1,
             thickness2,
             depth2,
             thickness3,
             depth3,
             thickness4,
             depth4,
             thickness5,
             depth5,
             thickness6,
             depth6,
             thickness7,
             depth7,
             thickness8,
             depth8,
             profileCode1,
             profileCode2,
             profileCode3,
             profileCode4,
             profileCode5,
             profileCode6,
             profileCode7,
             profileCode8,
             cutLabel,
             cutLength,
             cutCost,
             beadJoinType,
             movableMullionCode,
             meetingCoverCode,
             hookCoverCode,
             frameOverlap1,
             frameOverlap2,
             frameOverlap3,
             frameOverlap4,
             sashGap,
             allowanceTn,
             allowancePd,
             frameGasketId,
             glassGasketId,
             brushSealId,
             glassCutAllowance,
             accessorySetId,
             accessoryPriceId,
             beadGasketGlassWidth,
             bevelEdge,
             movableMullionThickness,
             movableMullionDepth,
             meetingCoverThickness
                );
        }
    }
}
