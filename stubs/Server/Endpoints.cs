// Stand-in for the vendor's server logic behind Api/ServerApi.cs: one handler per endpoint that the program
// calls, each working out its answer from the request the way the calling code uses it. Every licence and
// activation request is refused.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using BravaTia.Api;
using Newtonsoft.Json;

// Namespaces that the linked Api files name in using lines.
namespace BravaTia.DuongHinhhoc { }
namespace BravaTia.AthongsoPgrid { }

namespace BravaTia.Server
{
    public static class Endpoints
    {
        public const string LicenceStatusPath = "api/client/Test";
        public const string LicenceStatusField = "Tinhtrangbanquyen";

        public static readonly Dictionary<string, Func<string, object>> Handlers = new Dictionary<string, Func<string, object>>
        {
            { "_955622100", json => GridPositions(Read<DimensionRecord>(json)) },
            { "_532641386", json => { var r = Read<PanelPointRequest>(json); return FitTransform(r.PanelWidth, r.PanelHeight, r.OffsetX, r.OffsetY, r.Rows, r.Columns, r.Origin); } },
            { "_484575396", json => { var r = Read<PanelGridRequest>(json); return FitTransform(r.GridWidth, r.GridHeight, r.OffsetX, r.OffsetY, r.Rows, r.Columns, r.Origin); } },
            { "_420923626", json => SheetDrawing(Read<BasicRequest>(json)) },
            { "_357271856", json => FrameLayout(Read<HardwarePart>(json)) },
            { "_366885054", json => OpeningSymbol(Read<DoorProfile>(json)) },
            { "_830650526", json => BarCut(Read<PanelEdge>(json)) },
            { "_680479973", json => ClearOpening(Read<WeightRecord>(json)) },
            { "_407669812", json => Rescale(Read<ItemGroup>(json)) },
            { "_763358139", json => QuoteTotal(Read<MaterialSheet>(json)) },
            // Version call (VersionInfoForm): this server's own version.
            { "_436509406", json => new NamedItem { Title = typeof(Endpoints).Assembly.GetName().Version.ToString(), Message = "Máy chủ thay thế trên máy này." } },
            // Licence and activation: always refused.
            { "_676839357", json => new AuthRequest { Accepted = false, Message = "Tài khoản chưa được cấp bản quyền." } },
            { "_616828203", json => new SyncRequest { IsUpdated = false, ServerId = null, LocalId = null } },
            { "_184234291", json => new StatusInfo { IsActive = false, Message = "Hệ nhôm " + Read<ItemRecord>(json).Note + " chưa được cấp bản quyền." } },
            { LicenceStatusPath, json => "Chưa kích hoạt bản quyền." },
        };

        private static T Read<T>(string json) => JsonConvert.DeserializeObject<T>(json);

        /// <summary>
        /// Thumbnail grid (MainWindow): one slot per cell of cols x rows, rows = 1 + (n - 1) / cols as the
        /// caller counts them, row-major, each cell one icon in size (the box inside keeps a 2 px border).
        /// </summary>
        private static List<Dimension> GridPositions(DimensionRecord r)
        {
            int cols = Math.Max(1, r.Quantity);
            int rows = 1 + (r.Sequence - 1) / cols;
            var slots = new List<Dimension>();
            for (int i = 0; i < rows * cols; i++)
            {
                slots.Add(new Dimension { Width = (i % cols) * r.Length, Height = (i / cols) * r.Width });
            }
            return slots;
        }

