/*
 * Moves or resizes the vertical joint segment selected in ModelState.FramePartA and rebuilds the
 * door leaves on either side of it to match. MoveConnection shifts the joint to a clicked X
 * position, and ChangeConnection gives it a new width. Each swaps the selected panel for a new
 * SlidingLeaf held in currentLeaf, then rebuilds every leaf whose sash has a top corner within
 * StepValues.Step1 of the old joint's start X, and stores the new leaf list in assembly.Leaves.
 * Both then call RebuildSegments, which recreates one joint segment per pair of adjacent leaves.
 * The static fields are shared by all three methods, so each call overwrites what the previous one
 * left there.
 */
using BravaTia.Api;
using BravaTia.DuongHinhhoc;
using BravaTia.Sulythietke.getObji;
using BravaTia.ThanhphanHecua;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Stateless apart from the two static fields, so every call works on the DoorAssembly passed
    /// in plus ModelState and the main form's current assembly.
    /// </summary>
    public class FrameConnectionEditor
    {
        /// <summary>
        /// Latest sash built while rebuilding a leaf. The ShapeType 63 and 64 branches read their
        /// width and vertices from the provisional sash built just before them.
        /// </summary>
        static SashPanel currentSash;
        /// <summary>
        /// Replacement joint segment made by MoveConnection or ChangeConnection and read while the
        /// adjacent leaves are rebuilt. RebuildSegments overwrites it with each segment it creates,
        /// so after a call it holds the last of those.
        /// </summary>
        static SlidingLeaf currentLeaf;
        //Su_kien_dich_chuyen_nhanh_oc
        public static void MoveConnection(PointF point, DoorAssembly assembly)
        {
            // The span limits where the joint may go. A null span stops the move before the
            // assembly is touched.
            FloatRange oc = SpanCalculator.SpanForSegment(assembly, ModelState.FramePartA);
            if (oc == null)
            {
                DrawingWarnings.ShowWarningMessage("Không thể dịch chuyển nối khung Oc");
                return;
            }
            else
            {
                // The point must stay at least 200 units inside both ends of the span. For a span
                // of 0..1000, X from 200 through 800 is accepted and X = 150 or 850 is rejected
                // with no change made.
                if (point.X < oc.Start + 200 || point.X > oc.End - 200)
                {
                    DrawingWarnings.WarnFramePositionExceeded();
                    return;
                }
            }
            // Finds the selected panel by reference and replaces it. The new segment is appended
            // at the end, so panel order changes after an edit.
            foreach (var node in assembly.Panels)
            {
                if (node == ModelState.FramePartA)
                {
                    currentLeaf = SegmentCloner.CreateCutLine(node, point, Fit.Option2);
                    currentLeaf.IsHighlighted = true;
                    // The break right after Remove and Add ends the loop before the changed
                    // collection is enumerated again, which a List<T> enumerator would reject.
                    assembly.Panels.Remove(node);
                    assembly.Panels.Add(currentLeaf);
                    break;
                }
            }
            // Leaves not beside the joint are carried into this list unchanged, by reference.
            var nodes = new List<DoorAssembly3>();
            foreach (var bl in assembly.Leaves)
            {
                var brL3 = bl.Sash;
                // ModelState.FramePartA still holds the old segment here, so adjacent leaves are
                // found by the joint's old X. Their new edges use currentLeaf, the moved segment.
                // This branch takes the leaf whose top-right corner touches the joint, i.e. the
                // leaf to its left.
                if (GeometryHelper.IsXNear(brL3.TopRight, ModelState.FramePartA.StartPoint, StepValues.Step1))
                {
                    PointF point2 = brL3.TopLeft;
                    PointF point3 = new PointF(currentLeaf.StartPoint.X, brL3.TopRight.Y);
                    PointF point4 = new PointF(currentLeaf.StartPoint.X, brL3.BottomLeft.Y);
                    var L31 = brL3.BottomRight;
                    // Pairs each sash corner with a target point. TopLeft and BottomRight are
                    // paired with themselves, and TopRight and BottomLeft are paired with points
                    // at the new joint X.
                    var L32 = new OpeningItem { Start = brL3.TopLeft, End = point2, Spec = SubstrateKind.Option1 };
                    var L33 = new OpeningItem { Start = brL3.TopRight, End = point3, Spec = SubstrateKind.Option1 };
                    var L34 = new OpeningItem { Start = brL3.BottomLeft, End = point4, Spec = SubstrateKind.Option1 };
                    var L35 = new OpeningItem { Start = brL3.BottomRight, End = L31, Spec = SubstrateKind.Option1 };
                    var mn2 = new List<OpeningItem> { L32, L33, L34, L35 };
                    currentSash = ShapeFactory.BuildElement(brL3, Mode.Option1, mn2);
                    // Scale from old to new sash width, used to remap the leaf's contents. For
                    // example, an 800-wide sash rebuilt at 900 gives 1.125.
                    float heso4 = currentSash.Width9 / brL3.Width9;
                    PointF Dphu3 = currentSash.TopLeft;
                    // X shift of the sash's top-left corner. It is 0 if the rebuilt sash keeps
                    // that corner, or -100 if the corner moved 100 to the left.
                    float dichchuyen3 = currentSash.TopLeft.X - brL3.TopLeft.X;
                    // Panels and frames inside the leaf are projected into the new sash using the
                    // same scale, anchor point and shift, so they stay in proportion to it.
                    var numfeaturLH3L3 = SegmentProcessor.ProjectSegments(currentSash, bl.Panels, Mode.Option1, heso4, Dphu3, dichchuyen3);
                    var v2thehugioi3L3 = ElementTransformer.SubdivideElements(currentSash, bl.Frames, Mode.Option1, heso4, Dphu3, dichchuyen3);
                    // The rebuilt leaf gets an empty Mullion list, so any mullions of the old leaf
                    // are not carried over.
                    DoorAssembly3 brHuong4L3 = new DoorAssembly3(currentSash, numfeaturLH3L3, v2thehugioi3L3, new List<Mullion>());
                    nodes.Add(brHuong4L3);
                }
                else if (GeometryHelper.IsXNear(brL3.TopLeft, ModelState.FramePartA.StartPoint, StepValues.Step1))
                {
                    PointF point2 = new PointF(currentLeaf.StartPoint.X, brL3.TopLeft.Y);
                    PointF point3 = brL3.TopRight;
                    PointF point4 = brL3.BottomLeft;
                    PointF L31 = new PointF(currentLeaf.StartPoint.X, brL3.BottomRight.Y);
                    var L32 = new OpeningItem { Start = brL3.TopLeft, End = point2, Spec = SubstrateKind.Option1 };
                    var L33 = new OpeningItem { Start = brL3.TopRight, End = point3, Spec = SubstrateKind.Option1 };
                    var L34 = new OpeningItem { Start = brL3.BottomLeft, End = point4, Spec = SubstrateKind.Option1 };
                    var L35 = new OpeningItem { Start = brL3.BottomRight, End = L31, Spec = SubstrateKind.Option1 };
                    var mn2 = new List<OpeningItem> { L32, L33, L34, L35 };
                    currentSash = ShapeFactory.BuildElement(bl.Sash, Mode.Option1, mn2);
                    float heso4 = currentSash.Width9 / brL3.Width9;
                    PointF Dphu3 = currentSash.TopLeft;
                    float dichchuyen3 = currentSash.TopLeft.X - brL3.TopLeft.X;

                    var numfeaturLH3L3 = SegmentProcessor.ProjectSegments(currentSash, bl.Panels, Mode.Option1, heso4, Dphu3, dichchuyen3);
                    var v2thehugioi3L3 = ElementTransformer.SubdivideElements(currentSash, bl.Frames, Mode.Option1, heso4, Dphu3, dichchuyen3);
                    DoorAssembly3 brHuong4L3 = new DoorAssembly3(currentSash, numfeaturLH3L3, v2thehugioi3L3, new List<Mullion>());
                    nodes.Add(brHuong4L3);

                }
                else
                    nodes.Add(bl);
            }
            // Leaves must be replaced before RebuildSegments, because that method pairs up
            // assembly.Leaves.
            assembly.Leaves = nodes;
            RebuildSegments(assembly);
        }
        /// <summary>
        /// Unlike MoveConnection, no span or margin check is made here. The width string goes
        /// straight to CloneWithWidth.
        /// </summary>
        public static void ChangeConnection(string width, DoorAssembly assembly)
        {
            foreach (var node in assembly.Panels)
            {
                if (node == ModelState.FramePartA)
                {
                    // The clone keeps the joint's position and changes its width. Its corners then
                    // set the new inner edges of the adjacent sashes.
                    currentLeaf = SegmentCloner.CloneWithWidth(ModelState.FramePartA, width);
                    currentLeaf.IsHighlighted = true;
                    assembly.Panels.Remove(node);
                    assembly.Panels.Add(currentLeaf);
                    break;
                }
            }
            var nodes = new List<DoorAssembly3>();
            foreach (var bl in assembly.Leaves)
            {
                var brL3 = bl.Sash;
                // Left-hand leaf. The sash is rebuilt straight from its vertex list instead of
                // through ShapeFactory, so that its shape type, radii and extra vertices are kept.
                if (GeometryHelper.IsXNear(brL3.TopRight, ModelState.FramePartA.StartPoint, StepValues.Step1))
                {
                    PointF p = brL3.TopLeft;
                    PointF p1 = brL3.TopRight;
                    PointF p2 = brL3.BottomLeft;
                    PointF p3 = brL3.BottomRight;


                    // Outer corners stay put. Vertex2 and Vertex3 take the X of
                    // currentLeaf.Corner1, which moves the leaf's inner right edge to the joint's
                    // new left face.
                    PointF pm1 = brL3.Vertex1;
                    PointF pm4 = new PointF(currentLeaf.Corner1.X, brL3.Vertex2.Y);
                    PointF pm2 = new PointF(currentLeaf.Corner1.X, brL3.Vertex3.Y);
                    PointF pm3 = brL3.Vertex4;

                    // pm4 goes in the sixth position and pm2 in the seventh, so the moved points
                    // replace Vertex2 and Vertex3. Each branch below starts again from brL3's
                    // original values, and since the type values are distinct only one branch
                    // applies.
                    currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    // By shape type, one extra vertex is replaced with a segment corner. Types 2,
                    // 4 and 8 and types 5, 7 and 18 use Corner1 in Vertex5, Vertex6 or Vertex8.
                    // Types 10, 14 and types 11, 13, 24 use Corner4 in Vertex11 or Vertex9, and
                    // type 21 sets both Vertex8 and Vertex9.
                    if (brL3.ShapeType == 2)
                    {
                        PointF p5 = currentLeaf.Corner1;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, p5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 4)
                    {
                        PointF p5 = currentLeaf.Corner1;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, p5, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 5)
                    {
                        PointF p5 = currentLeaf.Corner1;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, p5, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 7)
                    {
                        PointF p5 = currentLeaf.Corner1;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, p5, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 8)
                    {
                        PointF p5 = currentLeaf.Corner1;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, p5, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 10)
                    {
                        PointF p5 = currentLeaf.Corner4;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, p5, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 11)
                    {
                        PointF p5 = currentLeaf.Corner4;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, p5, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 13)
                    {
                        PointF p5 = currentLeaf.Corner4;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, p5, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 14)
                    {
                        PointF p5 = currentLeaf.Corner4;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, p5, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 18)
                    {
                        PointF p5 = currentLeaf.Corner1;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, p5, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 21)
                    {
                        PointF p5 = currentLeaf.Corner1;
                        PointF p5_ = currentLeaf.Corner4;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, p5, p5_, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 24)
                    {
                        PointF p5 = currentLeaf.Corner4;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, p5, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    // The arc is refitted to the new width. Points 0.35 × Width below Vertex1 and
                    // Vertex2 of the base sash, e.g. 350 below for a width of 1000, together with
                    // the top midpoint define a circle. That circle's radius and centre replace
                    // the first arc, and the second radius is cleared to 0.
                    if (brL3.ShapeType == 63)
                    {
                        // Reads currentSash, the base sash built at the top of this branch, so the
                        // moved Vertex2 is already in use.
                        PointF tamnho = currentSash.TopMidPoint;
                        PointF po1 = new PointF(currentSash.Vertex1.X, currentSash.Vertex1.Y + 0.35f * currentSash.Width);
                        PointF po2 = new PointF(currentSash.Vertex2.X, currentSash.Vertex2.Y + 0.35f * currentSash.Width);
                        CircumCircle thempdt = new CircumCircle(tamnho, po1, po2);
                        float r = thempdt.Radius;
                        PointF themm = new PointF(thempdt.CenterX, thempdt.CenterY);
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, po1, po2, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, r, themm, 0, ModelState.OriginPoint);
                    }
                    // The top becomes a half circle with radius half the new width, centred that
                    // far below Vertex1 at mid-width. A 600-wide sash gives R = 300, with the
                    // centre 300 right of and 300 below Vertex1.
                    if (brL3.ShapeType == 64)
                    {
                        float R12 = 0.5f * currentSash.Width;
                        PointF tamtron = new PointF(currentSash.Vertex1.X + currentSash.Width / 2, currentSash.Vertex1.Y + R12);
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm4, pm2, pm3, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, R12, tamtron, 0, ModelState.OriginPoint);
                    }

                    // Both the old and the new joint are passed in, so the leaf's panels and
                    // frames are clipped or cut against the new segment rather than rescaled.
                    var numfeaturLH3L3 = SegmentProcessor.ClipSegmentsBelowCut(currentSash, bl.Panels, ModelState.FramePartA, currentLeaf);
                    var v2thehugioi3L3 = ElementTransformer.CutElementsAlongSegment(currentSash, bl.Frames, ModelState.FramePartA, currentLeaf);
                    DoorAssembly3 brHuong4L3 = new DoorAssembly3(currentSash, numfeaturLH3L3, v2thehugioi3L3, new List<Mullion>());
                    nodes.Add(brHuong4L3);
                }
                else if (GeometryHelper.IsXNear(brL3.TopLeft, ModelState.FramePartA.StartPoint, StepValues.Step1))
                {
                    PointF p = brL3.TopLeft;
                    PointF p1 = brL3.TopRight;
                    PointF p2 = brL3.BottomLeft;
                    PointF p3 = brL3.BottomRight;
                    PointF pm1 = new PointF(currentLeaf.Corner2.X, brL3.Vertex1.Y);
                    PointF pm2 = brL3.Vertex2;
                    PointF pm3 = brL3.Vertex3;
                    PointF pm4 = new PointF(currentLeaf.Corner3.X, brL3.Vertex4.Y);

                    // Unlike the left-hand branch, the base sash here always clears the second
                    // radius to 0 and its centre to ModelState.OriginPoint.
                    currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, 0, ModelState.OriginPoint);
                    // Types 3, 4, 6 and 18 put Corner2 in Vertex5, and types 5 and 9 put it in
                    // Vertex7. Types 10, 12 and 24 put Corner3 in Vertex12, types 11 and 15 put it
                    // in Vertex10, and type 20 sets both Vertex5 and Vertex12.
                    if (brL3.ShapeType == 3)
                    {
                        PointF p5 = currentLeaf.Corner2;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, p5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 4)
                    {
                        PointF p5 = currentLeaf.Corner2;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, p5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 5)
                    {
                        PointF p5 = currentLeaf.Corner2;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, brL3.Vertex5, brL3.Vertex6, p5, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 6)
                    {
                        PointF p5 = currentLeaf.Corner2;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, p5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 9)
                    {
                        PointF p5 = currentLeaf.Corner2;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, brL3.Vertex5, brL3.Vertex6, p5, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 10)
                    {
                        PointF p5 = currentLeaf.Corner3;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, p5, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 11)
                    {
                        PointF p5 = currentLeaf.Corner3;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, p5, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 12)
                    {
                        PointF p5 = currentLeaf.Corner3;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, p5, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 15)
                    {
                        PointF p5 = currentLeaf.Corner3;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, p5, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 18)
                    {
                        PointF p5 = currentLeaf.Corner2;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, p5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 20)
                    {
                        PointF p5 = currentLeaf.Corner2;
                        PointF p5_ = currentLeaf.Corner3;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, p5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, p5_, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    if (brL3.ShapeType == 24)
                    {
                        PointF p5 = currentLeaf.Corner3;
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, p5, brL3.ShapeType, brL3.Radius, brL3.Center, brL3.Radius2, brL3.Center2);
                    }
                    // Same arc refit as the left-hand case, except that the two lowered points
                    // replace Vertex5 and Vertex8 instead of Vertex6 and Vertex7.
                    if (brL3.ShapeType == 63)
                    {
                        PointF tamnho = currentSash.TopMidPoint;
                        PointF po1 = new PointF(currentSash.Vertex1.X, currentSash.Vertex1.Y + 0.35f * currentSash.Width);
                        PointF po2 = new PointF(currentSash.Vertex2.X, currentSash.Vertex2.Y + 0.35f * currentSash.Width);
                        CircumCircle thempdt = new CircumCircle(tamnho, po1, po2);
                        float r = thempdt.Radius;
                        PointF themm = new PointF(thempdt.CenterX, thempdt.CenterY);
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, po1, brL3.Vertex6, brL3.Vertex7, po2, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, r, themm, 0, ModelState.OriginPoint);
                    }
                    if (brL3.ShapeType == 64)
                    {
                        float R12 = 0.5f * currentSash.Width;
                        PointF tamtron = new PointF(currentSash.Vertex1.X + currentSash.Width / 2, currentSash.Vertex1.Y + R12);
                        currentSash = new SashPanel(p, p1, p2, p3, pm1, pm2, pm3, pm4, brL3.Vertex5, brL3.Vertex6, brL3.Vertex7, brL3.Vertex8, brL3.Vertex9, brL3.Vertex10, brL3.Vertex11, brL3.Vertex12, brL3.ShapeType, R12, tamtron, 0, ModelState.OriginPoint);
                    }

                    var numfeaturLH3L3 = SegmentProcessor.ClipSegmentsBelowCut(currentSash, bl.Panels, ModelState.FramePartA, currentLeaf);
                    var v2thehugioi3L3 = ElementTransformer.CutElementsAlongSegment(currentSash, bl.Frames, ModelState.FramePartA, currentLeaf);
                    DoorAssembly3 brHuong4L3 = new DoorAssembly3(currentSash, numfeaturLH3L3, v2thehugioi3L3, new List<Mullion>());
                    nodes.Add(brHuong4L3);
                }
                else
                    nodes.Add(bl);


            }
            // As in MoveConnection, the new list must be in place before RebuildSegments pairs up
            // the leaves.
            assembly.Leaves = nodes;
            RebuildSegments(assembly);
        }
        //có vẽ Oc rùi nên mới dùng hàm này
        public static void RebuildSegments(DoorAssembly assembly)
        {
            // Builds one segment per pair of adjacent leaves. With n leaves there are n - 1 pairs,
            // so with zero or one leaf the loop does not run and the panel list ends up empty.
            var nodes = assembly.Leaves;
            var brL2 = new List<SlidingLeaf>();
            for (int i = 0; i < nodes.Count - 1; i++)
            {
                var brL3 = nodes[i];
                var brL31 = nodes[i + 1];
                var brL4 = brL3.Sash;
                var brL41 = brL31.Sash;
                foreach (var node in assembly.Panels)//danh sách đường đã vẽ
                {
                    // The drawn panel for a pair is the one whose start X lies within
                    // StepValues.Step1 of the right leaf's top-left corner.
                    if (GeometryHelper.IsXNear(node.StartPoint, brL41.TopLeft, StepValues.Step1))//nếu đường đã vẽ giao điểm giao nhau
                    {
                        Vector2 n;
                        // Takes the Y values of the left leaf's lower segment and the right leaf's
                        // upper segment. n.X and n.Y then become the new Y values of the segment's
                        // two middle points.
                        n = SulyDuonghinhhoc.MathUtil.SortedInterval(brL4.LowerSegment.StartPoint.Y, brL4.LowerSegment.EndPoint.Y, brL41.UpperSegment.StartPoint.Y, brL41.UpperSegment.EndPoint.Y);
                  
                            PointF point1 = node.StartPoint;
                            PointF point2 = node.EndPoint;
                            PointF point3 = new PointF(node.MidPointA.X, n.X);
                            PointF point4 = new PointF(node.MidPointB.X, n.Y);                          
                        // Copies the partner, end points, name, thickness and orientation from the
                        // old panel, changing only the two middle points.
                        currentLeaf = new SlidingLeaf(node.Partner, point1, point2, point3, point4, node.Name, node.Thickness, node.Orientation);
                        // The highlighted segment becomes the new selection, so a further move or
                        // width change works on the rebuilt segment, not the one just replaced.
                        if (node.IsHighlighted)
                        {                          
                            currentLeaf.IsHighlighted = true;
                            ModelState.FramePartA = currentLeaf;
                            ModelState.CurrentType = PartCode.Option6;
                        }
                        brL2.Add(currentLeaf);
                        // Only the first matching panel is used for each pair. Panels that match
                        // no pair are not added and so drop out of the list.
                        break;
                    }
                }
            }
            // The rebuilt list is assigned to the main form's current assembly, not to the
            // assembly parameter.
            A_formchinh.MainFormHost.CurrentAssembly.Panels = brL2;
        }
    }
}
