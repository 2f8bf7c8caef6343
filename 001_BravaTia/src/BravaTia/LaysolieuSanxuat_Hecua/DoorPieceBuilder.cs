/*
 * Turns a door assembly model into flat lists of cut pieces (Component). Each public Collect
 * method walks the tree from the assembly's Leaves to each leaf's Frames and each frame's Joints,
 * and from there to handle drawings and their CornerA–CornerD leaf assemblies. It picks one family
 * of parts and converts each part with a private Get helper, which calls DoorPartCalculator or
 * ServerApi or builds a Component directly from codes found in the shared DataTables. When the
 * assembly has Trims, the Split helpers first cut panels or frames at those horizontal bars, and
 * the cut pieces are converted instead of the originals. The class holds no state of its own; it
 * reads DataTables and ProjectSettings, and when FrameCount is 1 it lengthens some results by
 * values from Table05.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using BravaTia.Api;
using BravaTia.eProfilevaPhoi;
using BravaTia.DuongHinhhoc;
using BravaTia.Sql_Dal;
using BravaTia.ThanhphanHecua;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    /// <summary>
    /// Every member is static and works only on the model passed in and the shared tables. Those
    /// tables therefore must be loaded before any Collect method is called. Several methods reach a
    /// handle drawing in two ways: directly from an Option1 joint's Handle, or from an Option2
    /// joint by taking the first joint of its Companion frame. The Collect methods built on each
    /// route are grouped in pairs.
    /// </summary>
    public class DoorPieceBuilder
    {
        #region các câu lệnh chung

        /// <summary>
        /// Reaches frames, not leaves. For every joint whose ElementState is Option2, the Companion
        /// frame it points to is converted whole with GetFramePieces, so each hit adds that frame's
        /// outline and handle pieces. Companion must be set on every Option2 joint. If
        /// GetFramePieces returns null after a failed server call, AddRange receives null and
        /// throws ArgumentNullException.
        /// </summary>
        public static List<Component> CollectGroupedPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option2)
                        {
                            List<Component> lstdogia = new List<Component>();
                            lstdogia = GetFramePieces(refDocua.Companion);
                            lst.AddRange(lstdogia);
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// For each Option2 joint, only the first joint of its Companion is examined. When that
        /// joint is an Option1 joint, its handle drawing gives up to two leaves, CornerA and
        /// CornerB, each converted with GetLeafPieces. The companion must hold at least one joint,
        /// or Joints[0] throws ArgumentOutOfRangeException. Its Handle must be set when it is an
        /// Option1 joint.
        /// </summary>
        public static List<Component> CollectJointPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option2)
                        {
                            DoorElement cc = refDocua.Companion.Joints[0];
                            if (cc.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing refCanhcua = cc.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                    // The drawing's Layout is passed as the glass type.
                                    // GetLeafPieces uses it only to pick which Table05 length
                                    // adjustment to add when FrameCount is 1.
                                    lst.AddRange(GetLeafPieces(refcanhcuaA, refCanhcua.Layout));
                                }
                                if (refCanhcua.CornerB != null)
                                {
                                    DoorAssembly2 refcanhcuaB = refCanhcua.CornerB;
                                    lst.AddRange(GetLeafPieces(refcanhcuaB, refCanhcua.Layout));
                                }
                            }
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Follows the same companion route as CollectJointPieces. Instead of whole leaf outlines,
        /// it emits one bar piece for each sash of CornerA and CornerB through GetBarPiece. A sash
        /// whose bar piece comes back null adds nothing. An empty Sashes list also adds nothing;
        /// the Count test only skips an empty loop.
        /// </summary>
        public static List<Component> CollectJointSidePieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option2)
                        {
                            DoorElement cc = refDocua.Companion.Joints[0];
                            if (cc.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing refCanhcua = cc.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                    if (refcanhcuaA.Sashes.Count > 0)
                                    {
                                        foreach (DoorLeaf kho in refcanhcuaA.Sashes)
                                        {
                                            // GetBarPiece is evaluated once for the null test and
                                            // again for the add. The calculator therefore runs
                                            // twice per sash, and the list stores the second
                                            // result.
                                            if (GetBarPiece(kho) != null)
                                            {
                                                lst.Add(GetBarPiece(kho));
                                            }
                                        }
                                    }
                                }
                                if (refCanhcua.CornerB != null)
                                {
                                    DoorAssembly2 refcanhcuaA = refCanhcua.CornerB;

                                    if (refcanhcuaA.Sashes.Count > 0)
                                    {
                                        foreach (DoorLeaf kho in refcanhcuaA.Sashes)
                                        {
                                            if (GetBarPiece(kho) != null)
                                            {
                                                lst.Add(GetBarPiece(kho));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Works in two passes. The first pass gathers the Frame of CornerA for each drawing
        /// reached through an Option2 joint's companion. The second converts each gathered frame
        /// into one fixed bar piece with GetFixedBarPiece. Drawings whose CornerA has no Frame
        /// contribute nothing.
        /// </summary>
        public static List<Component> CollectBackFramePieces(DoorAssembly refThanhphanKc)
        {
            List<ShadedDoorPart> lstdg = new List<ShadedDoorPart>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option2)
                        {
                            DoorElement cc = refDocua.Companion.Joints[0];
                            if (cc.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing refCanhcua = cc.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                    if (refcanhcuaA.Frame != null)
                                    {
                                        lstdg.Add(refcanhcuaA.Frame);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            List<Component> lst = new List<Component>();
            // A frame whose fixed bar piece comes back null is dropped. As elsewhere, the
            // conversion runs once for the test and once for the add.
            foreach (ShadedDoorPart refirDungcua in lstdg)
            {
                if (GetFixedBarPiece(refirDungcua) != null)
                {
                    lst.Add(GetFixedBarPiece(refirDungcua));
                }
            }
            return lst;
        }

        /// <summary>
        /// Emits leaf trim pieces only for frames whose Flipped flag is set. Here a joint qualifies
        /// by having a non-null Companion, whatever its own ElementState. The trim code and offset
        /// come from the Table15 row whose maProfile equals CornerA's SashCode. CornerA must be
        /// set, and a missing row makes drow[0] throw IndexOutOfRangeException.
        /// </summary>
        public static List<Component> CollectSideTrimPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lstOpc = new List<Component>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    if (kb.Flipped == true)
                    {
                        foreach (DoorElement refDocua in kb.Joints)
                        {
                            if (refDocua.Companion != null)
                            {
                                DoorElement cc = refDocua.Companion.Joints[0];
                                if (cc.ElementState == MullionStyle.Option1)
                                {
                                    DoorDrawing refCanhcua = cc.Handle;
                                    DoorAssembly2 refOp = refCanhcua.CornerA;
                                    string maProfile = refOp.SashCode;
                                    // The code is escaped before being placed in the filter. For
                                    // example, a SashCode of A'B becomes the filter
                                    // maProfile='A''B'. If several rows match, only the first is
                                    // used.
                                    DataRow[] drow = DataTables.Table15.Select("maProfile='" + EscapeFilterValue(maProfile) + "'");
                                    DataRow drowOpchancanh = drow[0];
                                    // A DBNull trim code means this sash profile has no trim, so
                                    // neither leaf of the drawing gets a piece. Otherwise
                                    // truopchancanh is converted with Convert.ToInt32 and later
                                    // subtracted from each leaf width.
                                    if (drowOpchancanh["maopchancanh"] != DBNull.Value)
                                    {
                                        string maopcc = (string)drowOpchancanh["maopchancanh"];
                                        int truoppcc = Convert.ToInt32(drowOpchancanh["truopchancanh"]);
                                        lstOpc.Add(GetLeafTrimPiece(maopcc, truoppcc, refOp));
                                        // canh cua 2 
                                        if (refCanhcua.CornerB != null)
                                        {
                                            // CornerB reuses the code and offset looked up for
                                            // CornerA's sash profile; its own SashCode is not
                                            // consulted.
                                            DoorAssembly2 refEps = refCanhcua.CornerB;
                                            lstOpc.Add(GetLeafTrimPiece(maopcc, truoppcc, refEps));
                                        }
                                    }

                                }
                            }
                        }


                    }

                }
            }

            return lstOpc;
        }

        /// <summary>
        /// Follows the companion route to Option1 handle drawings. For every Option4 hardware
        /// element on CornerA or CornerB, it adds the Trim component of each lath in that element's
        /// Bracket. The Trim objects are added as they are, so the result shares instances with the
        /// model. Changing a returned piece's Length changes the model's component too.
        /// </summary>
        public static List<Component> CollectLinkedSidePieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option2)
                        {
                            DoorElement cc = refDocua.Companion.Joints[0];
                            if (cc.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing refCanhcua = cc.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    foreach (DoorElement cv in refCanhcua.CornerA.Hardware)
                                    {

                                        if (cv.ElementState == MullionStyle.Option4)
                                        {
                                            foreach (GridCell2 chot in cv.Bracket.Laths)
                                            {
                                                lst.Add(chot.Trim);
                                            }
                                        }

                                    }
                                }
                                if (refCanhcua.CornerB != null)
                                {
                                    foreach (DoorElement cv in refCanhcua.CornerB.Hardware)
                                    {

                                        if (cv.ElementState == MullionStyle.Option4)
                                        {
                                            foreach (GridCell2 chot in cv.Bracket.Laths)
                                            {
                                                lst.Add(chot.Trim);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// Same companion route as CollectLinkedSidePieces. Here every hardware element on CornerA
        /// and CornerB is examined regardless of its state, and the Dimensions component of each of
        /// its Grips is added.
        /// </summary>
        public static List<Component> CollectNestedSidePieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option2)
                        {
                            DoorElement cc = refDocua.Companion.Joints[0];
                            if (cc.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing refCanhcua = cc.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    foreach (DoorElement cv in refCanhcua.CornerA.Hardware)
                                    {
                                        if (cv.Grips.Count > 0)
                                        {
                                            foreach (EdgePanelComponent chot in cv.Grips)
                                            {
                                                lst.Add(chot.Dimensions);
                                            }
                                        }

                                    }
                                }
                                if (refCanhcua.CornerB != null)
                                {
                                    foreach (DoorElement cv in refCanhcua.CornerB.Hardware)
                                    {
                                        if (cv.Grips.Count > 0)
                                        {
                                            foreach (EdgePanelComponent chot in cv.Grips)
                                            {
                                                lst.Add(chot.Dimensions);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// Produces pieces for the assembly-level Panels. Panels whose Name starts with XoaPr are
        /// skipped. The Length &lt; 5 test comes first, so Substring(0, 5) never runs on a shorter
        /// name and cannot throw ArgumentOutOfRangeException. With at least one trim, each panel is
        /// cut by SplitByCuts. Without trims, the panel's SlideMode component is added unchanged.
        /// </summary>
        public static List<Component> CollectSegmentPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            int countNgoaithuat = refThanhphanKc.Trims.Count;

            foreach (SlidingLeaf refngoaithatchung in refThanhphanKc.Panels)
            {
                if ((refngoaithatchung.Name.Length < 5) || ((refngoaithatchung.Name.Substring(0, 5) != "XoaPr")))
                {
                    if (countNgoaithuat > 0)
                    {
                        // The cut line runs from MidPointA to MidPointB, and only the Y values are
                        // used. Example: a panel named P1 spans Y 0 to 1000, and one trim has
                        // PivotPoint1.Y inside that span with Corner1.Y 480 and Corner4.Y 520. The
                        // result is two pieces of length 480, both with code P1 and kind 1.
                        List<Component> lstngoaithat = SplitByCuts(refngoaithatchung.Name, 1, new LineSegment(refngoaithatchung.MidPointA, refngoaithatchung.MidPointB), refThanhphanKc.Trims);
                        lst.AddRange(lstngoaithat);
                    }
                    else
                    {
                        Component refngoai = refngoaithatchung.SlideMode;
                        lst.Add(refngoai);
                    }
                }

            }
            return lst;
        }

        /// <summary>
        /// For each leaf that has Hinges, the hinge outline pieces are added once when Material is
        /// 0 and twice otherwise. The second AddRange appends the same Component instances again,
        /// so both entries change together. Each outline piece also yields one extra piece with the
        /// same length, width, thickness and profile type, but with the Table24 code and kind 19.
        /// These extra pieces are added only once, whatever the Material value.
        /// </summary>
        public static List<Component> CollectFloorSpecPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                if (refkhungbao.Hinges != null)
                {
                    List<Component> lstodung = GetHingeProfilePieces(refkhungbao.Hinges);
                    if (refkhungbao.Hinges.Material == 0)
                    {
                        lst.AddRange(lstodung);
                    }
                    else
                    {
                        lst.AddRange(lstodung);
                        lst.AddRange(lstodung);
                    }
                    // The Table24 row is matched on maNepOpngoai equal to the hinge Label. [0]
                    // throws IndexOutOfRangeException when no row matches. The direct string cast
                    // throws InvalidCastException when maopdukinh is DBNull.
                    string maop = (string)DataTables.Table24.Select("maNepOpngoai='" + EscapeFilterValue(refkhungbao.Hinges.Label) + "'")[0]["maopdukinh"];
                    foreach (Component refodung in lstodung)
                    {
                        // The new piece is built from the values of each outline piece at this
                        // moment. A later change to the outline piece does not reach it.
                        Component refop = new Component(refodung.Length, refodung.Width, refodung.Thickness, refodung.ProfileType, maop, 19);
                        lst.Add(refop);
                    }
                }

            }
            return lst;
        }

        /// <summary>
        /// Lock outline pieces come from GetPlainFramePieces. They are added once when Material is
        /// 0; otherwise the same instances are added twice. No extra coded piece is added.
        /// </summary>
        public static List<Component> CollectFloorSecondSpecPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                if (refkhungbao.Lock != null)
                {
                    List<Component> lstngoai = GetPlainFramePieces(refkhungbao.Lock);
                    if (refkhungbao.Lock.Material == 0)
                    {
                        lst.AddRange(lstngoai);
                    }
                    else // 2 lan
                    {
                        lst.AddRange(lstngoai);
                        lst.AddRange(lstngoai);
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Handle outline pieces come from GetHandleProfilePieces. Doubling here depends on the
        /// handle's Style being 0, not on a Material value. Doubled entries are the same instances.
        /// </summary>
        public static List<Component> CollectFloorThirdSpecPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                if (refkhungbao.Handle != null)
                {
                    List<Component> lstCcO = GetHandleProfilePieces(refkhungbao.Handle);
                    if (refkhungbao.Handle.Style == 0)
                    {
                        lst.AddRange(lstCcO);
                    }
                    else // 2 lan
                    {
                        lst.AddRange(lstCcO);
                        lst.AddRange(lstCcO);
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Produces one join piece per panel. It returns an empty list at once when the first frame
        /// of the first leaf is in state Option15. For this reason Leaves and that leaf's Frames
        /// must each hold at least one element, or the indexers throw. With trims, the panels come
        /// from SplitFloorSegmentsByCuts; without trims, each leaf's own Panels are used. Both
        /// paths skip names starting with XoaPr.
        /// </summary>
        public static List<Component> CollectSegmentKbPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            int countNgoaithuat = refThanhphanKc.Trims.Count;
            if (refThanhphanKc.Leaves[0].Frames[0].State == Joint.Option15)
                return lst;
            if (countNgoaithuat > 0)
            {
                // The split list already includes each leaf's Option1 panels from the model. The
                // filter below therefore also applies to them, and to the split halves, which keep
                // their parent's Name.
                List<SlidingLeaf> lstngoaithat = SplitFloorSegmentsByCuts(refThanhphanKc);
                if (lstngoaithat.Count > 0)
                {
                    foreach (SlidingLeaf refngoaithat in lstngoaithat)
                    {
                        if ((refngoaithat.Name.Length < 5) || ((refngoaithat.Name.Substring(0, 5) != "XoaPr")))
                        {
                            lst.Add(GetFrameJoinPiece(refngoaithat));
                        }

                    }
                }
            }
            else
            {
                foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
                {
                    if (refkhungbao.Panels.Count > 0)
                    {
                        foreach (SlidingLeaf refngoaithat in refkhungbao.Panels)
                        {
                            if ((refngoaithat.Name.Length < 5) || ((refngoaithat.Name.Substring(0, 5) != "XoaPr")))
                            {
                                lst.Add(GetFrameJoinPiece(refngoaithat));
                            }

                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// When the assembly has trims, SplitPanelsByCuts returns the cut and uncut frames of every
        /// leaf, and each is converted with GetFramePieces. Without trims, each leaf's frames are
        /// converted directly. A null from GetFramePieces reaches AddRange in either path.
        /// </summary>
        public static List<Component> CollectCellPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lstnoikhung = new List<Component>();
            if (refThanhphanKc.Trims.Count > 0)
            {
                foreach (DoorPanel5 khungbao in SplitPanelsByCuts(refThanhphanKc))
                {
                    List<Component> lstKb = GetFramePieces(khungbao);
                    lstnoikhung.AddRange(lstKb);
                }
            }
            else
            {
                foreach (DoorAssembly3 khungbao in refThanhphanKc.Leaves)
                {
                    foreach (DoorPanel5 khungb in khungbao.Frames)
                    {
                        List<Component> lstKb = GetFramePieces(khungb);
                        lstnoikhung.AddRange(lstKb);
                    }
                }
            }

            return lstnoikhung;
        }

        /// <summary>
        /// Adds bar pieces for each stroke of every frame not in state Option15. A stroke whose
        /// FinishCode contains DOGP is expanded through the Table20 lookup in GetJoinedBarPieces
        /// into up to four pieces. Any other stroke gives one piece, or none when GetBarPiece
        /// returns null. The state test sits inside the stroke loop, so an Option15 frame is
        /// iterated but adds nothing.
        /// </summary>
        public static List<Component> CollectPanelPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorLeaf vachgiua in kb.Strokes)
                    {
                        if (kb.State != Joint.Option15)
                        {
                            if (vachgiua.FinishCode.Contains("DOGP"))
                            {
                                // GetJoinedBarPieces may return an empty list when Table20 is
                                // empty or has no row for this code. The stroke then adds nothing,
                                // with no fallback to a plain bar piece.
                                lst.AddRange(GetJoinedBarPieces(vachgiua));
                            }
                            else if (GetBarPiece((vachgiua)) != null)
                            {
                                lst.Add(GetBarPiece((vachgiua)));
                            }
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Decides for the whole assembly from the first frame of the first leaf. Pieces are
        /// produced only when that frame's Tag contains MDK65XF and its State is Option8 or
        /// Option10. In that case, every joint in every frame whose ElementState is the enum's zero
        /// value adds one fixed-size component twice. Example: three such joints give six entries
        /// but only three distinct objects.
        /// </summary>
        public static List<Component> CollectMd65Pieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            DoorPanel5 kb1 = refThanhphanKc.Leaves[0].Frames[0];
            if (kb1.Tag.Contains("MDK65XF"))
            {
                if (kb1.State == Joint.Option8 || kb1.State == Joint.Option10)
                {
                    string choten = "KekinhMD65";
                    float dai = 300;
                    foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
                    {
                        foreach (DoorPanel5 kb in refkhungbao.Frames)
                        {
                            foreach (DoorElement refNgoaithat in kb.Joints)
                            {
                                if (refNgoaithat.ElementState == 0)
                                {
                                    // One instance is created per joint and added twice, so both
                                    // entries are the same object. The length 300, the two 90
                                    // values, Fit.eNull, the code KekinhMD65 and kind 9 are fixed;
                                    // nothing comes from the joint.
                                    Component refsoc = new Component(dai, 90, 90, Fit.eNull, choten, 9);
                                    lst.Add(refsoc);
                                    lst.Add(refsoc);
                                }
                            }
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Flattens the GetDimensions result of every rail on every joint into one list. Joints
        /// without rails add nothing, and the pieces keep the order of leaves, frames, joints and
        /// rails.
        /// </summary>
        public static List<Component> CollectPieceGroupItems(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.Rails.Count > 0)
                        {
                            foreach (DoorFrame a in refDocua.Rails)
                            {
                                lst.AddRange(a.GetDimensions());
                            }
                        }
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// Adds one entry per label, using whatever each label's GetEntry returns. Any null it
        /// gives is added as is, because there is no null test here.
        /// </summary>
        public static List<Component> CollectPieceSourceItems(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.Labels.Count > 0)
                        {
                            foreach (ConnectorShape a in refDocua.Labels)
                            {
                                lst.Add(a.GetEntry());

                            }
                        }
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// Converts every fitting on every joint with GetRecessPiece and drops null results. Each
        /// kept piece is calculated twice, once for the test and once for the add.
        /// </summary>
        public static List<Component> CollectKProfilePieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.Fittings.Count > 0)
                        {
                            foreach (PanelComponent a in refDocua.Fittings)
                            {
                                if (GetRecessPiece(a) != null)
                                {
                                    lst.Add(GetRecessPiece(a));
                                }
                            }
                        }
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// Reads laths from brackets on the frame joints themselves, not from leaves reached
        /// through handle drawings. Every Option4 joint contributes the Trim of each lath in its
        /// Bracket, and the model's own instances are returned.
        /// </summary>
        public static List<Component> CollectLinkedPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option4)
                        {
                            foreach (GridCell2 chot in refDocua.Bracket.Laths)
                            {
                                lst.Add(chot.Trim);
                            }
                        }
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// Takes the direct route: every Option1 joint with a handle drawing adds the leaf pieces
        /// of all its corners. CornerA and CornerB are skipped when the frame's State is Option15,
        /// while CornerC and CornerD are added whatever the frame state. Corners are visited in the
        /// order A, B, C, D.
        /// </summary>
        public static List<Component> CollectJointAllSidePieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option1)
                        {
                            if (refDocua.Handle != null)
                            {
                                DoorDrawing refCanhcua = refDocua.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                    if (kb.State != Joint.Option15)
                                    {
                                        lst.AddRange(GetLeafPieces(refcanhcuaA, refCanhcua.Layout));
                                    }
                                }
                                if (refCanhcua.CornerB != null)
                                {
                                    DoorAssembly2 refcanhcuaB = refCanhcua.CornerB;
                                    if (kb.State != Joint.Option15)
                                    {
                                        lst.AddRange(GetLeafPieces(refcanhcuaB, refCanhcua.Layout));
                                    }
                                }
                                if (refCanhcua.CornerC != null)
                                {
                                    DoorAssembly2 refcanhcuaC = refCanhcua.CornerC;
                                    lst.AddRange(GetLeafPieces(refcanhcuaC, refCanhcua.Layout));
                                }
                                if (refCanhcua.CornerD != null)
                                {
                                    DoorAssembly2 refcanhcuaD = refCanhcua.CornerD;
                                    lst.AddRange(GetLeafPieces(refcanhcuaD, refCanhcua.Layout));
                                }

                            }
                        }
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// Direct-route counterpart of CollectJointSidePieces. It covers all four corners, adds one
        /// bar piece per sash, and skips null results. No frame-state filter is applied.
        /// </summary>
        public static List<Component> CollectJointSideDoPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option1)
                        {
                            if (refDocua.Handle != null)
                            {
                                DoorDrawing refCanhcua = refDocua.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                    if (refcanhcuaA.Sashes.Count > 0)
                                    {
                                        foreach (DoorLeaf kho in refcanhcuaA.Sashes)
                                        {
                                            if (GetBarPiece(kho) != null)
                                            {
                                                lst.Add(GetBarPiece(kho));
                                            }
                                        }
                                    }
                                }
                                if (refCanhcua.CornerB != null)
                                {
                                    DoorAssembly2 refcanhcuaB = refCanhcua.CornerB;
                                    if (refcanhcuaB.Sashes.Count > 0)
                                    {
                                        foreach (DoorLeaf kho in refcanhcuaB.Sashes)
                                        {
                                            if (GetBarPiece(kho) != null)
                                            {
                                                lst.Add(GetBarPiece(kho));
                                            }
                                        }
                                    }
                                }
                                if (refCanhcua.CornerC != null)
                                {
                                    DoorAssembly2 refcanhcuaC = refCanhcua.CornerC;
                                    if (refcanhcuaC.Sashes.Count > 0)
                                    {
                                        foreach (DoorLeaf kho in refcanhcuaC.Sashes)
                                        {
                                            if (GetBarPiece(kho) != null)
                                            {
                                                lst.Add(GetBarPiece(kho));
                                            }
                                        }
                                    }
                                }
                                if (refCanhcua.CornerD != null)
                                {
                                    DoorAssembly2 refcanhcuaD = refCanhcua.CornerD;
                                    if (refcanhcuaD.Sashes.Count > 0)
                                    {
                                        foreach (DoorLeaf kho in refcanhcuaD.Sashes)
                                        {
                                            if (GetBarPiece(kho) != null)
                                            {
                                                lst.Add(GetBarPiece(kho));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// Gathers the Frame of each corner, A to D, of every Option1 handle drawing first, and
        /// only then converts the gathered frames. The output therefore follows joint order, and
        /// within a joint follows corner order. Frames whose fixed bar piece is null are dropped.
        /// </summary>
        public static List<Component> CollectBackFramesFromJoints(DoorAssembly refThanhphanKc)
        {
            List<ShadedDoorPart> lstdong = new List<ShadedDoorPart>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option1)
                        {
                            if (refDocua.Handle != null)
                            {
                                DoorDrawing refCanhcua = refDocua.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                    if (refcanhcuaA.Frame != null)
                                    {
                                        lstdong.Add(refcanhcuaA.Frame);
                                    }
                                }
                                if (refCanhcua.CornerB != null)
                                {
                                    DoorAssembly2 refcanhcuaB = refCanhcua.CornerB;
                                    if (refcanhcuaB.Frame != null)
                                    {
                                        lstdong.Add(refcanhcuaB.Frame);
                                    }
                                }
                                if (refCanhcua.CornerC != null)
                                {
                                    DoorAssembly2 refcanhcuaC = refCanhcua.CornerC;
                                    if (refcanhcuaC.Frame != null)
                                    {
                                        lstdong.Add(refcanhcuaC.Frame);
                                    }
                                }
                                if (refCanhcua.CornerD != null)
                                {
                                    DoorAssembly2 refcanhcuaD = refCanhcua.CornerD;
                                    if (refcanhcuaD.Frame != null)
                                    {
                                        lstdong.Add(refcanhcuaD.Frame);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            List<Component> lst = new List<Component>();
            foreach (ShadedDoorPart refirDungcua in lstdong)
            {
                if (GetFixedBarPiece(refirDungcua) != null)
                {
                    lst.Add(GetFixedBarPiece(refirDungcua));
                }
            }
            return lst;
        }

        /// <summary>
        /// Same two-pass shape as CollectBackFramesFromJoints. It gathers each corner's PanelStyle
        /// and converts it with GetEndCoverPiece, which uses kind 14.
        /// </summary>
        public static List<Component> CollectHeadPieces(DoorAssembly refThanhphanKc)
        {
            List<FixedPanel> lstdong = new List<FixedPanel>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option1)
                        {
                            if (refDocua.Handle != null)
                            {
                                DoorDrawing refCanhcua = refDocua.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                    if (refcanhcuaA.PanelStyle != null)
                                    {
                                        lstdong.Add(refcanhcuaA.PanelStyle);
                                    }
                                }
                                if (refCanhcua.CornerB != null)
                                {
                                    DoorAssembly2 refcanhcuaB = refCanhcua.CornerB;
                                    if (refcanhcuaB.PanelStyle != null)
                                    {
                                        lstdong.Add(refcanhcuaB.PanelStyle);
                                    }
                                }
                                if (refCanhcua.CornerC != null)
                                {
                                    DoorAssembly2 refcanhcuaC = refCanhcua.CornerC;
                                    if (refcanhcuaC.PanelStyle != null)
                                    {
                                        lstdong.Add(refcanhcuaC.PanelStyle);
                                    }
                                }
                                if (refCanhcua.CornerD != null)
                                {
                                    DoorAssembly2 refcanhcuaD = refCanhcua.CornerD;
                                    if (refcanhcuaD.PanelStyle != null)
                                    {
                                        lstdong.Add(refcanhcuaD.PanelStyle);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            List<Component> lst = new List<Component>();
            foreach (FixedPanel refirDungcua in lstdong)
            {
                if (GetEndCoverPiece(refirDungcua) != null)
                {
                    lst.Add(GetEndCoverPiece(refirDungcua));
                }
            }
            return lst;
        }

        /// <summary>
        /// Unlike its neighbours, this method does not filter on ElementState: any joint with a
        /// Handle is used. For each corner that has a HandleStyle, the style's Layer component is
        /// added Index times with Enumerable.Repeat. Every copy is the same instance. Example: an
        /// Index of 3 adds three references to one Layer object, and an Index of 0 adds nothing.
        /// </summary>
        public static List<Component> CollectRepeatedPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();


            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.Handle != null)
                        {
                            DoorDrawing refCanhcua = refDocua.Handle;
                            if (refCanhcua.CornerA != null)
                            {
                                DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                if (refcanhcuaA.HandleStyle != null)
                                {
                                    // Enumerable.Repeat throws ArgumentOutOfRangeException when
                                    // Index is negative, so a negative count on any corner aborts
                                    // the whole collection.
                                    lst.AddRange(Enumerable.Repeat(refcanhcuaA.HandleStyle.Layer, refcanhcuaA.HandleStyle.Index));
                                }
                            }
                            if (refCanhcua.CornerB != null)
                            {
                                DoorAssembly2 refcanhcuaB = refCanhcua.CornerB;
                                if (refcanhcuaB.HandleStyle != null)
                                {
                                    lst.AddRange(Enumerable.Repeat(refcanhcuaB.HandleStyle.Layer, refcanhcuaB.HandleStyle.Index));
                                }
                            }
                            if (refCanhcua.CornerC != null)
                            {
                                DoorAssembly2 refcanhcuaC = refCanhcua.CornerC;
                                if (refcanhcuaC.HandleStyle != null)
                                {
                                    lst.AddRange(Enumerable.Repeat(refcanhcuaC.HandleStyle.Layer, refcanhcuaC.HandleStyle.Index));
                                }
                            }
                            if (refCanhcua.CornerD != null)
                            {
                                DoorAssembly2 refcanhcuaD = refCanhcua.CornerD;
                                if (refcanhcuaD.HandleStyle != null)
                                {
                                    lst.AddRange(Enumerable.Repeat(refcanhcuaD.HandleStyle.Layer, refcanhcuaD.HandleStyle.Index));
                                }
                            }
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Direct-route version of CollectLinkedSidePieces. It covers all four corners and adds the
        /// Trim of each lath under every Option4 hardware element, sharing instances with the
        /// model.
        /// </summary>
        public static List<Component> CollectJointLinkedPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option1)
                        {
                            if (refDocua.Handle != null)
                            {
                                DoorDrawing refCanhcua = refDocua.Handle;
                                if (refCanhcua.CornerA != null)
                                {
                                    foreach (DoorElement cv in refCanhcua.CornerA.Hardware)
                                    {

                                        if (cv.ElementState == MullionStyle.Option4)
                                        {
                                            foreach (GridCell2 chot in cv.Bracket.Laths)
                                            {
                                                lst.Add(chot.Trim);
                                            }
                                        }

                                    }
                                }
                                if (refCanhcua.CornerB != null)
                                {
                                    foreach (DoorElement cv in refCanhcua.CornerB.Hardware)
                                    {

                                        if (cv.ElementState == MullionStyle.Option4)
                                        {
                                            foreach (GridCell2 chot in cv.Bracket.Laths)
                                            {
                                                lst.Add(chot.Trim);
                                            }
                                        }

                                    }
                                }
                                if (refCanhcua.CornerC != null)
                                {
                                    foreach (DoorElement cv in refCanhcua.CornerC.Hardware)
                                    {

                                        if (cv.ElementState == MullionStyle.Option4)
                                        {
                                            foreach (GridCell2 chot in cv.Bracket.Laths)
                                            {
                                                lst.Add(chot.Trim);
                                            }
                                        }

                                    }
                                }
                                if (refCanhcua.CornerD != null)
                                {
                                    foreach (DoorElement cv in refCanhcua.CornerD.Hardware)
                                    {

                                        if (cv.ElementState == MullionStyle.Option4)
                                        {
                                            foreach (GridCell2 chot in cv.Bracket.Laths)
                                            {
                                                lst.Add(chot.Trim);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Adds the Text component of every accessory on each Option1 joint's handle drawing. The
        /// combined condition skips joints whose Handle is null.
        /// </summary>
        public static List<Component> CollectExtraPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.ElementState == MullionStyle.Option1 && refDocua.Handle != null)
                        {
                            foreach (LabeledPolygon phukien in refDocua.Handle.Accessories)
                            {
                                lst.Add(phukien.Text);
                            }
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Gathers trimmed glazing panels from three sources, then converts them all. The sources
        /// are: joints in state 0, Option4 or Option5 that have a Glazing; hardware glazings of
        /// corners A to D of each Option1 handle drawing; and, for Option2 joints, every joint of
        /// the companion frame. Conversion runs only after all gathering is done, so the output
        /// follows the gathered order.
        /// </summary>
        public static List<Component> CollectPlannedSegmentPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            List<TrimmedPanel> lstcua = new List<TrimmedPanel>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {

                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if ((refDocua.ElementState == 0) || (refDocua.ElementState == MullionStyle.Option4) || (refDocua.ElementState == MullionStyle.Option5))
                        {
                            if (refDocua.Glazing != null)
                            {
                                lstcua.Add(refDocua.Glazing);
                            }
                        }
                        if (refDocua.ElementState == MullionStyle.Option1 && refDocua.Handle != null)
                        {
                            DoorDrawing refCanhcua = refDocua.Handle;
                            if (refCanhcua.CornerA != null)
                            {
                                DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                lstcua.AddRange(GetLeafGlazings(refcanhcuaA));

                            }
                            if (refCanhcua.CornerB != null)
                            {
                                DoorAssembly2 refcanhcuaB = refCanhcua.CornerB;
                                lstcua.AddRange(GetLeafGlazings(refcanhcuaB));
                            }
                            if (refCanhcua.CornerC != null)
                            {
                                DoorAssembly2 refcanhcuaC = refCanhcua.CornerC;
                                lstcua.AddRange(GetLeafGlazings(refcanhcuaC));
                            }
                            if (refCanhcua.CornerD != null)
                            {
                                DoorAssembly2 refcanhcuaD = refCanhcua.CornerD;
                                lstcua.AddRange(GetLeafGlazings(refcanhcuaD));
                            }
                        }
                        if (refDocua.ElementState == MullionStyle.Option2) // truong hop do dong them do ngan cach
                        {

                            // Unlike the other companion walks, every joint of the companion is
                            // visited, not only the first. An Option1 joint adds the glazings of
                            // CornerA and CornerB and needs its Handle set. Any other joint adds
                            // its own Glazing when present.
                            foreach (DoorElement doSocua in refDocua.Companion.Joints)
                            {
                                if (doSocua.ElementState == MullionStyle.Option1)
                                {
                                    DoorDrawing refCanhcua = doSocua.Handle;
                                    if (refCanhcua.CornerA != null)
                                    {
                                        DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                        lstcua.AddRange(GetLeafGlazings(refcanhcuaA));

                                    }
                                    if (refCanhcua.CornerB != null)
                                    {
                                        DoorAssembly2 refcanhcuaB = refCanhcua.CornerB;
                                        lstcua.AddRange(GetLeafGlazings(refcanhcuaB));
                                    }

                                }
                                else if (doSocua.Glazing != null)
                                {
                                    lstcua.Add(doSocua.Glazing);
                                }

                            }

                        }
                    }
                }
            }

            List<Component> ll = new List<Component>();
            foreach (TrimmedPanel ii in lstcua)
            {
                // Each glazing is converted with GetTrimmedPanelPieces. A null result from the
                // calculator would make AddRange throw ArgumentNullException.
                ll.AddRange(GetTrimmedPanelPieces(ii));
            }
            return ll;
        }

        /// <summary>
        /// Returns the non-null Glazing of each hardware element of one leaf, in hardware order. A
        /// leaf with no hardware gives an empty list.
        /// </summary>
        private static List<TrimmedPanel> GetLeafGlazings(DoorAssembly2 pCc)
        {
            List<TrimmedPanel> glazings = new List<TrimmedPanel>();
            foreach (DoorElement cv in pCc.Hardware)
            {
                if (cv.Glazing != null)
                {
                    glazings.Add(cv.Glazing);
                }

            }
            return glazings;
        }

        /// <summary>
        /// Handles only frames whose Tag is exactly 87XF or 93XF; this is an equality test, not
        /// Contains. Each tag selects a pair of codes. If ContainsMarkerNode holds for the frame,
        /// every non-Option1 joint gets a first-code piece of its Height for each frame side it
        /// lines up with. Otherwise, every state-0 joint gets one piece with each code. All pieces
        /// use 90, 90, Fit.Option2 and kind 20.
        /// </summary>
        public static List<Component> CollectXfCornerPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    if (kb.Tag == "87XF" || kb.Tag == "93XF")
                    {
                        string zanhdemtren = "";
                        string zanhdemduoi = "";
                        if (kb.Tag == "87XF")
                        {
                            zanhdemtren = "D1399";
                            zanhdemduoi = "D1379";
                        }
                        if (kb.Tag == "93XF")
                        {
                            zanhdemtren = "D1549";
                            zanhdemduoi = "D1578";
                        }
                        // The marker branch uses only the first code of the pair. A joint lined up
                        // with both sides gets two identical pieces.
                        if (ElementChecker.ContainsMarkerNode(kb))
                        {
                            foreach (DoorElement refvdgh in kb.Joints)
                            {
                                if (refvdgh.ElementState != MullionStyle.Option1)
                                {
                                    // IsXNear compares X positions within the tolerance
                                    // StepValues.Step1, so a joint whose Point2 sits close to the
                                    // frame's TrimPoint2 counts as lining up with that side.
                                    if (GeometryHelper.IsXNear(kb.TrimPoint2, refvdgh.Point2, StepValues.Step1))
                                    {
                                        Component refgd = new Component(refvdgh.Height, 90, 90, Fit.Option2, zanhdemtren, 20);
                                        lst.Add(refgd);
                                    }
                                    if (GeometryHelper.IsXNear(kb.TrimPoint1, refvdgh.Point1, StepValues.Step1))
                                    {
                                        Component refgd = new Component(refvdgh.Height, 90, 90, Fit.Option2, zanhdemtren, 20);
                                        lst.Add(refgd);
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (DoorElement refvung in kb.Joints)
                            {
                                if (refvung.ElementState == 0)
                                {
                                    float height = refvung.Height;

                                    Component refgd1 = new Component(height, 90, 90, Fit.Option2, zanhdemtren, 20);
                                    Component refgd2 = new Component(height, 90, 90, Fit.Option2, zanhdemduoi, 20);
                                    lst.Add(refgd1);
                                    lst.Add(refgd2);
                                }
                            }
                        }
                    }
                }
            }
            return lst;
        }

        #endregion

        #region cac ham dung chung

        /// <summary>
        /// Cuts a vertical span into material pieces at the given cuts. The boundary list starts
        /// with the span's start and end Y. Every cut whose PivotPoint1.Y lies strictly inside the
        /// span adds its Corner1.Y and Corner4.Y. After Distinct and Sort, the intervals at even
        /// positions become pieces. Example: a span of 0 to 1000 with one cut at 480 and 520 gives
        /// [0, 480, 520, 1000] and two pieces of length 480.
        /// </summary>
        private static List<Component> SplitByCuts(string profileCode, int pieceKind, LineSegment line,
        List<ThanhphanHecua.DoorProfile> cuts)
        {
            List<Component> lst = new List<Component>();

            float dau = line.StartPoint.Y;
            float cuoi = line.EndPoint.Y;

            List<float> lstchia = new List<float>();
            lstchia.Add(dau);
            lstchia.Add(cuoi);
            foreach (ThanhphanHecua.DoorProfile refNgang in cuts)
            {
                // The test uses PivotPoint1, but the boundaries recorded are Corner1 and Corner4,
                // so the piece ends come from the cut's corners. The single & evaluates both
                // comparisons; both are plain float tests. A span whose start Y exceeds its end Y
                // admits no cut and gives one piece of the absolute length.
                if (refNgang.PivotPoint1.Y > dau & refNgang.PivotPoint1.Y < cuoi)
                {
                    lstchia.Add(refNgang.Corner1.Y);
                    lstchia.Add(refNgang.Corner4.Y);
                }
            }

            // The even/odd pairing relies on each cut adding two distinct values strictly inside
            // the span. If a corner coincides with an end or with another cut's corner, Distinct
            // removes it and the alternation shifts.
            lstchia = lstchia.Distinct().ToList();
            lstchia.Sort();
            float[] mang = lstchia.ToArray();

            for (int i = 0; i < mang.Length - 1; i++)
            {
                // Odd intervals lie between a cut's two corners and produce no piece. In the
                // example, the 40 between 480 and 520 is skipped.
                if (i % 2 == 0)
                {
                    Component refngoai = new Component(mang[i + 1] - mang[i], 90, 90, Fit.Option2, profileCode, pieceKind);
                    lst.Add(refngoai);
                }
            }

            return lst;
        }

        /// <summary>
        /// Splits the assembly's panels at every trim, in ascending Center.Y order. It works on the
        /// Panels of DeepCopy, so the model's own panels are left unchanged. With no trims, the
        /// outer loop does nothing and the copied panels are returned unchanged. lstngang.Last() is
        /// reached only inside that loop, so an empty trim list cannot make it throw.
        /// </summary>
        public static List<SlidingLeaf> SplitSegmentsByCuts(DoorAssembly refThanhphanKc)
        {
            List<SlidingLeaf> lst = new List<SlidingLeaf>();
            // Ascending order matters. A split keeps the half running from the bar to MidPointB in
            // the working list, so a later bar with a larger Y can cut that half again.
            List<ThanhphanHecua.DoorProfile> lstngang = refThanhphanKc.Trims.OrderBy(cut => cut.Center.Y).ToList();
            List<SlidingLeaf> lstngoaithat = refThanhphanKc.DeepCopy().Panels;
            foreach (ThanhphanHecua.DoorProfile refngang in lstngang)
            {
                bool split = true;
                // After changing the list, the foreach must stop with break: a List enumerator
                // throws InvalidOperationException once its list has been modified. The while loop
                // then starts a fresh pass, and it ends when a full pass finds no panel straddling
                // this bar.
                while (split)
                {
                    split = false;
                    foreach (SlidingLeaf refngoaithat in lstngoaithat)
                    {
                        if (refngoaithat.MidPointA.Y < refngang.Center.Y & refngang.Center.Y < refngoaithat.MidPointB.Y)
                        {
                            // The first half runs from the panel's start to the bar centre, with
                            // its MidPointB moved to the bar's Corner2.Y. The second half starts
                            // at the bar centre, with its MidPointA moved to Corner3.Y. Example:
                            // mid span 0 to 1000 and bar Center 500, Corner2 480, Corner3 520 give
                            // halves with mid spans 0 to 480 and 520 to 1000.
                            PointF pM2a = new PointF(refngoaithat.StartPoint.X, refngang.Center.Y);
                            PointF pM1b = new PointF(refngoaithat.MidPointB.X, refngang.Corner2.Y);
                            SlidingLeaf refo1 = new SlidingLeaf(refngoaithat.Partner, refngoaithat.StartPoint, pM2a, refngoaithat.MidPointA, pM1b,
                                refngoaithat.Name, refngoaithat.Thickness, refngoaithat.Orientation);
                            PointF pM1 = new PointF(refngoaithat.MidPointA.X, refngang.Corner3.Y);
                            SlidingLeaf refo2 = new SlidingLeaf(refngoaithat.Partner, pM2a, refngoaithat.EndPoint, pM1, refngoaithat.MidPointB,
                                refngoaithat.Name, refngoaithat.Thickness, refngoaithat.Orientation);
                            // On the last bar both halves are final and go to the result. Earlier
                            // bars keep the lower half pending for the next bar. Panels never
                            // straddled by any bar stay in the working list and are added at the end.
                            if (refngang == lstngang.Last())
                            {
                                lst.Add(refo1);
                                lst.Add(refo2);
                                lstngoaithat.Remove(refngoaithat);
                            }
                            else
                            {
                                lst.Add(refo1);
                                lstngoaithat.Remove(refngoaithat);
                                lstngoaithat.Add(refo2);
                            }

                            split = true;
                            break;
                        }
                    }
                }
            }


            // Finished halves are listed first and untouched panels last, so the result follows
            // the order of processing, not the geometry.
            lst.AddRange(lstngoaithat);
            return lst;
        }

        /// <summary>
        /// A per-leaf version of SplitSegmentsByCuts. Each leaf's Panels come from its Clone. Only
        /// Option2 and Option3 panels are cut, and the halves take the leaf's Sash as their first
        /// constructor argument, not the panel's Partner. The XoaPr name filter runs only in the
        /// final pass over Option1 panels. Split halves and leftovers keep any name, and callers
        /// filter afterwards.
        /// </summary>
        public static List<SlidingLeaf> SplitFloorSegmentsByCuts(DoorAssembly refThanhphanKc)
        {
            List<SlidingLeaf> lstngoaithat = new List<SlidingLeaf>();
            List<ThanhphanHecua.DoorProfile> lstngang = refThanhphanKc.Trims.OrderBy(cut => cut.Center.Y).ToList();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                // Every leaf is checked against every trim of the whole assembly. A bar only
                // affects the panels it actually straddles.
                List<SlidingLeaf> lstngoaithatchung = refkhungbao.Clone().Panels;
                foreach (ThanhphanHecua.DoorProfile refngang in lstngang)
                {
                    bool split = true;
                    while (split)
                    {
                        split = false;
                        foreach (SlidingLeaf refngoaithat in lstngoaithatchung)
                        {
                            // Only these orientations are split. Option1 panels are added whole
                            // from the original model below. Panels of any other orientation left
                            // in the working list are added after the bars.
                            if ((refngoaithat.Orientation == Fit.Option2) || (refngoaithat.Orientation == Fit.Option3))
                                if (refngoaithat.MidPointA.Y < refngang.Center.Y & refngang.Center.Y < refngoaithat.MidPointB.Y)
                                {
                                    PointF pM2a = new PointF(refngoaithat.StartPoint.X, refngang.Center.Y);
                                    PointF pM1b = new PointF(refngoaithat.MidPointB.X, refngang.Corner2.Y);
                                    SlidingLeaf refo1 = new SlidingLeaf(refkhungbao.Sash, refngoaithat.StartPoint, pM2a, refngoaithat.MidPointA, pM1b,
                                        refngoaithat.Name, refngoaithat.Thickness, refngoaithat.Orientation);
                                    PointF pM1 = new PointF(refngoaithat.MidPointA.X, refngang.Corner3.Y);
                                    SlidingLeaf refo2 = new SlidingLeaf(refkhungbao.Sash, pM2a, refngoaithat.EndPoint, pM1, refngoaithat.MidPointB,
                                        refngoaithat.Name, refngoaithat.Thickness, refngoaithat.Orientation);
                                    if (refngang == lstngang.Last())
                                    {
                                        lstngoaithat.Add(refo1);
                                        lstngoaithat.Add(refo2);
                                        lstngoaithatchung.Remove(refngoaithat);
                                    }
                                    else
                                    {
                                        lstngoaithat.Add(refo1);
                                        lstngoaithatchung.Remove(refngoaithat);
                                        lstngoaithatchung.Add(refo2);
                                    }

                                    split = true;
                                    break;
                                }
                        }
                    }
                }
                // Option1 panels left in the cloned working list are dropped here, because the
                // pass below adds the model's own Option1 panels. All other leftover orientations
                // are kept.
                foreach (SlidingLeaf refconlai in lstngoaithatchung)
                {
                    if (refconlai.Orientation != Fit.Option1)
                    {
                        lstngoaithat.Add(refconlai);
                    }
                }
            }
            // This pass reads Panels from the model, not from the clone. Option1 panels are
            // therefore returned as the original instances, and they come after every leaf's split
            // and leftover panels.
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (var dodung in refkhungbao.Panels)
                {
                    if ((dodung.Name.Length < 5) || ((dodung.Name.Substring(0, 5) != "XoaPr")))
                    {
                        if ((dodung.Orientation == Fit.Option1))
                        {
                            lstngoaithat.Add(dodung);
                        }
                    }
                }
            }


            return lstngoaithat;
        }

        /// <summary>
        /// Splits frames at trims, leaf by leaf, working on each leaf's Clone. A frame qualifies
        /// when a bar's Center.Y lies strictly between its Point1.Y and Point4.Y. It is cut only if
        /// its CornerA.X equals the sash's TopLeft.X or its CornerB.X equals TopRight.X. These are
        /// exact float comparisons, so a tiny difference counts as not touching.
        /// </summary>
        public static List<DoorPanel5> SplitPanelsByCuts(DoorAssembly refThanhphanKc)
        {
            List<DoorPanel5> lstngoaithat = new List<DoorPanel5>();
            List<ThanhphanHecua.DoorProfile> lstngang = refThanhphanKc.Trims.OrderBy(cut => cut.Center.Y).ToList();
            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {

                List<DoorPanel5> lstngoaithatchung = refkhungbao.Clone().Frames;
                foreach (ThanhphanHecua.DoorProfile refngang in lstngang)
                {
                    bool split = true;
                    while (split)
                    {
                        split = false;
                        foreach (DoorPanel5 refngoaithat in lstngoaithatchung)
                        {
                            if ((refngoaithat.Point1.Y < refngang.Center.Y & refngang.Center.Y < refngoaithat.Point4.Y))
                            {
                                if ((refngoaithat.CornerA.X == refkhungbao.Sash.TopLeft.X ||
                                    refngoaithat.CornerB.X == refkhungbao.Sash.TopRight.X))
                                {

                                    // Both cut points on the bar centre line use the frame's
                                    // CornerA.X and CornerB.X. The inner cut points use Point2.X
                                    // and Point1.X at the bar's Corner2.Y and Corner1.Y. The first
                                    // frame keeps CornerA, CornerB, Point1 and Point2, sets its
                                    // third width pair to 0 and puts the literal XoaPr33 in the
                                    // third style-key slot. Its boolean argument is passed as
                                    // false.
                                    PointF pM2a = new PointF(refngoaithat.CornerA.X, refngang.Center.Y);
                                    PointF pM1a = new PointF(refngoaithat.CornerB.X, refngang.Center.Y);
                                    PointF pM1b = new PointF(refngoaithat.Point2.X, refngang.Corner2.Y);
                                    PointF pM2b = new PointF(refngoaithat.Point1.X, refngang.Corner1.Y);
                                    DoorPanel5 refo1 = new DoorPanel5(refkhungbao.Sash, refngoaithat.CornerA, refngoaithat.CornerB,
                                        pM1a, pM2a, refngoaithat.Point1, refngoaithat.Point2, pM1b, pM2b, refngoaithat.Width1,
                                        refngoaithat.InnerWidth1, refngoaithat.Width2, refngoaithat.InnerWidth2, 0, 0, refngoaithat.Width4,
                                        refngoaithat.InnerWidth4, refngoaithat.Width5, refngoaithat.InnerWidth5, refngoaithat.Width6, refngoaithat.InnerWidth6,
                                        refngoaithat.Width7, refngoaithat.InnerWidth7, refngoaithat.Width8, refngoaithat.InnerWidth8, refngoaithat.StyleKey1,
                                        refngoaithat.StyleKey2, "XoaPr33", refngoaithat.StyleKey4,
                                        refngoaithat.StyleKey5, refngoaithat.StyleKey6, refngoaithat.StyleKey7, refngoaithat.StyleKey8,
                                        refngoaithat.Placement, false, refngoaithat.Thickness3, refngoaithat.Index, refngoaithat.StateCode,
                                        refngoaithat.Tag, refngoaithat.Shape, refngoaithat.Offset, refngoaithat.Gap,
                                        refngoaithat.Segments, refngoaithat.Thickness2, refngoaithat.Inset);

                                    // The second frame runs from the bar centre line to CornerC
                                    // and CornerD. Its inner cut points use the bar's Corner4.Y
                                    // and Corner3.Y. It sets its first width pair to 0 and puts
                                    // the literal XoaPr11 in the first style-key slot. All other
                                    // widths, keys and settings are copied from the frame being
                                    // split.
                                    PointF pM4b = new PointF(refngoaithat.Point4.X, refngang.Corner4.Y);
                                    PointF pM3b = new PointF(refngoaithat.Point3.X, refngang.Corner3.Y);
                                    DoorPanel5 refo2 = new DoorPanel5(refkhungbao.Sash, pM2a, pM1a,
                                        refngoaithat.CornerC, refngoaithat.CornerD, pM4b, pM3b, refngoaithat.Point3, refngoaithat.Point4, 0, 0,
                                        refngoaithat.Width2, refngoaithat.InnerWidth2,
                                        refngoaithat.Width3, refngoaithat.InnerWidth3, refngoaithat.Width4, refngoaithat.InnerWidth4, refngoaithat.Width5, refngoaithat.InnerWidth5, refngoaithat.Width6,
                                        refngoaithat.InnerWidth6, refngoaithat.Width7, refngoaithat.InnerWidth7, refngoaithat.Width8, refngoaithat.InnerWidth8, "XoaPr11", refngoaithat.StyleKey2,
                                        refngoaithat.StyleKey3, refngoaithat.StyleKey4,
                                        refngoaithat.StyleKey5, refngoaithat.StyleKey6, refngoaithat.StyleKey7, refngoaithat.StyleKey8,
                                        refngoaithat.Placement, false, refngoaithat.Thickness3, refngoaithat.Index, refngoaithat.StateCode,
                                        refngoaithat.Tag, refngoaithat.Shape, refngoaithat.Offset, refngoaithat.Gap,
                                        refngoaithat.Segments, refngoaithat.Thickness2, refngoaithat.Inset
                                        );
                                    // As in the other splitters, only the last bar finalises both
                                    // halves. Frames left in the working list are added after the bars.
                                    if (refngang == lstngang.Last())
                                    {
                                        lstngoaithat.Add(refo1);
                                        lstngoaithat.Add(refo2);
                                        lstngoaithatchung.Remove(refngoaithat);
                                    }
                                    else
                                    {
                                        lstngoaithat.Add(refo1);
                                        lstngoaithatchung.Remove(refngoaithat);
                                        lstngoaithatchung.Add(refo2);
                                    }
                                    split = true;
                                    break;
                                }
                                else
                                {
                                    // A straddling frame that touches neither sash edge goes to
                                    // the result whole. Because it leaves the working list, later
                                    // bars never examine it.
                                    lstngoaithat.Add(refngoaithat);
                                    lstngoaithatchung.Remove(refngoaithat);
                                    split = true;
                                    break;
                                }


                            }
                        }
                    }
                }
                // Frames that no bar straddled are appended after that leaf's cut pieces, before
                // the next leaf is processed.
                lstngoaithat.AddRange(lstngoaithatchung);
            }


            return lstngoaithat;
        }

        /// <summary>
        /// Converts one frame into pieces in three steps: handle pieces from the server, then
        /// outline pieces from DoorPartCalculator, then an optional length adjustment. The flag
        /// passed as the last calculator argument starts as the frame's Flipped value. It is forced
        /// true whenever the frame has any handles, even if none of them produces a piece.
        /// </summary>
        private static List<Component> GetFramePieces(DoorPanel5 pKb)
        {
            List<Component> lst = new List<Component>();
            bool dgtinh = pKb.Flipped;
            if (pKb.Handles.Count > 0)
            {
                dgtinh = true;
                List<Component> lstdg = new List<Component>();
                foreach (DoorPanel2 refDg in pKb.Handles)
                {
                    // Handles with an OuterWidth of 0 or less are skipped and produce no piece.
                    if (refDg.OuterWidth > 0)
                    {
                        // A positive Thickness2 selects the Border point set for the server call;
                        // otherwise the Inner point set is used. The same test later chooses
                        // between arc points and inner points for the outline.
                        if (pKb.Thickness2 > 0)
                        {
                            // khung co vat kin
                            Component refs = ServerApi.CalculateComponent(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, refDg.BorderFirst, refDg.BorderSecond, refDg.BorderThird, refDg.BorderFourth,
                                refDg.Label, refDg.EdgePosition, pKb.Gap, 2, ProjectSettings.ProductCodeA);
                            // A null server result makes the whole method return null, discarding
                            // any pieces already computed. The callers in this class pass that
                            // null on to AddRange.
                            if (refs == null)
                                return null;
                            lstdg.Add(refs);
                        }
                        else
                        {
                            // khung khong kin
                            Component refs = ServerApi.CalculateComponent(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, refDg.InnerFirst, refDg.InnerSecond, refDg.InnerThird, refDg.InnerFourth,
                                      refDg.Label, refDg.EdgePosition, pKb.Gap, 2, ProjectSettings.ProductCodeA);
                            if (refs == null)
                                return null;
                            lstdg.Add(refs);
                        }
                    }
                }
                lst.AddRange(lstdg);
            }


            // The outline is converted only when at least one of Width1 to Width4 is non-zero. A
            // frame with all four at zero contributes only handle pieces. The single & evaluates
            // every comparison.
            if (!(pKb.Width1 == 0 & pKb.Width2 == 0 & pKb.Width3 == 0 & pKb.Width4 == 0))
            {
                if (pKb.Thickness2 > 0)
                {
                    // This branch passes the ArcPoint set and the Profile radii. The other branch
                    // passes the InnerPoint set and the InnerOuterShape radii. All other arguments
                    // are identical, including the constant 2.
                    List<Component> refSoc3 = DoorPartCalculator.CalculateFromFrame1(pKb.Point1, pKb.Point2, pKb.Point3, pKb.Point4,
                        pKb.Point5, pKb.Point6, pKb.Point7, pKb.Point8, pKb.Point9, pKb.Point10, pKb.Point11, pKb.Point12, pKb.ArcPoint1, pKb.ArcPoint2, pKb.ArcPoint3, pKb.ArcPoint4, pKb.ArcPoint5, pKb.ArcPoint6, pKb.ArcPoint7, pKb.ArcPoint8, pKb.ArcPoint9, pKb.ArcPoint10,
                        pKb.ArcPoint11, pKb.ArcPoint12,
                        pKb.TrimPoint1, pKb.TrimPoint2, pKb.TrimPoint3, pKb.TrimPoint4, pKb.TrimPoint5, pKb.TrimPoint6, pKb.TrimPoint7, pKb.TrimPoint8, pKb.TrimPoint9, pKb.TrimPoint10, pKb.TrimPoint11,
                        pKb.TrimPoint12, pKb.StyleKey1, pKb.StyleKey2, pKb.StyleKey3,
                        pKb.StyleKey4, pKb.StyleKey5, pKb.StyleKey6, pKb.StyleKey7, pKb.StyleKey8, pKb.ShapeSource.Center,
                        pKb.ShapeSource.Radius, pKb.Profile.Radius, pKb.ShapeSource.Center2, pKb.ShapeSource.Radius2, pKb.Profile.Radius2, pKb.Style,
                        pKb.Shape, pKb.Offset, pKb.Gap, 2, dgtinh
                        );
                    lst.AddRange(refSoc3);
                }
                else
                {
                    List<Component> refSoc3 = DoorPartCalculator.CalculateFromFrame1(pKb.Point1, pKb.Point2, pKb.Point3, pKb.Point4,
                        pKb.Point5, pKb.Point6, pKb.Point7, pKb.Point8, pKb.Point9, pKb.Point10, pKb.Point11, pKb.Point12, pKb.InnerPoint1, pKb.InnerPoint2, pKb.InnerPoint3, pKb.InnerPoint4, pKb.InnerPoint5, pKb.InnerPoint6, pKb.InnerPoint7, pKb.InnerPoint8, pKb.InnerPoint9, pKb.InnerPoint10,
                        pKb.InnerPoint11, pKb.InnerPoint12,
                        pKb.TrimPoint1, pKb.TrimPoint2, pKb.TrimPoint3, pKb.TrimPoint4, pKb.TrimPoint5, pKb.TrimPoint6, pKb.TrimPoint7, pKb.TrimPoint8, pKb.TrimPoint9, pKb.TrimPoint10, pKb.TrimPoint11,
                        pKb.TrimPoint12, pKb.StyleKey1, pKb.StyleKey2, pKb.StyleKey3,
                        pKb.StyleKey4, pKb.StyleKey5, pKb.StyleKey6, pKb.StyleKey7, pKb.StyleKey8, pKb.ShapeSource.Center,
                        pKb.ShapeSource.Radius, pKb.InnerOuterShape.Radius, pKb.ShapeSource.Center2, pKb.ShapeSource.Radius2, pKb.InnerOuterShape.Radius2, pKb.Style,
                        pKb.Shape, pKb.Offset, pKb.Gap, 2, dgtinh
                        );
                    lst.AddRange(refSoc3);
                }


            }



            // With FrameCount equal to 1, Table05 rows 2 and 3 supply the amounts added to every
            // piece's Length, handle pieces included. The giatri cell is unboxed straight to
            // float, so it must hold a Single, or InvalidCastException is thrown. Example: a piece
            // of 1500 with a row-2 value of 3 becomes 1503 when the frame State is Option1.
            if (ProjectSettings.FrameCount == 1)
            {
                DataTable dt = DataTables.Table05;
                float giatriHing = (float)dt.Rows[2]["giatri"];
                float giatriNgoai = (float)dt.Rows[3]["giatri"];
                foreach (Component rog in lst)
                {
                    if (pKb.State == Joint.Option1)
                    {
                        rog.Length = rog.Length + giatriHing;
                    }
                    // Row 3 applies to states Option4, Option5 and Option6. Frames in any other
                    // state keep their lengths. The pieces are changed in place.
                    if (pKb.State == Joint.Option4 || pKb.State == Joint.Option5 || pKb.State == Joint.Option6)
                    {
                        rog.Length = rog.Length + giatriNgoai;
                    }
                }
            }




            return lst;

        }

        /// <summary>
        /// Builds the cut pieces for one door leaf. The two diagonal layouts use the simpler
        /// four-point calculation. eCheoVuong with a positive EdgeWidth uses the arc
        /// points. Everything else uses the inner points.
        /// </summary>
        private static List<Component> GetLeafPieces(DoorAssembly2 pCc, GlassType glassType)
        {
            List<Component> lst = new List<Component>();
            if (pCc.Layout == CutPattern.eCheotruotquay || pCc.Layout == CutPattern.eCheodungCheodung)
            {
                // Only the first four points, four trim points and four widths are passed here,
                // with the constant 4 and false. The other point sets of the leaf are not used in
                // this branch.
                lst = DoorPartCalculator.CalculateFromFrame2(pCc.Point1, pCc.Point2, pCc.Point3, pCc.Point4,
                pCc.TrimPoint1, pCc.TrimPoint2, pCc.TrimPoint3, pCc.TrimPoint4, pCc.Width1, pCc.Width2, pCc.Width3, pCc.Width4,
                pCc.ProfileCode, pCc.FrameCode, pCc.SashCode, pCc.HandleCode,
                pCc.Style, pCc.Layout, 4, false);
            }
            else if (pCc.Layout == CutPattern.eCheoVuong & pCc.EdgeWidth > 0)
            {
                // The single & evaluates EdgeWidth even for other layouts. The branch is taken
                // only for eCheoVuong with EdgeWidth above 0, and it passes the FrameFirst to
                // FrameTwelfth points and the OuterLayout radii.
                lst = DoorPartCalculator.CalculateFromFrame1(pCc.Point1, pCc.Point2, pCc.Point3, pCc.Point4, pCc.Point5, pCc.Point6, pCc.Point7, pCc.Point8, pCc.Point9, pCc.Point10, pCc.Point11, pCc.Point12,
                    pCc.FrameFirst, pCc.FrameSecond, pCc.FrameThird, pCc.FrameFourth, pCc.FrameFifth, pCc.FrameSixth, pCc.FrameSeventh, pCc.FrameEighth, pCc.FrameNinth, pCc.FrameTenth, pCc.FrameEleventh, pCc.FrameTwelfth,
                    pCc.TrimPoint1, pCc.TrimPoint2, pCc.TrimPoint3, pCc.TrimPoint4, pCc.TrimPoint5, pCc.TrimPoint6, pCc.TrimPoint7, pCc.TrimPoint8, pCc.TrimPoint9, pCc.TrimPoint10, pCc.TrimPoint11, pCc.TrimPoint12,
                    pCc.ProfileCode, pCc.FrameCode, pCc.SashCode,
                    pCc.HandleCode, pCc.HingeCode, pCc.LockCode, pCc.GlassCode, pCc.TrimCode, pCc.ShapeSource.Center,
                    pCc.ShapeSource.Radius, pCc.OuterLayout.Radius, pCc.ShapeSource.Center2, pCc.ShapeSource.Radius2, pCc.OuterLayout.Radius2,
                    pCc.Style, pCc.Layout, pCc.Clearance, pCc.Reveal, 4, false);
            }

            else
            {
                lst = DoorPartCalculator.CalculateFromFrame1(pCc.Point1, pCc.Point2, pCc.Point3, pCc.Point4, pCc.Point5, pCc.Point6, pCc.Point7, pCc.Point8, pCc.Point9, pCc.Point10, pCc.Point11, pCc.Point12,
                    pCc.InnerPoint1, pCc.InnerPoint2, pCc.InnerPoint3, pCc.InnerPoint4, pCc.InnerPoint5, pCc.InnerPoint6, pCc.InnerPoint7, pCc.InnerPoint8, pCc.InnerPoint9, pCc.InnerPoint10, pCc.InnerPoint11, pCc.InnerPoint12,
                    pCc.TrimPoint1, pCc.TrimPoint2, pCc.TrimPoint3, pCc.TrimPoint4, pCc.TrimPoint5, pCc.TrimPoint6, pCc.TrimPoint7, pCc.TrimPoint8, pCc.TrimPoint9, pCc.TrimPoint10, pCc.TrimPoint11, pCc.TrimPoint12,
                    pCc.ProfileCode, pCc.FrameCode, pCc.SashCode,
                    pCc.HandleCode, pCc.HingeCode, pCc.LockCode, pCc.GlassCode, pCc.TrimCode, pCc.ShapeSource.Center,
                    pCc.ShapeSource.Radius, pCc.InnerOuterShape.Radius, pCc.ShapeSource.Center2, pCc.ShapeSource.Radius2, pCc.InnerOuterShape.Radius2,
                    pCc.Style, pCc.Layout, pCc.Clearance, pCc.Reveal, 4, false);
            }


            // Same adjustment as in GetFramePieces but using Table05 rows 4 and 5, chosen by glass
            // type instead of frame state. Glass types Option1 and Option2 add row 4, Option3 adds
            // row 5, and any other type leaves lengths unchanged. Example: a piece of 900 with a
            // row-5 value of -2 becomes 898 for Option3.
            if (ProjectSettings.FrameCount == 1)
            {
                DataTable dt = DataTables.Table05;
                float giatriHing = (float)dt.Rows[4]["giatri"];
                float giatriNgoai = (float)dt.Rows[5]["giatri"];
                foreach (Component rog in lst)
                {
                    if (glassType == GlassType.Option1 || glassType == GlassType.Option2)
                    {
                        rog.Length = rog.Length + giatriHing;
                    }
                    if (glassType == GlassType.Option3)
                    {
                        rog.Length = rog.Length + giatriNgoai;
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// The panel's TrimPoint set is passed in both the second and third twelve-point slots. Its
        /// Code, Label, Material and Finish fill the eight code slots twice over. Style2 goes in
        /// the layout slot, followed by 0, 0, the constant 8 and false.
        /// </summary>
        private static List<Component> GetTrimmedPanelPieces(TrimmedPanel panel)
        {
            List<Component> lst = DoorPartCalculator.CalculateFromFrame1(panel.Point1, panel.Point2, panel.Point3, panel.Point4,
                    panel.Point5, panel.Point6, panel.Point7, panel.Point8, panel.Point9, panel.Point10, panel.Point11, panel.Point12,
                    panel.TrimPoint1, panel.TrimPoint2, panel.TrimPoint3, panel.TrimPoint4, panel.TrimPoint5, panel.TrimPoint6,
                    panel.TrimPoint7, panel.TrimPoint8, panel.TrimPoint9, panel.TrimPoint10, panel.TrimPoint11, panel.TrimPoint12,
                    panel.TrimPoint1, panel.TrimPoint2, panel.TrimPoint3, panel.TrimPoint4, panel.TrimPoint5, panel.TrimPoint6,
                    panel.TrimPoint7, panel.TrimPoint8, panel.TrimPoint9, panel.TrimPoint10, panel.TrimPoint11, panel.TrimPoint12,
                    panel.Code, panel.Label, panel.Material,
                    panel.Finish, panel.Code, panel.Label, panel.Material,
                    panel.Finish, panel.ShapeSource.Center,
                    panel.ShapeSource.Radius, panel.OuterShape.Radius, panel.ShapeSource.Center2, panel.ShapeSource.Radius2, panel.OuterShape.Radius2, panel.Style,
                    panel.Style2, 0, 0, 8, false);

            return lst;
        }

        /// <summary>
        /// Expands a bar into the profiles listed in the Table20 row whose maProfiledaidien equals
        /// the bar's FinishCode. Only the first listed profile uses the bar's visible depth and the
        /// side choice of GetBarPiece. Profiles 2 to 4 use side Option0 with a depth of 0, unless
        /// their code contains DOFL. Returns an empty list when Table20 has no rows or no row
        /// matches.
        /// </summary>
        private static List<Component> GetJoinedBarPieces(DoorLeaf bar)
        {
            List<Component> lst = new List<Component>();
            Component piece = null;
            string profileCode = bar.FinishCode;
            if (DataTables.Table20.Rows.Count > 0)
            {
                DataTable joinedTable = DataTables.Table20;
                DataTable filletTable = DataTables.Table23;
                if (joinedTable.Select("maProfiledaidien='" + EscapeFilterValue(profileCode) + "'").Length != 0)
                {
                    // If several rows match the code, only the first is used. The filter is run a
                    // second time here to fetch it.
                    DataRow dro = joinedTable.Select("maProfiledaidien='" + EscapeFilterValue(profileCode) + "'")[0];
                    // Each of maProfile1 to maProfile4 that converts to a non-empty string adds
                    // one piece. A blank column is skipped without affecting the others.
                    if (DbValueConverter.ToStringOrEmpty(dro["maProfile1"]) != "")
                    {
                        string firstCode = (string)dro["maProfile1"];
                        float cutDepth = bar.VisibleDepth;
                        if (bar.ExtendFirst)
                        {
                            // Example: a VisibleDepth of 60 gives a cut depth of 60, or 30 when
                            // ExtendFirst is set.
                            cutDepth = bar.VisibleDepth / 2;
                        }
                        if (bar.FrameWidth > 0 || bar.EdgeWidth > 0)
                        {
                            piece = GetBarPieceBySide(bar, firstCode, cutDepth, Category2.Option2);
                        }
                        else
                        {
                            piece = GetBarPieceBySide(bar, firstCode, cutDepth, Category2.Option1);
                        }
                        lst.Add(piece);
                    }
                    if (DbValueConverter.ToStringOrEmpty(dro["maProfile2"]) != "")
                    {
                        string secondCode = (string)dro["maProfile2"];
                        float cutDepth = 0;
                        if (secondCode.Contains("DOFL"))
                        {
                            // For a DOFL code, the depth comes from the Table23 row whose
                            // maDoFillet matches. The row must exist, and its congCatdo cell must
                            // hold a Single for the unboxing cast to succeed. ExtendFirst then
                            // overrides that value with half the visible depth.
                            cutDepth = (float)filletTable.Select("maDoFillet='" + EscapeFilterValue(secondCode) + "'")[0]["congCatdo"];
                            if (bar.ExtendFirst)
                            {
                                cutDepth = bar.VisibleDepth / 2;
                            }
                        }
                        piece = GetBarPieceBySide(bar, secondCode, cutDepth, Category2.Option0);
                        lst.Add(piece);
                    }
                    if (DbValueConverter.ToStringOrEmpty(dro["maProfile3"]) != "")
                    {
                        string thirdCode = (string)dro["maProfile3"];
                        float cutDepth = 0;
                        if (thirdCode.Contains("DOFL"))
                        {
                            cutDepth = (float)filletTable.Select("maDoFillet='" + EscapeFilterValue(thirdCode) + "'")[0]["congCatdo"];
                            if (bar.ExtendFirst)
                            {
                                cutDepth = bar.VisibleDepth / 2;
                            }
                        }
                        piece = GetBarPieceBySide(bar, thirdCode, cutDepth, Category2.Option0);
                        lst.Add(piece);
                    }
                    if (DbValueConverter.ToStringOrEmpty(dro["maProfile4"]) != "")
                    {
                        string fourthCode = (string)dro["maProfile4"];
                        float cutDepth = 0;
                        if (fourthCode.Contains("DOFL"))
                        {
                            cutDepth = (float)filletTable.Select("maDoFillet='" + EscapeFilterValue(fourthCode) + "'")[0]["congCatdo"];
                            if (bar.ExtendFirst)
                            {
                                cutDepth = bar.VisibleDepth / 2;
                            }
                        }
                        piece = GetBarPieceBySide(bar, fourthCode, cutDepth, Category2.Option0);
                        lst.Add(piece);
                    }

                }
            }
            return lst;
        }

        /// <summary>
        /// Builds the single bar piece for a stroke or sash from its FinishCode. The depth is the
        /// visible depth, halved when ExtendFirst is set. The side is Option2 when FrameWidth or
        /// EdgeWidth is positive, and Option1 otherwise. The result is null only when
        /// GetBarPieceBySide returns null.
        /// </summary>
        private static Component GetBarPiece(DoorLeaf bar)
        {
            Component piece = null;
            string profileCode = bar.FinishCode;
            float cutDepth = bar.VisibleDepth;
            if (bar.ExtendFirst)
            {
                cutDepth = bar.VisibleDepth / 2;
            }
            if (bar.FrameWidth > 0 || bar.EdgeWidth > 0)
            {
                piece = GetBarPieceBySide(bar, profileCode, cutDepth, Category2.Option2);
            }
            else
            {
                piece = GetBarPieceBySide(bar, profileCode, cutDepth, Category2.Option1);
            }
            return piece;
        }

        /// <summary>
        /// The side selects which outline of the bar is measured. Option0 uses Vertex1 to Vertex12
        /// with MainOutline. Option1 uses the Secondary vertices with BaseGeometry. Option2 uses
        /// the Glazing vertices with GlazingGeometry. Any other side value returns null. The tests
        /// are separate ifs, but the values differ, so at most one of them runs.
        /// </summary>
        private static Component GetBarPieceBySide(DoorLeaf bar, string profileCode, float cutDepth, Category2 side)
        {
            Component piece = null;
            if (side == Category2.Option0)
            {
                piece = DoorPartCalculator.CalculateSingle(bar.Vertex1,
bar.Vertex2, bar.Vertex3, bar.Vertex4, bar.Vertex5, bar.Vertex6, bar.Vertex7, bar.Vertex8,
bar.Vertex9, bar.Vertex10, bar.Vertex11, bar.Vertex12,
profileCode,
bar.MainOutline.Radius, bar.MainOutline.Center, bar.MainOutline.Radius2, bar.MainOutline.Center2,
bar.Variant,
cutDepth,
bar.Orientation, 3);
            }
            if (side == Category2.Option1)
            {
                piece = DoorPartCalculator.CalculateSingle(bar.SecondaryVertex1,
bar.SecondaryVertex2, bar.SecondaryVertex3, bar.SecondaryVertex4, bar.SecondaryVertex5, bar.SecondaryVertex6, bar.SecondaryVertex7, bar.SecondaryVertex8,
bar.SecondaryVertex9, bar.SecondaryVertex10, bar.SecondaryVertex11, bar.SecondaryVertex12,
profileCode,
bar.BaseGeometry.Radius, bar.BaseGeometry.Center, bar.BaseGeometry.Radius2, bar.BaseGeometry.Center2,
bar.Variant,
cutDepth,
bar.Orientation, 3);
            }
            if (side == Category2.Option2)
            {
                piece = DoorPartCalculator.CalculateSingle(bar.GlazingVertex1,
bar.GlazingVertex2, bar.GlazingVertex3, bar.GlazingVertex4, bar.GlazingVertex5, bar.GlazingVertex6, bar.GlazingVertex7, bar.GlazingVertex8,
bar.GlazingVertex9, bar.GlazingVertex10, bar.GlazingVertex11, bar.GlazingVertex12,
profileCode,
bar.GlazingGeometry.Radius, bar.GlazingGeometry.Center, bar.GlazingGeometry.Radius2, bar.GlazingGeometry.Center2,
bar.Variant,
cutDepth,
bar.Orientation, 3);
            }
            return piece;
        }

        /// <summary>
        /// Measures a fitting from its own twelve points, LabelText, PointCount, Depth and
        /// Orientation, and always passes the constant 3.
        /// </summary>
        private static Component GetRecessPiece(PanelComponent component)
        {
            return DoorPartCalculator.CalculateSingle(component.Point1, component.Point2, component.Point3, component.Point4, component.Point5,
                component.Point6, component.Point7, component.Point8, component.Point9, component.Point10, component.Point11,
                component.Point12, component.LabelText, component.Geometry.Radius, component.Geometry.Center, component.Geometry.Radius2,
                component.Geometry.Center2, component.PointCount, component.Depth, component.Orientation, 3);
        }

        /// <summary>
        /// Measures a sliding leaf from Corner1 to Corner12, its Name and its Partner geometry. The
        /// depth is 0 and the constant is 1.
        /// </summary>
        private static Component GetFrameJoinPiece(SlidingLeaf leaf)
        {
            return DoorPartCalculator.CalculateSingle(leaf.Corner1, leaf.Corner2, leaf.Corner3, leaf.Corner4,
leaf.Corner5, leaf.Corner6, leaf.Corner7, leaf.Corner8, leaf.Corner9, leaf.Corner10, leaf.Corner11, leaf.Corner12,
leaf.Name, leaf.Partner.Radius, leaf.Partner.Center, leaf.Partner.Radius2, leaf.Partner.Center2, leaf.Level,
0, leaf.Orientation, 1);
        }

        /// <summary>
        /// Measures a fixed frame part using its FinishCode and ShapeSource geometry, with a depth
        /// of 0, Fit.Option2 and the constant 5.
        /// </summary>
        private static Component GetFixedBarPiece(ShadedDoorPart part)
        {
            return DoorPartCalculator.CalculateSingle(part.Point1, part.Point2, part.Point3, part.Point4,
part.Point5, part.Point6, part.Point7, part.Point8, part.Point9, part.Point10, part.Point11, part.Point12,
part.FinishCode, part.ShapeSource.Radius, part.ShapeSource.Center, part.ShapeSource.Radius2, part.ShapeSource.Center2, part.Style,
0,
Fit.Option2, 5);
        }

        /// <summary>
        /// Works like GetFixedBarPiece, but takes the panel's Code and passes 14.
        /// </summary>
        private static Component GetEndCoverPiece(FixedPanel panel)
        {
            return DoorPartCalculator.CalculateSingle(panel.Point1, panel.Point2, panel.Point3, panel.Point4,
panel.Point5, panel.Point6, panel.Point7, panel.Point8, panel.Point9, panel.Point10, panel.Point11, panel.Point12,
panel.Code, panel.ShapeSource.Radius, panel.ShapeSource.Center, panel.ShapeSource.Radius2, panel.ShapeSource.Center2, panel.Style,
0,
Fit.Option2, 14);
        }

        /// <summary>
        /// Builds a straight trim piece for one leaf. For the eCheoVuong layout, the length is the
        /// leaf Width minus twice InnerWidth2; for any other layout, it is the Width minus the
        /// table offset. Example: a Width of 800 with InnerWidth2 30 gives 740 for eCheoVuong, and
        /// 750 elsewhere with an offset of 50. The piece uses 90, 90, Fit.Option1 and kind 15.
        /// </summary>
        private static Component GetLeafTrimPiece(string trimCode, int trimOffset, DoorAssembly2 leaf)
        {
            float length = leaf.Width;
            if (leaf.Layout == CutPattern.eCheoVuong)
            {
                length = leaf.Width - 2 * leaf.InnerWidth2;
            }
            else
            {
                length = leaf.Width - trimOffset;
            }
            return new Component(length, 90, 90, Fit.Option1, trimCode, 15);
        }
        /// <summary>
        /// Measures a mullion from its corners, Code, Partner geometry and Level, with a depth of
        /// 0, Fit.Option1 and the constant 17.
        /// </summary>
        public static Component GetMullionBeadPiece(Mullion mullion)
        {
            return DoorPartCalculator.CalculateSingle(mullion.Corner1, mullion.Corner2, mullion.Corner3, mullion.Corner4,
mullion.Corner5, mullion.Corner6, mullion.Corner7, mullion.Corner8, mullion.Corner9, mullion.Corner10, mullion.Corner11, mullion.Corner12,
mullion.Code, mullion.Partner.Radius, mullion.Partner.Center, mullion.Partner.Radius2, mullion.Partner.Center2, mullion.Level,
0,
Fit.Option1, 17);
        }

        /// <summary>
        /// Sends the hinge's inner profile in the first point slot and its outer profile in both
        /// the second and third. The label fills all eight code slots, and the panel Shape is the
        /// layout. The call ends with the constant 17 and false.
        /// </summary>
        private static List<Component> GetHingeProfilePieces(DoorPanel4 panel)
        {
            DoorOutline go = panel.InnerProfile;
            DoorOutline ty = panel.OuterProfile;
            string ten = panel.Label;

            return DoorPartCalculator.CalculateFromFrame1(go.Vertex1, go.Vertex2, go.Vertex3, go.Vertex4, go.Vertex5, go.Vertex6, go.Vertex7, go.Vertex8, go.Vertex9, go.Vertex10, go.Vertex11, go.Vertex12,
                ty.Vertex1, ty.Vertex2, ty.Vertex3, ty.Vertex4, ty.Vertex5, ty.Vertex6, ty.Vertex7, ty.Vertex8, ty.Vertex9, ty.Vertex10, ty.Vertex11, ty.Vertex12,
                ty.Vertex1, ty.Vertex2, ty.Vertex3, ty.Vertex4, ty.Vertex5, ty.Vertex6, ty.Vertex7, ty.Vertex8, ty.Vertex9, ty.Vertex10, ty.Vertex11, ty.Vertex12,
                ten, ten, ten, ten, ten, ten, ten, ten, go.Center, go.Radius, ty.Radius, go.Center2, go.Radius2, ty.Radius2, go.ShapeType,
                panel.Shape, 0, 0, 17, false);
        }

        /// <summary>
        /// Uses the same argument layout as the hinge conversion, but with the constant 8 and the
        /// frame's IsSplit value as the final flag.
        /// </summary>
        private static List<Component> GetPlainFramePieces(PlainFrame frame)
        {
            DoorOutline go = frame.InnerProfile;
            DoorOutline ty = frame.OuterProfile;
            string ten = frame.Label;
            bool TinhtrungHack = frame.IsSplit;

            return DoorPartCalculator.CalculateFromFrame1(go.Vertex1, go.Vertex2, go.Vertex3, go.Vertex4, go.Vertex5, go.Vertex6, go.Vertex7, go.Vertex8, go.Vertex9, go.Vertex10, go.Vertex11, go.Vertex12,
                ty.Vertex1, ty.Vertex2, ty.Vertex3, ty.Vertex4, ty.Vertex5, ty.Vertex6, ty.Vertex7, ty.Vertex8, ty.Vertex9, ty.Vertex10, ty.Vertex11, ty.Vertex12,
                ty.Vertex1, ty.Vertex2, ty.Vertex3, ty.Vertex4, ty.Vertex5, ty.Vertex6, ty.Vertex7, ty.Vertex8, ty.Vertex9, ty.Vertex10, ty.Vertex11, ty.Vertex12,
                ten, ten, ten, ten, ten, ten, ten, ten, go.Center, go.Radius, ty.Radius, go.Center2, go.Radius2, ty.Radius2, go.ShapeType,
                frame.Shape, 0, 0, 8, TinhtrungHack);
        }

        /// <summary>
        /// The profiles are swapped compared with the hinge and plain-frame conversions: the outer
        /// profile goes in the first slot and the inner profile in the second and third. The layout
        /// is fixed to eCheo, and IsDoubleSided is the final flag.
        /// </summary>
        private static List<Component> GetHandleProfilePieces(DoorPanel3 panel)
        {
            DoorOutline go = panel.OuterProfile;
            DoorOutline ty = panel.InnerProfile;
            string ten = panel.Label;
            bool TinhtrungHack = panel.IsDoubleSided;
            return DoorPartCalculator.CalculateFromFrame1(go.Vertex1, go.Vertex2, go.Vertex3, go.Vertex4, go.Vertex5, go.Vertex6, go.Vertex7, go.Vertex8, go.Vertex9, go.Vertex10, go.Vertex11, go.Vertex12,
                ty.Vertex1, ty.Vertex2, ty.Vertex3, ty.Vertex4, ty.Vertex5, ty.Vertex6, ty.Vertex7, ty.Vertex8, ty.Vertex9, ty.Vertex10, ty.Vertex11, ty.Vertex12,
                ty.Vertex1, ty.Vertex2, ty.Vertex3, ty.Vertex4, ty.Vertex5, ty.Vertex6, ty.Vertex7, ty.Vertex8, ty.Vertex9, ty.Vertex10, ty.Vertex11, ty.Vertex12,
                ten, ten, ten, ten, ten, ten, ten, ten, go.Center, go.Radius, ty.Radius, go.Center2, go.Radius2, ty.Radius2, go.ShapeType,
                CutPattern.eCheo, 0, 0, 8, TinhtrungHack);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted DataTable.Select filter.
        /// For example, A'B becomes A''B. A null input returns null, and concatenating null into
        /// the filter yields an empty quoted value.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Emits leaf trim pieces for frames that are Flipped or whose Tag contains XepTruotEUC.
        /// Only joints whose handle drawing has IsSpecialFrame set are used. The Table15 lookup
        /// uses CornerA's SashCode, and the same code and offset then apply to corners B to D.
        /// CornerA must be set, and a missing Table15 row throws IndexOutOfRangeException at
        /// drow[0].
        /// </summary>
        public static List<Component> CollectSortedPanelPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    string mathihs = kb.Tag;

                    if (kb.Flipped || mathihs.Contains("XepTruotEUC"))
                    {
                        foreach (DoorElement refDocua in kb.Joints)
                        {

                            if (refDocua.Handle != null)
                            {
                                DoorDrawing refCanhcua = refDocua.Handle;
                                if (refCanhcua.IsSpecialFrame == true)
                                {
                                    DoorAssembly2 refcanhcuaA = refCanhcua.CornerA;
                                    string maProfile = refcanhcuaA.SashCode;
                                    DataRow[] drow = DataTables.Table15.Select("maProfile='" + EscapeFilterValue(maProfile) + "'");
                                    DataRow drowOpchancanh = drow[0];
                                    if (drowOpchancanh["maopchancanh"] != DBNull.Value)
                                    {
                                        string maopcc = (string)drowOpchancanh["maopchancanh"];
                                        int truoppcc = Convert.ToInt32(drowOpchancanh["truopchancanh"]);
                                        lst.Add(GetLeafTrimPiece(maopcc, truoppcc, refcanhcuaA));
                                        // canh cua 2 
                                        if (refCanhcua.CornerB != null)
                                        {
                                            DoorAssembly2 refcanhcuaB = refCanhcua.CornerB;
                                            lst.Add(GetLeafTrimPiece(maopcc, truoppcc, refcanhcuaB));
                                        }
                                        if (refCanhcua.CornerC != null)
                                        {
                                            DoorAssembly2 refcanhcuaC = refCanhcua.CornerC;
                                            lst.Add(GetLeafTrimPiece(maopcc, truoppcc, refcanhcuaC));
                                        }
                                        if (refCanhcua.CornerD != null)
                                        {
                                            DoorAssembly2 refcanhcuaD = refCanhcua.CornerD;
                                            lst.Add(GetLeafTrimPiece(maopcc, truoppcc, refcanhcuaD));
                                        }
                                    }

                                }
                            }
                        }


                    }

                }
            }

            return lst;
        }

        /// <summary>
        /// Flattens the GetDimensions result of the Hatch of every bar on every joint. Joints
        /// without bars add nothing.
        /// </summary>
        public static List<Component> CollectHolderPieces(DoorAssembly refThanhphanKc)
        {
            List<Component> lst = new List<Component>();

            foreach (DoorAssembly3 refkhungbao in refThanhphanKc.Leaves)
            {
                foreach (DoorPanel5 kb in refkhungbao.Frames)
                {
                    foreach (DoorElement refDocua in kb.Joints)
                    {
                        if (refDocua.Bars.Count > 0)
                        {
                            foreach (OffsetOutline lstchot in refDocua.Bars)
                            {
                                lst.AddRange(lstchot.Hatch.GetDimensions());
                            }
                        }
                    }
                }
            }

            return lst;

        }

        /// <summary>
        /// Always returns a new, empty list and ignores its argument, while keeping the same
        /// signature as the Collect methods.
        /// </summary>
        public static List<Component> GetEmptyPieces(DoorAssembly refThanhphanKc)
        {
            return new List<Component>();
        }

        #endregion
    }
}
