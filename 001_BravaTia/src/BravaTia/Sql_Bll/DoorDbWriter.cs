/*
 * Writes the parts of a drawn frame-and-glass model (lines, outlines, profile codes, measurements,
 * accessories) into database tables over OLE DB, with one static method per table. Each method
 * takes an OleDbCommand owned by the caller, overwrites its CommandText, adds parameters in the
 * same order as the column list, runs ExecuteNonQuery and then clears the parameters. This lets
 * one command, and whatever connection or transaction the caller attached to it, serve a whole run
 * of inserts. A row is tied to its parent record only through the id argument the caller passes
 * in, and no method reads an id back. Several methods turn an id of 0 into NULL to mark a missing
 * link, and most enum arguments are stored as their integer values.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;
using System.Data.OleDb;
using System.Drawing;

namespace BravaTia.Sql_Bll
{
    /// <summary>
    /// Holds no state of its own: every member is static, and the only shared object is the command
    /// passed in. ExecuteNonQuery needs that command's Connection to be open, so the caller opens
    /// it before the first call and closes it after the last.
    /// </summary>
    public class DoorDbWriter
    {
        #region Housekhungtreo

        /// <summary>
        /// Writes one segment from ppM1 to ppM2, plus a gap width, for the record given by houseId.
        /// Each PointF becomes two Single columns in the order start X, start Y, end X, end Y.
        /// </summary>
        public static void InsertDividerLine(int houseId, PointF ppM1, PointF ppM2, float gap, OleDbCommand command)
        {
            // The OLE DB provider binds parameters by the order they are added, not by their
            // @names. Each Add below must therefore follow this column list exactly, and adding or
            // moving a column means moving its Add to the same position.
            command.CommandText = @"insert into B_duongtachkhung(maHc,pM1X,pM1Y,pM2X,pM2Y,Kheho) 
                           values(@maHc,@pM1X,@pM1Y,@pM2X,@pM2Y,@Kheho)";
            command.Parameters.Add("@maHc", OleDbType.Integer).Value = houseId;
            // PointF holds float coordinates, so Single columns take them at the same precision
            // with no rounding step in between.
            command.Parameters.Add("@pM1X", OleDbType.Single).Value = ppM1.X;
            command.Parameters.Add("@pM1Y", OleDbType.Single).Value = ppM1.Y;
            command.Parameters.Add("@pM2X", OleDbType.Single).Value = ppM2.X;
            command.Parameters.Add("@pM2Y", OleDbType.Single).Value = ppM2.Y;
            command.Parameters.Add("@Kheho", OleDbType.Single).Value = gap;
            // The affected-row count is discarded. A constraint or type error surfaces as an
            // exception thrown out of ExecuteNonQuery to the caller.
            command.ExecuteNonQuery();
            // Clearing empties the shared command for the next insert. Without it, the next
            // method's parameters would be appended after these and bound to the wrong positions.
            // If ExecuteNonQuery throws, this line is skipped, and a caller that catches the
            // exception has to clear the command before reusing it.
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes two point pairs, a pGr pair and a pM pair, plus a profile code under a house id.
        /// InsertOpeningCrossbar and InsertInnerFrameKb reuse this column shape against other
        /// tables and parent keys.
        /// </summary>
        public static void InsertOpeningSet(int houseId, PointF pointGr1, PointF pointGr2, PointF ppM1, PointF ppM2, string profileCode, OleDbCommand command)
        {
            // The column order is key, pGr1, pGr2, pM1, pM2, profile. The Add calls follow it
            // point by point, X before Y.
            command.CommandText = @"insert into B_nkOcua(maHc,pGr1X,pGr1Y,pGr2X,pGr2Y,pM1X,pM1Y,pM2X,pM2Y,maProfile) 
                           values(@maHc,@pGr1X,@pGr1Y,@pGr2X,@pGr2Y,@pM1X,@pM1Y,@pM2X,@pM2Y,@maProfile)";
            command.Parameters.Add("@maHc", OleDbType.Integer).Value = houseId;
            command.Parameters.Add("@pGr1X", OleDbType.Single).Value = pointGr1.X;
            command.Parameters.Add("@pGr1Y", OleDbType.Single).Value = pointGr1.Y;
            command.Parameters.Add("@pGr2X", OleDbType.Single).Value = pointGr2.X;
            command.Parameters.Add("@pGr2Y", OleDbType.Single).Value = pointGr2.Y;
            command.Parameters.Add("@pM1X", OleDbType.Single).Value = ppM1.X;
            command.Parameters.Add("@pM1Y", OleDbType.Single).Value = ppM1.Y;
            command.Parameters.Add("@pM2X", OleDbType.Single).Value = ppM2.X;
            command.Parameters.Add("@pM2Y", OleDbType.Single).Value = ppM2.Y;
            // No Size is given for VarChar, so the parameter length is taken from the string value
            // when the command runs.
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = profileCode;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes a row carrying only the parent house id. The other columns of B_oCua get whatever
        /// the table supplies. Nothing is returned, so a caller that needs the new row's key must
        /// query for it separately.
        /// </summary>
        public static void InsertSashRecord(int houseId, OleDbCommand command)
        {
            command.CommandText = @"insert into B_oCua(maHc) values(@maHc)";
            command.Parameters.Add("@maHc", OleDbType.Integer).Value = houseId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        #endregion Housekhungtreo

        #region Mocua

        /// <summary>
        /// Writes the whole outline of one opening group in a single row. This covers four pGr
        /// corner points, twelve path points p1 to p12, a direction code and two arcs, each given
        /// by a radius and a center (pR with pptam, pR2 with secondCenter). There are 40 columns: 1
        /// key, 8 corner values, 24 path values and 7 for direction and arcs. The Add calls must
        /// stay in step with that count and order.
        /// </summary>
        public static void InsertSashGroupPath(int openingId, PointF pointGr1, PointF pointGr2, PointF pointGr3, PointF pointGr4, PointF pp1, PointF pp2, PointF pp3, PointF pp4, PointF pp5, PointF pp6, PointF pp7, PointF pp8, PointF pp9, PointF pp10, PointF pp11, PointF pp12, int directionCode, float pR, PointF pptam, float pR2, PointF secondCenter, OleDbCommand command)
        {
            command.CommandText = @"insert into C_oCuaGrpath(maOcua,pGr1X,pGr1Y,pGr2X,pGr2Y,pGr3X,pGr3Y,pGr4X,pGr4Y,p1X,p1Y,p2X,p2Y,p3X,p3Y,p4X,p4Y,p5X,p5Y,p6X,p6Y,p7X,p7Y,p8X,p8Y,p9X,p9Y,p10X,p10Y,p11X,p11Y,p12X,p12Y,mahd,R,ptamX,ptamY,R2,ptam2X,ptam2Y) 
            values(@maOcua,@pGr1X,@pGr1Y,@pGr2X,@pGr2Y,@pGr3X,@pGr3Y,@pGr4X,@pGr4Y,@p1X,@p1Y,@p2X,@p2Y,@p3X,@p3Y,@p4X,@p4Y,@p5X,@p5Y,@p6X,@p6Y,@p7X,@p7Y,@p8X,@p8Y,@p9X,@p9Y,@p10X,@p10Y,@p11X,@p11Y,@p12X,@p12Y,@mahd,@R,@ptamX,@ptamY,@R2,@ptam2X,@ptam2Y)";
            // The key here is an opening id (maOcua), not the house id used by the methods above.
            command.Parameters.Add("@maOcua", OleDbType.Integer).Value = openingId;
            command.Parameters.Add("@pGr1X", OleDbType.Single).Value = pointGr1.X;
            command.Parameters.Add("@pGr1Y", OleDbType.Single).Value = pointGr1.Y;
            command.Parameters.Add("@pGr2X", OleDbType.Single).Value = pointGr2.X;
            command.Parameters.Add("@pGr2Y", OleDbType.Single).Value = pointGr2.Y;
            command.Parameters.Add("@pGr3X", OleDbType.Single).Value = pointGr3.X;
            command.Parameters.Add("@pGr3Y", OleDbType.Single).Value = pointGr3.Y;
            command.Parameters.Add("@pGr4X", OleDbType.Single).Value = pointGr4.X;
            command.Parameters.Add("@pGr4Y", OleDbType.Single).Value = pointGr4.Y;
            // The twelve path points go in strictly by number, p1 through p12. Since binding is
            // positional, passing them to the method in a different order stores them under the
            // wrong columns without any error.
            command.Parameters.Add("@p1X", OleDbType.Single).Value = pp1.X;
            command.Parameters.Add("@p1Y", OleDbType.Single).Value = pp1.Y;
            command.Parameters.Add("@p2X", OleDbType.Single).Value = pp2.X;
            command.Parameters.Add("@p2Y", OleDbType.Single).Value = pp2.Y;
            command.Parameters.Add("@p3X", OleDbType.Single).Value = pp3.X;
            command.Parameters.Add("@p3Y", OleDbType.Single).Value = pp3.Y;
            command.Parameters.Add("@p4X", OleDbType.Single).Value = pp4.X;
            command.Parameters.Add("@p4Y", OleDbType.Single).Value = pp4.Y;
            command.Parameters.Add("@p5X", OleDbType.Single).Value = pp5.X;
            command.Parameters.Add("@p5Y", OleDbType.Single).Value = pp5.Y;
            command.Parameters.Add("@p6X", OleDbType.Single).Value = pp6.X;
            command.Parameters.Add("@p6Y", OleDbType.Single).Value = pp6.Y;
            command.Parameters.Add("@p7X", OleDbType.Single).Value = pp7.X;
            command.Parameters.Add("@p7Y", OleDbType.Single).Value = pp7.Y;
            command.Parameters.Add("@p8X", OleDbType.Single).Value = pp8.X;
            command.Parameters.Add("@p8Y", OleDbType.Single).Value = pp8.Y;
            command.Parameters.Add("@p9X", OleDbType.Single).Value = pp9.X;
            command.Parameters.Add("@p9Y", OleDbType.Single).Value = pp9.Y;
            command.Parameters.Add("@p10X", OleDbType.Single).Value = pp10.X;
            command.Parameters.Add("@p10Y", OleDbType.Single).Value = pp10.Y;
            command.Parameters.Add("@p11X", OleDbType.Single).Value = pp11.X;
            command.Parameters.Add("@p11Y", OleDbType.Single).Value = pp11.Y;
            command.Parameters.Add("@p12X", OleDbType.Single).Value = pp12.X;
            command.Parameters.Add("@p12Y", OleDbType.Single).Value = pp12.Y;
            // Declared as TinyInt, a one-byte OLE DB type, so directionCode must stay small enough
            // for a single byte even though the argument is an int.
            command.Parameters.Add("@mahd", OleDbType.TinyInt).Value = directionCode;
            // Both arcs are always written and there is no NULL branch. A caller with only one
            // arc, or none, still has to supply values for R, R2 and both centers.
            command.Parameters.Add("@R", OleDbType.Single).Value = pR;
            command.Parameters.Add("@ptamX", OleDbType.Single).Value = pptam.X;
            command.Parameters.Add("@ptamY", OleDbType.Single).Value = pptam.Y;
            command.Parameters.Add("@R2", OleDbType.Single).Value = pR2;
            command.Parameters.Add("@ptam2X", OleDbType.Single).Value = secondCenter.X;
            command.Parameters.Add("@ptam2Y", OleDbType.Single).Value = secondCenter.Y;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Same column shape as InsertOpeningSet, but keyed by an opening id and written to
        /// C_nepngangOcua. One call writes one row, so several bars under one opening need several
        /// calls.
        /// </summary>
        public static void InsertOpeningCrossbar(int openingId, PointF pointGr1, PointF pointGr2, PointF ppM1, PointF ppM2, string profileCode, OleDbCommand command)
        {
            command.CommandText = @"insert into C_nepngangOcua(maOcua,pGr1X,pGr1Y,pGr2X,pGr2Y,pM1X,pM1Y,pM2X,pM2Y,maProfile) 
                           values(@maOcua,@pGr1X,@pGr1Y,@pGr2X,@pGr2Y,@pM1X,@pM1Y,@pM2X,@pM2Y,@maProfile)";
            command.Parameters.Add("@maOcua", OleDbType.Integer).Value = openingId;
            command.Parameters.Add("@pGr1X", OleDbType.Single).Value = pointGr1.X;
            command.Parameters.Add("@pGr1Y", OleDbType.Single).Value = pointGr1.Y;
            command.Parameters.Add("@pGr2X", OleDbType.Single).Value = pointGr2.X;
            command.Parameters.Add("@pGr2Y", OleDbType.Single).Value = pointGr2.Y;
            command.Parameters.Add("@pM1X", OleDbType.Single).Value = ppM1.X;
            command.Parameters.Add("@pM1Y", OleDbType.Single).Value = ppM1.Y;
            command.Parameters.Add("@pM2X", OleDbType.Single).Value = ppM2.X;
            command.Parameters.Add("@pM2Y", OleDbType.Single).Value = ppM2.Y;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = profileCode;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Extends that shape with innerFrameKind, written to KieuNk after the profile code as a
        /// one-byte value.
        /// </summary>
        public static void InsertInnerFrameKb(int openingId, PointF pointGr1, PointF pointGr2, PointF ppM1, PointF ppM2, string profileCode, int innerFrameKind, OleDbCommand command)
        {
            command.CommandText = @"insert into C_noikhungKb(maOcua,pGr1X,pGr1Y,pGr2X,pGr2Y,pM1X,pM1Y,pM2X,pM2Y,maProfile,KieuNk) 
                           values(@maOcua,@pGr1X,@pGr1Y,@pGr2X,@pGr2Y,@pM1X,@pM1Y,@pM2X,@pM2Y,@maProfile,@KieuNk)";
            command.Parameters.Add("@maOcua", OleDbType.Integer).Value = openingId;
            command.Parameters.Add("@pGr1X", OleDbType.Single).Value = pointGr1.X;
            command.Parameters.Add("@pGr1Y", OleDbType.Single).Value = pointGr1.Y;
            command.Parameters.Add("@pGr2X", OleDbType.Single).Value = pointGr2.X;
            command.Parameters.Add("@pGr2Y", OleDbType.Single).Value = pointGr2.Y;
            command.Parameters.Add("@pM1X", OleDbType.Single).Value = ppM1.X;
            command.Parameters.Add("@pM1Y", OleDbType.Single).Value = ppM1.Y;
            command.Parameters.Add("@pM2X", OleDbType.Single).Value = ppM2.X;
            command.Parameters.Add("@pM2Y", OleDbType.Single).Value = ppM2.Y;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = profileCode;
            // This parameter closes the list, matching KieuNk as the last column of the insert.
            command.Parameters.Add("@KieuNk", OleDbType.TinyInt).Value = innerFrameKind;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes a parent-only row under an opening id, like InsertSashRecord does for a house id.
        /// </summary>
        public static void InsertFrameOutline(int openingId, OleDbCommand command)
        {
            command.CommandText = @"insert into C_khungbaoN(maOcua) values(@maOcua)";
            command.Parameters.Add("@maOcua", OleDbType.Integer).Value = openingId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Reads its values from a DoorPanel4 rather than loose arguments. Label fills maProfile
        /// and IsSplit fills the Boolean chan column, and no geometry is stored for this row.
        /// </summary>
        public static void InsertOuterOpening(int openingId, DoorPanel4 panel, OleDbCommand command)
        {
            command.CommandText = @"insert into C_NepopngoaiOc(maOcua,maProfile,chan) 
                           values(@maOcua,@maProfile,@chan)";
            command.Parameters.Add("@maOcua", OleDbType.Integer).Value = openingId;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = panel.Label;
            command.Parameters.Add("@chan", OleDbType.Boolean).Value = panel.IsSplit;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Same pattern for a PlainFrame: Label, IsSplit and Material fill maProfile, chan and
        /// somat in that order.
        /// </summary>
        public static void InsertChannelPipe(int openingId, PlainFrame frame, OleDbCommand command)
        {
            command.CommandText = @"insert into C_chanphao(maOcua,maProfile,chan,somat) 
                           values(@maOcua,@maProfile,@chan,@somat)";
            command.Parameters.Add("@maOcua", OleDbType.Integer).Value = openingId;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = frame.Label;
            command.Parameters.Add("@chan", OleDbType.Boolean).Value = frame.IsSplit;
            command.Parameters.Add("@somat", OleDbType.VarChar).Value = frame.Material;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// For a DoorPanel3, Width fills chomtuong ahead of the profile code. IsDoubleSided fills
        /// chan here, where the two methods above put IsSplit, so which flag lands in chan depends
        /// on the table.
        /// </summary>
        public static void InsertPipeOpening(int openingId, DoorPanel3 panel, OleDbCommand command)
        {
            command.CommandText = @"insert into C_phaoOc(maOcua,chomtuong,maProfile,chan,somat) 
                           values(@maOcua,@chomtuong,@maProfile,@chan,@somat)";
            command.Parameters.Add("@maOcua", OleDbType.Integer).Value = openingId;
            command.Parameters.Add("@chomtuong", OleDbType.Single).Value = panel.Width;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = panel.Label;
            // The Boolean OLE DB type maps the bool directly. No 0/1 conversion is done in code.
            command.Parameters.Add("@chan", OleDbType.Boolean).Value = panel.IsDoubleSided;
            command.Parameters.Add("@somat", OleDbType.VarChar).Value = panel.Style;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        #endregion Mocua

        #region doBao
        /// <summary>
        /// Writes a parent-only row under a frame id (maKb). The D_ tables below are keyed by this
        /// frame id rather than by opening id.
        /// </summary>
        public static void InsertKbDimension(int frameId, OleDbCommand command)
        {
            command.CommandText = @"insert into D_dokbN(maKb) values(@maKb)";
            command.Parameters.Add("@maKb", OleDbType.Integer).Value = frameId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Parent-only row under the same frame id, written to the glass table D_kinhkbN.
        /// </summary>
        public static void InsertKbGlass(int frameId, OleDbCommand command)
        {
            command.CommandText = @"insert into D_kinhkbN(maKb) values(@maKb)";
            command.Parameters.Add("@maKb", OleDbType.Integer).Value = frameId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Stores only two of the panel's points, OuterFourth before OuterThird, matching the
        /// p4-before-p3 column order. Swapping the Add calls without swapping the columns would
        /// store each point under the other's name.
        /// </summary>
        public static void InsertKbChannel(int frameId, DoorPanel2 panel, OleDbCommand command)
        {
            command.CommandText = @"insert into D_thanhkbchan(maKb,p4X,p4Y,p3X,p3Y,maProfile,vitri) 
                           values(@maKb,@p4X,@p4Y,@p3X,@p3Y,@maProfile,@vitri)";
            command.Parameters.Add("@maKb", OleDbType.Integer).Value = frameId;
            command.Parameters.Add("@p4X", OleDbType.Single).Value = panel.OuterFourth.X;
            command.Parameters.Add("@p4Y", OleDbType.Single).Value = panel.OuterFourth.Y;
            command.Parameters.Add("@p3X", OleDbType.Single).Value = panel.OuterThird.X;
            command.Parameters.Add("@p3Y", OleDbType.Single).Value = panel.OuterThird.Y;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = panel.Label;
            // EdgePosition is written as text after the profile code, so it must convert to a
            // string value the VarChar parameter accepts.
            command.Parameters.Add("@vitri", OleDbType.VarChar).Value = panel.EdgePosition;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        #endregion doBao

        #region KinhBao
        /// <summary>
        /// Parent-only row under a glass-frame id (makinhkb), which keys every E_ table below.
        /// </summary>
        public static void InsertTopFrame(int glassFrameId, OleDbCommand command)
        {
            command.CommandText = @"insert into E_khungbaoT(makinhkb) values(@makinhkb)";
            command.Parameters.Add("@makinhkb", OleDbType.Integer).Value = glassFrameId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Records one outline against the glass frame, writing the outline's Id, Name and Width in
        /// that order after the key.
        /// </summary>
        public static void InsertGlassPolyline(int glassFrameId, OffsetOutline outline, OleDbCommand command)
        {
            command.CommandText = @"insert into E_kinhPolyline(makinhkb,madskinh,manep,wTnep) 
                           values(@makinhkb,@madskinh,@manep,@wTnep)";
            command.Parameters.Add("@makinhkb", OleDbType.Integer).Value = glassFrameId;
            command.Parameters.Add("@madskinh", OleDbType.Integer).Value = outline.Id;
            command.Parameters.Add("@manep", OleDbType.VarChar).Value = outline.Name;
            command.Parameters.Add("@pMK1X", OleDbType.Single).Value = outline.Width;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Stores the door frame's Category in the maProfile column. No geometry is kept for this
        /// row.
        /// </summary>
        public static void InsertDoPolyline(int glassFrameId, DoorFrame doorFrame, OleDbCommand command)
        {
            command.CommandText = @"insert into E_doPolyline(makinhkb,maProfile) 
                           values(@makinhkb,@maProfile)";
            command.Parameters.Add("@makinhkb", OleDbType.Integer).Value = glassFrameId;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = doorFrame.Category;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes one diagonal measure: three point pairs (anchor MK, segment A, segment B), a kind
        /// and a style. These are followed by up to two extra corner points taken from
        /// connector.ExtraPoints.
        /// </summary>
        public static void InsertDiagonalMeasure(int glassFrameId, ConnectorShape connector, OleDbCommand command)
        {
            command.CommandText = @"insert into E_docheo(makinhkb,pMK1X,pMK1Y,pMK2X,pMK2Y,pAK1X,pAK1Y,pAK2X,pAK2Y,pBK1X,pBK1Y,pBK2X,pBK2Y,maProfile,thuocve,pgoc1X,pgoc1Y,pgoc2X,pgoc2Y) 
                           values(@makinhkb,@pMK1X,@pMK1Y,@pMK2X,@pMK2Y,@pAK1X,@pAK1Y,@pAK2X,@pAK2Y,@pBK1X,@pBK1Y,@pBK2X,@pBK2Y,@maProfile,@thuocve,@pgoc1X,@pgoc1Y,@pgoc2X,@pgoc2Y)";
            command.Parameters.Add("@makinhkb", OleDbType.Integer).Value = glassFrameId;
            // Each pair goes start then end, X then Y. That gives twelve Singles before the two
            // text columns.
            command.Parameters.Add("@pMK1X", OleDbType.Single).Value = connector.AnchorStart.X;
            command.Parameters.Add("@pMK1Y", OleDbType.Single).Value = connector.AnchorStart.Y;
            command.Parameters.Add("@pMK2X", OleDbType.Single).Value = connector.AnchorEnd.X;
            command.Parameters.Add("@pMK2Y", OleDbType.Single).Value = connector.AnchorEnd.Y;
            command.Parameters.Add("@pAK1X", OleDbType.Single).Value = connector.SegmentAStart.X;
            command.Parameters.Add("@pAK1Y", OleDbType.Single).Value = connector.SegmentAStart.Y;
            command.Parameters.Add("@pAK2X", OleDbType.Single).Value = connector.SegmentAEnd.X;
            command.Parameters.Add("@pAK2Y", OleDbType.Single).Value = connector.SegmentAEnd.Y;
            command.Parameters.Add("@pBK1X", OleDbType.Single).Value = connector.SegmentBStart.X;
            command.Parameters.Add("@pBK1Y", OleDbType.Single).Value = connector.SegmentBStart.Y;
            command.Parameters.Add("@pBK2X", OleDbType.Single).Value = connector.SegmentBEnd.X;
            command.Parameters.Add("@pBK2Y", OleDbType.Single).Value = connector.SegmentBEnd.Y;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = connector.Kind;
            command.Parameters.Add("@thuocve", OleDbType.VarChar).Value = connector.Style;
            // The three count checks are mutually exclusive, so the four pgoc parameters are added
            // exactly once whatever the count. ExtraPoints must not be null, because its Count is
            // read before any branch runs. With no extra points, all four corner columns are
            // stored as NULL.
            if (connector.ExtraPoints.Count == 0)
            {
                command.Parameters.Add("@pgoc1X", OleDbType.Single).Value = System.DBNull.Value;
                command.Parameters.Add("@pgoc1Y", OleDbType.Single).Value = System.DBNull.Value;
                command.Parameters.Add("@pgoc2X", OleDbType.Single).Value = System.DBNull.Value;
                command.Parameters.Add("@pgoc2Y", OleDbType.Single).Value = System.DBNull.Value;
            }
            // With one extra point, it fills pgoc1 and the pgoc2 pair is NULL.
            if (connector.ExtraPoints.Count == 1)
            {
                command.Parameters.Add("@pgoc1X", OleDbType.Single).Value = connector.ExtraPoints[0].X;
                command.Parameters.Add("@pgoc1Y", OleDbType.Single).Value = connector.ExtraPoints[0].Y;
                command.Parameters.Add("@pgoc2X", OleDbType.Single).Value = System.DBNull.Value;
                command.Parameters.Add("@pgoc2Y", OleDbType.Single).Value = System.DBNull.Value;
            }
            // With two or more, only ExtraPoints[0] and [1] are written. For example, with five
            // points, indexes 2 to 4 are dropped.
            if (connector.ExtraPoints.Count >= 2)
            {
                command.Parameters.Add("@pgoc1X", OleDbType.Single).Value = connector.ExtraPoints[0].X;
                command.Parameters.Add("@pgoc1Y", OleDbType.Single).Value = connector.ExtraPoints[0].Y;
                command.Parameters.Add("@pgoc2X", OleDbType.Single).Value = connector.ExtraPoints[1].X;
                command.Parameters.Add("@pgoc2Y", OleDbType.Single).Value = connector.ExtraPoints[1].Y;
            }
            // By this point the pgoc parameters sit last, matching their place at the end of the
            // column list.
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes one measure from a PanelComponent under a glass-frame id. StartPoint and EndPoint
        /// fill the pGr pair, CornerPoint and PivotPoint fill the pMK pair, and then the kind and
        /// label follow.
        /// </summary>
        public static void InsertHumidityMeasure(int glassFrameId, PanelComponent pdoAm, OleDbCommand command)
        {
            command.CommandText = @"insert into E_doAm(makinhkb,pGr1X,pGr1Y,pGr2X,pGr2Y,pMK1X,pMK1Y,pMK2X,pMK2Y,Kieudo,maProfile) 
                           values(@makinhkb,@pGr1X,@pGr1Y,@pGr2X,@pGr2Y,@pMK1X,@pMK1Y,@pMK2X,@pMK2Y,@Kieudo,@maProfile)";
            command.Parameters.Add("@makinhkb", OleDbType.Integer).Value = glassFrameId;
            command.Parameters.Add("@pGr1X", OleDbType.Single).Value = pdoAm.StartPoint.X;
            command.Parameters.Add("@pGr1Y", OleDbType.Single).Value = pdoAm.StartPoint.Y;
            command.Parameters.Add("@pGr2X", OleDbType.Single).Value = pdoAm.EndPoint.X;
            command.Parameters.Add("@pGr2Y", OleDbType.Single).Value = pdoAm.EndPoint.Y;
            command.Parameters.Add("@pMK1X", OleDbType.Single).Value = pdoAm.CornerPoint.X;
            command.Parameters.Add("@pMK1Y", OleDbType.Single).Value = pdoAm.CornerPoint.Y;
            command.Parameters.Add("@pMK2X", OleDbType.Single).Value = pdoAm.PivotPoint.X;
            command.Parameters.Add("@pMK2Y", OleDbType.Single).Value = pdoAm.PivotPoint.Y;
            // The enum is stored by its numeric value, so renumbering Orientation's members would
            // change the meaning of rows already saved.
            command.Parameters.Add("@Kieudo", OleDbType.TinyInt).Value = (int)pdoAm.Orientation;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = pdoAm.LabelText;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }
        #endregion KinhBao
        #region KinhBaodoChinh
        /// <summary>
        /// Writes a parent-only row to F_kinhkbT for a main-frame id. The F_ tables are keyed by
        /// main-frame and polyline ids rather than by the ids used above.
        /// </summary>
        public static void InsertKbGlassTop(int mainFrameId, OleDbCommand command)
        {
            command.CommandText = @"insert into F_kinhkbT(maKbdc) values(@maKbdc)";
            command.Parameters.Add("@maKb", OleDbType.Integer).Value = mainFrameId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes a parent-only row under a polyline id into the Tamdo polyline table.
        /// </summary>
        public static void InsertPolylineTamdo(int polylineId, OleDbCommand command)
        {
            command.CommandText = @"insert into F_duongPolyline_Tamdo(madoPolyline) 
                           values(@madoPolyline)";
            command.Parameters.Add("@madoPolyline", OleDbType.VarChar).Value = polylineId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Same single-key insert into the BaoDo polyline table. Only the table name differs from
        /// the method above.
        /// </summary>
        public static void InsertPolylineBaoDo(int polylineId, OleDbCommand command)
        {
            command.CommandText = @"insert into F_duongPolylineK_BaoDoPLL(madoPolyline) 
                           values(@madoPolyline)";
            command.Parameters.Add("@madoPolyline", OleDbType.VarChar).Value = polylineId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }
        #endregion KinhBaodoChinh
        #region Canhcua
        /// <summary>
        /// Writes one row of opening settings: two optional glass-frame links, a sill flag with its
        /// gap, list and join ids, an equal-width flag, widths, a gap, two rail codes and a lock
        /// direction. That comes to 13 columns, matched one for one by the Add calls below.
        /// </summary>
        public static void InsertSashEdge(int glassFrameId, int mainGlassFrameId, bool hasSill, float sillGap, int sashListId, int sashJoinType, bool equalSashes, float leftSashWidth, float mullionWidth, float sashGap, string frameRailCode, string sashRailCode, DirectionType lockDirection, OleDbCommand command)
        {
            int equalSashesIndex;
            // BoolToIndex turns the flag into the integer stored in the one-byte canhbangnhau
            // column.
            equalSashesIndex = ConversionHelpers.BoolToIndex(equalSashes);

            command.CommandText = @"insert into G_OCanhcua(makinhkb,makinhkbdc,chan,hochan,madsbocua,makieughepCc,canhbangnhau,Rongcanhtrai,wTthanhmoc,khehoCc,maraytrenkhung,maraytrencanh,huongKhoachot) 
                           values(@makinhkb,@makinhkbdc,@chan,@hochan,@madsbocua,@makieughepCc,@canhbangnhau,@Rongcanhtrai,@wTthanhmoc,@khehoCc,@maraytrenkhung,@maraytrencanh,@huongKhoachot)";
            // An id of 0 means no link and becomes NULL. For example, glassFrameId 0 with
            // mainGlassFrameId 12 stores NULL in makinhkb and 12 in makinhkbdc. When both are 0,
            // neither link is stored.
            if (glassFrameId != 0)
                command.Parameters.Add("@makinhkb", OleDbType.Integer).Value = glassFrameId;
            else
                command.Parameters.Add("@makinhkb", OleDbType.Integer).Value = System.DBNull.Value;
            if (mainGlassFrameId != 0)
                command.Parameters.Add("@makinhkbdc", OleDbType.Integer).Value = mainGlassFrameId;
            else
                command.Parameters.Add("@makinhkbdc", OleDbType.Integer).Value = System.DBNull.Value;
            // hasSill and sillGap are written independently, so a gap is stored even when hasSill
            // is false.
            command.Parameters.Add("@chan", OleDbType.Boolean).Value = hasSill;
            command.Parameters.Add("@hochan", OleDbType.Single).Value = sillGap;
            command.Parameters.Add("@madsbocua", OleDbType.Integer).Value = sashListId;
            // sashJoinType goes into a one-byte column, so it must stay within a single byte.
            command.Parameters.Add("@makieughepCc", OleDbType.TinyInt).Value = sashJoinType;
            command.Parameters.Add("@canhbangnhau", OleDbType.TinyInt).Value = equalSashesIndex;
            command.Parameters.Add("@Rongcanhtrai", OleDbType.Single).Value = leftSashWidth;
            command.Parameters.Add("@wTthanhmoc", OleDbType.Single).Value = mullionWidth;
            command.Parameters.Add("@khehoCc", OleDbType.Single).Value = sashGap;
            command.Parameters.Add("@maraytrenkhung", OleDbType.VarChar).Value = frameRailCode;
            command.Parameters.Add("@maraytrencanh", OleDbType.VarChar).Value = sashRailCode;
            // lockDirection is assigned as the DirectionType value itself, not cast to int as the
            // other enums in this class are. The text that reaches the VarChar column comes from
            // the provider's conversion of that value.
            command.Parameters.Add("@huongKhoachot", OleDbType.VarChar).Value = lockDirection;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }
        #endregion Canhcua

        #region Cua
        /// <summary>
        /// Writes an opening's name and eight part codes taken from a DoorAssembly2. ProfileCode
        /// through TrimCode fill maProfile1 through maProfile8 in that order, so the slot number is
        /// the only thing telling the codes apart. Code that reads them back must use the same
        /// order.
        /// </summary>
        public static void InsertSashProfiles(int sashOpeningId, string sashName, DoorAssembly2 pCanhcua, OleDbCommand command)
        {
            command.CommandText = @"insert into H_Canhcua(maOcc,tenCanhcua,maProfile1,maProfile2,maProfile3,maProfile4,maProfile5,maProfile6,maProfile7,maProfile8) 
                           values(@maOcc,@tenCanhcua,@maProfile1,@maProfile2,@maProfile3,@maProfile4,@maProfile5,@maProfile6,@maProfile7,@maProfile8)";
            // The key is the opening id maOcc, which keys every H_ table in this region.
            command.Parameters.Add("@maOcc", OleDbType.Integer).Value = sashOpeningId;
            command.Parameters.Add("@tenCanhcua", OleDbType.VarChar).Value = sashName;

            command.Parameters.Add("@maProfile1", OleDbType.VarChar).Value = pCanhcua.ProfileCode;
            command.Parameters.Add("@maProfile2", OleDbType.VarChar).Value = pCanhcua.FrameCode;
            command.Parameters.Add("@maProfile3", OleDbType.VarChar).Value = pCanhcua.SashCode;
            command.Parameters.Add("@maProfile4", OleDbType.VarChar).Value = pCanhcua.HandleCode;
            command.Parameters.Add("@maProfile5", OleDbType.VarChar).Value = pCanhcua.HingeCode;
            command.Parameters.Add("@maProfile6", OleDbType.VarChar).Value = pCanhcua.LockCode;
            command.Parameters.Add("@maProfile7", OleDbType.VarChar).Value = pCanhcua.GlassCode;
            command.Parameters.Add("@maProfile8", OleDbType.VarChar).Value = pCanhcua.TrimCode;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Copies five PanelSettings values into the rail-settings row. The property names do not
        /// match the column names (RotationZ goes to congtrai, ScaleFactor to congphai,
        /// DefaultHeightLimit to khoangcachvit, IsVisible to bangtuong, IsLocked to
        /// chiatheoKinhvach), so this list is the only record of which property lands where.
        /// </summary>
        public static void InsertRayParameters(int sashOpeningId, PanelSettings settings, OleDbCommand command)
        {
            command.CommandText = @"insert into H_ThongsoRayThietlap(maOcc,congtrai,congphai,khoangcachvit,bangtuong,chiatheoKinhvach) 
                           values(@maOcc,@congtrai,@congphai,@khoangcachvit,@bangtuong,@chiatheoKinhvach)";
            command.Parameters.Add("@maOcc", OleDbType.Integer).Value = sashOpeningId;
            command.Parameters.Add("@congtrai", OleDbType.Single).Value = settings.RotationZ;
            command.Parameters.Add("@congphai", OleDbType.Single).Value = settings.ScaleFactor;
            command.Parameters.Add("@khoangcachvit", OleDbType.Single).Value = settings.DefaultHeightLimit;
            command.Parameters.Add("@bangtuong", OleDbType.Boolean).Value = settings.IsVisible;
            command.Parameters.Add("@chiatheoKinhvach", OleDbType.Boolean).Value = settings.IsLocked;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes how an accessory set was chosen. The SealType is cast to int for the one-byte
        /// kieuchonpk, followed by the set list id and a price level that also has to fit one byte.
        /// </summary>
        public static void InsertAccessorySet(int sashOpeningId, SealType selectionType, int accessorySetListId, int priceLevel, OleDbCommand command)
        {
            int selectionTypeValue;
            selectionTypeValue = (int)(selectionType);
            command.CommandText = @"insert into H_BoPhukienKc(maOcc,kieuchonpk,madsBopk,magiaPk) 
                           values(@maOcc,@kieuchonpk,@madsBopk,@magiaPk)";
            command.Parameters.Add("@maOcc", OleDbType.Integer).Value = sashOpeningId;
            command.Parameters.Add("@kieuchonpk", OleDbType.TinyInt).Value = selectionTypeValue;
            command.Parameters.Add("@madsBopk", OleDbType.Integer).Value = accessorySetListId;
            command.Parameters.Add("@magiaPk", OleDbType.TinyInt).Value = priceLevel;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes one accessory symbol placement: its Origin as X and Y, its Side as text, its
        /// PartCode as an integer and its Scale as a Single.
        /// </summary>
        public static void InsertAccessoryPosition(int sashOpeningId, DoorSymbol symbol, OleDbCommand command)
        {
            command.CommandText = @"insert into H_phukienBVchangexy(maOcc,pXstart,pYstart,vitri,maphukien,bosung) 
                           values(@maOcc,@pXstart,@pYstart,@vitri,@maphukien,@bosung)";
            command.Parameters.Add("@maOcc", OleDbType.Integer).Value = sashOpeningId;
            // Positional binding means these two values fill pXstart and pYstart by their place in
            // the list.
            command.Parameters.Add("pXstart", OleDbType.Single).Value = symbol.Origin.X;
            command.Parameters.Add("pYstart", OleDbType.Single).Value = symbol.Origin.Y;
            command.Parameters.Add("@vitri", OleDbType.VarChar).Value = symbol.Side;
            command.Parameters.Add("@maphukien", OleDbType.Integer).Value = symbol.PartCode;
            command.Parameters.Add("@bosung", OleDbType.Single).Value = symbol.Scale;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes one size annotation from an ArcSegment. Its two points, radius, kind, style,
        /// accessory, weight, layer and accessory code fill the 12 columns in order, with
        /// AccessoryCode last as a one-byte value.
        /// </summary>
        public static void InsertAccessorySize(int sashOpeningId, ArcSegment arcSegment, OleDbCommand command)
        {
            command.CommandText = @"insert into H_KichthuocLoPkChangexy(maOcc,pXA,pYA,pXB,pYB,R,kieukt,vitri,thuove,exLineScale,hienthiBvtk,slLokinh) 
                           values(@maOcc,@pXA,@pYA,@pXB,@pYB,@R,@kieukt,@vitri,@thuove,@exLineScale,@hienthiBvtk,@slLokinh)";
            command.Parameters.Add("@maOcc", OleDbType.Integer).Value = sashOpeningId;
            command.Parameters.Add("@pXA", OleDbType.Single).Value = arcSegment.PointA.X;
            command.Parameters.Add("@pYA", OleDbType.Single).Value = arcSegment.PointA.Y;
            command.Parameters.Add("@pXB", OleDbType.Single).Value = arcSegment.PointB.X;
            command.Parameters.Add("@pYB", OleDbType.Single).Value = arcSegment.PointB.Y;
            command.Parameters.Add("@R", OleDbType.Single).Value = arcSegment.Radius;
            command.Parameters.Add("@kieukt", OleDbType.VarChar).Value = arcSegment.Kind;
            command.Parameters.Add("@vitri", OleDbType.VarChar).Value = arcSegment.Style;
            command.Parameters.Add("@thuove", OleDbType.VarChar).Value = arcSegment.Accessory;
            command.Parameters.Add("@exLineScale", OleDbType.Single).Value = arcSegment.Weight;
            command.Parameters.Add("@hienthiBvtk", OleDbType.VarChar).Value = arcSegment.Layer;
            // slLokinh is declared TinyInt, so AccessoryCode must fit a single byte.
            command.Parameters.Add("@slLokinh", OleDbType.TinyInt).Value = arcSegment.AccessoryCode;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }
        #endregion Cua
        #region Bophukien
        /// <summary>
        /// Writes one accessory line of a set: which accessory and how many. Nothing here checks
        /// for an existing row with the same set and accessory, so calling twice writes two rows
        /// unless the table rejects it.
        /// </summary>
        public static void InsertAccessoryCount(int accessorySetId, int accessoryListId, int quantity, OleDbCommand command)
        {
            command.CommandText = @"insert into I_phukiencc (maBopk,madspk,Soluongpk) 
                           values(@maBopk,@madspk,@Soluongpk)";
            command.Parameters.Add("@maBopk", OleDbType.Integer).Value = accessorySetId;
            command.Parameters.Add("@madspk", OleDbType.Integer).Value = accessoryListId;
            // A quantity of zero or below is written as given. There is no range check in this
            // method.
            command.Parameters.Add("@Soluongpk", OleDbType.Integer).Value = quantity;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }
        #endregion Bophukien

        #region Ocanh
        /// <summary>
        /// Writes a parent-only row under an opening id (maCc), which keys every I_ table below.
        /// </summary>
        public static void InsertGlassCc(int sashId, OleDbCommand command)
        {
            command.CommandText = @"insert into I_kinhcc(maCc) values(@maCc)";
            command.Parameters.Add("@maCc", OleDbType.Integer).Value = sashId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Same single-key insert, into the measure table I_docc.
        /// </summary>
        public static void InsertMeasureCc(int sashId, OleDbCommand command)
        {
            command.CommandText = @"insert into I_docc(maCc) values(@maCc)";
            command.Parameters.Add("@maCc", OleDbType.Integer).Value = sashId;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes an opening id with one profile code. InsertCcPivot and InsertCcMoc have the
        /// identical shape and differ only in the target table.
        /// </summary>
        public static void InsertCcDodong(int sashId, string profileCode, OleDbCommand command)
        {
            command.CommandText = @"insert into I_Dodong(maCc,maProfile) 
                               values(@maCc,@maProfile)";
            command.Parameters.Add("@maCc", OleDbType.Integer).Value = sashId;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = profileCode;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Same two columns as InsertCcDodong, written to I_opdoidau.
        /// </summary>
        public static void InsertCcPivot(int sashId, string profileCode, OleDbCommand command)
        {
            command.CommandText = @"insert into I_opdoidau(maCc,maProfile) 
                               values(@maCc,@maProfile)";
            command.Parameters.Add("@maCc", OleDbType.Integer).Value = sashId;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = profileCode;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Same two columns again, written to I_opmoc.
        /// </summary>
        public static void InsertCcMoc(int sashId, string profileCode, OleDbCommand command)
        {
            command.CommandText = @"insert into I_opmoc(maCc,maProfile) 
                               values(@maCc,@maProfile)";
            command.Parameters.Add("@maCc", OleDbType.Integer).Value = sashId;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = profileCode;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }
        #endregion Ocanh

        #region Khungbao
        /// <summary>
        /// Writes the main frame row: two optional parent links, four pGr corners, four p points,
        /// eight profile codes, the join pattern, view side, sill flag and gap, an allowance and
        /// the frame list id. That is 32 columns in all, and the parameters are added in that
        /// order.
        /// </summary>
        public static void InsertFrameBody(int frameId, int mainFrameId, PointF pointGr1, PointF pointGr2, PointF pointGr3, PointF pointGr4, PointF pp1, PointF pp2, PointF pp3, PointF pp4, string profileCode1, string profileCode2, string profileCode3, string profileCode4, string profileCode5, string profileCode6, string profileCode7, string profileCode8, CutPattern cutPattern, Placement viewSide, bool hasSill, float sillGap, float pcongtn, int frameListId, OleDbCommand command)
        {
            // Each parent id of 0 becomes NULL. A call with frameId 7 and mainFrameId 0, for
            // example, stores 7 and NULL.
            if (frameId != 0)
                command.Parameters.Add("@maKb", OleDbType.Integer).Value = frameId;
            else
                command.Parameters.Add("@maKb", OleDbType.Integer).Value = System.DBNull.Value;
            if (mainFrameId != 0)
                command.Parameters.Add("@maKbdc", OleDbType.Integer).Value = mainFrameId;
            else
                command.Parameters.Add("@maKbdc", OleDbType.Integer).Value = System.DBNull.Value;
            command.Parameters.Add("@pGr1X", OleDbType.Single).Value = pointGr1.X;
            command.Parameters.Add("@pGr1Y", OleDbType.Single).Value = pointGr1.Y;
            command.Parameters.Add("@pGr2X", OleDbType.Single).Value = pointGr2.X;
            command.Parameters.Add("@pGr2Y", OleDbType.Single).Value = pointGr2.Y;
            command.Parameters.Add("@pGr3X", OleDbType.Single).Value = pointGr3.X;
            command.Parameters.Add("@pGr3Y", OleDbType.Single).Value = pointGr3.Y;
            command.Parameters.Add("@pGr4X", OleDbType.Single).Value = pointGr4.X;
            command.Parameters.Add("@pGr4Y", OleDbType.Single).Value = pointGr4.Y;
            command.Parameters.Add("@p1X", OleDbType.Single).Value = pp1.X;
            command.Parameters.Add("@p1Y", OleDbType.Single).Value = pp1.Y;
            command.Parameters.Add("@p2X", OleDbType.Single).Value = pp2.X;
            command.Parameters.Add("@p2Y", OleDbType.Single).Value = pp2.Y;
            command.Parameters.Add("@p3X", OleDbType.Single).Value = pp3.X;
            command.Parameters.Add("@p3Y", OleDbType.Single).Value = pp3.Y;
            command.Parameters.Add("@p4X", OleDbType.Single).Value = pp4.X;
            command.Parameters.Add("@p4Y", OleDbType.Single).Value = pp4.Y;
            // The eight profile codes are stored by slot, like InsertSashProfiles, so the caller's
            // argument order decides which code sits in which column.
            command.Parameters.Add("@maProfile1", OleDbType.VarChar).Value = profileCode1;
            command.Parameters.Add("@maProfile2", OleDbType.VarChar).Value = profileCode2;
            command.Parameters.Add("@maProfile3", OleDbType.VarChar).Value = profileCode3;
            command.Parameters.Add("@maProfile4", OleDbType.VarChar).Value = profileCode4;
            command.Parameters.Add("@maProfile5", OleDbType.VarChar).Value = profileCode5;
            command.Parameters.Add("@maProfile6", OleDbType.VarChar).Value = profileCode6;
            command.Parameters.Add("@maProfile7", OleDbType.VarChar).Value = profileCode7;
            command.Parameters.Add("@maProfile8", OleDbType.VarChar).Value = profileCode8;
            // Both enums are stored by numeric value in one-byte columns. Changing the enum
            // numbering changes how stored rows read back.
            command.Parameters.Add("@kieughepkb", OleDbType.TinyInt).Value = (int)cutPattern;
            command.Parameters.Add("@Huongnhin", OleDbType.TinyInt).Value = (int)viewSide;
            command.Parameters.Add("@chan", OleDbType.Boolean).Value = hasSill;
            command.Parameters.Add("@hochan", OleDbType.Single).Value = sillGap;
            command.Parameters.Add("@congtn", OleDbType.Single).Value = pcongtn;
            command.Parameters.Add("@madsKhungbao", OleDbType.Integer).Value = frameListId;

            // Setting CommandText after adding the parameters works because neither is used until
            // ExecuteNonQuery runs. Only the final order of the Add calls matters.
            command.CommandText = @"insert into X_Khungbao(maKb,maKbdc,pGr1X,pGr1Y,pGr2X,pGr2Y,pGr3X,pGr3Y,pGr4X,pGr4Y,p1X,p1Y,p2X,p2Y,p3X,p3Y,p4X,p4Y,maProfile1,maProfile2,maProfile3,maProfile4,maProfile5,maProfile6,maProfile7,maProfile8,kieughepkb,Huongnhin,chan,hochan,congtn,madsKhungbao) 
            values(@maKb,@maKbdc,@pGr1X,@pGr1Y,@pGr2X,@pGr2Y,@pGr3X,@pGr3Y,@pGr4X,@pGr4Y,@p1X,@p1Y,@p2X,@p2Y,@p3X,@p3Y,@p4X,@p4Y,@maProfile1,@maProfile2,@maProfile3,@maProfile4,@maProfile5,@maProfile6,@maProfile7,@maProfile8,@kieughepkb,@Huongnhin,@chan,@hochan,@congtn,@madsKhungbao)";

            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes one measure row with three optional parent links, two point pairs, a kind, a
        /// profile code and frame-extension and sill-cut settings, for 18 columns. The command text
        /// is set after the parameters, as in InsertFrameBody.
        /// </summary>
        public static void InsertMeasureDoc(int frameMeasureId, int sashMeasureId, int mainSashMeasureId, PointF pointGr1, PointF pointGr2, PointF pointMk1, PointF pointMk2, Fit measureKind, DoorType doorType, string profileCode, bool extendToFrame, float topExtension, float bottomExtension, bool cutFrameSill, float sillInset, OleDbCommand command)
        {
            int measureKindValue;
            // The Fit value is stored by its integer value in the one-byte Kieudo column.
            measureKindValue = (int)(measureKind);
            // Each of the three links becomes NULL when its id is 0. For example, (5, 0, 0) stores
            // madoKb 5 with maDoCc and maDoCcDc both NULL.
            if (frameMeasureId != 0)
                command.Parameters.Add("@madoKb", OleDbType.Integer).Value = frameMeasureId;
            else
                command.Parameters.Add("@madoKb", OleDbType.Integer).Value = System.DBNull.Value;
            if (sashMeasureId != 0)
                command.Parameters.Add("@maDoCc", OleDbType.Integer).Value = sashMeasureId;
            else
                command.Parameters.Add("@maDoCc", OleDbType.Integer).Value = System.DBNull.Value;
            if (mainSashMeasureId != 0)
                command.Parameters.Add("@maDoCcDc", OleDbType.Integer).Value = mainSashMeasureId;
            else
                command.Parameters.Add("@maDoCcDc", OleDbType.Integer).Value = System.DBNull.Value;
            command.Parameters.Add("@pGr1X", OleDbType.Single).Value = pointGr1.X;
            command.Parameters.Add("@pGr1Y", OleDbType.Single).Value = pointGr1.Y;
            command.Parameters.Add("@pGr2X", OleDbType.Single).Value = pointGr2.X;
            command.Parameters.Add("@pGr2Y", OleDbType.Single).Value = pointGr2.Y;
            command.Parameters.Add("@pMK1X", OleDbType.Single).Value = pointMk1.X;
            command.Parameters.Add("@pMK1Y", OleDbType.Single).Value = pointMk1.Y;
            command.Parameters.Add("@pMK2X", OleDbType.Single).Value = pointMk2.X;
            command.Parameters.Add("@pMK2Y", OleDbType.Single).Value = pointMk2.Y;
            command.Parameters.Add("@Kieudo", OleDbType.TinyInt).Value = measureKindValue;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = profileCode;
            // The extension flag and the two extension distances are stored independently.
            // Distances are written even when extendToFrame is false.
            command.Parameters.Add("@bchomkhungbao", OleDbType.Boolean).Value = extendToFrame;
            command.Parameters.Add("@khoangchomtren", OleDbType.Single).Value = topExtension;
            command.Parameters.Add("@khoangchomduoi", OleDbType.Single).Value = bottomExtension;
            // The sill-cut flag and sillInset are likewise written side by side, with no check
            // between them.
            command.Parameters.Add("@bcatchankb", OleDbType.Boolean).Value = cutFrameSill;
            command.Parameters.Add("@khoangthutchan", OleDbType.Single).Value = sillInset;

            command.CommandText = @"insert into X_Docua(madoKb,maDoCc,maDoCcDc,pGr1X,pGr1Y,pGr2X,pGr2Y,pMK1X,pMK1Y,pMK2X,pMK2Y,Kieudo,maProfile,bchomkhungbao,khoangchomtren,khoangchomduoi,bcatchankb,khoangthutchan) 
                           values(@madoKb,@maDoCc,@maDoCcDc,@pGr1X,@pGr1Y,@pGr2X,@pGr2Y,@pMK1X,@pMK1Y,@pMK2X,@pMK2Y,@Kieudo,@maProfile,@bchomkhungbao,@khoangchomtren,@khoangchomduoi,@bcatchankb,@khoangthutchan)";

            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes one glass row with four optional links, eight corner and point pairs, eight
        /// allowances plus a cutting allowance, and then the glass, bead, frame, state, gasket and
        /// cut-flag settings. That is 40 columns, matched one for one by the Add calls.
        /// </summary>
        public static void InsertGlassBody(int glassFrameId, int mainGlassFrameId, int sashGlassId, int mainSashGlassId, PointF pointGr1, PointF pointGr2, PointF pointGr3, PointF pointGr4, PointF pp1, PointF pp2, PointF pp3, PointF pp4, float allowance1, float allowance2, float allowance3, float allowance4, float allowance5, float allowance6, float allowance7, float allowance8, float pcongcatKinh, DoorType doorType, int glassListId, float glassThickness, string beadCode, float beadWidth, float beadCrossWidth, int beadJoinType, string pmaKhungdankinh, MullionStyle glassState, int gasketId, bool cutGlass, OleDbCommand command)
        {
            int doorTypeValue;
            int glassStateValue;
            // Both enums are narrowed to int for one-byte columns: doorType goes into thuocve and
            // glassState into trangthaikinh.
            doorTypeValue = (int)(doorType);
            glassStateValue = (int)(glassState);

            command.CommandText = @"insert into X_Kinhcua(makinhkb,makinhkbdc,makinhcc,makinhCcdc,pGr1X,pGr1Y,pGr2X,pGr2Y,pGr3X,pGr3Y,pGr4X,pGr4Y,p1X,p1Y,p2X,p2Y,p3X,p3Y,p4X,p4Y,cong1,cong2,cong3,cong4,cong5,cong6,cong7,cong8,congcatkinh,thuocve,madsKinh,chieudaykinh,manep,wTnep,wNgangNep,kieughepnep,maKhungdankinh,trangthaikinh,mazoangkinh,bcatkinh) 
                           values(@makinhkb,@makinhkbdc,@makinhcc,@makinhCcdc,@pGr1X,@pGr1Y,@pGr2X,@pGr2Y,@pGr3X,@pGr3Y,@pGr4X,@pGr4Y,@p1X,@p1Y,@p2X,@p2Y,@p3X,@p3Y,@p4X,@p4Y,@cong1,@cong2,@cong3,@cong4,@cong5,@cong6,@cong7,@cong8,@congcatkinh,@thuocve,@madsKinh,@chieudaykinh,@manep,@wTnep,@wNgangNep,@kieughepnep,@maKhungdankinh,@trangthaikinh,@mazoangkinh,@bcatkinh)";
            // Any of the four links may be absent. Each 0 id becomes NULL on its own, so, for
            // example, a row can carry only a sash glass link with the three frame links NULL.
            if (glassFrameId != 0)
                command.Parameters.Add("@makinhkb", OleDbType.Integer).Value = glassFrameId;
            else
                command.Parameters.Add("@makinhkb", OleDbType.Integer).Value = System.DBNull.Value;
            if (mainGlassFrameId != 0)
                command.Parameters.Add("@makinhkbdc", OleDbType.Integer).Value = mainGlassFrameId;
            else
                command.Parameters.Add("@makinhkbdc", OleDbType.Integer).Value = System.DBNull.Value;
            if (sashGlassId != 0)
                command.Parameters.Add("@makinhcc", OleDbType.Integer).Value = sashGlassId;
            else
                command.Parameters.Add("@makinhcc", OleDbType.Integer).Value = System.DBNull.Value;
            if (mainSashGlassId != 0)
                command.Parameters.Add("@makinhCcdc", OleDbType.Integer).Value = mainSashGlassId;
            else
                command.Parameters.Add("@makinhCcdc", OleDbType.Integer).Value = System.DBNull.Value;
            command.Parameters.Add("@pGr1X", OleDbType.Single).Value = pointGr1.X;
            command.Parameters.Add("@pGr1Y", OleDbType.Single).Value = pointGr1.Y;
            command.Parameters.Add("@pGr2X", OleDbType.Single).Value = pointGr2.X;
            command.Parameters.Add("@pGr2Y", OleDbType.Single).Value = pointGr2.Y;
            command.Parameters.Add("@pGr3X", OleDbType.Single).Value = pointGr3.X;
            command.Parameters.Add("@pGr3Y", OleDbType.Single).Value = pointGr3.Y;
            command.Parameters.Add("@pGr4X", OleDbType.Single).Value = pointGr4.X;
            command.Parameters.Add("@pGr4Y", OleDbType.Single).Value = pointGr4.Y;
            command.Parameters.Add("@p1X", OleDbType.Single).Value = pp1.X;
            command.Parameters.Add("@p1Y", OleDbType.Single).Value = pp1.Y;
            command.Parameters.Add("@p2X", OleDbType.Single).Value = pp2.X;
            command.Parameters.Add("@p2Y", OleDbType.Single).Value = pp2.Y;
            command.Parameters.Add("@p3X", OleDbType.Single).Value = pp3.X;
            command.Parameters.Add("@p3Y", OleDbType.Single).Value = pp3.Y;
            command.Parameters.Add("@p4X", OleDbType.Single).Value = pp4.X;
            command.Parameters.Add("@p4Y", OleDbType.Single).Value = pp4.Y;
            // The eight allowances fill cong1 to cong8 by position. pcongcatKinh is stored
            // separately in congcatkinh.
            command.Parameters.Add("@cong1", OleDbType.Single).Value = allowance1;
            command.Parameters.Add("@cong2", OleDbType.Single).Value = allowance2;
            command.Parameters.Add("@cong3", OleDbType.Single).Value = allowance3;
            command.Parameters.Add("@cong4", OleDbType.Single).Value = allowance4;
            command.Parameters.Add("@cong5", OleDbType.Single).Value = allowance5;
            command.Parameters.Add("@cong6", OleDbType.Single).Value = allowance6;
            command.Parameters.Add("@cong7", OleDbType.Single).Value = allowance7;
            command.Parameters.Add("@cong8", OleDbType.Single).Value = allowance8;
            command.Parameters.Add("@congcatkinh", OleDbType.Single).Value = pcongcatKinh;
            command.Parameters.Add("@thuocve", OleDbType.TinyInt).Value = doorTypeValue;
            command.Parameters.Add("@madsKinh", OleDbType.Integer).Value = glassListId;
            command.Parameters.Add("@chieudaykinh", OleDbType.Single).Value = glassThickness;
            command.Parameters.Add("@manep", OleDbType.VarChar).Value = beadCode;
            command.Parameters.Add("@wTnep", OleDbType.Single).Value = beadWidth;
            command.Parameters.Add("@wNgangNep", OleDbType.Single).Value = beadCrossWidth;
            // beadJoinType goes into a one-byte column, so it must fit a single byte.
            command.Parameters.Add("@kieughepnep", OleDbType.TinyInt).Value = beadJoinType;
            command.Parameters.Add("@maKhungdankinh", OleDbType.VarChar).Value = pmaKhungdankinh;
            command.Parameters.Add("@trangthaikinh", OleDbType.TinyInt).Value = glassStateValue;
            // gasketId is always written as given. Unlike the link ids above, a 0 here is stored
            // as 0 and not turned into NULL.
            command.Parameters.Add("@mazoangkinh", OleDbType.Integer).Value = gasketId;
            command.Parameters.Add("@bcatkinh", OleDbType.Boolean).Value = cutGlass;

            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes one bar for a glass row: the profile code and the Fit kind, cast to int for the
        /// one-byte kieuthanh.
        /// </summary>
        public static void InsertPanoOpening(int glassId, string profileCode, Fit pKieuthanh, OleDbCommand command)
        {
            int kindValue;
            kindValue = (int)(pKieuthanh);

            command.CommandText = @"insert into Y_oPano(IDkinhcua,maProfile,kieuthanh) 
                           values(@IDkinhcua,@maProfile,@kieuthanh)";
            command.Parameters.Add("@IDkinhcua", OleDbType.Integer).Value = glassId;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = profileCode;
            command.Parameters.Add("@kieuthanh", OleDbType.TinyInt).Value = kindValue;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes one element from an EdgePanelComponent under a glass id. Its two mid points,
        /// Thickness, Orientation and Label fill the eight columns in order.
        /// </summary>
        public static void InsertVentilation(int glassId, EdgePanelComponent component, OleDbCommand command)
        {
            command.CommandText = @"insert into Y_Nantt(IDkinhcua,pM1X,pM1Y,pM2X,pM2Y,wnantt,kieunantt,maProfile) 
                           values(@IDkinhcua,@pM1X,@pM1Y,@pM2X,@pM2Y,@wnantt,@kieunantt,@maProfile)";
            command.Parameters.Add("@IDkinhcua", OleDbType.Integer).Value = glassId;
            command.Parameters.Add("@pM1X", OleDbType.Single).Value = component.MidPointA.X;
            command.Parameters.Add("@pM1Y", OleDbType.Single).Value = component.MidPointA.Y;
            command.Parameters.Add("@pM2X", OleDbType.Single).Value = component.MidPointB.X;
            command.Parameters.Add("@pM2Y", OleDbType.Single).Value = component.MidPointB.Y;
            command.Parameters.Add("@wnantt", OleDbType.Single).Value = component.Thickness;
            // Orientation is stored as its integer value in a one-byte column.
            command.Parameters.Add("@kieunantt", OleDbType.TinyInt).Value = (int)component.Orientation;
            command.Parameters.Add("@maProfile", OleDbType.VarChar).Value = component.Label;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Writes one arc or line piece of a polyline. It has three optional owner links (glass,
        /// center line, frame line), start and end points, a radius, an optional center and a kind.
        /// </summary>
        public static void InsertPolylineArc(int glassPolylineId, int centerPolylineId, int framePolylineId, Arc arc, OleDbCommand command)
        {
            command.CommandText = @"insert into Y_Polyline(makinhPolyline,maduongPolyline_Tamdo,maduongPolylineK_baoDoPLL,diemdauX,diemdauY,diemcuoiX,diemcuoiY,R,pTamX,pTamY,kieuPolyline) 
                           values(@makinhPolyline,@maduongPolyline_Tamdo,@maduongPolylineK_baoDoPLL,@diemdauX,@diemdauY,@diemcuoiX,@diemcuoiY,@R,@pTamX,@pTamY,@kieuPolyline)";
            // Each owner link of 0 becomes NULL. A piece linked only to a center-line polyline,
            // for example, stores NULL for the glass and frame links.
            if (glassPolylineId != 0)
                command.Parameters.Add("@makinhPolyline", OleDbType.Integer).Value = glassPolylineId;
            else
                command.Parameters.Add("@makinhPolyline", OleDbType.Integer).Value = System.DBNull.Value;
            if (centerPolylineId != 0)
                command.Parameters.Add("@maduongPolyline", OleDbType.Integer).Value = centerPolylineId;
            else
                command.Parameters.Add("@maduongPolyline", OleDbType.Integer).Value = System.DBNull.Value;
            if (framePolylineId != 0)
                command.Parameters.Add("@maduongPolylineK_baoDoPLL", OleDbType.Integer).Value = framePolylineId;
            else
                command.Parameters.Add("@maduongPolylineK_baoDoPLL", OleDbType.Integer).Value = System.DBNull.Value;
            command.Parameters.Add("@diemdauX", OleDbType.Single).Value = arc.Start.X;
            command.Parameters.Add("@diemdauY", OleDbType.Single).Value = arc.Start.Y;
            command.Parameters.Add("@diemcuoiX", OleDbType.Single).Value = arc.End.X;
            command.Parameters.Add("@diemcuoiY", OleDbType.Single).Value = arc.End.Y;
            // Radius is always written, with no NULL case. Only the center has a missing-value
            // case.
            command.Parameters.Add("@R", OleDbType.Single).Value = arc.Radius;
            // ModelState.InvalidPoint marks an arc with no center, and in that case both center
            // columns become NULL. PointF inequality compares X and Y exactly, so a center that is
            // only near the marker is still written as a point.
            if (arc.Center != ModelState.InvalidPoint)
            {
                command.Parameters.Add("@pTamX", OleDbType.Single).Value = arc.Center.X;
                command.Parameters.Add("@pTamY", OleDbType.Single).Value = arc.Center.Y;
            }
            else
            {
                command.Parameters.Add("@pTamX", OleDbType.Single).Value = System.DBNull.Value;
                command.Parameters.Add("@pTamY", OleDbType.Single).Value = System.DBNull.Value;
            }
            // The kind closes the column list and is written as text.
            command.Parameters.Add("@kieuPolyline", OleDbType.VarChar).Value = arc.Kind;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        #endregion Khungbao
    }
}
