// Stands in for Microsoft.Office.Interop.Excel (Excel itself through COM): the members Frm_PDF_Syori calls,
// writing a real .xlsx through ClosedXML. Values are taken as Excel takes typed input: "=..." is a formula,
// a number is a number, except in cells formatted as text ("@").
using System;
using System.Globalization;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; private set; }
        /// <summary>
        /// Quit does nothing here, whereas Excel's Quit ends the Excel instance.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        /// <summary>
        /// The template argument is ignored here and every workbook starts with one blank "Sheet1",
        /// whereas Excel bases the new workbook on the template.
        /// </summary>
        public Workbook Add(object template = null) { return new Workbook(); }
    }

    public class Workbook
    {
        readonly XLWorkbook book = new XLWorkbook();

        public Workbook()
        {
            book.AddWorksheet("Sheet1");
            Sheets = new Sheets(book);
        }

        public Sheets Sheets { get; private set; }

        /// <summary>
        /// Only Filename is used here, so FileFormat, the passwords and AccessMode have no effect
        /// and an .xlsx is always written, unlike Excel, which honours them.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            book.SaveAs(Filename.ToString().Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// SaveChanges and Filename are ignored and nothing is saved on close, unlike Excel.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { book.Dispose(); }
    }

    public class Sheets
    {
        readonly XLWorkbook book;
        internal Sheets(XLWorkbook book) { this.book = book; }
        public Worksheet this[object index] { get { return new Worksheet(book.Worksheet(Convert.ToInt32(index))); } }
    }

    public interface _Worksheet
    {
        void Select();
    }

    public class Worksheet : _Worksheet
    {
        readonly IXLWorksheet ws;
        internal Worksheet(IXLWorksheet ws) { this.ws = ws; }

        public void Select() { ws.SetTabActive(); }
        public Range Cells { get { return new Range(ws, null); } }
        public Range get_Range(object Cell1, object Cell2)
        {
            return new Range(ws, ws.Range(((Range)Cell1).Cells.FirstCell().Address, ((Range)Cell2).Cells.LastCell().Address));
        }
    }

    public class Range
    {
        readonly IXLWorksheet ws;
        internal readonly IXLRange Cells;   // null: every cell of the sheet

        internal Range(IXLWorksheet ws, IXLRange cells) { this.ws = ws; Cells = cells; }

        public Range Columns { get { return this; } }

        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                return new Range(ws, ColumnIndex == null ? ws.Column(RowIndex.ToString()).AsRange()
                    : ws.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)).AsRange());
            }
        }

        public object NumberFormatLocal
        {
            get { return Cells.Style.NumberFormat.Format; }
            set { Cells.Style.NumberFormat.Format = value.ToString(); }
        }

        /// <summary>
        /// Value2 can only be set here, whereas Excel's Value2 can also be read.
        /// </summary>
        public object Value2
        {
            set
            {
                var values = (object[,])value;
                bool text = Cells.Style.NumberFormat.Format == "@";
                for (int i = 0; i < values.GetLength(0); i++)
                    for (int j = 0; j < values.GetLength(1); j++)
                    {
                        if (values[i, j] == null) continue;
                        IXLCell cell = Cells.Cell(i + 1, j + 1);
                        string s = values[i, j].ToString();
                        double d;
                        if (!text && s.StartsWith("=")) cell.FormulaA1 = s;
                        else if (!text && double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d)) cell.SetValue(d);
                        else cell.SetValue(s).DataType = XLDataType.Text;
                    }
            }
        }

        public object ColumnWidth
        {
            set { foreach (IXLRangeColumn c in Cells.Columns()) c.WorksheetColumn().Width = Convert.ToDouble(value); }
        }

        public object AutoFit()
        {
            (Cells == null ? ws.ColumnsUsed() : ws.Columns(Cells.FirstColumn().ColumnNumber(), Cells.LastColumn().ColumnNumber())).AdjustToContents();
            return true;
        }
    }
}
