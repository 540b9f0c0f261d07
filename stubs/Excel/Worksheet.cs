// Stand-in for Microsoft Excel (no Excel and no COM here): a Worksheet keeps its cells' values,
// the formats set on cells, rows and columns, and the column widths, for Workbook.SaveAs and
// Workbook.ExportAsFixedFormat. Printing does nothing.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
        internal Dictionary<Tuple<int, int>, CellStyle> Styles = new Dictionary<Tuple<int, int>, CellStyle>();
        internal Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();

        internal Worksheet(string Name)
        {
            this.Name = Name;
            PageSetup = new PageSetup();
        }

        public string Name { get; set; }

        public PageSetup PageSetup { get; private set; }

        public Range Cells
        {
            get { return new Range(this, 0, 0); }
        }

        public void PrintOut()
        {
        }

        internal CellStyle GetStyle(int row, int col)
        {
            CellStyle s;
            if (!Styles.TryGetValue(Tuple.Create(row, col), out s))
            {
                s = new CellStyle();
                Styles[Tuple.Create(row, col)] = s;
            }
            return s;
        }

        /// <summary>
        /// The format a cell shows: its own, over its row's, over its column's.
        /// </summary>
        internal CellStyle GetCellStyle(int row, int col)
        {
            return GetStyle(row, col).Over(GetStyle(row, 0)).Over(GetStyle(0, col));
        }

        internal int LastRow()
        {
            int last = 0;
            foreach (var key in Values.Keys)
            {
                last = Math.Max(last, key.Item1);
            }
            return last;
        }

        internal int LastColumn()
        {
            int last = 0;
            foreach (var key in Values.Keys)
            {
                last = Math.Max(last, key.Item2);
            }
            return last;
        }
    }

    public class PageSetup
    {
        public XlPageOrientation Orientation { get; set; } = XlPageOrientation.xlPortrait;
    }
}
