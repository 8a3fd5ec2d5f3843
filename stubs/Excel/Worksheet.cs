// Stands in for Microsoft.Office.Interop.Excel's _Worksheet, Worksheet, Range and Font (Excel through COM).
// A sheet keeps its cells in memory; Paste takes the clipboard's tab-separated text into the cells from the
// selected cell (or the given destination). Formatting (Merge, alignment, borders, Font) is taken and dropped:
// the saved text has none.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range get_Range(object Cell1, object Cell2);
    }

    public class Worksheet : _Worksheet
    {
        readonly Sheets sheets;
        readonly Dictionary<(int Row, int Column), object> values = new Dictionary<(int Row, int Column), object>();
        internal Range Selection;

        internal Worksheet(Sheets sheets, string name)
        {
            this.sheets = sheets;
            Name = name;
            Cells = new Range(this, 1, 1, 1048576, 16384);
            Selection = new Range(this, 1, 1, 1, 1);
        }

        public string Name { get; set; }
        public Range Cells { get; }
        public Range Rows => Cells;

        public void Select(object Replace) { sheets.Active = this; }

        public void Activate() { sheets.Active = this; }

        public void Paste(object Destination, object Link) { (Destination as Range ?? Selection).PasteText(); }

        // Cell1/Cell2: a Range or an address such as "B2"; the result spans both.
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = Cell1 as Range ?? Address((string)Cell1);
            Range b = Cell2 as Range ?? (Cell2 is string s ? Address(s) : a);
            return new Range(this, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column), Math.Max(a.LastRow, b.LastRow), Math.Max(a.LastColumn, b.LastColumn));
        }

        Range Address(string address)
        {
            int i = 0, column = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++)
                column = column * 26 + char.ToUpperInvariant(address[i]) - 'A' + 1;
            int row = int.Parse(address.Substring(i), CultureInfo.InvariantCulture);
            return new Range(this, row, column, row, column);
        }

        internal object Get(int row, int column)
        {
            lock (values) return values.TryGetValue((row, column), out object value) ? value : null;
        }

        internal void Set(int row, int column, object value)
        {
            lock (values) values[(row, column)] = value;
        }

        internal void WriteText(StringBuilder text)
        {
            lock (values)
            {
                int rows = 0, columns = 0;
                foreach (var cell in values.Keys) { rows = Math.Max(rows, cell.Row); columns = Math.Max(columns, cell.Column); }
                for (int r = 1; r <= rows; r++)
                {
                    for (int c = 1; c <= columns; c++)
                    {
                        if (c > 1) text.Append('\t');
                        if (values.TryGetValue((r, c), out object value)) text.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
                    }
                    text.AppendLine();
                }
            }
        }
    }

    public class Range
    {
        readonly Worksheet sheet;
        internal readonly int Row, Column, LastRow, LastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row; Column = column; LastRow = lastRow; LastColumn = lastColumn;
        }

        // ws.Cells[r, c]: the cell counted from this range's first one; setting it sets the cell's value.
        public object this[object RowIndex, object ColumnIndex]
        {
            get { int r = Row + Convert.ToInt32(RowIndex) - 1, c = Column + Convert.ToInt32(ColumnIndex) - 1; return new Range(sheet, r, c, r, c); }
            set { sheet.Set(Row + Convert.ToInt32(RowIndex) - 1, Column + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        public void Select() { sheet.Selection = this; }

        public object HorizontalAlignment { get; set; }
        public Font Font { get; } = new Font();

        public object Merge(object Across) => null;

        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color) => null;

        public object PasteSpecial(XlPasteType Paste, XlPasteSpecialOperation Operation, object SkipBlanks, object Transpose)
        {
            PasteText();
            return null;
        }

        internal void PasteText()
        {
            string text = Clipboard.GetText();
            if (text.Length == 0) return;
            string[] lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split('\t');
                for (int j = 0; j < fields.Length; j++) sheet.Set(Row + i, Column + j, fields[j]);
            }
        }

        // Splits each cell of the range's first column at the chosen delimiters into cells from Destination on.
        public object TextToColumns(object Destination, XlTextParsingType DataType, XlTextQualifier TextQualifier, object ConsecutiveDelimiter, object Tab, object Semicolon, object Comma, object Space, object Other, object OtherChar, object FieldInfo, object DecimalSeparator, object ThousandsSeparator, object TrailingMinusNumbers)
        {
            List<char> delimiters = new List<char>();
            if (Tab is true) delimiters.Add('\t');
            if (Semicolon is true) delimiters.Add(';');
            if (Comma is true) delimiters.Add(',');
            if (Space is true) delimiters.Add(' ');
            if (Other is true && OtherChar is string other && other.Length > 0) delimiters.Add(other[0]);
            if (delimiters.Count == 0) return null;
            Range to = Destination as Range ?? this;
            for (int r = Row; r <= LastRow; r++)
            {
                object value = sheet.Get(r, Column);
                if (value == null) continue;
                string[] parts = Convert.ToString(value, CultureInfo.InvariantCulture).Split(delimiters.ToArray());
                for (int j = 0; j < parts.Length; j++) sheet.Set(to.Row + r - Row, to.Column + j, parts[j]);
            }
            return null;
        }
    }

    public class Font { }
}
