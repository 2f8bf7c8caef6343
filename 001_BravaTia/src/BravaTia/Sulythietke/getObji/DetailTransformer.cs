/*
 * Builds new door drawings from existing ones. CreateDetail fits a source element's drawing onto a
 * target element's body and outer points, and MirrorDetail rebuilds a drawing on a supplied
 * outline. Both first pass every setting of the source drawing to the DoorDrawing constructor.
 * They then rebuild the four corner assemblies through ComponentTransformer against the new
 * drawing, so the new drawing must exist before any corner is built. Hardware is carried over as
 * is, while the profile is either carried over or cut again by DoorPartBuilder.
 */
using BravaTia.ThanhphanHecua;

namespace BravaTia.Sulythietke.getObji
{
    public class DetailTransformer
    {
        /// <summary>
        /// Returns null when the source element has no Handle drawing; otherwise the result takes
        /// its geometry from target and every other setting from the source's drawing.
        /// </summary>
        public static DoorDrawing CreateDetail(DoorElement target, DoorElement source, Mode axis)
        {
            DoorDrawing detail = null;
            //nếu pt b co tay ghe tt
            if (source.Handle != null)
            {
                DoorDrawing sourceDetail = source.Handle;
                // SubFrameA to SubFrameD are read from this new drawing right after construction,
                // so the target's geometry, not the source's sub-frames, decides which corners are
                // rebuilt.
                detail = new DoorDrawing(target.Body, target.OuterA, target.OuterB, target.OuterC, target.OuterD,
                                                sourceDetail.IsOutward, sourceDetail.LeftGap, sourceDetail.TopGap, sourceDetail.RightGap, sourceDetail.BottomGap, sourceDetail.InnerWidth, sourceDetail.Depth, sourceDetail.ModelCode, sourceDetail.SectionCount,
                                                sourceDetail.PanelCount, sourceDetail.FrameType, sourceDetail.StyleCode, sourceDetail.IsFixed, sourceDetail.FrameWidth, sourceDetail.OffsetX, sourceDetail.OffsetY, sourceDetail.Tag,
                                                sourceDetail.Note, sourceDetail.Options);
                //pT A cc1 hao
                if (detail.SubFrameA != null)
                {
                    // The source corner is passed on without its own null check; ScaleComponent
                    // resizes it along axis against the new drawing and its sub-frame A.
                    DoorAssembly2 sourceCornerA = sourceDetail.CornerA;
                    DoorAssembly2 cornerA = ComponentTransformer.ScaleComponent(detail, sourceCornerA, detail.SubFrameA,
                                                                            axis);
                    detail.CornerA = cornerA;
                }
                //pT A cc2 hao
                if (detail.SubFrameB != null)
                {
                    // Corners B, C and D follow the same pattern as A, each paired with its
                    // matching sub-frame.
                    DoorAssembly2 sourceCornerB = sourceDetail.CornerB;
                    DoorAssembly2 cornerB = ComponentTransformer.ScaleComponent(detail, sourceCornerB, detail.SubFrameB,
                                                                                axis);
                    detail.CornerB = cornerB;
                }
                //pT A cc3 hao
                if (detail.SubFrameC != null)
                {
                    DoorAssembly2 sourceCornerC = sourceDetail.CornerC;
                    DoorAssembly2 cornerC = ComponentTransformer.ScaleComponent(detail, sourceCornerC, detail.SubFrameC,
                                                                            axis);
                    detail.CornerC = cornerC;
                }
                //pT A cc4 hao
                if (detail.SubFrameD != null)
                {
                    DoorAssembly2 sourceCornerD = sourceDetail.CornerD;
                    DoorAssembly2 cornerD = ComponentTransformer.ScaleComponent(detail, sourceCornerD, detail.SubFrameD,
                                                                            axis);
                    detail.CornerD = cornerD;
                }
                if (sourceDetail.Hardware != null)
                {
                    // Hardware is assigned without change; when the source has none, the new
                    // drawing keeps whatever the constructor gave it.
                    detail.Hardware = sourceDetail.Hardware;
                }
                if (sourceDetail.Profile != null)
                {
                    // A profile owned as Option1 is reused directly; any other owner means the
                    // grid cell is cut again from the new drawing at the source's GridX and GridY.
                    if (sourceDetail.Profile.Owner == SealType.Option1)
                    {
                        detail.Profile = sourceDetail.Profile;
                    }
                    else
                    {
                        int  gridX = sourceDetail.Profile.GridX;
                        int gridY = sourceDetail.Profile.GridY;
                        // lay doan cat tu pt A
                        GridCell cell = DoorPartBuilder.BuildDetailParts(detail, gridX, gridY);
                        // If no cell comes back, the profile stays as the constructor left it; a
                        // found cell is wrapped with owner Option0, keeping its grid position and
                        // points.
                        if (cell != null)
                        {
                            AnchoredGridCell anchoredCell = new AnchoredGridCell(SealType.Option0, cell.GridX, cell.GridY,
                                                                         cell.Points);
                            detail.Profile = anchoredCell;
                        }
                    }
                }
            }
            return detail;
        }

