/*
 * Edits the selected frame panel, ModelState.PostPart, inside a door assembly. Each method finds
 * that panel by reference in the Frames lists of the assembly's leaves, then either changes it in
 * place or builds a replacement and swaps it into the same leaf. Every method that builds a
 * replacement also points ModelState.PostPart at the new object, so later calls still find the
 * selection. The two drag methods work differently: they move a neighbouring SlidingLeaf divider's
 * anchor by the size change, pass that point to PanelSplitter.PrepareSelectedPanel, and then find
 * the resized panel again by the corners that did not move. All shared state is the static
 * ModelState: PostPart, OriginPoint, ActiveFrame, FramePartB and ModelVersion.
 */
using BravaTia.Sulythietke.getObji;
using BravaTia.SulyToado;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using System.Drawing;
using System.Collections.Generic;
namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Static helpers with no fields of their own. Every method reads the selection from
    /// ModelState.PostPart instead of taking it as a parameter, so callers must set it first.
    /// </summary>
    public class DoorDesignEditor
    {
        /// <summary>
        /// Moves the edge through corners A and B (Option11) or through C and D (Option12) to
        /// diem.Y while keeping each corner's X. Any other PartCode leaves the corners as they are,
        /// but the panel is still rebuilt. All other properties are copied into the new panel, and
        /// its joints and strokes are rescaled to the new inner height.
        /// </summary>
        public static void StretchSegmentEdge(PartCode _kieuhanhdong, PointF diem, DoorAssembly _doituong)
        {
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                foreach (DoorPanel5 khoong in _cuaduong.Frames)
                {
                    if (khoong == ModelState.PostPart)
                    {
                        PointF p01 = khoong.CornerA;
                        PointF p02 = khoong.CornerB;
                        PointF p03 = khoong.CornerC;
                        PointF p04 = khoong.CornerD;

                        if (_kieuhanhdong == PartCode.Option11)
                        {
                            p01 = new PointF(khoong.CornerA.X, diem.Y);
                            p02 = new PointF(khoong.CornerB.X, p01.Y);
                        }
                        if (_kieuhanhdong == PartCode.Option12)
                        {
                            p03 = new PointF(khoong.CornerC.X, diem.Y);
                            p04 = new PointF(khoong.CornerD.X, diem.Y);
                        }
                        // Each inner corner is its outer corner offset by the deltas of the two
                        // edges that meet there: A uses DeltaA and DeltaD, B uses A and B, C uses
                        // B and C, D uses C and D.
                        PointF pK1 = PointCalculator.OffsetPoint(p01, khoong.DeltaA, khoong.DeltaD);
                        PointF pK2 = PointCalculator.OffsetPointLeftDown(p02, khoong.DeltaA, khoong.DeltaB);
                        PointF pK3 = PointCalculator.OffsetPointLeftUp(p03, khoong.DeltaB, khoong.DeltaC);
                        PointF pK4 = PointCalculator.OffsetPointRightUp(p04, khoong.DeltaC, khoong.DeltaD);

                        DoorPanel5 khoongnew = new DoorPanel5(khoong.ShapeSource, p01, p02, p03, p04, pK1, pK2, pK3, pK4, khoong.Width1, khoong.InnerWidth1, khoong.Width2, khoong.InnerWidth2, khoong.Width3, khoong.InnerWidth3, khoong.Width4, khoong.InnerWidth4, khoong.Width5, khoong.InnerWidth5, khoong.Width6, khoong.InnerWidth6, khoong.Width7, khoong.InnerWidth7, khoong.Width8, khoong.InnerWidth8, khoong.StyleKey1, khoong.StyleKey2, khoong.StyleKey3, khoong.StyleKey4, khoong.StyleKey5, khoong.StyleKey6, khoong.StyleKey7, khoong.StyleKey8, khoong.Placement, khoong.Flipped, khoong.Thickness3, khoong.Index, khoong.StateCode, khoong.Tag, khoong.Shape, khoong.Offset, khoong.Gap, khoong.Segments, khoong.Thickness2, khoong.Inset);

                        // tile is the height ratio, for example an inner height of 800 growing to
                        // 1000 gives 1.25. dichY is how far the first inner point moved, so 50
                        // becoming 30 gives -20. Joints and strokes are scaled about the new
                        // InnerPoint1 and shifted by dichY.
                        float tile = khoongnew.InnerTotalHeight / khoong.InnerTotalHeight;
                        PointF diemgoc = khoongnew.InnerPoint1;
                        float dichY = khoongnew.InnerPoint1.Y - khoong.InnerPoint1.Y;
                        List<DoorElement> lstJoints = ComponentOperations.TransformComponents(khoongnew.InnerOuterShape, khoong.Joints, Mode.Option2, tile, diemgoc, dichY);
                        List<DoorLeaf> lstStrokes = SegmentListEditor.OffsetSegments(khoongnew.ShapeSource, khoongnew.InnerOuterShape, khoong.Strokes, Mode.Option2, tile, diemgoc, dichY);
                        // Handles are built from the strokes that were just offset, so the strokes
                        // must be computed before this call.
                        List<DoorPanel2> lstHandles = getObji.PanelLayout.BuildPanels(lstStrokes, khoong.Handles, khoongnew);
                        khoongnew.Joints = lstJoints;
                        khoongnew.Strokes = lstStrokes;
                        khoongnew.Handles = lstHandles;
                        khoongnew.Highlighted = true;
                        // Remove followed by Add puts the new panel at the end of Frames, not at
                        // its old index. The return right after is needed, because continuing a
                        // foreach over a List that has been changed throws
                        // InvalidOperationException.
                        _cuaduong.Frames.Remove(khoong);
                        _cuaduong.Frames.Add(khoongnew);
                        // Keeps the selection pointing at the live object and not at the panel
                        // that was just removed.
                        ModelState.PostPart = khoongnew;
                        return;

                    }
                }

            }
        }
        /// <summary>
        /// diemcanxetDoc is the requested height, so chenhlech is the change: a height of 600 asked
        /// to become 650 gives 50. The method picks which side moves, shifts the matching
        /// horizontal divider's anchor by chenhlech, lets PanelSplitter rebuild the panels from
        /// that point, and then selects the resized panel again.
        /// </summary>
        public static void DragSegmentVertically(float diemcanxetDoc, PartCode _kieuhanhdong, DoorAssembly _doituong)
        {
            float chenhlech = diemcanxetDoc - ModelState.PostPart.Height;
            PointF diem = ModelState.OriginPoint;
            // keoLeN is true when the panel's CornerA lies within Step5 of the sash's top-left Y.
            // In that case the edge at CornerD is the one that moves, and the other edge stays
            // fixed.
            bool keoLeN = false;
            if (GeometryHelper.IsYNear(ModelState.PostPart.CornerA, ModelState.ActiveFrame.Sash.TopLeft, StepValues.Step5))
            {
                keoLeN = true;
            }
            bool daTimThay = false;
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                foreach (SlidingLeaf canh in _cuaduong.Panels)
                {
                    // Only YAxis dividers are considered. The divider must also start near the
                    // moving edge and span the panel's centre X, which rules out a divider that
                    // only lines up with a different panel.
                    if (canh.Orientation == Fit.YAxis)
                    {
                        if (keoLeN)
                        {
                            if (GeometryHelper.IsYNear(ModelState.PostPart.CornerD, canh.StartPoint, StepValues.Step5) & canh.StartPoint.X <= ModelState.PostPart.Center.X & ModelState.PostPart.Center.X <= canh.EndPoint.X)
                            {
                                ModelState.FramePartB = canh;
                                // The divider below moves by +chenhlech, so an anchor Y of 600
                                // with chenhlech 50 becomes 650. In the else branch the divider at
                                // CornerA moves by -chenhlech instead.
                                diem = new PointF(canh.AnchorPoint.X, canh.AnchorPoint.Y + chenhlech);
                                daTimThay = true;
                                break;
                            }
                        }
                        else
                        {
                            if (GeometryHelper.IsYNear(canh.StartPoint, ModelState.PostPart.CornerA, StepValues.Step5) & canh.StartPoint.X <= ModelState.PostPart.Center.X & ModelState.PostPart.Center.X <= canh.EndPoint.X)
                            {
                                ModelState.FramePartB = canh;
                                diem = new PointF(canh.AnchorPoint.X, canh.AnchorPoint.Y - chenhlech);
                                daTimThay = true;
                                break;
                            }
                        }
                    }
                }
                // The inner break only leaves the Panels loop, so this second check stops the
                // search through the remaining leaves.
                if (daTimThay)
                {
                    break;
                }
            }
            // If no divider matched, diem still equals OriginPoint, so the method warns and
            // returns before anything in the model changes.
            if (diem != ModelState.OriginPoint)
            {
                PanelSplitter.PrepareSelectedPanel(diem, _doituong);
            }
            else
            {
                DrawingWarnings.WarnFrameNotResizable();
                return;
            }
            // After the rebuild the old PostPart reference is used only for its corners. The panel
            // whose fixed edge (A and B, or C and D) still matches within Step5 is taken as the
            // resized one and selected. If none matches, PostPart keeps the old reference.
            daTimThay = false;
            foreach (DoorAssembly3 canhduong in _doituong.Leaves)
            {
                foreach (DoorPanel5 canh in canhduong.Frames)
                {
                    
                    if (keoLeN)
                    {
                        if ((GeometryHelper.IsNear(canh.CornerA, ModelState.PostPart.CornerA, StepValues.Step5) & GeometryHelper.IsNear(canh.CornerB, ModelState.PostPart.CornerB, StepValues.Step5)))
                        {
                            canh.Highlighted = true;
                            ModelState.PostPart = canh;
                            daTimThay = true;
                            break;
                        }
                    }
                    else
                    {
                        if ((GeometryHelper.IsNear(canh.CornerC, ModelState.PostPart.CornerC, StepValues.Step5) & GeometryHelper.IsNear(canh.CornerD, ModelState.PostPart.CornerD, StepValues.Step5)))
                        {
                            canh.Highlighted = true;
                            ModelState.PostPart = canh;
                            daTimThay = true;
                            break;
                        }
                    }

                }
                if (daTimThay)
                {
                    break;
                }
            }
            // Clears the highlight on the divider that was matched in the first loop.
            ModelState.FramePartB.IsHighlighted = false;
        }

        /// <summary>
        /// The horizontal version of the vertical drag. It compares CornerB's X with the sash's
        /// top-right X using Step1, and uses XAxis dividers whose Y span contains the panel's
        /// centre Y. When the right edge touches the sash, the divider at CornerA moves by
        /// -chenhlech; otherwise the divider at CornerB moves by +chenhlech.
        /// </summary>
        public static void DragSegmentHorizontally(float diemcanxetrongoc, PartCode _kieuhanhdong, DoorAssembly _doituong)
        {
            float chenhlech = diemcanxetrongoc - ModelState.PostPart.Width;
            PointF diem = ModelState.OriginPoint;
            bool keoLeN = false;
            if (GeometryHelper.IsXNear(ModelState.PostPart.CornerB, ModelState.ActiveFrame.Sash.TopRight, StepValues.Step1))
            {
                keoLeN = true;
            }
            bool daTimThay = false;
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                foreach (SlidingLeaf canh in _cuaduong.Panels)
                {
                    if (canh.Orientation == Fit.XAxis)
                    {
                        if (keoLeN)
                        {
                            if ((GeometryHelper.IsXNear(canh.StartPoint, ModelState.PostPart.CornerA, StepValues.Step1) & canh.StartPoint.Y <= ModelState.PostPart.Center.Y & ModelState.PostPart.Center.Y <= canh.EndPoint.Y))
                            {
                                ModelState.FramePartB = canh;
                                // For example, a width of 400 asked to become 450 gives chenhlech
                                // 50, so an anchor X of 1000 becomes 950.
                                diem = new PointF(canh.AnchorPoint.X - chenhlech, canh.AnchorPoint.Y);
                                daTimThay = true;
                                break;
                            }
                        }
                        else
                        {
                            if ((GeometryHelper.IsXNear(ModelState.PostPart.CornerB, canh.StartPoint, StepValues.Step1) & canh.StartPoint.Y <= ModelState.PostPart.Center.Y & ModelState.PostPart.Center.Y <= canh.EndPoint.Y))
                            {
                                ModelState.FramePartB = canh;
                                diem = new PointF(canh.AnchorPoint.X + chenhlech, canh.AnchorPoint.Y);
                                daTimThay = true;
                                break;
                            }
                        }

                    }
                }
                if (daTimThay)
                {
                    break;
                }
            }
            if (diem != ModelState.OriginPoint)
            {
                PanelSplitter.PrepareSelectedPanel(diem, _doituong);
            }
            else
            {
                DrawingWarnings.WarnFrameNotResizable();
                return;
            }
            daTimThay = false;
            foreach (DoorAssembly3 canhduong in _doituong.Leaves)
            {
                foreach (DoorPanel5 canh in canhduong.Frames)
                {
                    // Matching here checks the fixed vertical edge, B and C or A and D, with
                    // Step5, which is looser than the Step1 used to find the divider.
                    if (keoLeN)
                    {
                        if ((GeometryHelper.IsNear(canh.CornerB, ModelState.PostPart.CornerB, StepValues.Step5) & GeometryHelper.IsNear(canh.CornerC, ModelState.PostPart.CornerC, StepValues.Step5)))
                        {
                            canh.Highlighted = true;
                            ModelState.PostPart = canh;
                            daTimThay = true;
                            break;
                        }
                    }
                    else
                    {
                        if ((GeometryHelper.IsNear(canh.CornerA, ModelState.PostPart.CornerA, StepValues.Step5) & GeometryHelper.IsNear(canh.CornerD, ModelState.PostPart.CornerD, StepValues.Step5)))
                        {
                            canh.Highlighted = true;
                            ModelState.PostPart = canh;
                            daTimThay = true;
                            break;
                        }
                    }

                }
                if (daTimThay)
                {
                    break;
                }
            }
            ModelState.FramePartB.IsHighlighted = false;
        }
        /// <summary>
        /// Looks up a MaterialProfile by product code and rebuilds the selected panel from it. The
        /// outer corners are kept, the profile supplies the widths and style values, the joints are
        /// replaced by one new DoorElement and the strokes are cleared. The new panel goes into the
        /// same index of Frames, and ModelVersion is set to its Tag.
        /// </summary>
        public static void ApplyPanelPreset(int masanpham, DoorAssembly _doituong)
        {
            MaterialProfile doituong = ProfileLookup.GetDoorSetDetails(masanpham);
            bool doituongto = true;
            // ww and kk fill the third width pair of the constructor. They are set to 0 for a
            // flipped panel, while the later width slots still receive TimeWeight3 and CostWeight3
            // directly.
            float ww = doituong.TimeWeight3;
            float kk = doituong.CostWeight3;
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                SashPanel n = _cuaduong.Sash;

                // i tracks the panel's position so that the replacement keeps the same order in
                // Frames.
                int i = 0;
                foreach (DoorPanel5 canh in _cuaduong.Frames)
                {
                    if (canh == ModelState.PostPart)
                    {
                        if (canh.Flipped)
                        {
                            ww = 0;
                            kk = 0;
                        }
                        // The inner corners default to the panel's current Point1 to Point4. When
                        // the profile's SheetHeight is 2, they come from a quad built from the
                        // outer corners. Otherwise, a panel with StateCode 2 uses its outer
                        // corners unchanged.
                        PointF diem1 = canh.Point1;
                        PointF diem2 = canh.Point2;
                        PointF diem3 = canh.Point3;
                        PointF diem4 = canh.Point4;
                        if (doituong.SheetHeight == 2)
                        {
                            QuadOutline _tinhtoan = GeometryBuilder.BuildRectangleQuad(masanpham, _doituong.OffsetX, _doituong.OffsetY, Placement.eNgoai_, canh.Flipped, canh.CornerA, canh.CornerB, canh.CornerC, canh.CornerD);

                            diem1 = _tinhtoan.Corner1;
                            diem2 = _tinhtoan.Corner2;
                            diem3 = _tinhtoan.Corner3;
                            diem4 = _tinhtoan.Corner4;
                        }
                        else if (canh.StateCode == 2 & !(doituong.SheetHeight == 2))
                        {
                            diem1 = canh.CornerA;
                            diem2 = canh.CornerB;
                            diem3 = canh.CornerC;
                            diem4 = canh.CornerD;
                        }

                        // The new panel takes the leaf's Sash as its shape source, the product
                        // code as its index, and the profile's SheetHeight in the position that
                        // the copy constructor uses for StateCode.
                        DoorPanel5 canhnew = new DoorPanel5(n, canh.CornerA, canh.CornerB, canh.CornerC, canh.CornerD, diem1, diem2, diem3, diem4, doituong.TimeWeight1, doituong.CostWeight1, doituong.TimeWeight2, doituong.CostWeight2, ww, kk, doituong.TimeWeight4, doituong.CostWeight4, doituong.TimeWeight1, doituong.CostWeight1, doituong.TimeWeight1, doituong.CostWeight1, doituong.TimeWeight3, doituong.CostWeight3, doituong.TimeWeight3, doituong.CostWeight3, doituong.Description, doituong.Category, doituong.Subcategory, doituong.Unit, doituong.Supplier, doituong.Grade, doituong.Coating, doituong.Packaging, Placement.eNgoai_, canh.Flipped, canh.Thickness3, masanpham, doituong.SheetHeight, doituong.Finish, doituong.Shape, doituong.Waste, doituong.Scrap, doituong.Quantity, doituong.Diameter, doituong.Height);

                        PointF diemK3 = canhnew.InnerPoint3;
                        PointF diemK4 = canhnew.InnerPoint4;
                        // For a flipped panel, the two joint corners taken from InnerPoint3 and
                        // InnerPoint4 have their Y reduced by the old panel's Thickness3.
                        if (canh.Flipped)
                        {
                            diemK3 = new PointF(canhnew.InnerPoint3.X, canhnew.InnerPoint3.Y - canh.Thickness3);
                            diemK4 = new PointF(canhnew.InnerPoint4.X, canhnew.InnerPoint4.Y - canh.Thickness3);
                        }
                        // Only the ProfileCode of the first existing joint is carried over, so the
                        // selected panel must have at least one joint.
                        DoorElement jointCu = canh.Joints[0];
                        DoorElement jointMoi = new DoorElement(canhnew.InnerOuterShape, canhnew.InnerPoint1, canhnew.InnerPoint2, diemK3, diemK4, canhnew.InnerPoint1, canhnew.InnerPoint2, diemK3, diemK4, doituong.EdgeOffset, doituong.Inset, doituong.Bevel, doituong.Polish, doituong.EdgeOffset, doituong.Inset, doituong.Bevel, doituong.Polish, doituong.Spacing, DoorType.FrameThickness, jointCu.ProfileCode, doituong.Remark, doituong.MinLength, doituong.MaxLength, doituong.Material, doituong.makhungdanKinh_, doituong.Sequence, doituong.Height, canhnew.State, MullionStyle.Option0, doituongto);

                        // The single joint of a flipped panel gets no glazing.
                        if (canh.Flipped)
                        {
                            jointMoi.Glazing = null;
                        }
                        List<DoorElement> canhduongnew = new List<DoorElement>();
                        canhduongnew.Add(jointMoi);
                        canhnew.Strokes = new List<DoorLeaf>();
                        canhnew.Joints = canhduongnew;
                        canhnew.Highlighted = true;
                        _cuaduong.Frames[i] = canhnew;
                        ModelState.PostPart = canhnew;
                        ModelState.ModelVersion = ModelState.PostPart.Tag;
                        return;
                    }
                    i = i + 1;
                }

            }
        }
        /// <summary>
        /// chuoi is read as "group-flag" after all spaces are removed, and it needs at least one
        /// '-'. If the flag is "false", only the parameter named by hanhdong is set. If it is
        /// "true", a clone has all eight parameters T1 to T8 set and hanhdong is ignored.
        /// </summary>
        public static void ApplyProfileSpec(string hanhdong, string chuoi, DoorAssembly _doituong)
        {
            string[] giaMoi = chuoi.Replace(" ", "").Split('-');
            string nhom = giaMoi[0];
            string capnhatchokinhgiagoc = giaMoi[1];
            ProfileDimensions gia = ProfileLookup.GetProfileDimensions(nhom);
            float ww = gia.Depth;
            float kk = gia.Thickness;
            DoorPanel5 nn = null;
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                foreach (DoorPanel5 canh in _cuaduong.Frames)
                {
                    if (canh == ModelState.PostPart)
                    {
                        // The flag is compared exactly and is case-sensitive, so "False" matches
                        // neither branch.
                        if (capnhatchokinhgiagoc == "false")
                        {
                            nn = PanelFactory.SetTypeParameter(canh, hanhdong, nhom, ww, kk);
                        }
                        if (capnhatchokinhgiagoc == "true")
                        {
                            // Working on a clone leaves the original panel untouched until it is
                            // swapped out below.
                            nn = canh.Clone();
                            for (int ii = 1; ii <= 8; ii++)
                            {
                                string matruong = "T" + ii.ToString();
                                nn = PanelFactory.SetTypeParameter(nn, matruong, nhom, ww, kk);
                            }
                        }
                        nn.Highlighted = true;
                        // As in StretchSegmentEdge, the replacement is appended to the end of
                        // Frames, and the method returns at once so the enumeration does not go
                        // on.
                        _cuaduong.Frames.Remove(canh);
                        _cuaduong.Frames.Add(nn);
                        ModelState.PostPart = nn;
                        return;
                    }
                }

            }

        }
        /// <summary>
        /// Builds the CutPattern name by adding an "e" prefix, so "Vuong1" becomes eVuong1.
        /// Enum.Parse throws ArgumentException on an unknown name, and that happens before any
        /// panel is touched.
        /// </summary>
        public static void SetSegmentType(string gocIg, DoorAssembly _doituong)
        {
            CutPattern doigoc = (CutPattern)System.Enum.Parse(typeof(CutPattern), "e" + gocIg);

            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                foreach (DoorPanel5 khoong in _cuaduong.Frames)
                {
                    if (khoong == ModelState.PostPart)
                    {
                        // The panel is changed in place, so PostPart needs no update. Segments are
                        // rebuilt from the new shape, and paths and handle endpoints are refreshed
                        // only when the panel has handles.
                        khoong.Shape = doigoc;
                        khoong.BuildSegments();
                        if (khoong.Handles.Count > 0)
                        {
                            khoong.BuildPaths();
                            khoong.Handles = getObji.PanelLayout.AdjustEndpoints(khoong.Handles, khoong);
                        }
                        khoong.Highlighted = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// The Placement name gets "e" before it and "_" after it, so "Ngoai" becomes eNgoai_. The
        /// value is applied to the panel and to the Companion of each joint that has one.
        /// </summary>
        public static void SetSegmentFinish(string _giatri, DoorAssembly _doituong)
        {
            Placement phunguKinh = (Placement)System.Enum.Parse(typeof(Placement), "e" + _giatri + "_");

            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                foreach (DoorPanel5 canh in _cuaduong.Frames)
                {
                    if (canh == ModelState.PostPart)
                    {
                        canh.Placement = phunguKinh;
                        canh.Highlighted = true;
                        foreach (DoorElement khoong in canh.Joints)
                        {
                            if (khoong.Companion != null)
                            {
                                khoong.Companion.Placement = phunguKinh;
                            }
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Only Offset and the highlight change. No corners, joints or strokes are rebuilt here.
        /// </summary>
        public static void SetSegmentDepth(float _giatri, DoorAssembly _doituong)
        {
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                foreach (DoorPanel5 canh in _cuaduong.Frames)
                {
                    if (canh == ModelState.PostPart)
                    {
                        canh.Highlighted = true;
                        canh.Offset = _giatri;
                        ModelState.PostPart = canh;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// PanelFactory builds the new panel from the assembly's offsets and the flag, and it
        /// replaces the old one at the same index. SetOpenState then applies the same flag to the
        /// whole leaf. The new panel's Highlighted flag is not set here.
        /// </summary>
        public static void SwapSegmentVariant(bool _giatri, DoorAssembly _doituong)
        {
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                int i = 0;
                foreach (DoorPanel5 canh in _cuaduong.Frames)
                {
                    if (canh == ModelState.PostPart)
                    {
                        DoorPanel5 canhnew = PanelFactory.CreatePanel(_doituong.OffsetX, _doituong.OffsetY, _giatri, canh);

                        _cuaduong.Frames[i] = canhnew;
                        ModelState.PostPart = canhnew;
                        FrameEditor.SetOpenState(_cuaduong, _giatri);
                        return;
                    }
                    i++;
                }

            }

        }
        /// <summary>
        /// The adjusted panel replaces the selected one at the same index, and the selection is
        /// moved to it.
        /// </summary>
        public static void ResizeSegment(float _giatri, DoorAssembly _doituong)
        {
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                int i = 0;
                foreach (DoorPanel5 canh in _cuaduong.Frames)
                {
                    if (canh == ModelState.PostPart)
                    {
                        DoorPanel5 canhnew = PanelFactory.CreateAdjustedPanel(_giatri, canh);
                        _cuaduong.Frames[i] = canhnew;
                        ModelState.PostPart = canhnew;
                        return;
                    }
                    i++;
                }

            }

        }
        /// <summary>
        /// laylai is colon-separated: function name, tt, divider thickness tk, direction vutri and
        /// count soluong. vutri 1 places the points along X at the centre Y, and vutri 2 along Y at
        /// the centre X. float.Parse uses the current culture's number format.
        /// </summary>
        public static void AddDividerMarks(string laylai, DoorAssembly _doituong)
        {
            string[] pc = laylai.Replace(" ", "").Split(':');
            string _chucnang = pc[0];
            float tt = float.Parse(pc[1]);
            float tk = float.Parse(pc[2]);
            int vutri = int.Parse(pc[3]);
            int soluong = int.Parse(pc[4]);
            int soluongCo3duong = soluong + 1;

            List<PointF> lstKinh = new List<PointF>();
            bool daTimThay = false;
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                foreach (DoorPanel5 canh in _cuaduong.Frames)
                {
                    if (canh == ModelState.PostPart)
                    {
                        if (vutri == 1)
                        {
                            float _diemy = canh.Center.Y;
                            // For a span of length L starting at s, the gap is (L - tk*n)/(n+1),
                            // and divider i is centred at s + i*gap + (i - 0.5)*tk. With L = 1000,
                            // tk = 40 and n = 2, the gap is about 306.67, giving centres near
                            // s+326.67 and s+673.33. The eVuong1 shape uses the inner width and
                            // InnerPoint1, and other shapes use the outer Width and Point1.
                            if (canh.Shape == CutPattern.eVuong1)
                            {
                                float _khoangcachPhanChia = (canh.InnerTotalWidth - tk * soluong) / soluongCo3duong;
                                for (int i = 1; i <= soluong; i++)
                                {
                                    float _x = canh.InnerPoint1.X + i * _khoangcachPhanChia + (i - 0.5f) * tk;
                                    PointF _vitri = new PointF(_x, _diemy);
                                    lstKinh.Add(_vitri);
                                }
                            }
                            else
                            {
                                float _khoangcachPhanChia = (canh.Width - tk * soluong) / soluongCo3duong;
                                for (int i = 1; i <= soluong; i++)
                                {
                                    float _x = canh.Point1.X + i * _khoangcachPhanChia + (i - 0.5f) * tk;
                                    PointF _vitri = new PointF(_x, _diemy);
                                    lstKinh.Add(_vitri);
                                }
                            }
                        }
                        if (vutri == 2)
                        {
                            float _diemx = canh.Center.X;
                            // The vertical case always uses the outer Height and Point1, whatever
                            // the shape.
                            float _khoangcachPhanChia = (canh.Height - tk * soluong) / soluongCo3duong;
                            for (int i = 1; i <= soluong; i++)
                            {
                                float _y = canh.Point1.Y + i * _khoangcachPhanChia + (i - 0.5f) * tk;
                                PointF _vitri = new PointF(_diemx, _y);
                                lstKinh.Add(_vitri);
                            }
                        }
                        // The search stops once the selected panel is found, even when vutri is
                        // neither 1 nor 2 and no points were added.
                        daTimThay = true;
                        break;
                    }
                }
                if (daTimThay)
                {
                    break;
                }
            }
            // All positions are worked out from the original panel before any split, because each
            // SplitPanel call changes the model. vutri 1 splits with Profile.Option4, vutri 2 with
            // Option3, and any other value splits nothing.
            if (vutri == 1)
            {
                foreach (PointF _vitridanKinh in lstKinh)
                {
                    PanelSplitter.SplitPanel(_vitridanKinh, Profile.Option4, _chucnang, tt, _doituong);
                }

            }
            if (vutri == 2)
            {
                foreach (PointF _vitridanKinh in lstKinh)
                {
                    PanelSplitter.SplitPanel(_vitridanKinh, Profile.Option3, _chucnang, tt, _doituong);
                }
            }


        }

        /// <summary>
        /// Removes only the first panel that matches the selection by reference.
        /// ModelState.PostPart still refers to the removed panel afterwards.
        /// </summary>
        public static void RemoveSelectedSegment(DoorAssembly _doituong)
        {
            foreach (DoorAssembly3 _cuaduong in _doituong.Leaves)
            {
                foreach (DoorPanel5 canh in _cuaduong.Frames)
                {
                    if (canh == ModelState.PostPart)
                    {
                        // Returning straight after Remove stops the foreach from advancing over
                        // the changed list, which would throw.
                        _cuaduong.Frames.Remove(canh);
                        return;
                    }
                }
            }

        }
    }
}
