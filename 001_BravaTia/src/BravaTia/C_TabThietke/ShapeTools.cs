/*
 * Static helpers for editing a shape built from Arc segments: converting LineSegment lists,
 * mirroring a segment across a line through two points, merging a run of segments into one,
 * snapping, building drag handles, drawing and removing. Each method branches on a segment's Kind.
 * Option0 segments are handled through Start and End, Option1 through Start, End, Center and
 * Radius, and Option3 through Center and Radius. The drawing methods depend on
 * ModelState.IsDrawing: highlight and selection flags are cleared after a draw unless it is set.
 * The removal helpers either break at once or iterate a copy, because a List cannot change while a
 * foreach runs over it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BravaTia.DuongHinhhoc;
using BravaTia.ThanhphanBanve;
using static BravaTia.SulyDuonghinhhoc.ConvexHullBuilder;
using static BravaTia.SulyDuonghinhhoc.HitTest;
using static BravaTia.SulyDuonghinhhoc.LineMath;
using static BravaTia.SulyDuonghinhhoc.PointTools;
using static BravaTia.SulyDuonghinhhoc.PointTransform;
using static BravaTia.SulyToado.PointCalculator;

namespace BravaTia.C_TabThietke
{
	public class ShapeTools
	{
		/// <summary>
		/// Builds a new two-point Arc from each LineSegment's StartPoint and EndPoint, keeping the
		/// input order.
		/// </summary>
		public static List<Arc> ToSegments(List<LineSegment> lines)
		{
			List<Arc> segments = new List<Arc>();
			foreach (LineSegment line in lines)
			{
				Arc segment = new Arc(line.StartPoint, line.EndPoint);
				segments.Add(segment);
			}
			return segments;
		}

		/// <summary>
		/// Reflects the segment across the line through axisStart and pmouseDown. A reflected
		/// Option1 segment comes back with Kind Option2, and any Kind other than Option0, Option1
		/// or Option3 returns null.
		/// </summary>
		public static Arc ProjectSegment(Arc ppolyline, PointF axisStart, PointF pmouseDown)
		{
			LineEquation mirrorLine = LineThrough(axisStart, pmouseDown);
			Arc mirrored = null;
			if (ppolyline.Kind == Priority.Option0)
			{
				PointF start = ReflectAcrossLine(ppolyline.Start, mirrorLine);
				PointF end = ReflectAcrossLine(ppolyline.End, mirrorLine);
				mirrored = new Arc(start, end);
			}
			if (ppolyline.Kind == Priority.Option1)
			{
				PointF start = ReflectAcrossLine(ppolyline.Start, mirrorLine);
				PointF end = ReflectAcrossLine(ppolyline.End, mirrorLine);
				PointF center = ReflectAcrossLine(ppolyline.Center, mirrorLine);
				float radius = ppolyline.Radius;
				mirrored = new Arc(start, end, radius, center, Priority.Option2);
			}
			if (ppolyline.Kind == Priority.Option3)
			{
				PointF center = ReflectAcrossLine(ppolyline.Center, mirrorLine);
				float radius = ppolyline.Radius;
				// Only the center and radius carry over. Start and end are reset to the rim point
				// directly right of the new center, e.g. center (10,5) with radius 3 gives (13,5).
				PointF rim = new PointF(center.X + radius, center.Y);
				mirrored = new Arc(rim, rim, radius, center, Priority.Option3);
			}
			return mirrored;
		}

		/// <summary>
		/// Replaces the segments of target that also appear in source with one segment spanning
		/// source. source must be non-empty because First throws on an empty list, and its first
		/// entry's Kind picks the branch.
		/// </summary>
		public static void TransferFirstSegment(List<Arc> source, List<Arc> target)
		{
			if (source.First<Arc>().Kind == Priority.Option0)
			{
				List<PointF> endpoints = FindEndpoints(source);
				PointF first = endpoints[0];
				PointF last = endpoints[1];
				// Drops from target each segment contained in source, then appends the merged
				// segment at the end of target.
				RemoveCoveredSegments(source, target);
				Arc merged = new Arc(first, last);
				target.Add(merged);
			}
			if (source.First<Arc>().Kind == Priority.Option1)
			{
				// The merged arc takes radius and center from the first clipped segment, its start
				// from the first and its end from the last, and keeps Kind Option1.
				List<Arc> clipped = ClipShapes(source);
				float radius = clipped.First<Arc>().Radius;
				PointF center = clipped.First<Arc>().Center;
				PointF start = clipped.First<Arc>().Start;
				PointF end = clipped.Last<Arc>().End;
				RemoveCoveredSegments(source, target);
				Arc merged = new Arc(start, end, radius, center, Priority.Option1);
				target.Add(merged);
			}
		}

		/// <summary>
		/// True when every later segment's End lies within tolerance StepValues.Step1 of the line
		/// through the first segment's Start and End. A list whose first segment is not Option0
		/// always passes, and an empty list throws on segments[0].
		/// </summary>
		public static bool IsValidBoundary(List<Arc> segments)
		{
			Arc first = segments[0];
			if (first.Kind == Priority.Option0)
			{
				for (int i = 1; i < segments.Count; i++)
				{
					if (!IsNearlyCollinear(first.Start, first.End, segments[i].End, StepValues.Step1))
					{
						return false;
					}
				}
			}
			return true;
		}

		public static void DrawSegments(Graphics pGrs, List<Arc> segments, Pen pen)
		{
			if (segments.Count > 0)
			{
				foreach (Arc segment in segments)
				{
					segment.Draw(pGrs, pen);
					// The highlight is cleared after drawing, so it lasts for one paint only
					// unless ModelState.IsDrawing is set.
					if (segment.IsHighlighted && !ModelState.IsDrawing)
					{
						segment.IsHighlighted = false;
					}
				}
			}
		}

		public static void DrawItems(Graphics pGrs, Pen pen, List<DrawnElement> items, float scale, PointF origin, PointF offset)
		{
			if (items.Count > 0)
			{
				foreach (DrawnElement item in items)
				{
					item.Draw(pGrs, pen, scale, origin, offset);
					// Applies the same one-paint rule as DrawSegments, to Selected.
					if (item.Selected && !ModelState.IsDrawing)
					{
						item.Selected = false;
					}
				}
			}
		}

		/// <summary>
		/// Takes the first Option0 segment that lies within StepValues.Step10 of cursor and returns
		/// pmouseDown (not cursor) projected onto the line through that segment's ends. Returns
		/// ModelState.InvalidPoint when no segment qualifies.
		/// </summary>
		public static PointF FindSnapPoint(PointF pmouseDown, PointF cursor, List<Arc> segments)
		{
			PointF snap = ModelState.InvalidPoint;
			foreach (Arc segment in segments)
			{
				if (segment.Kind == Priority.Option0 && IsPointOnSegmentWithin(cursor, segment.Start, segment.End, StepValues.Step10))
				{
					LineEquation line = LineThrough(segment.Start, segment.End);
					snap = ProjectOntoLine(pmouseDown, line);
					return snap;
				}
			}
			return snap;
		}

		public static List<CircleHandle> GetControlPoints(List<Arc> segments)
		{
			return CollectControlPoints(segments);
		}

		/// <summary>
		/// The extra handle always comes last, after all handles from CollectControlPoints.
		/// </summary>
		public static List<CircleHandle> AppendControlPoint(List<Arc> segments, PointF extraPoint)
		{
			List<CircleHandle> handles = CollectControlPoints(segments);
			handles.Add(new CircleHandle(extraPoint));
			return handles;
		}

		/// <summary>
		/// Handles are added per segment in list order: Option0 gives Start, End, then the
		/// midpoint; Option3 gives right, bottom, left, top; Option1 gives Start, End, Center.
		/// Other kinds add none, so handle indices do not map to segments by a fixed stride.
		/// </summary>
		public static List<CircleHandle> CollectControlPoints(List<Arc> segments)
		{
			List<CircleHandle> handles = new List<CircleHandle>();
			if (segments.Count > 0)
			{
				foreach (Arc d in segments)
				{
					if (d.Kind == Priority.Option0)
					{
						PointF middle = Midpoint(d.Start, d.End);
						handles.Add(new CircleHandle(d.Start));
						handles.Add(new CircleHandle(d.End));
						handles.Add(new CircleHandle(middle));
					}
					if (d.Kind == Priority.Option3)
					{
						handles.Add(new CircleHandle(d.RightPoint));
						handles.Add(new CircleHandle(d.BottomPoint));
						handles.Add(new CircleHandle(d.LeftPoint));
						handles.Add(new CircleHandle(d.TopPoint));
					}
					if (d.Kind == Priority.Option1)
					{
						handles.Add(new CircleHandle(d.Start));
						handles.Add(new CircleHandle(d.End));
						handles.Add(new CircleHandle(d.Center));
					}
				}
			}
			return handles;
		}

		public static void RemoveSegment(List<Arc> segments, Arc target)
		{
			if (target != null)
			{
				foreach (Arc segment in segments)
				{
					// The break matters, because List.Remove inside a foreach invalidates the
					// enumerator and the next step would throw InvalidOperationException. Only the
					// first match is removed.
					if (segment == target)
					{
						segments.Remove(segment);
						break;
					}
				}
			}
		}

		public static void RemoveItem(List<DrawnElement> items, DrawnElement target)
		{
			foreach (DrawnElement item in items)
			{
				if (target == item)
				{
					// Follows the same single-removal rule; a target not in the list leaves it
					// unchanged.
					items.Remove(item);
					break;
				}
			}
		}

		public static void RemoveCoveredSegments(List<Arc> covering, List<Arc> segments)
		{
			// Iterates a snapshot so removing from segments inside the loop is allowed, and every
			// match is removed, not just the first.
			foreach (Arc d in segments.ToList<Arc>())
			{
				if (ContainsElement(d, covering))
				{
					segments.Remove(d);
				}
			}
		}
	}
}
