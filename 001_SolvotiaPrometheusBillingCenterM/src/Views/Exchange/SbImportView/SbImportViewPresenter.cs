/*
 * Imports payment and meter-reading registry files for a WinForms view. The selected files have
 * their names checked, are parsed through the CSV import service and are validated row by row, and
 * the good rows are written as payments and counter registrations through the bank and counter
 * services. ImportFileTypeValue picks the branch at most steps, so it must be set first, together
 * with StatisticsViewLabel and a fresh CountersRegistrationsConflicts from ResetImport, before
 * PrepareImport runs; types that use bank service letters also need GetServiceToSbCodeDictionary
 * beforehand. Validation marks each CSVFileRow with IsCorrect, field error texts, a found account
 * and, for some types, conflict entries, and the per-type Import methods read only rows marked
 * correct. The registerDate field is shared: importers set or lower it, and both AddPayments and
 * ImportCounterValues date their records with it.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.SbImportView
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.ObjectBuilder;

    using Solvotia.Prometheus.BillingCenterModule.Constants;
    using Solvotia.Prometheus.Infrastructure.Components;
    using Solvotia.Prometheus.Infrastructure.Interface;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Import.CSV;
    using Solvotia.Prometheus.Infrastructure.Interface.Constants;
    using Solvotia.Prometheus.Infrastructure.Interface.Services;
    using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
    using Solvotia.Prometheus.Infrastructure.Interface.Services.Import;


    /// <summary>
    /// Presenter for ISbImportView. One instance keeps the selected files, the state dictionaries
    /// the view fills or reads, and all validation and import logic, so its state runs from file
    /// selection through validation to the final write.
    /// </summary>
    public class SbImportViewPresenter : Presenter<ISbImportView>
    {
        #region Константы класса

        /// <summary>
        /// Множитель для расчета разницы объема предыдущего периода для поквартирного счетчика
        /// </summary>
        private const int RegistrationAverageDeltaFactor = 5; // 5 раз

        /// <summary>
        /// Текст, отображаемый на лайбле во время первоначальной проверки
        /// </summary>
        private const string CheckedRowsStatisticsText = "Файл \"{0}\". Проверено строк: {1} из {2}";

        /// <summary>
        /// Текст, отображаемый на лайбле во время импорта к БД
        /// </summary>
        private const string ImportProcessedRowsStatisticsText = "Файл \"{0}\". Обработано строк: {1} из {2} корректных";

        /// <summary>
        /// Текст, отображаемый на лайбле во время фиксации в БД внесенных оплат
        /// </summary>
        private const string PaymentsImportStatisticsText = "Файл \"{0}\". Выполняется импорт платежей. Подождите..";

        /// <summary>
        /// Текст, отображаемый на лайбле во время фиксации в БД внесенных показаний счетчиков
        /// </summary>
        private const string CounterRegistrationsImportStatisticsText = "Файл \"{0}\". Выполняется импорт показаний. Подождите..";

        #endregion

        #region Служебные свойства класса
        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [ServiceDependency]
        public IAccountService GetAccountService { get; set; }

        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [ServiceDependency]
        public IRegisterService GetRegisterService { get; set; }

        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [ServiceDependency]
        public IBankService GetBankService { get; set; }

        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [ServiceDependency]
        public ICSVImportService GetCSVImportService { get; set; }

        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [ServiceDependency]
        public IServiceService GetServicesService { get; set; }

        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [ServiceDependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [ServiceDependency]
        public ITextEncodingService GetTextEncodingService { get; set; }

        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [Dependency]
        public IAccountNumberService GetAccountNumberService { get; set; }

        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [Dependency]
        public ICounterService GetCounterService { get; set; }

        /// <summary>
        /// Служебное свойство для инициализации от сервиса работы с БД
        /// </summary>
        [Dependency]
        public ICalculationService GetCalculationService { get; set; }
        #endregion

        /// <summary>
        /// Структура для связи символов сервис кода, применяемых банком, с ИД услугой, применяемым в прометее
        /// </summary>
        public struct BankCodeLetterToServiceIdLink
        {
            /// <summary>
            /// Stored upper-cased by GetServiceToSbCodeDictionary. ValidateService tests whether a
            /// field value contains the whole string, while getServicesIdList compares only its
            /// first character with each code character.
            /// </summary>
            public string BankServiceLetter;
            /// <summary>
            /// Service Id that getServicesIdList copies into a payment's service list when this
            /// letter matches.
            /// </summary>
            public long ServiceId;
        }

        /// <summary>
        /// Структура описания конфликта показаний счетчика
        /// </summary>
        public struct CounterConflictSet
        {
            /// <summary>
            /// Display label of the form "Счетчик N", built from the counter's position in the row,
            /// not from the counter number.
            /// </summary>
            public string Counter;
            /// <summary>
            /// Every conflict created in this presenter passes null here.
            /// </summary>
            public ListViewItem Item;
            /// <summary>
            /// Short key for the kind of conflict: "non_exists", "null", "non_format",
            /// "equal_or_below_zero", or a result of VerifyCounterRegistrationValue.
            /// ValidateCounter stores the service's "less_than_preceding" as "less_than_last",
            /// while ValidateSbCounter stores the service key unchanged.
            /// </summary>
            public string ConflictDescriptor;

            public CounterConflictSet(string counter, ListViewItem item, string conflictDescriptor)
            {
                Counter = counter;
                Item = item;
                ConflictDescriptor = conflictDescriptor;
            }
        }

        /// <summary>
        /// Rebuilt by GetServiceToSbCodeDictionary. ValidateService and getServicesIdList enumerate
        /// it, so it has to be built before the Rnko, Pb, Post, CashBox or generic rows are checked
        /// or imported.
        /// </summary>
        public List<BankCodeLetterToServiceIdLink> serviceIdToBankCode;                                          // Связь между ИД услуги в Прометее и кодом услуги в платежке
        /// <summary>
        /// Replaced with an empty list by ResetImport and otherwise only reached through FileNames.
        /// </summary>
        private List<string> fileNames = new List<string>();                                                     // Имена файлов с платежами, отмеченных пользователем
        /// <summary>
        /// Files that PrepareImport walks in order. RemoveIncorrectImportFiles removes entries
        /// whose IsNameCorrect flag is false.
        /// </summary>
        private List<ImportCSVFile> importFiles = new List<ImportCSVFile>();                                     // Группа файлов с платежами, отмеченных пользователем
        /// <summary>
        /// Set to true by each file name that passes ValidateFileNameForImport. It is set to false
        /// by a failing name and by any row error found in CheckFields, CheckFieldsRnko,
        /// CheckFieldsPrimbank, CheckFieldsPost or CheckFieldsCashBox. The Sb, Ipu and Vtb row
        /// checkers leave it unchanged.
        /// </summary>
        public bool IsValidFiles;                                                                                // Множество файлов корректно
        /// <summary>
        /// Last charge date, captured once in OnViewReady. It bounds ImportCSVFileSberbankIpu012020
        /// and the counter cutoff in ImportCSVFileCberbank; other methods ask GetSettingService
        /// afresh each time.
        /// </summary>
        public DateTime _lcd;
        /// <summary>
        /// Keyed by the bare file name. AddPayments indexes it whenever ImportedFilesRemove is set,
        /// so the key must exist then or the indexer throws KeyNotFoundException. A true value
        /// makes AddPayments archive a separate source copy and mark the backup as partly imported.
        /// </summary>
        public Dictionary<string, bool> FilesImportState;
        /// <summary>
        /// Conflicts by file, then row, then column key. ResetImport recreates it. PrepareImport
        /// adds file and row entries only for the Sb, RC and Rnko type group, which is where
        /// ValidateCounter and ValidateSbCounter write. Adding the same file or key twice throws
        /// ArgumentException.
        /// </summary>
        public Dictionary<ImportCSVFile, Dictionary<CSVFileRow, Dictionary<string, CounterConflictSet>>> CountersRegistrationsConflicts;
        public Dictionary<ListViewItem, string> CountersErrorTexts;
        /// <summary>
        /// Rows whose counter readings must be skipped, matched by reference identity.
        /// ImportCSVFileCberbank012013 and ImportCSVFileCberbank pass it to Array.Exists, so it
        /// must be non-null before either runs.
        /// </summary>
        public CSVFileRow[] NonImportingCountersRows;
        private bool phoenixImport;
        /// <summary>
        /// When true, AddPayments moves each successfully saved file into ArchiveDirectory.
        /// </summary>
        public bool ImportedFilesRemove;
        /// <summary>
        /// Progress label written by every row checker and importer; it must be assigned before
        /// PrepareImport. Each write is followed by Application.DoEvents, so the label repaints
        /// while these long loops run on the UI thread.
        /// </summary>
        public Label StatisticsViewLabel;
        /// <summary>
        /// Date stamped on saved payments and counter registrations. It starts as today's date at
        /// construction, and ResetImport does not reset it. The generic and Pb importers only lower
        /// it, the Rnko, Sb and Vtb importers overwrite it, and AddPayments may move it forward
        /// past the last charge date.
        /// </summary>
        private DateTime registerDate = DateTime.Today;
        /// <summary>
        /// Maps three composite service Ids to their member service Ids. Validation accepts a
        /// composite Id when the account has any of its members. The Sb and Vtb importers spread
        /// such a payment over the member list: a payment for ServiceId4HotWater gets the service
        /// list {ServiceId2HeatOfWater, ServiceId4ColdForHeatWater}.
        /// </summary>
        private readonly Dictionary<long, List<long>> _serviceIdMemberLinks = new Dictionary<long, List<long>> { { Service.ServiceId4HotWater, new List<long> { Service.ServiceId2HeatOfWater, Service.ServiceId4ColdForHeatWater } }, { Service.ServiceId4HotWaterOdn, new List<long> { Service.ServiceId28ColdForHotWaterOdn, Service.ServiceId29HeatOfWaterOdn } }, { Service.ServiceId4HotWaterBoiler, new List<long> { Service.ServiceId52HeatOfWater, Service.ServiceId4ColdForHotWaterBoiler } } };

        #region Свойства класса
        /// <summary>
        /// Получить текущую директорию
        /// </summary>
        public string CurrentDirectory
        {
            // Reads the process working directory on every access, so it follows any change made
            // to it while the application runs.
            get { return System.IO.Directory.GetCurrentDirectory(); }
        }

        /// <summary>
        /// Получить имя директории импортируемых файлов
        /// </summary>
        public string ImportDirectory
        {
            get
            {
                // Path.Combine puts the configured import folder under the working directory. If
                // the setting holds a rooted path, Path.Combine returns that path alone and
                // ignores the working directory.
                return Path.Combine(System.IO.Directory.GetCurrentDirectory(),
                    System.Configuration.ConfigurationManager.AppSettings.Get(Base.ImportDirAppSettingName));
            }
        }

        /// <summary>
        /// Получить имя директории архивных файлов
        /// </summary>
        public string ArchiveDirectory
        {
            get
            {
                // The "ArchiveOutDir" setting is resolved under ImportDirectory. AddPayments moves
                // imported files here, and it is read fresh from configuration on every access.
                return Path.Combine(ImportDirectory, System.Configuration.ConfigurationManager.AppSettings.Get("ArchiveOutDir"));
            }
        }

        /// <summary>
        /// Получить/Установить перечень файлов с результатами P.C.
        /// </summary>
        public List<string> FileNames
        {
            get { return fileNames; }
            set { fileNames = value; }
        }

        /// <summary>
        /// Получить/Установить перечень импортируемых файлов
        /// </summary>
        public List<ImportCSVFile> ImportFiles
        {
            get { return importFiles; }
            set { importFiles = value; }
        }

        /// <summary>
        /// Получить или установить ИД формы оплаты
        /// </summary>
        public long PaymentWayId { get; set; }

        /// <summary>
        /// Получить или установить Дату проведения оплат
        /// </summary>
        public DateTime RegisterDate
        {
            get { return registerDate; }
            // Writes the same field the import methods change. A value set here acts as an upper
            // bound that the generic and Pb importers can only lower, while the Rnko, Sb and Vtb
            // importers replace it outright.
            set { registerDate = value; }
        }

        /// <summary>
        /// Получить/Установить признак того что производится импорт реестров феникс
        /// </summary>
        public bool PhoenixImport
        {
            get { return phoenixImport; }
            set { phoenixImport = value; }
        }

        /// <summary>
        /// Возможность импорта
        /// </summary>
        public bool IsImportPossible { get; private set; }

        /// <summary>
        /// Получить или установить тип импортируемого файла.
        /// </summary>
        public string ImportFileTypeValue { get; set; }

        /// <summary>
        /// Получить формат даты для парсинга
        /// </summary>
        public string ImportDateFormat
        {
            // Two import types carry four-digit years. Every other type, including an unset value,
            // gets the two-digit-year pattern.
            get { return ImportFileTypeValue == "Импорт реестров Феникс" || ImportFileTypeValue == "Онлайн кабинет" ? "dd.MM.yyyy" : "dd.MM.yy"; }
        }
        #endregion

        #region Переопределяемые методы класса
        /// <summary>
        /// Событие - оповещение о создании представления
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Cached once per view. A later change to the last charge date is not reflected in
            // _lcd, unlike the places that call GetSettingService directly.
            _lcd = GetSettingService.GetLastChargeDate;
        }

        /// <summary>
        /// Событие - оповещение о закрытии представления
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }
        #endregion

        #region Методы класса

        public SbImportViewPresenter()
        {
            IsImportPossible = false;
        }

        /// <summary>
        /// Очистить списки импортируемых файлов
        /// </summary>
        public void ResetImport()
        {
            // Must run before PrepareImport, which adds entries to CountersRegistrationsConflicts.
            // It leaves registerDate, ImportFileTypeValue, serviceIdToBankCode, FilesImportState
            // and NonImportingCountersRows as they were.
            fileNames = new List<string>();
            importFiles = new List<ImportCSVFile>();
            IsValidFiles = false;
            phoenixImport = false;
            CountersRegistrationsConflicts = new Dictionary<ImportCSVFile, Dictionary<CSVFileRow, Dictionary<string, CounterConflictSet>>>();
        }

        /// <summary>
        /// Удалить заведомо некорректные файлы из импортируемого пула
        /// </summary>
        public void RemoveIncorrectImportFiles()
        {
            // IsNameCorrect is set only by ValidateFileNameForImport, so that method must already
            // have run on each file for anything to be removed here.
            importFiles.RemoveAll(IncorrectFileName);
        }

        private bool IncorrectFileName(ImportCSVFile importFile)
        {
            if (!importFile.IsNameCorrect)
                return true;
            return false;
        }

        /// <summary>
        /// Выполнить предварительную проверку файла
        /// </summary>
        /// <param name="importFile">Имя файла с результатами P.C.</param>
        /// <returns>Возвращается признак коректности предварительной проверки (TRUE - файл корректен)</returns>
        public bool ValidateFileNameForImport(ImportCSVFile importFile)
        {
            // Checks the file name against the template of the current ImportFileTypeValue and
            // copies its parts onto importFile. It never returns false: every failure, including a
            // registry month beyond the billing month, ends in an ArgumentException whose text is
            // the message for the user.
            var fi = new FileInfo(importFile.Name);
            // The name without its extension, used for the length checks below, while the
            // extension is compared separately in lower case.
            string fileName = fi.Name.Replace(fi.Extension, "");
            string[] splitedFileName;

            // Template whose {0} each case fills with its own naming pattern. If
            // ImportFileTypeValue matches no case, the text stays unformatted and IsNameCorrect
            // stays false, so this text is thrown as it is.
            string errorMessage = "Имя файла " + importFile.Name + " не соответствует шаблону {0}. Данный файл не будет импортироваться.\r\n";
            bool isCorrectPaymentDate = true;
            switch (ImportFileTypeValue)
            {
                case "ООО РЦ (Большой Камень с 06.2020)":
                    splitedFileName = fileName.Split('_');
                    // RC type: exactly three '_'-separated parts, at least 16 characters and .txt.
                    // The second part is the order number and the third the long date string, for
                    // example RC_ПППППП_ДДММГГГГ with 2+1+6+1+8 = 18 characters.
                    if (fileName.Length >= 16 && (splitedFileName.Length == 3) && (fi.Extension.ToLower() == ".txt"))
                    {
                        importFile.PaymentOrderNumberForBank4RC = splitedFileName[1];
                        importFile.PaymentOrderDateLongString = splitedFileName[2];
                        importFile.IsNameCorrect = true;
                    }
                    errorMessage = string.Format(errorMessage, "ООО РЦ 'RC_ПППППП_ДДММГГГГ.txt'");
                    break;
                case "Сбербанк":
                case "Сбербанк (формат с ЕЛС от 11.2020)":
                    splitedFileName = fileName.Split('_');
                    // Sb types: three parts, at least 18 characters, .txt. The template
                    // ННННО_ППППП_ДДММГГГГ has 5+1+5+1+8 = 20 characters, with the date as the
                    // third part.
                    if (fileName.Length >= 18 && (splitedFileName.Length == 3) && (fi.Extension.ToLower() == ".txt"))
                    {
                        importFile.PaymentOrderNumberForBank = splitedFileName[1];
                        importFile.PaymentOrderDateLongString = splitedFileName[2];
                        importFile.IsNameCorrect = true;
                    }
                    errorMessage = string.Format(errorMessage, "Сбербанка 'ННННО_ППППП_ДДММГГГГ.txt'");
                    break;
                case "Сбербанк (ИПУ с 01.2020)":
                    splitedFileName = fileName.Split('_');
                    // First Ipu type: exactly 14 characters in two parts, matching SBKKK_ДДММГГГГ
                    // as 5+1+8 = 14. Only the date part is kept.
                    if (fileName.Length == 14 && (splitedFileName.Length == 2) && (fi.Extension.ToLower() == ".txt"))
                    {
                        importFile.IsNameCorrect = true;
                        importFile.PaymentOrderDateString = splitedFileName[1];
                    }
                    errorMessage = string.Format(errorMessage, "Сбербанка(ИПУ) 'SBKKK_ДДММГГГГ.txt'");
                    break;
                case "Сбербанк (ИПУ с 05.2020)":
                    splitedFileName = fileName.Split('_');
                    // Second Ipu type: five parts, 53 or 55 characters, the date in the fifth
                    // part. The template adds up to 10+1+20+1+8+1+3+1+8 = 53, or 55 when the first
                    // part has 12 characters.
                    if ((fileName.Length == 53 || fileName.Length == 55) && (splitedFileName.Length == 5) &&
                        (fi.Extension.ToLower() == ".txt"))
                    {
                        importFile.IsNameCorrect = true;
                        importFile.PaymentOrderDateString = splitedFileName[4];
                    }
                    errorMessage = string.Format(errorMessage, "Сбербанка(ИПУ) 'ИИИИИИИИИИ(ИИ)_РРРРРРРРРРРРРРРРРРРР_COUNTERS_XXX_DDMMYYYY.txt'");
                    break;
                case "ПАО «ВТБ»":
                    splitedFileName = fileName.Split('_');
                    // Vtb type: 16 characters in three parts, or 20 characters in four when an
                    // extra four-character suffix part is present. The date is the first part, and
                    // .txt is checked only after the shape matches.
                    if (((fileName.Length == 16) && (splitedFileName.Length == 3)) || ((fileName.Length == 20) && (splitedFileName.Length == 4)))
                    {
                        if (fi.Extension.ToLower() == ".txt")
                        {
                            importFile.IsNameCorrect = true;
                            importFile.PaymentOrderDateString = splitedFileName[0];
                        }
                    }
                    errorMessage = string.Format(errorMessage, "ВТБ 'ДДММГГ_VTB_XXXXX(_ZZZ).txt'");
                    break;
                case "РНКО(Почта)":
                case "РНКО":
                    splitedFileName = fileName.Split('_');
                    // Rnko types: three parts, at least 17 characters, .txt. The second part is
                    // the order number and the third the short date.
                    if (fileName.Length >= 17 && (splitedFileName.Length == 3) && (fi.Extension.ToLower() == ".txt"))
                    {
                        importFile.PaymentOrderNumberForBank = splitedFileName[1];
                        importFile.PaymentOrderDateString = splitedFileName[2];
                        importFile.IsNameCorrect = true;
                    }
                    errorMessage = string.Format(errorMessage, "РНКО 'НННН_ППППП_ДДММГГ.txt'");
                    break;
                case "Почта России":
                    splitedFileName = fileName.Split('_');
                    // Post type: the same three-part shape with a minimum of 15 characters.
                    if (fileName.Length >= 15 && (splitedFileName.Length == 3) && (fi.Extension.ToLower() == ".txt"))
                    {
                        importFile.PaymentOrderNumberForBank = splitedFileName[1];
                        importFile.PaymentOrderDateString = splitedFileName[2];
                        importFile.IsNameCorrect = true;
                    }
                    errorMessage = string.Format(errorMessage, "Почты России 'ТТ_ППППП_ДДММГГ.txt'");
                    break;
                case "Касса":
                    // CashBox type: only the .xls extension is checked and no date is taken from
                    // the name, which is why the final check exempts this type from the
                    // missing-date rule.
                    if (fi.Extension.ToLower() == ".xls")
                    {
                        importFile.IsNameCorrect = true;
                    }
                    errorMessage = string.Format(errorMessage, "Кассы 'Имя.xls'");
                    break;
                case "Банк Приморье":
                    splitedFileName = fileName.Split('_');
                    // Pb type: the three-part shape with a minimum of 23 characters.
                    if (fileName.Length >= 23 && (splitedFileName.Length == 3) && (fi.Extension.ToLower() == ".txt"))
                    {
                        importFile.PaymentOrderNumberForBank = splitedFileName[1];
                        importFile.PaymentOrderDateString = splitedFileName[2];
                        importFile.IsNameCorrect = true;
                    }
                    errorMessage = string.Format(errorMessage, "Банка Приморье 'НННННННННО_ППППП_ДДММГГ.txt'");
                    break;
                case "Онлайн кабинет":
                    var datePattern = "_\\d\\d\\.\\d\\d\\.\\d{4}";
                    // The name must contain "PC", any three characters, then "_" and a
                    // dd.MM.yyyy-shaped date. The date is then taken from the first "_" plus
                    // dd.dd.dddd match.
                    var numStarts = Regex.Match(fi.Name, "PC..._\\d\\d\\.\\d\\d\\.\\d{4}");
                    var dateMatches = Regex.Match(fi.Name, datePattern);
                    if (numStarts.Success && dateMatches.Success)
                    {
                        var dateString = dateMatches.Value;
                        // For a match "_DD.MM.YYYY", Substring(1,2) gives DD, Substring(4,2) gives
                        // MM and Substring(9,2) gives the last two year digits, so the stored
                        // string is DDMMYY.
                        importFile.PaymentOrderDateString = dateString.Substring(1, 2) + dateString.Substring(4, 2) + dateString.Substring(9, 2);
                        importFile.IsNameCorrect = true;
                    }
                    errorMessage = string.Format(errorMessage, "Интернет кабинета 'PCNNN_dd.MM.yyyy'");
                    break;
            }

            // Если файлы с большими номерами месяца, то не импортируем их
            DateTime lastChargeDay = GetSettingService.GetLastChargeDate;
            // If the last charge date is the end of month M, adding a day gives the first of M+1,
            // the current billing month, and adding a month gives the first of M+2. Any registry
            // dated on or after that is rejected, and the message prints the day before it, which
            // falls in M+1.
            DateTime nextMonth = lastChargeDay.AddDays(1).AddMonths(1);
            if (importFile.IsNameCorrect && importFile.PaymentOrderDate >= nextMonth)
            {
                errorMessage = string.Format(
                        "Файл \"{0}\". Месяц реестра из названия файла({1}) больше текущего расчетного месяца({2}). Данный файл не будет импортироваться",
                        importFile.Name, importFile.PaymentOrderDate.ToString("MM.yyyy"),
                        nextMonth.AddDays(-1).ToString("MM.yyyy"));
                isCorrectPaymentDate = false;
            }

            // A name that failed its template, a registry month that is too late, or a
            // PaymentOrderDate still at DateTime.MinValue for any type but the CashBox type all
            // stop the import. The exception carries the message, and IsValidFiles is cleared
            // first.
            if (importFile.IsNameCorrect == false || isCorrectPaymentDate == false
                || (ImportFileTypeValue != "Касса" && importFile.PaymentOrderDate == DateTime.MinValue))
            {
                IsValidFiles = false;
                throw new ArgumentException(errorMessage);
            }
            IsValidFiles = true;
            return true;
        }

        /// <summary>
        /// Выполнить проверку соответствия файла выбранному формату
        /// </summary>
        /// <param name="row">Имя файла для проверки</param>
        public void CheckFields(CSVFileRow row)
        {
            // Validates a row of the generic format. The row starts correct, and any field error
            // turns it and IsValidFiles false. Fields with other keys are not checked.
            row.IsCorrect = true;

            foreach (var field in row.Fields)
            {
                string errorMessage = "";
                switch (field.Key)
                {
                    case "PaymentDate":
                        errorMessage += ValidateDate(field.Value.Value, "Дата платежа");
                        break;
                    case "BillMonth":
                        // BillMonth holds only month and year, so "01." is added to form a full
                        // date for ValidateDate.
                        errorMessage += ValidateDate("01." + field.Value.Value, "Месяц, обозначенный в квитанции");
                        break;
                    case "PaymentValue":
                        errorMessage += ValidateSumm(field.Value.Value, "Сумма оплаты услуг");
                        break;
                    case "PenyValue":
                        errorMessage += ValidateSumm(field.Value.Value, "Сумма оплаты пени");
                        break;
                    case "AccountNumber":
                        // The account separator and surrounding spaces are removed before the
                        // digits-only test, and only a number that passes is looked up. A lookup
                        // that finds nothing gives an AccountId below 1, which is reported.
                        var accNumber = field.Value.Value.Replace(AccountFullNumber.Separator, "").Trim();
                        long longValue = 0;
                        if (!long.TryParse(accNumber, out longValue))
                        {
                            errorMessage += "Номер лицевого '" + field.Value.Value + "' должен содержать только цифры.";
                        }
                        else
                        {
                            row.FinedAccountFullNumber = FindAccountFullNumberOnly(accNumber);
                            if (row.FinedAccountFullNumber.AccountId < 1)
                                errorMessage += string.Format("Аккаунта с номером '{0}' не существует.", field.Value.Value);
                        }
                        break;
                }
                if (!String.IsNullOrWhiteSpace(errorMessage))
                {
                    field.Value.ErrorMessage += errorMessage;
                    row.IsCorrect = false;
                    IsValidFiles = false;
                }
            }
        }

        /// <summary>
        /// Validates a row of the Sb and RC types. The branches for counters, services and the
        /// total read row.FinedAccountFullNumber, so they run only after the LS field has already
        /// been met in this loop and gave an account. Counter problems go to
        /// CountersRegistrationsConflicts instead of the field, and at the end IsCorrect is derived
        /// from the error state of the required fields.
        /// </summary>
        public void CheckFieldsCberbank(ImportCSVFile importFile, CSVFileRow row)
        {
            // Amounts in these files use a comma, which is replaced with the current culture's
            // separator so parsing under CurrentCulture works in either locale.
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            decimal servicesSum = 0;

            foreach (var field in row.Fields)
            {
                var errorMessage = string.Empty;
                if (field.Key == ImportFileType.SbAccountColumns.LS.ToString())
                {
                    var accNumber = field.Value.Value.Replace(AccountFullNumber.Separator, string.Empty).Trim();
                    long longValue;
                    if (!long.TryParse(accNumber, out longValue))
                    {
                        errorMessage += "Номер лицевого '" + field.Value.Value + "' должен содержать только цифры";
                        // An empty AccountFullNumber, so the later branches that require AccountId
                        // >= 1 skip this row's counters and sums.
                        row.FinedAccountFullNumber = new AccountFullNumber();
                    }
                    else
                    {
                        row.FinedAccountFullNumber = FindAccountFullNumberOnly(accNumber);
                        if (row.FinedAccountFullNumber.AccountId < 1)
                            errorMessage += string.Format("Аккаунта с номером '{0}' не существует", field.Value.Value);
                    }
                }
                else if (field.Key == ImportFileType.SbAccountColumns.PERIOD.ToString() && !string.IsNullOrEmpty(field.Value.Value))
                {
                    string value = field.Value.Value;
                    // PERIOD comes as MMYYYY. Inserting a dot at position 2 and adding "01." gives
                    // 01.MM.YYYY. An empty PERIOD is not checked here, passes the final IsCorrect
                    // test, and later makes ImportCSVFileCberbank fall back to the previous month.
                    errorMessage += ValidateDate("01." + (value.Length > 2 ? value.Insert(2, ".") : value), "Период оплаты");
                }
                else if (field.Key == ImportFileType.SbAccountColumns.DATAPL.ToString())
                {
                    // A value shaped dd-MM-yyyy becomes dd.MM.yyyy, which ParseDate accepts
                    // through its four-digit pattern.
                    var importedDateValue = Convert.ToString(field.Value.Value).Replace('-', '.');
                    errorMessage += ValidateDate(importedDateValue, "Дата оплаты");
                }
                else if (field.Key.StartsWith(ImportFileType.SbCountersColumns.SCHVALTEK.ToString()) && row.FinedAccountFullNumber.AccountId >= 1 && !string.IsNullOrEmpty(field.Value.Value))
                {
                    // The counter index is the field's position among the SCHVALTEK-prefixed keys,
                    // plus one. With SCHVALTEK1 and SCHVALTEK2 present, the second field gives
                    // index 2, so ValidateSbCounter reads SCHKOD2 and SCHVALTEK2.
                    var fieldNamesList = row.Fields.Keys.Where(fieldName => fieldName.StartsWith(ImportFileType.SbCountersColumns.SCHVALTEK.ToString())).ToList();
                    ValidateSbCounter(importFile, row, fieldNamesList.IndexOf(field.Key) + 1);
                }
                else if (field.Key.StartsWith(ImportFileType.SbServicesColumns.USLSUM.ToString()) && row.FinedAccountFullNumber.AccountId >= 1 && !string.IsNullOrEmpty(field.Value.Value))
                {
                    // The column suffix, for example "3" for USLSUM3, is used only to name the
                    // service in messages.
                    var servCodeString = field.Key.Replace(ImportFileType.SbServicesColumns.USLSUM.ToString(), string.Empty);
                    long serviceId;
                    // The service Id is read from the USLKOD column with the same suffix; this
                    // USLSUM column holds the amount. ImportCSVFileCberbank reads the same pair.
                    if (!long.TryParse(row.Fields[field.Key.Replace(ImportFileType.SbServicesColumns.USLSUM.ToString(), ImportFileType.SbServicesColumns.USLKOD.ToString())].Value, out serviceId))
                    {
                        errorMessage += $"Код услуги {servCodeString} имеет неверный формат";
                    }
                    else if (serviceId != ImportFileType.SbPenyServiceId
                             && serviceId != ImportFileType.SbDutyServiceId
                             && !GetAccountService.GetServiceIdList4Account(row.FinedAccountFullNumber.AccountId)
                                                    .Exists(sId => sId == serviceId || _serviceIdMemberLinks.ContainsKey(serviceId) && _serviceIdMemberLinks[serviceId].Contains(sId)))
                    {
                        errorMessage += $"Услуга {servCodeString} абоненту не оказывается";
                    }
                    else if (!decimal.TryParse(field.Value.Value.Replace(",", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat, out var paymont))
                    {
                        errorMessage += $"Сумма по услуге {servCodeString} имеет неверный формат";
                    }
                    else if (paymont < 0)
                    {
                        errorMessage += $"Сумма по услуге {servCodeString} отрицательная";
                    }
                    else
                    {
                        // Only valid, non-negative service amounts add up here, and only those met
                        // before the SUMPL field in this loop take part in its comparison.
                        servicesSum += paymont;
                    }
                }
                else if (field.Key == ImportFileType.SbSummaryColumns.SUMPL.ToString() && row.FinedAccountFullNumber.AccountId >= 1)
                {
                    if (!decimal.TryParse(field.Value.Value.Replace(",", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat, out var totalSum))
                    {
                        errorMessage += "Итоговая сумма имеет неверный формат";
                    }
                    else if (totalSum < 0)
                    {
                        errorMessage += "Итоговая сумма отрицательная";
                    }
                    else if (row.Fields.ToList().Exists(rowField => rowField.Key.StartsWith(ImportFileType.SbServicesColumns.USLSUM.ToString()) && !string.IsNullOrEmpty(rowField.Value.ErrorMessage)))
                    {
                        errorMessage += "Итоговая сумма не соответствует поуслужной сумме";
                    }
                    else
                    {
                        // Расхождения в итоговой сумме и поуслужных суммах означает, что применялась компенсационная оплата
                        row.IsSummaryPayment = totalSum != servicesSum;
                    }
                }

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    field.Value.ErrorMessage += errorMessage;
                }
            }
            // The row is correct only when no ErrorColumn field was produced by parsing and the
            // LS, PERIOD and SUMPL fields all exist without errors. Counter conflicts never fail
            // the row; service errors do so only through the SUMPL check.
            row.IsCorrect = !row.Fields.ToList().Exists(field => field.Key.StartsWith("ErrorColumn"))
                                && row.Fields.ToList().Exists(field => field.Key == ImportFileType.SbAccountColumns.LS.ToString() && string.IsNullOrEmpty(field.Value.ErrorMessage))
                                && row.Fields.ToList().Exists(field => field.Key == ImportFileType.SbAccountColumns.PERIOD.ToString() && string.IsNullOrEmpty(field.Value.ErrorMessage))
                                && row.Fields.ToList().Exists(field => field.Key == ImportFileType.SbSummaryColumns.SUMPL.ToString() && string.IsNullOrEmpty(field.Value.ErrorMessage));

            StatisticsViewLabel.Text = String.Format(CheckedRowsStatisticsText, new FileInfo(importFile.Name).Name, row.Number + 1, importFile.Rows.Count);
            // Lets the form process pending messages so the label repaints between rows.
            Application.DoEvents();
        }


        /// <summary>
        /// Validates a row of the Ipu types. A missing account or a bad reading date ends the loop
        /// at once, so no later field of that row is checked. Each counter is a SCHIDn and SCHVALn
        /// pair checked by ValidateSbIpu012020, which writes any problem onto the SCHID field.
        /// </summary>
        public void CheckFieldsSberbankIpu(ImportCSVFile importFile, CSVFileRow row)
        {
            foreach (var field in row.Fields)
            {
                var errorMessage = string.Empty;
                if (field.Key == ImportFileType.SbIpuColumns202001.LS.ToString())
                {
                    var accNumber = field.Value.Value.Replace(AccountFullNumber.Separator, string.Empty).Trim();
                    long longValue = 0;
                    if (!long.TryParse(accNumber, out longValue))
                    {
                        errorMessage += "Номер лицевого '" + field.Value.Value + "' должен содержать только цифры";
                        row.FinedAccountFullNumber = new AccountFullNumber();
                    }
                    else
                    {
                        row.FinedAccountFullNumber = FindAccountFullNumberOnly(accNumber);
                    }

                    // Any account failure here writes the "does not exist" text onto the LS field
                    // and leaves the loop, so the digits-only text built above is not appended.
                    if (row.FinedAccountFullNumber.AccountId < 1)
                    {
                        field.Value.ErrorMessage = $"Аккаунта с номером '{field.Value.Value}' не существует";
                        break;
                    }
                }
                else if (field.Key == ImportFileType.SbIpuColumns202001.DATAPOK.ToString())
                {
                    // The reading date must fall in the current billing period of the account's
                    // heat region. The region comes from the account found for LS, so LS must be
                    // met first in the loop.
                    string subErrorMessage = ValidateSbIpuDate(field.Value.Value, "Дата показаний", GetSettingService.GetLastChargeDateByHeatRegion(row.FinedAccountFullNumber.HeatRegion));
                    if (string.IsNullOrEmpty(subErrorMessage))
                    {
                        // A valid date skips the shared append at the end of the loop body.
                        continue;
                    }

                    field.Value.ErrorMessage = subErrorMessage;
                    break;
                }
                else if (field.Key.StartsWith("SCHID"))
                {
                    // SCHID3 pairs with SCHVAL3. A pair is skipped when the value column is
                    // missing or both cells are empty, so blank counter slots leave no error.
                    var counterIndex = field.Key.Replace("SCHID", string.Empty);
                    var ipuValueKey = "SCHVAL" + counterIndex;
                    if (!row.Fields.ContainsKey(ipuValueKey)) continue;

                    var ipuValueField = row.Fields.Single(valueField => valueField.Key == ipuValueKey);
                    if (string.IsNullOrEmpty(field.Value.Value + ipuValueField.Value.Value)) continue;

                    ValidateSbIpu012020(field, ipuValueField, counterIndex, row.FinedAccountFullNumber);
                }

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    field.Value.ErrorMessage += errorMessage;
                }
            }
            // Besides error-free LS and DATAPOK, at least one counter pair must have a non-empty
            // SCHID and SCHVAL, both without errors. A row whose counter cells are all blank is
            // therefore marked incorrect.
            row.IsCorrect = row.Fields.ToList().Exists(field => field.Key == ImportFileType.SbIpuColumns202001.LS.ToString() && string.IsNullOrEmpty(field.Value.ErrorMessage))
                                && row.Fields.ToList().Exists(field => field.Key == ImportFileType.SbIpuColumns202001.DATAPOK.ToString() && string.IsNullOrEmpty(field.Value.ErrorMessage))
                                && row.Fields.ToList().Exists(field => field.Key.StartsWith("SCHID") && !string.IsNullOrEmpty(field.Value.Value) && string.IsNullOrEmpty(field.Value.ErrorMessage) &&
                                                                        row.Fields.ToList().Exists(valueField => valueField.Key == field.Key.Replace("SCHID", "SCHVAL") && !string.IsNullOrEmpty(valueField.Value.Value) && string.IsNullOrEmpty(valueField.Value.ErrorMessage)));

            StatisticsViewLabel.Text = string.Format(CheckedRowsStatisticsText, new FileInfo(importFile.Name).Name, row.Number + 1, importFile.Rows.Count);
            Application.DoEvents();

        }

        /// <summary>
        /// Validates a Vtb row. It follows CheckFieldsCberbank, except that amounts replace '.'
        /// rather than ',', DATAPL uses '/', and counters come in SCHKOD and SCHVALTEK pairs
        /// checked by ValidateSbIpu012020, which writes errors onto the SCHKOD field instead of
        /// into CountersRegistrationsConflicts.
        /// </summary>
        public void CheckFieldsVtb(ImportCSVFile importFile, CSVFileRow row)
        {
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            decimal servicesSum = 0;

            foreach (var field in row.Fields)
            {
                var errorMessage = string.Empty;
                if (field.Key == ImportFileType.VtbAccountColumns.LS.ToString())
                {
                    var accNumber = field.Value.Value.Replace(AccountFullNumber.Separator, string.Empty).Trim();
                    long longValue;
                    if (!long.TryParse(accNumber, out longValue))
                    {
                        errorMessage += "Номер лицевого '" + field.Value.Value + "' должен содержать только цифры";
                        row.FinedAccountFullNumber = new AccountFullNumber();
                    }
                    else
                    {
                        row.FinedAccountFullNumber = FindAccountFullNumberOnly(accNumber);
                        if (row.FinedAccountFullNumber.AccountId < 1)
                            errorMessage += string.Format("Аккаунта с номером '{0}' не существует", field.Value.Value);
                    }
                }
                else if (field.Key == ImportFileType.VtbAccountColumns.PERIOD.ToString() && !string.IsNullOrEmpty(field.Value.Value))
                {
                    string value = field.Value.Value;
                    errorMessage += ValidateDate("01." + (value.Length > 2 ? value.Insert(2, ".") : value), "Период оплаты");
                }
                else if (field.Key == ImportFileType.VtbAccountColumns.DATAPL.ToString())
                {
                    // A value shaped dd/MM/yyyy becomes dd.MM.yyyy for ParseDate.
                    var importedDateValue = Convert.ToString(field.Value.Value).Replace('/', '.');
                    errorMessage += ValidateDate(importedDateValue, "Дата оплаты");
                }
                else if (field.Key.StartsWith(ImportFileType.VtbCountersColumns.SCHKOD.ToString()) && row.FinedAccountFullNumber.AccountId >= 1)
                {
                    // SCHKOD2 pairs with SCHVALTEK2. A pair is skipped when the value column is
                    // missing or both cells are empty.
                    var counterIndex = field.Key.Replace(ImportFileType.VtbCountersColumns.SCHKOD.ToString(), string.Empty);
                    var ipuValueKey = ImportFileType.VtbCountersColumns.SCHVALTEK.ToString() + counterIndex;
                    if (!row.Fields.ContainsKey(ipuValueKey)) continue;

                    var ipuValueField = row.Fields.Single(valueField => valueField.Key == ipuValueKey);
                    if (string.IsNullOrEmpty(field.Value.Value + ipuValueField.Value.Value)) continue;

                    ValidateSbIpu012020(field, ipuValueField, counterIndex, row.FinedAccountFullNumber);
                }
                else if (field.Key.StartsWith(ImportFileType.VtbServicesColumns.USLSUM.ToString()) && row.FinedAccountFullNumber.AccountId >= 1 && !string.IsNullOrEmpty(field.Value.Value))
                {
                    var servCodeString = field.Key.Replace(ImportFileType.VtbServicesColumns.USLSUM.ToString(), string.Empty);
                    long serviceId;
                    if (!long.TryParse(row.Fields[field.Key.Replace(ImportFileType.VtbServicesColumns.USLSUM.ToString(), ImportFileType.VtbServicesColumns.USLKOD.ToString())].Value, out serviceId))
                    {
                        errorMessage += $"Код услуги {servCodeString} имеет неверный формат";
                    }
                    else if (serviceId != ImportFileType.SbPenyServiceId
                             && serviceId != ImportFileType.SbDutyServiceId
                             && !GetAccountService.GetServiceIdList4Account(row.FinedAccountFullNumber.AccountId)
                                                    .Exists(sId => sId == serviceId || _serviceIdMemberLinks.ContainsKey(serviceId) && _serviceIdMemberLinks[serviceId].Contains(sId)))
                    {
                        errorMessage += $"Услуга {servCodeString} абоненту не оказывается";
                    }
                    else if (!decimal.TryParse(field.Value.Value.Replace(".", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat, out var paymont))
                    {
                        errorMessage += $"Сумма по услуге {servCodeString} имеет неверный формат";
                    }
                    else if (paymont < 0)
                    {
                        errorMessage += $"Сумма по услуге {servCodeString} отрицательная";
                    }
                    else
                    {
                        servicesSum += paymont;
                    }
                }
                else if (field.Key == ImportFileType.VtbSummaryColumns.SUMPL.ToString() && row.FinedAccountFullNumber.AccountId >= 1)
                {
                    if (!decimal.TryParse(field.Value.Value.Replace(".", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat, out var totalSum))
                    {
                        errorMessage += "Итоговая сумма имеет неверный формат";
                    }
                    else if (totalSum < 0)
                    {
                        errorMessage += "Итоговая сумма отрицательная";
                    }
                    else if (row.Fields.ToList().Exists(rowField => rowField.Key.StartsWith(ImportFileType.VtbServicesColumns.USLSUM.ToString()) && !string.IsNullOrEmpty(rowField.Value.ErrorMessage)))
                    {
                        errorMessage += "Итоговая сумма не соответствует поуслужной сумме";
                    }
                    else
                    {
                        // Расхождения в итоговой сумме и поуслужных суммах означает, что применялась компенсационная оплата
                        row.IsSummaryPayment = totalSum != servicesSum;
                    }
                }

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    field.Value.ErrorMessage += errorMessage;
                }
            }

            // Same rule as the Sb checker: counter errors on SCHKOD fields do not fail the row,
            // while an error-free LS, PERIOD and SUMPL are required.
            row.IsCorrect = !row.Fields.ToList().Exists(field => field.Key.StartsWith("ErrorColumn"))
                                && row.Fields.ToList().Exists(field => field.Key == ImportFileType.VtbAccountColumns.LS.ToString() && string.IsNullOrEmpty(field.Value.ErrorMessage))
                                && row.Fields.ToList().Exists(field => field.Key == ImportFileType.VtbAccountColumns.PERIOD.ToString() && string.IsNullOrEmpty(field.Value.ErrorMessage))
                                && row.Fields.ToList().Exists(field => field.Key == ImportFileType.VtbSummaryColumns.SUMPL.ToString() && string.IsNullOrEmpty(field.Value.ErrorMessage));

            StatisticsViewLabel.Text = string.Format(CheckedRowsStatisticsText, new FileInfo(importFile.Name).Name, row.Number + 1, importFile.Rows.Count);
            Application.DoEvents();
        }

        /// <summary>
        /// Выполнить проверку соответствия файла выбранному формату
        /// </summary>
        /// <param name="importFile"></param>
        /// <param name="row">Имя файла для проверки</param>
        public void CheckFieldsRnko(ImportCSVFile importFile, CSVFileRow row)
        {
            // Validates an Rnko row. Any field error marks the row and IsValidFiles invalid.
            // Counter readings are checked only when the account was found, and they report
            // through CountersRegistrationsConflicts, so ValidateCounter adds no text to the field
            // for these types.
            row.IsCorrect = true;
            foreach (var field in row.Fields)
            {
                string errorMessage = "";
                if (field.Key == ImportFileType.RnkoColumns.IDENT.ToString())
                {
                    var accNumber = field.Value.Value.Replace(AccountFullNumber.Separator, "").Trim();
                    long longValue = 0;
                    if (!long.TryParse(accNumber, out longValue))
                    {
                        errorMessage += "Номер лицевого '" + field.Value.Value + "' должен содержать только цифры.";
                        row.FinedAccountFullNumber = new AccountFullNumber();
                    }
                    else
                    {
                        row.FinedAccountFullNumber = FindAccountFullNumberOnly(accNumber);
                        if (row.FinedAccountFullNumber.AccountId < 1)
                        {
                            errorMessage += String.Format("Аккаунта с номером '{0}' не существует.", field.Value.Value);
                        }
                    }
                }
                else if (field.Key == ImportFileType.RnkoColumns.PERIOD.ToString())
                {
                    // PERIOD is expected as MM.yyyy and is completed to the first day of that
                    // month.
                    errorMessage += ValidateDate("01." + field.Value.Value, "Период оплаты");
                }
                else if (field.Key == ImportFileType.RnkoColumns.SCHVAL1.ToString() && (row.FinedAccountFullNumber.AccountId >= 1))
                {
                    // Counters are checked only while no field of the row carries an error, which
                    // covers the fields checked so far in this loop.
                    if (row.Fields.All(fieldValue => String.IsNullOrEmpty(fieldValue.Value.ErrorMessage)))
                    {
                        // SCHNUMn holds the counter number matched against the account's counters,
                        // and SCHVALn the reading.
                        errorMessage += ValidateCounter(row.Fields[ImportFileType.RnkoColumns.SCHNUM1.ToString()].Value,
                            field.Value.Value, 1, importFile, row);
                    }
                }
                else if (field.Key == ImportFileType.RnkoColumns.SCHVAL2.ToString() && (row.FinedAccountFullNumber.AccountId >= 1))
                {
                    if (row.Fields.All(fieldValue => String.IsNullOrEmpty(fieldValue.Value.ErrorMessage)))
                    {
                        errorMessage += ValidateCounter(row.Fields[ImportFileType.RnkoColumns.SCHNUM2.ToString()].Value,
                            field.Value.Value, 2, importFile, row);
                    }
                }
                else if (field.Key == ImportFileType.RnkoColumns.SCHVAL3.ToString() && (row.FinedAccountFullNumber.AccountId >= 1))
                {
                    if (row.Fields.All(fieldValue => String.IsNullOrEmpty(fieldValue.Value.ErrorMessage)))
                    {
                        errorMessage += ValidateCounter(row.Fields[ImportFileType.RnkoColumns.SCHNUM3.ToString()].Value,
                            field.Value.Value, 3, importFile, row);
                    }
                }
                else if (field.Key == ImportFileType.RnkoColumns.SCHVAL4.ToString() && (row.FinedAccountFullNumber.AccountId >= 1))
                {
                    if (row.Fields.All(fieldValue => String.IsNullOrEmpty(fieldValue.Value.ErrorMessage)))
                    {
                        errorMessage += ValidateCounter(row.Fields[ImportFileType.RnkoColumns.SCHNUM4.ToString()].Value,
                            field.Value.Value, 4, importFile, row);
                    }
                }
                else if (field.Key == ImportFileType.RnkoColumns.SCHVAL5.ToString() && (row.FinedAccountFullNumber.AccountId >= 1))
                {
                    if (row.Fields.All(fieldValue => String.IsNullOrEmpty(fieldValue.Value.ErrorMessage)))
                    {
                        errorMessage += ValidateCounter(row.Fields[ImportFileType.RnkoColumns.SCHNUM5.ToString()].Value,
                            field.Value.Value, 5, importFile, row);
                    }
                }
                else if (field.Key == ImportFileType.RnkoColumns.SCHVAL6.ToString() && (row.FinedAccountFullNumber.AccountId >= 1))
                {
                    if (row.Fields.All(fieldValue => String.IsNullOrEmpty(fieldValue.Value.ErrorMessage)))
                    {
                        errorMessage += ValidateCounter(row.Fields[ImportFileType.RnkoColumns.SCHNUM6.ToString()].Value,
                            field.Value.Value, 6, importFile, row);
                    }
                }
                else if (field.Key == ImportFileType.RnkoColumns.SUMPL.ToString())
                {
                    errorMessage += ValidateSumm(field.Value.Value, "Сумма без пени");
                }
                else if (field.Key == ImportFileType.RnkoColumns.SUMPENI.ToString())
                {
                    errorMessage += ValidateSumm(field.Value.Value, "Сумма пени");
                }
                else if (field.Key == ImportFileType.RnkoColumns.SUMDUTY.ToString())
                {
                    errorMessage += ValidateSumm(field.Value.Value, "Сумма судебных расходов");
                }
                else if (field.Key == ImportFileType.RnkoColumns.DATADOC.ToString())
                {
                    errorMessage += ValidateDate(field.Value.Value, "Дата приема платежа");
                }
                else if (field.Key == ImportFileType.RnkoColumns.DATAPR.ToString())
                {
                    // ValidatePrDate applies the same format and not-in-future rules as
                    // ValidateDate, with a trailing full stop in its messages.
                    errorMessage += ValidatePrDate(field.Value.Value, "Дата платежного поручения");
                }
                else if (field.Key == ImportFileType.RnkoColumns.TYPE_USL.ToString())
                {
                    // The index only picks the column caption used in the error message;
                    // acceptance depends on serviceIdToBankCode.
                    errorMessage += ValidateService(field.Value.Value, 3);
                }
                if (!String.IsNullOrWhiteSpace(errorMessage))
                {
                    field.Value.ErrorMessage += errorMessage;
                    row.IsCorrect = false;
                    IsValidFiles = false;
                }
            }
            StatisticsViewLabel.Text = String.Format(CheckedRowsStatisticsText, new FileInfo(importFile.Name).Name, row.Number + 1, importFile.Rows.Count);
            Application.DoEvents();
        }

        /// <summary>
        /// Выполнить проверку соответствия файла выбранному формату
        /// </summary>
        /// <param name="importFile"></param>
        /// <param name="row">Имя файла для проверки</param>
        public void CheckFieldsPrimbank(ImportCSVFile importFile, CSVFileRow row)
        {
            // Validates a Pb row. Unlike the Rnko checker, counters are checked on every row, with
            // no account guard, through the non-Rnko branch of ValidateCounter, so their errors
            // land on the field and fail the row.
            row.IsCorrect = true;
            foreach (var field in row.Fields)
            {
                string errorMessage = "";
                if (field.Key == ImportFileType.PbColumns.IDENT.ToString())
                {
                    var accNumber = field.Value.Value.Replace(AccountFullNumber.Separator, "").Trim();
                    long longValue = 0;
                    if (!long.TryParse(accNumber, out longValue))
                    {
                        errorMessage += "Номер лицевого '" + field.Value.Value + "' должен содержать только цифры.";
                        row.FinedAccountFullNumber = new AccountFullNumber();
                    }
                    else
                    {
                        row.FinedAccountFullNumber = FindAccountFullNumberOnly(accNumber);
                        if (row.FinedAccountFullNumber.AccountId < 1)
                        {
                            errorMessage += String.Format("Аккаунта с номером '{0}' не существует.", field.Value.Value);
                        }
                    }
                }
                else if (field.Key == ImportFileType.PbColumns.SCHVAL1.ToString())
                {
                    errorMessage += ValidateCounter(row.Fields[ImportFileType.PbColumns.SCHNUM1.ToString()].Value,
                           field.Value.Value, 1, importFile, row);
                }
                else if (field.Key == ImportFileType.PbColumns.SCHVAL2.ToString())
                {
                    errorMessage += ValidateCounter(row.Fields[ImportFileType.PbColumns.SCHNUM2.ToString()].Value,
                        field.Value.Value, 2, importFile, row);
                }
                else if (field.Key == ImportFileType.PbColumns.SCHVAL3.ToString())
                {
                    errorMessage += ValidateCounter(row.Fields[ImportFileType.PbColumns.SCHNUM3.ToString()].Value,
                        field.Value.Value, 3, importFile, row);
                }
                else if (field.Key == ImportFileType.PbColumns.SCHVAL4.ToString())
                {
                    errorMessage += ValidateCounter(row.Fields[ImportFileType.PbColumns.SCHNUM4.ToString()].Value,
                        field.Value.Value, 4, importFile, row);
                }
                else if (field.Key == ImportFileType.PbColumns.SCHVAL5.ToString())
                {
                    errorMessage += ValidateCounter(row.Fields[ImportFileType.PbColumns.SCHNUM5.ToString()].Value,
                        field.Value.Value, 5, importFile, row);
                }
                else if (field.Key == ImportFileType.PbColumns.SCHVAL6.ToString())
                {
                    errorMessage += ValidateCounter(row.Fields[ImportFileType.PbColumns.SCHNUM6.ToString()].Value,
                        field.Value.Value, 6, importFile, row);
                }
                else if (field.Key == ImportFileType.PbColumns.SUMMAPL.ToString())
                {
                    errorMessage += ValidateSumm(field.Value.Value, "Сумма без пени");
                }
                else if (field.Key == ImportFileType.PbColumns.SUMMAPENI.ToString())
                {
                    errorMessage += ValidateSumm(field.Value.Value, "Сумма пени");
                }
                else if (field.Key == ImportFileType.PbColumns.DATADOC.ToString())
                {
                    errorMessage += ValidateDate(field.Value.Value, "Дата приема платежа");
                }
                else if (field.Key == ImportFileType.PbColumns.SERVICES.ToString() && field.Value.Value != "A")
                {
                    errorMessage += ValidateService(field.Value.Value, 27);
                }
                if (!String.IsNullOrWhiteSpace(errorMessage))
                {
                    field.Value.ErrorMessage += errorMessage;
                    row.IsCorrect = false;
                    IsValidFiles = false;
                }
            }
            StatisticsViewLabel.Text = String.Format(CheckedRowsStatisticsText, new FileInfo(importFile.Name).Name, row.Number + 1, importFile.Rows.Count);
            Application.DoEvents();
        }

        /// <summary>
        /// Выполнить проверку соответствия файла выбранному формату
        /// </summary>
        /// <param name="importFile"></param>
        /// <param name="row">Имя файла для проверки</param>
        public void CheckFieldsPost(ImportCSVFile importFile, CSVFileRow row)
        {
            // Validates a Post row: account, period, amounts, both dates and service letters. The
            // row has no counter columns.
            row.IsCorrect = true;
            foreach (var field in row.Fields)
            {
                string errorMessage = "";
                if (field.Key == ImportFileType.PostColumns.IDENT.ToString())
                {
                    var accNumber = field.Value.Value.Replace(AccountFullNumber.Separator, "").Trim();
                    long longValue = 0;
                    if (!long.TryParse(accNumber, out longValue))
                    {
                        errorMessage += "Номер лицевого '" + field.Value.Value + "' должен содержать только цифры.";
                        row.FinedAccountFullNumber = new AccountFullNumber();
                    }
                    else
                    {
                        row.FinedAccountFullNumber = FindAccountFullNumberOnly(accNumber);
                        if (row.FinedAccountFullNumber.AccountId < 1)
                        {
                            errorMessage += String.Format("Аккаунта с номером '{0}' не существует.", field.Value.Value);
                        }
                    }
                }
                else if (field.Key == ImportFileType.PostColumns.PERIOD.ToString())
                {
                    errorMessage += ValidateDate("01." + field.Value.Value, "Период оплаты");
                }
                else if (field.Key == ImportFileType.PostColumns.SUMPL.ToString())
                {
                    errorMessage += ValidateSumm(field.Value.Value, "Сумма без пени");
                }
                else if (field.Key == ImportFileType.PostColumns.SUMPENI.ToString())
                {
                    errorMessage += ValidateSumm(field.Value.Value, "Сумма пени");
                }
                else if (field.Key == ImportFileType.PostColumns.DATADOC.ToString())
                {
                    errorMessage += ValidateDate(field.Value.Value, "Дата приема платежа");
                }
                else if (field.Key == ImportFileType.PostColumns.DATAPR.ToString())
                {
                    errorMessage += ValidatePrDate(field.Value.Value, "Дата платежного поручения");
                }
                else if (field.Key == ImportFileType.PostColumns.TYPE_USL.ToString())
                {
                    errorMessage += ValidateService(field.Value.Value, 3);
                }
                if (!String.IsNullOrWhiteSpace(errorMessage))
                {
                    field.Value.ErrorMessage += errorMessage;
                    row.IsCorrect = false;
                    IsValidFiles = false;
                }
            }
            StatisticsViewLabel.Text = String.Format(CheckedRowsStatisticsText, new FileInfo(importFile.Name).Name, row.Number + 1, importFile.Rows.Count);
            Application.DoEvents();
        }

        /// <summary>
        /// Выполнить проверку соответствия файла выбранному формату
        /// </summary>
        /// <param name="importFile"></param>
        /// <param name="row">Имя файла для проверки</param>
        public void CheckFieldsCashBox(ImportCSVFile importFile, CSVFileRow row)
        {
            // Validates a CashBox row. It checks the same fields as the Post checker except that
            // there is no peny amount and no payment-order date.
            row.IsCorrect = true;
            foreach (var field in row.Fields)
            {
                string errorMessage = "";
                if (field.Key == ImportFileType.CashBoxColumns.IDENT.ToString())
                {
                    var accNumber = field.Value.Value.Replace(AccountFullNumber.Separator, "").Trim();
                    long longValue = 0;
                    if (!long.TryParse(accNumber, out longValue))
                    {
                        errorMessage += "Номер лицевого '" + field.Value.Value + "' должен содержать только цифры.";
                        row.FinedAccountFullNumber = new AccountFullNumber();
                    }
                    else
                    {
                        row.FinedAccountFullNumber = FindAccountFullNumberOnly(accNumber);
                        if (row.FinedAccountFullNumber.AccountId < 1)
                        {
                            errorMessage += string.Format("Аккаунта с номером '{0}' не существует.", field.Value.Value);
                        }
                    }
                }
                else if (field.Key == ImportFileType.CashBoxColumns.PERIOD.ToString())
                {
                    errorMessage += ValidateDate("01." + field.Value.Value, "Период оплаты");
                }
                else if (field.Key == ImportFileType.CashBoxColumns.SUMPL.ToString())
                {
                    errorMessage += ValidateSumm(field.Value.Value, "Сумма без пени");
                }
                else if (field.Key == ImportFileType.CashBoxColumns.DATADOC.ToString())
                {
                    errorMessage += ValidateDate(field.Value.Value, "Дата приема платежа");
                }
                else if (field.Key == ImportFileType.CashBoxColumns.TYPE_USL.ToString())
                {
                    errorMessage += ValidateService(field.Value.Value, 3);
                }
                if (!String.IsNullOrWhiteSpace(errorMessage))
                {
                    field.Value.ErrorMessage += errorMessage;
                    row.IsCorrect = false;
                    IsValidFiles = false;
                }
            }
            StatisticsViewLabel.Text = String.Format(CheckedRowsStatisticsText, new FileInfo(importFile.Name).Name, row.Number + 1, importFile.Rows.Count);
            Application.DoEvents();
        }

        /// <summary>
        /// Tries dd.MM.yy first and then dd.MM.yyyy, using the current culture because the provider
        /// is null. A four-digit year fails the first pattern and matches the second. An
        /// unparseable value returns DateTime.MaxValue, which callers test as the failure marker.
        /// </summary>
        private DateTime ParseDate(string value)
        {
            DateTime dt;
            if (DateTime.TryParseExact(value, "dd.MM.yy", null, DateTimeStyles.None, out dt) ||
                DateTime.TryParseExact(value, "dd.MM.yyyy", null, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            return DateTime.MaxValue;
        }

        /// <summary>
        /// A comma is turned into a point and the text parsed under the invariant culture, so
        /// "12,50" gives 12.5. Any failure returns 0, which the importers treat as no amount
        /// because they book only values above zero.
        /// </summary>
        private decimal ParseDecimal(string value)
        {
            decimal number;
            if (decimal.TryParse(value.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }
            return 0;
        }

        /// <summary>
        /// Accepts the value when it contains the letter string of any link in serviceIdToBankCode.
        /// Otherwise it returns the column caption, chosen by index and import type, followed by
        /// the no-match text.
        /// </summary>
        private string ValidateService(string value, int index)
        {
            string columnName = ImportFileType.GetColumnName(index, ImportFileTypeValue);
            switch (ImportFileTypeValue)
            {
                case "РНКО":
                case "РНКО(Почта)":
                    columnName = ImportFileType.GetRnkoColumnComment(index);
                    break;
                case "Почта России":
                    columnName = ImportFileType.GetPostColumnComment(index);
                    break;
                case "Банк Приморье":
                    columnName = ImportFileType.GetPrimBankColumnComment(index);
                    break;
            }
            foreach (BankCodeLetterToServiceIdLink link in serviceIdToBankCode)
            {
                if (value.Contains(link.BankServiceLetter))
                    return "";
            }
            return columnName + " не имеет соответствия в Прометее";
        }

        /// <summary>
        /// Returns an empty string for a good date. A value dated later than DateTime.Now,
        /// including the time of day, counts as being in the future.
        /// </summary>
        private string ValidateDate(string value, string name)
        {
            DateTime dt = ParseDate(value);
            if (dt == DateTime.MaxValue)
            {
                return name + " имеет неверный формат";
            }
            if (dt > DateTime.Now)
            {
                return name + " больше текущей даты";
            }
            return "";
        }

        // проверка даты платежного документа
        private string ValidatePrDate(string value, string name)
        {
            DateTime dt = ParseDate(value);
            if (dt == DateTime.MaxValue)
            {
                return name + " имеет неверный формат.";
            }
            if (dt > DateTime.Now)
            {
                return name + " больше текущей даты.";
            }
            return "";
        }

        /// <summary>
        /// The date must be strictly after lcd and strictly before lcd plus a day plus a month.
        /// With lcd at the end of month M, only dates in M+1 pass, and the message shows M+1 as
        /// MM.yyyy.
        /// </summary>
        private string ValidateSbIpuDate(string value, string name, DateTime lcd)
        {
            DateTime dt = ParseDate(value);
            if (dt == DateTime.MaxValue)
            {
                return name + " имеет неверный формат.";
            }
            if (!(dt > lcd && dt < lcd.AddDays(1).AddMonths(1)))
            {
                return name + " должна находиться в текущем расчетном периоде (" + lcd.AddDays(1).ToString("MM.yyyy") + ")";
            }

            return string.Empty;
        }

        /// <summary>
        /// An empty amount is accepted. Otherwise a comma becomes a point, and the value must parse
        /// under the invariant culture and not be negative.
        /// </summary>
        private string ValidateSumm(string value, string name)
        {
            string errorMessage = "";
            decimal number = 0;
            if (string.IsNullOrEmpty(value))
                return errorMessage;
            var suma = value.Replace(",", ".");
            CultureInfo iv = CultureInfo.InvariantCulture;
            if (!decimal.TryParse(suma, NumberStyles.Float, iv, out number))
            {
                errorMessage += name + " имеет неверный формат.";
            }
            else if (number < 0)
            {
                errorMessage += name + " отрицательная.";
            }
            return errorMessage;
        }

        // Проверка корректности ИПУ в реестре
        private string ValidateCounter(string counter, string value, int counterIndex, ImportCSVFile importFile, CSVFileRow row)
        {
            var errorMessage = "";
            if ((ImportFileTypeValue == "РНКО") || (ImportFileTypeValue == "РНКО(Почта)"))
            {
                var accFlatCounters = GetCounterService.GetFlatCounters(row.FinedAccountFullNumber.AccountId);
                if (!string.IsNullOrEmpty(counter))
                {

                    // Counter numbers are compared without regard to letter case.
                    if (!accFlatCounters.Any(flatCounter => flatCounter.Number.ToLower() == counter.ToLower()))
                    {
                        // counterIndex * 2 + 5 gives 7 for counter 1 and 17 for counter 6. The key
                        // is the name of the RnkoColumns member with that numeric value. Adding a
                        // second conflict under the same key would throw.
                        CountersRegistrationsConflicts[importFile][row].Add(
                           Enum.GetName(typeof(ImportFileType.RnkoColumns), counterIndex * 2 + 5),
                           new CounterConflictSet("Счетчик " + counterIndex, null, "non_exists"));
                    }
                    else if (string.IsNullOrEmpty(value))
                    {
                        CountersRegistrationsConflicts[importFile][row].Add(
                           Enum.GetName(typeof(ImportFileType.RnkoColumns), counterIndex * 2 + 5),
                           new CounterConflictSet("Счетчик " + counterIndex, null, "null"));
                    }
                    else if (!decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out var counterValue))
                    {
                        CountersRegistrationsConflicts[importFile][row].Add(
                           Enum.GetName(typeof(ImportFileType.RnkoColumns), counterIndex * 2 + 5),
                           new CounterConflictSet("Счетчик " + counterIndex, null, "non_format"));
                    }
                    else if (decimal.Parse(value, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat) <= 0)
                    {
                        CountersRegistrationsConflicts[importFile][row].Add(
                           Enum.GetName(typeof(ImportFileType.RnkoColumns), counterIndex * 2 + 5),
                           new CounterConflictSet("Счетчик " + counterIndex, null, "equal_or_below_zero"));
                    }
                    else
                    {

                        // The service is asked up to three times with the same arguments, and each
                        // answer is compared with a different key. A previous-reading conflict is
                        // stored as "less_than_last", and the first two matches return at once.
                        if (
                            GetCounterService.VerifyCounterRegistrationValue(
                                accFlatCounters.First(flatCounter => flatCounter.Number.ToLower() == counter.ToLower()).Id,
                                decimal.Parse(value, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat),
                                RegistrationAverageDeltaFactor) ==
                            "less_than_preceding")
                        {
                            CountersRegistrationsConflicts[importFile][row].Add(
                                Enum.GetName(typeof (ImportFileType.RnkoColumns), counterIndex*2 + 5),
                                new CounterConflictSet("Счетчик " + counterIndex, null,
                                    "less_than_last"));
                            return errorMessage;
                        }
                        if (
                            GetCounterService.VerifyCounterRegistrationValue(
                                accFlatCounters.First(flatCounter => flatCounter.Number.ToLower() == counter.ToLower()).Id,
                                decimal.Parse(value, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat),
                                RegistrationAverageDeltaFactor) ==
                            "delta_exceeding_30")
                        {
                            CountersRegistrationsConflicts[importFile][row].Add(
                                Enum.GetName(typeof (ImportFileType.RnkoColumns), counterIndex*2 + 5),
                                new CounterConflictSet("Счетчик " + counterIndex, null,
                                    "delta_exceeding_30"));
                            return errorMessage;
                        }
                        if (
                            GetCounterService.VerifyCounterRegistrationValue(
                                accFlatCounters.First(flatCounter => flatCounter.Number.ToLower() == counter.ToLower()).Id,
                                decimal.Parse(value, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat),
                                RegistrationAverageDeltaFactor) ==
                            "incorrect")
                        {
                            CountersRegistrationsConflicts[importFile][row].Add(
                                Enum.GetName(typeof (ImportFileType.RnkoColumns), counterIndex*2 + 5),
                                new CounterConflictSet("Счетчик " + counterIndex, null,
                                    "incorrect"));
                        }
                    }
                }
            }
            else
            {
                // An empty value gives a number of 0, so an empty counter number with an empty
                // reading passes. A reading above 0 without a counter number, or a non-empty
                // reading that won't parse, is an error.
                decimal number;
                if (!decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out number) && !string.IsNullOrEmpty(value))
                {
                    errorMessage += "Счетчик '" + counter + "' имеет неверный формат показания" + "'" + value + "'";
                }
                else if (string.IsNullOrEmpty(counter) && number > 0)
                {
                    errorMessage += "Счетчик '" + counterIndex + "' не имеет номера";
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Выполнить проверку корректности ИПУ в реестре
        /// </summary>
        /// <param name="importFile">Файл реестра импорта</param>
        /// <param name="row"></param>
        /// <param name="counterIndex">Номер счетчика</param>
        private void ValidateSbCounter(ImportCSVFile importFile, CSVFileRow row, int counterIndex)
        {
            // The conflict is keyed by the SCHKOD column of the same index, even though the check
            // starts from the SCHVALTEK field. A counter Id that won't parse, or isn't among the
            // account's counters, is recorded as "non_exists".
            long counterId;
            var errorKey = ImportFileType.SbCountersColumns.SCHKOD.ToString() + counterIndex.ToString();
            var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            var counterIdString = row.Fields[ImportFileType.SbCountersColumns.SCHKOD.ToString() + counterIndex.ToString()].Value;
            // '.' is replaced with the current separator before parsing under CurrentCulture, so a
            // point-separated reading parses in either locale.
            var newCounterValue = row.Fields[ImportFileType.SbCountersColumns.SCHVALTEK.ToString() + counterIndex].Value.Replace(".", decimalSeparator);
            var flatCounter = long.TryParse(counterIdString, out counterId) ? GetCounterService.GetFlatCounters(row.FinedAccountFullNumber.AccountId).FirstOrDefault(cntr => cntr.Id == counterId) : default(FlatCounter);

            if (flatCounter == default(FlatCounter))
            {
                CountersRegistrationsConflicts[importFile][row].Add(errorKey,
                    new CounterConflictSet("Счетчик " + counterIndex, null, "non_exists"));
                return;
            }

            if (!decimal.TryParse(newCounterValue, NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat, out var counterValue))
            {
                CountersRegistrationsConflicts[importFile][row].Add(errorKey,
                    new CounterConflictSet("Счетчик " + counterIndex, null, "non_format"));
                return;
            }

            if (counterValue <= 0)
            {
                CountersRegistrationsConflicts[importFile][row].Add(errorKey,
                    new CounterConflictSet("Счетчик " + counterIndex, null, "equal_or_below_zero"));
            }
            else
            {
                var counterAnalysisErrorKey = GetCounterService.VerifyCounterRegistrationValue(flatCounter.Id, counterValue, RegistrationAverageDeltaFactor);
                // Only these three service results are recorded; any other result leaves the
                // counter without a conflict.
                if (new[] { "less_than_preceding", "incorrect", "delta_exceeding_30" }.Contains(counterAnalysisErrorKey))
                {
                    CountersRegistrationsConflicts[importFile][row].Add(errorKey,
                        new CounterConflictSet("Счетчик " + counterIndex, null, counterAnalysisErrorKey));
                }
            }
        }

        /// <summary>
        /// Выполнить проверку корректности ИПУ в реестре
        /// </summary>
        /// <param name="ipuIdField">Поле с ID ИПУ</param>
        /// <param name="ipuValueField">Поле со значением ИПУ</param>
        /// <param name="counterIndex">Индекс счетчика</param>
        private void ValidateSbIpu012020(KeyValuePair<string, CSVFieldData> ipuIdField, KeyValuePair<string, CSVFieldData> ipuValueField, string counterIndex, AccountFullNumber fullnumber)
        {
            // Checks the counter's existence, the reading's format, its sign and the service
            // verdict in that order. It stops at the first problem and writes every message onto
            // the Id field, which is the field the callers' IsCorrect and ImportCounterValues
            // filters look at.
            long counterId;
            var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            var flatCounter = long.TryParse(ipuIdField.Value.Value, out counterId) ? GetCounterService.GetFlatCounters(fullnumber.AccountId).FirstOrDefault(cntr => cntr.Id == counterId) : default(FlatCounter);
            if (flatCounter == default(FlatCounter))
            {
                ipuIdField.Value.ErrorMessage = $"\'Счетчик {counterIndex}\' на лицевом счету не числится";
                return;
            }

            if (!decimal.TryParse(ipuValueField.Value.Value.Replace(".", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat, out var counterValue))
            {
                ipuIdField.Value.ErrorMessage = $"Показание \'Счетчик {counterIndex}\' имеет неверный формат";
                return;
            }



            if (counterValue <= 0)
            {
                ipuIdField.Value.ErrorMessage = $"Показание \'Счетчик {counterIndex}\' меньше, либо равно нулю";
                return;
            }

            var counterAnalysisErrorKey = GetCounterService.VerifyCounterRegistrationValue(flatCounter.Id, counterValue, RegistrationAverageDeltaFactor);
            // Any other service result leaves the Id field without an error.
            switch (counterAnalysisErrorKey)
            {
                case "less_than_preceding":
                    ipuIdField.Value.ErrorMessage = $"Показание \'Счетчик {counterIndex}\' меньше последнего в базе по нему зарегистрированного";
                    break;
                case "delta_exceeding_30":
                    ipuIdField.Value.ErrorMessage = $"Расход по показанию \'Счетчик {counterIndex}\' превышает 30 кубов, что недопустимо";
                    break;
                case "incorrect":
                    ipuIdField.Value.ErrorMessage = $"Показание \'Счетчик {counterIndex}\' некорректно";
                    break;
            }

        }

        /// <summary>
        /// Each character of the code string collects the Ids of every link whose letter begins
        /// with that character, in code order. Links B→10, C→11 and C→12 with codes "BC" give [10,
        /// 11, 12]. An "A" anywhere returns an empty array, and the result is trimmed to the number
        /// of slots filled.
        /// </summary>
        private long?[] getServicesIdList(string servicesCodes, List<BankCodeLetterToServiceIdLink> links)
        {
            long?[] result = new long?[links.Count];
            int linksIndex = 0;
            foreach (char sbCode in servicesCodes)
            {
                if (sbCode == 'A')
                    return new long?[0];
                foreach (BankCodeLetterToServiceIdLink link in links.Where(x => x.BankServiceLetter[0] == sbCode))
                {
                    result[linksIndex] = link.ServiceId;
                    linksIndex++;
                }
            }
            Array.Resize(ref result, linksIndex);
            return result;
        }

        private AccountFullNumber FindAccountFullNumber(CSVFileRow row, string accountNumberWithoutFormat, string columnNameFio)
        {
            var filedFio = string.Empty;

            //Получаем ФИО абонента из импортируемого файла
            if (row.Fields.ContainsKey(columnNameFio))
                filedFio = row.Fields[columnNameFio].Value.Replace(".", string.Empty);

            //Выделяем фамилию (первое слово в строке)
            var surName = Regex.Match(filedFio, @"^.+?(?=(\s|$))").Value;
            filedFio = filedFio.Remove(0, surName.Length);

            //Выделяем имя (второе слово в строке)
            var name = Regex.Match(filedFio, @"^.+?(?=(\s|$))").Value;

            //Выделяем отчество (остаток строки)
            var middleName = filedFio.Remove(0, name.Length);

            //Ищем лицевой счет по номеру из импортируемого файла и ФИО абонента
            return GetAccountNumberService.GetAccountFullNumber_ByObtainNumberAndFio(accountNumberWithoutFormat, accountNumberWithoutFormat, surName, name, middleName, false);
        }

        /// <summary>
        /// Looks up the account by its current number format first, then by any earlier imported
        /// format, and returns the first match with a positive AccountId. When nothing matches it
        /// returns a new AccountFullNumber, and callers test for an AccountId below 1.
        /// </summary>
        private AccountFullNumber FindAccountFullNumberOnly(string accountNumberWithoutFormat)
        {
            //Ищем лицевой счет по текущему формату
            var accountFullNumberRnkoFileFormat = GetAccountNumberService.GetAccountFullNumberByFullNumber(accountNumberWithoutFormat);
            if (accountFullNumberRnkoFileFormat.AccountId > 0)
                return accountFullNumberRnkoFileFormat;

            //Ищем лицевой счет по любому историческому формату
            foreach (AccountFullNumber accountFullNumber in GetAccountNumberService.GetListAccountFullNumberByImportedNumber(accountNumberWithoutFormat))
            {
                if (accountFullNumber.AccountId > 0)
                    return accountFullNumber;
            }
            return new AccountFullNumber();
        }

        /// <summary>
        /// Разобрать и проверить выбранные файлы импорта
        /// </summary>
        public void PrepareImport()
        {
            // Parses and validates each selected file with the parser and checker of the current
            // type. Conflict dictionaries are created per file and row only for the Sb, RC and
            // Rnko group, where the counter checks write into them. A name failure throws from
            // ValidateFileNameForImport and leaves the remaining files unprocessed.
            foreach (ImportCSVFile importFile in importFiles)
            {
                if (!ValidateFileNameForImport(importFile))
                    return;

                if (ImportFileTypeValue == "Сбербанк" || ImportFileTypeValue == "Сбербанк (формат с ЕЛС от 11.2020)" || ImportFileTypeValue == "РНКО"
                    || ImportFileTypeValue == "РНКО(Почта)" || ImportFileTypeValue == "ООО РЦ (Большой Камень с 06.2020)")
                {
                    // The Sb and RC types share the Sberbank parser, which is told whether the
                    // file is of the newer layout. The Rnko types go through the general bank
                    // parser.
                    bool isSberbankFormat = ImportFileTypeValue == "Сбербанк" || ImportFileTypeValue == "ООО РЦ (Большой Камень с 06.2020)" || ImportFileTypeValue == "Сбербанк (формат с ЕЛС от 11.2020)";
                    importFile.Rows = isSberbankFormat
                        ? GetCSVImportService.ParseImportFileForSberBank(importFile, ImportFileTypeValue == "Сбербанк (формат с ЕЛС от 11.2020)", StatisticsViewLabel)
                        : GetCSVImportService.ParseFileForImportBank(importFile, ImportFileTypeValue, StatisticsViewLabel);
                    // Adding the same ImportCSVFile twice without ResetImport throws, because
                    // Dictionary.Add rejects duplicate keys.
                    CountersRegistrationsConflicts.Add(importFile, new Dictionary<CSVFileRow, Dictionary<string, CounterConflictSet>>());
                    foreach (CSVFileRow row in importFile.Rows)
                    {
                        CountersRegistrationsConflicts[importFile].Add(row, new Dictionary<string, CounterConflictSet>());
                        if (isSberbankFormat)
                            CheckFieldsCberbank(importFile, row);
                        else
                            CheckFieldsRnko(importFile, row);
                    }
                    continue;
                }

                if (ImportFileTypeValue == "Сбербанк (ИПУ с 01.2020)" || ImportFileTypeValue == "Сбербанк (ИПУ с 05.2020)")
                {
                    // The first Ipu type uses the general bank parser, and the second has a parser
                    // of its own; both share CheckFieldsSberbankIpu.
                    importFile.Rows = ImportFileTypeValue == "Сбербанк (ИПУ с 01.2020)"
                        ? GetCSVImportService.ParseFileForImportBank(importFile, ImportFileTypeValue, StatisticsViewLabel)
                        : GetCSVImportService.ParseImportFileForSberBankIpu202005(importFile, StatisticsViewLabel);
                    foreach (CSVFileRow row in importFile.Rows)
                        CheckFieldsSberbankIpu(importFile, row);
                    continue;
                }

                if (ImportFileTypeValue == "ПАО «ВТБ»")
                {
                    importFile.Rows = GetCSVImportService.ParseImportFileForVtb(importFile, StatisticsViewLabel);
                    foreach (CSVFileRow row in importFile.Rows)
                        CheckFieldsVtb(importFile, row);
                    continue;
                }

                if (ImportFileTypeValue == "Почта России")
                {
                    importFile.Rows = GetCSVImportService.ParseFileForImportBank(importFile, ImportFileTypeValue, StatisticsViewLabel);
                    foreach (CSVFileRow row in importFile.Rows)
                        CheckFieldsPost(importFile, row);
                    continue;
                }

                if (ImportFileTypeValue == "Касса")
                {
                    importFile.Rows = GetCSVImportService.ParseExcelFileForImport(importFile, ImportFileTypeValue, StatisticsViewLabel);
                    foreach (CSVFileRow row in importFile.Rows)
                        CheckFieldsCashBox(importFile, row);
                    continue;
                }

                if (ImportFileTypeValue == "Банк Приморье")
                {
                    importFile.Rows = GetCSVImportService.ParseFileForImportBank(importFile, ImportFileTypeValue, StatisticsViewLabel);
                    foreach (CSVFileRow row in importFile.Rows)
                        CheckFieldsPrimbank(importFile, row);
                    continue;
                }

                // Any type not matched above, including the online-cabinet and four-digit-year
                // registry types, falls back to the generic parser and CheckFields.
                importFile.Rows = GetCSVImportService.ParseFile(importFile, ImportFileTypeValue, StatisticsViewLabel);
                foreach (CSVFileRow row in importFile.Rows)
                    CheckFields(row);
            }
            // Cleared only after every file was checked; an exception from a name check leaves the
            // last progress text showing.
            StatisticsViewLabel.Text = string.Empty;
        }

        /// <summary>
        /// Заполнить связь кодов услуг банка с ИД услуг
        /// </summary>
        public void GetServiceToSbCodeDictionary()
        {
            // The Rnko, Post and CashBox types take their letters from SbCode2013, and the Pb type
            // from PbCode. Services without a code are skipped. Any other type gets an empty list,
            // which makes ValidateService reject every value.
            serviceIdToBankCode = new List<BankCodeLetterToServiceIdLink>();
            var services = GetServicesService.GetServiceses(null);
            foreach (Service service in services)
            {
                if ((ImportFileTypeValue == "РНКО" || ImportFileTypeValue == "РНКО(Почта)" || ImportFileTypeValue == "Почта России" || ImportFileTypeValue == "Касса")
                    && !string.IsNullOrEmpty(service.SbCode2013))
                {
                    serviceIdToBankCode.Add(new BankCodeLetterToServiceIdLink { BankServiceLetter = service.SbCode2013.ToUpper(), ServiceId = service.Id });
                    continue;
                }
                if (ImportFileTypeValue == "Банк Приморье" && !string.IsNullOrEmpty(service.PbCode))
                {
                    serviceIdToBankCode.Add(new BankCodeLetterToServiceIdLink { BankServiceLetter = service.PbCode.ToUpper(), ServiceId = service.Id });
                }
            }
        }

        /// <summary>
        /// Импортировать оплаты из файла общего формата
        /// </summary>
        public string ImportCSVFile(ImportCSVFile userImportFile, string importFileType)
        {
            // Builds payments from the generic format. Each correct row yields a type 1 payment
            // for PaymentValue and a type 2 payment for PenyValue, each only when above zero, all
            // dated by the row's payment date, and AddPayments saves the whole list at once.
            var paymentList = new List<PaymentData>();
            string regNote = null;
            int correctRowsCount = userImportFile.Rows.Count(row => row.IsCorrect);
            int processedRowsCount = 0;
            string fileName = new FileInfo(userImportFile.Name).Name;

            foreach (CSVFileRow row in userImportFile.Rows)
            {
                if (!row.IsCorrect)
                    continue;

                // For the four-digit-year registry type, the first RegNote met becomes the
                // register note passed to AddPayments; otherwise AddPayments uses the file name.
                if (ImportFileTypeValue == "Импорт реестров Феникс" && row.Fields.ContainsKey("RegNote") && regNote == null)
                    regNote = row.Fields["RegNote"].Value;

                DateTime paymentDate = ParseDate(row.Fields["PaymentDate"].Value);
                // An unrecognised date only shows a warning; the row is still imported with
                // DateTime.MaxValue as its payment date.
                if (DateTime.MaxValue == paymentDate)
                    Informant.ShowWarning("Поле PaymentDate не распознано. Обратитесь к администратору системы.", ButtonsSet.Ok);

                var chargePeriod = new ChargePeriod();
                chargePeriod.StartDate = ParseDate("01." + row.Fields["BillMonth"].Value);
                decimal paymentValue = ParseDecimal(row.Fields["PaymentValue"].Value);
                decimal penyValue = ParseDecimal(row.Fields["PenyValue"].Value);
                string paymentPoint = "";
                long?[] servicesIdList = getServicesIdList(row.Fields["ServiceId"].Value, serviceIdToBankCode);
                DateTime rowRegisterDate = ParseDate(row.Fields["PaymentDate"].Value);
                DateTime operationDate = ParseDate(row.Fields["PaymentDate"].Value);
                // registerDate falls to the earliest payment date across rows. With registerDate
                // at today and rows dated two days and five days ago, it ends at five days ago. It
                // never rises, and it carries over between files.
                if (rowRegisterDate < RegisterDate)
                    registerDate = rowRegisterDate;

                long transactionId = -1;
                if (ImportFileTypeValue == "Онлайн кабинет")
                    transactionId = Convert.ToInt64(row.Fields["OnlineClosetTransactionId"].Value.Trim(), new CultureInfo("en-US"));

                if (paymentValue > 0)
                {
                    var payment = new PaymentData(row.FinedAccountFullNumber, 1, servicesIdList, paymentValue, chargePeriod, registerDate, operationDate, transactionId, paymentPoint);
                    payment.Date = paymentDate;
                    paymentList.Add(payment);
                }
                if (penyValue > 0)
                {
                    var penyPayment = new PaymentData(row.FinedAccountFullNumber, 2, servicesIdList, penyValue, chargePeriod, registerDate, operationDate, transactionId, paymentPoint);
                    penyPayment.Date = paymentDate;
                    paymentList.Add(penyPayment);
                }

                StatisticsViewLabel.Text = string.Format(ImportProcessedRowsStatisticsText, fileName, ++processedRowsCount, correctRowsCount);
                Application.DoEvents();
            }

            StatisticsViewLabel.Text = string.Format(PaymentsImportStatisticsText, fileName);
            Application.DoEvents();
            return AddPayments(userImportFile, paymentList, regNote, "Сумма платежа и Сумма оплаты пени");
        }

        /// <summary>
        /// Импортировать оплаты из файла РНКО / Почты России
        /// </summary>
        public string ImportCSVFileCberbank012013(ImportCSVFile userImportFile)
        {
            // Books Rnko and Post payments: type 1 for SUMPL, type 2 for SUMPENI and, for the Rnko
            // types only, type 4 for SUMDUTY together with the payer INFO. Counter readings are
            // imported row by row as the loop runs, before AddPayments saves the payments.
            var paymentList = new List<PaymentData>();
            int correctRowsCount = userImportFile.Rows.Count(row => row.IsCorrect);
            int processedRowsCount = 0;
            string fileName = new FileInfo(userImportFile.Name).Name;

            foreach (CSVFileRow row in userImportFile.Rows)
            {
                if (row.IsCorrect)
                {
                    var chargePeriod = new ChargePeriod();
                    chargePeriod.StartDate = ParseDate("01." + row.Fields[ImportFileType.RnkoColumns.PERIOD.ToString()].Value);
                    decimal paymentValue = ParseDecimal(row.Fields[ImportFileType.RnkoColumns.SUMPL.ToString()].Value);
                    decimal penyValue = ParseDecimal(row.Fields[ImportFileType.RnkoColumns.SUMPENI.ToString()].Value);
                    decimal lawyerValue = 0;
                    string payerName = string.Empty;
                    string paymentPoint = row.Fields[ImportFileType.RnkoColumns.KASAP.ToString()].Value;
                    long?[] servicesIdList = getServicesIdList(row.Fields[ImportFileType.RnkoColumns.TYPE_USL.ToString()].Value, serviceIdToBankCode);
                    // Overwritten on every correct row, so the payment-order date of the last
                    // correct row dates the whole file.
                    registerDate = ParseDate(row.Fields[ImportFileType.RnkoColumns.DATAPR.ToString()].Value);
                    long transactionId = -1;
                    // Convert.ToDateTime parses with the current culture, unlike ParseDate's fixed
                    // patterns.
                    DateTime operationDate = Convert.ToDateTime(row.Fields[ImportFileType.RnkoColumns.DATADOC.ToString()].Value);

                    if (ImportFileTypeValue != "Почта России")
                    {
                        lawyerValue = ParseDecimal(row.Fields[ImportFileType.RnkoColumns.SUMDUTY.ToString()].Value);
                        payerName = row.Fields[ImportFileType.RnkoColumns.INFO.ToString()].Value;
                        if (lawyerValue > 0)
                            paymentList.Add(new PaymentData(row.FinedAccountFullNumber, 4, servicesIdList, lawyerValue, chargePeriod, registerDate, operationDate, transactionId, paymentPoint, payerName));
                    }
                    if (paymentValue > 0)
                        paymentList.Add(new PaymentData(row.FinedAccountFullNumber, 1, servicesIdList, paymentValue, chargePeriod, registerDate, operationDate, transactionId, paymentPoint));
                    if (penyValue > 0)
                        paymentList.Add(new PaymentData(row.FinedAccountFullNumber, 2, servicesIdList, penyValue, chargePeriod, registerDate, operationDate, transactionId, paymentPoint));

                    // Counters of rows listed in NonImportingCountersRows, and all Post rows, are
                    // left out.
                    if (!Array.Exists(NonImportingCountersRows, fileRow => ReferenceEquals(fileRow, row)) && ImportFileTypeValue != "Почта России")
                        ImportCounterValues(row);
                }
                // The counter rises for every row, correct or not, while its limit counts only
                // correct rows.
                StatisticsViewLabel.Text = string.Format(ImportProcessedRowsStatisticsText, fileName, ++processedRowsCount, correctRowsCount);
                Application.DoEvents();
            }

            StatisticsViewLabel.Text = string.Format(PaymentsImportStatisticsText, fileName);
            Application.DoEvents();
            string ammountFields = ImportFileType.GetRnkoColumnComment(18) + " и " + ImportFileType.GetRnkoColumnComment(19);
            return AddPayments(userImportFile, paymentList, null, ammountFields);
        }

        /// <summary>
        /// Импортировать показания ИПУ из файла Сбербанка
        /// </summary>
        public string ImportCSVFileSberbankIpu012020(ImportCSVFile userImportFile)
        {
            // Files dated past _lcd plus Base.FlatCounterRegistrationPermit days are refused with
            // a message, and no reading is imported.
            if (userImportFile.PaymentOrderDate > _lcd.AddDays(Base.FlatCounterRegistrationPermit))
                return "Дата загрузки показаний(из названия файла) должна быть не позднее 26 числа расчетного месяца";

            string fileName = new FileInfo(userImportFile.Name).Name;
            int correctRowsCount = userImportFile.Rows.Count(row => row.IsCorrect);
            int processedRowsCount = 0;
            foreach (CSVFileRow row in userImportFile.Rows)
            {
                if (!row.IsCorrect)
                    continue;
                // Readings are dated with registerDate as this method finds it, since it sets no
                // date of its own.
                ImportCounterValues(row);
                StatisticsViewLabel.Text = string.Format(ImportProcessedRowsStatisticsText, fileName, ++processedRowsCount, correctRowsCount);
                Application.DoEvents();
            }
            StatisticsViewLabel.Text = string.Format(CounterRegistrationsImportStatisticsText, fileName);
            Application.DoEvents();
            // An empty result means success to the caller, and no payments are created for these
            // types.
            return string.Empty;
        }

        /// <summary>
        /// Импортировать оплаты из файла Сбербанка
        /// </summary>
        public string ImportCSVFileCberbank(ImportCSVFile userImportFile)
        {
            // Books Sb and RC payments for correct rows. A row flagged IsSummaryPayment becomes
            // one type 1 payment for SUMPL with no services. Otherwise each positive USLSUM
            // becomes its own payment, typed by its USLKOD and spread over composite members.
            // Counters are imported per row before AddPayments saves the list.
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            var paymentList = new List<PaymentData>();
            // With the last charge date at the end of month M, adding a day gives the first of
            // M+1, and going back a month gives the first of M, used when PERIOD is empty.
            DateTime previousMonthStart = GetSettingService.GetLastChargeDate.AddDays(1).AddMonths(-1);
            registerDate = userImportFile.PaymentOrderDate;
            int correctRowsCount = userImportFile.Rows.Count(row => row.IsCorrect);
            int processedRowsCount = 0;
            string fileName = new FileInfo(userImportFile.Name).Name;

            foreach (CSVFileRow row in userImportFile.Rows)
            {
                if (!row.IsCorrect)
                    continue;

                string billMonth = row.Fields[ImportFileType.SbAccountColumns.PERIOD.ToString()].Value;
                var chargePeriod = new ChargePeriod
                {
                    StartDate = string.IsNullOrEmpty(billMonth)
                        ? previousMonthStart
                        : DateTime.ParseExact("01." + billMonth.Insert(2, "."), "dd.MM.yyyy", DateTimeFormatInfo.CurrentInfo, DateTimeStyles.None)
                };
                string payerName = row.Fields[ImportFileType.SbAccountColumns.FIO.ToString()].Value;
                DateTime operationDate = Convert.ToDateTime(row.Fields[ImportFileType.SbAccountColumns.DATAPL.ToString()].Value);

                if (row.IsSummaryPayment)
                {
                    decimal totalSum = decimal.Parse(row.Fields[ImportFileType.SbSummaryColumns.SUMPL.ToString()].Value.Replace(",", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat);
                    paymentList.Add(new PaymentData(row.FinedAccountFullNumber, 1, new long?[0], totalSum, chargePeriod, registerDate, operationDate, -1, string.Empty));
                }
                else
                {
                    // Only service amounts that validated cleanly and are non-empty are booked.
                    foreach (var serviceField in row.Fields.Where(field => field.Key.StartsWith(ImportFileType.SbServicesColumns.USLSUM.ToString()) && string.IsNullOrEmpty(field.Value.ErrorMessage) && !string.IsNullOrEmpty(field.Value.Value)))
                    {
                        decimal serviceSum = decimal.Parse(serviceField.Value.Value.Replace(",", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat);
                        if (serviceSum <= 0)
                            continue;

                        long serviceId = long.Parse(row.Fields[serviceField.Key.Replace(ImportFileType.SbServicesColumns.USLSUM.ToString(), ImportFileType.SbServicesColumns.USLKOD.ToString())].Value);
                        long[] memberServiceIds = _serviceIdMemberLinks.ContainsKey(serviceId) ? _serviceIdMemberLinks[serviceId].ToArray() : new[] { serviceId };
                        long?[] servicesIdList = memberServiceIds.Select(id => (long?)id).ToArray();
                        // The peny service Id maps to payment type 2, the duty Id to type 4, and
                        // every other service to type 1.
                        long paymentType = serviceId == ImportFileType.SbPenyServiceId ? 2 : serviceId == ImportFileType.SbDutyServiceId ? 4 : 1;
                        paymentList.Add(new PaymentData(row.FinedAccountFullNumber, paymentType, servicesIdList, serviceSum, chargePeriod, registerDate, operationDate, -1, string.Empty, payerName));
                    }
                }

                // Readings are imported only for files dated before _lcd plus 26 days, and never
                // for rows listed in NonImportingCountersRows.
                if (userImportFile.PaymentOrderDate < _lcd.AddDays(26) && !Array.Exists(NonImportingCountersRows, fileRow => ReferenceEquals(fileRow, row)))
                    ImportCounterValues(row);

                StatisticsViewLabel.Text = string.Format(ImportProcessedRowsStatisticsText, fileName, ++processedRowsCount, correctRowsCount);
                Application.DoEvents();
            }

            StatisticsViewLabel.Text = string.Format(PaymentsImportStatisticsText, fileName);
            Application.DoEvents();
            return AddPayments(userImportFile, paymentList, null, "\"" + ImportFileType.SbServicesColumns.USLSUM + "\"");
        }

        /// <summary>
        /// Импортировать оплаты из файла ВТБ
        /// </summary>
        public string ImportCSVFileVtb(ImportCSVFile userImportFile)
        {
            // Books Vtb payments the same way as ImportCSVFileCberbank, with '.' replaced in
            // amounts. Its counter cutoff compares the file date with the permit date from the
            // settings service.
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            var paymentList = new List<PaymentData>();
            DateTime previousMonthStart = GetSettingService.GetLastChargeDate.AddDays(1).AddMonths(-1);
            registerDate = userImportFile.PaymentOrderDate;
            int correctRowsCount = userImportFile.Rows.Count(row => row.IsCorrect);
            int processedRowsCount = 0;
            string fileName = new FileInfo(userImportFile.Name).Name;

            foreach (CSVFileRow row in userImportFile.Rows)
            {
                if (!row.IsCorrect)
                    continue;

                string billMonth = row.Fields[ImportFileType.VtbAccountColumns.PERIOD.ToString()].Value;
                var chargePeriod = new ChargePeriod
                {
                    StartDate = string.IsNullOrEmpty(billMonth)
                        ? previousMonthStart
                        : DateTime.ParseExact("01." + billMonth.Insert(2, "."), "dd.MM.yyyy", DateTimeFormatInfo.CurrentInfo, DateTimeStyles.None)
                };
                string payerName = row.Fields[ImportFileType.VtbAccountColumns.FIO.ToString()].Value;
                DateTime operationDate = Convert.ToDateTime(row.Fields[ImportFileType.VtbAccountColumns.DATAPL.ToString()].Value);

                if (row.IsSummaryPayment)
                {
                    decimal totalSum = decimal.Parse(row.Fields[ImportFileType.VtbSummaryColumns.SUMPL.ToString()].Value.Replace(".", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat);
                    paymentList.Add(new PaymentData(row.FinedAccountFullNumber, 1, new long?[0], totalSum, chargePeriod, registerDate, operationDate, -1, string.Empty));
                }
                else
                {
                    foreach (var serviceField in row.Fields.Where(field => field.Key.StartsWith(ImportFileType.VtbServicesColumns.USLSUM.ToString()) && string.IsNullOrEmpty(field.Value.ErrorMessage) && !string.IsNullOrEmpty(field.Value.Value)))
                    {
                        decimal serviceSum = decimal.Parse(serviceField.Value.Value.Replace(".", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat);
                        if (serviceSum <= 0)
                            continue;

                        long serviceId = long.Parse(row.Fields[serviceField.Key.Replace(ImportFileType.VtbServicesColumns.USLSUM.ToString(), ImportFileType.VtbServicesColumns.USLKOD.ToString())].Value);
                        long[] memberServiceIds = _serviceIdMemberLinks.ContainsKey(serviceId) ? _serviceIdMemberLinks[serviceId].ToArray() : new[] { serviceId };
                        long?[] servicesIdList = memberServiceIds.Select(id => (long?)id).ToArray();
                        long paymentType = serviceId == ImportFileType.SbPenyServiceId ? 2 : serviceId == ImportFileType.SbDutyServiceId ? 4 : 1;
                        paymentList.Add(new PaymentData(row.FinedAccountFullNumber, paymentType, servicesIdList, serviceSum, chargePeriod, registerDate, operationDate, -1, string.Empty, payerName));
                    }
                }

                // Unlike the Sb importer, NonImportingCountersRows is not consulted here.
                if (userImportFile.PaymentOrderDate <= GetSettingService.GetFlatCounterRegistrationDatePermit())
                    ImportCounterValues(row);

                StatisticsViewLabel.Text = string.Format(ImportProcessedRowsStatisticsText, fileName, ++processedRowsCount, correctRowsCount);
                Application.DoEvents();
            }

            StatisticsViewLabel.Text = string.Format(PaymentsImportStatisticsText, fileName);
            Application.DoEvents();
            return AddPayments(userImportFile, paymentList, null, "\"" + ImportFileType.VtbServicesColumns.USLSUM + "\"");
        }

        /// <summary>
        /// Импортировать оплаты из файла банка Приморье
        /// </summary>
        public string ImportCSVFilePrimbank(ImportCSVFile userImportFile)
        {
            // Books Pb payments: type 1 for SUMMAPL and type 2 for SUMMAPENI. Every payment is
            // charged to the first day of the last charge date's month, and readings are imported
            // for every correct row.
            var paymentList = new List<PaymentData>();
            int correctRowsCount = userImportFile.Rows.Count(row => row.IsCorrect);
            int processedRowsCount = 0;
            string fileName = new FileInfo(userImportFile.Name).Name;

            foreach (CSVFileRow row in userImportFile.Rows)
            {
                if (row.IsCorrect)
                {
                    var chargePeriod = new ChargePeriod();
                    chargePeriod.StartDate = new DateTime(GetSettingService.GetLastChargeDate.Year, GetSettingService.GetLastChargeDate.Month, 1);
                    decimal paymentValue = ParseDecimal(row.Fields[ImportFileType.PbColumns.SUMMAPL.ToString()].Value);
                    decimal penyValue = ParseDecimal(row.Fields[ImportFileType.PbColumns.SUMMAPENI.ToString()].Value);
                    string paymentPoint = row.Fields[ImportFileType.PbColumns.KASAP.ToString()].Value;
                    long?[] servicesIdList = getServicesIdList(row.Fields[ImportFileType.PbColumns.SERVICES.ToString()].Value, serviceIdToBankCode);
                    DateTime paymentDate = ParseDate(row.Fields[ImportFileType.PbColumns.DATAPR.ToString()].Value);
                    DateTime operationDate = Convert.ToDateTime(row.Fields[ImportFileType.PbColumns.DATADOC.ToString()].Value);
                    // Like the generic importer, registerDate only falls toward the earliest
                    // DATAPR in the file.
                    if (paymentDate < RegisterDate)
                        registerDate = paymentDate;

                    long transactionId = -1;
                    if (paymentValue > 0)
                        paymentList.Add(new PaymentData(row.FinedAccountFullNumber, 1, servicesIdList, paymentValue, chargePeriod, registerDate, operationDate, transactionId, paymentPoint));
                    if (penyValue > 0)
                        paymentList.Add(new PaymentData(row.FinedAccountFullNumber, 2, servicesIdList, penyValue, chargePeriod, registerDate, operationDate, transactionId, paymentPoint));

                    ImportCounterValues(row);
                }
                StatisticsViewLabel.Text = string.Format(ImportProcessedRowsStatisticsText, fileName, ++processedRowsCount, correctRowsCount);
                Application.DoEvents();
            }

            StatisticsViewLabel.Text = string.Format(PaymentsImportStatisticsText, fileName);
            Application.DoEvents();
            string ammountFields = ImportFileType.GetPrimBankColumnComment(14) + " и " + ImportFileType.GetPrimBankColumnComment(15);
            return AddPayments(userImportFile, paymentList, null, ammountFields);
        }

        /// <summary>
        /// Импортировать оплаты из файла кассы
        /// </summary>
        public string ImportCSVFileCashBox(ImportCSVFile userImportFile)
        {
            // Books one type 1 payment per correct row with a positive SUMPL, with payment point
            // "C" and the current registerDate, which this method never changes.
            var paymentList = new List<PaymentData>();
            int correctRowsCount = userImportFile.Rows.Count(row => row.IsCorrect);
            int processedRowsCount = 0;
            string fileName = new FileInfo(userImportFile.Name).Name;

            foreach (CSVFileRow row in userImportFile.Rows)
            {
                if (!row.IsCorrect)
                    continue;

                var chargePeriod = new ChargePeriod { StartDate = ParseDate("01." + row.Fields[ImportFileType.CashBoxColumns.PERIOD.ToString()].Value) };
                decimal paymentValue = ParseDecimal(row.Fields[ImportFileType.CashBoxColumns.SUMPL.ToString()].Value);
                DateTime operationDate = Convert.ToDateTime(row.Fields[ImportFileType.CashBoxColumns.DATADOC.ToString()].Value);
                // Rows with a zero, negative or unparseable amount are skipped and not counted in
                // the progress text.
                if (paymentValue <= 0)
                    continue;

                long?[] servicesIdList = getServicesIdList(row.Fields[ImportFileType.CashBoxColumns.TYPE_USL.ToString()].Value, serviceIdToBankCode);
                paymentList.Add(new PaymentData(row.FinedAccountFullNumber, 1, servicesIdList, paymentValue, chargePeriod, RegisterDate, operationDate, -1, "C"));
                StatisticsViewLabel.Text = string.Format(ImportProcessedRowsStatisticsText, fileName, ++processedRowsCount, correctRowsCount);
                Application.DoEvents();
            }

            StatisticsViewLabel.Text = string.Format(PaymentsImportStatisticsText, fileName);
            Application.DoEvents();
            return AddPayments(userImportFile, paymentList, null, ImportFileType.GetCashBoxColumnComment(5));
        }

        /// <summary>
        /// Зафиксировать в БД список оплат и переместить файл в архив
        /// </summary>
        public string AddPayments(ImportCSVFile userImportFile, List<PaymentData> paymentList, string regNote, string ammountFields)
        {
            // Saves the payment list and, on success, may archive the file. The result is empty on
            // success and otherwise the service's message or an abort text. An empty list is
            // reported as an error naming the amount columns.
            if (paymentList.Count > 0)
            {
                var fileInfo = new FileInfo(userImportFile.Name);
                if (string.IsNullOrEmpty(regNote))
                    regNote = fileInfo.Name;

                // With the last charge date at the end of month M, a registerDate on or before it
                // can only be kept if the user accepts moving it to the first of M+1. Declining
                // aborts the file before anything is saved.
                if (registerDate <= GetSettingService.GetLastChargeDate)
                {
                    if (Informant.ShowQuestion("Запрет на проведение оплаты",
                            string.Format("Для файла '{0}' определена дата платежа '{1}', но она должна быть больше даты последнего начисления. Принять дату платежа '{2}'?",
                                fileInfo.Name, registerDate, GetSettingService.GetLastChargeDate.AddDays(1).ToShortDateString()),
                            DialogType.YesNo) == DialogResult.Yes)
                    {
                        registerDate = GetSettingService.GetLastChargeDate.AddDays(1);
                    }
                    else
                    {
                        Informant.ShowError(new Exception("Импортирование файла прервано"));
                        return "Импортирование файла прервано";
                    }
                }

                // A non-empty result from the bank service is returned at once, so a failed save
                // never archives the file.
                string result = GetBankService.addPayments(paymentList, registerDate, regNote, PaymentWayId);
                if (!string.IsNullOrEmpty(result))
                    return result;

                if (ImportedFilesRemove)
                {
                    string dateSuffix = DateTime.Now.ToString("dd.MM.yyyy-hh.mm.ss");
                    // The bare name keeps its extension and gets the time stamp and a second copy
                    // of the extension, giving name.txt_stamp_backup.txt.
                    string backupFileName = string.Format("{0}_{1}_backup{2}", fileInfo.Name, dateSuffix, fileInfo.Extension);
                    string backupFilePath = Path.Combine(ArchiveDirectory, backupFileName);
                    if (FilesImportState[new FileInfo(userImportFile.Name).Name])
                    {
                        // Both inserts go before the last four characters, that is before a
                        // three-letter extension with its dot. The source copy is expected to
                        // exist beside the file under the same marked name.
                        string sourceBackupFilePath = backupFilePath.Insert(backupFilePath.Length - 4, " - Исходный файл");
                        File.Move(userImportFile.Name.Insert(userImportFile.Name.Length - 4, " - Исходный файл"), sourceBackupFilePath);
                        backupFilePath = backupFilePath.Insert(backupFilePath.Length - 4, " (Импортирован не полностью)");
                    }
                    File.Move(userImportFile.Name, backupFilePath);
                }
                return "";
            }

            Informant.ShowError(new Exception(string.Format("Список оплат пуст, то есть поля {0} не заполнены. Проверьте файл импорта {1}", ammountFields, userImportFile.Name)));
            return "Импортирование файла прервано";
        }

        /// <summary>
        /// Импортировать показания счетчиков из строки реестра
        /// </summary>
        private void ImportCounterValues(CSVFileRow row)
        {
            // Collects one reading per counter key from the row in the layout of the current type,
            // then writes it as a registration for each matching counter of the account. A
            // registration is saved only if registerDate and the value exceed every earlier
            // registration. Late entries need user confirmation and trigger a recharge of the
            // house.
            var counterValues = new Dictionary<string, decimal>();
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            if (ImportFileTypeValue == "Сбербанк" || ImportFileTypeValue == "ООО РЦ (Большой Камень с 06.2020)" || ImportFileTypeValue == "Сбербанк (формат с ЕЛС от 11.2020)")
            {
                foreach (var readingField in row.Fields.Where(fld => fld.Key.StartsWith(ImportFileType.SbCountersColumns.SCHVALTEK.ToString()) && !string.IsNullOrEmpty(fld.Value.Value)))
                {
                    string counterId = row.Fields[readingField.Key.Replace(ImportFileType.SbCountersColumns.SCHVALTEK.ToString(), ImportFileType.SbCountersColumns.SCHKOD.ToString())].Value;
                    // A counter key already collected keeps its first reading, so a repeated
                    // counter in the row is ignored.
                    if (!counterValues.ContainsKey(counterId))
                        counterValues.Add(counterId, decimal.Parse(readingField.Value.Value.Replace(".", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat));
                }
            }
            else if (ImportFileTypeValue == "Сбербанк (ИПУ с 01.2020)" || ImportFileTypeValue == "Сбербанк (ИПУ с 05.2020)" || ImportFileTypeValue == "ПАО «ВТБ»")
            {
                string ipuIdColumnPart = ImportFileTypeValue == "ПАО «ВТБ»" ? ImportFileType.VtbCountersColumns.SCHKOD.ToString() : "SCHID";
                string ipuValueColumnPart = ImportFileTypeValue == "ПАО «ВТБ»" ? ImportFileType.VtbCountersColumns.SCHVALTEK.ToString() : "SCHVAL";
                // Only pairs where the Id field has a value and both fields are free of errors are
                // collected, so readings rejected by ValidateSbIpu012020 are never imported.
                foreach (var ipuIdField in row.Fields.Where(fld => fld.Key.StartsWith(ipuIdColumnPart) && !string.IsNullOrEmpty(fld.Value.Value) && string.IsNullOrEmpty(fld.Value.ErrorMessage)
                                                                   && row.Fields.ToList().Exists(valueField => valueField.Key == fld.Key.Replace(ipuIdColumnPart, ipuValueColumnPart) && string.IsNullOrEmpty(valueField.Value.ErrorMessage))))
                {
                    string counterId = ipuIdField.Value.Value;
                    decimal counterValue = decimal.Parse(row.Fields[ipuIdField.Key.Replace(ipuIdColumnPart, ipuValueColumnPart)].Value.Replace(".", decimalSeparator), NumberStyles.Float, CultureInfo.CurrentCulture.NumberFormat);
                    if (!counterValues.ContainsKey(counterId))
                        counterValues.Add(counterId, counterValue);
                }
            }
            else if (ImportFileTypeValue == "РНКО" || ImportFileTypeValue == "РНКО(Почта)")
            {
                foreach (var field in row.Fields)
                {
                    // Keys are counter numbers, and readings go through ParseDecimal, so an
                    // unparseable value becomes 0 and is then filtered out by the value > 0 rule
                    // during matching.
                    if (!counterValues.ContainsKey(field.Value.Value) && !string.IsNullOrEmpty(field.Value.Value))
                    {
                        if (field.Key == ImportFileType.RnkoColumns.SCHNUM1.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.RnkoColumns.SCHVAL1.ToString()].Value));
                        else if (field.Key == ImportFileType.RnkoColumns.SCHNUM2.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.RnkoColumns.SCHVAL2.ToString()].Value));
                        else if (field.Key == ImportFileType.RnkoColumns.SCHNUM3.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.RnkoColumns.SCHVAL3.ToString()].Value));
                        else if (field.Key == ImportFileType.RnkoColumns.SCHNUM4.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.RnkoColumns.SCHVAL4.ToString()].Value));
                        else if (field.Key == ImportFileType.RnkoColumns.SCHNUM5.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.RnkoColumns.SCHVAL5.ToString()].Value));
                        else if (field.Key == ImportFileType.RnkoColumns.SCHNUM6.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.RnkoColumns.SCHVAL6.ToString()].Value));
                    }
                }
            }
            else if (ImportFileTypeValue == "Банк Приморье")
            {
                foreach (var field in row.Fields)
                {
                    if (!counterValues.ContainsKey(field.Value.Value) && !string.IsNullOrEmpty(field.Value.Value))
                    {
                        if (field.Key == ImportFileType.PbColumns.SCHNUM1.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.PbColumns.SCHVAL1.ToString()].Value));
                        else if (field.Key == ImportFileType.PbColumns.SCHNUM2.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.PbColumns.SCHVAL2.ToString()].Value));
                        else if (field.Key == ImportFileType.PbColumns.SCHNUM3.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.PbColumns.SCHVAL3.ToString()].Value));
                        else if (field.Key == ImportFileType.PbColumns.SCHNUM4.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.PbColumns.SCHVAL4.ToString()].Value));
                        else if (field.Key == ImportFileType.PbColumns.SCHNUM5.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.PbColumns.SCHVAL5.ToString()].Value));
                        else if (field.Key == ImportFileType.PbColumns.SCHNUM6.ToString())
                            counterValues.Add(field.Value.Value, ParseDecimal(row.Fields[ImportFileType.PbColumns.SCHVAL6.ToString()].Value));
                    }
                }
            }

            if (counterValues.Count <= 0)
                return;

            foreach (FlatCounter flatCounter in GetCounterService.GetFlatCounters(row.FinedAccountFullNumber.AccountId))
            {
                foreach (var counterValue in counterValues)
                {
                    // For the Id-keyed types, a counter matches when its Id equals the key parsed
                    // as a long. Every type except "Сбербанк" and the RC type also matches by
                    // counter number, ignoring case, when the reading is above zero, so the newer
                    // Sb layout can match either way.
                    if (!((ImportFileTypeValue == "Сбербанк" || ImportFileTypeValue == "Сбербанк (формат с ЕЛС от 11.2020)" || ImportFileTypeValue == "Сбербанк (ИПУ с 01.2020)"
                           || ImportFileTypeValue == "Сбербанк (ИПУ с 05.2020)" || ImportFileTypeValue == "ООО РЦ (Большой Камень с 06.2020)" || ImportFileTypeValue == "ПАО «ВТБ»")
                          && flatCounter.Id == long.Parse(counterValue.Key)
                          || ImportFileTypeValue != "Сбербанк" && ImportFileTypeValue != "ООО РЦ (Большой Камень с 06.2020)"
                          && flatCounter.Number.ToLower() == counterValue.Key.ToLower() && counterValue.Value > 0))
                        continue;

                    // If any earlier registration is dated on or after registerDate, or holds a
                    // larger value, this reading is skipped. A reading of 120 after a stored 100
                    // passes only when registerDate is later than that registration.
                    bool isNewestRegistration = true;
                    foreach (CounterRegistration registration in GetCounterService.GetCounterRegistrations(flatCounter.Id))
                    {
                        if (registerDate <= registration.Date || counterValue.Value < registration.Value)
                        {
                            isNewestRegistration = false;
                            break;
                        }
                    }
                    if (!isNewestRegistration)
                        continue;

                    var counterRegistration = new CounterRegistration
                    {
                        CounterId = flatCounter.Id,
                        Date = registerDate,
                        Value = counterValue.Value,
                        Note = "Импорт показаний при обмене данными"
                    };

                    long chargeHouseId = 0;
                    // Once the settings' permit date has passed and the account's house already
                    // has a charge, the user must confirm the late reading.
                    if (GetSettingService.GetFlatCounterRegistrationDatePermit() < DateTime.Now)
                    {
                        chargeHouseId = GetRegisterService.GetExistsChargeHouse4Account(row.FinedAccountFullNumber.AccountId);
                        if (chargeHouseId > 0
                            && !MessageBoxConstant.ChangeCounterRegistrationConfirm("Лицевой счет: " + row.FinedAccountFullNumber.FullNumberFormatted + ", по адресу " + row.FinedAccountFullNumber.AddressObjectId + "\r\n\n" + counterRegistration.ErorrDatePermit, true))
                        {
                            MessageBoxConstant.AddAbort("показания счетчика", counterRegistration.ErorrDatePermit);
                            // Declining aborts the whole method, so the remaining counters of this
                            // row are not imported either.
                            return;
                        }
                    }

                    GetCounterService.AddCounterRegistration(counterRegistration);
                    // A positive chargeHouseId means the reading came in late, so the house is
                    // recharged at once and the result is shown to the user.
                    if (chargeHouseId > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        string chargeResult = GetCalculationService.AddCharge(chargeHouseId, row.FinedAccountFullNumber.AddressObjectId, "", false);
                        if (chargeResult != string.Empty)
                            MessageBoxConstant.ChargeAbort("", chargeResult);
                        else
                            MessageBoxConstant.ChargeCompleted("", "Показание счетчика сохранено");
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        #endregion

    }
}
