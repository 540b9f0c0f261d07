// Stand-in for Microsoft Excel (no Excel and no COM here): Workbook and Sheets. SaveAs writes the
// cells and their formats as a SpreadsheetML 2003 file (the XML workbook that Excel and LibreOffice
// open); ExportAsFixedFormat writes a plain PDF of the cells' text, one line per row in Courier,
// each column as wide as its longest text. Printing does nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal string FullName;

        internal Workbook()
        {
            Worksheets = new Sheets();
            Worksheets.List.Add(new Worksheet("Feuil1"));
        }

        public Sheets Worksheets { get; private set; }

        public object ActiveSheet
        {
            // This stub always gives the first sheet, unlike Excel, which gives whichever sheet
            // was last activated.
            get { return Worksheets.List[0]; }
        }

        /// <summary>
        /// Writes every sheet as SpreadsheetML 2003, whatever the format asked.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat = null)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet", x = "urn:schemas-microsoft-com:office:excel";
            using (XmlWriter w = XmlWriter.Create(Filename.ToString(), settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                w.WriteAttributeString("xmlns", "x", null, x);

                // One style per distinct format, named s1, s2, ...
                List<string> keys = new List<string>();
                List<CellStyle> styles = new List<CellStyle>();
                Dictionary<Tuple<Worksheet, int, int>, string> cellStyle = new Dictionary<Tuple<Worksheet, int, int>, string>();
                foreach (Worksheet sheet in Worksheets.List)
                {
                    foreach (Tuple<int, int> key in sheet.Values.Keys)
                    {
                        CellStyle s = sheet.GetCellStyle(key.Item1, key.Item2);
                        string k = string.Join("|", s.Bold, s.Size, s.Name, s.LineStyle, s.HorizontalAlignment != null, s.FontColor, s.FillColor);
                        if (!keys.Contains(k))
                        {
                            keys.Add(k);
                            styles.Add(s);
                        }
                        cellStyle[Tuple.Create(sheet, key.Item1, key.Item2)] = "s" + (keys.IndexOf(k) + 1);
                    }
                }
                w.WriteStartElement("", "Styles", ss);
                for (int i = 0; i < styles.Count; i++)
                {
                    w.WriteStartElement("", "Style", ss);
                    w.WriteAttributeString("ss", "ID", ss, "s" + (i + 1));
                    FnWriteStyle(w, styles[i]);
                    w.WriteEndElement();
                }
                w.WriteEndElement();

                foreach (Worksheet sheet in Worksheets.List)
                {
                    w.WriteStartElement("", "Worksheet", ss);
                    w.WriteAttributeString("ss", "Name", ss, sheet.Name);
                    w.WriteStartElement("", "Table", ss);
                    int lastCol = sheet.LastColumn();
                    for (int c = 1; c <= lastCol; c++)
                    {
                        w.WriteStartElement("", "Column", ss);
                        w.WriteAttributeString("ss", "Index", ss, c.ToString());
                        // Excel counts a width in characters; SpreadsheetML in points.
                        w.WriteAttributeString("ss", "Width", ss, (FnColumnChars(sheet, c) * 6 + 6).ToString(CultureInfo.InvariantCulture));
                        w.WriteEndElement();
                    }
                    int lastRow = sheet.LastRow();
                    for (int r = 1; r <= lastRow; r++)
                    {
                        w.WriteStartElement("", "Row", ss);
                        w.WriteAttributeString("ss", "Index", ss, r.ToString());
                        for (int c = 1; c <= lastCol; c++)
                        {
                            object v;
                            if (sheet.Values.TryGetValue(Tuple.Create(r, c), out v) && v != null)
                            {
                                w.WriteStartElement("", "Cell", ss);
                                w.WriteAttributeString("ss", "Index", ss, c.ToString());
                                w.WriteAttributeString("ss", "StyleID", ss, cellStyle[Tuple.Create(sheet, r, c)]);
                                w.WriteStartElement("", "Data", ss);
                                bool number = v is int || v is long || v is float || v is double || v is decimal;
                                w.WriteAttributeString("ss", "Type", ss, number ? "Number" : "String");
                                w.WriteString(number ? Convert.ToString(v, CultureInfo.InvariantCulture) : v.ToString());
                                w.WriteEndElement();
                                w.WriteEndElement();
                            }
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteStartElement("", "WorksheetOptions", x);
                    w.WriteStartElement("", "PageSetup", x);
                    w.WriteStartElement("", "Layout", x);
                    w.WriteAttributeString("x", "Orientation", x, sheet.PageSetup.Orientation == XlPageOrientation.xlLandscape ? "Landscape" : "Portrait");
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            FullName = Filename.ToString();
        }

        /// <summary>
        /// Writes the cells' text of every sheet as a PDF, one page after another.
        /// </summary>
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename = null, object Quality = null, object IncludeDocProperties = null, object IgnorePrintAreas = null, object From = null, object To = null, object OpenAfterPublish = null)
        {
            // Type, Quality, IgnorePrintAreas, From and To are ignored, so every sheet always
            // comes out as PDF. Excel writes XPS for xlTypeXPS and prints only the pages from From
            // to To.
            const float fontSize = 9, leading = 11, margin = 36;
            List<string> contents = new List<string>();
            List<float[]> sizes = new List<float[]>();
            foreach (Worksheet sheet in Worksheets.List)
            {
                bool landscape = sheet.PageSetup.Orientation == XlPageOrientation.xlLandscape;
                float width = landscape ? 842 : 595, height = landscape ? 595 : 842;
                int linesPerPage = (int)((height - 2 * margin) / leading);
                int lastRow = sheet.LastRow(), lastCol = sheet.LastColumn();
                for (int first = 1; first <= Math.Max(lastRow, 1); first += linesPerPage)
                {
                    StringBuilder page = new StringBuilder();
                    page.Append("BT /F1 " + fontSize + " Tf " + leading + " TL " + margin + " " + (height - margin - fontSize) + " Td\n");
                    for (int r = first; r < first + linesPerPage && r <= lastRow; r++)
                    {
                        StringBuilder line = new StringBuilder();
                        for (int c = 1; c <= lastCol; c++)
                        {
                            line.Append(sheet.Cells[r, c].Text.PadRight(FnColumnChars(sheet, c) + 1));
                        }
                        string text = line.ToString().TrimEnd().Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
                        page.Append("(" + text + ") Tj T*\n");
                    }
                    page.Append("ET\n");
                    contents.Add(page.ToString());
                    sizes.Add(new float[] { width, height });
                }
            }

            // Objects: 1 catalogue, 2 page tree, 3 font, then a page and its content per page.
            List<string> objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < contents.Count; p++)
            {
                kids.Append((4 + 2 * p) + " 0 R ");
            }
            objects.Add("<< /Type /Pages /Kids [ " + kids + "] /Count " + contents.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            for (int p = 0; p < contents.Count; p++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + sizes[p][0] + " " + sizes[p][1] + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
                objects.Add("<< /Length " + FnLatin1(contents[p]).Length + " >>\nstream\n" + contents[p] + "endstream");
            }
            using (FileStream fs = new FileStream(Filename.ToString(), FileMode.Create))
            {
                List<long> offsets = new List<long>();
                FnWrite(fs, "%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(fs.Position);
                    FnWrite(fs, (i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = fs.Position;
                FnWrite(fs, "xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets)
                {
                    FnWrite(fs, o.ToString("D10") + " 00000 n \n");
                }
                FnWrite(fs, "trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
            if (OpenAfterPublish != null && (bool)OpenAfterPublish)
            {
                FnOpen(Filename.ToString());
            }
        }

        public void PrintOut()
        {
        }

        /// <summary>
        /// Every argument is ignored and nothing is closed in this stub, unlike Excel, which saves
        /// the workbook first when SaveChanges is true and then closes it.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
        }

        internal static void FnOpen(string path)
        {
            try
            {
                Process.Start(path);
            }
            catch (Exception)
            {
            }
        }

        private static int FnColumnChars(Worksheet sheet, int c)
        {
            double w;
            if (sheet.ColumnWidths.TryGetValue(c, out w))
            {
                return (int)w;
            }
            int longest = 0;
            for (int r = 1; r <= sheet.LastRow(); r++)
            {
                longest = Math.Max(longest, sheet.Cells[r, c].Text.Length);
            }
            return longest;
        }

        private static void FnWriteStyle(XmlWriter w, CellStyle s)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            if (s.HorizontalAlignment != null)
            {
                w.WriteStartElement("", "Alignment", ss);
                w.WriteAttributeString("ss", "Horizontal", ss, "Center");
                w.WriteEndElement();
            }
            if (s.LineStyle != null && Convert.ToInt32(s.LineStyle) == (int)XlLineStyle.xlContinuous)
            {
                w.WriteStartElement("", "Borders", ss);
                foreach (string position in new string[] { "Bottom", "Left", "Right", "Top" })
                {
                    w.WriteStartElement("", "Border", ss);
                    w.WriteAttributeString("ss", "Position", ss, position);
                    w.WriteAttributeString("ss", "LineStyle", ss, "Continuous");
                    w.WriteAttributeString("ss", "Weight", ss, "1");
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            w.WriteStartElement("", "Font", ss);
            if (s.Name != null)
            {
                w.WriteAttributeString("ss", "FontName", ss, s.Name.ToString());
            }
            if (s.Size != null)
            {
                w.WriteAttributeString("ss", "Size", ss, Convert.ToString(s.Size, CultureInfo.InvariantCulture));
            }
            if (s.Bold != null && Convert.ToBoolean(s.Bold))
            {
                w.WriteAttributeString("ss", "Bold", ss, "1");
            }
            if (s.FontColor != null)
            {
                w.WriteAttributeString("ss", "Color", ss, FnHtmlColor(s.FontColor));
            }
            w.WriteEndElement();
            if (s.FillColor != null)
            {
                w.WriteStartElement("", "Interior", ss);
                w.WriteAttributeString("ss", "Color", ss, FnHtmlColor(s.FillColor));
                w.WriteAttributeString("ss", "Pattern", ss, "Solid");
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Excel colours are OLE colours (red in the low byte), or a Color.
        /// </summary>
        private static string FnHtmlColor(object color)
        {
            Color c = color is Color ? (Color)color : ColorTranslator.FromOle(Convert.ToInt32(color));
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        private static byte[] FnLatin1(string s)
        {
            byte[] b = new byte[s.Length];
            for (int i = 0; i < s.Length; i++)
            {
                b[i] = s[i] < 256 ? (byte)s[i] : (byte)'?';
            }
            return b;
        }

        private static void FnWrite(Stream st, string s)
        {
            byte[] b = FnLatin1(s);
            st.Write(b, 0, b.Length);
        }
    }

    public class Sheets
    {
        internal List<Worksheet> List = new List<Worksheet>();

        /// <summary>
        /// The sheet at Index, counted from 1.
        /// </summary>
        public object get_Item(object Index)
        {
            // A sheet name as Index throws a FormatException in this stub, unlike Excel, which
            // also finds a sheet by its name.
            return List[Convert.ToInt32(Index) - 1];
        }

        public int Count
        {
            get { return List.Count; }
        }
    }
}
