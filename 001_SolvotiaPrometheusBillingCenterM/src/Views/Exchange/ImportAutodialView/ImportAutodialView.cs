/*
 * Lets the user load an .xls autodial file, reads its rows through Excel interop into
 * AutodialObject items and shows them in the list view. ParseExcelFile finds the
 * PHONE/SUMM/DATE_O/RESULT header row, reads the rows below it until an empty date, and matches
 * each phone to a lodger through the presenter's account picker service. The parsed rows stay in
 * _autodialObjectList, which the report button filters by the combo box and exports to an .xlsx
 * beside the source file. Double-clicking a row asks the presenter to open that lodger's physical
 * person card.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Excel = Microsoft.Office.Interop.Excel;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAutodialView
{
    /// <summary>
    /// Импорт и просмотр файла автодозвона населения
    /// </summary>
    [SmartPart]
    public partial class ImportAutodialView : PrometheusView, IImportAutodialView
    {
        /* Информационное поле */
        FileInfo _fileInfo;

        /* Приложения для работы с файлами */
        Excel.Application _excelApp;
        /// <summary>
        /// These are fields rather than locals so the finally block in ParseExcelFile can close and
        /// release them. It sets both back to null, so each parse starts with no Excel instance.
        /// </summary>
        Excel.Workbooks _excelWbooks;

        /* Главный презентер */
        ImportAutodialViewPresenter _presenter;

        /* Возможные расширения для импортируемого файла */
        readonly string[] _excelExtensions = { ".xls" };

        /* Объекты автодозвона */
        List<AutodialObject> _autodialObjectList = new List<AutodialObject>();

        public ImportAutodialView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Needs _presenter to have been set through the Presenter setter already. It runs
            // before base.OnLoad, so the presenter is ready before any Load handlers run.
            _presenter.OnViewReady();

            base.OnLoad(e);

            /* Name of form */
            ViewTitle = labelTitle.Text;

            // The report handler compares SelectedItem by text with these same constants, so this
            // order only sets the default: index 0 makes the not-valid filter the first choice.
            cbRezult.Items.Add(AutodialObject.resultValidNot);
            cbRezult.Items.Add(AutodialObject.resultValid); 
            cbRezult.Items.Add(Base.RusNameAll); 
            cbRezult.SelectedIndex = 0;
        }

        private void btnDownloadFile_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = @"Файлы (*.xls)|*.xls",
                Title = @"Загрузка файла автодозвона населению"
            };

            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            _fileInfo = new FileInfo(openFileDialog.FileName);
            // Array Contains uses exact string equality, so a file whose extension is upper-case
            // .XLS is rejected here.
            if (!_excelExtensions.Contains(_fileInfo.Extension))
            {
                Informant.ShowCancel("Загружаемый файл некорректен", "Неверное расширение файла. Доспускается загружать только файлы формата Excel ('*.xls')",
                    ButtonsSet.OK);
                return;
            }

            // The path is shown before parsing, and the report button takes a non-empty path as
            // the sign that a file was chosen.
            tbPathFile.Text = openFileDialog.FileName;
            Cursor.Current = Cursors.WaitCursor;
            // Runs on the UI thread, so the form does not repaint until Excel has been opened,
            // read and shut down.
            ParseExcelFile();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads the first worksheet of _fileInfo, which the download handler must set first.
        /// Errors are caught and shown only after the finally block has shut Excel down.
        /// </summary>
        public void ParseExcelFile()
        {
            Exception exception = null;

            try
            {
                // The finally block resets _excelApp to null after each run, so this normally
                // starts a new hidden Excel with screen updates and alerts turned off.
                _excelApp = _excelApp ?? new Excel.ApplicationClass
                {
                    ScreenUpdating = false,
                    DisplayAlerts = false,
                    Visible = false
                };
                _excelWbooks = _excelApp.Workbooks;
                var excelWorkBook = _excelWbooks.Open(_fileInfo.FullName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Interop collections count from 1, so Sheets[1] is the first worksheet.
                var excelSheet = (Excel.Worksheet)excelWorkBook.Sheets[1];

                int rowCount = 1;
                bool headerFound = false;
                // Row and column indexes count from 1 within UsedRange. The strict < bound means
                // the last used row is never tested as a header: with 10 used rows, rows 1 to 9
                // are checked.
                for (; rowCount < excelSheet.UsedRange.Rows.Count; rowCount++)
                {
                    string xhod = ((Excel.Range)excelSheet.UsedRange[rowCount, 1]).Text.ToString().Trim();

                    // All four header texts must match exactly after trimming, case included, in
                    // columns 1 to 4 of the same row.
                    if (((Excel.Range)excelSheet.UsedRange[rowCount, 1]).Text.ToString().Trim() == "PHONE" &&
                        ((Excel.Range)excelSheet.UsedRange[rowCount, 2]).Text.ToString().Trim() == "SUMM" &&
                        ((Excel.Range)excelSheet.UsedRange[rowCount, 3]).Text.ToString().Trim() == "DATE_O" &&
                        ((Excel.Range)excelSheet.UsedRange[rowCount, 4]).Text.ToString().Trim() == "RESULT")
                    {
                        // Steps past the header before the break, so rowCount points at the first
                        // data row: a header in row 3 leaves rowCount at 4.
                        rowCount++;
                        headerFound = true;
                        break;
                    }
                }

                // A return here still runs the finally block, so Excel is shut down. The list
                // built by an earlier file stays in place, both on screen and for the report.
                if (!headerFound || excelSheet.UsedRange.Rows.Count < rowCount)
                {
                    MessageBoxConstant.ImportFileAbort("Нет строк для импорта");
                    return;
                }

                _autodialObjectList = new List<AutodialObject>();
                // Reads through the last used row, but the first row with an empty DATE_O cell
                // ends the import. With data in rows 4 to 10 and row 7's date blank, only rows 4
                // to 6 are kept.
                for (; rowCount <= excelSheet.UsedRange.Rows.Count; rowCount++)
                {
                    var companyObjectHouseCard = ((Excel.Range)excelSheet.UsedRange[rowCount, 1]).Text;

                    var autodialObject = new AutodialObject();

                    // Text is the cell's displayed text, so numbers and dates arrive as formatted
                    // strings. The ?? turns a null Text into an empty string before trimming.
                    autodialObject.Phone = (((Excel.Range)excelSheet.UsedRange[rowCount, 1]).Text ?? string.Empty)
                        .ToString().Trim();
                    autodialObject.DebitString = (((Excel.Range)excelSheet.UsedRange[rowCount, 2]).Text ?? string.Empty)
                        .ToString().Trim();
                    autodialObject.DateOfCallText = (((Excel.Range)excelSheet.UsedRange[rowCount, 3]).Text ?? string.Empty)
                        .ToString()
                        .Trim();
                    autodialObject.RezultOfCall = (((Excel.Range)excelSheet.UsedRange[rowCount, 4]).Text ?? string.Empty).ToString().Trim();

                    // The phone lookup runs before the end-of-data check, so the blank row that
                    // ends the import is also looked up once.
                    autodialObject.FlatLodger = _presenter.GetAcccounPickerService.GetFlatLodgerByPhone(autodialObject.Phone);

                    if (string.IsNullOrEmpty(autodialObject.DateOfCallText))
                        break;

                    _autodialObjectList.Add(autodialObject);
                }

                // Clears the model objects and the ListView items and redraws. The new list is
                // then bound between BeginUpdate and EndUpdate, so the control is not redrawn
                // after every row.
                olvAutodialObjects.ClearObjects();
                olvAutodialObjects.Items.Clear();
                olvAutodialObjects.Refresh();
                olvAutodialObjects.BeginUpdate();
                olvAutodialObjects.Objects = _autodialObjectList;
                olvAutodialObjects.EndUpdate();
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                // Workbooks are closed and released before Excel quits. Each field is set to null
                // so later code cannot reach a released COM object.
                if (_excelWbooks != null)
                {
                    _excelWbooks.Close();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_excelWbooks)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_excelWbooks);
                    _excelWbooks = null;
                }

                if (_excelApp != null)
                {
                    _excelApp.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_excelApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(_excelApp);
                    _excelApp = null;
                }

                // Forces a collection and waits for finalizers, so wrappers still holding the
                // workbook and sheet are freed and the hidden Excel process can end.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // The error is shown only now, after Excel has been shut down.
            if (exception != null)
            {
                MessageBoxConstant.ImportFileAbort(exception.Message);
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Builds a table from _autodialObjectList filtered by the combo box, writes it through the
        /// presenter's Excel service, then opens the saved file.
        /// </summary>
        private void btnReportNotCall_Click(object sender, EventArgs e)
        {
            // The path box is filled only after the extension check passes. The report uses
            // whatever _autodialObjectList holds at this point.
            if (tbPathFile.Text == string.Empty)
            {
                MessageBoxConstant.DoesNotExist("файла автодозвона населению", " Загрузите сначала файл");
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // The file is saved beside the source: calls.xls with the all filter becomes
            // calls_Результат followed by that filter's text and .xlsx, so each filter gets its
            // own file.
            string fileNameForSave = _fileInfo.FullName.Replace(_fileInfo.Extension, "_Результат " + cbRezult.SelectedItem.ToString() + ".xlsx");
            var ds = new DataSet();
            var tbl = new DataTable("Common");
            // The first four columns reuse the input header names, and three lodger columns
            // follow. All seven hold strings.
            tbl.Columns.Add("PHONE", Type.GetType("System.String"));
            tbl.Columns.Add("SUMM", Type.GetType("System.String"));
            tbl.Columns.Add("DATE_O", Type.GetType("System.String"));
            tbl.Columns.Add("RESULT", Type.GetType("System.String"));
            tbl.Columns.Add("ACCOUNTNUMBER", Type.GetType("System.String"));
            tbl.Columns.Add("FIO", Type.GetType("System.String"));
            tbl.Columns.Add("ADDRESS", Type.GetType("System.String"));

            foreach (var ao in _autodialObjectList)
            {
                // Entries whose phone matched no account (AccountId not above zero) are left out
                // whatever the filter.
                if (ao.FlatLodger.AccountId > 0)
                {
                    // The not-valid item keeps calls where IsValidCall is false, the valid item
                    // keeps those where it is true, and the all item keeps every matched entry.
                    if ((cbRezult.SelectedItem.ToString() == AutodialObject.resultValidNot && !ao.IsValidCall) ||
                        (cbRezult.SelectedItem.ToString() == AutodialObject.resultValid && ao.IsValidCall) ||
                        cbRezult.SelectedItem.ToString() == Base.RusNameAll)
                    {
                        DataRow r = tbl.NewRow();
                        r["PHONE"] = ao.Phone;
                        r["SUMM"] = ao.DebitString;
                        r["DATE_O"] = ao.DateOfCallText;
                        r["RESULT"] = ao.RezultOfCall;
                        r["ACCOUNTNUMBER"] = ao.FlatLodger.AccountFullNumberCurrent;
                        r["FIO"] = ao.FlatLodger.Fio;
                        r["ADDRESS"] = ao.FlatLodger.AddressObject;
                        tbl.Rows.Add(r);
                    }
                }
            }

            ds.Tables.Add(tbl);

            _presenter.GetExcelService.Ds2Excel(fileNameForSave, ds, true, new string[] {}, false);

            GC.Collect();
            GC.WaitForPendingFinalizers();

            Informant.ShowApply("Файл успешно сохранен");

            // Opens the saved workbook with the program Windows associates with .xlsx.
            System.Diagnostics.Process.Start(fileNameForSave);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the card of the clicked row's lodger. Nothing is opened if the PhysicalPerson
        /// built from the lodger's id reports IsNew.
        /// </summary>
        private void olvAutodialObjects_DoubleClick(object sender, EventArgs e)
        {
            if (olvAutodialObjects.SelectedItem != null)
            {
                AutodialObject autodialObject = (AutodialObject)olvAutodialObjects.SelectedItem.RowObject;
                var physicalPerson = new PhysicalPerson(autodialObject.FlatLodger.PhysicalPersonId);
                if (!physicalPerson.IsNew)
                    _presenter.OnPhysicalPersonViewOpen(physicalPerson);
            }
        }

        /// <summary>
        /// Сборка мусора при закрытии формы
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter was created for this view by the [CreateNew] property below, so it
                // is disposed along with the view.
                _presenter?.Dispose();

                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Главный презентер
        /// </summary>
        [CreateNew]
        public ImportAutodialViewPresenter Presenter
        {
            set
            {
                // Called by the injection framework while building the view. Setting View links
                // the presenter back to this view, and OnLoad depends on this having run first.
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
