/*
 * Splits an existing panel element at a chosen position by inserting a bar into it. The
 * constructor builds the bar (MainPart) across the element and two new elements (FirstEdge,
 * SecondEdge) for the pieces on either side of it. The bar is created first because each side
 * piece takes two of its inner corners from the bar's SecondaryVertex points. All other settings
 * of the side pieces are copied from the source element. The Fit value chooses the axis of the
 * split, and ModelState.ShowGrid decides whether the bar gets the passed finish and sizes or those
 * held in ModelState.
 */
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using System.Drawing;
using System.Windows.Forms;
using static BravaTia.ThanhphanHecua.DoorElement;

namespace BravaTia.Sulythietke.getObji
{
    public class PanelLayoutBuilder
    {
        /// <summary>
        /// The inserted bar. It is left null, as are both edges, when the Fit value passed is
        /// neither Right2 nor Left2.
        /// </summary>
        public DoorLeaf MainPart;
        /// <summary>
        /// Piece on the CornerA side of the bar: the CornerA/CornerD side for a Right2 split, the
        /// CornerA/CornerB side for Left2.
        /// </summary>
        public DoorElement FirstEdge;
        /// <summary>
        /// Piece on the opposite side of the bar: the CornerB/CornerC side for Right2, the
        /// CornerC/CornerD side for Left2.
        /// </summary>
        public DoorElement SecondEdge;

