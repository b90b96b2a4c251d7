// Plain stand-in for Excel (a host program, not rebuilt) under the namespace of its interop
// assembly: only the members the GST export forms call. It keeps the cells written to the active
// sheet; Visible = true writes that sheet as a CSV file in the working folder and prints its path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlBorderWeight { xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }

    // The Application property lives here: a class cannot have a member named like itself.
    public abstract class _Application
    {
        public Application Application => (Application)this;
    }

    public class Application : _Application
    {
        public static string LastCsvPath { get; private set; }

        public Workbooks Workbooks { get; }
        public Worksheet ActiveSheet { get; internal set; }
        public Range Cells => ActiveSheet.Cells;
        public Range Columns => ActiveSheet.Columns;
        // Range[cell1, cell2]: the rectangle between two cells or A1 addresses.
        public RangeIndexer Range => new RangeIndexer(ActiveSheet);

        public Application() { Workbooks = new Workbooks(this); }

        public Range get_Range(object cell1, object cell2) => ActiveSheet.GetRange(cell1, cell2);

        private bool visible;
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value || ActiveSheet == null) return;
                string path = Path.Combine(Directory.GetCurrentDirectory(), "EXCEL-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv");
                File.WriteAllText(path, ActiveSheet.ToCsv());
                LastCsvPath = path;
                Console.WriteLine(path);
            }
        }
    }

    public class RangeIndexer
    {
        private readonly Worksheet sheet;
        internal RangeIndexer(Worksheet sheet) { this.sheet = sheet; }
        public Range this[object cell1, object cell2] => sheet.GetRange(cell1, cell2);
    }

    public class Workbooks
    {
        private readonly Application app;
        internal Workbooks(Application app) { this.app = app; }

        /// <summary>
        /// The template argument is ignored; Excel uses it to base the new workbook on a template
        /// or sheet type.
        /// </summary>
        public Workbook Add(object template)
        {
            var book = new Workbook();
            app.ActiveSheet = (Worksheet)book.Worksheets.get_Item(1);
            return book;
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
    }

    public class Sheets
    {
        private readonly List<Worksheet> list = new List<Worksheet> { new Worksheet() };
        /// <summary>
        /// Only a number is accepted; Excel also takes a sheet name, which throws here.
        /// </summary>
        public object get_Item(object index) => list[Convert.ToInt32(index) - 1];
    }

    public class Worksheet
    {
        // Cell values and number formats by (row, column), 1-based, and the merged areas.
        public readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
        internal readonly Dictionary<Tuple<int, int>, string> Formats = new Dictionary<Tuple<int, int>, string>();
        internal readonly List<Range> Merged = new List<Range>();

        public Range Cells => new Range(this, 1, 1, 1048576, 16384);
        public Range Columns => Cells;

        internal Range GetRange(object cell1, object cell2)
        {
            Range a = ToRange(cell1), b = ToRange(cell2);
            return new Range(this, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column), Math.Max(a.LastRow, b.LastRow), Math.Max(a.LastColumn, b.LastColumn));
        }

        // "A2" style address, or a Range.
        private Range ToRange(object cell)
        {
            var r = cell as Range;
            if (r != null) return r;
            string s = ((string)cell).ToUpperInvariant();
            int i = 0, col = 0;
            while (i < s.Length && char.IsLetter(s[i])) col = col * 26 + (s[i++] - 'A' + 1);
            int row = int.Parse(s.Substring(i), CultureInfo.InvariantCulture);
            return new Range(this, row, col, row, col);
        }

        internal string ToCsv()
        {
            if (Values.Count == 0) return "";
            int rows = Values.Keys.Max(k => k.Item1), cols = Values.Keys.Max(k => k.Item2);
            var lines = new List<string>();
            for (int r = 1; r <= rows; r++)
            {
                var cells = new List<string>();
                for (int c = 1; c <= cols; c++)
                {
                    object v = null; string f;
                    bool hidden = Merged.Any(m => r >= m.Row && r <= m.LastRow && c >= m.Column && c <= m.LastColumn && (r != m.Row || c != m.Column));
                    string s = !hidden && Values.TryGetValue(Tuple.Create(r, c), out v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : "";
                    // a date shows in its cell's format, where "m" between day and year is the month
                    if (!hidden && v is DateTime && Formats.TryGetValue(Tuple.Create(r, c), out f)) s = ((DateTime)v).ToString(f.Replace('m', 'M'), CultureInfo.InvariantCulture);
                    if (s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0) s = "\"" + s.Replace("\"", "\"\"") + "\"";
                    cells.Add(s);
                }
                lines.Add(string.Join(",", cells));
            }
            return string.Join(Environment.NewLine, lines) + Environment.NewLine;
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        public int Row { get; }
        public int Column { get; }
        internal int LastRow { get; }
        internal int LastColumn { get; }

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet; Row = row; Column = column; LastRow = lastRow; LastColumn = lastColumn;
        }

        public Font Font { get; } = new Font();
        public object HorizontalAlignment { get; set; }
        // Setting it formats every cell of the range.
        public object NumberFormat
        {
            get
            {
                string f;
                // A cell never formatted gives null here, where Excel reports "General".
                return sheet.Formats.TryGetValue(Tuple.Create(Row, Column), out f) ? f : null;
            }
            set
            {
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                        sheet.Formats[Tuple.Create(r, c)] = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
        public Range Cells => this;

        // Cells[row, column], counted from this range's first cell; setting it writes the value.
        public dynamic this[object row, object column]
        {
            get
            {
                int r = Row + Convert.ToInt32(row) - 1, c = Column + Convert.ToInt32(column) - 1;
                return new Range(sheet, r, c, r, c);
            }
            set
            {
                Range cell = this[row, column];
                cell.Value = value;
            }
        }

        // Reading gives the first cell's value; writing fills every cell of the range.
        public object Value
        {
            get
            {
                object v;
                // A range of several cells still gives only its first cell's value, where Excel
                // returns a two-dimensional array.
                return sheet.Values.TryGetValue(Tuple.Create(Row, Column), out v) ? v : null;
            }
            set
            {
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                        sheet.Values[Tuple.Create(r, c)] = value;
            }
        }

        public object Merge(object across)
        {
            sheet.Merged.Add(this);
            return null;
        }

        /// <summary>
        /// Does nothing here, where Excel draws a border around the range.
        /// </summary>
        public object BorderAround(object lineStyle, object weight, object colorIndex, object color) => null;

        /// <summary>
        /// Column widths are left unchanged here, unlike Excel, which fits them to their contents.
        /// </summary>
        public object AutoFit() => null;
    }

    public class Font
    {
        public object Name { get; set; }
        public object Size { get; set; }
        public object Bold { get; set; }
        public object Color { get; set; }
    }
}
