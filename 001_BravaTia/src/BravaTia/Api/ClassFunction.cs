/*
 * Plain data holders with public fields and no behaviour. They cover results and requests for
 * authentication and synchronisation, small title/message and key/value pairs, and geometry
 * records built from System.Drawing PointF values. Nothing here validates or links fields, so
 * every string and reference field starts null and every bool false until a caller fills it. In
 * the geometry types, callers alone keep corner points, sizes and counts consistent with one
 * another.
 */
using System.Collections.Generic;
using BravaTia.AthongsoPgrid;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BravaTia.Api
{
    class ApiHelper
    {
    }
    /// <summary>
    /// Carries the outcome of an authentication step; IsSuccess, IsLocked and Token are
    /// independent, so nothing here forces Token to be empty when IsSuccess is false.
    /// </summary>
    public class AuthResult
    {
        public bool IsSuccess;
        public string Message;
        public bool IsLocked;
        public string Token;
    }
    /// <summary>
    /// Repeats IsLocked and Token from AuthResult but is a separate type, so code handling both
    /// must copy those fields across by hand.
    /// </summary>
    public class SyncResult
    {
        public bool IsUpdated;
        public string ServerId;
        public string LocalId;
        public string Timestamp;
        public bool IsLocked;
        public string Token;
        /// <summary>
        /// Licence status text from the server, shown by Help > licence status.
        /// </summary>
        public string _10802506;
    }
    public class AuthRequest
    {
        public bool Accepted;
        public string Message;
    }
    public class SyncRequest
    {
        public bool IsUpdated;
        public string ServerId;
        public string LocalId;
    }
    public class NamedItem
    {
        public string Title;
        public string Message;
    }
    public class KeyValueItem
    {
        public string Key;
        public string Value;
    }
    public class LineEndpoints
    {
        public PointF StartPoint;
        public PointF EndPoint;
    }
    public class QuadPoints
    {
        public PointF TopLeft;
        public PointF TopRight;
        public PointF BottomLeft;
        public PointF BottomRight;
    }
    /// <summary>
    /// Pairs an integer id with a float weight; the only constructor needs both values, so there is
    /// no parameterless way to create one.
    /// </summary>
    public class IdWeight
    {
        public int Id;
        public float Weight;
        public IdWeight(int pid, float weight)
        {
            Id = pid;
            Weight = weight;
        }
    }
    public class StatusInfo
    {
        public bool IsActive;
        public string Message;
    }
    /// <summary>
    /// Describes a door by four corners, Width and Height, plus one QuadPoints, SashMotion,
    /// presence flag, count and fixed flag for each of the top, bottom, left and right sides. Only
    /// the name prefixes link a side's fields, and nothing here keeps them in step.
    /// </summary>
    public class DoorDesign
    {
        public PointF TopLeft;
        public PointF TopRight;
        public PointF BottomLeft;
        public PointF BottomRight;
        public float Width;
        public float Height;
        public QuadPoints Top;
        public QuadPoints Bottom;
        public QuadPoints Left;
        public QuadPoints Right;
        public SashMotion TopEdge;
        public SashMotion BottomEdge;
        public SashMotion LeftEdge;
        public SashMotion RightEdge;
        public bool HasTop;
        public bool HasBottom;
        public bool HasLeft;
        public bool HasRight;
        public int TopCount;
        public int BottomCount;
        public int LeftCount;
        public int RightCount;
        public bool IsTopFixed;
        public bool IsBottomFixed;
        public bool IsLeftFixed;
        public bool IsRightFixed;
        /// <summary>
        /// Stays null until assigned, because the class has no constructor that creates the list.
        /// </summary>
        public List<float> Distances;
    }
    public class ProfileItem
    {
        public float Weight;
        public float Depth;
        public float Thickness;
        public Fit Spec;
        public string Name;
        public int Code;
    }
    public class SizeMeasure
    {
        public float Length;
        public float Offset;
        public float Margin;
        public PointF Anchor;
    }
    public class PointSizeInfo
    {
        public float Margin;
        public int Rows;
        public int Columns;
        public int Layer;
        public PointF Anchor;
    }
    public class Dimension
    {
        public float Width;
        public float Height;
    }
    public class WindowGeometry
    {
        /// <summary>
        /// Parameters run x, width, y, height rather than x, y, width, height; new
        /// WindowGeometry(10, 800, 20, 1200, ...) sets X 10, FrameWidth 800, Y 20 and FrameHeight
        /// 1200. Only three corners are stored.
        /// </summary>
        public WindowGeometry(float x, float pwcu, float y, float phcu, PointF topLeft, PointF topRight, PointF bottomLeft, Mode frame, SubstrateKind opening)
        {
            X = x;
            FrameWidth = pwcu;
            Y = y;
            FrameHeight = phcu;
            TopLeft = topLeft;
            TopRight = topRight;
            BottomLeft = bottomLeft;
            Frame = frame;
            Opening = opening;
        }
        public float X;
        public float FrameWidth;
        public float Y;
        public float FrameHeight;
        public PointF TopLeft;
        public PointF TopRight;
        public PointF BottomLeft;
        public Mode Frame;
        public SubstrateKind Opening;
    }
    public class OpeningItem
    {
        public PointF Start;
        public PointF End;
        public SubstrateKind Spec;
    }
    public class DrainSettings
    {
        /// <summary>
        /// Declared as auto-properties, unlike the public fields used by every other type in this
        /// file.
        /// </summary>
        public string tenthongthuy_fApi { get; set; }
        public bool bthongthuydo_fApi { get; set; }
    }
}
