/*
 * Lets an operator bring meter readings into the billing database from three sources and match
 * each reading to a flat counter before it is entered. An Excel file is read through Excel interop
 * into a DataTable and checked for column count, blank rows, a single month later than the latest
 * charge date, and duplicates. Each row then goes to the exchange service, which returns the
 * import record that is listed. A text file or the customer portal instead sends readings straight
 * to the counter service, and the per-counter results fill the third tab. Each listed row's
 * background colour is its link state (red unlinked, white linked and plausible, pink linked but
 * below the earlier reading), and the statistics, the Next search and the bulk import read it
 * back. Linking and unlinking send a clone of the selected record to the exchange service; only on
 * success is the listed record changed, recoloured, and the file list, counter list and statistics
 * reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using ServiceStack;
using System.Drawing;
using DataTable = System.Data.DataTable;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CounterRegistrationImportView
{
    [SmartPart]
    public partial class CounterRegistrationImportView : PrometheusView, ICounterRegistrationImportView
    {
        // The setting CustomerPortalBaseUrl of App.config points at the portal, else the fixed address.
        public string BaseUrl4WebServerAccountCounter { get { return System.Configuration.ConfigurationManager.AppSettings.Get("CustomerPortalBaseUrl") ?? "http://203.0.113.200"; } }

        #region Fields

        private const string XlFileExtension = ".xlsx";
        /// <summary>
        /// IsImportedColumn is the Name given to the status column and its sub-item so they can be
        /// found through SubItems[name]. IsImportedColumnName is the header shown to the user, and
        /// it is also the column name of the status column in the export table.
        /// </summary>
        private const string IsImportedColumn = "IsImported";
        private const string IsImportedColumnName = "Факт внесения";
        /// <summary>
        /// These two texts are state as well as display: DisplayStatusRows counts a row as entered
        /// only when its status sub-item equals IsImportedText exactly.
        /// </summary>
        private const string IsImportedText = "Внесено";
        private const string IsNotImportedText = "Не внесено";
        /// <summary>
        /// Name of the sub-item that receives the database's error text after a bulk import; any
        /// non-empty text there makes DisplayStatusRows count the row as interrupted.
        /// </summary>
        private const string ImportErrorTextColumn = "ImportErrorText";
        private const string ImportErrorTextColumnName = "Ошибки при импорте";
        private const string SiteImportDataText = "Данные, загруженные напрямую из личного кабинета";
        /// <summary>
        /// Prefix put in front of exception messages shown to the user.
        /// </summary>
        private const string ExceptionMessagePart = "Произошла ошибка. ";

        /// <summary>
        /// Computed once in OnLoad. It bounds Excel files, whose month must start after it, and it
        /// dates every reading read from a text file, as this value plus one day.
        /// </summary>
        private DateTime _maxLcd; // Максимальный день последнего начисления за все реестры всех ТС
        /// <summary>
        /// Date of the first record of the list last built; the load-from-file handler copies it
        /// into dtpFoundDate after a successful Excel load.
        /// </summary>
        private DateTime _fileDate = Infrastructure.Interface.Constants.Base.DatePeriodMin;
        /// <summary>
        /// Set by the load-from-file button before parsing. Its extension picks the text or Excel
        /// path, its full path is opened, and its Name goes into the duplicate check and into
        /// FileName of each import record.
        /// </summary>
        private FileInfo _fileInfo = null;
        /// <summary>
        /// Row number for error messages. It starts at 1 for the header and is incremented before
        /// each data row, so the first data row reports as 2. It is set to -1 when a loop ends, and
        /// the load handler's catch appends it only while it is positive, that is, when the
        /// exception came in the middle of a loop.
        /// </summary>
        private long _fileImportErrorRowNumber;
        /// <summary>
        /// Holds either the parse table, whose columns are named by format keys such as DateColumn,
        /// or the export table, whose columns are named by header texts; each builder replaces it
        /// with a new instance.
        /// </summary>
        private DataTable _dt;
        /// <summary>
        /// Map from key to header for the active format. Its Count is compared with the AskueAmgu,
        /// AskueLong and Site column counts throughout to tell which format is active, so those
        /// three counts have to differ from one another.
        /// </summary>
        private Dictionary<string, string> _importFormat;
        /// <summary>
        /// Records as returned by the exchange service, one per file row. Each list row's Tag
        /// refers to the same object, so changes made through a Tag are seen here too.
        /// </summary>
        private List<CounterRegistrationImport> _counterRegistrationImportList;
        /// <summary>
        /// The handlers change this object only after a successful service call, and since it is
        /// the selected row's Tag the row's record changes with it. After LoadNViewImportData it
        /// still holds the last record until a row is selected.
        /// </summary>
        private CounterRegistrationImport _counterRegistrationImport; // Выбранный счетчик
        /// <summary>
        /// Read by GetCounterLastRegistrationBeforeImport instead of being passed in, so every
        /// caller sets it to the first day of the record's month just before the call.
        /// </summary>
        private DateTime _importCounterRegMonthFirstDay; // Период импортированного показания
        private List<FlatCounter> _counterToLinkList;
        /// <summary>
        /// Counter chosen in lvCounterToLink, or an empty FlatCounter when nothing is selected
        /// there; it is only read to enable the link button.
        /// </summary>
        private FlatCounter _counterToLink;
        /// <summary>
        /// Stored files with columns file_name, file_date, count_row, count_imported, import_date
        /// and count_column. The Excel duplicate check reads it, so it must be loaded before the
        /// first file is parsed.
        /// </summary>
        private DataTable _files;

        /// <summary>
        /// Recomputed from scratch by DisplayStatusRows. StateCounterRegsitrationEdit and the link
        /// handler read _countRightRelationship, so DisplayStatusRows has to run after any change
        /// of row colour before they do.
        /// </summary>
        private int _countNotRelationship;
        private int _countRightRelationship;
        private int _countCorrectlyImported;
        private int _countImportInterrupted;

        /// <summary>
        /// Row colours carry the link state of each import row. The logic compares BackColor with
        /// these fields, so no two of them may be the same colour; the legend labels in the
        /// designer part only show them to the user.
        /// </summary>
        private readonly Color _colorRightRelationship = Color.White;
        private readonly Color _colorWrongRelationship = Color.Pink;
        private readonly Color _colorEmpty = Color.Red;
        /// <summary>
        /// Marks, in the counter list, the counter that the selected import record is linked to.
        /// </summary>
        private readonly Color _colorCounterLinked = Color.GreenYellow;

        /// <summary>
        /// Set through the Presenter setter and disposed in Dispose in the designer part.
        /// </summary>
        private CounterRegistrationImportViewPresenter _presenter;

        #endregion

        #region Constructors

        public CounterRegistrationImportView()
        {
            // Builds the controls only; services and data are used from OnLoad on.
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Инициализация Представителя.
        /// </summary>
        [CreateNew]
        public CounterRegistrationImportViewPresenter Presenter
        {
            // Called by the dependency injection container because of CreateNew. OnLoad uses
            // _presenter at once, so this setter must have run before the control loads.
            set
            {
                _presenter = value;
                // Links the presenter back to this view.
                _presenter.View = this;
            }
        }

        #endregion

        #region Methods
        #region EventControlMethods
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before base.OnLoad and before any of its
            // services are used below.
            _presenter.OnViewReady();

            base.OnLoad(e);
            base.ViewTitle = lblTitle.Text;
            lvImportCounterRegistration.ShowItemToolTips = true;
            lvCounterToLink.ShowItemToolTips = true;
            dtpFoundDate.Value = Infrastructure.Interface.Constants.Base.DatePeriodMin;
            // The latest of the last charge dates over all heat regions, so a file must be newer
            // than the most recent charge in any region. Max throws if the setting service returns
            // no regions.
            _maxLcd = _presenter.GetSettingService.GetHeatRegionList().Select(heatRegion => _presenter.GetSettingService.GetLastChargeDateByHeatRegion(heatRegion)).ToList().Max();
            // The picker gets its lookup service here. The two events wired next refill the
            // counter list and move focus when the account or address changes.
            accountPicker.AccountPickerService = (IAccountPickerService)_presenter.GetAcccounPickerService;
            accountPicker.AccountFullNumberSelected += AccountIdSelectedHandler;
            accountPicker.AddressChanged += AddressChangedHandler;
            // Runs while the list is still empty, so the labels show zero counts instead of their
            // designer texts.
            DisplayStatusRows();
            btnCounterRegistrationLoadFromSite.Focus();
            // The designer leaves both radio buttons unchecked, so this assignment raises
            // CheckedChanged. Its handler loads the stored files into _files and lvFileNames,
            // which the Excel duplicate check depends on.
            rbCurrentYear.Checked = true;
            // No row is selected yet, so the && chains stop before _counterToLink or
            // _counterRegistrationImport, both still null, are dereferenced.
            StateCounterRegsitrationEdit();
            StateCounterRegsitrationImportFileEdit();
        }

        /// <summary>
        /// Рабочий метод для обработки файла и заполнения DataTable.
        /// </summary>
        private bool ImportFromFile()
        {
            // A false result means the user has already been told why; the import list then keeps
            // what it showed before.
            if (!ParseImportXlFileToDataTable())
            {
                return false;
            }

            LoadNViewImportData(); // Загружаем данные из DataTable в List и отображаем на форму.
            return true;
        }

        /// <summary>
        /// Заполняет DataTable данными из выбранного файла.
        /// </summary>
        /// <returns>Была ли произведена загрузка файла и получены ли из него данные?</returns>
        private bool ParseImportXlFileToDataTable()
        {
            // A new table each time, so columns of an earlier format do not remain.
            _dt = new DataTable();
            // Starts an Excel instance through interop; the finally block calls Quit on it on
            // every path, including the early returns.
            var lWorkBook = new ApplicationClass();

            try
            {
                // Only the first sheet is read; Excel sheet indices start at 1.
                var worksheet = (Worksheet)lWorkBook.Workbooks.Open(_fileInfo.FullName).Sheets[1];
                var usedRange = worksheet.UsedRange;

                // The format is recognised by the width of the used range alone, which must equal
                // the column count of either the AskueAmgu or the AskueLong format.
                if (usedRange.Columns.Count != CounterRegistrationImport.AskueAmguFormatColumns().Count && usedRange.Columns.Count != CounterRegistrationImport.AskueLongFormatColumns().Count)
                {
                    MessageBoxConstant.ImportFileAbort(string.Format("Количество столбцов ({0}) в импортируемом файле не соответствует ни одному из рабочих форматов импорта показаний", usedRange.Columns.Count));
                    return false;
                }

                // The table gets one string column per key, in the map's order. File columns are
                // therefore matched by position, not by header text.
                _importFormat = usedRange.Columns.Count == CounterRegistrationImport.AskueAmguFormatColumns().Count
                    ? CounterRegistrationImport.AskueAmguFormatColumns()
                    : CounterRegistrationImport.AskueLongFormatColumns();

                foreach (var formatColumn in _importFormat)
                {
                    _dt.Columns.Add(new DataColumn(formatColumn.Key, typeof(string)));
                }

                // Counts the header as row 1, so the first data row reports as 2.
                _fileImportErrorRowNumber = 1;
                // Заполняем таблицу значениями ячеек файла.
                foreach (Range lCell in usedRange.Rows)
                {
                    // The first row of the used range is taken as the header and skipped.
                    if (lCell.Row == ((Range)usedRange[1, 1]).Row)
                    {
                        continue;
                    }
                    _fileImportErrorRowNumber++;
                    _dt.Rows.Add();
                    foreach (Range cell in lCell.Cells)
                    {
                        // Maps sheet coordinates to table indices relative to the used range. If
                        // the range starts at C3, the header is row 3, and cell D5 goes to row
                        // 5-1-3 = 1 and column 4-3 = 1. Each cell's displayed text is trimmed and
                        // stored, so dates and numbers arrive as Excel formats them.
                        _dt.Rows[cell.Row - 1 - ((Range)usedRange[1, 1]).Row][cell.Column - ((Range)usedRange[1, 1]).Column] = ((cell.Text ?? string.Empty).ToString()).Trim(); // текст ячейки
                    }
                }
                // Marks that the row loop finished, so later exceptions are reported without a row
                // number.
                _fileImportErrorRowNumber = -1;

                // Удаляем все пустые ячейки с конца файла
                for (var i = _dt.Rows.Count - 1; i >= 0; i--)
                {
                    // Walks up from the last row and stops at the first row with any non-empty
                    // cell, so only trailing blank rows are removed. Delete on a row added in this
                    // session takes it out of the table at once.
                    if (!_dt.Rows[i].ItemArray.All(item => string.IsNullOrEmpty(item.ToString())))
                    {
                        break;
                    }
                    _dt.Rows[i].Delete();
                }

                // Only blank rows were found, or the sheet had just a header.
                if (_dt.Rows.Count < 1)
                {
                    MessageBoxConstant.ImportFileAbort("В импортированном файле отсутствуют данные. Проверьте корректность содержимого файла");
                    return false;
                }

                // Проверка таблицы на наличие в ней пустых строк. Пустые строки не молжны быть внутри файла
                if (_dt.AsEnumerable().Any(row => row.ItemArray.All(element => string.IsNullOrEmpty(element.ToString()))))
                {
                    // Any blank row left now lies between data rows, because the trailing ones
                    // were removed above. The whole file is refused rather than skipping the row.
                    MessageBoxConstant.ImportFileAbort("В импортированном файле присутствуют пустые строки. Удалите их и загрузите файл заново");
                    return false;
                }

                // Проверка на то что импортируемый реестр не старше даты последнего начисления и все строки принадлежат к одному и тому же месяцу.
                var firstRowImportMonth = Convert.ToDateTime(_dt.Rows[0]["DateColumn"]).Date;
                // First day of the first row's month, used as the file's month. Convert.ToDateTime
                // parses the cell text with the current culture; a non-date cell throws, and since
                // the row counter is already -1 the message carries no row number.
                firstRowImportMonth = new DateTime(firstRowImportMonth.Year, firstRowImportMonth.Month, 1);

                // Every row must fall in that same year and month; for example, one row in March
                // and one in April refuses the file.
                if (!_dt.Rows.Cast<DataRow>().All(row => Convert.ToDateTime(row["DateColumn"]).Year == firstRowImportMonth.Year && Convert.ToDateTime(row["DateColumn"]).Month == firstRowImportMonth.Month))
                {
                    MessageBoxConstant.ImportFileAbort("Не во всех строках файла один и тот же месяц в колонке \"" + _importFormat["DateColumn"] + "\"");
                    return false;
                }

                // Compares the first day of the month with the latest charge date. A file for the
                // month that contains the last charge is refused even if its days are later: with
                // the last charge on 28 February, a March file passes (1 March > 28 February), but
                // a file dated 20 February fails.
                if (firstRowImportMonth <= _maxLcd)
                {
                    MessageBoxConstant.ImportFileAbort(string.Format("Дата показаний в файле должна быть больше даты последнего начисления - {0}(колонка \"{1}\")", _maxLcd.ToShortDateString(), _importFormat["DateColumn"]));
                    return false;
                }

                // Refuses a file already stored with the same name, the same month of file_date
                // and the same column count. The same name with another format or month is
                // accepted.
                if (_files.AsEnumerable().Any(row => row["file_name"].ToString() == _fileInfo.Name &&
                                                     Convert.ToDateTime(row["file_date"].ToString()).Year == firstRowImportMonth.Year &&
                                                     Convert.ToDateTime(row["file_date"].ToString()).Month == firstRowImportMonth.Month &&
                                                     Convert.ToInt32(row["count_column"].ToString()) == _dt.Columns.Count))
                {
                    MessageBoxConstant.ImportFileAbort("Уже существует файл с таким же форматом, названием и месяцем показаний");
                    return false;
                }
            }
            finally
            {
                // Runs on success, early return or exception alike.
                lWorkBook.Quit();
            }
            return true;
        }

        /// <summary>
        /// Вывести на экран в виде таблицы Excel информацию о показаниях из записей показаний, которые были загружены в результате парсинга файла с форматом импорта.
        /// </summary>
        private void ParseCounterRegistrationListToDataTable()
        {
            // Export table: columns are named by the header texts, so the written sheet carries
            // readable headers, plus one status column.
            _dt = new DataTable();

            foreach (var formatColumn in _importFormat)
            {
                _dt.Columns.Add(new DataColumn { ColumnName = formatColumn.Value, DataType = typeof(string), Caption = formatColumn.Value });
            }

            _dt.Columns.Add(new DataColumn { ColumnName = IsImportedColumnName, DataType = typeof(string), Caption = IsImportedColumnName });

            foreach (var regImport in _counterRegistrationImportList)
            {
                // Values are added by position and must follow the format map's column order. The
                // Amgu branch joins number and type back into one cell, the reverse of the split
                // done on loading.
                if (_importFormat.Count == CounterRegistrationImport.AskueAmguFormatColumns().Count)
                {
                    _dt.Rows.Add(
                         regImport.ImportAddress,
                         string.Format("{0} {1}",regImport.ImportCounterNumber, regImport.ImportCounterType),
                         regImport.ImportDate.ToShortDateString(),
                         regImport.ImportRate,
                         regImport.ImportValue.ToString(),
                         regImport.ImportFullNumber,
                         regImport.ImportFullName,
                         regImport.ImportNote);
                }
                else if (_importFormat.Count == CounterRegistrationImport.AskueLongFormatColumns().Count)
                {
                    _dt.Rows.Add(
                         regImport.ImportOrdinalNumber,
                         regImport.ImportPlace,
                         regImport.ImportAddress,
                         regImport.ImportTp,
                         regImport.ImportFullName,
                         regImport.ImportFullNumber,
                         regImport.ImportOrganization,
                         regImport.ImportKt,
                         regImport.ImportRate,
                         regImport.ImportValue.ToString(),
                         regImport.ImportKtValue,
                         regImport.ImportDate.ToShortDateString(),
                         regImport.ImportCounterNumber,
                         regImport.ImportCounterType,
                         regImport.ImportRegisteredCount,
                         regImport.ImportNote,
                         regImport.ImportDdmA,
                         regImport.ImportDdmB,
                         regImport.ImportDdmC,
                         regImport.ImportDdmCondition);
                }
                else
                {
                    // Any other column count is treated as the site format, whose five columns
                    // hold database name, account, counter id, date and value.
                    _dt.Rows.Add(regImport.ImportDataBaseName, regImport.ImportFullNumber, regImport.ImportCounterId, regImport.ImportDate.ToShortDateString(), regImport.ImportValue.ToString());
                }
                // Rows.Add left the extra status column unset, so it is filled on the last row by
                // its name. A positive CounterRegistrationId means the reading was entered.
                _dt.Rows.Cast<DataRow>().Last()[IsImportedColumnName] = regImport.CounterRegistration.CounterRegistrationId > 0 ? IsImportedText : IsNotImportedText;
            }
        }

        /// <summary>
        /// Формирования List CounterRegistrationImport из заполненного DataTable показаниями из выбранного файла и Заполнение ListView формы выбранного файла.
        /// </summary>
        private void LoadNViewImportData()
        {
            _counterRegistrationImportList = new List<CounterRegistrationImport>();

            // Same numbering as in the parse loop: the first data row reports as 2, matching its
            // line in the file when the header is the first line.
            _fileImportErrorRowNumber = 1;
            foreach (DataRow counterRegRow in _dt.Rows)
            {
                _fileImportErrorRowNumber++;
                var counterReg = new CounterRegistrationImport();
                // In the Amgu format, number and type share one cell and are split at the first
                // space. "123 ABC-2" gives the number "123" and, via Substring past the number and
                // its space, the type "ABC-2". A cell without a space makes Substring throw, and
                // the load handler reports the row.
                var counterNumber = _importFormat.Count == CounterRegistrationImport.AskueAmguFormatColumns().Count
                                         ? counterRegRow["CounterNumberColumn"].ToString().Split(' ')[0]
                                         : _importFormat.Count == CounterRegistrationImport.AskueLongFormatColumns().Count
                                         ? counterRegRow["CounterNumberColumn"].ToString()
                                         : string.Empty;
                var counterType = _importFormat.Count == CounterRegistrationImport.AskueAmguFormatColumns().Count
                                           ? counterRegRow["CounterNumberColumn"].ToString().Substring(counterNumber.Length + 1).Trim()
                                           : _importFormat.Count == CounterRegistrationImport.AskueLongFormatColumns().Count
                                           ? counterRegRow["CounterTypeColumn"].ToString()
                                           : string.Empty;

                // CounterRegistrationFieldSet returns an empty string for keys the active format
                // lacks, so each format fills only the fields it has.
                counterReg.ImportDataBaseName = CounterRegistrationFieldSet("DataBaseNameColumn", counterRegRow);
                counterReg.ImportOrdinalNumber = CounterRegistrationFieldSet("OrdinalNumberColumn", counterRegRow);
                counterReg.ImportPlace = CounterRegistrationFieldSet("PlaceColumn", counterRegRow);
                counterReg.ImportAddress = CounterRegistrationFieldSet("AddressColumn", counterRegRow);
                counterReg.ImportTp = CounterRegistrationFieldSet("TpColumn", counterRegRow);
                counterReg.ImportFullName = CounterRegistrationFieldSet("FullNameColumn", counterRegRow);
                counterReg.ImportFullNumber = CounterRegistrationFieldSet("FullNumberColumn", counterRegRow);
                counterReg.ImportCounterId = CounterRegistrationFieldSet("CounterIdColumn", counterRegRow);
                counterReg.ImportOrganization = CounterRegistrationFieldSet("OrganizationColumn", counterRegRow);
                counterReg.ImportKt = CounterRegistrationFieldSet("KtColumn", counterRegRow);
                counterReg.ImportRate = CounterRegistrationFieldSet("RateColumn", counterRegRow);
                counterReg.ImportKtValue = CounterRegistrationFieldSet("KtValueColumn", counterRegRow);
                counterReg.ImportRegisteredCount = CounterRegistrationFieldSet("RegisteredCountColumn", counterRegRow);
                counterReg.ImportNote = CounterRegistrationFieldSet("NoteColumn", counterRegRow);
                counterReg.ImportDdmA = CounterRegistrationFieldSet("DdmAColumn", counterRegRow);
                counterReg.ImportDdmB = CounterRegistrationFieldSet("DdmBColumn", counterRegRow);
                counterReg.ImportDdmC = CounterRegistrationFieldSet("DdmCColumn", counterRegRow);
                counterReg.ImportDdmCondition = CounterRegistrationFieldSet("DdmConditionColumn", counterRegRow);

                // Both ',' and '.' become the current culture's decimal separator before
                // conversion, so "12.5" and "12,5" both give 12.5.
                counterReg.ImportValue = Convert.ToDecimal(counterRegRow["ValueColumn"].ToString().Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                // The date text is parsed with the current culture.
                counterReg.ImportDate = Convert.ToDateTime(counterRegRow["DateColumn"]);
                counterReg.ImportCounterNumber = counterNumber;
                counterReg.ImportCounterType = counterType;
                // The column count is stored with the record; together with FileName and the month
                // of the date, it is how stored files are told apart.
                counterReg.ImportFormatColumnCount = _importFormat.Count;
                // FileName is empty when no file was chosen.
                counterReg.FileName = _fileInfo != null ? _fileInfo.Name : string.Empty;
                // The record returned by the exchange service is what gets listed, not the parsed
                // object. Its Id, Counter, AccountFullNumber and CounterRegistration are what
                // later steps read.
                _counterRegistrationImport = _presenter.GetExchangeService.ObtainCounterRegistrationImport(counterReg);
                _counterRegistrationImportList.Add(_counterRegistrationImport);
            }
            // Reset so later exceptions carry no row number.
            _fileImportErrorRowNumber = -1;
            // The stored-file list is reloaded before the import list is built.
            FillCounterRegistrationFiles();
            FillCounterRegistrationListView();
        }

        /// <summary>
        /// Reads a column of the parse table by key, or returns an empty string when the active
        /// format has no such column.
        /// </summary>
        private string CounterRegistrationFieldSet(string counterRegImportColumnName, DataRow row)
        {
            if (!_dt.Columns.Contains(counterRegImportColumnName))
            {
                return string.Empty;
            }
            return row[counterRegImportColumnName].ToString();
        }

        /// <summary>
        /// Найти предшествующее показание реестра для определенного класса (Needle) счетчика для определенного лицевого ( получение показания до или в месяц предыдущий к месяцу импорта. В том чиле и в текущем будщем с учётом показания реестра считающегося последним при сортировке по дате )
        /// </summary>
        /// <param name="counterReg">Выбанное из List импортированное показание.</param>
        /// <param name="counter">Выбранный счетчик в Прометее для этого лицевого счета</param>
        /// <returns>Предшествующее показание счетчика или null, если его нет.</returns>
        private CounterRegistration GetCounterLastRegistrationBeforeImport(CounterRegistrationImport counterReg, Counter counter)
        {
            // Keeps registrations dated before the first day of the month after the import month,
            // that is, up to the end of the import month.
            var counterRegistrations = _presenter.GetCounterService.GetCounterRegistrations(counter.Id).
                                                Where(creg => creg.Date < new DateTime(counterReg.ImportDate.Year, counterReg.ImportDate.Month, 1).AddMonths(1)).ToList();
            // If none remain, or at least one lies outside the import month, the result is the
            // newest registration before _importCounterRegMonthFirstDay, or null if there is none.
            // With readings in February and March for a March import, the February one is
            // returned. Only when every kept reading is in the import month is the earliest of
            // them returned.
            if (counterRegistrations.Count <= 0 || counterRegistrations.Count(creg => creg.Date.Year != counterReg.ImportDate.Year || creg.Date.Month != counterReg.ImportDate.Month) != 0)
            {
                return counterRegistrations.Where(creg => creg.Date < _importCounterRegMonthFirstDay).OrderByDescending(creg => creg.Date).FirstOrDefault();
            }
            return counterRegistrations.OrderBy(creg => creg.Date).First();
        }

        /// <summary>
        /// Заполнить Ргистраную форму
        /// </summary>
        private void FillCounterRegistrationListView()
        {
            try
            {
                // Drawing is suspended during the rebuild; the finally block resumes it on every
                // path.
                lvImportCounterRegistration.BeginUpdate();
                lvImportCounterRegistration.SuspendLayout();
                // An empty list returns here and leaves the current items and columns as they are;
                // the finally block still updates the buttons.
                if (_counterRegistrationImportList.Count < 1)
                {
                    return;
                }

                // Clear removes columns as well as items, because the column set depends on the
                // format.
                lvImportCounterRegistration.Clear();

                foreach (var regColumn in _importFormat)
                {
                    // The key becomes the column name and the value the header text.
                    lvImportCounterRegistration.Columns.Add(regColumn.Key, regColumn.Value);
                }

                // Two extra columns follow the format's own: entered status and import error.
                lvImportCounterRegistration.Columns.Add(IsImportedColumn, IsImportedColumnName);
                lvImportCounterRegistration.Columns.Add(ImportErrorTextColumn, ImportErrorTextColumnName);

                foreach (var counterReg in _counterRegistrationImportList)
                {
                    ListViewItem regItem;
                    // Sub-items are added in the format's column order. The Amgu branch shows
                    // number and type together in one cell, as they appear in the file.
                    if (_importFormat.Count == CounterRegistrationImport.AskueAmguFormatColumns().Count)
                    {
                        regItem = new ListViewItem(counterReg.ImportAddress);
                        regItem.SubItems.Add(string.Format("{0} {1}", counterReg.ImportCounterNumber, counterReg.ImportCounterType));
                        regItem.SubItems.Add(counterReg.ImportDate.ToShortDateString());
                        regItem.SubItems.Add(counterReg.ImportRate);
                        regItem.SubItems.Add(counterReg.ImportValue.ToString());
                        regItem.SubItems.Add(counterReg.ImportFullNumber);
                        regItem.SubItems.Add(counterReg.ImportFullName);
                        regItem.SubItems.Add(counterReg.ImportNote);
                    }
                    else if (_importFormat.Count == CounterRegistrationImport.AskueLongFormatColumns().Count)
                    {
                        regItem = new ListViewItem(counterReg.ImportOrdinalNumber);
                        regItem.SubItems.Add(counterReg.ImportPlace);
                        regItem.SubItems.Add(counterReg.ImportAddress);
                        regItem.SubItems.Add(counterReg.ImportTp);
                        regItem.SubItems.Add(counterReg.ImportFullName);
                        regItem.SubItems.Add(counterReg.ImportFullNumber);
                        regItem.SubItems.Add(counterReg.ImportOrganization);
                        regItem.SubItems.Add(counterReg.ImportKt);
                        regItem.SubItems.Add(counterReg.ImportRate);
                        regItem.SubItems.Add(counterReg.ImportValue.ToString());
                        regItem.SubItems.Add(counterReg.ImportKtValue);
                        regItem.SubItems.Add(counterReg.ImportDate.ToShortDateString());
                        regItem.SubItems.Add(counterReg.ImportCounterNumber);
                        regItem.SubItems.Add(counterReg.ImportCounterType);
                        regItem.SubItems.Add(counterReg.ImportRegisteredCount);
                        regItem.SubItems.Add(counterReg.ImportNote);
                        regItem.SubItems.Add(counterReg.ImportDdmA);
                        regItem.SubItems.Add(counterReg.ImportDdmB);
                        regItem.SubItems.Add(counterReg.ImportDdmC);
                        regItem.SubItems.Add(counterReg.ImportDdmCondition);
                    }
                    else
                    {
                        regItem = new ListViewItem(counterReg.ImportDataBaseName);
                        regItem.SubItems.Add(counterReg.ImportFullNumber);
                        regItem.SubItems.Add(counterReg.ImportCounterId);
                        regItem.SubItems.Add(counterReg.ImportDate.ToShortDateString());
                        regItem.SubItems.Add(counterReg.ImportValue.ToString());
                    }

                    // Named sub-items let later code address them as SubItems[IsImportedColumn]
                    // whatever the format's column count.
                    regItem.SubItems.Add(new ListViewItem.ListViewSubItem
                    {
                        Name = IsImportedColumn,
                        Text = counterReg.CounterRegistration.CounterRegistrationId > 0 ? IsImportedText : IsNotImportedText,
                    });
                    regItem.SubItems.Add(new ListViewItem.ListViewSubItem
                    {
                        Name = ImportErrorTextColumn,
                        Text = string.Empty,
                    });
                    // The Tag holds the same record object as _counterRegistrationImportList;
                    // selection, linking and bulk import read it back from here.
                    regItem.Tag = counterReg;
                    regItem.ToolTipText = string.Format("CounterRegImportId: {0}", counterReg.Id);
                    lvImportCounterRegistration.Items.Add(regItem);
                    // Records without a linked counter are painted red and get no value check.
                    if (counterReg.Counter.Id <= 0)
                    {
                        regItem.BackColor = _colorEmpty;
                        continue;
                    }
                    // Sets the month field that GetCounterLastRegistrationBeforeImport reads.
                    _importCounterRegMonthFirstDay = new DateTime(counterReg.ImportDate.Year, counterReg.ImportDate.Month, 1);
                    var counterLastRegistratin = GetCounterLastRegistrationBeforeImport(counterReg, counterReg.Counter);
                    // White when there is no earlier reading or the imported value is not below
                    // it, pink otherwise. A previous 120 and an import of 118 give pink; 120 and
                    // 120 give white.
                    regItem.BackColor = counterLastRegistratin == null || counterLastRegistratin.Value <= counterReg.ImportValue ? _colorRightRelationship : _colorWrongRelationship;
                }

                lvImportCounterRegistration.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                // The first record's date; the load handlers show it in dtpFoundDate.
                _fileDate = _counterRegistrationImportList.Count > 0 ? _counterRegistrationImportList[0].ImportDate.Date : _fileDate;
                // Counts are refreshed here so the button states set in finally use the new
                // _countRightRelationship.
                DisplayStatusRows();
                // For file formats, the first row that is not white is selected automatically.
                // Site records cannot be linked on this tab, so no row is selected for them.
                if (_importFormat.Count != CounterRegistrationImport.SiteFormatColumns().Count)
                {
                    btnCounterRegsitration2CounterNext_Click(null, new EventArgs());
                }
            }
            catch (Exception err)
            {
                // Any failure while building shows the message and empties the list, items and
                // columns.
                MessageBoxConstant.ImportFileAbort(ExceptionMessagePart + err.Message);
                lvImportCounterRegistration.Clear();
            }
            finally
            {
                lvImportCounterRegistration.ResumeLayout();
                lvImportCounterRegistration.EndUpdate();
                StateCounterRegsitrationEdit();
            }
        }

        /// <summary>
        /// Заполнить форму списка с лицевыми и их соответствующими счетчиками.
        /// </summary>
        private void FillCounterToLinkListView()
        {
            // The cursor is reset after the finally block only when no exception escaped; callers
            // catch and report.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Sets the month field for the previous-reading lookups in the loop below.
                _importCounterRegMonthFirstDay = new DateTime(_counterRegistrationImport.ImportDate.Year, _counterRegistrationImport.ImportDate.Month, 1);
                // Counters of the picked account, excluding average and group counters, whose
                // period overlaps the import month: installed before the next month starts and not
                // removed before this one begins. For a March import, a counter removed on 5 March
                // stays and one removed on 28 February is dropped, unless it is already the
                // record's linked counter.
                _counterToLinkList =  _presenter.GetCounterService.GetFlatCounters(accountPicker.AccountFullNumber.AccountId).
                                            Where(counter => !counter.IsAverage && !counter.IsGroupBase && !counter.IsGroupPart && (counter.PeriodStartDate < _importCounterRegMonthFirstDay.AddMonths(1) && counter.PeriodEndDate >= _importCounterRegMonthFirstDay || counter.Id == _counterRegistrationImport.Counter.Id)).ToList();
                
                lvCounterToLink.BeginUpdate();
                lvCounterToLink.SuspendLayout();
                lvCounterToLink.Items.Clear();

                foreach (var counter in _counterToLinkList)
                {
                    var counterItem = lvCounterToLink.Items.Add(new ListViewItem(counter.Name));
                    // Last reading before the import; it fills the last column and is left empty
                    // when there is none.
                    var cr = GetCounterLastRegistrationBeforeImport(_counterRegistrationImport, counter);
                    // Service is replaced by the one fetched by its id, whose Name fills the
                    // service column; only Service.Id is needed beforehand.
                    counter.Service = _presenter.GetServiceService.GetServiceByServiceId(counter.Service.Id);

                    counterItem.SubItems.Add(counter.Number);
                    counterItem.SubItems.Add(counter.Service.Name);
                    counterItem.SubItems.Add(counter.PeriodStartDate.ToShortDateString());
                    counterItem.SubItems.Add(counter.PeriodEndDate.ToShortDateString());
                    counterItem.SubItems.Add(cr != null ? cr.Value.ToString() : string.Empty);
                    // The counter object in the Tag is what the link handler and the counter
                    // selection handler read back.
                    counterItem.Tag = counter;
                    // The counter already linked to the selected record is highlighted; the others
                    // keep the default colour.
                    counterItem.BackColor = counter.Id == _counterRegistrationImport.Counter.Id ? _colorCounterLinked : counterItem.BackColor;
                    counterItem.ToolTipText = string.Format("CounterId: {0}", counter.Id);
                }
            }
            finally
            {
                lvCounterToLink.ResumeLayout();
                lvCounterToLink.EndUpdate();
            }
            Cursor.Current = Cursors.Default;
        }

        private void FillCounterRegistrationFiles()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                lvCounterToLink.BeginUpdate();
                lvCounterToLink.SuspendLayout();

                lvFileNames.Items.Clear();
                _files = new DataTable();
                // _files is reloaded on every call, and the Excel duplicate check reads it in full
                // whatever the year filter.
                _files = _presenter.GetExchangeService.GetCounterRegistrationImportFiles();
                foreach (DataRow rowFile in _files.Rows)
                {
                    var date_file = rowFile["file_date"].ToString();
                    // With the year filter off, every file is listed; with it on, only files whose
                    // file_date Base.InCurrentYear accepts. The filter affects only the view, not
                    // _files.
                    if (rbCurrentYear.Checked == false || Infrastructure.Interface.Constants.Base.InCurrentYear(DateTime.Parse(date_file)))
                    {
                        // Stored file names and dates come from the service as text; count fields
                        // are shown as returned.
                        var fileItem = new ListViewItem((string)rowFile["file_name"]);
                        fileItem.SubItems.Add(date_file);
                        fileItem.SubItems.Add(rowFile["count_row"].ToString());
                        fileItem.SubItems.Add(rowFile["count_imported"].ToString());
                        fileItem.SubItems.Add(rowFile["import_date"].ToString());
                        fileItem.SubItems.Add(rowFile["count_column"].ToString());
                        // The DataRow in the Tag gives the export, load and delete handlers the
                        // file_name, file_date and count_column that identify a stored file.
                        fileItem.Tag = rowFile;
                        lvFileNames.Items.Add(fileItem);
                        StateCounterRegsitrationImportFileEdit();
                    }
                }

                lvCounterToLink.ResumeLayout();
                lvCounterToLink.EndUpdate();
            }
            catch (Exception err)
            {
                Cursor.Current = Cursors.Default;
                // A failure leaves the file list as far as it got and reports the error.
                Informant.ShowError(err);
            }
            Cursor.Current = Cursors.Default;
        }

        #region EventLink2CounterFormatch
        /// <summary>
        /// Обработчик события: изменился лицевой счет.
        /// Выбрали въ AccountPicker по названию лицевого и поменяли в форме.
        /// </summary>
        public void AccountIdSelectedHandler(object sender, EventArgs e)
        {
            try
            {
                // Acts only when exactly one import row is selected, because the counter list is
                // built for _counterRegistrationImport.
                if (lvImportCounterRegistration.SelectedItems.Count != 1)
                {
                    return;
                }
                
                // Rebuilds the counter list for the newly picked account.
                FillCounterToLinkListView();
                // Moves focus to the likely next action: unlink when the row already has a
                // counter, link when it is red.
                if (lvImportCounterRegistration.SelectedItems[0].BackColor != _colorEmpty)
                {
                    btnCounterRegsitration2CounterUnLink.Focus();
                    return;
                }
                btnCounterRegsitration2CounterLink.Focus();
            }
            catch (Exception err)
            {
                Informant.ShowError(err);
            }
        }

        /// <summary>
        /// Обработчик события: изменился адрес. Поменялся выбор на форме AccountPicker
        /// </summary>
        public void AddressChangedHandler(object sender, EventArgs e)
        {
            try
            {
                if (lvImportCounterRegistration.SelectedItems.Count != 1)
                {
                    return;
                }

                // When no account is chosen any more, the stale counter list is cleared and the
                // buttons recomputed.
                if (accountPicker.AccountId <= 0 && lvCounterToLink.Items.Count != 0)
                {
                    lvCounterToLink.Items.Clear();
                    StateCounterRegsitrationEdit();
                }

                if (lvImportCounterRegistration.SelectedItems[0].BackColor != _colorEmpty)
                {
                    btnCounterRegsitration2CounterUnLink.Focus();
                    return;
                }
                btnCounterRegsitration2CounterLink.Focus();
            }
            catch (Exception err)
            {
                Informant.ShowError(err);
            }
        }
        #endregion

        #endregion

        #region EventFormControl

        #region EditMainForm
        /// <summary>
        /// Загрузка файла показаний счетчиков и заполнение формы для бработки показаний счетчиков
        /// </summary>
        private void btnCounterRegistrationLoadFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter admits xls, xlsx, csv and txt; everything but .txt goes through
                // Excel.
                var importCounterDialog = new OpenFileDialog { Filter = @"Файлы Excel, Csv, txt|*.xls;*.xlsx;*.csv;*.txt", Title = "Загрузка файла" };
                if (importCounterDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                // Kept in a field because parsing, the duplicate check and the import records all
                // read it.
                _fileInfo = new FileInfo(importCounterDialog.FileName);

                // A .txt file bypasses the import records: its readings go straight to the counter
                // service and are shown on the third tab. The date box shows the month after the
                // last charge.
                if (_fileInfo.Extension == ".txt")
                {

                    ParseTxtFileToList();
                    dtpFoundDate.Value = _maxLcd.AddMonths(1);
                    tbFileNamePathImport.Text = _fileInfo.FullName;
                    return;
                }

                if (!ImportFromFile()) // Дата файла использует тулько в случае успешной загрузки данных.
                {
                    return;
                }
                // Tab 0 holds the import list just filled.
                tcCounterRegistration.SelectTab(0);
                tbFileNamePathImport.Text = _fileInfo.FullName;
                dtpFoundDate.Value = _fileDate;
            }
            catch (Exception err)
            {
                // The row number is appended only while it is positive, that is, when the failure
                // came in the middle of a row loop.
                MessageBoxConstant.ImportFileAbort(string.Format("{0}{1}{2}", ExceptionMessagePart, err.Message,
                                    _fileImportErrorRowNumber > 0 ? "\r\nПримерный номер строки с ошибкой в файле: " + _fileImportErrorRowNumber : string.Empty));
                // Deselecting each row raises the selection handler, which clears the detail
                // fields and resets the buttons.
                foreach (ListViewItem item in lvImportCounterRegistration.SelectedItems)
                {
                    item.Selected = false;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Загрузка показаний из личного кабинета и заполнение формы для бработки показаний счетчиков
        /// </summary>
        private void btnCounterRegistrationLoadFromSite_Click(object sender, EventArgs e)
        {
            try
            {
                // Emptied up front so an earlier count does not linger on this label.
                labelCounterRegistrationFromSite.Text = "";
                if (!MessageBoxConstant.ImportFromDataBaseConfirm("личного кабинета", "показания за текущий месяц"))
                { return; }

                Cursor.Current = Cursors.WaitCursor;
                // The reading date is the day after the last charge date from settings, and it is
                // also what picks the month sent to the portal.
                dtpFoundDate.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
                // Ten-minute timeouts on the JSON client, for both the request and reading the
                // response.
                var client = new JsonServiceClient(BaseUrl4WebServerAccountCounter) { Timeout = TimeSpan.FromMinutes(10), ReadWriteTimeout = TimeSpan.FromMinutes(10) };
                var databaseName = _presenter.GetSettingService.GetCurrentDbName();
                // The month is cut from the short date text. With a dd.MM.yyyy pattern, characters
                // 3 to 9 are MM.yyyy, which is sent as MM-yyyy; another short date pattern yields
                // a different string.
                var databaseMonthWeb = new DataBaseMonthWeb(databaseName, dtpFoundDate.Value.ToShortDateString().Substring(3, 7).Replace(".", "-"));
                // The portal returns the month's readings as a list, which is passed to the
                // counter service as it is.
                var counterRegistrationsFromSite = client.Post<List<CounterRegistrationWeb>>("/api/get_counter_registrations/", databaseMonthWeb);
                // The result table holds, per row, a counter id in column 0, and in column 1
                // either the new registration id or an error text.
                var result = _presenter.GetCounterService.AddCounterRegistrationWeb(counterRegistrationsFromSite, "Импорт из личного кабинета.");
                // Each reading takes the result of the rows with its CounterId. If several rows
                // match, the last one wins; a reading with no matching row keeps its Result
                // unchanged.
                foreach (CounterRegistrationWeb cRW in counterRegistrationsFromSite)
                {
                    foreach (DataRow row in result.Rows)
                    {
                        if (Convert.ToInt64(row[0]) == cRW.CounterId)
                        {
                            long id;
                            if (long.TryParse(row[1].ToString(), out id))
                            {
                                cRW.Result = "Показание добавлено ID=" + id;
                            }
                            else
                            {
                                cRW.Result = "Ошибка:" + row[1];
                            }
                        }
                    }
                }

                // The object list on the third tab is refilled with the readings and their
                // results.
                olCounterRegistrationFromSite.ClearObjects();
                olCounterRegistrationFromSite.Refresh();
                olCounterRegistrationFromSite.BeginUpdate();
                olCounterRegistrationFromSite.Objects = counterRegistrationsFromSite;
                olCounterRegistrationFromSite.EndUpdate();
                if (counterRegistrationsFromSite.Count < 1)
                {
                    Informant.ShowInformation("В личном кабинете нет показаний счетчиков для импорта.");
                }
                else
                {
                    Informant.ShowInformation("Импорт показаний счетчиков из личного кабинета завершён.");
                }

                // The third tab shows what the portal returned and what the service made of it.
                tcCounterRegistration.SelectTab(2);
            }
            catch (Exception err)
            {
                MessageBoxConstant.ImportFromDataBaseAbort("личного кабинета", ExceptionMessagePart + err.Message);

                foreach (ListViewItem item in lvImportCounterRegistration.SelectedItems)
                {
                    item.Selected = false;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;

            }
        }
        #endregion //Основные кнопки и переменные формы

        #region EventCounterRegistrationListView

        /// <summary>
        /// Заполнение элементов формы edit при выборе в ListView нового показания.
        /// </summary>
        private void lvImportCounterRegistration_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Exactly one row: the detail fields are filled from the record in its Tag.
            if (lvImportCounterRegistration.SelectedItems.Count == 1)
            {
                try
                {
                    _counterRegistrationImport = (CounterRegistrationImport)lvImportCounterRegistration.SelectedItems[0].Tag;
                    tbImportAddress.Text = _counterRegistrationImport.ImportAddress;
                    tbImportFullNumber.Text = _counterRegistrationImport.ImportFullNumber;
                    tbImportCounterId.Text = _counterRegistrationImport.ImportCounterId;
                    // The name box receives the counter type.
                    tbImportCounterName.Text = _counterRegistrationImport.ImportCounterType;
                    tbImportCounterNumber.Text = _counterRegistrationImport.ImportCounterNumber;
                    tbImportRate.Text = _counterRegistrationImport.ImportRate;
                    // A record already tied to an account sets the picker to that account.
                    // Otherwise the picker is asked to find the account by the full number from
                    // the file. The counter list is left to AccountIdSelectedHandler, run when the
                    // picker reports a selected account.
                    if (_counterRegistrationImport.AccountFullNumber.AccountId > 0)
                    {
                        accountPicker.AccountFullNumber = _counterRegistrationImport.AccountFullNumber;
                    }
                    else
                    {
                        accountPicker.SetByFullNumberId = _counterRegistrationImport.ImportFullNumber;
                    }
                }
                catch (Exception err)
                {
                    Informant.ShowError(err);
                }
            }
            else
            {
                // With no single selection, the fields, picker and counter list are cleared, and
                // the record is replaced by an empty one. StateCounterRegsitrationEdit then sees a
                // non-null record with no account or counter.
                ClearInfoFromFileText();
                accountPicker.SelectDefaultAddress();
                lvCounterToLink.Items.Clear();
                _counterRegistrationImport = new CounterRegistrationImport();
            }
            StateCounterRegsitrationEdit();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Вывести сообщение для пользователя с объяснением значений кнопок загрузки файла.
        /// </summary>
        private void btnCounterRegistrationLoadMethodHelp_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Способы импорта показаний счетчиков",
                string.Format("1. Загрузить из файла: импорт показаний для Тернея из файла, сформированного программой \"АСКУэ\"{0}2. Загрузить из системы \"Город\": импорт за текущий отчетный месяц (для этого нужно загрузить txt файл) 3. Загрузить из личного кабинета: импорт за текущий отчетный месяц ", "\r\n\r\n"));
        }
        #endregion

        #region EventCounterToLinkListView
        /// <summary>
        /// Найти первый не связанный реестр начиная с выбранного в ListView.
        /// Если связанные идут подряд - то рассматриваются только первый и последний связанный.
        /// Если совпал последний и первый (связаны все), то выделяется первый.
        /// </summary>
        private void btnCounterRegsitration2CounterNext_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Starts just after the selected row, or at 0 with no selection.
                var nextIndexDefine = lvImportCounterRegistration.SelectedItems.Count == 1 ? lvImportCounterRegistration.SelectedItems[0].Index + 1 : 0;

                // Examines at most Count - 1 rows, wrapping past the end: with 5 rows and row 3
                // selected, it looks at 4, 0, 1 and 2. A one-row list is not examined.
                for (var i = 1; i < lvImportCounterRegistration.Items.Count; i++)
                {
                    if (nextIndexDefine == lvImportCounterRegistration.Items.Count)
                    {
                        nextIndexDefine = 0;
                    }

                    // White rows are settled and skipped. The first red or pink row is selected,
                    // which raises the selection handler and fills the details.
                    if (lvImportCounterRegistration.Items[nextIndexDefine].BackColor == _colorRightRelationship)
                    {
                        nextIndexDefine++;
                        // On the last pass, with every examined row white, only the button states
                        // are refreshed.
                        if (i == lvImportCounterRegistration.Items.Count - 1)
                        {
                            StateCounterRegsitrationEdit();
                        }
                        continue;
                    }
                    lvImportCounterRegistration.Items[nextIndexDefine].Selected = true;
                    lvImportCounterRegistration.Focus();
                    lvImportCounterRegistration.EnsureVisible(lvImportCounterRegistration.Items[nextIndexDefine].Index);
                    // Focus goes to the picker's account box so the user can enter the account for
                    // this row.
                    accountPicker.SetAccountIdFocus();
                    return;
                }

            }
            catch (Exception err)
            {
                Informant.ShowError(err);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Выбор показания для удаления связки лицевого счета и соответствующего счетчика
        /// </summary>
        private void btnCounterRegsitration2CounterUnLink_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The change is sent on a clone with an empty account and counter id 0, so the
                // listed record stays untouched if the service refuses.
                var counterRegTmp = (CounterRegistrationImport)_counterRegistrationImport.Clone();
                counterRegTmp.AccountFullNumber = new AccountFullNumber();
                counterRegTmp.Counter = new FlatCounter { Id = 0 };
                var messageText = _presenter.GetExchangeService.UpdateCounterRegistrationImport(counterRegTmp);
                // An empty message means success; any other text is the refusal shown below.
                if (messageText == string.Empty)
                {
                    // Only now is the listed record reset. This comes before
                    // ResetImportInfoColumnsText and FillCounterToLinkListView, which both read
                    // it.
                    _counterRegistrationImport.AccountFullNumber = new AccountFullNumber();
                    _counterRegistrationImport.Counter = new FlatCounter();
                    // Red marks the row as unlinked for the statistics, the Next search and the
                    // bulk import.
                    lvImportCounterRegistration.SelectedItems[0].BackColor = _colorEmpty;
                    ResetImportInfoColumnsText();
                    FillCounterRegistrationFiles();
                    FillCounterToLinkListView();
                    DisplayStatusRows();
                    // Every counter row is set back to the default colour and deselected.
                    foreach (ListViewItem countToLinkItem in lvCounterToLink.Items)
                    {
                        countToLinkItem.BackColor = _colorRightRelationship;
                        countToLinkItem.Selected = false;
                    }
                    StateCounterRegsitrationEdit();
                    return;
                }
                MessageBoxConstant.DeleteAbort("привязки показания", messageText);
            }
            catch (Exception err)
            {
                Informant.ShowError(err);
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region EventImportRegTableControll
        /// <summary>
        /// Выбор в ListView кликнули и выбрали показания на форме счетчики в Прометее
        /// </summary>
        private void lvCounterToLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (lvCounterToLink.SelectedItems.Count == 1)
                {
                    // The selected counter is kept for the link-button check; an empty counter
                    // stands for no selection.
                    _counterToLink = (FlatCounter)lvCounterToLink.SelectedItems[0].Tag;
                }
                else
                {
                    _counterToLink = new FlatCounter();
                }
                StateCounterRegsitrationEdit();
            }
            catch (Exception err)
            {
                Informant.ShowError(err);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Нажатие на кнопку привязки счётчика к лицевому счёту 
        /// </summary>
        private void btnCounterRegsitration2CounterLink_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The link is sent on a clone carrying the picked account and counter, so the
                // listed record stays untouched if the service refuses.
                var counterRegTmp = (CounterRegistrationImport)_counterRegistrationImport.Clone();
                counterRegTmp.AccountFullNumber = accountPicker.AccountFullNumber;
                // The link button is enabled only when exactly one counter row is selected, which
                // this index relies on.
                counterRegTmp.Counter = (FlatCounter)lvCounterToLink.SelectedItems[0].Tag;

                var messageText = _presenter.GetExchangeService.UpdateCounterRegistrationImport(counterRegTmp);
                if (messageText == string.Empty)
                {
                    // After success the listed record takes the same account and counter as the
                    // clone.
                    _counterRegistrationImport.AccountFullNumber = accountPicker.AccountFullNumber;
                    _counterRegistrationImport.Counter = (FlatCounter)lvCounterToLink.SelectedItems[0].Tag;
                    // Sets the month field before the previous-reading lookup.
                    _importCounterRegMonthFirstDay = new DateTime(_counterRegistrationImport.ImportDate.Year, _counterRegistrationImport.ImportDate.Month, 1);
                    var counterLastRegistratin = GetCounterLastRegistrationBeforeImport(_counterRegistrationImport, _counterRegistrationImport.Counter);
                    // Same colour rule as when the list is built: white unless the previous
                    // reading exceeds the imported value.
                    lvImportCounterRegistration.SelectedItems[0].BackColor = counterLastRegistratin == null || counterLastRegistratin.Value <= _counterRegistrationImport.ImportValue ? _colorRightRelationship : _colorWrongRelationship;
                    // A new link clears any earlier entered status: the status cell becomes not
                    // entered and CounterRegistrationId becomes 0.
                    ResetImportInfoColumnsText();
                    FillCounterRegistrationFiles();
                    FillCounterToLinkListView();
                    DisplayStatusRows();
                    // When every row is now white, nothing is left to link, so the selection
                    // handler is rerun to refresh the details. Otherwise the next red or pink row
                    // is selected.
                    if (_countRightRelationship == lvImportCounterRegistration.Items.Count)
                    {
                        lvImportCounterRegistration_SelectedIndexChanged(null, new EventArgs());
                    }
                    else
                    {
                        btnCounterRegsitration2CounterNext_Click(null, new EventArgs());
                    }
                    return;
                }
                MessageBoxConstant.AddAbort("привязки показания", messageText);
            }
            catch (Exception err)
            {
                Informant.ShowError(err);
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region EventCounterRegImport

        /// <summary>
        /// Внести в базу данных редактора счетчиков в таблицу "Показания" все ВЫБРАННЫЕ ИМПОРТИРОВАННЫЕ с присоединенным счётчиком 
        /// </summary>
        private void btnCounterRegistrationImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Candidate ids are the rows painted white whose record has no entered
                // registration yet (CounterRegistrationId <= 0); pink and red rows are never sent.
                var countersCounterRegistrationImportIds = lvImportCounterRegistration.Items.Cast<ListViewItem>().
                                        Where(regItem => regItem.BackColor == _colorRightRelationship).Select(regItem => (CounterRegistrationImport)regItem.Tag).
                                        Where(reg => reg.CounterRegistration.CounterRegistrationId <= 0).Select(reg => reg.Id).ToArray();
                if (countersCounterRegistrationImportIds.Length == 0)
                {
                    MessageBoxConstant.AddAbort("показаний", "Все корректные показания уже внесены ранее");
                    return;
                }
                if (!MessageBoxConstant.CreateConfirm("Будут внесены показания в редакторе счетчиков", "показания"))
                {
                    return;
                }
                var resultAddCounterRegistrationImportTable = _presenter.GetExchangeService.AddCounterRegistrationImport(countersCounterRegistrationImportIds);
                // A table with no columns is taken as a failure of the database function.
                if (resultAddCounterRegistrationImportTable.Columns.Count < 1)
                {
                    MessageBoxConstant.AddAbort("показаний", "Произошла ошибка в функции импорта показаний в базе данных");
                    return;
                }
                // Each result row carries counter_registration_import_id and result_text. Text
                // that parses as a long is the new registration id; anything else is an error
                // message, written into the row's error cell.
                foreach (DataRow result in resultAddCounterRegistrationImportTable.Rows)
                {
                    foreach (ListViewItem regItem in lvImportCounterRegistration.Items)
                    {
                        var counterreg = (CounterRegistrationImport)regItem.Tag;
                        if (counterreg.Id != Convert.ToInt64(result["counter_registration_import_id"].ToString()))
                        {
                            continue;
                        }

                        long counterRegistrationId;
                        if (long.TryParse(result["result_text"].ToString(), out counterRegistrationId)) // Информация о добавленном показании вытаскиваем из строки с result_text "{counter_registration_id}"
                        {
                            counterreg.CounterRegistration.CounterRegistrationId = counterRegistrationId;
                            regItem.SubItems[IsImportedColumn].Text = IsImportedText;
                        }
                        else
                        {
                            regItem.SubItems[ImportErrorTextColumn].Text = result["result_text"].ToString();
                        }
                    }
                }
                // Reloaded so the file list's entered counts and the statistics include the new
                // readings.
                FillCounterRegistrationFiles();
                DisplayStatusRows();
                StateCounterRegsitrationEdit();
                MessageBoxConstant.AddCompleted("показаний");
            }
            catch (Exception err)
            {
                MessageBoxConstant.AddAbort("показаний", err.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Действие при выборе связанного с лицевым счётом счётчика - добавить связку лицевого счёта с счётчиком в базу (внести показание) 
        /// </summary>
        private void lvCounterToLink_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a counter links only when the link button would be enabled, so the
            // same rules hold.
            if (!btnCounterRegsitration2CounterLink.Enabled)
            {
                return;
            }
            btnCounterRegsitration2CounterLink_Click(null, new EventArgs());
        }
        #endregion

        #region ImportCounterRegFilesTableControll
        /// <summary>
        /// Обновление Листа загруженных импорт файлов в базу - по кнопке
        /// </summary>
        private void btnFileNamesUpdate_Click(object sender, EventArgs e)
        {
            FillCounterRegistrationFiles();
        }
        #endregion

        #region EventCounterRegistrationImportFiles
        /// <summary>
        /// Обновление Листа загруженных импорт файлов в базу - по селекции строки в таблице
        /// </summary>
        private void lvFileNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            StateCounterRegsitrationImportFileEdit();
        }
        /// <summary>
        /// Обновление Листа загруженных импорт файлов в базу - по ставной АВТОФИЛЬТР за год
        /// </summary>

        private void rbCurrentYear_CheckedChanged(object sender, EventArgs e)
        {
                // Fires on both checking and unchecking. Choosing all periods unchecks this
                // button, so that choice also reloads the list.
                FillCounterRegistrationFiles();
        }

        /// <summary>
        /// Загрузить из базы данные файла для редактирования (до занесения в базу для расчетов) или экспортировать в файл.
        /// </summary>
        private void btnCounterRegistrationExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Both file buttons and the file list's double-click share this handler. The
                // sender picks between loading into the form and writing to a file, and only
                // loading asks for confirmation.
                if (sender == btnCounterRegistrationFileLoadFromDb && !MessageBoxConstant.LoadFileConfirm("из базы на форму данные выбранного файла"))
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // These buttons are enabled only with exactly one file row selected, which this
                // index relies on.
                var counterRegSelectedRow = (DataRow)lvFileNames.SelectedItems[0].Tag;
                var counterRegFileName = counterRegSelectedRow["file_name"].ToString();
                var counterRegImportDate = Convert.ToDateTime(counterRegSelectedRow["file_date"].ToString());
                var counterRegColumnCount = Convert.ToInt32(counterRegSelectedRow["count_column"].ToString());
                // The stored records of the file are requested by its name, date and column count.
                _counterRegistrationImportList = _presenter.
                                    GetExchangeService.
                                    GetCounterRegistrationImport4Export(new CounterRegistrationImport { FileName = counterRegFileName, ImportDate = counterRegImportDate, ImportFormatColumnCount = counterRegColumnCount });
                // Format by stored column count: Amgu, then Long, otherwise Site.
                _importFormat = CounterRegistrationImport.AskueAmguFormatColumns().Count == counterRegColumnCount
                    ? CounterRegistrationImport.AskueAmguFormatColumns()
                    : CounterRegistrationImport.AskueLongFormatColumns().Count == counterRegColumnCount
                          ? CounterRegistrationImport.AskueLongFormatColumns()
                          : CounterRegistrationImport.SiteFormatColumns();

                if (sender == btnCounterRegistrationExportFromBdToFile)
                {
                    var exportFileDialog = new SaveFileDialog { Filter = @"Файлы Excel|*.xlsx", Title = "Сохранение данных в файл", FileName = counterRegFileName };
                    if (exportFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // Builds the export table with readable headers and a status column; after
                    // this, _dt no longer holds parse data.
                    ParseCounterRegistrationListToDataTable();
                    var dataSet = new DataSet();
                    dataSet.Tables.Add(_dt);

                    _presenter.ExcelService.Ds2Excel(exportFileDialog.FileName, dataSet, true, new string[0], false, true);
                    MessageBoxConstant.ExportToFileComplete();
                    return;
                }
                // Loading shows the records on the first tab, where file-format rows can be linked
                // and the Next search runs.
                tcCounterRegistration.SelectTab(0);
                FillCounterRegistrationListView();
                tbFileNamePathImport.Text = counterRegFileName;
                dtpFoundDate.Value = counterRegImportDate;
            }
            catch (Exception err)
            {
                // Each branch reports its own kind of failure.
                if (sender == btnCounterRegistrationExportFromBdToFile)
                {
                    MessageBoxConstant.ExportToFileAbort(err.Message);
                    return;
                }
                MessageBoxConstant.ExportFromDataBaseAbort(err.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Удалить данные выбранного файла последнего импорта из базы данных.
        /// </summary>        
        private void btnCounterRegistrationFileDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!MessageBoxConstant.DeleteConfirm("из базы данные выбранного файла (при этом будут удалены все выполненные вручную привязки к счетчикам и импортированные показания в редакторе счетчиков)"))
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;

                var counterRegSelectedRow = (DataRow)lvFileNames.SelectedItems[0].Tag;
                // The file to delete is identified as on export, by name, file_date and column
                // count.
                var resultMessage = _presenter.GetExchangeService.DeleteCounterRegistrationImportFile(new CounterRegistrationImport { FileName = counterRegSelectedRow["file_name"].ToString(), ImportDate = Convert.ToDateTime(counterRegSelectedRow["file_date"].ToString()), ImportFormatColumnCount = Convert.ToInt32(counterRegSelectedRow["count_column"].ToString()) });
                if (resultMessage == string.Empty)
                {
                    FillCounterRegistrationFiles();
                    // The edit part is cleared, because it may be showing the deleted file's
                    // records.
                    ClearCounterRegsitrationEditFormPart();
                    MessageBoxConstant.DeleteCompleted("данных файла из базы");
                    return;
                }
                MessageBoxConstant.DeleteAbort("данных файла из базы", resultMessage);
            }
            catch (Exception err)
            {
                MessageBoxConstant.DeleteAbort("данных файла из базы", err.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region EventImportCounterRegFormControlls
        /// <summary>
        /// Удаление внесенного показания из внесенного.
        /// </summary>
        private void btnDeleteImportedCounterRegistration_Click(object sender, EventArgs e)
        {
            try
            {
                if (!MessageBoxConstant.DeleteConfirm("внесенное показание"))
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // The delete button is enabled only when one selected row has an entered
                // registration.
                _counterRegistrationImport = (CounterRegistrationImport)lvImportCounterRegistration.SelectedItems[0].Tag;
                var messageText = _presenter.GetExchangeService.DeleteCounterRegistrationImported(_counterRegistrationImport);
                if (messageText == string.Empty)
                {
                    // Success resets the status cells and CounterRegistrationId. The row colour
                    // and the link stay, so the reading can be entered again.
                    ResetImportInfoColumnsText();
                    DisplayStatusRows();
                    FillCounterRegistrationFiles();
                    StateCounterRegsitrationEdit();
                    return;
                }
                MessageBoxConstant.DeleteAbort("внесенного показания", messageText);
            }
            catch (Exception err)
            {
                MessageBoxConstant.DeleteAbort("внесенного показания", err.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region EventsCounterRegistrationImportFilesListView

        /// <summary>
        /// Действие при двойном щелчке во вкладке показания из файлов - равносильно выгрузке данных в форму редактирования для проведения обработки.
        /// </summary>
        private void lvFileNames_DoubleClick(object sender, EventArgs e)
        {
            if (lvFileNames.SelectedItems.Count != 1)
            {
                return;
            }
            // Passes the load button as sender, so the handler takes the load branch with its
            // confirmation.
            btnCounterRegistrationExport_Click(btnCounterRegistrationFileLoadFromDb, new EventArgs());
        }
        #endregion
        #endregion
        #region localControlMethods

        /// <summary>
        /// Открыть инструкцию для формы импорта показаний счетчиков
        /// </summary>
        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualImportRegsitration);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        public void ParseTxtFileToList()
        {
            Cursor.Current = Cursors.WaitCursor;

            List<CounterRegistrationWeb> counterRegistrationWebs = new List<CounterRegistrationWeb>();

            try
            {
                // The file is read line by line with the Windows-1251 code page.
                if (_fileInfo.Name.Length > 0)
                {
                    StreamReader reader = new StreamReader(_fileInfo.FullName, Encoding.GetEncoding(1251));
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var counterRegistrationWeb = new CounterRegistrationWeb();
                        if (!String.IsNullOrEmpty(line.Trim()))
                        {
                            // Fields are separated by ';', and only lines with more than five
                            // fields are readings. Field 1 holds the account and the counter id
                            // joined by '-', field 3 the value. For "x;ACC-42;y;15.5;z;w" the
                            // account is ACC, the counter id 42, and the value text 15,5 after '.'
                            // becomes ','.
                            string[] subItems = line.Split(';'); // Разделяем элементы в строке на отдельные элементы
                            if (subItems.Length > 5) // только строки с показанием длиннее 5 элементов
                            {
                                try
                                {
                                    string[] valudeShetID = subItems[1].Split('-'); // Разделяем Лицевой и id счетчика 
                                    counterRegistrationWeb.AccountFullNumber = valudeShetID[0];
                                    counterRegistrationWeb.CounterId = Convert.ToInt64(valudeShetID[1]);
                                    counterRegistrationWeb.Value = Convert.ToDecimal(subItems[3].Replace('.', ','));
                                    // Every reading is dated the day after _maxLcd, whatever the
                                    // line may contain.
                                    counterRegistrationWeb.Date = _maxLcd.AddDays(1);
                                    counterRegistrationWebs.Add(counterRegistrationWeb);
                                }
                                catch (Exception)
                                {
                                    // A line that fails to parse never reaches the list, so it is
                                    // neither sent nor shown.
                                    counterRegistrationWeb.CounterId = -1;
                                }
                            }
                        }
                    }
                    // All parsed readings go in one call; the result table is matched back by
                    // counter id as for portal readings, the last matching row winning.
                    var result = _presenter.GetCounterService.AddCounterRegistrationWeb(counterRegistrationWebs, "Импорт из файла из системы Город");

                    foreach (CounterRegistrationWeb cRW in counterRegistrationWebs)
                    {
                        foreach (DataRow row in result.Rows)
                        {
                            if (Convert.ToInt64(row[0]) == cRW.CounterId)
                            {
                                long id;
                                if (long.TryParse(row[1].ToString(), out id))
                                {
                                    cRW.Result = "Показание добавлено ID=" + id;
                                }
                                else
                                {
                                    cRW.Result = "Ошибка:" + row[1];
                                }
                            }
                        }
                    }

                    // Closed after the service call and the result matching.
                    reader.Close(); // Закрываем файл

                    olCounterRegistrationFromSite.ClearObjects();
                    olCounterRegistrationFromSite.Refresh();
                    olCounterRegistrationFromSite.BeginUpdate();
                    // The third tab lists the parsed readings with their results.
                    olCounterRegistrationFromSite.Objects = counterRegistrationWebs;
                    olCounterRegistrationFromSite.EndUpdate();
                    if (counterRegistrationWebs.Count < 1)
                    {
                        Informant.ShowInformation("В файле нет показаний счетчиков для импорта.");
                    }
                    else
                    {
                        Informant.ShowInformation("Импорт показаний счетчиков из файла завершён. " + "всего строк =" + counterRegistrationWebs.Count);
                    }
                    tcCounterRegistration.SelectTab(2);

                }
            }
            catch (Exception err)
            {
                Cursor.Current = Cursors.Default;

                Informant.ShowError(err);
            }
            Cursor.Current = Cursors.Default;
        }


        #endregion

        /// <summary>
        /// Очистить заполненные поля о найденном показании в колонках рядом с отмеченым в ListView.
        /// </summary>
        private void ClearInfoFromFileText()
        {
            // Clears only the read-only detail boxes; the picker and lists are handled by the
            // callers.
            tbImportAddress.Text = tbImportFullNumber.Text = tbImportCounterId.Text = tbImportCounterName.Text = tbImportCounterNumber.Text = tbImportRate.Text = string.Empty;
        }

        /// <summary>
        /// Очистаить все что заполняется после загрузки файла.
        /// </summary>
        private void ClearCounterRegsitrationEditFormPart()
        {
            tbFileNamePathImport.Text = string.Empty;
            dtpFoundDate.Value = Infrastructure.Interface.Constants.Base.DatePeriodMin;
            // Items.Clear keeps the columns of the last format.
            lvImportCounterRegistration.Items.Clear();
            // Called directly to reset the detail fields, picker, counter list and record.
            lvImportCounterRegistration_SelectedIndexChanged(null, new EventArgs());
            DisplayStatusRows();
        }

        /// <summary>
        /// Удалить информацию о внесении в базу из ListView.
        /// </summary>
        private void ResetImportInfoColumnsText()
        {
            // Works on the selected row and on _counterRegistrationImport, so a row must be
            // selected. The entered status is cleared both in the view and on the record.
            lvImportCounterRegistration.SelectedItems[0].SubItems[IsImportedColumn].Text = IsNotImportedText;
            lvImportCounterRegistration.SelectedItems[0].SubItems[ImportErrorTextColumn].Text = string.Empty;
            _counterRegistrationImport.CounterRegistration.CounterRegistrationId = 0;
        }

        /// <summary>
        /// Вывести статистику объема связей счётчиков .
        /// </summary>
        private void DisplayStatusRows()
        {
            _countNotRelationship = 0;
            _countRightRelationship = 0;
            _countCorrectlyImported = 0;
            _countImportInterrupted = 0;
            // Counts come from each row's colour and named status cells, so they hold only for
            // rows built by FillCounterRegistrationListView.
            foreach (ListViewItem item in lvImportCounterRegistration.Items)
            {
                _countNotRelationship += item.BackColor == _colorEmpty ? 1 : 0;
                _countRightRelationship += item.BackColor == _colorRightRelationship ? 1 : 0;
                _countCorrectlyImported += item.SubItems[IsImportedColumn].Text == IsImportedText ? 1 : 0;
                _countImportInterrupted += string.IsNullOrEmpty(item.SubItems[ImportErrorTextColumn].Text) ? 0 : 1;
            }
            // Every row that is not white, whether red or pink.
            var countWithError = lvImportCounterRegistration.Items.Count - _countRightRelationship;
            // With 10 rows, of which 2 red, 6 white and 2 pink, this shows 10 in total, 8 linked,
            // 6 without errors, (10-6)-2 = 2 with errors, and 2 not linked.
            lblRelationCount.Text = string.Format("Статистика привязки -> Всего строк: {0}, Всего связано: {1}, Связано без ошибок: {2}, Связано c ошибками: {3}, Не связано: {4}", lvImportCounterRegistration.Items.Count, lvImportCounterRegistration.Items.Count - _countNotRelationship, _countRightRelationship, (countWithError - _countNotRelationship), _countNotRelationship);
            // With 3 of the 6 white rows entered and 1 error text, this shows 6-3 = 3 available
            // (6), 3 entered, 1 failed, and 4 not available.
            lblImportedCount.Text = string.Format("Статистика импорта -> Всего строк: {0}, Доступно для импорта: {1}({2}), Импортировано без ошибок: {3}, Возникли ошибки при импорте: {4}, Недоступно для импорта: {5}", lvImportCounterRegistration.Items.Count, _countRightRelationship - _countCorrectlyImported, _countRightRelationship, _countCorrectlyImported, _countImportInterrupted, countWithError);
        }

        /// <summary>
        /// Изменить видимость и доступность формы (так связывание и отвязывание счетчиков для показаний из файла нельзя выполнить если формат файла Site)
        /// </summary>
        private void StateCounterRegsitrationEdit()
        {
            // A null _importFormat, before any load, counts as a file format.
            var fileFormatIsNotFromSite = _importFormat == null || _importFormat.Count != CounterRegistrationImport.SiteFormatColumns().Count;
            // Link needs exactly one counter selected that differs from the counter already
            // linked. The && order keeps _counterToLink, set by the counter selection handler,
            // from being read without a selection.
            btnCounterRegsitration2CounterLink.Enabled = fileFormatIsNotFromSite && lvCounterToLink.SelectedItems.Count == 1 && _counterToLink.Id != _counterRegistrationImport.Counter.Id;
            // Unlink needs a single selected row whose record has both an account and a counter.
            btnCounterRegsitration2CounterUnLink.Enabled = fileFormatIsNotFromSite && lvImportCounterRegistration.SelectedItems.Count == 1 && _counterRegistrationImport.AccountFullNumber.AccountId > 0 && _counterRegistrationImport.Counter.Id > 0;
            // Account picking and the counter list are usable only with one import row selected.
            gbCounterLink.Enabled = lvImportCounterRegistration.SelectedItems.Count == 1;
            // Deleting an entered reading needs one selected row whose record has a registration
            // id.
            btnDeleteImportedCounterRegistration.Enabled = lvImportCounterRegistration.SelectedItems.Count == 1 && _counterRegistrationImport.CounterRegistration.CounterRegistrationId > 0;
            // Next stays enabled while any row is not white.
            btnCounterRegsitration2CounterNext.Enabled = lvImportCounterRegistration.Items.Count > _countRightRelationship;
            // Bulk import needs at least one white row; rows already entered are filtered out by
            // its handler.
            btnCounterRegistrationImport.Enabled = lvImportCounterRegistration.Items.Count > 0 && _countRightRelationship > 0;
        }

        private void StateCounterRegsitrationImportFileEdit()
        {
            // The delete, load and export buttons need exactly one file row, which their handlers
            // index as SelectedItems[0].
            btnCounterRegistrationFileDelete.Enabled = btnCounterRegistrationFileLoadFromDb.Enabled = btnCounterRegistrationExportFromBdToFile.Enabled = lvFileNames.SelectedItems.Count == 1;
        }
        #endregion

        private void olCounterRegistrationFromSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (olCounterRegistrationFromSite.SelectedItems.Count == 1)
            {
                try
                {
                    var counterRegistration=(CounterRegistrationWeb)olCounterRegistrationFromSite.SelectedObject;
                    // The selected portal or text-file reading is summarised here with its
                    // account, value and service result.
                    tbCounterRegistrationFromSite.Text = string.Format("Лицевой счет: {0} ; показание: {1}; результат: {2}", counterRegistration.AccountFullNumber,
                                                            counterRegistration.Value, counterRegistration.Result);
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                }
                
            }
            
        }

        
    }
}
