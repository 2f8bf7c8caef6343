/*
 * Writes one door assembly and all its nested parts to the database through a single shared
 * OleDbCommand. The header row goes into A_hecua. Each lower level is then inserted, and its new
 * key is read back with SqlLookup.GetLastRowId, which returns the first column of the row with the
 * highest key. That key is passed down as the parent of the next level, so each lookup must follow
 * its own insert before another row is added to that table. Body, measure and arc rows take
 * several parent-key slots: every call here fills one slot and sets the rest to 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using BravaTia.Sql_Dal;
using BravaTia.DuongHinhhoc;
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;
using System.Data.OleDb;
namespace BravaTia.Sql_Bll
{
    public class HecuaSqlWriter
    {
        /// <summary>
        /// The header is written first, then anchors, edges and groups in that order. The header
        /// key comes from hecua.Number, but every child row is keyed by the hecuaId argument, so
        /// the caller must pass the same value for the children to refer to this header.
        /// </summary>
        public static void SaveHecua(DoorAssembly hecua, int hecuaId, int psoluongHc, int folder, OleDbCommand command)
        {
            InsertHecuaRecord(hecua.Number, hecua.Code, psoluongHc, hecua.Width, hecua.Height, hecua.OffsetX, hecua.OffsetY, hecua.Comment, hecua.PreviewImage, hecua.TrimVariant, hecua.LeafVariant, hecua.ImageData, folder, command);

            SaveHecuaAnchors(hecua.Trims, hecuaId, command);
            SaveHecuaEdges(hecua.Panels, hecuaId, command);
            SaveHecuaGroups(hecua.Leaves, hecuaId, command);
        }

        public static void InsertHecuaRecord(int hecuaId, string symbol, int quantity, float openingWidth, float openingHeight, float gapWidth, float gapHeight, string description, byte[] image, int styleId, int profileColor,byte[] drawing, int folder, OleDbCommand command)
        {
            command.CommandText = "insert into A_hecua(maHc,KihieuHc,Soluonghc,Wocho,Hocho,Wkheho,Hkheho,Mieutahc,hinhAnhhc,makieuhc,mamauProfile,banvehc,thumucHc) " +
                                             "values(@maHc,@KihieuHc,@Soluonghc,@Wocho,@Hocho,@Wkheho,@Hkheho,@Mieutahc,@imgHcbyte,@makieuhc,@mamauProfile,@banvehc,@thumucHc)";

            command.Parameters.Add("@maHc", OleDbType.Integer).Value = hecuaId;
            command.Parameters.Add("@KihieuHc", OleDbType.VarChar).Value = symbol;
            command.Parameters.Add("@Soluonghc", OleDbType.Integer).Value = quantity;
            command.Parameters.Add("@Wocho", OleDbType.Single).Value = openingWidth;
            command.Parameters.Add("@Hocho", OleDbType.Single).Value = openingHeight;
            command.Parameters.Add("@Wkheho", OleDbType.Single).Value = gapWidth;
            command.Parameters.Add("@Hkheho", OleDbType.Single).Value = gapHeight;
            command.Parameters.Add("@Mieutahc", OleDbType.VarChar).Value = description;
            command.Parameters.Add("@imgHcbyte", OleDbType.LongVarBinary).Value = image;
            command.Parameters.Add("@makieuhc", OleDbType.Integer).Value = styleId;
            // profileColor and folder are sent as TinyInt, an 8-bit type, so their values must fit
            // it.
            command.Parameters.Add("@mamauProfile", OleDbType.TinyInt).Value = profileColor;

            command.Parameters.Add("@banvehc", OleDbType.LongVarBinary).Value = drawing;
            command.Parameters.Add("@thumucHc", OleDbType.TinyInt).Value = folder;
            command.ExecuteNonQuery();
            // The parameters are cleared after execution because the same command object is reused
            // for every later statement. Left in place, they would be bound to the next query as
            // well.
            command.Parameters.Clear();
        }
        /// <summary>
        /// Each profile becomes one divider-line row under hecuaId, holding its two pivot points
        /// and its height. An empty list writes nothing.
        /// </summary>
        public static void SaveHecuaAnchors(List<DoorProfile> profiles, int hecuaId, OleDbCommand command)
        {
            foreach (DoorProfile profile in profiles)
            {
                DoorDbWriter.InsertDividerLine(hecuaId, profile.PivotPoint1, profile.PivotPoint2,profile.Height, command);
            }
        }
        /// <summary>
        /// Each sliding leaf becomes one opening-set row under hecuaId, holding its start point,
        /// end point, two mid points and name.
        /// </summary>
        public static void SaveHecuaEdges(List<SlidingLeaf> leaves, int hecuaId, OleDbCommand command)
        {
            foreach (SlidingLeaf leaf in leaves)
            {
                    DoorDbWriter.InsertOpeningSet(hecuaId, leaf.StartPoint, leaf.EndPoint, leaf.MidPointA, leaf.MidPointB, leaf.Name, command);
            }
        }
        /// <summary>
        /// For every group a B_oCua row is created first. Its key, read back as sashId, becomes the
        /// parent of the group's frames, panels, sash path, mullions and hardware rows. Frames and
        /// Panels are enumerated without a null check, so they must be non-null; Mullions, Hinges,
        /// Lock and Handle are optional.
        /// </summary>
        public static void SaveHecuaGroups(List<DoorAssembly3> groups, int hecuaId, OleDbCommand command)
        {
            foreach (DoorAssembly3 group in groups)
            {
                DoorDbWriter.InsertSashRecord(hecuaId, command);
                // This must run straight after InsertSashRecord, before any other B_oCua insert,
                // so that the highest maOcua belongs to this group's row.
                int sashId = SqlLookup.GetLastRowId("B_oCua", "maOcua", command);
  
                foreach (DoorPanel5 frame in group.Frames)
                {
                    
                SaveFrame(sashId, frame, command);
                }
                if (group.Panels.Count > 0)
                {
                    
                foreach (SlidingLeaf panel in group.Panels)
                {
                    // The orientation enum is stored as its integer value.
                    int orientation = (int)panel.Orientation;

                    DoorDbWriter.InsertInnerFrameKb(sashId, panel.StartPoint, panel.EndPoint, panel.MidPointA, panel.MidPointB, panel.Name,orientation, command);
                    

                }
                    
                }
                SashPanel sash = group.Sash;
                // The sash outline is written as one row under sashId. It holds four corners,
                // twelve vertices, the shape type and two radius/centre pairs.
                DoorDbWriter.InsertSashGroupPath(sashId, sash.TopLeft, sash.TopRight, sash.BottomLeft, sash.BottomRight, sash.Vertex1, sash.Vertex2, sash.Vertex3, sash.Vertex4, sash.Vertex5, sash.Vertex6, sash.Vertex7, sash.Vertex8, sash.Vertex9, sash.Vertex10, sash.Vertex11, sash.Vertex12, sash.ShapeType, sash.Radius, sash.Center, sash.Radius2, sash.Center2, command);
                if (group.Mullions != null)
                {
                    if (group.Mullions.Count > 0)
                    {
                        foreach (Mullion mullion in group.Mullions)
                        {
                            DoorDbWriter.InsertOpeningCrossbar(sashId, mullion.Start, mullion.End, mullion.MidPointA, mullion.MidPointB, mullion.Code, command);
                        }

                    }
                }
                

                // The hinges, lock and handle are each written as a single row keyed by sashId,
                // and only when present.
                if (group.Hinges!=null)
                DoorDbWriter.InsertOuterOpening(sashId, group.Hinges, command);
                if (group.Lock!=null)
                DoorDbWriter.InsertChannelPipe(sashId, group.Lock, command);
                if (group.Handle!=null)
                DoorDbWriter.InsertPipeOpening(sashId, group.Handle, command);
            }
        }
        
        /// <summary>
        /// Creates a C_khungbaoN row for the frame and reads its maKb back as frameId. It then
        /// writes the frame body and saves every joint as glass, every stroke as a measured leaf
        /// and every handle as a channel, all under that frameId.
        /// </summary>
        private static void SaveFrame(int sashId, DoorPanel5 frame, OleDbCommand command)
        {
         
            DoorDbWriter.InsertFrameOutline(sashId, command);
            int frameId = SqlLookup.GetLastRowId("C_khungbaoN", "maKb", command);
          
            // frameId fills the first parent slot and 0 marks the top-frame slot as unused.
            // SaveTopFrame fills the two slots the other way round.
            DoorDbWriter.InsertFrameBody(frameId, 0, frame.CornerA, frame.CornerB, frame.CornerC, frame.CornerD, frame.Point1, frame.Point2, frame.Point3, frame.Point4, frame.StyleKey1, frame.StyleKey2, frame.StyleKey3, frame.StyleKey4, frame.StyleKey5, frame.StyleKey6, frame.StyleKey7, frame.StyleKey8, frame.Shape, frame.Placement, frame.Flipped, frame.Thickness3, frame.Offset, frame.Index, command);

            foreach (DoorElement glass in frame.Joints)
            {
                
                SaveGlass(frameId, glass, command);
            }

            if (frame.Strokes.Count > 0)
            {
                
                foreach (DoorLeaf leaf in frame.Strokes)
                {
                    SaveLeaf(frameId, leaf, command);
                }
            }
            if (frame.Handles.Count > 0)
            {
                
                foreach (DoorPanel2 channel in frame.Handles)
                {
                    
                    SaveChannel(frameId, channel, command);
                }
            }

            
        }
        /// <summary>
        /// Creates a D_kinhkbN row, reads its makinhkb back, and stores the glass body with that
        /// key in the first of four parent slots. The glass then acts as parent for an optional
        /// companion top frame, bar polylines, rail polylines, label measures, fitting measures and
        /// an optional sash. The pano opening and ventilations hang off the X_Kinhcua ID instead.
        /// </summary>
        private static void SaveGlass(int frameId, DoorElement glass, OleDbCommand command)
        {
           
            DoorDbWriter.InsertKbGlass(frameId, command);//tao record trong D_kinhkbN
            int glassId = SqlLookup.GetLastRowId("D_kinhkbN", "makinhkb", command);
            
            DoorDbWriter.InsertGlassBody(glassId, 0, 0, 0, glass.CornerA, glass.CornerB, glass.CornerC, glass.CornerD, glass.Point1, glass.Point2, glass.Point3, glass.Point4, glass.TopThickness, glass.RightThickness, glass.BottomThickness, glass.LeftThickness, glass.InnerTopOffset, glass.InnerRightOffset, glass.InnerBottomOffset, glass.InnerLeftOffset, glass.Reveal, glass.FrameKind, glass.ProfileCode, glass.Clearance, glass.ThicknessCode, glass.NepWidth, glass.FrameDepth, (int)glass.Material, glass.DoorCode, glass.ElementState,glass.SlotCount,glass.IsVisible, command);
            // The highest X_Kinhcua ID is captured right after the body insert, before any nested
            // save below runs. Later inserts therefore cannot change which row the pano opening
            // and ventilations are linked to.
            int kinhcuaId = SqlLookup.GetLastRowId("X_Kinhcua", "ID", command);
            if (glass.Companion != null)
                SaveTopFrame(glassId, glass.Companion, command);
            // Bars, Rails, Labels, Fittings and Grips are read for Count without a null check, so
            // each list must exist even when empty.
            if (glass.Bars.Count > 0)
                SaveGlassPolylines(glassId, glass.Bars, command);            
           
            if (glass.Rails.Count > 0)           
                SaveDoPolylines(glassId, glass.Rails, command);
            if (glass.Labels.Count > 0)
                SaveDiagonalMeasures(glassId, glass.Labels, command);
            if (glass.Fittings.Count > 0)
                SaveHumidityMeasures(glassId, glass.Fittings, command);
            if (glass.Handle!=null)
            SaveSash(glassId, 0, glass.Handle, command);
            if (glass.Bracket != null)
            {
                PanelGrid grid = glass.Bracket;
                DoorDbWriter.InsertPanoOpening(kinhcuaId, grid.Code, grid.Direction, command);
            }
            if (glass.Grips.Count > 0)
            {
                SaveVentilations(kinhcuaId, glass.Grips, command);
            }

            
        }
        /// <summary>
        /// Creates a D_dokbN row and stores the leaf's measure with that key in the first slot. The
        /// GetLastRowId argument is evaluated after InsertKbDimension has run and before
        /// InsertMeasureDoc is called, so it picks up the row just created.
        /// </summary>
        private static void SaveLeaf(int frameId, DoorLeaf leaf, OleDbCommand command)
        {
            DoorDbWriter.InsertKbDimension(frameId, command);//tao record trong D_dokbN
            DoorDbWriter.InsertMeasureDoc(SqlLookup.GetLastRowId("D_dokbN", "madoKb", command), 0, 0, leaf.StartPoint, leaf.EndPoint, leaf.HingePoint, leaf.HingeEnd, leaf.Orientation, leaf.FrameKind, leaf.FinishCode,leaf.IsRebated, leaf.RabbetDepth, leaf.RabbetOffset, leaf.ExtendFirst, leaf.OverlapLength,command);
        }
        /// <summary>
        /// Writes the channel as a single row under frameId, with no child rows.
        /// </summary>
        private static void SaveChannel(int frameId, DoorPanel2 channel, OleDbCommand command)
        {
            DoorDbWriter.InsertKbChannel(frameId, channel, command);
        }
        //E_khungbaoT
        private static void SaveTopFrame(int glassId, DoorPanel5 topFrame, OleDbCommand command)
        {
            // Top frames mirror SaveFrame but go into E_khungbaoT with glassId as their parent.
            // The body is stored with 0 in the first slot and topFrameId in the second, the
            // reverse of SaveFrame.
            DoorDbWriter.InsertTopFrame(glassId, command);
            int topFrameId = SqlLookup.GetLastRowId("E_khungbaoT", "maKbdc", command);
            DoorDbWriter.InsertFrameBody(0, topFrameId, topFrame.CornerA, topFrame.CornerB, topFrame.CornerC, topFrame.CornerD, topFrame.Point1, topFrame.Point2, topFrame.Point3, topFrame.Point4, topFrame.StyleKey1, topFrame.StyleKey2, topFrame.StyleKey3, topFrame.StyleKey4, topFrame.StyleKey5, topFrame.StyleKey6, topFrame.StyleKey7, topFrame.StyleKey8, topFrame.Shape, topFrame.Placement, topFrame.Flipped, topFrame.Thickness3, topFrame.Offset, topFrame.Index, command);
            
            
            // Each top glass gets an F_kinhkbT row and a body stored in the second of four slots.
            // Apart from the body, only its optional handle is saved, passed to SaveSash as the
            // top-glass key with 0 for glassId.
            foreach (DoorElement topGlass in topFrame.Joints)
            {
                DoorDbWriter.InsertKbGlassTop(topFrameId, command);
                int topGlassId = SqlLookup.GetLastRowId("F_kinhkbT", "makinhkbdc", command);
                DoorDbWriter.InsertGlassBody(0, topGlassId, 0, 0, topGlass.CornerA, topGlass.CornerB, topGlass.CornerC, topGlass.CornerD, topGlass.Point1, topGlass.Point2, topGlass.Point3, topGlass.Point4, topGlass.TopThickness, topGlass.RightThickness, topGlass.BottomThickness, topGlass.LeftThickness, topGlass.InnerTopOffset, topGlass.InnerRightOffset, topGlass.InnerBottomOffset, topGlass.InnerLeftOffset, topGlass.Reveal, topGlass.FrameKind, topGlass.ProfileCode, topGlass.Clearance, topGlass.ThicknessCode, topGlass.NepWidth, topGlass.FrameDepth, (int)topGlass.Material, topGlass.DoorCode, topGlass.ElementState, topGlass.SlotCount, topGlass.IsVisible, command);
                if (topGlass.Handle != null)
                    SaveSash(0, topGlassId, topGlass.Handle, command);

            }
            
        }
        /// <summary>
        /// Each outline gets an E_kinhPolyline row, and each of its arcs is then stored with that
        /// key in the first of three arc parent slots.
        /// </summary>
        private static void SaveGlassPolylines(int glassId, List<OffsetOutline> outlines, OleDbCommand command)
        {
            foreach (OffsetOutline outline in outlines)
            {
                DoorDbWriter.InsertGlassPolyline(glassId, outline, command);
                int polylineId = SqlLookup.GetLastRowId("E_kinhPolyline", "makinhPolyline", command);
                foreach (Arc arc in outline.Points)
                {
                    DoorDbWriter.InsertPolylineArc(polylineId, 0, 0, arc, command);
                }
            }
        }
        /// <summary>
        /// For each rail frame, one E_doPolyline row is written, followed by two child rows under
        /// it. One is a Tamdo row whose arcs come from SourceSegments; the other is a BaoDo row
        /// whose arcs come from Boundaries. The arc slot used tells them apart: with a Tamdo key of
        /// 7 the arcs are written as (0, 7, 0), and with a BaoDo key of 9 as (0, 0, 9).
        /// </summary>
        private static void SaveDoPolylines(int glassId, List<DoorFrame> frames, OleDbCommand command)
        {
            foreach (DoorFrame frame in frames)
            {
                DoorDbWriter.InsertDoPolyline(glassId, frame, command);
                int doPolylineId = SqlLookup.GetLastRowId("E_doPolyline", "madoPolyline", command);
                DoorDbWriter.InsertPolylineTamdo(doPolylineId, command);
                int tamdoId = SqlLookup.GetLastRowId("F_duongPolyline_Tamdo", "maduongPolyline_Tamdo", command);
                foreach (Arc segment in frame.SourceSegments)
                {
                    DoorDbWriter.InsertPolylineArc(0, tamdoId, 0, segment, command);
                }
                DoorDbWriter.InsertPolylineBaoDo(doPolylineId, command);
                int baoDoId = SqlLookup.GetLastRowId("F_duongPolylineK_BaoDoPLL", "maduongPolylineK_baoDoPLL", command);
                foreach (Arc boundary in frame.Boundaries)
                {
                    DoorDbWriter.InsertPolylineArc(0, 0, baoDoId, boundary, command);
                }
            }
        }
        /// <summary>
        /// Writes one diagonal-measure row per label connector, keyed by glassId.
        /// </summary>
        private static void SaveDiagonalMeasures(int glassId, List<ConnectorShape> connectors, OleDbCommand command)
        {
            foreach (ConnectorShape connector in connectors)
            {
                DoorDbWriter.InsertDiagonalMeasure(glassId, connector, command);
            }
        }
        /// <summary>
        /// Writes one humidity-measure row per fitting component, keyed by glassId.
        /// </summary>
        private static void SaveHumidityMeasures(int glassId, List<PanelComponent> components, OleDbCommand command)
        {
            foreach (PanelComponent component in components)
            {
                DoorDbWriter.InsertHumidityMeasure(glassId, component, command);
            }
        }

        /// <summary>
        /// Inserts the G_OCanhcua row and reads its maOcc back as the parent of everything below.
        /// The callers in this class always pass one of glassId and topGlassId as 0. Up to four
        /// corner leaves are then saved, each tagged ccA to ccD by position. These are followed by
        /// optional hardware settings, the accessory set, and the right sketch's joints and
        /// segments.
        /// </summary>
        private static void SaveSash(int glassId, int topGlassId, DoorDrawing drawing, OleDbCommand command)
        {
            DoorDbWriter.InsertSashEdge(glassId, topGlassId, drawing.IsOutward, drawing.LeftGap, drawing.SectionCount, drawing.StyleCode, drawing.IsFixed, drawing.FrameWidth, drawing.OffsetX, drawing.Depth, drawing.Tag, drawing.Note, drawing.Options, command);
            int sashGroupId = SqlLookup.GetLastRowId("G_OCanhcua", "maOcc", command);

                // Each corner is optional, and a null corner writes no row. A sash with only
                // CornerA and CornerC therefore writes H_Canhcua rows tagged ccA and ccC.
                if (drawing.CornerA != null)
                {
                    string keyA = "ccA";
                    SaveSashCorner(sashGroupId, keyA, drawing.CornerA, command);
                }

                if (drawing.CornerB != null)
                {
                    string keyB = "ccB";
                    SaveSashCorner(sashGroupId, keyB, drawing.CornerB, command);
                }

                if (drawing.CornerC != null)
                {
                    string keyC = "ccC";
                    SaveSashCorner(sashGroupId, keyC, drawing.CornerC, command);
                }

                if (drawing.CornerD != null)
                {
                    string keyD = "ccD";
                    SaveSashCorner(sashGroupId, keyD, drawing.CornerD, command);
                }

                if (drawing.Hardware!=null)
                SaveRayParameters(sashGroupId, drawing.Hardware, command);
                // No null check is needed here because SaveAccessories handles a null Profile
                // itself.
                SaveAccessories(drawing.Profile, sashGroupId, command);
             // RightSketch is dereferenced directly, so it must be non-null, though its lists may
             // be empty.
             if (drawing.RightSketch.Joints.Count > 0)
             {
                 foreach (DoorSymbol symbol in drawing.RightSketch.Joints)
                
                    SaveAccessoryPosition(sashGroupId, symbol, command);
             }
             if (drawing.RightSketch.Segments.Count > 0)
             {

                 foreach (ArcSegment arcSegment in drawing.RightSketch.Segments)
                
                     SaveAccessorySize(sashGroupId, arcSegment, command);
             }

        }
        private static void SaveRayParameters(int sashGroupId, PanelSettings settings, OleDbCommand command)
        {
            DoorDbWriter.InsertRayParameters(sashGroupId, settings, command);
        }
        /// <summary>
        /// A null cell writes nothing. Otherwise an H_BoPhukienKc row is created with the owner and
        /// grid position. Only when the owner is SealType.Option1 is one count row added per point,
        /// storing its Left and Top.
        /// </summary>
        private static void SaveAccessories(AnchoredGridCell cell, int sashGroupId, OleDbCommand command)
        {
            if (cell != null)
            {
                DoorDbWriter.InsertAccessorySet(sashGroupId, cell.Owner, cell.GridX, cell.GridY, command);
                int accessorySetId = SqlLookup.GetLastRowId("H_BoPhukienKc", "maBopk", command);
                if (cell.Owner == SealType.Option1)
                {
                    foreach (FrameBounds bounds in cell.Points)
                    {
                        DoorDbWriter.InsertAccessoryCount(accessorySetId, bounds.Left,bounds.Top, command);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the H_Canhcua row for one corner with its ccA to ccD key and reads its maCc
        /// back. It then saves the corner's glasses and measures, plus optional dodong, pivot and
        /// moc rows, under that key. Hardware and Sashes are read for Count, so they must be
        /// non-null.
        /// </summary>
        private static void SaveSashCorner(int sashGroupId, string cornerKey, DoorAssembly2 pCanhcua, OleDbCommand command)
        {

            DoorDbWriter.InsertSashProfiles(sashGroupId, cornerKey, pCanhcua, command);
            int canhcuaId = SqlLookup.GetLastRowId("H_Canhcua", "maCc", command);

            SaveSashGlasses(canhcuaId, pCanhcua, command);
            if (pCanhcua.Sashes.Count > 0)
            SaveSashMeasures(canhcuaId, pCanhcua, command);
            if (pCanhcua.Frame != null)
                SaveDodong(canhcuaId, pCanhcua.Frame, command);
            if (pCanhcua.PanelStyle != null)
                SavePivot(canhcuaId, pCanhcua.PanelStyle, command);
            if (pCanhcua.HandleStyle != null)
                SaveMoc(canhcuaId, pCanhcua.HandleStyle, command);
        }
        private static void SaveAccessoryPosition(int sashGroupId, DoorSymbol symbol, OleDbCommand command)
        {
            DoorDbWriter.InsertAccessoryPosition(sashGroupId, symbol, command);
        }
        private static void SaveAccessorySize(int sashGroupId, ArcSegment arcSegment, OleDbCommand command)
         {
            DoorDbWriter.InsertAccessorySize(sashGroupId, arcSegment, command);
        }
        /// <summary>
        /// Each sash glass gets an I_kinhcc row and a body stored in the third of four slots. As in
        /// SaveGlass, the X_Kinhcua ID is read right after the body and used for the pano opening
        /// and ventilations. No polylines, measures or nested sash are saved here.
        /// </summary>
        private static void SaveSashGlasses(int canhcuaId, DoorAssembly2 pCanhcua, OleDbCommand command)
        {
            if (pCanhcua.Hardware.Count > 0)
            {
                foreach (DoorElement glass in pCanhcua.Hardware) 
                {
                    DoorDbWriter.InsertGlassCc(canhcuaId, command);
                    int glassCcId = SqlLookup.GetLastRowId("I_kinhcc", "makinhcc", command);
                    DoorDbWriter.InsertGlassBody(0, 0, glassCcId, 0, glass.CornerA, glass.CornerB, glass.CornerC, glass.CornerD, glass.Point1, glass.Point2, glass.Point3, glass.Point4, glass.TopThickness, glass.RightThickness, glass.BottomThickness, glass.LeftThickness, glass.InnerTopOffset, glass.InnerRightOffset, glass.InnerBottomOffset, glass.InnerLeftOffset, glass.Reveal, glass.FrameKind, glass.ProfileCode, glass.Clearance, glass.ThicknessCode, glass.NepWidth, glass.FrameDepth, (int)glass.Material, glass.DoorCode, glass.ElementState, glass.SlotCount, glass.IsVisible, command);
                    int kinhcuaId = SqlLookup.GetLastRowId("X_Kinhcua", "ID", command);
                    if (glass.Bracket != null)
                    {
                        PanelGrid grid = glass.Bracket;
                        DoorDbWriter.InsertPanoOpening(kinhcuaId, grid.Code, grid.Direction, command);
                    }
                    if (glass.Grips.Count > 0)
                    {
                        SaveVentilations(kinhcuaId, glass.Grips, command);
                    }
                }
            }
        }
        /// <summary>
        /// Each sash leaf gets an I_docc row and a measure with that key in the second slot, the
        /// counterpart of SaveLeaf's use of the first slot.
        /// </summary>
        private static void SaveSashMeasures(int canhcuaId, DoorAssembly2 pCanhcua, OleDbCommand command)
        {
            foreach (DoorLeaf leaf in pCanhcua.Sashes)
            {
                DoorDbWriter.InsertMeasureCc(canhcuaId, command);
                int measureId = SqlLookup.GetLastRowId("I_docc", "maDoCc", command);
                DoorDbWriter.InsertMeasureDoc(0, measureId, 0, leaf.StartPoint, leaf.EndPoint, leaf.HingePoint, leaf.HingeEnd, leaf.Orientation, leaf.FrameKind, leaf.FinishCode, leaf.IsRebated, leaf.RabbetDepth, leaf.RabbetOffset, leaf.ExtendFirst, leaf.OverlapLength, command);
            }
        }
        /// <summary>
        /// Dodong, pivot and moc each store a single value under the sash corner: the finish code,
        /// the code and the name respectively.
        /// </summary>
        private static void SaveDodong(int canhcuaId, ShadedDoorPart part, OleDbCommand command)
        {
            DoorDbWriter.InsertCcDodong(canhcuaId, part.FinishCode, command);
        }
        private static void SavePivot(int canhcuaId, FixedPanel panel, OleDbCommand command)
        {
            DoorDbWriter.InsertCcPivot(canhcuaId, panel.Code, command);
        }
        private static void SaveMoc(int canhcuaId, MaterialItem item, OleDbCommand command)
        {
            DoorDbWriter.InsertCcMoc(canhcuaId, item.Name, command);
        }
        //X_Kinhcua
        private static void SaveVentilations(int kinhcuaId, List<EdgePanelComponent> components, OleDbCommand command)
        {
            // Writes one ventilation row per grip component, keyed by the X_Kinhcua ID rather than
            // by the glass id.
            foreach (EdgePanelComponent component in components)
            {
                DoorDbWriter.InsertVentilation(kinhcuaId, component, command);
            }
        }
    }
}
