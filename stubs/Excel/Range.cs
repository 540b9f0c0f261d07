// Stand-in for Microsoft Excel (no Excel and no COM here): Range, a cell, a whole row or a whole
// column of a Worksheet, and the style that its Font, Borders and Interior (the three embedded
// interfaces in src/Microsoft/Office/Interop/Excel) read and write.
using System;
using System.Collections;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Row 0 stands for every row (EntireColumn), column 0 for every column (EntireRow); the
    /// sheet's Cells is row 0 and column 0.
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row;
        private readonly int col;

        internal Range(Worksheet sheet, int row, int col)
        {
            this.sheet = sheet;
            this.row = row;
            this.col = col;
        }

        /// <summary>
        /// The cell at (RowIndex, ColumnIndex), counted from 1 from the top left of this range.
        /// </summary>
        public Range this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, Math.Max(row, 1) + Convert.ToInt32(RowIndex) - 1, Math.Max(col, 1) + Convert.ToInt32(ColumnIndex) - 1); }
        }

        public Range EntireRow
        {
            get { return new Range(sheet, row, 0); }
        }

        public Range EntireColumn
        {
            get { return new Range(sheet, 0, col); }
        }

        public object Value2
        {
            get
            {
                object v;
                return sheet.Values.TryGetValue(Tuple.Create(row, col), out v) ? v : null;
            }
            set { sheet.Values[Tuple.Create(row, col)] = value; }
        }

        public string Text
        {
            get { return Convert.ToString(Value2); }
        }

        public Font Font
        {
            get { return sheet.GetStyle(row, col); }
        }

        public Borders Borders
        {
            get { return sheet.GetStyle(row, col); }
        }

        public Interior Interior
        {
            get { return sheet.GetStyle(row, col); }
        }

        /// <summary>
        /// Takes Excel's xlCenter as well as any other value that names a centred text.
        /// </summary>
        public object HorizontalAlignment
        {
            get { return sheet.GetStyle(row, col).HorizontalAlignment; }
            set { sheet.GetStyle(row, col).HorizontalAlignment = value; }
        }

        public object ColumnWidth
        {
            get
            {
                double w;
                return sheet.ColumnWidths.TryGetValue(col, out w) ? w : 8.43;
            }
            set { sheet.ColumnWidths[col] = Convert.ToDouble(value); }
        }

        /// <summary>
        /// Fits the width of the range's columns to their longest text (in characters, as Excel
        /// counts a column width).
        /// </summary>
        public void AutoFit()
        {
            int longest = 0;
            foreach (var cell in sheet.Values)
            {
                if ((col == 0 || cell.Key.Item2 == col) && (row == 0 || cell.Key.Item1 == row))
                {
                    longest = Math.Max(longest, Convert.ToString(cell.Value).Length);
                }
            }
            if (col != 0)
            {
                sheet.ColumnWidths[col] = longest + 1;
            }
        }
    }

    /// <summary>
    /// The format of a cell, a row or a column; a value left null is taken from the row, then
    /// from the column.
    /// </summary>
    internal class CellStyle : Font, Borders, Interior
    {
        public object Bold { get; set; }
        public object Size { get; set; }
        public object Name { get; set; }
        public object LineStyle { get; set; }
        public object HorizontalAlignment;
        internal object FontColor;
        internal object FillColor;

        object Font.Color
        {
            get { return FontColor; }
            set { FontColor = value; }
        }

        object Interior.Color
        {
            get { return FillColor; }
            set { FillColor = value; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new object[] { this }.GetEnumerator();
        }

        internal CellStyle Over(CellStyle under)
        {
            CellStyle s = new CellStyle();
            s.Bold = Bold ?? under.Bold;
            s.Size = Size ?? under.Size;
            s.Name = Name ?? under.Name;
            s.LineStyle = LineStyle ?? under.LineStyle;
            s.HorizontalAlignment = HorizontalAlignment ?? under.HorizontalAlignment;
            s.FontColor = FontColor ?? under.FontColor;
            s.FillColor = FillColor ?? under.FillColor;
            return s;
        }
    }
}
