/*
 * Builds and edits door models: a new single-frame assembly with one glazed panel, a panel grid
 * fitted onto an existing element, and evenly spaced bars across an element. Creation goes from a
 * net rectangle to a sash, a panel, a glass frame, the nested lists the assembly holds and a
 * database-assigned id. The two editing methods rebuild the element's parts in place and may store
 * it in ModelState.PanelPart, which the polyline and connection code in this document read.
 */
using System.Drawing;

namespace BravaTia.Sulythietke
{
    public class FrameFactory
    {
        /// <summary>
        /// Reads ModelState.OriginPoint and ProjectSettings.ThongsoInfo at call time, so the result
        /// depends on both being set beforehand.
        /// </summary>
        public static BravaTia.ThanhphanHecua.DoorAssembly CreateFrame(string pKihieu, int typeId, float width, float height, float widthAllowance, float heightAllowance, string description , int firstOption , int secondOption , int thirdOption , Flag flag)
        {
            // Net size is the full size minus its allowance: width 1000 with allowance 20 gives a
            // 980 wide rectangle, while the full width and height are what the assembly stores.
            float pn = width - widthAllowance;
            float dcai = height - heightAllowance;

            PointF pt1 = ModelState.OriginPoint;
            // Corners go origin, then +X by the net width, then +Y by the net height, then back to
            // the origin's X, forming an axis-aligned rectangle.
            PointF pt2 = new PointF(pt1.X + pn, pt1.Y);
            PointF pt3 = new PointF(pt2.X, pt2.Y + dcai);
            PointF pt4 = new PointF(pt1.X, pt3.Y);

            // The panel's inner quad starts equal to the outer rectangle and is replaced only when
            // the sheet-height setting equals 2.
            PointF p01 = pt1;
            PointF p02 = pt2;
            PointF p03 = pt3;
            PointF p04 = pt4;
            PointF pRong = ModelState.OriginPoint;

            BravaTia.ThanhphanHecua.SashPanel innerSash = new BravaTia.ThanhphanHecua.SashPanel(pt1,pt2,pt3,pt4,p01,p02,p03,p04,pRong,pRong,pRong,pRong,pRong,pRong,pRong,pRong,1,0,pRong,0,pRong);

            BravaTia.ThongsoTable.MaterialProfile pthongso = BravaTia.ProjectSettings.ThongsoInfo;
            var lapDatVanKinh = false;
            float dLapDat = 0f;
            if (pthongso.SheetHeight == 2)
            {
                // BuildRectangleQuad gets the sheet width, both allowances and the outer corners,
                // and its four result corners become the inner quad.
                var ketquatoado = GeometryBuilder.BuildRectangleQuad(pthongso.SheetWidth, widthAllowance, heightAllowance, Placement.eNgoai_, lapDatVanKinh,pt1,pt2,pt3,pt4);
                p01 = ketquatoado.Corner1;
                p02 = ketquatoado.Corner2;
                p03 = ketquatoado.Corner3;
                p04 = ketquatoado.Corner4;
            }
            // The panel takes the sash corners as its outer shape and p01..p04 as its inner quad;
            // placement is fixed to eNgoai_, with the glazing flag false and its offset 0.
            BravaTia.ThanhphanHecua.DoorPanel5 panel = new BravaTia.ThanhphanHecua.DoorPanel5(innerSash, innerSash.TopLeft, 
                innerSash.TopRight, innerSash.BottomLeft, innerSash.BottomRight,
                p01, p02, p03, p04, 
                pthongso.TimeWeight1, pthongso.CostWeight1, pthongso.TimeWeight2, pthongso.CostWeight2, pthongso.TimeWeight3, pthongso.CostWeight3, pthongso.TimeWeight4, pthongso.CostWeight4,
                pthongso.TimeWeight5, pthongso.CostWeight5, pthongso.TimeWeight6, pthongso.CostWeight6, pthongso.TimeWeight7, pthongso.CostWeight7, pthongso.TimeWeight8, pthongso.CostWeight8,
                pthongso.Description, pthongso.Category, pthongso.Subcategory, pthongso.Unit, pthongso.Supplier, pthongso.Grade, pthongso.Coating, pthongso.Packaging,
                Placement.eNgoai_,
                lapDatVanKinh, dLapDat, pthongso.SheetWidth, pthongso.SheetHeight, pthongso.Finish, pthongso.Shape ,
                pthongso.Waste, pthongso.Scrap, pthongso.Quantity, pthongso.Diameter , pthongso.Height
                );

            // The glass frame spans the panel's inner points, passed both as corners and as
            // points, and uses the same four edge settings for thickness and for inner offset; it
            // starts visible with state MullionStyle.Option0.
            BravaTia.ThanhphanHecua.DoorElement glassFrame = new BravaTia.ThanhphanHecua.DoorElement(panel.InnerOuterShape, panel.InnerPoint1, panel.InnerPoint2, panel.InnerPoint3, panel.InnerPoint4, panel.InnerPoint1, panel.InnerPoint2, 
                panel.InnerPoint3, panel.InnerPoint4, pthongso.EdgeOffset, pthongso.Inset,
                pthongso.Bevel, pthongso.Polish, pthongso.EdgeOffset, pthongso.Inset, pthongso.Bevel, pthongso.Polish,
                pthongso.Spacing, DoorType.FrameThickness, BravaTia.DrawStyles.StyleCodeB, pthongso.Remark, pthongso.MinLength,pthongso.MaxLength,pthongso.Material, pthongso.makhungdanKinh_,
                pthongso.Sequence, pthongso.Height , panel.State, MullionStyle.Option0, true);

            // Each level holds exactly one child: one glass frame in the panel, one panel in the
            // frame group and one frame group in the assembly; strokes, sliding leaves, mullions
            // and profiles start empty.
            System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorElement> khungdancoi = new System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorElement> ();
            khungdancoi.Add(glassFrame);
            panel.Joints = khungdancoi;

            System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorLeaf> leaves = new System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorLeaf>();
            panel.Strokes = leaves;

            System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorPanel5> panels = new System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorPanel5>();
            panels.Add(panel);

            System.Collections.Generic.List<BravaTia.ThanhphanHecua.SlidingLeaf> slidingLeaves = new System.Collections.Generic.List<BravaTia.ThanhphanHecua.SlidingLeaf>();
            System.Collections.Generic.List<BravaTia.ThanhphanHecua.Mullion> mullions = new System.Collections.Generic.List<BravaTia.ThanhphanHecua.Mullion>();
            BravaTia.ThanhphanHecua.DoorAssembly3 frameGroup = new BravaTia.ThanhphanHecua.DoorAssembly3(innerSash, slidingLeaves, panels, mullions);
            System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorAssembly3> frameGroups = new System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorAssembly3>();
            frameGroups.Add(frameGroup);

            System.Collections.Generic.List<BravaTia.ThanhphanHecua.SlidingLeaf> outerSlidingLeaves = new System.Collections.Generic.List<BravaTia.ThanhphanHecua.SlidingLeaf>();
            System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorProfile> profiles = new System.Collections.Generic.List<BravaTia.ThanhphanHecua.DoorProfile>();

            // The id comes from a database query at creation time, so this call needs a working
            // product connection.
            var assembly = new BravaTia.ThanhphanHecua.DoorAssembly(BravaTia.Sql_Bll.NextIdProvider.NextIdByQuery(BravaTia.DatabaseSettings.ConnectionString, BravaTia.Sql_Dal.OleDbConnectionFactory.CreateProductConnection()), pKihieu, typeId, width, height, widthAllowance, heightAllowance, description, null, firstOption, secondOption, null,
                frameGroups, outerSlidingLeaves, profiles);
            return assembly;
        }
        /// <summary>
        /// Fits a panel grid onto the element's outer corners with the given code, size and
        /// spacing. The direction must be one of the three strings below, because grid is assigned
        /// only in those branches and is used unconditionally afterwards.
        /// </summary>
        public static void ApplyFrameType(string direction, string code, float pwPn, float spacing, BravaTia.ThanhphanHecua.DoorElement element)
        {
            BravaTia.ThanhphanHecua.PanelGrid grid = null;
            if (direction == "Dung")
            {
                grid = new BravaTia.ThanhphanHecua.PanelGrid(element.Body, element.OuterA, element.OuterB, element.OuterC, element.OuterD, code, pwPn, spacing, Fit.Right2);
            }
            else if (direction == "Ngang")
            {
                grid = new BravaTia.ThanhphanHecua.PanelGrid(element.Body, element.OuterA, element.OuterB, element.OuterC, element.OuterD, code, pwPn, spacing, Fit.Left2);
            }
            else if (direction == "Lachop")
            {
                // This branch uses the same fit as "Ngang". It also overwrites the element's
                // depth, bead width, thickness code and cut material, then rebuilds the glazing
                // before the hardware is rebuilt.
                grid = new BravaTia.ThanhphanHecua.PanelGrid(element.Body, element.OuterA, element.OuterB, element.OuterC, element.OuterD, code, pwPn, spacing, Fit.Left2);

                float panelDepth = 22;
                string panelCode = "E1283";

                element.FrameDepth = panelDepth;
                element.NepWidth = panelDepth;
                element.ThicknessCode = panelCode;
                element.Material = CutPattern.eCheo;
                element.BuildGlazing();
            }

            // Bracket and state are set before BuildHardware runs, and the grid is selected only
            // after the hardware has been rebuilt.
            element.Bracket = grid;
            element.ElementState = MullionStyle.Option4;

            element.BuildHardware();
            grid.SetSelected(true);

            // Only elements of kind FrameThickness become the current part; for other kinds
            // ModelState.PanelPart keeps its previous value.
            if (element.FrameKind == DoorType.FrameThickness)
            {
                ModelState.PanelPart = element;
            }
        }
        /// <summary>
        /// Replaces the element's grips with a new list of evenly spaced bars and always makes the
        /// element the current part. A count of zero or less adds no bars in that direction, so 0
        /// and 0 leave the element with an empty grip list.
        /// </summary>
        public static void AddGridBars(BravaTia.ThanhphanHecua.DoorElement element, string code, float barWidth, int verticalCount, int horizontalCount)
        {
            System.Collections.Generic.List<BravaTia.ThanhphanHecua.EdgePanelComponent> bars = new System.Collections.Generic.List<BravaTia.ThanhphanHecua.EdgePanelComponent>();

            var pBdau = element.OuterA;
            var pBcuoi = element.OuterB;
            var pKdau = element.OuterD;

            if (verticalCount > 0)
            {
                // Dividing by count + 1 leaves equal gaps at both ends. With ContentWidth 900 and
                // 2 bars, the step is 300, so bars start at OuterA.X + 300 and OuterA.X + 600 and
                // end at the same offsets from OuterD. Because dem is a float, the step is not
                // truncated.
                float dem = verticalCount + 1;
                var step = element.ContentWidth / dem;
                for (int i = 1; i <= verticalCount; i++)
                {
                    PointF p1 = new PointF(i * step + pBdau.X, pBdau.Y);
                    PointF p2 = new PointF(i * step + pKdau.X, pKdau.Y);
                    BravaTia.ThanhphanHecua.EdgePanelComponent bar = new BravaTia.ThanhphanHecua.EdgePanelComponent(element.Body, p1, p2, barWidth, Fit.Right2, code, element.FrameKind);
                    bars.Add(bar);
                }
            }

            if (horizontalCount > 0)
            {
                // Horizontal bars apply the same rule to ContentHeight, shifting both OuterA and
                // OuterB by i * step in Y; they use Fit.Left2, whereas vertical bars use
                // Fit.Right2.
                float dem = horizontalCount + 1;
                var step = element.ContentHeight / dem;
                for (int i = 1; i <= horizontalCount; i++)
                {
                    PointF p1 = new PointF(pBdau.X, pBdau.Y+i * step);
                    PointF p2 = new PointF(pBcuoi.X,pBcuoi.Y+ i * step);
                    BravaTia.ThanhphanHecua.EdgePanelComponent bar = new BravaTia.ThanhphanHecua.EdgePanelComponent(element.Body, p1, p2, barWidth, Fit.Left2, code, element.FrameKind);
                    bars.Add(bar);
                }
            }

            element.Grips = bars;
            element.IsHighlighted = true;
            element.ElementState = MullionStyle.Option5;

            ModelState.PanelPart = element;
        }
    }
}
