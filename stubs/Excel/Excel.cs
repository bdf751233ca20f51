// Stand-in for the Excel host program (Microsoft.Office.Interop.Excel): only the members the program
// calls. It keeps the cells of each worksheet in memory; showing the application (Visible = true)
// writes every worksheet as a UTF-8 CSV file into the system temp folder and prints its path, and
// Workbook.SaveAs writes the active worksheet as CSV to the file name given. Formatting (fonts,
// alignment, widths, colours, borders) is kept on the Range object only and is not written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public class Application
    {
        private bool m_visible;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        /// <summary>Showing the application writes every open worksheet as a CSV file.</summary>
        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (value)
                {
                    foreach (Workbook wb in Workbooks.Items) wb.Show();
                }
            }
        }

        public void Quit()
        {
            Workbooks.Items.Clear();
        }
    }

    public class Workbooks
    {
        private readonly Application m_app;
        internal readonly List<Workbook> Items = new List<Workbook>();

        internal Workbooks(Application app)
        {
            m_app = app;
        }

        public Workbook Add(object Template = null)
        {
            Workbook wb = new Workbook(m_app, "Book" + (Items.Count + 1));
            Items.Add(wb);
            return wb;
        }
    }

    public class Workbook
    {
        internal Workbook(Application app, string name)
        {
            Application = app;
            Name = name;
            Worksheets = new Sheets();
            Worksheets.Add();
        }

        public Application Application { get; private set; }
        public string Name { get; private set; }
        public Sheets Worksheets { get; private set; }

        public Worksheet ActiveSheet
        {
            get { return Worksheets.Active; }
        }

        /// <summary>Writes the active worksheet as a UTF-8 CSV file under the name given.</summary>
        public void SaveAs(object Filename)
        {
            ActiveSheet.WriteCsv(Filename.ToString());
        }

        internal void Show()
        {
            string stamp = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
            foreach (Worksheet ws in Worksheets.Items)
            {
                string path = Path.Combine(Path.GetTempPath(), Name + "_" + ws.Name + "_" + stamp + ".csv");
                ws.WriteCsv(path);
                Console.WriteLine("Excel: " + Name + " " + ws.Name + " -> " + path);
            }
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        internal Worksheet Active { get; set; }

        /// <summary>A sheet by its 1-based position or by its name.</summary>
        public Worksheet this[object Index]
        {
            get
            {
                if (Index is string)
                    return Items.Find(s => s.Name == (string)Index);
                return Items[Convert.ToInt32(Index) - 1];
            }
        }

        public Worksheet Add()
        {
            Worksheet ws = new Worksheet("Sheet" + (Items.Count + 1));
            Items.Add(ws);
            Active = ws;
            return ws;
        }
    }

    public class Worksheet
    {
        // cell values by (row, column), both 1-based
        internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();

        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>All cells of the sheet; Cells[row, column] is one cell.</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, 1048576, 16384); }
        }

        /// <summary>The rectangle between two cells (Range objects or "A1" style addresses); Cell2 may be left out.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range r1 = ToRange(Cell1);
            Range r2 = Cell2 == null ? r1 : ToRange(Cell2);
            return new Range(this,
                Math.Min(r1.Row, r2.Row), Math.Min(r1.Column, r2.Column),
                Math.Max(r1.LastRow, r2.LastRow), Math.Max(r1.LastColumn, r2.LastColumn));
        }

        private Range ToRange(object cell)
        {
            if (cell is Range) return (Range)cell;
            string[] parts = cell.ToString().Replace("$", "").Split(':');
            Range first = ParseAddress(parts[0]);
            return parts.Length == 1 ? first : get_Range(first, ParseAddress(parts[1]));
        }

        private Range ParseAddress(string address)
        {
            int col = 0, i = 0;
            address = address.Trim().ToUpperInvariant();
            while (i < address.Length && char.IsLetter(address[i]))
            {
                col = col * 26 + (address[i] - 'A' + 1);
                i++;
            }
            int row = int.Parse(address.Substring(i), CultureInfo.InvariantCulture);
            return new Range(this, row, col, row, col);
        }

        internal static long Key(int row, int col)
        {
            return ((long)row << 20) | (uint)col;
        }

        internal void WriteCsv(string path)
        {
            int maxRow = 0, maxCol = 0;
            foreach (long key in Values.Keys)
            {
                maxRow = Math.Max(maxRow, (int)(key >> 20));
                maxCol = Math.Max(maxCol, (int)(key & 0xFFFFF));
            }

            StringBuilder sb = new StringBuilder();
            for (int r = 1; r <= maxRow; r++)
            {
                for (int c = 1; c <= maxCol; c++)
                {
                    if (c > 1) sb.Append(',');
                    object v;
                    if (Values.TryGetValue(Key(r, c), out v)) sb.Append(CsvField(v));
                }
                sb.Append("\r\n");
            }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
        }

        private static string CsvField(object value)
        {
            string s;
            if (value is DateTime)
                s = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            else
                s = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                s = "\"" + s.Replace("\"", "\"\"") + "\"";
            return s;
        }
    }

    /// <summary>A rectangle of cells, from (Row, Column) to (LastRow, LastColumn), 1-based.</summary>
    public class Range
    {
        private readonly Worksheet m_sheet;

        internal Range(Worksheet sheet, int row, int col, int lastRow, int lastCol)
        {
            m_sheet = sheet;
            Row = row;
            Column = col;
            LastRow = lastRow;
            LastColumn = lastCol;
            Font = new Font();
            Interior = new Interior();
            Borders = new Borders();
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int LastRow { get; private set; }
        internal int LastColumn { get; private set; }

        /// <summary>The cell at (RowIndex, ColumnIndex) counted from the top left cell of this range.</summary>
        public Range this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Row + Convert.ToInt32(RowIndex) - 1;
                int c = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(m_sheet, r, c, r, c);
            }
        }

        /// <summary>
        /// The value of the top left cell. Setting a scalar fills every cell of the range; setting
        /// an object[,] fills the range from the array's first element.
        /// </summary>
        public object Value2
        {
            get
            {
                object v;
                return m_sheet.Values.TryGetValue(Worksheet.Key(Row, Column), out v) ? v : null;
            }
            set
            {
                object[,] arr = value as object[,];
                for (int r = Row; r <= LastRow; r++)
                {
                    for (int c = Column; c <= LastColumn; c++)
                    {
                        object v = value;
                        if (arr != null)
                        {
                            int i = r - Row + arr.GetLowerBound(0), j = c - Column + arr.GetLowerBound(1);
                            if (i > arr.GetUpperBound(0) || j > arr.GetUpperBound(1)) continue;
                            v = arr[i, j];
                        }
                        SetCell(r, c, v);
                    }
                }
            }
        }

        public object Value
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        /// <summary>Merges the range into one cell: only the top left value stays.</summary>
        public void Merge(object Across = null)
        {
            object first = Value2;
            for (int r = Row; r <= LastRow; r++)
                for (int c = Column; c <= LastColumn; c++)
                    SetCell(r, c, null);
            SetCell(Row, Column, first);
        }

        public Font Font { get; private set; }
        public object HorizontalAlignment { get; set; }
        public object ColumnWidth { get; set; }
        public Interior Interior { get; private set; }
        public Borders Borders { get; private set; }

        private void SetCell(int r, int c, object v)
        {
            if (v == null || v is DBNull)
                m_sheet.Values.Remove(Worksheet.Key(r, c));
            else
                m_sheet.Values[Worksheet.Key(r, c)] = v;
        }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Size { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
    }
}