        /// <summary>
        /// Fit of a model extent into a bitmap (DoorElevationRenderer): the caller draws with
        /// Translate(Anchor) then Scale(1 / Margin). A margin is kept on every side and the dimension room
        /// on the right and below, where the dimensions are drawn; the drawing is centred in what is left.
        /// The grid request's count (1920) plays no part.
        /// </summary>
        private static SizeMeasure FitTransform(float modelWidth, float modelHeight, float margin, float dimensionRoom,
            int bitmapWidth, int bitmapHeight, PointF origin)
        {
            float roomX = bitmapWidth - 2 * margin - dimensionRoom;
            float roomY = bitmapHeight - 2 * margin - dimensionRoom;
            if (modelWidth <= 0 || modelHeight <= 0 || roomX <= 0 || roomY <= 0) return null;
            float ratio = Math.Max(modelWidth / roomX, modelHeight / roomY);
            float width = modelWidth / ratio, height = modelHeight / ratio;
            float left = margin + (roomX - width) / 2, top = margin + (roomY - height) / 2;
            return new SizeMeasure
            {
                Length = width,
                Offset = height,
                Margin = ratio,
                Anchor = new PointF(left - origin.X / ratio, top - origin.Y / ratio)
            };
        }

        /// <summary>
        /// Drawing of one glass stock sheet (GlassSummaryForm.DrawLayout multiplies by Margin after
        /// translating by Anchor): the image has the size the layout sheet shows it at
        /// (DoorLayoutSizes.LayoutBlock5, 410 x 310), the sheet is fitted within a 10 px margin and
        /// centred, labels are 8 px.
        /// </summary>
        private static PointSizeInfo SheetDrawing(BasicRequest r)
        {
            const int imageWidth = 410, imageHeight = 310, margin = 10;
            if (r.FirstValue <= 0 || r.SecondValue <= 0) return null;
            float scale = Math.Min((imageWidth - 2f * margin) / r.FirstValue, (imageHeight - 2f * margin) / r.SecondValue);
            return new PointSizeInfo
            {
                Margin = scale,
                Rows = imageWidth,
                Columns = imageHeight,
                Layer = 8,
                Anchor = new PointF((imageWidth - r.FirstValue * scale) / 2, (imageHeight - r.SecondValue * scale) / 2)
            };
        }

        /// <summary>
        /// Leaf motions from left to right for each door-set layout code (makieubocua, DoorDrawing.PanelCount),
        /// as DoorDrawingBuilder, SegmentBuilder and DoorBuilder place their fittings on leaves A to D.
        /// </summary>
        private static readonly Dictionary<int, SashMotion[]> Layouts = new Dictionary<int, SashMotion[]>
        {
            { 1, new[] { SashMotion.eFix } },
            { 2, new[] { SashMotion.eMqTrai } },
            { 3, new[] { SashMotion.eMqPhai } },
            { 4, new[] { SashMotion.eMqTrai, SashMotion.eMqPhai } },
            { 5, new[] { SashMotion.eMqTrai, SashMotion.eMqTrai, SashMotion.eMqPhai, SashMotion.eMqPhai } },
            { 9, new[] { SashMotion.eFix, SashMotion.eMqTrai } },
            { 10, new[] { SashMotion.eMqPhai, SashMotion.eFix } },
            { 11, new[] { SashMotion.eMqTrai, SashMotion.eFix, SashMotion.eMqTrai } },
            { 12, new[] { SashMotion.eMqPhai, SashMotion.eFix, SashMotion.eMqPhai } },
            { 15, new[] { SashMotion.eFix, SashMotion.eMohat } },
            { 21, new[] { SashMotion.eTruotphai, SashMotion.eTruottrai } },
            { 55, new[] { SashMotion.eTruotphai, SashMotion.eTruottrai } },
            { 22, new[] { SashMotion.eTruotphai, SashMotion.eFix, SashMotion.eFix, SashMotion.eTruottrai } },
            { 23, new[] { SashMotion.eTruotphai, SashMotion.eFix, SashMotion.eFix, SashMotion.eTruottrai } },
            { 25, new[] { SashMotion.eTruotphai, SashMotion.eFix, SashMotion.eFix, SashMotion.eTruottrai } },
            { 24, new[] { SashMotion.eFix, SashMotion.eTruottrai, SashMotion.eTruotphai, SashMotion.eFix } },
            { 31, new[] { SashMotion.eTruottrai } },
            { 32, new[] { SashMotion.eTruottrai, SashMotion.eTruottrai } },
            { 33, new[] { SashMotion.eTruottrai, SashMotion.eTruottrai, SashMotion.eTruottrai } },
            { 34, new[] { SashMotion.eTruottrai, SashMotion.eTruottrai, SashMotion.eTruottrai, SashMotion.eTruottrai } },
            { 41, new[] { SashMotion.eTruotphai } },
            { 42, new[] { SashMotion.eTruotphai, SashMotion.eTruotphai } },
            { 43, new[] { SashMotion.eTruotphai, SashMotion.eTruotphai, SashMotion.eTruotphai } },
            { 44, new[] { SashMotion.eTruotphai, SashMotion.eTruotphai, SashMotion.eTruotphai, SashMotion.eTruotphai } },
            { 51, new[] { SashMotion.eTruottrai, SashMotion.eTruotphai } },
            { 52, new[] { SashMotion.eTruottrai, SashMotion.eTruottrai, SashMotion.eTruotphai } },
            { 61, new[] { SashMotion.eMqTrai, SashMotion.eTruottrai, SashMotion.eTruottrai, SashMotion.eTruottrai } },
            { 62, new[] { SashMotion.eMqTrai, SashMotion.eTruottrai, SashMotion.eTruotphai, SashMotion.eMqPhai } },
            { 63, new[] { SashMotion.eMqTrai, SashMotion.eTruottrai, SashMotion.eTruotphai, SashMotion.eMqPhai } },
            { 66, new[] { SashMotion.eMqTrai, SashMotion.eTruottrai, SashMotion.eTruotphai, SashMotion.eMqPhai } },
            { 65, new[] { SashMotion.eTruottrai, SashMotion.eMqPhai } },
        };

