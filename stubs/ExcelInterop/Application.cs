// Stand-in for Microsoft.Office.Interop.Excel (Application, Workbooks, Workbook, Sheets, Worksheet), written from
// the calls of the parts. Excel is a host program and is not started: each workbook is a ClosedXML workbook in
// memory, opened from and saved to the .xlsx file that the caller names, so what the code writes is in the file (an
// .xls file of Excel 97-2003 is opened through ExcelDataReader).
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using ClosedXML.Excel;
    using ExcelDataReader;

    public enum XlSheetType
    {
        xlChart = -4109,
        xlWorksheet = -4167,
    }

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlOpenXMLWorkbook = 51,
        xlExcel8 = 56,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3,
    }

    /// <summary>The members that Application has under its own name.</summary>
    public abstract class _Application
    {
        public Application Application { get { return (Application)this; } }
    }

    /// <summary>The program that holds the open workbooks; nothing is shown.</summary>
    public class Application : _Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get; internal set; }
        public bool ScreenUpdating { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }
        public bool Interactive { get; set; }
        public bool UserControl { get; set; }

        public Sheets Worksheets
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.Worksheets; }
        }

        public Sheets Sheets
        {
            get { return Worksheets; }
        }

        public Worksheet ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; }
        }

        /// <summary>Closes every workbook without saving.</summary>
        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application application;
        private readonly List<Workbook> workbooks = new List<Workbook>();

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public int Count { get { return workbooks.Count; } }

        public Workbook this[object index]
        {
            get { return index is string ? workbooks.First(w => w.Name == (string)index) : workbooks[Convert.ToInt32(index) - 1]; }
        }

        /// <summary>A new workbook with three empty sheets, as a new Excel workbook has.</summary>
        public Workbook Add(object Template = null)
        {
            XLWorkbook book = new XLWorkbook();
            for (int i = 1; i <= 3; i++)
                book.Worksheets.Add("Лист" + i);
            return Register(new Workbook(application, book, null));
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // From the file's bytes, so that a workbook named .xls (of the .xlsx format) opens too; one of the binary format
            // of Excel 97-2003 (BIFF, in a compound file that starts with D0 CF 11 E0) is read by ExcelDataReader.
            string path = Path.GetFullPath(Filename);
            byte[] bytes = File.ReadAllBytes(path);
            bool biff = bytes.Length > 3 && bytes[0] == 0xD0 && bytes[1] == 0xCF && bytes[2] == 0x11 && bytes[3] == 0xE0;
            return Register(new Workbook(application, biff ? ReadBiff(bytes) : new XLWorkbook(new MemoryStream(bytes)), path));
        }

        /// <summary>A BIFF workbook read by ExcelDataReader: each sheet with its name, each cell's value with its type and number format.</summary>
        private static XLWorkbook ReadBiff(byte[] bytes)
        {
            XLWorkbook book = new XLWorkbook();
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(new MemoryStream(bytes)))
                do
                {
                    IXLWorksheet sheet = book.Worksheets.Add(reader.Name);
                    for (int row = 1; reader.Read(); row++)
                        for (int column = 0; column < reader.FieldCount; column++)
                        {
                            object value = reader.GetValue(column);
                            if (value == null)
                                continue;
                            IXLCell cell = sheet.Cell(row, column + 1);
                            cell.Value = XLCellValue.FromObject(value);
                            // The built-in formats (below 164) by their number, as an .xlsx file keeps them.
                            int format = reader.GetNumberFormatIndex(column);
                            if (format >= 164)
                                cell.Style.NumberFormat.Format = reader.GetNumberFormatString(column);
                            else if (format >= 0)
                                cell.Style.NumberFormat.NumberFormatId = format;
                        }
                }
                while (reader.NextResult());
            return book;
        }

        private Workbook Register(Workbook workbook)
        {
            workbooks.Add(workbook);
            application.ActiveWorkbook = workbook;
            return workbook;
        }

        internal void Remove(Workbook workbook)
        {
            workbooks.Remove(workbook);
            if (application.ActiveWorkbook == workbook)
                application.ActiveWorkbook = workbooks.LastOrDefault();
        }

        public void Close()
        {
            foreach (Workbook workbook in workbooks.ToList())
                workbook.Close(false);
        }

        public IEnumerator GetEnumerator()
        {
            return workbooks.ToList().GetEnumerator();
        }
    }

    public class Workbook
    {
        private readonly Application application;

        internal Workbook(Application application, XLWorkbook book, string fullName)
        {
            this.application = application;
            Book = book;
            FullName = fullName;
            Worksheets = new Sheets(this);
            FileFormat = XlFileFormat.xlOpenXMLWorkbook;
        }

        internal XLWorkbook Book { get; private set; }
        internal Worksheet Active { get; set; }

        public Application Application { get { return application; } }
        public string FullName { get; private set; }
        public string Name { get { return FullName == null ? "Книга1" : System.IO.Path.GetFileName(FullName); } }
        public string Path { get { return FullName == null ? string.Empty : System.IO.Path.GetDirectoryName(FullName); } }
        public XlFileFormat FileFormat { get; private set; }
        public Sheets Worksheets { get; private set; }
        public Sheets Sheets { get { return Worksheets; } }

        public Worksheet ActiveSheet
        {
            get { return Active ?? Worksheets[1]; }
        }

        public void Activate()
        {
            application.ActiveWorkbook = this;
        }

        /// <summary>Writes the workbook as an .xlsx file under the given name, whatever its extension.</summary>
        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string path = Filename is string ? System.IO.Path.GetFullPath((string)Filename) : FullName;
            using (FileStream stream = File.Create(path))
                Book.SaveAs(stream);
            FullName = path;
        }

        public void Save()
        {
            SaveAs(FullName);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
                SaveAs(Filename is string ? Filename : FullName);
            application.Workbooks.Remove(this);
        }
    }

    /// <summary>The sheets of a workbook, numbered from 1.</summary>
    public class Sheets : IEnumerable
    {
        private readonly Workbook workbook;
        private readonly Dictionary<IXLWorksheet, Worksheet> wrappers = new Dictionary<IXLWorksheet, Worksheet>();

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count { get { return workbook.Book.Worksheets.Count; } }

        public Worksheet this[object index]
        {
            get
            {
                IXLWorksheet sheet = index is string ? workbook.Book.Worksheet((string)index) : workbook.Book.Worksheet(Convert.ToInt32(index));
                return Wrap(sheet);
            }
        }

        internal Worksheet Wrap(IXLWorksheet sheet)
        {
            Worksheet worksheet;
            if (!wrappers.TryGetValue(sheet, out worksheet))
                wrappers[sheet] = worksheet = new Worksheet(workbook, sheet);
            return worksheet;
        }

        /// <summary>Adds Count sheets before Before, after After, or else before the active sheet; the last added becomes active.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int position = Before is Worksheet ? ((Worksheet)Before).Index
                : After is Worksheet ? ((Worksheet)After).Index + 1
                : workbook.ActiveSheet.Index;
            int count = Count == null || Count == Missing.Value ? 1 : Convert.ToInt32(Count);
            Worksheet added = null;
            for (int i = 0; i < count; i++)
            {
                string name = "Лист" + (this.Count + 1);
                while (workbook.Book.Worksheets.Contains(name))
                    name += "_";
                added = Wrap(workbook.Book.Worksheets.Add(name, position));
            }
            workbook.Active = added;
            return added;
        }

        internal void Remove(Worksheet worksheet)
        {
            wrappers.Remove(worksheet.Sheet);
            if (workbook.Active == worksheet)
                workbook.Active = null;
        }

        public IEnumerator GetEnumerator()
        {
            return workbook.Book.Worksheets.Select(Wrap).ToList().GetEnumerator();
        }
    }

    public interface _Worksheet
    {
        string Name { get; set; }
        void Activate();
        void Select(object Replace = null);
    }

    /// <summary>One sheet; its cells are Ranges, numbered from 1.</summary>
    public class Worksheet : _Worksheet
    {
        private readonly Workbook workbook;

        internal Worksheet(Workbook workbook, IXLWorksheet sheet)
        {
            this.workbook = workbook;
            Sheet = sheet;
        }

        internal IXLWorksheet Sheet { get; private set; }

        public string Name
        {
            get { return Sheet.Name; }
            set { Sheet.Name = value; }
        }

        public int Index { get { return Sheet.Position; } }
        public Workbook Parent { get { return workbook; } }

        /// <summary>All cells of the sheet; Cells[row, column] is one cell.</summary>
        public Range Cells { get { return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); } }

        /// <summary>Range[cell1, cell2] spans two cells or addresses such as "A1".</summary>
        public Range Range { get { return Cells; } }

        public Range Rows { get { return Cells.Rows; } }
        public Range Columns { get { return Cells.Columns; } }

        /// <summary>From the first to the last used cell; A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                IXLRange used = Sheet.RangeUsed();
                return used == null ? new Range(this, 1, 1, 1, 1)
                    : new Range(this, used.FirstRow().RowNumber(), used.FirstColumn().ColumnNumber(), used.LastRow().RowNumber(), used.LastColumn().ColumnNumber());
            }
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return Cells[Cell1, Cell2];
        }

        public void Activate()
        {
            workbook.Active = this;
        }

        public void Select(object Replace = null)
        {
            Activate();
        }

        public void Delete()
        {
            workbook.Worksheets.Remove(this);
            Sheet.Delete();
        }
    }
}
