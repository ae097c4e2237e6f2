// Stand-in for Microsoft.Office.Interop.Excel Application and Workbooks: an Excel that shows nothing and holds its workbooks in memory.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }
        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook => Workbooks.List.Count > 0 ? Workbooks.List[Workbooks.List.Count - 1] : null;
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public XlWindowState WindowState { get; set; }
        /// <summary>
        /// This stub always reports 14.0, where Excel reports the version that is installed.
        /// </summary>
        public string Version => "14.0";
        public void Quit() { Workbooks.List.Clear(); }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        internal readonly List<Workbook> List = new List<Workbook>();

        public Workbook Add(object Template)
        {
            var wb = new Workbook(this, null);
            wb.AddSheet("Лист1");
            List.Add(wb);
            return wb;
        }

        /// <summary>
        /// The options are ignored, and the file must be in this stub's text format.
        /// </summary>
        public Workbook Open(string Filename, params object[] options)
        {
            var wb = new Workbook(this, Filename);
            wb.Load();
            List.Add(wb);
            return wb;
        }
    }
}
