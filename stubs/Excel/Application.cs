// Stand-in for Microsoft Excel (no Excel and no COM here): Application and Workbooks, as far as
// the program calls them. Showing the application opens the workbooks already saved with the
// desktop's program for their files; nothing else is started.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private bool visible;

        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (visible)
                {
                    foreach (Workbook wb in Workbooks.List)
                    {
                        if (wb.FullName != null)
                        {
                            Workbook.FnOpen(wb.FullName);
                        }
                    }
                }
            }
        }

        public void Quit()
        {
            Workbooks.List.Clear();
        }
    }

    public class Workbooks
    {
        internal List<Workbook> List = new List<Workbook>();

        /// <summary>
        /// A new workbook with one empty sheet; the template is not used.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            Workbook wb = new Workbook();
            List.Add(wb);
            return wb;
        }
    }
}
