// Stand-in for Excel's Worksheet, PageSetup, Shapes and Shape (COM automation; Excel, the host
// program, is not here). A sheet keeps its cells, merges, column widths, row heights and pictures;
// while its application is visible it is written as tab-separated text after every change: one
// line per row from row 1 to the last row holding a value, each running from column A to the row's
// last value, cells shown as Excel shows them (formulas computed, numbers in their number format),
// a field holding a tab, line break or quote put in quotes as Excel's text export does; then a line
// "#merge<TAB>A1:G1" per merged area and "#picture<TAB>cell<TAB>left<TAB>top<TAB>width<TAB>height<TAB>file"
// per picture.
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
        internal readonly Dictionary<int, Dictionary<int, Cell>> RowMap = new Dictionary<int, Dictionary<int, Cell>>();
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
            if (!RowMap.TryGetValue(row, out Dictionary<int, Cell> cells))
            {
                if (!create) return null;
                cells = RowMap[row] = new Dictionary<int, Cell>();
            }
            if (!cells.TryGetValue(column, out Cell cell) && create)
            {
                cell = cells[column] = new Cell();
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

        private readonly SortedDictionary<int, string> lines = new SortedDictionary<int, string>();
        private readonly HashSet<int> changedRows = new HashSet<int>();
        private readonly HashSet<int> formulaRows = new HashSet<int>();
        private string writtenFile, writtenText;

        // Rows row1..row2 may show other text now; the sheet is written again if it is visible.
        // Only those rows and the rows holding formulas are laid out again.
        internal void Changed(int row1 = 1, int row2 = 0)
        {
            foreach (int r in row2 - row1 < RowMap.Count ? Enumerable.Range(row1, Math.Max(0, row2 - row1 + 1)) : RowMap.Keys.Where(k => k >= row1 && k <= row2))
            {
                changedRows.Add(r);
            }
            // Excel itself writes no such file. While the application is hidden, rows are only
            // collected in changedRows, and they are laid out at the first change made while it is
            // visible.
            if (!Workbook.Application.Visible)
            {
                return;
            }
            foreach (int r in changedRows.Concat(formulaRows).ToList())
            {
                LayOutRow(r);
            }
            changedRows.Clear();
            string dir = Environment.GetEnvironmentVariable("EXCEL_STANDIN_DIR");
            if (string.IsNullOrEmpty(dir))
            {
                dir = Path.GetTempPath();
            }
            string file = Path.Combine(dir, Workbook.Name + "_" + Name + ".tsv"), text = ToText();
            if (file != writtenFile || text != writtenText)
            {
                Directory.CreateDirectory(dir);
                File.WriteAllText(file, text, new UTF8Encoding(false));
                writtenFile = file;
                writtenText = text;
            }
        }

        // A row runs to its last cell holding a value.
        private void LayOutRow(int row)
        {
            formulaRows.Remove(row);
            lines.Remove(row);
            if (!RowMap.TryGetValue(row, out Dictionary<int, Cell> cells))
            {
                return;
            }
            int last = cells.Where(c => c.Value.Value != null).Select(c => c.Key).DefaultIfEmpty(0).Max();
            if (last == 0)
            {
                return;
            }
            StringBuilder line = new StringBuilder();
            for (int c = 1; c <= last; c++)
            {
                if (c > 1) line.Append('\t');
                if (cells.TryGetValue(c, out Cell cell) && cell.Value is string f && f.StartsWith("=") && !cell.IsText)
                {
                    formulaRows.Add(row);
                }
                string shown = Shown(row, c, 0);
                line.Append(shown.IndexOfAny(new[] { '\t', '\r', '\n', '"' }) >= 0 ? "\"" + shown.Replace("\"", "\"\"") + "\"" : shown);
            }
            lines[row] = line.ToString();
        }

        private string ToText()
        {
            StringBuilder text = new StringBuilder();
            int rows = lines.Count == 0 ? 0 : lines.Keys.Max();
            for (int r = 1; r <= rows; r++)
            {
                text.Append(lines.TryGetValue(r, out string line) ? line : "").Append('\n');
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
            // General goes through .NET's own number-to-text conversion, which can show many more
            // digits than Excel's General, which rounds long numbers to fit the column. Any other
            // format is handed to .NET's ToString as a .NET format string, not read as an Excel
            // number format code.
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
                // Text here, even text such as "5", gives #VALUE!, while Excel counts numeric text
                // as its number in arithmetic. A chain deeper than 100 references, as a circular
                // reference makes, also gives #VALUE!, where Excel reports a circular reference
                // and shows 0.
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
            // Excel computes functions such as SUM. Here a token that is neither a number nor a
            // cell address reaches Area.Parse, which throws a COMException.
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

        // The picture's file must exist when it is added.
        public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            // LinkToFile and SaveWithDocument are ignored, and a Width or Height of -1 is kept as
            // -1. Excel links or embeds the picture as those arguments say, and reads -1 as the
            // file's own size.
            string path = Application.LocalPath(Filename);
            if (!File.Exists(path))
            {
                throw new COMException("The specified file wasn't found.");
            }
            Shape shape = new Shape(sheet, Filename, Left, Top, Width, Height);
            List.Add(shape);
            sheet.Changed();
            return shape;
        }
    }

    public class Shape
    {
        private readonly Worksheet sheet;
        internal readonly string Filename;
        internal readonly float Left, Top, Width, Height;

        internal Shape(Worksheet sheet, string filename, float left, float top, float width, float height)
        {
            this.sheet = sheet;
            Filename = filename;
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