        /// <summary>
        /// Frame layout of a door set in its opening (DoorDrawing): the leaf area is the key rectangle
        /// grown by the four overlaps (top, right, bottom, left); it is split across into the layout's
        /// leaves A to D (Top, Bottom, Left, Right). Neighbouring sliding leaves (codes 21 to 55) overlap by
        /// the hook bar and each gets a hook cover (Count), except where the left one slides left and the
        /// right one right: they meet across the leaf gap and the left one carries the meeting cover
        /// (Is..Fixed). Other neighbours are one leaf gap apart; a left-hinged leaf next to a right-hinged
        /// one carries the movable mullion (Has..). Leaves are equal unless "equal leaves" is off and a
        /// left-leaf width is given. Distances are the X of every leaf edge. Quad corners go clockwise
        /// (TopLeft, TopRight, then bottom-right, bottom-left), the order DoorDrawing reads them in.
        /// </summary>
        private static DoorDesign FrameLayout(HardwarePart r)
        {
            PointF[] key = { r.Anchor1, r.Anchor2, r.Anchor3, r.Anchor4 };
            float left = key.Min(p => p.X) - r.Offset, right = key.Max(p => p.X) + r.Height;
            float top = key.Min(p => p.Y) - r.Thickness, bottom = key.Max(p => p.Y) + r.Depth;
            SashMotion[] motions;
            if (!Layouts.TryGetValue(r.Row, out motions)) motions = new[] { SashMotion.eFix };
            int n = motions.Length;
            bool sliding = r.Row >= 21 && r.Row <= 59;

            var spacing = new float[n];
            var hooks = new int[n];
            var covers = new bool[n];
            var mullions = new bool[n];
            for (int i = 0; i + 1 < n; i++)
            {
                bool headOn = motions[i] == SashMotion.eTruottrai && motions[i + 1] == SashMotion.eTruotphai;
                if (sliding && !headOn)
                {
                    spacing[i] = -r.Diameter;
                    hooks[i]++;
                    hooks[i + 1]++;
                }
                else
                {
                    spacing[i] = r.Angle;
                    covers[i] = sliding;
                    mullions[i] = motions[i] == SashMotion.eMqTrai && motions[i + 1] == SashMotion.eMqPhai;
                }
            }

            float free = right - left - spacing.Sum();
            var widths = new float[n];
            for (int i = 0; i < n; i++) widths[i] = free / n;
            if (n > 1 && !r.IsHidden && r.Scale > 0)
            {
                widths[0] = r.Scale;
                for (int i = 1; i < n; i++) widths[i] = (free - r.Scale) / (n - 1);
            }

            var quads = new QuadPoints[4];
            var edges = new List<float>();
            float x = left;
            for (int i = 0; i < n && i < 4; i++)
            {
                quads[i] = new QuadPoints
                {
                    TopLeft = new PointF(x, top),
                    TopRight = new PointF(x + widths[i], top),
                    BottomLeft = new PointF(x + widths[i], bottom),
                    BottomRight = new PointF(x, bottom)
                };
                edges.Add(x);
                edges.Add(x + widths[i]);
                x += widths[i] + spacing[i];
            }
            bool Has(int i) => i < n;
            return new DoorDesign
            {
                TopLeft = new PointF(left, top),
                TopRight = new PointF(right, top),
                BottomLeft = new PointF(left, bottom),
                BottomRight = new PointF(right, bottom),
                Width = right - left,
                Height = bottom - top,
                Top = quads[0], Bottom = quads[1], Left = quads[2], Right = quads[3],
                TopEdge = Has(0) ? motions[0] : SashMotion.eNull,
                BottomEdge = Has(1) ? motions[1] : SashMotion.eNull,
                LeftEdge = Has(2) ? motions[2] : SashMotion.eNull,
                RightEdge = Has(3) ? motions[3] : SashMotion.eNull,
                HasTop = Has(0) && mullions[0], HasBottom = Has(1) && mullions[1],
                HasLeft = Has(2) && mullions[2], HasRight = Has(3) && mullions[3],
                TopCount = Has(0) ? hooks[0] : 0, BottomCount = Has(1) ? hooks[1] : 0,
                LeftCount = Has(2) ? hooks[2] : 0, RightCount = Has(3) ? hooks[3] : 0,
                IsTopFixed = Has(0) && covers[0], IsBottomFixed = Has(1) && covers[1],
                IsLeftFixed = Has(2) && covers[2], IsRightFixed = Has(3) && covers[3],
                Distances = edges.Distinct().OrderBy(v => v).ToList()
            };
        }

