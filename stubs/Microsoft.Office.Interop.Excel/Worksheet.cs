// Stand-in for Excel's Worksheet, PageSetup, Shapes and Shape (COM automation; Excel, the host
// program, is not here). A sheet keeps its cells, merges, column widths, row heights and pictures;
// while its application is visible it is written as tab-separated text after every change: the
// cells from A1 to the last written row and column, shown as Excel shows them (formulas computed,
// numbers in their number format), fields holding a tab, line break or quote put in quotes as
// Excel's text export does, then a line "#merge<TAB>A1:G1" per merged area and a line
// "#picture<TAB>cell<TAB>left<TAB>top<TAB>width<TAB>height<TAB>file" per picture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        Range Cells { get; }
        Range Range { get; }
        Range this[object Cell1, object Cell2 = null] { get; }
        Range get_Range(object Cell1, object Cell2 = null);
        Shapes Shapes { get; }
        PageSetup PageSetup { get; }
        void Select(object Replace = null);
    }

    public class Worksheet : _Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        internal readonly Workbook Workbook;
        internal readonly string Name;
        internal readonly Dictionary<(int, int), Cell> CellMap = new Dictionary<(int, int), Cell>();
        internal readonly List<Area> Merges = new List<Area>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();

        internal Worksheet(Workbook workbook, string name)
        {
            Workbook = workbook;
            Name = name;
            Cells = new Range(this, new Area(1, 1, MaxRows, MaxColumns));
            Shapes = new Shapes(this);
        }

        public Range Cells { get; }
        public Range Range { get { return Cells; } }
        public Range this[object Cell1, object Cell2 = null] { get { return Cells[Cell1, Cell2]; } }
        public Range get_Range(object Cell1, object Cell2 = null) { return Cells[Cell1, Cell2]; }
        public Shapes Shapes { get; }
        public PageSetup PageSetup { get; } = new PageSetup();

        // Selecting a sheet only moves Excel's view; nothing the workbook keeps changes.
        public void Select(object Replace = null)
        {
        }

        internal Cell CellAt(int row, int column, bool create)
        {
            if (!CellMap.TryGetValue((row, column), out Cell cell) && create)
            {
                cell = new Cell();
                CellMap[(row, column)] = cell;
            }
            return cell;
        }

        // Column widths are in characters of the standard font (7 pixels each plus 5 of padding),
        // row heights in points; Excel's defaults are 8.43 characters and 15 points.
        internal double ColumnPoints(int column)
        {
            double chars = ColumnWidths.TryGetValue(column, out double w) ? w : 8.43;
            return chars <= 0 ? 0 : Math.Truncate(chars * 7 + 5) * 0.75;
        }

        internal double RowPoints(int row)
        {
            return RowHeights.TryGetValue(row, out double h) ? h : 15;
        }

        internal void Changed()
        {
            if (!Workbook.Application.Visible)
            {
                return;
            }
            string dir = Environment.GetEnvironmentVariable("EXCEL_STANDIN_DIR");
            if (string.IsNullOrEmpty(dir))
            {
                dir = Path.GetTempPath();
            }
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, Workbook.Name + "_" + Name + ".tsv"), ToText(), new UTF8Encoding(false));
        }

        private string ToText()
        {
            StringBuilder text = new StringBuilder();
            int rows = CellMap.Where(c => c.Value.Value != null).Select(c => c.Key.Item1).DefaultIfEmpty(0).Max();
            int columns = CellMap.Where(c => c.Value.Value != null).Select(c => c.Key.Item2).DefaultIfEmpty(0).Max();
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= columns; c++)
                {
                    if (c > 1) text.Append('\t');
                    string shown = Shown(r, c, 0);
                    text.Append(shown.IndexOfAny(new[] { '\t', '\r', '\n', '"' }) >= 0 ? "\"" + shown.Replace("\"", "\"\"") + "\"" : shown);
                }
                text.Append('\n');
            }
            foreach (Area merge in Merges)
            {
                text.Append("#merge\t").Append(merge).Append('\n');
            }
            foreach (Shape shape in Shapes.List)
            {
                text.Append(string.Join("\t", "#picture", shape.TopLeftCell(), Num(shape.Left), Num(shape.Top), Num(shape.Width), Num(shape.Height), Path.GetFileName(Application.LocalPath(shape.Filename)))).Append('\n');
            }
            return text.ToString();
        }

        private static string Num(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private string Shown(int row, int column, int depth)
        {
            Cell cell = CellAt(row, column, false);
            if (cell == null || cell.Value == null)
            {
                return "";
            }
            object value = cell.Value;
            if (value is string s && s.StartsWith("=") && !cell.IsText)
            {
                value = new Formula(this, s.Substring(1), depth).Evaluate();
            }
            if (value is string || value is bool)
            {
                return value is bool b ? (b ? "TRUE" : "FALSE") : (string)value;
            }
            string format = cell.NumberFormat as string;
            return string.IsNullOrEmpty(format) || format == "General"
                ? Convert.ToString(value, CultureInfo.CurrentCulture)
                : value is IFormattable formattable ? formattable.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal double NumberAt(int row, int column, int depth)
        {
            Cell cell = CellAt(row, column, false);
            if (cell == null || cell.Value == null)
            {
                return 0;
            }
            if (cell.Value is string s)
            {
                if (!s.StartsWith("=") || cell.IsText || depth > 100)
                {
                    throw new FormatException("#VALUE!");
                }
                return Convert.ToDouble(new Formula(this, s.Substring(1), depth + 1).Evaluate());
            }
            return Convert.ToDouble(cell.Value);
        }
    }

    // A cell formula of numbers, cell addresses, + - * / and brackets, computed as Excel shows it.
    internal class Formula
    {
        private readonly Worksheet sheet;
        private readonly string text;
        private readonly int depth;
        private int pos;

        internal Formula(Worksheet sheet, string text, int depth)
        {
            this.sheet = sheet;
            this.text = text.Replace(" ", "");
            this.depth = depth;
        }

        internal object Evaluate()
        {
            try
            {
                double value = Sum();
                return pos == text.Length ? (object)value : "#NAME?";
            }
            catch (FormatException e)
            {
                return e.Message;
            }
            catch (DivideByZeroException)
            {
                return "#DIV/0!";
            }
        }

        private double Sum()
        {
            double value = Product();
            while (pos < text.Length && (text[pos] == '+' || text[pos] == '-'))
            {
                value = text[pos++] == '+' ? value + Product() : value - Product();
            }
            return value;
        }

        private double Product()
        {
            double value = Term();
            while (pos < text.Length && (text[pos] == '*' || text[pos] == '/'))
            {
                if (text[pos++] == '*')
                {
                    value *= Term();
                }
                else
                {
                    double divisor = Term();
                    if (divisor == 0) throw new DivideByZeroException();
                    value /= divisor;
                }
            }
            return value;
        }

        private double Term()
        {
            if (pos < text.Length && text[pos] == '-') { pos++; return -Term(); }
            if (pos < text.Length && text[pos] == '(')
            {
                pos++;
                double value = Sum();
                if (pos >= text.Length || text[pos++] != ')') throw new FormatException("#NAME?");
                return value;
            }
            int start = pos;
            while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '.' || text[pos] == '$')) pos++;
            string token = text.Substring(start, pos - start);
            if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
            {
                return number;
            }
            Area cell = Area.Parse(token);
            return sheet.NumberAt(cell.Row1, cell.Column1, depth);
        }
    }

    public class PageSetup
    {
        public XlPageOrientation Orientation { get; set; } = XlPageOrientation.xlPortrait;
        public XlPaperSize PaperSize { get; set; } = XlPaperSize.xlPaperA4;
    }

    public class Shapes
    {
        internal readonly List<Shape> List = new List<Shape>();
        private readonly Worksheet sheet;

        internal Shapes(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        // A picture saved with the document keeps the file's bytes, so the file may go afterwards.
        public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            string path = Application.LocalPath(Filename);
            if (!File.Exists(path))
            {
                throw new COMException("The specified file wasn't found.");
            }
            Shape shape = new Shape(sheet, Filename, SaveWithDocument != MsoTriState.msoFalse ? File.ReadAllBytes(path) : null, Left, Top, Width, Height);
            List.Add(shape);
            sheet.Changed();
            return shape;
        }
    }

    public class Shape
    {
        private readonly Worksheet sheet;
        internal readonly string Filename;
        internal readonly byte[] Picture;
        internal readonly float Left, Top, Width, Height;

        internal Shape(Worksheet sheet, string filename, byte[] picture, float left, float top, float width, float height)
        {
            this.sheet = sheet;
            Filename = filename;
            Picture = picture;
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        // The cell under the picture's top-left corner.
        internal string TopLeftCell()
        {
            int column = 1, row = 1;
            for (double x = sheet.ColumnPoints(1); x <= Left && column < Worksheet.MaxColumns; x += sheet.ColumnPoints(++column)) { }
            for (double y = sheet.RowPoints(1); y <= Top && row < Worksheet.MaxRows; y += sheet.RowPoints(++row)) { }
            return new Area(row, column, row, column).ToString();
        }
    }
}
