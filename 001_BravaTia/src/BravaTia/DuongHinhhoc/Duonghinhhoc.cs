/*
 * Plain geometry data types for the drawing model. Figure pairs one or two lists of Arc segments
 * with a GraphicsPath that PathConverter builds from them, and its Mode records which constructor
 * filled it. CircumCircle solves for the circle through three points. RectangleShape derives its
 * corners, bounds and center either from four given corners or from one anchor plus a width and
 * height. The remaining classes hold fields, and their constructors at most derive an end angle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace BravaTia.DuongHinhhoc
{
	/// <summary>
	/// IsEmpty is true only after the parameterless constructor; both list constructors set it
	/// false.
	/// </summary>
	public class Figure
	{
		public OpeningMode Mode;
		public bool IsEmpty = false;

		public List<Arc> Segments = new List<Arc> {  };

		public List<Arc> SecondarySegments = new List<Arc> {  };

		/// <summary>
		/// Starts as an empty path. The two-list constructor appends to it, while the one-list
		/// constructor replaces it.
		/// </summary>
		public GraphicsPath Path = new GraphicsPath();

		public Figure()
		{
			this.IsEmpty = true;
		}

		public Figure(List<Arc> segments)
		{
			this.Segments = segments;
			this.Path = SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(segments);
			this.Mode = OpeningMode.Option0;
			this.IsEmpty = false;
		}

		public Figure(List<Arc> segments, List<Arc> secondarySegments)
		{
			this.Segments = segments;
			this.SecondarySegments = secondarySegments;
			GraphicsPath primaryPath = SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(segments);
			GraphicsPath secondaryPath = SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(secondarySegments);
			// Passing false to AddPath keeps the primary and secondary paths as separate figures
			// instead of joining the end of one to the start of the next.
			this.Path.AddPath(primaryPath, false);
			this.Path.AddPath(secondaryPath, false);
			this.Mode = OpeningMode.Option1;
			this.IsEmpty = false;
		}

		/// <summary>
		/// Produces a shallow copy. The segment lists are new lists, so adding or removing on the
		/// copy leaves this figure's lists alone, but the Arc objects and the Path object are
		/// shared with this figure.
		/// </summary>
		public Figure Clone()
		{
			Figure copy = MemberwiseClone() as Figure;
			copy.Segments = this.Segments.ToList<Arc>();
			if (this.SecondarySegments.Count > 0)
			{
				copy.SecondarySegments = this.SecondarySegments.ToList<Arc>();
			}
			return copy;
		}
	}

	public class LineEquation
	{
		public float CoeffA;
		public float CoeffB;
		public float CoeffC;

		public LineEquation(float pa, float pb, float pc)
		{
			this.CoeffA = pa;
			this.CoeffB = pb;
			this.CoeffC = pc;
		}
	}

	public class PointPairArc
	{
		public PointF StartPoint;
		public PointF EndPoint;
		public float StartAngle;
		public float EndAngle;

		public float Sweep;

		/// <summary>
		/// EndAngle is derived once here, e.g. startAngle 30 with sweep 90 gives 120. Changing
		/// StartAngle or Sweep later does not update it.
		/// </summary>
		public PointPairArc(PointF ppA, PointF ppB, float startAngle, float sweep)
		{
			this.StartPoint = ppA;
			this.EndPoint = ppB;
			this.StartAngle = startAngle;
			this.Sweep = sweep;
			this.EndAngle = this.StartAngle + this.Sweep;
		}
	}

	public class DoublePointPairArc : PointPairArc
	{
		public PointF SecondStart;
		public PointF SecondEnd;
		public float SecondStartAngle;

		public float SecondEndAngle;

		public float SecondSweep;

		/// <summary>
		/// The second pair's end angle is derived the same way from secondStartAngle and
		/// secondSweep, independently of the first pair.
		/// </summary>
		public DoublePointPairArc(PointF ppA, PointF ppB, PointF ppC, PointF ppD, float startAngle, float sweep, float secondStartAngle, float secondSweep) : base(ppA, ppB, startAngle, sweep)
		{
			this.SecondStart = ppC;
			this.SecondEnd = ppD;
			this.SecondStartAngle = secondStartAngle;
			this.SecondSweep = secondSweep;
			this.SecondEndAngle = this.SecondStartAngle + this.SecondSweep;
		}
	}

	public class Vector2
	{
		public float X;

		public float Y;

		public Vector2()
		{
		}

		public Vector2(float x, float y)
		{
			this.X = x;
			this.Y = y;
		}
	}

	public class Extent
	{
		public float Width;
		public float Height;

		public Extent()
		{
		}

		public Extent(float pa, float pb)
		{
			this.Width = pa;
			this.Height = pb;
		}
	}

	public class CircumCircle
	{
		public float CenterX = 0f;
		public float CenterY = 0f;
		public float Radius = 0f;
		public float Distance;

		public float Angle;

		public PointF Center;

		/// <summary>
		/// Uses the determinant form of the circumcenter. det is twice the triangle's signed area
		/// and is zero for collinear points, where float division by zero yields infinity or NaN
		/// rather than an exception. Example: (0,0), (2,0), (0,2) give det 4, numA -8 and numB -8,
		/// so the center is (1,1) and the radius is about 1.414.
		/// </summary>
		public CircumCircle(PointF p1, PointF p2, PointF p3)
		{
			float x1 = p1.X;
			float x2 = p2.X;
			float x3 = p3.X;
			float x1Sq = x1 * x1;
			float x2Sq = x2 * x2;
			float x3Sq = x3 * x3;
			float y1 = p1.Y;
			float y2 = p2.Y;
			float y3 = p3.Y;
			float y1Sq = y1 * y1;
			float y2Sq = y2 * y2;
			float y3Sq = y3 * y3;
			float det = x1 * (y2 - y3) - y1 * (x2 - x3) + x2 * y3 - x3 * y2;
			float numA = (x1Sq + y1Sq) * (y3 - y2) + (x2Sq + y2Sq) * (y1 - y3) + (x3Sq + y3Sq) * (y2 - y1);
			float numB = (x1Sq + y1Sq) * (x2 - x3) + (x2Sq + y2Sq) * (x3 - x1) + (x3Sq + y3Sq) * (x1 - x2);
			this.CenterX = -numA / (2f * det);
			this.CenterY = -numB / (2f * det);
			// Radius is measured to p1; p2 and p3 lie at the same distance up to rounding.
			this.Radius = (float)Math.Sqrt((double)((x1 - this.CenterX) * (x1 - this.CenterX) + (y1 - this.CenterY) * (y1 - this.CenterY)));
			this.Center = new PointF(this.CenterX, this.CenterY);
			// Distance holds what GeometryMeasure.PolarAngleDegrees returns for p1 around the
			// center. Angle holds SweepAngleDegrees from p1 to p3, so p2 enters neither value.
			this.Distance = SulyDuonghinhhoc.GeometryMeasure.PolarAngleDegrees(this.Center, p1);
			this.Angle = SulyDuonghinhhoc.GeometryMeasure.SweepAngleDegrees(this.Center, p1, p3);
		}
	}

	public class RectangleShape
	{
		public PointF TopLeft = new PointF(0f, 0f);
		public PointF TopRight = new PointF(0f, 0f);
		public PointF BottomRight = new PointF(0f, 0f);
		public PointF BottomLeft = new PointF(0f, 0f);
		public float Width = 0f;

		public float Height = 0f;

		public float Area = 0f;

		public RectangleF Bounds;

		public PointF[] Corners;

		public PointF Center;

		public RectangleShape()
		{
		}

		/// <summary>
		/// Width is TopRight.X minus TopLeft.X and Height is BottomLeft.Y minus TopLeft.Y, so
		/// Height is positive only when y grows downward. Area is not computed here and stays 0.
		/// </summary>
		public RectangleShape(PointF pp1, PointF pp2, PointF pp3, PointF pp4)
		{
			this.TopLeft = pp1;
			this.TopRight = pp2;
			this.BottomRight = pp3;
			this.BottomLeft = pp4;
			this.Width = this.TopRight.X - this.TopLeft.X;
			this.Height = this.BottomLeft.Y - this.TopLeft.Y;
			this.Bounds = new RectangleF(this.TopLeft.X, this.TopLeft.Y, this.Width, this.Height);
			this.Corners = new PointF[]
			{
				this.TopLeft,
				this.TopRight,
				this.BottomRight,
				this.BottomLeft
			};
			this.Center = new PointF(this.TopLeft.X + this.Width / 2f, this.TopLeft.Y + this.Height / 2f);
		}

		/// <summary>
		/// Builds the other corners outward from the anchor: Point1 anchors TopLeft, Point2
		/// TopRight, Point3 BottomRight, Point4 BottomLeft and Custom the center. Example: Point3
		/// with anchor (100,50), width 40 and height 20 gives BottomLeft (60,50), TopLeft (60,30),
		/// TopRight (100,30). Any other anchorKind leaves the corners at (0,0).
		/// </summary>
		public RectangleShape(PointF anchor, float pw, float ph, ProfilePoint anchorKind)
		{
			this.Width = pw;
			this.Height = ph;
			// Area divides the product by 1,000,000, e.g. 1000 by 2000 gives 2.
			this.Area = this.Width * this.Height / 1000000f;
			if (anchorKind == ProfilePoint.Point1)
			{
				this.TopLeft = anchor;
				this.TopRight = new PointF(this.TopLeft.X + this.Width, this.TopLeft.Y);
				this.BottomRight = new PointF(this.TopRight.X, this.TopRight.Y + this.Height);
				this.BottomLeft = new PointF(this.TopLeft.X, this.BottomRight.Y);
			}
			else if (anchorKind == ProfilePoint.Point2)
			{
				this.TopRight = anchor;
				this.TopLeft = new PointF(this.TopRight.X - this.Width, this.TopRight.Y);
				this.BottomRight = new PointF(this.TopRight.X, this.TopRight.Y + this.Height);
				this.BottomLeft = new PointF(this.TopLeft.X, this.BottomRight.Y);
			}
			else if (anchorKind == ProfilePoint.Point3)
			{
				this.BottomRight = anchor;
				this.BottomLeft = new PointF(this.BottomRight.X - this.Width, this.BottomRight.Y);
				this.TopLeft = new PointF(this.BottomLeft.X, this.BottomLeft.Y - this.Height);
				this.TopRight = new PointF(this.TopLeft.X + this.Width, this.TopLeft.Y);
			}
			else if (anchorKind == ProfilePoint.Point4)
			{
				this.BottomLeft = anchor;
				this.TopLeft = new PointF(this.BottomLeft.X, this.BottomLeft.Y - this.Height);
				this.TopRight = new PointF(this.TopLeft.X + this.Width, this.TopLeft.Y);
				this.BottomRight = new PointF(this.TopRight.X, this.TopRight.Y + this.Height);
			}
			else if (anchorKind == ProfilePoint.Custom)
			{
				this.Center = anchor;
				this.TopLeft = new PointF(this.Center.X - this.Width / 2f, this.Center.Y - this.Height / 2f);
				this.TopRight = new PointF(this.TopLeft.X + this.Width, this.TopLeft.Y);
				this.BottomRight = new PointF(this.TopRight.X, this.TopRight.Y + this.Height);
				this.BottomLeft = new PointF(this.TopLeft.X, this.BottomRight.Y);
			}
			this.Bounds = new RectangleF(this.TopLeft.X, this.TopLeft.Y, this.Width, this.Height);
			this.Corners = new PointF[]
			{
				this.TopLeft,
				this.TopRight,
				this.BottomRight,
				this.BottomLeft
			};
			// Center is recomputed from TopLeft for every anchor kind, which overwrites the Custom
			// branch's value with the same point.
			this.Center = new PointF(this.TopLeft.X + this.Width / 2f, this.TopLeft.Y + this.Height / 2f);
		}
	}
}