        /// <summary>
        /// Opening symbol of a sash (DoorAssembly2 draws it as one open polyline): swing lines meet at the
        /// hinged side, a tilt-turn sash adds the tilt lines meeting at the bottom, a sliding sash gets a
        /// line across the middle (the caller adds the arrow head). A fixed sash has none.
        /// </summary>
        private static PointF[] OpeningSymbol(DoorProfile r)
        {
            PointF[] corners = { r.Point1, r.Point2, r.Point3, r.Point4 };
            float l = corners.Min(p => p.X), rt = corners.Max(p => p.X);
            float t = corners.Min(p => p.Y), b = corners.Max(p => p.Y);
            // Arched shapes (61 and up) reach above the corners: the arc top is the centre less the radius.
            if (r.Sides >= 61 && r.Radius > 0) t = Math.Min(t, r.ArcEnd - r.Radius);
            float mx = (l + rt) / 2, my = (t + b) / 2;
            PointF tl = new PointF(l, t), tr = new PointF(rt, t), br = new PointF(rt, b), bl = new PointF(l, b);
            switch (r.Opening)
            {
                case SashMotion.eMqTrai: return new[] { tr, new PointF(l, my), br };
                case SashMotion.eMqPhai: return new[] { tl, new PointF(rt, my), bl };
                case SashMotion.eMohat: return new[] { bl, new PointF(mx, t), br };
                case SashMotion.eMorut: return new[] { tl, new PointF(mx, b), tr };
                case SashMotion.eMqHattrai: return new[] { tl, new PointF(mx, b), tr, new PointF(l, my), br };
                case SashMotion.eMqHatphai: return new[] { tr, new PointF(mx, b), tl, new PointF(rt, my), bl };
                case SashMotion.eTruottrai:
                case SashMotion.eTruotphai:
                    return new[] { new PointF(l + (rt - l) / 4, my), new PointF(rt - (rt - l) / 4, my) };
                default: return new PointF[0];
            }
        }