        /// <summary>
        /// Unlike CreateDetail this never returns null: it always builds a drawing on outline with
        /// the source's key points and settings.
        /// </summary>
        public static DoorDrawing MirrorDetail(DoorOutline outline, DoorDrawing source)
        {
            DoorDrawing mirrored = new DoorDrawing(outline, source.KeyPoint1, source.KeyPoint2, source.KeyPoint3, source.KeyPoint4, source.IsOutward, source.LeftGap, source.TopGap, source.RightGap, source.BottomGap, source.InnerWidth, source.Depth, source.ModelCode, source.SectionCount, source.PanelCount, source.FrameType, source.StyleCode, source.IsFixed, source.FrameWidth, source.OffsetX, source.OffsetY, source.Tag, source.Note, source.Options);
            //pT A cc1 hao
            if (source.SubFrameA != null && mirrored.SubFrameA != null)
            {
                // A corner is rebuilt only when both the source and the new drawing have that
                // sub-frame; BuildComponent places it with Anchor.eBenphai and the new drawing's
                // side type for that corner, and corners B to D repeat this.
                DoorAssembly2 sourceCornerA = source.CornerA;
                mirrored.CornerA = ComponentTransformer.BuildComponent(mirrored, sourceCornerA, mirrored.SubFrameA, Anchor.eBenphai,
                                                                 mirrored.SideTypeA);
            }
            //pT A cc2 hao
            if (source.SubFrameB != null && mirrored.SubFrameB != null)
            {
                DoorAssembly2 sourceCornerB = source.CornerB;
                mirrored.CornerB = ComponentTransformer.BuildComponent(mirrored, sourceCornerB, mirrored.SubFrameB, Anchor.eBenphai,
                                                                 mirrored.SideTypeB);
            }
            //pT A cc3 hao
            if (source.SubFrameC != null && mirrored.SubFrameC != null)
            {
                DoorAssembly2 sourceCornerC = source.CornerC;
                mirrored.CornerC = ComponentTransformer.BuildComponent(mirrored, sourceCornerC, mirrored.SubFrameC, Anchor.eBenphai,
                                                                 mirrored.SideTypeC);
            }
            //pT A cc4 hao
            if (source.SubFrameD != null && mirrored.SubFrameD != null)
            {
                DoorAssembly2 sourceCornerD = source.CornerD;
                mirrored.CornerD = ComponentTransformer.BuildComponent(mirrored, sourceCornerD, mirrored.SubFrameD, Anchor.eBenphai,
                                                                 mirrored.SideTypeD);
            }
            // Hardware and Profile are assigned unconditionally, so a null on the source gives
            // null here, and the profile is never cut again as it can be in CreateDetail.
            mirrored.Hardware = source.Hardware;
            mirrored.Profile = source.Profile;
            return mirrored;
        }
    }
}