        /// <summary>
        /// pwDo and pwDok are the bar's two section sizes, passed straight to DoorLeaf. The new
        /// bar's rabbet, extend and overlap settings are fixed at false or 0.
        /// </summary>
        public PanelLayoutBuilder(DoorElement source, PointF location, string profileCode, float frameWidth, float edgeWidth, float visibleDepth, Fit pKieuthanh,
            string finishCode, float pwDo, float pwDok)
        {
            #region // theo chiều dọc: thên đố đứng
            // Right2: the bar keeps location.X and spans the source on Y. Its start and end points
            // run from CornerA.Y to CornerD.Y, while its third and fourth points run from Point1.Y
            // to Point4.Y. E.g. location (600,35) on a source with CornerA.Y 0 and CornerD.Y 1200
            // gives a bar from (600,0) to (600,1200).
            if (pKieuthanh == Fit.Right2)
            {
                PointF topPoint = new PointF(location.X, source.CornerA.Y);
                PointF bottomPoint = new PointF(location.X, source.CornerD.Y);
                PointF pK2uy = new PointF(location.X, source.Point1.Y);
                PointF pK3uy = new PointF(location.X, source.Point4.Y);
                MainPart = new DoorLeaf(source.ShapeSource, topPoint, bottomPoint, pK2uy, pK3uy,
                profileCode, finishCode, pwDo, pwDok, pKieuthanh, source.FrameKind, frameWidth, edgeWidth, visibleDepth, false, 0, 0, false, 0);

                //Tiết diện thanh đố

                if (!ModelState.ShowGrid)
                {
                    // When ModelState.ShowGrid is false, the bar is rebuilt with
                    // ModelState.PendingText, DrawWidth and DrawHeight in place of finishCode,
                    // pwDo and pwDok. The passed finish and sizes therefore only last when
                    // ShowGrid is true.
                    MainPart = new DoorLeaf(source.ShapeSource, topPoint, bottomPoint, pK2uy, pK3uy,
                    profileCode, ModelState.PendingText, ModelState.DrawWidth, ModelState.DrawHeight, pKieuthanh, source.FrameKind, frameWidth, edgeWidth, visibleDepth, false, 0, 0, false, 0);
                }
                // Set after the possible rebuild so that the flag lands on the MainPart that is
                // kept, not on the discarded first one.
                MainPart.UseAltBrush = true;

                // Outer corners run CornerA, bar top, bar bottom, CornerD. Inner corners run
                // Point1, the bar's SecondaryVertex1 and SecondaryVertex4, then Point4, so the
                // inner outline on the bar side comes from the bar's own vertices.
                FirstEdge = new DoorElement(source.ShapeSource, source.CornerA, topPoint, bottomPoint, source.CornerD, source.Point1, MainPart.SecondaryVertex1, MainPart.SecondaryVertex4, source.Point4,
                    source.TopThickness, source.RightThickness, source.BottomThickness, source.LeftThickness, source.InnerTopOffset, source.InnerRightOffset, source.InnerBottomOffset,
                    source.InnerLeftOffset, source.Reveal, source.FrameKind, source.ProfileCode, source.ThicknessCode, source.NepWidth,
                    source.FrameDepth, source.Material, source.DoorCode, source.SlotCount, source.Height3, source.PartType,
                    source.ElementState, source.IsVisible);
                // Counterpart of FirstEdge. It starts at the bar and reaches CornerB/CornerC,
                // using the bar's SecondaryVertex2 and SecondaryVertex3 as its inner corners on
                // the bar side.
                SecondEdge = new DoorElement(source.ShapeSource, topPoint, source.CornerB, source.CornerC, bottomPoint, MainPart.SecondaryVertex2, source.Point2, source.Point3, MainPart.SecondaryVertex3,
                    source.TopThickness, source.RightThickness, source.BottomThickness, source.LeftThickness, source.InnerTopOffset, source.InnerRightOffset, source.InnerBottomOffset,
                    source.InnerLeftOffset, source.Reveal, source.FrameKind, source.ProfileCode, source.ThicknessCode, source.NepWidth,
                    source.FrameDepth, source.Material, source.DoorCode, source.SlotCount, source.Height3, source.PartType,
                    source.ElementState, source.IsVisible);
            }
            #endregion

            #region // theo chiều ngang: thên đố ngang
            // Left2: the bar keeps location.Y and runs from CornerA.X to CornerB.X, with its third
            // and fourth points at the source's Point1.X and Point2.X.
            if (pKieuthanh == Fit.Left2)
            {
                PointF leftPoint = new PointF(source.CornerA.X, location.Y);
                PointF rightPoint = new PointF(source.CornerB.X, location.Y);
                PointF pK2ux = new PointF(source.Point1.X, location.Y);
                PointF pK3ux = new PointF(source.Point2.X, location.Y);
                MainPart = new DoorLeaf(source.ShapeSource, leftPoint, rightPoint, pK2ux, pK3ux,
                profileCode, finishCode, pwDo, pwDok, pKieuthanh, source.FrameKind, frameWidth, edgeWidth, visibleDepth, false, 0, 0, false, 0);

                //Tiết diện thanh đố

                if (!ModelState.ShowGrid)
                {
                    MainPart = new DoorLeaf(source.ShapeSource, leftPoint, rightPoint, pK2ux, pK3ux,
                    profileCode, ModelState.PendingText, ModelState.DrawWidth, ModelState.DrawHeight, pKieuthanh, source.FrameKind, frameWidth, edgeWidth, visibleDepth, false, 0, 0, false, 0);
                }
                // Covers CornerA and CornerB up to the bar, in corner order CornerA, CornerB, bar
                // right end, bar left end. The bar's SecondaryVertex2 and SecondaryVertex1 are its
                // inner corners on the bar side.
                FirstEdge = new DoorElement(source.ShapeSource, source.CornerA, source.CornerB, rightPoint, leftPoint, source.Point1, source.Point2, MainPart.SecondaryVertex2, MainPart.SecondaryVertex1,
                    source.TopThickness, source.RightThickness, source.BottomThickness, source.LeftThickness, source.InnerTopOffset, source.InnerRightOffset, source.InnerBottomOffset,
                    source.InnerLeftOffset, source.Reveal, source.FrameKind, source.ProfileCode, source.ThicknessCode, source.NepWidth,
                    source.FrameDepth, source.Material, source.DoorCode, source.SlotCount, source.Height3, source.PartType,
                    source.ElementState, source.IsVisible);
                // Covers from the bar to CornerC and CornerD, with the bar's SecondaryVertex4 and
                // SecondaryVertex3 as inner corners on the bar side.
                SecondEdge = new DoorElement(source.ShapeSource, leftPoint, rightPoint, source.CornerC, source.CornerD, MainPart.SecondaryVertex4, MainPart.SecondaryVertex3, source.Point3, source.Point4,
                    source.TopThickness, source.RightThickness, source.BottomThickness, source.LeftThickness, source.InnerTopOffset, source.InnerRightOffset, source.InnerBottomOffset,
                    source.InnerLeftOffset, source.Reveal, source.FrameKind, source.ProfileCode, source.ThicknessCode, source.NepWidth,
                    source.FrameDepth, source.Material, source.DoorCode, source.SlotCount, source.Height3, source.PartType,
                    source.ElementState, source.IsVisible);
            }
            #endregion
        }
    }
}