        /// <summary>
        /// Cut of one bar given as a quad (DoorPieceBuilder): the length is the longer long side, plus half
        /// the allowance for each square end; the two end angles are those between the bar's axis and its
        /// end edges (90 = square). Horizontal bars are Outer, vertical ones Inner, others Center.
        /// </summary>
        private static ProfileItem BarCut(PanelEdge r)
        {
            PointF p1 = r.Point1, p2 = r.Point2, p3 = r.Point3, p4 = r.Point4;
            bool across = Math.Max(Length(p1, p2), Length(p4, p3)) >= Math.Max(Length(p1, p4), Length(p2, p3));
            // Long sides and end edges: across p1-p2 / p4-p3 with ends p1-p4 and p2-p3, else the other way.
            PointF[] side1 = across ? new[] { p1, p2 } : new[] { p1, p4 };
            PointF[] side2 = across ? new[] { p4, p3 } : new[] { p2, p3 };
            PointF[] startEdge = across ? new[] { p1, p4 } : new[] { p1, p2 };
            PointF[] endEdge = across ? new[] { p2, p3 } : new[] { p4, p3 };
            PointF[] axis = Length(side1[0], side1[1]) >= Length(side2[0], side2[1]) ? side1 : side2;
            float longSide = Length(axis[0], axis[1]);
            float startAngle = Angle(axis[0], axis[1], startEdge[0], startEdge[1]);
            float endAngle = Angle(axis[0], axis[1], endEdge[0], endEdge[1]);
            float length = longSide;
            if (Math.Abs(startAngle - 90) < 0.05f) length += r.Offset / 2;
            if (Math.Abs(endAngle - 90) < 0.05f) length += r.Offset / 2;
            float axisAngle = Angle(axis[0], axis[1], new PointF(0, 0), new PointF(1, 0));
            Fit kind = axisAngle < 1 ? Fit.Outer : axisAngle > 89 ? Fit.Inner : Fit.Center;
            return new ProfileItem { Weight = length, Depth = startAngle, Thickness = endAngle, Spec = kind, Name = r.Finish, Code = r.Count };
        }

