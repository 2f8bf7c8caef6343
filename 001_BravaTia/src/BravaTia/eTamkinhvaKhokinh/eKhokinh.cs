/*
 * Geometry and count types for glass panes and the frames that hold them. GlassGeometry derives
 * corners, a Rectangle, a centre and two handle points from a top-left point and a size, and
 * paints the pane with shared brushes and pens. Dimensions stores width, height, the longer and
 * shorter side, and the product divided by 1,000,000 as Area. Component, LocatedComponent and
 * Frame extend Dimensions with a code, a GlassGeometry, and fittings and panels. Assembly relates
 * its frames' total area to its main panel's area, and the small classes pair an item with a
 * quantity or index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace BravaTia.eTamkinhvaKhokinh
{
    public class GlassGeometry
    {
        public Point TopLeft;

        public Point TopRight;

        public Point BottomRight;

        public Point BottomLeft;

        public Rectangle rec_;

        public Point RightHandle;

        public Point BottomHandle;

        public Point Center;

        /// <summary>
        /// The corners run clockwise from pp1. With pp1 at (0,0), pw 400 and ph 300, BottomHandle
        /// is (150,200), RightHandle is (390,100) and Center is (200,150). Integer division drops
        /// the half of an odd size, so a width of 401 has a half of 200.
        /// </summary>
        public GlassGeometry(Point pp1, int pw, int ph)
        {
            TopLeft = pp1;
            TopRight = new Point(TopLeft.X + pw, TopLeft.Y);
            BottomRight = new Point(TopRight.X, TopRight.Y + ph);
            BottomLeft = new Point(TopLeft.X, BottomRight.Y);
            rec_ = new Rectangle(TopLeft.X, TopLeft.Y, pw, ph);
            BottomHandle = new Point(TopLeft.X + pw / 2 - 50, TopLeft.Y + ph - 100);
            RightHandle = new Point(TopLeft.X + pw - 10, TopLeft.Y + ph / 2 - 50);
            Center = new Point(TopLeft.X + pw / 2, TopLeft.Y + ph / 2);
        }

        public void FillPane(Graphics grs)
        {
            grs.FillRectangle(AppBrushes.WhiteSmokeBrush, rec_);
        }

        /// <summary>
        /// Fills first and outlines second, so the border is painted over the fill.
        /// </summary>
        public void DrawPane(Graphics grs)
        {
            grs.FillRectangle(AppBrushes.SilverBrush, rec_);
            grs.DrawRectangle(AppPens.ThickBlackPen, rec_);
        }
    }

    public class CountedItem
    {
        public int Quantity;

        public Lock Target;

        public CountedItem(int quantity, Lock target)
        {
            Quantity = quantity;
            Target = target;
        }
    }

    public class AssemblyQuantity
    {
        public Assembly Assembly;

        public int Quantity;

        public AssemblyQuantity(Assembly assembly, int quantity)
        {
            Assembly = assembly;
            Quantity = quantity;
        }
    }

    public class Size2
    {
        public int Index;

        public int Number;

        public Size2(int index, int number)
        {
            Index = index;
            Number = number;
        }
    }

    public class ComponentQuantity
    {
        public Component Component;

        public int Quantity;

        public ComponentQuantity(Component component, int quantity)
        {
            Component = component;
            Quantity = quantity;
        }
    }

    public class ComponentGroup
    {
        public List<Component> Components;

        public int Index;

        public ComponentGroup(List<Component> components, int index)
        {
            Components = components;
            Index = index;
        }
    }

    /// <summary>
    /// The parameterless constructor leaves Geometry null and Origin at (0,0), and leaves all the
    /// inherited sizes at zero.
    /// </summary>
    public class Panel2 : Dimensions
    {
        public GlassGeometry Geometry;

        public Point Origin;

        public Panel2()
        {
        }

        public Panel2(Point pp1, int pw, int ph)
            : base(pw, ph)
        {
            Origin = pp1;
            Geometry = new GlassGeometry(pp1, pw, ph);
        }
    }

    public class Dimensions
    {
        public int Width;

        public int Height;

        public int ShortSide;

        public int LongSide;

        public float Area;

        public Dimensions()
        {
        }

        public Dimensions(int pw, int ph)
        {
            Width = pw;
            Height = ph;
            // Both sides are cast to float before multiplying, so the product is computed in float
            // rather than int. For example, 2000 by 1500 gives an Area of 3.
            Area = (float)Width * (float)Height / 1000000f;
            // A square takes the >= branch, so LongSide and ShortSide get the same value.
            if (Width >= Height)
            {
                LongSide = Width;
                ShortSide = Height;
            }
            else
            {
                LongSide = Height;
                ShortSide = Width;
            }
        }
    }

    public class Component : Dimensions
    {
        public string Code;

        public Component()
        {
        }

        public Component(int pw, int ph, string pKihieu)
            : base(pw, ph)
        {
            Code = pKihieu;
        }
    }

    public class LocatedComponent : Component
    {
        public GlassGeometry Geometry;

        public LocatedComponent()
        {
        }

        public LocatedComponent(Point pp1, int pw, int ph, string pKihieu)
            : base(pw, ph, pKihieu)
        {
            Geometry = new GlassGeometry(pp1, pw, ph);
        }
    }

    public class Frame : LocatedComponent
    {
        public int Level;

        public float Ratio;

        public List<DottedLine> Fittings = new List<DottedLine>();

        public List<Panel2> Panels = new List<Panel2>();

        public Frame()
        {
        }

        /// <summary>
        /// The list arguments are stored as given and replace the empty lists made by the field
        /// initializers. A null argument leaves the field null.
        /// </summary>
        public Frame(Point pp0, int pw, int ph, string pKihieu, int level, float ratio, List<DottedLine> fittings, List<Panel2> panels)
            : base(pp0, pw, ph, pKihieu)
        {
            Level = level;
            Ratio = ratio;
            Fittings = fittings;
            Panels = panels;
        }
    }

    public class Order
    {
        public List<Panel2> Panels;

        public List<DottedLine> Fittings;

        public int Quantity;

        public Lock Target;

        public Order()
        {
        }

        public Order(List<Panel2> panels, List<DottedLine> fittings, int quantity, Lock target)
        {
            Panels = panels;
            Fittings = fittings;
            Quantity = quantity;
            Target = target;
        }
    }

    public class Assembly
    {
        public List<Panel2> Panels;

        public Panel2 MainPanel;

        public int Index;

        public Image Preview;

        public float CoverageRatio;

        public List<Frame> Frames = new List<Frame>();

        public List<DottedLine> Fittings = new List<DottedLine>();

        public Assembly()
        {
        }

        public Assembly(List<Frame> frames, List<DottedLine> fittings, List<Panel2> panels, Panel2 mainPanel, int index, Image preview)
        {
            Frames = frames;
            Fittings = fittings;
            Panels = panels;
            MainPanel = mainPanel;
            Index = index;
            Preview = preview;
            // The area is summed only over Frames; the Panels and MainPanel areas are not added.
            float totalArea = 0f;
            foreach (Frame frame in Frames)
            {
                totalArea += frame.Area;
            }
            // CoverageRatio is the summed frame area divided by mainPanel's area. For example,
            // frames of 1.2 and 0.8 over a main panel of 4 give 0.5. mainPanel must not be null,
            // and a zero main area gives Infinity or NaN under float division.
            CoverageRatio = totalArea / mainPanel.Area;
        }
    }
}
