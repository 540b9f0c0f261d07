// Stand-in for Microsoft Excel (no Excel and no COM here): the enumerations of
// Microsoft.Office.Interop.Excel that the program uses, with Excel's own values.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle
    {
        xlLineStyleNone = -4142,
        xlContinuous = 1
    }

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlXMLSpreadsheet = 46
    }

    public enum XlFixedFormatType
    {
        xlTypePDF = 0
    }

    public enum XlPageOrientation
    {
        xlPortrait = 1,
        xlLandscape = 2
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }
}