        private static float Length(PointF a, PointF b) => (float)Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));

        /// <summary>Angle in degrees (0 to 90) between line a1-a2 and line b1-b2.</summary>
        private static float Angle(PointF a1, PointF a2, PointF b1, PointF b2)
        {
            double ax = a2.X - a1.X, ay = a2.Y - a1.Y, bx = b2.X - b1.X, by = b2.Y - b1.Y;
            double la = Math.Sqrt(ax * ax + ay * ay), lb = Math.Sqrt(bx * bx + by * by);
            if (la == 0 || lb == 0) return 90;
            double cos = Math.Min(1, Math.Abs(ax * bx + ay * by) / (la * lb));
            return (float)Math.Round(Math.Acos(cos) * 180 / Math.PI, 1);
        }

        /// <summary>
        /// Clear-opening dimension label (EdgeDimensions, drawn by DoorAssembly): "TT" and the rounded
        /// length; red when there is no clear opening (length 0 or less).
        /// </summary>
        private static DrainSettings ClearOpening(WeightRecord r)
        {
            return new DrainSettings
            {
                tenthongthuy_fApi = "TT " + Math.Round(r.Weight).ToString(CultureInfo.InvariantCulture),
                bthongthuydo_fApi = r.Weight <= 0
            };
        }

        /// <summary>
        /// Resize of sash vertices (ShapeFactory, WallSplitter): each point p (BottomLeft) moves to
        /// newRef + (p - oldRef) x (new size / old size), where TopLeft is the new reference point, TopRight
        /// the old one, X / FrameWidth the new / old width and Y / FrameHeight the new / old height. Mode
        /// Option1 scales across only and Option2 down only; the other axis is only shifted. Start is the old
        /// point, which is how the callers match the answers.
        /// </summary>
        private static List<OpeningItem> Rescale(ItemGroup r)
        {
            var items = new List<OpeningItem>();
            foreach (WindowGeometry g in r.Entries ?? new List<WindowGeometry>())
            {
                float sx = g.Frame == Mode.Option2 || g.FrameWidth == 0 ? 1 : g.X / g.FrameWidth;
                float sy = g.Frame == Mode.Option1 || g.FrameHeight == 0 ? 1 : g.Y / g.FrameHeight;
                PointF p = g.BottomLeft;
                var end = new PointF(g.TopLeft.X + (p.X - g.TopRight.X) * sx, g.TopLeft.Y + (p.Y - g.TopRight.Y) * sy);
                items.Add(new OpeningItem { Start = p, End = end, Spec = g.Opening });
            }
            return items;
        }

        /// <summary>
        /// Quote price (CostCalculator): the formula (K_congthucBaogia.congthuc, sent as Formula) is
        /// evaluated with S = the area, G = the cost, and each coefficient symbol (K_hesoBaogia.Kihieu) =
        /// its value (giatri). No answer when the formula does not evaluate.
        /// </summary>
        private static object QuoteTotal(MaterialSheet r)
        {
            var names = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            if (r.Table != null && r.Table.Columns.Contains("Kihieu") && r.Table.Columns.Contains("giatri"))
            {
                foreach (DataRow row in r.Table.Rows)
                {
                    if (row["Kihieu"] is string symbol && row["giatri"] != DBNull.Value)
                        names[symbol.Trim()] = Convert.ToDouble(row["giatri"], CultureInfo.InvariantCulture);
                }
            }
            names["S"] = r.Spacing;
            names["G"] = r.Margin;
            try
            {
                double value = new Formula(r.Formula ?? "", names).Evaluate();
                if (double.IsNaN(value) || double.IsInfinity(value)) return null;
                return (float)value;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>Arithmetic formula: numbers, names, + - * / ^ and brackets.</summary>
        private class Formula
        {
            private readonly string text;
            private readonly Dictionary<string, double> names;
            private int pos;

            public Formula(string text, Dictionary<string, double> names)
            {
                this.text = text;
                this.names = names;
            }

            public double Evaluate()
            {
                double value = Sum();
                Skip();
                if (pos != text.Length) throw new FormatException("Unexpected '" + text[pos] + "' at " + pos);
                return value;
            }

            private double Sum()
            {
                double value = Product();
                while (true)
                {
                    if (Take('+')) value += Product();
                    else if (Take('-')) value -= Product();
                    else return value;
                }
            }

            private double Product()
            {
                double value = Unary();
                while (true)
                {
                    if (Take('*')) value *= Unary();
                    else if (Take('/')) value /= Unary();
                    else return value;
                }
            }

            private double Unary()
            {
                if (Take('-')) return -Unary();
                if (Take('+')) return Unary();
                double value = Primary();
                return Take('^') ? Math.Pow(value, Unary()) : value;
            }

            private double Primary()
            {
                Skip();
                if (Take('('))
                {
                    double value = Sum();
                    if (!Take(')')) throw new FormatException("Missing ')'");
                    return value;
                }
                int start = pos;
                if (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.' || text[pos] == ','))
                {
                    while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.' || text[pos] == ',')) pos++;
                    return double.Parse(text.Substring(start, pos - start).Replace(',', '.'), CultureInfo.InvariantCulture);
                }
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_')) pos++;
                string name = text.Substring(start, pos - start);
                double named;
                if (name.Length == 0 || !names.TryGetValue(name, out named)) throw new FormatException("Unknown name '" + name + "'");
                return named;
            }

            private void Skip()
            {
                while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
            }

            private bool Peek(char c)
            {
                Skip();
                return pos < text.Length && text[pos] == c;
            }

            private bool Take(char c)
            {
                if (!Peek(c)) return false;
                pos++;
                return true;
            }
        }
    }
}
