// Stand-in for Excel's Range, Font and Borders (COM automation; Excel, the host program, is not
// here). A range is a rectangle of cells on a sheet; what is set on it is kept per cell, as Excel
// keeps it: a value written to a cell, merges, alignment, font, borders, number format, wrapping,
// column widths and row heights.
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    internal class Cell
    {
        internal object Value;
        internal bool IsText;
        internal object HorizontalAlignment, VerticalAlignment, NumberFormat, WrapText, Bold, Italic, Size, LineStyle;
    }

    internal struct Area
    {
        internal readonly int Row1, Column1, Row2, Column2;

        internal Area(int row1, int column1, int row2, int column2)
        {
            Row1 = Math.Min(row1, row2);
            Column1 = Math.Min(column1, column2);
            Row2 = Math.Max(row1, row2);
            Column2 = Math.Max(column1, column2);
        }

        internal bool Intersects(Area other)
        {
            return Row1 <= other.Row2 && other.Row1 <= Row2 && Column1 <= other.Column2 && other.Column1 <= Column2;
        }

        internal Area Union(Area other)
        {
            return new Area(Math.Min(Row1, other.Row1), Math.Min(Column1, other.Column1), Math.Max(Row2, other.Row2), Math.Max(Column2, other.Column2));
        }

        // "B7", "$B$7" or "E7:H18".
        internal static Area Parse(string address)
        {
            // Only cell addresses and pairs of them are read here. Whole columns or rows such as
            // "A:A" or "3:5", and defined names, throw 0x800A03EC, while Excel accepts them.
            string[] parts = address.Replace("$", "").ToUpperInvariant().Split(':');
            if (parts.Length > 2)
            {
                throw new COMException("Exception from HRESULT: 0x800A03EC");
            }
            Area first = ParseCell(parts[0]);
            return parts.Length == 1 ? first : first.Union(ParseCell(parts[1]));
        }

        private static Area ParseCell(string cell)
        {
            int i = 0, column = 0;
            while (i < cell.Length && cell[i] >= 'A' && cell[i] <= 'Z')
            {
                column = column * 26 + (cell[i++] - 'A' + 1);
            }
            if (i == 0 || column > Worksheet.MaxColumns || !int.TryParse(cell.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out int row)
                || row < 1 || row > Worksheet.MaxRows)
            {
                throw new COMException("Exception from HRESULT: 0x800A03EC");
            }
            return new Area(row, column, row, column);
        }

        private static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }

        public override string ToString()
        {
            string first = ColumnName(Column1) + Row1;
            return Row1 == Row2 && Column1 == Column2 ? first : first + ":" + ColumnName(Column2) + Row2;
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly Area area;

        internal Range(Worksheet sheet, Area area)
        {
            this.sheet = sheet;
            this.area = area;
        }

        // Cells[row, column], counted from this range's top-left cell. Writing a value here is
        // writing the cell's value, as Excel's default member does: text that reads as a number
        // becomes a number, a leading apostrophe keeps text as text, "=..." is a formula.
        public object this[int RowIndex, int ColumnIndex]
        {
            get { return new Range(sheet, Offset(RowIndex, ColumnIndex)); }
            set
            {
                Area at = Offset(RowIndex, ColumnIndex);
                Cell cell = sheet.CellAt(at.Row1, at.Column1, true);
                cell.IsText = false;
                if (value is string s && s.StartsWith("'"))
                {
                    cell.Value = s.Substring(1);
                    cell.IsText = true;
                }
                else if (value is string t && !t.StartsWith("=") && double.TryParse(t, NumberStyles.Float, CultureInfo.CurrentCulture, out double number))
                {
                    cell.Value = number;
                }
                else
                {
                    cell.Value = value is Enum ? Convert.ToDouble(value) : value;
                }
                sheet.Changed(at.Row1, at.Row1);
            }
        }

        // Range["A1", "G9"], Range["E7:H18"], addressed from this range's top-left cell.
        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                Area first = Address(Cell1);
                if (Cell2 != null && !(Cell2 is System.Reflection.Missing))
                {
                    first = first.Union(Address(Cell2));
                }
                return new Range(sheet, first);
            }
        }

        private Area Address(object cell)
        {
            if (cell is Range range)
            {
                return range.area;
            }
            Area a = Area.Parse((string)cell);
            return new Area(a.Row1 + area.Row1 - 1, a.Column1 + area.Column1 - 1, a.Row2 + area.Row1 - 1, a.Column2 + area.Column1 - 1);
        }

        private Area Offset(int row, int column)
        {
            int r = area.Row1 + row - 1, c = area.Column1 + column - 1;
            if (r < 1 || c < 1 || r > Worksheet.MaxRows || c > Worksheet.MaxColumns)
            {
                throw new COMException("Exception from HRESULT: 0x800A03EC");
            }
            return new Area(r, c, r, c);
        }

        internal object Get(Func<Cell, object> read)
        {
            // Reads only the top-left cell, where Excel gives null for a property whose value
            // differs across the range's cells.
            Cell cell = sheet.CellAt(area.Row1, area.Column1, false);
            return cell == null ? null : read(cell);
        }

        internal void Set(Action<Cell> write, bool changesText = false)
        {
            for (int r = area.Row1; r <= area.Row2; r++)
            {
                for (int c = area.Column1; c <= area.Column2; c++)
                {
                    write(sheet.CellAt(r, c, true));
                }
            }
            if (changesText) sheet.Changed(area.Row1, area.Row2);
            else sheet.Changed();
        }

        public object MergeCells
        {
            // True only when the range is exactly one recorded merged area. Excel also gives true
            // for a single cell inside a merged area, and null when the range is only partly
            // merged.
            get { return sheet.Merges.Contains(area); }
            set
            {
                if (Convert.ToBoolean(value))
                {
                    Merge();
                }
                else
                {
                    sheet.Merges.RemoveAll(m => m.Intersects(area));
                    sheet.Changed();
                }
            }
        }

        // The merged area takes in every merged area it overlaps; only the top-left value stays.
        // With Across true each row is merged on its own.
        public void Merge(object Across = null)
        {
            if (Across is bool across && across)
            {
                for (int r = area.Row1; r <= area.Row2; r++)
                {
                    new Range(sheet, new Area(r, area.Column1, r, area.Column2)).Merge();
                }
                return;
            }
            Area merged = area;
            while (sheet.Merges.Any(m => m.Intersects(merged) && !merged.Union(m).Equals(merged)))
            {
                merged = sheet.Merges.Where(m => m.Intersects(merged)).Aggregate(merged, (a, m) => a.Union(m));
            }
            sheet.Merges.RemoveAll(m => m.Intersects(merged));
            if (merged.Row1 == merged.Row2 && merged.Column1 == merged.Column2)
            {
                sheet.Changed();
                return;
            }
            sheet.Merges.Add(merged);
            for (int r = merged.Row1; r <= merged.Row2; r++)
            {
                for (int c = merged.Column1; c <= merged.Column2; c++)
                {
                    Cell cell = r == merged.Row1 && c == merged.Column1 ? null : sheet.CellAt(r, c, false);
                    if (cell != null) cell.Value = null;
                }
            }
            sheet.Changed(merged.Row1, merged.Row2);
        }

        public object HorizontalAlignment
        {
            // An unset alignment reads as null here, where Excel gives xlGeneral for the
            // horizontal alignment and xlBottom for the vertical one.
            get { return Get(c => c.HorizontalAlignment); }
            set { Set(c => c.HorizontalAlignment = value); }
        }

        public object VerticalAlignment
        {
            get { return Get(c => c.VerticalAlignment); }
            set { Set(c => c.VerticalAlignment = value); }
        }

        public object NumberFormat
        {
            get { return Get(c => c.NumberFormat) ?? "General"; }
            set { Set(c => c.NumberFormat = value, true); }
        }

        public object WrapText
        {
            get { return Get(c => c.WrapText) ?? false; }
            set { Set(c => c.WrapText = value); }
        }

        public Font Font { get { return new Font(this); } }

        public Borders Borders { get { return new Borders(this); } }

        public object ColumnWidth
        {
            // Reads the first column only, where Excel gives null when the columns' widths differ.
            get { return sheet.ColumnWidths.TryGetValue(area.Column1, out double w) ? w : 8.43; }
            set
            {
                for (int c = area.Column1; c <= area.Column2; c++)
                {
                    sheet.ColumnWidths[c] = Convert.ToDouble(value);
                }
                sheet.Changed();
            }
        }

        public object RowHeight
        {
            // Reads the first row only, where Excel gives null when the rows' heights differ.
            get { return sheet.RowPoints(area.Row1); }
            set
            {
                for (int r = area.Row1; r <= area.Row2; r++)
                {
                    sheet.RowHeights[r] = Convert.ToDouble(value);
                }
                sheet.Changed();
            }
        }

        // Positions and sizes in points, from the column widths and row heights.
        public double Left { get { return Enumerable.Range(1, area.Column1 - 1).Sum(c => sheet.ColumnPoints(c)); } }
        public double Top { get { return Enumerable.Range(1, area.Row1 - 1).Sum(r => sheet.RowPoints(r)); } }
        public double Width { get { return Enumerable.Range(area.Column1, area.Column2 - area.Column1 + 1).Sum(c => sheet.ColumnPoints(c)); } }
        public double Height { get { return Enumerable.Range(area.Row1, area.Row2 - area.Row1 + 1).Sum(r => sheet.RowPoints(r)); } }
    }

    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public object Bold
        {
            get { return range.Get(c => c.Bold) ?? false; }
            set { range.Set(c => c.Bold = value); }
        }

        public object Italic
        {
            get { return range.Get(c => c.Italic) ?? false; }
            set { range.Set(c => c.Italic = value); }
        }

        public object Size
        {
            get { return range.Get(c => c.Size) ?? 11.0; }
            set { range.Set(c => c.Size = value); }
        }
    }

    public class Borders
    {
        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public object LineStyle
        {
            // An unset border reads as null here, where Excel gives xlLineStyleNone.
            get { return range.Get(c => c.LineStyle); }
            set { range.Set(c => c.LineStyle = value); }
        }
    }
}
