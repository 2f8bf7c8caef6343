/*
 * Builds and paints one GDI+ door panel whose look is chosen by a numeric state code and a cut
 * pattern. The constructor stores the corners and settings, computes four deltas, maps StateCode
 * to a Joint value in ResolveState, which can also force inner placement and build two sashes, and
 * then fills the segment lists in BuildSegments. Draw picks a layer order from State and Placement
 * and paints the panel body or frame, the leaves in Strokes, the handles and the joints, so later
 * calls cover earlier ones. DrawBody and DrawFrame paint only when CombinedPath is non-null, and
 * BuildPaths or BuildFillPaths set it. The private highlighted flag, the handles' IsHighlighted
 * and the leaves' UseAltBrush last for one paint and are cleared as they are drawn.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia;
using BravaTia.SulyDuonghinhhoc;
using System.Drawing.Printing;
using BravaTia.DuongHinhhoc;


namespace BravaTia.ThanhphanHecua
{
	/// <summary>
	/// A curved panel that adds state-driven layer ordering, decorative segments, optional sashes
	/// and a copy that duplicates its child lists.
	/// </summary>
	public class DoorPanel5:CurvedPanel
	{
        /// <summary>
        /// Picks the layer order in Draw. ResolveState overwrites the constructor value with
        /// eTrong_ for state codes 11, 12, 13 and 31.
        /// </summary>
        public Placement Placement;
        /// <summary>
        /// Selects the segment builder in BuildSegments and the outline builder in BuildPaths.
        /// eCheotruotquay and eCheodungCheodung have segment builders but no CombinedPath branch in
        /// BuildPaths.
        /// </summary>
        public CutPattern Shape;
        /// <summary>
        /// The four deltas are filled once by the constructor from ComputeDeltas. DeltaA and DeltaC
        /// take Y components of the result, and DeltaB and DeltaD take X components.
        /// </summary>
        public float DeltaA;
        public float DeltaB;
        public float DeltaC;
        public float DeltaD;
        public float Thickness3;
        public int Index;
        /// <summary>
        /// Raw code that ResolveState maps to State. It is also passed unchanged to every
        /// DrawElement call, so elements can react to the exact code and not only to the mapped
        /// State.
        /// </summary>
        public int StateCode;
        /// <summary>
        /// Drives every branch of Draw. Only the codes listed in ResolveState assign it, so any
        /// other code leaves the field at the enum's default value.
        /// </summary>
        public Joint State;
        /// <summary>
        /// Compared with one literal in Draw and in BuildSegments. A match moves inner points 1 to
        /// 4 outward by 4 units on each side.
        /// </summary>
        public string Tag;
        public float Offset;
        public float Gap;
        public int Segments;
        public float Inset;
        /// <summary>
        /// Set only by ResolveState, to 10 for state code 11, and not read by any method in this
        /// class.
        /// </summary>
        public float Spacing;
        /// <summary>
        /// Backing flag for Highlighted. DrawBody and DrawFrame clear this field directly after one
        /// highlighted paint, so the handles' own IsHighlighted values are not touched by that
        /// reset.
        /// </summary>
        private bool highlighted;
        public bool Highlighted
        {
            get
            {
                return highlighted;
            }
            // Writes the same value through to every handle, so the panel and its handles switch
            // together. With an empty Handles list only the panel flag changes.
            set
            {
                this.highlighted = value;
                foreach (DoorPanel2 item in Handles)
                {
                    item.IsHighlighted = value;
                }
            }
        }
        public bool Flipped;
        public System.Nullable<int> OptionalIndex;
        public string StyleKey1;
        public string StyleKey2;
        public string StyleKey3;
        public string StyleKey4;
        public string StyleKey5;
        public string StyleKey6;
        public string StyleKey7;
        public string StyleKey8;
		/// <summary>
		/// Leaves painted by Draw in one or more layer passes. Clone gives the copy its own clone
		/// of each leaf.
		/// </summary>
		public List<DoorLeaf> Strokes = new List<DoorLeaf>();
        /// <summary>
        /// Elements that are either drawn whole through DrawElement or, in several states, split by
        /// ElementState into handle side layers and bodies. Clone deep-copies each one.
        /// </summary>
        public List<DoorElement> Joints = new List<DoorElement>();
        /// <summary>
        /// Filled by BuildSashes when the state code is 23, and painted last in the Option10 branch
        /// of Draw.
        /// </summary>
        public List<FlatPanel> Sashes = new List<FlatPanel>();
        /// <summary>
        /// Handles drawn after the leaves in the same layer passes. Their highlight is reset after
        /// drawing in most branches.
        /// </summary>
        public List<DoorPanel2> Handles = new List<DoorPanel2>();
        public System.Int32 Smoothness = 2;
        /// <summary>
        /// DrawFrame draws OuterSegments and DrawBody draws InnerSegments. For eCheo and the two
        /// corner patterns, BuildSegments makes both fields refer to one list, so a change through
        /// either field shows in both.
        /// </summary>
        public List<LineSegment> OuterSegments = new List<LineSegment>();
        public List<LineSegment> InnerSegments = new List<LineSegment>();
        /// <summary>
        /// Passes the outline, Point1 to Point4 and the sixteen width values to the base, reordered
        /// so all pwT values come before all pwK values, together with stateCode, thickness2 and
        /// flipped. It then stores the four corners and the remaining settings on this panel.
        /// </summary>
        public DoorPanel5(DoorOutline shape
        , System.Drawing.PointF cornerA
        , System.Drawing.PointF cornerB
        , System.Drawing.PointF cornerC
        , System.Drawing.PointF cornerD

        , System.Drawing.PointF pp1
        , System.Drawing.PointF pp2
        , System.Drawing.PointF pp3
        , System.Drawing.PointF pp4
        , float pwT1
        , float pwK1
        , float pwT2
        , float pwK2
        , float pwT3
        , float pwK3
        , float pwT4
        , float pwK4
        , float pwT5
        , float pwK5
        , float pwT6
        , float pwK6
        , float pwT7
        , float pwK7
        , float pwT8
        , float pwK8

        , string styleKey1
        , string styleKey2
        , string styleKey3
        , string styleKey4
        , string styleKey5
        , string styleKey6
        , string styleKey7
        , string styleKey8
        , Placement placement
        , bool flipped
        , float thickness3
        , int index
        , int stateCode
        , string tag
        , CutPattern shapeKind
        , float offset
        , float gap
        , int segments
        , float thickness2
        , float inset
        )
            : base(
        shape
        , pp1
        , pp2
        , pp3
        , pp4
        , pwT1
        , pwT2
        , pwT3
        , pwT4
        , pwT5
        , pwT6
        , pwT7
        , pwT8
        , pwK1
        , pwK2
        , pwK3
        , pwK4
        , pwK5
        , pwK6
        , pwK7
        , pwK8
        , stateCode
        , thickness2
        , flipped
        )

        {
            // The corners must be stored before the next step, because ComputeDeltas reads them
            // from the fields rather than from the arguments.
            this.CornerA = cornerA;
            this.CornerB = cornerB;
            this.CornerC = cornerC;
            this.CornerD = cornerD;

            // Compares the four corners with Point1 to Point4 and returns a struct of deltas, from
            // which four values are kept below.
            ThongsoDelta_struct deltas = PolygonFactory.ComputeDeltas(this.CornerA, this.CornerB, this.CornerC, this.CornerD, this.Point1, this.Point2, this.Point3, this.Point4); ;

            DeltaA = deltas.FirstDeltaY;
            DeltaB = deltas.SecondDeltaX;
            DeltaC = deltas.ThirdDeltaY;
            DeltaD = deltas.FirstDeltaX;


            this.StyleKey1 = styleKey1;
            this.StyleKey2 = styleKey2;
            this.StyleKey3 = styleKey3;
            this.StyleKey4 = styleKey4;
            this.StyleKey5 = styleKey5;
            this.StyleKey6 = styleKey6;
            this.StyleKey7 = styleKey7;
            this.StyleKey8 = styleKey8;

            // Placement is stored before ResolveState runs, so the inner placement that
            // ResolveState forces for some codes replaces the argument rather than being
            // overwritten by it.
            this.Placement = placement;
            this.Flipped = flipped;
            this.Thickness3 = thickness3;
            this.Index = index;
            this.StateCode = stateCode;
            this.Tag = tag;
            this.Shape = shapeKind;
            this.Offset = offset;
            this.Gap = gap;
            this.Segments = segments;
            this.Thickness2 = thickness2;
            this.Inset = inset;


            // ResolveState runs first because code 23 builds sashes from the Point and TrimPoint
            // values. BuildSegments needs Shape, Thickness2 and Tag, which are all assigned above.
            // The constructor builds no paths.
            ResolveState();
            BuildSegments();
          
        }
        /// <summary>
        /// Paints the panel according to State. The State tests are separate ifs but each checks a
        /// different value, so at most one block runs per call. Inside a block, each call paints
        /// over the earlier ones, so the call order decides which parts show on top. A state whose
        /// Placement condition fails draws nothing.
        /// </summary>
        public void Draw(Graphics pGrs, SolidBrush brush)
		{

            // For these three states, Placement must be eNgoai_ or eTrong_. Any other Placement
            // value skips the whole block.
            if (this.State == Joint.Option1 || this.State == Joint.Option2 || this.State == Joint.Option3)
            {

                if (this.Placement == Placement.eNgoai_)
                {
                    // The body goes first. Every leaf and handle is then drawn in the Option0
                    // layer, then the Filled layer, then the Border layer, so each layer covers
                    // the previous one across all leaves. The joints are drawn last, on top.
                    DrawBody(pGrs, brush);

                    foreach (DoorLeaf leaf in Strokes)
                    {
                        leaf.DrawLayer(pGrs, Category2.Option0, brush);
                    }
                    if (this.Handles.Count > 0)
                    {
                        foreach (DoorPanel2 panel in this.Handles)
                        {
                            panel.Draw(pGrs, Category2.Option0, brush);
                        }
                    }
                    foreach (DoorLeaf leaf in Strokes)
                    {
                        leaf.DrawLayer(pGrs, Category2.Filled, brush);
                    }
                    if (this.Handles.Count > 0)
                    {
                        foreach (DoorPanel2 panel in this.Handles)
                        {
                            panel.Draw(pGrs, Category2.Filled, brush);
                        }
                    }
                    foreach (DoorLeaf leaf in Strokes)
                    {
                        leaf.DrawLayer(pGrs, Category2.Border, brush);
                        // Outside a drawing session the alternate-brush flag lasts one paint. It
                        // is cleared after the border pass, so the next Draw uses the normal brush
                        // unless it is set again.
                        if (ModelState.IsDrawing == false)
                        {
                            leaf.UseAltBrush = false;
                        }
                    }
                    if (this.Handles.Count > 0)
                    {
                        foreach (DoorPanel2 panel in this.Handles)
                        {
                            panel.Draw(pGrs, Category2.Border, brush);

                            // The handle highlight also lasts one paint. It is reset after the
                            // handle's final, border-layer draw.
                            panel.IsHighlighted = false;
                            
                        }
                    }
                    foreach (DoorElement element in Joints)
                    {
                        element.DrawElement(pGrs, brush, Placement, this.State, this.StateCode);
                    }

                }
                if (this.Placement == Placement.eTrong_)
                {
                    // With inner placement the joints go underneath. DrawFrame runs last, so its
                    // fill and outline cover whatever was drawn earlier where CombinedPath
                    // overlaps it.
                    foreach (DoorElement element in Joints)
                    {
                        element.DrawElement(pGrs, brush, Placement, this.State, this.StateCode);
                    }
                    foreach (DoorLeaf leaf in Strokes)
                    {
                        leaf.DrawLayer(pGrs, Category2.Option0, brush);
                        if (ModelState.IsDrawing == false)
                        {
                            leaf.UseAltBrush = false;
                        }
                    }
                    if (this.Handles.Count > 0)
                    {

                        foreach (DoorPanel2 panel in this.Handles)
                        {
                            panel.Draw(pGrs, Category2.Option0, brush);
                            panel.IsHighlighted = false;
                        }
                    }
                    DrawFrame(pGrs, brush);
                }

            }
            // For elements with ElementState Option1, the handle side layers are split. The
            // Option1 and Option2 sides go under the leaves and frame, and the Option0 and Option3
            // sides go over the frame. Bodies of Option0, Option4 and Option5 elements are drawn
            // last.
            if (this.State == Joint.Option4 || this.State == Joint.Option5)
			{
                foreach (DoorElement element in this.Joints)
                {
                    if (element.ElementState == MullionStyle.Option1)
                    {
                        element.Handle.DrawSideLayer(pGrs, brush, HandleStyle.Option1, this.State);
                        element.Handle.DrawSideLayer(pGrs, brush, HandleStyle.Option2, this.State);
                    }
                }
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
                if (this.Handles.Count > 0)
                {
                    foreach (DoorPanel2 panel in this.Handles)
                    {
                        panel.Draw(pGrs, Category2.Option0, brush);
                    }
                }
                DrawFrame(pGrs, brush);
                foreach (DoorElement element in this.Joints)
                {
                    if (element.ElementState == MullionStyle.Option1)
                    {
                        element.Handle.DrawSideLayer(pGrs, brush, HandleStyle.Option0, this.State);
                        element.Handle.DrawSideLayer(pGrs, brush, HandleStyle.Option3, this.State);
                    }
                }
                foreach (DoorElement element in Joints)
				{
					if(element.ElementState==MullionStyle.Option0 || element.ElementState==MullionStyle.Option5 || element.ElementState==MullionStyle.Option4)
					{
						element.DrawBody(pGrs,this.State,brush);
					}
				}
			}
			// The frame comes first. Then each element, in list order, draws either its body or
			// three handle side layers, so a later element can cover an earlier one.
			if (this.State == Joint.Option6)
			{
				DrawFrame(pGrs,brush);
				foreach(DoorElement element in Joints)
				{
					if(element.ElementState==MullionStyle.Option0 || element.ElementState==MullionStyle.Option5 || element.ElementState==MullionStyle.Option4)
					{
						element.DrawBody(pGrs,this.State,brush);
					}
					if(element.ElementState==MullionStyle.Option1)
					{
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option3,this.State);
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option1,this.State);
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option0,this.State);
					}
				}
			}
			// The Option2 and Option1 sides and the element bodies go under the leaves and frame.
			// Only the Option0 side is drawn again above the frame.
			if (this.State == Joint.Option7)
			{
				foreach (DoorElement element in Joints)
                {
                    if(element.ElementState==MullionStyle.Option1)
					{
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option2,this.State);
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option1,this.State);
						
					}
					if(element.ElementState==MullionStyle.Option0 || element.ElementState==MullionStyle.Option5 || element.ElementState==MullionStyle.Option4)
					{
						element.DrawBody(pGrs,this.State,brush);
					}
                }
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
				DrawFrame(pGrs,brush);
				foreach(DoorElement element in Joints)
				{
					if(element.ElementState==MullionStyle.Option1)
					{
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option0,this.State);
					}
				}
			}
			// The body is at the bottom, the leaves are drawn in the Option0 layer only, and the
			// elements are drawn on top.
			if (this.State == Joint.Option8)
			{
                DrawBody(pGrs, brush);
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
                foreach (DoorElement element in Joints)
                {
                    element.DrawElement(pGrs, brush, Placement, this.State, this.StateCode);
                }
            }

            // This state paints only with outer placement. Joints go first and the frame last.
            if (this.State == Joint.Option9 && this.Placement == Placement.eNgoai_)
			{
                foreach (DoorElement element in Joints)
                {
                    element.DrawElement(pGrs, brush, Placement, this.State, this.StateCode);
                }
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }

                DrawFrame(pGrs, brush);
            }
			// The frame is drawn first here, and the sashes last on top. State code 23 both sets
			// this state and fills Sashes, so the sash list is populated whenever this branch is
			// reached through ResolveState.
			if (State==Joint.Option10)
			{
				DrawFrame(pGrs,brush);
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
                foreach (DoorElement element in Joints)
                {
                    element.DrawElement(pGrs, brush, Placement, this.State, this.StateCode);
                }
                if (Sashes != null & Sashes.Count > 0)
				{
                    foreach (FlatPanel sash in Sashes)
					{
						sash.Paint(pGrs,brush);
					}
				}
			}
			// Same order as Option8: body, leaves in the Option0 layer, then elements.
			if(State==Joint.Option11)
			{
				DrawBody(pGrs,brush);
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
                foreach (DoorElement element in Joints)
                {
                    element.DrawElement(pGrs, brush, Placement, this.State, this.StateCode);
                }
            }
			// ResolveState sets this state only for code 31, which also forces eTrong_, so the
			// Placement test passes unless Placement is changed after construction.
			if(State==Joint.Option12 && Placement==Placement.eTrong_)
			{
                // For this tag, the inner path is rebuilt on every Draw with the first and fourth
                // inner points moved left and the second and third moved right by shift.
                if (this.Tag == "XepTruotXF-XF63")
                {
                    float shift = 4;
                    // Rebuilds the inner door shape with InnerWidth2 and InnerWidth4 reduced by
                    // the shift. The other widths are passed unchanged.
                    DoorOutline shiftedShape = BravaTia.SulyDuonghinhhoc.DoorShapeBuilder.BuildDoorShape(ShapeSource
                    , InnerWidth1
                    , InnerWidth2 - shift
                    , InnerWidth3
                    , InnerWidth4 - shift
                    , InnerWidth5
                    , InnerWidth6
                    , InnerWidth7
                    , InnerWidth8
                    , Placement.eTrong_
                    , ColorCode.Option4
                    );

                    // Example: InnerPoint1.X = 100 becomes 96 and InnerPoint2.X = 500 becomes 504,
                    // so the inner span grows from 400 to 408. The InnerPoint fields are only
                    // read, so repeated Draw calls produce the same path instead of drifting.
                    PointF innerFirst = new PointF(this.InnerPoint1.X - shift, this.InnerPoint1.Y);
                    PointF innerSecond = new PointF(this.InnerPoint2.X + shift, this.InnerPoint2.Y);
                    PointF innerThird = new PointF(this.InnerPoint3.X + shift, this.InnerPoint3.Y);
                    PointF innerFourth = new PointF(this.InnerPoint4.X - shift, this.InnerPoint4.Y);


                    DoorOutline shiftedOutline = new PanelGeometry(shiftedShape
                    , innerFirst
                    , innerSecond
                    , innerThird
                    , innerFourth
                    , Style
                    ).Result;
                    // Replaces the InnerPath that DrawBody strokes below. BuildSegments applies
                    // the same 4-unit shift to InnerSegments for this tag in the eVuong2 case
                    // without Thickness2.
                    this.InnerPath = shiftedOutline.OutlinePath;
                }

                // Here the leaves are painted before DrawBody, so the body's fill covers them
                // where the paths overlap.
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
                DrawBody(pGrs, brush);
                foreach (DoorElement element in Joints)
                {
                    element.DrawElement(pGrs, brush, Placement, this.State, this.StateCode);
                }
            }

			// The leaves get an Option0 pass and a Filled pass but no Border pass. The body is at
			// the bottom and the elements are on top.
			if(State==Joint.Option13 && Placement==Placement.eNgoai_)
			{
				DrawBody(pGrs,brush);
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);
                }
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Filled, brush);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
                foreach (DoorElement element in Joints)
				{
					element.DrawElement(pGrs,brush,this.Placement,this.State,this.StateCode);
				}
			}
			// Same leaf passes as Option13. Then each Option1 element draws all four handle side
			// layers in the order Option3, Option2, Option1, Option0, and body elements draw their
			// bodies.
			if(State==Joint.Option14 && Placement==Placement.eNgoai_)
			{
                DrawBody(pGrs, brush);
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);
                }
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Filled, brush);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
                foreach (DoorElement element in Joints)
				{
					if (element.ElementState==MullionStyle.Option1)
					{
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option3,this.State);
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option2,this.State);
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option1,this.State);
						element.Handle.DrawSideLayer(pGrs,brush,HandleStyle.Option0,this.State);
					}
					if(element.ElementState==MullionStyle.Option0 || element.ElementState==MullionStyle.Option5 || element.ElementState==MullionStyle.Option4)
					{
						element.DrawBody(pGrs,this.State,brush);
					}
				}
			}
			// Leaves are filled with FillLeaf instead of a layered DrawLayer. Elements go
			// underneath and the frame is drawn last on top.
			if(this.State==Joint.Option15)
			{
                foreach (DoorElement element in Joints)
                {
                    element.DrawElement(pGrs, brush, Placement, this.State, this.StateCode);
                }
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.FillLeaf(pGrs);

                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
                if (this.Handles.Count > 0)
                {
                    foreach (DoorPanel2 panel in Handles)
                    {
                        panel.Draw(pGrs, Category2.Option0, brush);
                        panel.IsHighlighted = false;
                    }
                }


                DrawFrame(pGrs, brush);
            }
			// Same order as Option8 and Option11: body, leaves in the Option0 layer, then
			// elements.
			if(State==Joint.Option16)
			{
                DrawBody(pGrs, brush);
                foreach (DoorLeaf leaf in Strokes)
                {
                    leaf.DrawLayer(pGrs, Category2.Option0, brush);
                    if (ModelState.IsDrawing == false)
                    {
                        leaf.UseAltBrush = false;
                    }
                }
                foreach (DoorElement element in Joints)
                {
                    element.DrawElement(pGrs, brush, Placement, this.State, this.StateCode);
                }
            }
		}





        /// <summary>
        /// Fills CombinedPath and strokes it and InnerPath in black, adds Outline when Thickness2
        /// &gt; 0, and then draws InnerSegments. With a null CombinedPath it draws nothing, so
        /// BuildPaths or BuildFillPaths must have run first.
        /// </summary>
        public void DrawBody(Graphics pGrs, SolidBrush brush)
		{
			if(this.CombinedPath!=null)
			{
				SolidBrush fillBrush = brush;
                // A highlight swaps the fill brush for this one paint. The private field is
                // cleared, not the property, so the next call uses the given brush again and the
                // handles keep their flags.
                if (this.highlighted == true)
                {
                    fillBrush = AppBrushes.InactiveCaptionBrush;
                    this.highlighted = false;
                }
                // BuildPaths and BuildFillPaths assign Outline only when Thickness2 > 0, so
                // Outline is stroked only under the same condition.
                if (Thickness2>0)
				{
					pGrs.FillPath(fillBrush,this.CombinedPath);
					pGrs.DrawPath(AppPens.BlackPen,this.CombinedPath);
					pGrs.DrawPath(AppPens.BlackPen,this.Outline);
					pGrs.DrawPath(AppPens.BlackPen,this.InnerPath);
				}
				else
				{
					pGrs.FillPath(fillBrush,this.CombinedPath);
					pGrs.DrawPath(AppPens.BlackPen,this.CombinedPath);
					pGrs.DrawPath(AppPens.BlackPen,this.InnerPath);
				}
				// InnerSegments is drawn over the filled path. An empty list adds nothing.
				if(InnerSegments.Count>0)
				{
					foreach(LineSegment segment in InnerSegments)
					{
						segment.Draw(pGrs);
					}
				}
			}
			else
			{
				return;
			}
		}




        /// <summary>
        /// Like DrawBody, but it strokes only CombinedPath and then draws OuterSegments rather than
        /// InnerPath, Outline and InnerSegments. A null CombinedPath again draws nothing.
        /// </summary>
        public void DrawFrame(Graphics pGrs, SolidBrush brush)
		{
			if(this.CombinedPath!=null)
			{
				SolidBrush fillBrush = brush;
                if (this.highlighted == true)
                {
                    fillBrush = AppBrushes.InactiveCaptionBrush;
                    this.highlighted = false;
                }
                pGrs.FillPath(fillBrush,this.CombinedPath);
				pGrs.DrawPath(AppPens.BlackPen,this.CombinedPath);
				if(OuterSegments.Count>0)
				{
					foreach(LineSegment segment in OuterSegments)
					{
						segment.Draw(pGrs);
					}
				}
			}
			else
			{
				return;
			}
		}

      
        /// <summary>
        /// Builds two four-cornered sashes between the outer edge and the trim X positions. The
        /// left one runs from the Point1–Point4 edge to TrimPoint1.X and TrimPoint4.X at the
        /// matching Y values. Example: Point1 (0,0) and TrimPoint1.X = 40 give the second corner
        /// (40,0). The right sash mirrors this between TrimPoint2, TrimPoint3 and Point2, Point3.
        /// </summary>
        private void BuildSashes()
		{
            FlatPanel leftSash = new FlatPanel(this.ShapeSource, this.Point1
                , new PointF(this.TrimPoint1.X, this.Point1.Y)
                , new PointF(this.TrimPoint4.X, this.Point4.Y)
                , this.Point4);
            FlatPanel rightSash = new FlatPanel(this.ShapeSource
                , new PointF(this.TrimPoint2.X, this.Point2.Y)
                , this.Point2
                , this.Point3
                , new PointF(this.TrimPoint3.X, this.Point3.Y)
                );
            // A new list is assigned each call, so calling this again replaces the two sashes
            // instead of adding more.
            this.Sashes = new List<FlatPanel>();
            this.Sashes.Add(leftSash);
            this.Sashes.Add(rightSash);
		}








        /// <summary>
        /// Maps the numeric state code to a Joint value. Codes 11, 12, 13 and 31 also force inner
        /// placement. Each test is a separate if on a distinct value, so at most one matches, and
        /// any unlisted code leaves State and Placement as they were.
        /// </summary>
        private void ResolveState()
        {
			if (this.StateCode==1)
			{
        		this.State=Joint.Option1;
			}
			if(this.StateCode==2)
			{
        		this.State=Joint.Option2;
			}
			if(this.StateCode==3)
			{
        		this.State=Joint.Option3;
			}
			
			// Code 11 is the only one that also sets Spacing, to 10.
			if(this.StateCode==11)
			{
        		this.State=Joint.Option5;
        		this.Placement=Placement.eTrong_;
        		this.Spacing=10;
			}
			if(this.StateCode==12)
			{
        		this.State=Joint.Option4;
        		this.Placement=Placement.eTrong_;
			}
			if(this.StateCode==13)
			{
        		this.State=Joint.Option6;
        		this.Placement=Placement.eTrong_;
			}
			if(this.StateCode==14)
			{
        		this.State=Joint.Option7;
			}
			
			if(this.StateCode==21)
			{
        		this.State=Joint.Option8;
			}
			if(this.StateCode==22)
			{
        		this.State=Joint.Option9;
			}
			// Code 23 is the only code that builds sashes, so Sashes stays empty for every other
			// code.
			if (this.StateCode == 23)
			{
				this.State = Joint.Option10;
				this.BuildSashes();
			}
			if(this.StateCode==24)
			{
        		this.State=Joint.Option11;
			}
			
			if(this.StateCode==31)
			{
        		this.State=Joint.Option12;
        		this.Placement=Placement.eTrong_;
			}
			if(this.StateCode==36)
			{
        		this.State=Joint.Option13;
			}
			if(this.StateCode==41)
			{
        		this.State=Joint.Option14;
			}
			if(this.StateCode==45)
			{
        		this.State=Joint.Option15;
			}
			if(this.StateCode==50)
			{
        		this.State=Joint.Option16;
			}
        }





        /// <summary>
        /// Fills OuterSegments and InnerSegments according to Shape. If Shape matches none of the
        /// patterns, both lists keep their current contents, which after construction are the empty
        /// lists from the field initialisers.
        /// </summary>
        public void BuildSegments()
        {
            // For eCheo, a single builder result is assigned to both fields, so they share one
            // list.
            if (this.Shape == CutPattern.eCheo)
            {
                OuterSegments = InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapeSegments(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.TrimPoint10, this.TrimPoint11, this.TrimPoint12, Style);
            }

            // From here through eCheovuongcheo, each pattern follows the same scheme. The outer
            // segments use Point1 to Point12, TrimPoint1 to TrimPoint12 and the InnerShape radii
            // around the BuiltShape centres.
            if (this.Shape == CutPattern.eCheoVuong)
            {
                OuterSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapePoints(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.TrimPoint10, this.TrimPoint11, this.TrimPoint12
                , BuiltShape.Center
                , BuiltShape.Radius
                , InnerShape.Radius
                , BuiltShape.Center2
                , BuiltShape.Radius2
                , InnerShape.Radius2, Style);
                // For the inner segments, a positive Thickness2 selects ArcPoint1 to ArcPoint12
                // with the Section radii. Otherwise it selects InnerPoint1 to InnerPoint12 with
                // the InnerBuiltShape radii. The same branch appears in each pattern below.
                if (this.Thickness2 > 0)
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapePoints(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.ArcPoint1, this.ArcPoint2, this.ArcPoint3, this.ArcPoint4, this.ArcPoint5, this.ArcPoint6, this.ArcPoint7, this.ArcPoint8, this.ArcPoint9, this.ArcPoint10, this.ArcPoint11, this.ArcPoint12, BuiltShape.Center, BuiltShape.Radius, Section.Radius, BuiltShape.Center2, BuiltShape.Radius2, Section.Radius2, Style);
                }
                else
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapePoints(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.InnerPoint1, this.InnerPoint2, this.InnerPoint3, this.InnerPoint4, this.InnerPoint5, this.InnerPoint6, this.InnerPoint7, this.InnerPoint8, this.InnerPoint9, this.InnerPoint10, this.InnerPoint11, this.InnerPoint12, BuiltShape.Center, BuiltShape.Radius, InnerBuiltShape.Radius, BuiltShape.Center2, BuiltShape.Radius2, InnerBuiltShape.Radius2, Style);
                }

            }


            if (this.Shape == CutPattern.eVuong1)
            {
                OuterSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapes(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.TrimPoint10, this.TrimPoint11, this.TrimPoint12
                , BuiltShape.Center
                , BuiltShape.Radius
                , InnerShape.Radius
                , BuiltShape.Center2
                , BuiltShape.Radius2
                , InnerShape.Radius2, Style);
                if (this.Thickness2 > 0)
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapes(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.ArcPoint1, this.ArcPoint2, this.ArcPoint3, this.ArcPoint4, this.ArcPoint5, this.ArcPoint6, this.ArcPoint7, this.ArcPoint8, this.ArcPoint9, this.ArcPoint10, this.ArcPoint11, this.ArcPoint12, BuiltShape.Center, BuiltShape.Radius, Section.Radius, BuiltShape.Center2, BuiltShape.Radius2, Section.Radius2, Style);
                }
                else
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapes(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.InnerPoint1, this.InnerPoint2, this.InnerPoint3, this.InnerPoint4, this.InnerPoint5, this.InnerPoint6, this.InnerPoint7, this.InnerPoint8, this.InnerPoint9, this.InnerPoint10, this.InnerPoint11, this.InnerPoint12, BuiltShape.Center, BuiltShape.Radius, InnerBuiltShape.Radius, BuiltShape.Center2, BuiltShape.Radius2, InnerBuiltShape.Radius2, Style);
                }

            }


            if (this.Shape == CutPattern.eVuong2)
            {
                OuterSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildOutlineSegments(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.TrimPoint10, this.TrimPoint11, this.TrimPoint12
                , BuiltShape.Center
                , BuiltShape.Radius
                , InnerShape.Radius
                , BuiltShape.Center2
                , BuiltShape.Radius2
                , InnerShape.Radius2, Style);
                if (this.Thickness2 > 0)
                {

                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildOutlineSegments(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.ArcPoint1, this.ArcPoint2, this.ArcPoint3, this.ArcPoint4, this.ArcPoint5, this.ArcPoint6, this.ArcPoint7, this.ArcPoint8, this.ArcPoint9, this.ArcPoint10, this.ArcPoint11, this.ArcPoint12, BuiltShape.Center, BuiltShape.Radius, Section.Radius, BuiltShape.Center2, BuiltShape.Radius2, Section.Radius2, Style);
                }
                else
                {
                    // The tag check mirrors Draw. The first and fourth inner points move left by 4
                    // and the second and third move right by 4, so these segments line up with the
                    // shifted InnerPath.
                    if (this.Tag == "XepTruotXF-XF63")
                    {
                        float shift = 4;
                        PointF innerFirst = new PointF(this.InnerPoint1.X - shift, this.InnerPoint1.Y);
                        PointF innerSecond = new PointF(this.InnerPoint2.X + shift, this.InnerPoint2.Y);
                        PointF innerThird = new PointF(this.InnerPoint3.X + shift, this.InnerPoint3.Y);
                        PointF innerFourth = new PointF(this.InnerPoint4.X - shift, this.InnerPoint4.Y);
                        InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildOutlineSegments(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, innerFirst
                                              , innerSecond
                                              , innerThird
                                              , innerFourth
                                              , this.InnerPoint5, this.InnerPoint6, this.InnerPoint7, this.InnerPoint8, this.InnerPoint9, this.InnerPoint10, this.InnerPoint11, this.InnerPoint12, BuiltShape.Center, BuiltShape.Radius, InnerBuiltShape.Radius, BuiltShape.Center2, BuiltShape.Radius2, InnerBuiltShape.Radius2, Style);

                    }
                    else
                    {
                        InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildOutlineSegments(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.InnerPoint1, this.InnerPoint2, this.InnerPoint3, this.InnerPoint4, this.InnerPoint5, this.InnerPoint6, this.InnerPoint7, this.InnerPoint8, this.InnerPoint9, this.InnerPoint10, this.InnerPoint11, this.InnerPoint12, BuiltShape.Center, BuiltShape.Radius, InnerBuiltShape.Radius, BuiltShape.Center2, BuiltShape.Radius2, InnerBuiltShape.Radius2, Style);
                    }
                }



            }


            if (this.Shape == CutPattern.eVuong3)
            {
                OuterSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildPanelOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.TrimPoint10, this.TrimPoint11, this.TrimPoint12
                , BuiltShape.Center
                , BuiltShape.Radius
                , InnerShape.Radius
                , BuiltShape.Center2
                , BuiltShape.Radius2
                , InnerShape.Radius2, Style);

                if (this.Thickness2 > 0)
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildPanelOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.ArcPoint1, this.ArcPoint2, this.ArcPoint3, this.ArcPoint4, this.ArcPoint5, this.ArcPoint6, this.ArcPoint7, this.ArcPoint8, this.ArcPoint9, this.ArcPoint10, this.ArcPoint11, this.ArcPoint12, BuiltShape.Center, BuiltShape.Radius, Section.Radius, BuiltShape.Center2, BuiltShape.Radius2, Section.Radius2, Style);
                }
                else
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildPanelOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.InnerPoint1, this.InnerPoint2, this.InnerPoint3, this.InnerPoint4, this.InnerPoint5, this.InnerPoint6, this.InnerPoint7, this.InnerPoint8, this.InnerPoint9, this.InnerPoint10, this.InnerPoint11, this.InnerPoint12, BuiltShape.Center, BuiltShape.Radius, InnerBuiltShape.Radius, BuiltShape.Center2, BuiltShape.Radius2, InnerBuiltShape.Radius2, Style);
                }

            }

            if (this.Shape == CutPattern.eCheocheovuong)
            {
                OuterSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.TrimPoint10, this.TrimPoint11, this.TrimPoint12, BuiltShape.Center, BuiltShape.Radius, InnerShape.Radius, BuiltShape.Center2, BuiltShape.Radius2, InnerShape.Radius2, Style);
                if (this.Thickness2 > 0)
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.ArcPoint1, this.ArcPoint2, this.ArcPoint3, this.ArcPoint4, this.ArcPoint5, this.ArcPoint6, this.ArcPoint7, this.ArcPoint8, this.ArcPoint9, this.ArcPoint10, this.ArcPoint11, this.ArcPoint12, BuiltShape.Center, BuiltShape.Radius, Section.Radius, BuiltShape.Center2, BuiltShape.Radius2, Section.Radius2, Style);
                }
                else
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.InnerPoint1, this.InnerPoint2, this.InnerPoint3, this.InnerPoint4, this.InnerPoint5, this.InnerPoint6, this.InnerPoint7, this.InnerPoint8, this.InnerPoint9, this.InnerPoint10, this.InnerPoint11, this.InnerPoint12, BuiltShape.Center, BuiltShape.Radius, InnerBuiltShape.Radius, BuiltShape.Center2, BuiltShape.Radius2, InnerBuiltShape.Radius2, Style);

                }



            }


            if (this.Shape == CutPattern.eCheovuongcheo)
            {
                OuterSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapeOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.TrimPoint10, this.TrimPoint11, this.TrimPoint12, BuiltShape.Center, BuiltShape.Radius, InnerShape.Radius, BuiltShape.Center2, BuiltShape.Radius2, InnerShape.Radius2, Style);
                if (this.Thickness2 > 0)
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapeOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.ArcPoint1, this.ArcPoint2, this.ArcPoint3, this.ArcPoint4, this.ArcPoint5, this.ArcPoint6, this.ArcPoint7, this.ArcPoint8, this.ArcPoint9, this.ArcPoint10, this.ArcPoint11, this.ArcPoint12, BuiltShape.Center, BuiltShape.Radius, Section.Radius, BuiltShape.Center2, BuiltShape.Radius2, Section.Radius2, Style);
                }
                else
                {
                    InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildShapeOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.Point10, this.Point11, this.Point12, this.InnerPoint1, this.InnerPoint2, this.InnerPoint3, this.InnerPoint4, this.InnerPoint5, this.InnerPoint6, this.InnerPoint7, this.InnerPoint8, this.InnerPoint9, this.InnerPoint10, this.InnerPoint11, this.InnerPoint12, BuiltShape.Center, BuiltShape.Radius, InnerBuiltShape.Radius, BuiltShape.Center2, BuiltShape.Radius2, InnerBuiltShape.Radius2, Style);

                }

            }
            // The two corner patterns use only Point1 to Point4, TrimPoint1 to TrimPoint4 and
            // Width1 to Width4, and share one list between the outer and inner fields.
            if (this.Shape == CutPattern.eCheotruotquay)
			{
				OuterSegments = InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildCornerDiagonals(this.Point1, this.Point2, this.Point3, this.Point4, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.Width1, this.Width2, this.Width3, this.Width4, Style);
            }
            if (this.Shape == CutPattern.eCheodungCheodung)
			{
				OuterSegments = InnerSegments = BravaTia.Sulythietke.DoorOutlineBuilder2.BuildOffsetCornerLines(this.Point1, this.Point2, this.Point3, this.Point4, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.Width1, this.Width2, this.Width3, this.Width4, Style);
			}
        }
        /// <summary>
        /// Rebuilds InnerPath, and Outline when Thickness2 &gt; 0, from Style, and then
        /// CombinedPath from Shape. Styles below 61 give straight outlines. Styles 61 to 79 use one
        /// arc, and styles 81 to 100 use two arcs joined by a line.
        /// </summary>
        public void BuildPaths()
		{
            // A new path is created on each call, so figures from earlier calls are dropped.
            InnerPath = new GraphicsPath();
            if (Style < 61)
            {
                // Rebuilds InnerOuterShape with only the third width argument set, to 2 * Width3,
                // and all other widths zero.
                this.InnerOuterShape = BravaTia.SulyDuonghinhhoc.DoorShapeBuilder.BuildDoorShape(this.InnerOuterShape, 0, 0
                , 2 * Width3
                , 0
                , 0
                , 0, 0, 0,
                Placement.eNgoai_,
                ColorCode.Option4
                );

                // For straight styles the inner path is the polyline through InnerCorners.
                InnerPath.AddLines(this.InnerCorners);
            }
            else
            {
                PointF center = this.InnerOuterShape.Center;
                Single centerX, centerY;
                centerX = center.X;
                centerY = center.Y;
                Single radius = this.InnerOuterShape.Radius;
                PointF center2 = this.InnerOuterShape.Center2;
                Single center2X
                    , center2Y;
                center2X = center2.X;
                center2Y = center2.Y;
                Single radius2 = this.InnerOuterShape.Radius2;
                if (61 <= Style & Style < 80)
                {
                    RectangleF arcBounds;
                    // AddArc takes the bounding square of the circle. Example: centre (200,100)
                    // and radius 50 give the rectangle (150, 50, 100, 100).
                    arcBounds = new RectangleF(centerX - radius, centerY - radius, 2 * radius, 2 * radius);
                    Single startAngle;

                    // The start and sweep angles come from the centre to InnerPoint5 and on to
                    // InnerPoint8, in degrees, as GDI+ AddArc expects.
                    startAngle = BravaTia.SulyDuonghinhhoc.GeometryMeasure.PolarAngleDegrees(center, this.InnerPoint5);
                    Single sweepAngle = BravaTia.SulyDuonghinhhoc.GeometryMeasure.SweepAngleDegrees(center, this.InnerPoint5, this.InnerPoint8);
                    // Style 61 adds only the arc. Styles 63 and 64 add straight legs from
                    // InnerPoint4 to the arc and from the arc's end to InnerPoint3. Other values
                    // in this range add no figure.
                    if (Style == 61)
                    {
                        InnerPath.AddArc(arcBounds, startAngle, sweepAngle);
                    }
                    if (Style == 63 | Style == 64)
                    {
                        InnerPath.AddLine(this.InnerPoint4, this.InnerPoint5);
                        InnerPath.AddArc(arcBounds, startAngle, sweepAngle);
                        InnerPath.AddLine(this.InnerPoint8, this.InnerPoint3);
                    }
                }
                // Two circles are used: the first runs from InnerPoint5 to InnerPoint6 and the
                // second from InnerPoint7 to InnerPoint8, joined by a straight line from
                // InnerPoint6 to InnerPoint7.
                if (81 <= Style & Style <= 100)
                {
                    RectangleF firstBounds
                        , secondBounds
                        ;
                    firstBounds = new RectangleF(centerX - radius, centerY - radius, 2 * radius, 2 * radius);
                    secondBounds = new RectangleF(center2X - radius2, center2Y - radius2, 2 * radius2, 2 * radius2);
                    Single firstStart;
                    firstStart = BravaTia.SulyDuonghinhhoc.GeometryMeasure.PolarAngleDegrees(center, this.InnerPoint5);
                    Single firstSweep;
                    firstSweep = BravaTia.SulyDuonghinhhoc.GeometryMeasure.SweepAngleDegrees(center, this.InnerPoint5, this.InnerPoint6);
                    Single secondStart;
                    secondStart = BravaTia.SulyDuonghinhhoc.GeometryMeasure.PolarAngleDegrees(center2, this.InnerPoint7);
                    Single secondSweep;
                    secondSweep = BravaTia.SulyDuonghinhhoc.GeometryMeasure.SweepAngleDegrees(center2, this.InnerPoint7, this.InnerPoint8);
                    if (Style == 81)
                    {
                        InnerPath.AddArc(firstBounds, firstStart, firstSweep);
                        InnerPath.AddLine(this.InnerPoint6, this.InnerPoint7);
                        InnerPath.AddArc(secondBounds, secondStart, secondSweep);
                    }
                    // Style 91 also adds the straight legs from InnerPoint4 and to InnerPoint3.
                    // Other values between 81 and 100 add no figure.
                    if (Style == 91)
                    {
                        InnerPath.AddLine(this.InnerPoint4, this.InnerPoint5);
                        InnerPath.AddArc(firstBounds, firstStart, firstSweep);
                        InnerPath.AddLine(this.InnerPoint6, this.InnerPoint7);
                        InnerPath.AddArc(secondBounds, secondStart, secondSweep);
                        InnerPath.AddLine(this.InnerPoint8, this.InnerPoint3);
                    }

                }

            }


            // Outline follows the same style rules, but uses Profile's centres and radii and
            // ArcPoint1 to ArcPoint8. When Thickness2 <= 0 it is not rebuilt here.
            if (Thickness2 > 0)
            {
                Outline = new GraphicsPath();
                if (Style < 61)
                {
                    // For straight styles the outline is the polyline of the points from the Arc
                    // result.
                    Outline.AddLines(this.Arc.Result.OutlinePoints);
                }
                else
                {
                    PointF glassCenter = Profile.Center;
                    Single glassCenterX, glassCenterY;
                    glassCenterX = glassCenter.X;
                    glassCenterY = glassCenter.Y;
                    Single glassRadius = Profile.Radius;
                    PointF glassCenter2 = Profile.Center2;
                    Single glassCenter2X, glassCenter2Y;
                    glassCenter2X = glassCenter2.X;
                    glassCenter2Y = glassCenter2.Y;
                    Single glassRadius2 = Profile.Radius2;
                    if (61 <= Style & Style < 80)
                    {
                        RectangleF arcBounds
                            ;
                        arcBounds = new RectangleF(glassCenterX - glassRadius, glassCenterY - glassRadius, 2 * glassRadius, 2 * glassRadius);
                        Single startAngle, sweepAngle;
                        startAngle = BravaTia.SulyDuonghinhhoc.GeometryMeasure.PolarAngleDegrees(glassCenter, this.ArcPoint5);
                        sweepAngle = BravaTia.SulyDuonghinhhoc.GeometryMeasure.SweepAngleDegrees(glassCenter, this.ArcPoint5, this.ArcPoint8);
                        if (Style == 61)
                        {
                            Outline.AddArc(arcBounds, startAngle, sweepAngle);
                        }
                        if (Style == 63 | Style == 64)
                        {
                            Outline.AddLine(this.ArcPoint4, this.ArcPoint5);
                            Outline.AddArc(arcBounds, startAngle, sweepAngle);
                            Outline.AddLine(this.ArcPoint8, this.ArcPoint3);
                        }
                    }
                    if (81 <= Style & Style <= 100)
                    {
                        RectangleF firstBounds, secondBounds;
                        firstBounds = new RectangleF(glassCenterX - glassRadius, glassCenterY - glassRadius, 2 * glassRadius, 2 * glassRadius);
                        secondBounds = new RectangleF(glassCenter2X - glassRadius2, glassCenter2Y - glassRadius2, 2 * glassRadius2, 2 * glassRadius2);
                        Single firstStart, firstSweep;
                        firstStart = BravaTia.SulyDuonghinhhoc.GeometryMeasure.PolarAngleDegrees(glassCenter, this.ArcPoint5);
                        firstSweep = BravaTia.SulyDuonghinhhoc.GeometryMeasure.SweepAngleDegrees(glassCenter, this.ArcPoint5, this.ArcPoint6);
                        Single secondStart, secondSweep;
                        secondStart = BravaTia.SulyDuonghinhhoc.GeometryMeasure.PolarAngleDegrees(glassCenter2, this.ArcPoint7);
                        secondSweep = BravaTia.SulyDuonghinhhoc.GeometryMeasure.SweepAngleDegrees(glassCenter2, this.ArcPoint7, this.ArcPoint8);
                        if (Style == 81)
                        {
                            Outline.AddArc(firstBounds, firstStart, firstSweep);
                            Outline.AddLine(this.ArcPoint6, this.ArcPoint7);
                            Outline.AddArc(secondBounds, secondStart, secondSweep);
                        }
                        if (Style == 91)
                        {
                            Outline.AddLine(this.ArcPoint4, this.ArcPoint5);
                            Outline.AddArc(firstBounds, firstStart, firstSweep);
                            Outline.AddLine(this.ArcPoint6, this.ArcPoint7);
                            Outline.AddArc(secondBounds, secondStart, secondSweep);
                            Outline.AddLine(this.ArcPoint8, this.ArcPoint3);
                        }

                    }

                }
            }

            // CombinedPath comes from a different builder for each group of patterns, using Point1
            // to Point9, TrimPoint1 to TrimPoint9 and the ShapeSource and OuterShape circles. The
            // two corner patterns are not matched here and leave CombinedPath unchanged.
            if (this.Shape == CutPattern.eCheo)
            {
                this.CombinedPath = BravaTia.Sulythietke.DoorOutlineBuilder.BuildDoorOutline(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.ShapeSource.Center, this.ShapeSource.Radius, this.OuterShape.Radius, this.ShapeSource.Center2, this.ShapeSource.Radius2, this.OuterShape.Radius2, Style);

            }

            if (this.Shape == CutPattern.eCheoVuong || this.Shape == CutPattern.eVuong1 || this.Shape == CutPattern.eVuong2 || this.Shape == CutPattern.eVuong3)
            {
                this.CombinedPath = BravaTia.Sulythietke.DoorOutlineBuilder.BuildDoorOutlineWithMidpoints(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.ShapeSource.Center, this.ShapeSource.Radius, this.OuterShape.Radius, this.ShapeSource.Center2, this.ShapeSource.Radius2, this.OuterShape.Radius2, Style);

            }

            if (this.Shape == CutPattern.eCheocheovuong)
            {
                this.CombinedPath = BravaTia.Sulythietke.DoorOutlineBuilder.BuildDoorOutlineWithMidpointA(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.ShapeSource.Center, this.ShapeSource.Radius, this.OuterShape.Radius, this.ShapeSource.Center2, this.ShapeSource.Radius2, this.OuterShape.Radius2, Style);

            }
            if (this.Shape == CutPattern.eCheovuongcheo)
            {
                this.CombinedPath = BravaTia.Sulythietke.DoorOutlineBuilder.BuildDoorOutlineWithMidpointB(this.Point1, this.Point2, this.Point3, this.Point4, this.Point5, this.Point6, this.Point7, this.Point8, this.Point9, this.TrimPoint1, this.TrimPoint2, this.TrimPoint3, this.TrimPoint4, this.TrimPoint5, this.TrimPoint6, this.TrimPoint7, this.TrimPoint8, this.TrimPoint9, this.ShapeSource.Center, this.ShapeSource.Radius, this.OuterShape.Radius, this.ShapeSource.Center2, this.ShapeSource.Radius2, this.OuterShape.Radius2, Style);

            }
        }
        /// <summary>
        /// Builds CombinedPath from MainPath and OuterPath instead of from the pattern builders.
        /// </summary>
        public void BuildFillPaths()
		{
            this.CombinedPath = new GraphicsPath();
            // Each path is added as a separate figure. With the new path's default alternate fill
            // mode, an area covered by both figures is left unfilled when DrawBody or DrawFrame
            // fills it.
            this.CombinedPath.AddPath(this.MainPath, false);
            this.CombinedPath.AddPath(this.OuterPath, false);
            if (Thickness2 > 0)
            {
                this.Outline = new GraphicsPath();
                // Outline is set to the Arc result's own path object, not a copy of it.
                this.Outline = this.Arc.Result.OutlinePath;
            }
        }





        /// <summary>
        /// Returns a copy whose Handles, Strokes and Joints lists hold clones of each child, so
        /// changing the copy's children leaves the original's alone. All other reference fields,
        /// including the paths, Sashes and the segment lists, are copied by MemberwiseClone and
        /// remain shared with the original.
        /// </summary>
        public DoorPanel5 Clone()
        {
            DoorPanel5 copy;
            copy = (DoorPanel5)this.MemberwiseClone();
            System.Collections.Generic.List<DoorPanel2> handleCopies;
            handleCopies = new List<DoorPanel2>();
            foreach (DoorPanel2 handle in this.Handles)
            {
                handleCopies.Add(handle.Clone());
            }
            copy.Handles = handleCopies;
            System.Collections.Generic.List<DoorLeaf> strokeCopies;
            strokeCopies = new List<DoorLeaf>();
            foreach (DoorLeaf stroke in this.Strokes)
            {
                strokeCopies.Add(stroke.Clone());
            }
            copy.Strokes = strokeCopies;
            System.Collections.Generic.List<DoorElement> jointCopies;
            jointCopies = new List<DoorElement>();
            foreach (DoorElement joint in this.Joints)
            {
                // Joints use DeepCopy, while handles and leaves use their Clone methods.
                jointCopies.Add(joint.DeepCopy());
            }
            copy.Joints = jointCopies;
            return copy;
        }

    }
}
