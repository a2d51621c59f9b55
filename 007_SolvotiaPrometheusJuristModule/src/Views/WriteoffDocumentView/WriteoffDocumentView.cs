/*
 * Lists write-off registers that match a type and date-range filter, shows the debt rows of the
 * selected register, switches it between "New" and "Approved", links it to a write-off order and
 * builds its FastReport print form. Filter controls write into _filtersGroup, and
 * FillWriteoffDocumentsByFilters loads the rows, storing a DocumentPeriod in each row Tag and a
 * WriteoffDocumentOrderLink in column 8's Tag. The selection handler copies those into
 * _writeoffDocument and _writeoffDocumentOrderLink, which drive the details list, the orders
 * combo, button states and the legend. A successful approve, link or unlink reloads the whole
 * list, which reselects the same register by Id. The presenter must be injected before OnLoad
 * runs.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.JuristModule.Views.SuitView;
#endregion

namespace Solvotia.Prometheus.JuristModule.Views.WriteoffDocumentView
{
    using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

    /// <summary>
    /// Представление реестра на списание
    /// </summary>
    [SmartPart]
    public class WriteoffDocumentView : PrometheusView, IWriteoffDocumentView
    {

        #region FieldsAndConstants

        /// <summary>
        /// Статусная строка - выбор параметров фильтра и обновление списка реестров
        /// </summary>
        private const string LgStatusTextFilterSet = "Выбор параметров фильтра и обновление списка реестров (кнопка \"Применить фильтр\")";

        /// <summary>
        /// Статусная строка - выбор реестра из списка
        /// </summary>
        private const string LgStatusTextDocumentSelect = "Выбор реестра из списка";

        /// <summary>
        /// Статусная строка - перевод реестра в статус Утвержден
        /// </summary>
        private const string LgStatusTextDocumentApprove = "Перевод реестра в статус \"Утвержден\"";

        /// <summary>
        /// Статусная строка - обновление списка приказов
        /// </summary>
        private const string LgStatusTextOrdersGet = "Обновление списка приказов для привязки реестра (при необходимости, сначала создание нового приказа в редакторе)";

        /// <summary>
        /// Статусная строка - выбор приказа
        /// </summary>
        private const string LgStatusTextOrderSelect = "Выбор приказа для привязки реестра";

        /// <summary>
        /// Статусная строка - привязка реестра к приказу
        /// </summary>
        private const string LgStatusTextDocumentOrderLink = "Привязка реестра к приказу (кнопка \"Связать\")";

        /// <summary>
        /// Статусная строка - формирование печатной формы реестра
        /// </summary>
        private const string LgStatusTextPrintFormGet = "Формирование печатной формы реестра (вкладка \"Печатная форма реестра\", кнопка \"Сформировать\")";

        /// <summary>
        /// Статусная строка - просмотр или печать печатной формы реестра
        /// </summary>
        private const string LgStatusTextPrintFormUse = "Просмотр или печать формы реестра (вкладка \"Печатная форма реестра\")";

        /// <summary>
        /// Текст кнопки - установить состояние реестра "Утвержден"
        /// </summary>
        private const string WriteoffDocumentStatusApprovedSetText = "Установить статус \"Утвержден\"";

        /// <summary>
        /// Текст кнопки - установить состояние реестра "Новый"
        /// </summary>
        private const string WriteoffDocumentStatusNewSetText = "Вернуть статус \"Новый\"";

        /// <summary>
        /// Текст статистики реестров
        /// </summary>
        private const string WriteoffDocsCountStatisticsText = "Всего реестров: {0}";        

        /// <summary>
        /// Текст статистики исков по реестру
        /// </summary>
        private const string WriteoffDocSuitsCountStatisticsText = "Всего и/л (суд. приказов): {0}";

        /// <summary>
        /// Сообщение об ошибке при обновлении списка реестров
        /// </summary>
        private const string WriteoffDocsListGetErrorText = "Обновление списка реестров прервано";

        /// <summary>
        /// Сообщение об ошибке при обновлении списка исков по реестру
        /// </summary>
        private const string WriteoffDocDetailsListGetErrorText = "Обновление списка исков прервано";

        /// <summary>
        /// Сообщение об ошибке при обновлении списка приказов по реестрам
        /// </summary>
        private const string WriteoffOrdersListGetErrorText = "Обновление списка приказов прервано";

        /// <summary>
        /// Сообщение об ошибке при обновлении печатной формы реестра
        /// </summary>
        private const string WriteoffDocumentPrintGetErrorText = "Формирование печатной формы реестра прервано";

        /// <summary>
        /// Сообщение о неизвестной ошибке выполнения функции
        /// </summary>
        private const string FunctionExecutionUnknownErrorText = "В ходе выполнения одной из функций возникла неизвестная ошибка";

        /// <summary>
        /// Слово "Совпадений не найдено"
        /// </summary>
        private const string DetailsSearchNotFoundText = "Совпадений не найдено";

        /// <summary>
        /// Словесное обозначение предмета действия - "реестра"
        /// </summary>
        private const string OfRegisterText = "реестра";

        /// <summary>
        /// Словесное обозначение предмета действия - "привязок периодов долга"
        /// </summary>
        private const string OfWriteoffDocumentDebtLinks = "привязок периодов долга";

        /// <summary>
        /// Словесное обозначение предмета действия - "привязки реестра к приказу"
        /// </summary>
        private const string OfRegisterToOrderLinkText = "привязки реестра к приказу";

        /// <summary>
        /// Заголовок реестра об окончании исполнительных производств
        /// </summary>
        private const string ExecutiveEndReportNameTitle = "Реестр списания дебиторской задолженности населения на основании постановлений ОСП об окончании исполнительных производств";

        /// <summary>
        /// Имя отчета об окончании исполнительных производств
        /// </summary>
        private const string ExecutiveEndRequestedReportName = "ExecutiveEndWriteoffDocument";

        /// <summary>
        /// Имя отчета о списании невостребованной задолженности
        /// </summary>
        private const string DeadDebtRequestedReportName = "DeadDebtWriteoffDocument";

        /// <summary>
        /// Имя таблицы с данными для отчета реестра
        /// </summary>
        private const string RequestedReportDataSourceName = "WriteoffDocument";

        /// <summary>
        /// Имя таблицы со постоянной информацией для всех отчетов
        /// </summary>
        private const string CommonDataTableName = "Common";

        /// <summary>
        /// Путь к вложенным ресурсам - шаблонам отчетов
        /// </summary>
        private const string EmbeddedReportPath = "Solvotia.Prometheus.JuristModule.ReportTemplates.";

        /// <summary>
        /// Формат вывода числовых значений сумм
        /// </summary>
        private const string SumNumericFormat = "### ### ### ### ##0.00";

        /// <summary>
        /// Ширина кнопки "Установить статус "Утвержден""
        /// </summary>
        private const int WriteoffDocumentStatusApprovedWidth = 181;

        /// <summary>
        /// Ширина кнопки "Вернуть статус "Новый""
        /// </summary>
        private const int WriteoffDocumentStatusNewWidth = 139;

        /// <summary>
        /// Индекс подчиненного элемента ссылки на идентификатор привязки периода долга
        /// </summary>
        private const int SubItemIndex4WriteoffDocDebtLinkId = 0;

        /// <summary>
        /// Индекс колонки "Номер и вх. дата приказа"
        /// </summary>
        private const int ColumnIndex4DocumentOrderLink = 8;

        /// <summary>
        /// Индекс колонки "Дата приказа"
        /// </summary>
        private const int ColumnIndex4DocumentOrderDate = 9;

        /// <summary>
        /// Объект для сортировки состава реестров и приказов по хидерам таблицы
        /// </summary>
        private ListViewColumnSorter _lvColumnSorter;

        /// <summary>
        /// Коллеция типов реестров
        /// </summary>
        private List<DocumentType> _writeoffDocumentTypes;

        /// <summary>
        /// Выбранный реестр списания задолженности
        /// </summary>
        private DocumentPeriod _writeoffDocument;
        
        /// <summary>
        /// Приказ для привязки к реестру на списание
        /// </summary>
        private DocumentPeriod _writeoffOrder;

        /// <summary>
        /// Привязка реестра к приказу на списание
        /// </summary>
        private WriteoffDocumentOrderLink _writeoffDocumentOrderLink;

        /// <summary>
        /// Флажок: следует ли только обновить список приказов
        /// </summary>
        private bool _fillOrdersListOnly;

        /// <summary>
        /// Флажок: ни один элемент списка реестров не выбран
        /// </summary>
        private bool _isNoneOfLvDocItemsSelected;

        /// <summary>
        /// Флажок: был выбран уже выбранный ранее реестр
        /// </summary>
        private bool _isSameLvDocItemSelected;

        /// <summary>
        /// Кнопки просмотра печатной формы реестра
        /// </summary>
        private PreviewButtons _fpcButtons;

        /// <summary>
        /// Презентер представления
        /// </summary>
        private WriteoffDocumentViewPresenter _presenter;

        /// <summary>
        /// Набор фильтров списка реестров
        /// </summary>
        private readonly FiltersGroup _filtersGroup = new FiltersGroup();

        #endregion

        #region Конструктор

        /// <summary>
        /// Only builds the controls and wires their handlers; the presenter arrives later through
        /// the Presenter setter, so every service-dependent setup waits until OnLoad.
        /// </summary>
        public WriteoffDocumentView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before anything else because the lines below read services from the presenter;
            // if the Presenter setter has not run, _presenter is null and this call throws.
            _presenter.OnViewReady();

            base.OnLoad(e);
            ViewTitle = lblTitle.Text; // Заголовок закладки в контейнере

            // An empty register before any selection, so that the Id and IsApproved reads in the
            // fill and state methods have an object to work on.
            _writeoffDocument = new DocumentPeriod();

            // One sorter instance serves both lists; each ColumnClick handler updates it and then
            // re-sorts only its own list.
            _lvColumnSorter = new ListViewColumnSorter();
            lvWriteoffDocuments.ListViewItemSorter =
            lvWriteoffDocumentDetails.ListViewItemSorter = _lvColumnSorter;

            lblWriteoffDocsStatistics.Text = string.Empty;
            lblWriteoffDocSuitsStatistics.Text = string.Empty;

            // Stays disabled until FillWriteoffDocumentDetails sees exactly one selected register.
            btnGenerateWriteoffDocumentPrint.Enabled = false;

            Constants.Base.ControlDateTimeLimitSet(dtpWriteoffDocumentDateStartFilter);
            Constants.Base.ControlDateTimeLimitSet(dtpWriteoffDocumentDateEndFilter);

            // Настройка панели редактирования приказа
            dapWriteoffDocumentOrderToLink.DocumentService = _presenter.GetDocumentService;
            // The order editor panel gets the same document, setting and account-picker services
            // as this view; its saved and deleted events keep the list rows and the orders combo
            // in step with edits made in the panel.
            dapWriteoffDocumentOrderToLink.SettingService = _presenter.GetSettingService;
            dapWriteoffDocumentOrderToLink.AccountPickerService = (IAccountPickerService) _presenter.GetAccountPickerService;
            dapWriteoffDocumentOrderToLink.DocumentSaved += HandlerDocumentSaved;
            dapWriteoffDocumentOrderToLink.DocumentDeleted += HandlerDocumentDeleted;

            // Narrows the panel's type list to the write-off order type, so the editor can only
            // create or edit orders.
            dapWriteoffDocumentOrderToLink.SetDocumentTypes = dapWriteoffDocumentOrderToLink.SetDocumentTypes
              .FindAll(docType => docType.Id == DocumentType.WriteoffOrderDocTypeId);

            // Default start is one month back from the day after the last charge date; if that
            // date is the last day of a month, the start becomes the first day of that same month.
            // Setting Value also fires ValueChanged, which stores the same date into the filter.
            dtpWriteoffDocumentDateStartFilter.Value = _filtersGroup.PeriodStart = _presenter.GetSettingService.GetLastChargeDate
              .AddDays(1).AddMonths(-1);
            // The end of the default period is today, with the time part dropped.
            dtpWriteoffDocumentDateEndFilter.Value = _filtersGroup.PeriodEnd = DateTime.Now.Date;

            // Only document types flagged IsWriteoff are kept; the list feeds the filter combo and
            // the type-name lookup used for the print title.
            _writeoffDocumentTypes = _presenter.GetDocumentService.GetDocumentTypes().Where(type => type.IsWriteoff).ToList();
            _fpcButtons = fpcWriteoffDocumentPrint.Buttons;

            // Selecting index 0 inside fires cbWriteoffDocumentTypeFilter_SelectedIndexChanged, so
            // the filter starts on the union entry added first.
            FillCbWriteoffDocumentTypeFilter();
            // No register is selected yet, so this takes the branch that disables approval and
            // order linking.
            StateWriteoffDocumentEdit();

            lblSettingsHelper.Text = @"Настройка с текстом подписанта в нижней части печатной формы" + Environment.NewLine +
              "находится в разделе \"Справочники -> Настройки отчетов -> Группа настроек: Настройки отчетов\"";

            // Убираем возможность клавишей TAB перейти к заголовку и статистике в списке реестров
            gbFilters.TabStop = false;
            gbWriteoffDocumentOrderLink.TabStop = false;
            gbWriteoffDocumentOrderEdit.TabStop = false;
            lblTitle.TabStop = false;
            lblWriteoffDocsStatistics.TabStop = false;
            lblWriteoffDocSuitsStatistics.TabStop = false;
            lblSettingsHelper.TabStop = false;

            cbWriteoffDocumentTypeFilter.Focus();

            // The register list is still empty here, so the legend starts on the "apply filter"
            // step.
            UpdateLegendStatus();
        }

        #endregion

        #region Заполнение элементов формы

        /// <summary>
        /// Проверка фильтров списка реестров
        /// <returns>Признак корректности фильтров</returns>
        /// </summary>
        private bool IsValidateFilters()
        {
            // Messages are gathered into a list so that every failed check can be reported in one
            // ValidationAbort call.
            var bag = new List<string>();

            // With the DropDownList style and index 0 set at load, the type combo has no selection
            // only when no write-off types were found.
            if (cbWriteoffDocumentTypeFilter.SelectedItem == null) // Тип реестра
            {
                bag.Add(Filters.GetErrorTextIfFilterNotSelect(lblWriteoffDocumentTypeFilter.Text));
            }

            if (bag.Count == 0) return true;

            MessageBoxConstant.ValidationAbort(WriteoffDocsListGetErrorText, bag);
            return false;
        }

        /// <summary>
        /// Checks a status change before it is saved; returns false after showing the reason when
        /// the change must not go ahead.
        /// </summary>
        private bool ValidateWriteoffDocChange()
        {
            var lvItems = lvWriteoffDocumentDetails.Items.Cast<ListViewItem>().ToList();

            // Only the move from "New" to "Approved" is checked; returning to "New" always passes.
            if (!_writeoffDocument.IsApproved) // Переход из "Нового" в "Утвержден"
            {
                // BurlyWood is the colour FillWriteoffDocumentDetailsList gives to rows whose
                // is_suit_old flag is set. Three rows with one old among them make both Any calls
                // true and the approval is refused; an empty list makes both false and passes.
                if (lvItems.Any(item => item.BackColor != Color.BurlyWood) &&
                    lvItems.Any(item => item.BackColor == Color.BurlyWood))
                {
                    Informant.ShowCancel(
                      "Для утверждения реестр должен содержать лишь иски одного типа (либо только старые, либо наоборот)." +
                      "\r\n\r\nМожно разделить текущий реестр на два");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Заполняет выпадающий список типов реестров
        /// </summary>
        private void FillCbWriteoffDocumentTypeFilter()
        {
            // With no write-off types, the combo keeps whatever it had and only the error is
            // shown; IsValidateFilters then blocks every later reload.
            if (_writeoffDocumentTypes.Count > 0)
            {
                cbWriteoffDocumentTypeFilter.Items.Clear(); // Сброс комбобокса
                // The union entry goes first, so index 0 (selected just below) means "all
                // write-off types".
                cbWriteoffDocumentTypeFilter.Items.Add(DocumentType.GetUnionDocumentType());
                cbWriteoffDocumentTypeFilter.Items.AddRange(_writeoffDocumentTypes.ToArray());
                cbWriteoffDocumentTypeFilter.SelectedIndex = 0;
            }
            else
            {
                MessageBoxConstant.ValidationAbort("Ошибка!", new List<string> { "НЕТ ни одного типа реестров на списание" });
            }
        }

        /// <summary>
        /// Заполняет список реестров исходя из фильтров
        /// </summary>
        private void FillWriteoffDocumentsByFilters()
        {
            // Returns before the cursor changes, so an invalid filter leaves the form as it was.
            if (!IsValidateFilters()) return;

            Cursor.Current = Cursors.WaitCursor;

            // Starts as an empty table so that the count after the catch still works when the
            // service call throws: a failed call shows a count of 0, while a failure partway
            // through the rows shows the full row count of the loaded table.
            var table = new DataTable();

            try
            {
                table = _presenter.GetSuitService.GetWriteoffDocumentsByFilters(_filtersGroup);
                // Layout is resumed after the catch, so it is restored whether or not the loop
                // fails.
                lvWriteoffDocuments.SuspendLayout();
                lvWriteoffDocuments.Items.Clear();

                foreach (DataRow row in table.Rows)
                {
                    // The first column is the row's position before it is added, so the first row
                    // shows "1" and numbering follows the order of the returned table.
                    var item = new ListViewItem((lvWriteoffDocuments.Items.Count + 1).ToString());

                    item.SubItems.Add(row["writeoff_document_type"].ToString());
                    item.SubItems.Add(row["writeoff_document_date"].ToString());
                    item.SubItems.Add(row["writeoff_document_number"].ToString());
                    item.SubItems.Add(row["writeoff_document_name"].ToString());
                    // Both sums are cast straight to decimal; a DBNull in either column throws,
                    // and the catch reports it and keeps the rows added so far.
                    item.SubItems.Add(((decimal) row["writeoff_document_current_debtsum"]).ToString(SumNumericFormat));
                    item.SubItems.Add(((decimal) row["writeoff_document_debtsum_to_print"]).ToString(SumNumericFormat));
                    item.SubItems.Add(row["writeoff_document_state"].ToString());

                    // This is the subitem at ColumnIndex4DocumentOrderLink; its Tag below carries
                    // the link that the selection handler reads back.
                    var documentOrderSubitem = item.SubItems.Add(row["writeoff_order_number"].ToString());
                    var docOrderLinkId = (long) row["writeoff_document_order_link_id"];

                    var document = new DocumentPeriod((long) row["writeoff_document_id"]);
                    // IsDidWriteoff is true only when the cell text parses as a boolean and the
                    // value is true; a DBNull gives empty text, so TryParse fails and the cast is
                    // never reached.
                    var order = new DocumentPeriod
                      {
                          Id = (long) row["writeoff_order_id"],
                          IsDidWriteoff = bool.TryParse(row["is_did_writeoff"].ToString(), out var didWriteoff) && (bool)row["is_did_writeoff"]
                      };

                    documentOrderSubitem.Tag = new WriteoffDocumentOrderLink(docOrderLinkId, document, order);

                    item.SubItems.Add(row["writeoff_order_date"].ToString());
                    // The amount cell is formatted only when its text parses as a decimal; a
                    // register with no order gets an empty cell.
                    item.SubItems.Add(decimal.TryParse(row["writeoff_order_amount"].ToString(), out _)
                        ? ((decimal)row["writeoff_order_amount"]).ToString(SumNumericFormat)
                        : string.Empty);
                    // Shows the Yes/No words from Base, or an empty cell when the flag is not a
                    // parseable boolean.
                    item.SubItems.Add(bool.TryParse(row["is_did_writeoff"].ToString(), out didWriteoff)
                        ? (didWriteoff
                            ? Base.RusNameYes
                            : Base.RusNameNo)
                        : string.Empty);

                    // Привязка реестра к документу-основанию (!свежие данные получаем по ID)
                    lvWriteoffDocuments.Items.Add(item).Tag = _presenter.GetDocumentService.GetDocumentsById((long)row["writeoff_document_id"]); 

                    // Если реестр был ранее выбран
                    if (_writeoffDocument.Id == (long) row["writeoff_document_id"])
                    {
                        item.Selected = true;
                        item.EnsureVisible();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBoxConstant.ValidationAbort(WriteoffDocsListGetErrorText, new List<string> {ex.Message});
            }

            lvWriteoffDocuments.ResumeLayout();

            // The count comes from the data table, not from the list, so it matches the service
            // result even if the loop stopped early.
            lblWriteoffDocsStatistics.Text = string.Format(WriteoffDocsCountStatisticsText, table.Rows.Count);

            // With these flags the guard in lvWriteoffDocuments_SelectedIndexChanged cannot skip
            // the call below: an empty selection is handled because "none selected" is set, and a
            // single selection is handled because "same item" is cleared.
            _isNoneOfLvDocItemsSelected = true; // Принудительная обработка смены выделения
            _isSameLvDocItemSelected = false;

            lvWriteoffDocuments_SelectedIndexChanged(null, new EventArgs());

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Обновляет детали реестра (общие списки: исков, приказов)
        /// </summary>
        private void FillWriteoffDocumentDetails()
        {
            // Print generation needs exactly one register, so multi-select and empty selection
            // both disable it.
            btnGenerateWriteoffDocumentPrint.Enabled = lvWriteoffDocuments.SelectedItems.Count == 1;

            // Details come before the orders because both read _writeoffDocument; the orders step
            // also reads the link set by the selection handler.
            FillWriteoffDocumentDetailsList();
            FillWriteoffOrdersList();
        }

        /// <summary>
        /// Обновляет список исков задолженности выбранного реестра
        /// </summary>
        public void FillWriteoffDocumentDetailsList()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Remembers the suit of the single selected row before the list is cleared, so the
                // same suit can be reselected after the reload; InvalidId means nothing to
                // restore.
                var selectedSuitId = lvWriteoffDocumentDetails.SelectedItems.Count == 1
                    ? ((WritOfExecutory) lvWriteoffDocumentDetails.SelectedItems[0].Tag).suit_id
                    : Base.InvalidId;

                lvWriteoffDocumentDetails.SuspendLayout();
                lvWriteoffDocumentDetails.Items.Clear();

                // An unsaved or placeholder register, as set by the selection handler when nothing
                // is selected, gets an empty list and a count of 0 without calling the report
                // service.
                if (_writeoffDocument.IsNew)
                {
                    lvWriteoffDocumentDetails.ResumeLayout();

                    lblWriteoffDocSuitsStatistics.Text = string.Format(WriteoffDocSuitsCountStatisticsText, 0);
                    return;
                }

                var table = _presenter.GetReportService.GetWriteoffDocumentDetails(_writeoffDocument);

                foreach (DataRow row in table.Rows)
                {
                    var suitId = (long) row["suit_id"];
                    var item = new ListViewItem(row["row_number"].ToString());
                    // Subitem 0's Tag holds the debt-link id that
                    // btnWriteoffDocumentDetailsDeleteSelected_Click collects for deletion.
                    item.SubItems[SubItemIndex4WriteoffDocDebtLinkId].Tag = (long) row["writeoff_document_debt_link_id"];
                    item.SubItems.Add(row["fullnumber"].ToString());
                    item.SubItems.Add(row["address"].ToString());
                    item.SubItems.Add(row["writeoff_period"].ToString());
                    item.SubItems.Add(((decimal) row["amount"]).ToString(SumNumericFormat));
                    // Rows with no suit (id zero or below) leave the suit column blank.
                    item.SubItems.Add(suitId > 0 ? suitId.ToString() : string.Empty);
                    item.SubItems.Add(row["writ_decision_number"].ToString());
                    item.SubItems.Add(row["suit_type"].ToString());

                    // This colour is the marker that ValidateWriteoffDocChange reads to find old
                    // suits.
                    if ((bool)row["is_suit_old"]) item.BackColor = Color.BurlyWood;

                   // The item Tag keeps the writ and suit ids used by the double-click jump and by
                   // the reselection above.
                   lvWriteoffDocumentDetails.Items.Add(item).Tag = new WritOfExecutory
                   {
                     writ_id = (long)row["writ_id"],
                     suit_id = suitId
                   };

                    // Only rows with a real suit matching the remembered id are reselected; if
                    // several rows share that suit, each of them is selected.
                    if (suitId <= 0 || suitId != selectedSuitId) continue;
                    
                    item.Selected = true;
                    item.EnsureVisible();
                }

                lvWriteoffDocumentDetails.ResumeLayout();

                lblWriteoffDocSuitsStatistics.Text = string.Format(WriteoffDocSuitsCountStatisticsText, table.Rows.Count);
            }
            catch (Exception ex)
            {
                MessageBoxConstant.ValidationAbort(WriteoffDocDetailsListGetErrorText, new List<string> { ex.Message });
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Обновляет список приказов на списание для выбранного реестра
        /// </summary>
        private void FillWriteoffOrdersList()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Keeps the Id of the order currently chosen in the combo so refresh-only mode can
                // restore it after the list is rebuilt.
                var selectedIndex = cbWriteoffDocumentOrderLinked.SelectedIndex > Base.InvalidId
                    ? ((DocumentPeriod) cbWriteoffDocumentOrderLinked.SelectedItem).Id
                    : Base.InvalidId;

                cbWriteoffDocumentOrderLinked.Items.Clear();

                // Orders are offered only for an approved register whose linked order has not had
                // its write-off done; this matches the condition that enables the link group, and
                // otherwise the combo stays empty.
                if (_writeoffDocument.IsApproved && !_writeoffDocumentOrderLink.WriteoffOrder.IsDidWriteoff)
                {
                    // Asks for write-off orders over the widest date range, with no text filter,
                    // keeping only orders whose write-off is not done.
                    var orders = _presenter.GetDocumentService.GetDocumentsByFilters
                        (new DocumentType(DocumentType.WriteoffOrderDocTypeId), false, 
                        Base.DatePeriodMin, Base.DatePeriodMax, string.Empty, null, null, null, null, 
                        new IsDidWriteoffFilter(IsDidWriteoffFilter.No));

                    foreach (var order in orders)
                    {
                        cbWriteoffDocumentOrderLinked.Items.Add(order);
                        // In refresh-only mode the previous combo choice is kept; otherwise the
                        // order already linked to the register is selected. If the register is
                        // linked to order 12 and the user picked 15 before refreshing, 15 stays;
                        // after switching registers, 12 is chosen.
                        if ((_fillOrdersListOnly && order.Id == selectedIndex) ||
                            (!_fillOrdersListOnly && order.Id == _writeoffDocumentOrderLink.WriteoffOrder.Id))
                            cbWriteoffDocumentOrderLinked.SelectedItem = order;
                    }
                }

                // In normal mode the handler is called directly so that _writeoffOrder and the
                // editor panel follow the new list even when no item matched; in refresh-only mode
                // the handler would return at its guard anyway.
                if (!_fillOrdersListOnly) cbWriteoffDocumentOrderLinked_SelectedIndexChanged(null, new EventArgs());
            }
            catch (Exception ex)
            {
                MessageBoxConstant.ValidationAbort(WriteoffOrdersListGetErrorText, new List<string> { ex.Message });
            }

            // Called outside the try, so the legend is updated on both paths.
            UpdateLegendStatus();

            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Обработка событий

        /// <summary>
        /// Управление состоянием детализации реестра на списание
        /// </summary>
        private void StateWriteoffDocumentEdit()
        {
            if (lvWriteoffDocuments.SelectedItems.Count == 1)
            {
                // "Утвержден" устанавливается только один раз и при "Новый" активен, когда нет привязки
                btnSetWriteoffDocumentApproved.Enabled = !_writeoffDocument.IsApproved || _writeoffDocumentOrderLink.IsNew;
                // The same button toggles in both directions; its caption and width switch
                // together so each caption fits.
                btnSetWriteoffDocumentApproved.Text = _writeoffDocument.IsApproved
                  ? WriteoffDocumentStatusNewSetText
                  : WriteoffDocumentStatusApprovedSetText;
                btnSetWriteoffDocumentApproved.Width = _writeoffDocument.IsApproved
                  ? WriteoffDocumentStatusNewWidth
                  : WriteoffDocumentStatusApprovedWidth;

                // Привязка только при "Утвержден" и при "списание не произведено"
                gbWriteoffDocumentOrderLink.Enabled = _writeoffDocument.IsApproved && !_writeoffDocumentOrderLink.WriteoffOrder.IsDidWriteoff;
            }
            else
            {
                // With no register or several selected, approval and linking are both turned off.
                gbWriteoffDocumentOrderLink.Enabled = btnSetWriteoffDocumentApproved.Enabled = false;
            }

            var singleSelected = lvWriteoffDocuments.SelectedItems.Count == 1;
            // A stale "not found" note is cleared once there is no single register to search.
            if (!singleSelected) lblWriteoffDocumentDetailsSearchNotFoundText.Text = string.Empty;

            lvWriteoffDocumentDetails.Enabled = singleSelected;
            var isDetailsExist = lvWriteoffDocumentDetails.Items.Count > 0;
            // Search needs rows to look through, and the button also needs non-empty search text;
            // the TextChanged handler repeats the second rule.
            tbWriteoffDocumentDetailsSearch.Enabled = isDetailsExist;
            btnWriteoffDocumentDetailsSearch.Enabled = isDetailsExist &&
                                                       tbWriteoffDocumentDetailsSearch.Text.IsNotNullOrEmpty();
            // Rows can be deleted only from a dead-debt register that is not yet approved and only
            // while some rows are selected; lvWriteoffDocumentDetails_SelectedIndexChanged uses
            // the same expression, so both must change together.
            btnWriteoffDocumentDetailsDeleteSelected.Enabled =
                _writeoffDocument.Type.Id == DocumentType.DeadDebtWriteoffDocumentTypeId &&
                !_writeoffDocument.IsApproved && lvWriteoffDocumentDetails.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Управление состоянием привязки приказа к реестру
        /// </summary>
        private void StateWriteoffDocumentOrderLinkEdit()
        {
            // Linking needs a real order that differs from the one already linked: with order 12
            // linked and 12 chosen in the combo, the button is disabled. Unlinking needs an
            // existing link.
            btnWriteoffDocument2OrderLink.Enabled = !_writeoffOrder.IsNew &&
                                                    !(_writeoffOrder.Id == _writeoffDocumentOrderLink.WriteoffOrder.Id);
            btnWriteoffDocument2OrderUnLink.Enabled = !_writeoffDocumentOrderLink.IsNew;
        }

        /// <summary>
        /// Обновление статуса в легенде
        /// </summary>
        private void UpdateLegendStatus()
        {
            // The checks run in workflow order and the first unmet step wins: filter, choose a
            // register, approve, load orders, choose an order, link, generate the print form, then
            // use it.
            if (lvWriteoffDocuments.Items.Count < 1)
            {
                lbLegendStatus.Text = LgStatusTextFilterSet;
                return;
            }

            if (lvWriteoffDocuments.SelectedItems.Count < 1)
            {
                lbLegendStatus.Text = LgStatusTextDocumentSelect;
                return;
            }

            // Реестр не утвержден - Утверждение
            if (!_writeoffDocument.IsApproved)
            {
                lbLegendStatus.Text = LgStatusTextDocumentApprove;
                return;
            }

            // Привязки к приказу нет - Привязка к приказу
            if (_writeoffDocumentOrderLink.IsNew)
            {
                if (cbWriteoffDocumentOrderLinked.Items.Count < 1)
                {
                    lbLegendStatus.Text = LgStatusTextOrdersGet;
                    return;
                }
                
                if (cbWriteoffDocumentOrderLinked.SelectedIndex < 0)
                {
                    lbLegendStatus.Text = LgStatusTextOrderSelect;
                    return;
                }
                
                // When the link is new, an order is chosen and the link button is disabled, no
                // branch matches and the label keeps its previous text.
                if (btnWriteoffDocument2OrderLink.Enabled)
                {
                    lbLegendStatus.Text = LgStatusTextDocumentOrderLink;
                    return;
                }
                
            }
                // Иначе - Печатная форма реестра
            else
            {
                // A linked register with no prepared pages points the user at generating the print
                // form.
                if (fpcWriteoffDocumentPrint.PageCount < 1)
                {
                    lbLegendStatus.Text = LgStatusTextPrintFormGet;
                    return;					
                }
                
                lbLegendStatus.Text = LgStatusTextPrintFormUse;
            }
        }

        /// <summary>
        /// Обновление просмотра печатной формы реестра
        /// </summary>
        private void UpdateFpcWriteoffDocumentPrint()
        {
            // Clears the old preview, then switches to the third tab page, the print page, before
            // building the report.
            fpcWriteoffDocumentPrint.Clear();
            tcWirteOffDocumentControl.SelectTab(2);

            // Gets the print rows for the current register from the report service.
            var table = _presenter.GetReportService.GetWriteoffDocumentDetails4Print(_writeoffDocument);

            // Find returns null when the register's type is not among the loaded write-off types,
            // and reading Name then throws; the caller's catch shows the error.
            var debtType = _writeoffDocumentTypes.Find(docType => docType.Id == _writeoffDocument.Type.Id).Name;

            // The assembly is loaded from the application's base directory, and the template is
            // taken from its embedded resources. A null stream from an unknown resource name makes
            // Load fail.
            var assemblyFile =
                Assembly.LoadFrom(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.JuristModule.dll"));

            // The resource name is the template prefix plus the report name plus ".frx": the
            // executive-end type uses ExecutiveEndWriteoffDocument, and every other type falls
            // back to DeadDebtWriteoffDocument.
            var sReadStream =
              assemblyFile.GetManifestResourceStream(EmbeddedReportPath +
                (_writeoffDocument.Type.Id == DocumentType.ExecutiveEndWriteoffDocumentTypeId 
                  ? ExecutiveEndRequestedReportName
                  : DeadDebtRequestedReportName) + ".frx");

            var report = new Report();
            report.Refresh();
            report.Load(sReadStream);
            // The registered names must match the data sources that the .frx template refers to:
            // the print rows go under "WriteoffDocument" and the shared title table under
            // "Common".
            report.RegisterData(table, RequestedReportDataSourceName);
            // The first title line is the fixed executive-end heading for that type and the type
            // name for any other type; the second line adds the register number and short date.
            report.RegisterData(
                ReportCommonTable.GetFastReportTitle(
                    (_writeoffDocument.Type.Id == DocumentType.ExecutiveEndWriteoffDocumentTypeId
                      ? ExecutiveEndReportNameTitle
                      : debtType) + Environment.NewLine +
                        $"№ \"{_writeoffDocument.Number}\" от {_writeoffDocument.DocumentDate.ToShortDateString()}"),
                CommonDataTableName);

            // Binding to the preview control makes ShowPrepared render into the print tab instead
            // of a separate window.
            report.Preview = fpcWriteoffDocumentPrint;

            // The suggested save name joins the type name and the register's string form with an
            // underscore before UppercaseFirstForAll is applied.
            report.FileName = debtType + "_" + _writeoffDocument;
            report.FileName = UtilityBillingCenter.UppercaseFirstForAll(report.FileName, ' ', true);

            fpcWriteoffDocumentPrint.Zoom = 1;

            // Nothing is shown if Prepare returns false; the legend then still sees zero pages.
            if (report.Prepare())
            {
                report.ShowPrepared(false, this);
            }

            // Печать и сохранение доступны только для утвержденного реестра
            fpcWriteoffDocumentPrint.Buttons =
                _writeoffDocument.IsApproved ? _fpcButtons | PreviewButtons.Print | PreviewButtons.Save : _fpcButtons;

            fpcWriteoffDocumentPrint.Refresh();
        }

        #endregion

        #region Статус

        private void lbLegendStatus_MouseEnter(object sender, EventArgs e)
        {
            // Each hover builds a new Font from the current one; the print-use step has no control
            // to jump to in the click handler, so it gets no italic.
            lbLegendStatus.Font = lbLegendStatus.Text == LgStatusTextPrintFormUse
              ? new Font(lbLegendStatus.Font, FontStyle.Bold | FontStyle.Underline)
              : new Font(lbLegendStatus.Font, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline); // Italic - как бы кнопка
        }

        private void lbLegendStatus_MouseLeave(object sender, EventArgs e)
        {
            // Resets to plain bold on leave, dropping the hover's underline and italic.
            lbLegendStatus.Font = new Font(lbLegendStatus.Font, FontStyle.Bold);
        }

        private void lbLegendStatus_Click(object sender, EventArgs e)
          {
              // Print steps open the print tab, the filter step stays on the current tab, and
              // every other step opens the register list tab.
              if (!new[] {LgStatusTextFilterSet, LgStatusTextPrintFormGet, LgStatusTextPrintFormUse}.Contains(lbLegendStatus.Text)) tcWirteOffDocumentControl.SelectTab(0);
              else if (new[] { LgStatusTextPrintFormGet, LgStatusTextPrintFormUse }.Contains(lbLegendStatus.Text))tcWirteOffDocumentControl.SelectTab(2);

              // Each case focuses the control for the current step and moves the mouse pointer
              // onto it; the print-use step has no case and only switches tabs.
              switch (lbLegendStatus.Text)
              {
                  case LgStatusTextFilterSet:
                      btnFilter.Focus();
                      Cursor.Position = btnFilter.PointToScreen(new Point(btnFilter.Width / 2, btnFilter.Height / 2));
                      break;
                  case LgStatusTextDocumentSelect:
                      lvWriteoffDocuments.Focus();
                      Cursor.Position = lvWriteoffDocuments.PointToScreen(new Point(16, 23));
                      break;
                  case LgStatusTextDocumentApprove:
                    btnSetWriteoffDocumentApproved.Focus();
                      Cursor.Position = btnSetWriteoffDocumentApproved.PointToScreen(new Point(btnSetWriteoffDocumentApproved.Width / 2, btnSetWriteoffDocumentApproved.Height / 2));
                      break;
                  case LgStatusTextOrdersGet:
                      btnWriteoffDocumentOrderToLinkFill.Focus();
                      Cursor.Position = btnWriteoffDocumentOrderToLinkFill.PointToScreen(new Point(btnWriteoffDocumentOrderToLinkFill.Width / 2, btnWriteoffDocumentOrderToLinkFill.Height / 2));
                      break;
                  case LgStatusTextOrderSelect:
                      cbWriteoffDocumentOrderLinked.Focus();
                      Cursor.Position = cbWriteoffDocumentOrderLinked.PointToScreen(new Point(cbWriteoffDocumentOrderLinked.Width - 10, cbWriteoffDocumentOrderLinked.Height / 2));
                      break;
                  case LgStatusTextDocumentOrderLink:
                      btnWriteoffDocument2OrderLink.Focus();
                      Cursor.Position = btnWriteoffDocument2OrderLink.PointToScreen(new Point(btnWriteoffDocument2OrderLink.Width / 2, btnWriteoffDocument2OrderLink.Height / 2));
                      break;
                  case LgStatusTextPrintFormGet:
                      btnGenerateWriteoffDocumentPrint.Focus();
                      Cursor.Position = btnGenerateWriteoffDocumentPrint.PointToScreen(new Point(btnGenerateWriteoffDocumentPrint.Width / 2, btnGenerateWriteoffDocumentPrint.Height / 2));
                      break;
              }
          }

        #endregion

        #region Фильтры

        private void cbWriteoffDocumentTypeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
          // An empty DocumentType stands in when nothing is selected, so the filter never holds
          // null.
          _filtersGroup.DocumentType = cbWriteoffDocumentTypeFilter.SelectedItem != null
              ? (DocumentType) cbWriteoffDocumentTypeFilter.SelectedItem
              : new DocumentType();

          UpdateLegendStatus();
        }

        private void dtpWriteoffDocumentDateStartFilter_ValueChanged(object sender, EventArgs e)
        {
            // Only the date part is kept, so a picker value with a time still filters by whole
            // days.
            _filtersGroup.PeriodStart = dtpWriteoffDocumentDateStartFilter.Value.Date;
        }

        private void dtpWriteoffDocumentDateEndFilter_ValueChanged(object sender, EventArgs e)
        {
            _filtersGroup.PeriodEnd = dtpWriteoffDocumentDateEndFilter.Value.Date;
        }

        private void writeoffDocumentFilterControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus from the type combo to the start date and then to the end date;
            // Enter on the end date runs the filter.
            if (e.KeyChar != '\r') return;

            if (sender == cbWriteoffDocumentTypeFilter) dtpWriteoffDocumentDateStartFilter.Focus();
            else if (sender == dtpWriteoffDocumentDateStartFilter) dtpWriteoffDocumentDateEndFilter.Focus();
            else FillWriteoffDocumentsByFilters();
        }

        #endregion

        #region Реестры на списание

        private void lvWriteoffDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A mouse click on another row first clears the selection and then selects the new
            // row; the empty step is skipped unless the click hit empty space, and a click on the
            // row that is already selected is skipped too, so the details are not reloaded twice.
            if ((lvWriteoffDocuments.SelectedItems.Count < 1 && !_isNoneOfLvDocItemsSelected) ||
                (lvWriteoffDocuments.SelectedItems.Count == 1 && _isSameLvDocItemSelected)) return;

            // The old print form is cleared so the preview never shows a different register than
            // the one selected.
            if (fpcWriteoffDocumentPrint.PageCount > 0) fpcWriteoffDocumentPrint.Clear();

            // Both values come from the Tags set during the list fill; with no single selection
            // they become placeholders that the state and legend methods treat as "nothing
            // selected".
            _writeoffDocument = lvWriteoffDocuments.SelectedItems.Count == 1
                                    ? (DocumentPeriod) lvWriteoffDocuments.SelectedItems[0].Tag
                                    : new DocumentPeriod();
            _writeoffDocumentOrderLink = lvWriteoffDocuments.SelectedItems.Count == 1
                                             ? (WriteoffDocumentOrderLink)
                                               lvWriteoffDocuments.SelectedItems[0].SubItems[ColumnIndex4DocumentOrderLink].Tag
                                             : new WriteoffDocumentOrderLink();

            // Details are filled before the state update because the state method reads the
            // refreshed detail rows.
            FillWriteoffDocumentDetails();
            StateWriteoffDocumentEdit();
        }

        private void lvWriteoffDocuments_DoubleClick(object sender, EventArgs e)
        {
            // The enabled state of the print button stands for "exactly one register selected", so
            // double-clicking only generates the print form in that case.
            if (!btnGenerateWriteoffDocumentPrint.Enabled) return;
            btnGenerateWriteoffDocumentPrint_Click(sender, new EventArgs());
        }

        // Событие для DocumentAddPanel: документ сохранен
        private void HandlerDocumentSaved(object sender, EventArgs e)
        {
            // Rewrites the number and date cells of every row linked to the saved order, so the
            // list shows the edit without a reload.
            foreach (
              var item in
                lvWriteoffDocuments.Items.Cast<ListViewItem>().Where(
                  item =>
                  ((WriteoffDocumentOrderLink) item.SubItems[ColumnIndex4DocumentOrderLink].Tag).WriteoffOrder.Id ==
                  dapWriteoffDocumentOrderToLink.DocumentPeriod.Id))
            {
                item.SubItems[ColumnIndex4DocumentOrderLink].Text = dapWriteoffDocumentOrderToLink.DocumentPeriod.Number;
                item.SubItems[ColumnIndex4DocumentOrderDate].Text =
                  dapWriteoffDocumentOrderToLink.DocumentPeriod.DocumentDate.ToShortDateString();
            }

            // Reloads the orders in refresh-only mode, then selects the saved order;
            // FirstOrDefault returns null when the order is not in the list (for example when the
            // combo stayed empty), which clears the selection.
            btnWriteoffDocumentOrderToLinkFill_Click(null, new EventArgs());
            cbWriteoffDocumentOrderLinked.SelectedItem =
                cbWriteoffDocumentOrderLinked.Items.Cast<DocumentPeriod>().FirstOrDefault(
                    doc => doc.Id == dapWriteoffDocumentOrderToLink.DocumentPeriod.Id);

            UpdateLegendStatus();
        }

        // Событие для DocumentAddPanel: документ удален
        private void HandlerDocumentDeleted(object sender, EventArgs e)
        {
            // A normal reload, so after a deletion the combo falls back to the register's linked
            // order, if it is still listed.
            FillWriteoffOrdersList();
        }

        #endregion

        #region Привязка приказов к реестрам

        /// <summary>
        /// Приказ на списание выбран для привязки
        /// </summary>
        private void cbWriteoffDocumentOrderLinked_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Suppressed while the orders list is refilled in refresh-only mode, so re-adding
            // items does not replace _writeoffOrder.
            if (_fillOrdersListOnly) return;

            // With no choice, a blank order of the write-off order type is built, so the editor
            // panel below starts on a new order instead of an existing one.
            _writeoffOrder = cbWriteoffDocumentOrderLinked.SelectedIndex > Base.InvalidId
                                 ? (DocumentPeriod) cbWriteoffDocumentOrderLinked.SelectedItem
                                 : new DocumentPeriod
                                       {
                                           Id = Base.InvalidId,
                                           Type = new DocumentType(DocumentType.WriteoffOrderDocTypeId)
                                       };
            dapWriteoffDocumentOrderToLink.DocumentPeriod = _writeoffOrder;

            StateWriteoffDocumentOrderLinkEdit();
            UpdateLegendStatus();
        }
        #endregion

        #region Сортировка

        private void lvWriteoffDocuments_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The shared sorter records the clicked column and direction before this list is
            // re-sorted.
            _lvColumnSorter.ColumnSorted(e);
            lvWriteoffDocuments.Sort();
        }

        private void lvWriteoffDocumentDetails_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _lvColumnSorter.ColumnSorted(e);
            lvWriteoffDocumentDetails.Sort();
        }

        #endregion

        #region События

        private void btnFilter_Click(object sender, EventArgs e)
        {
            FillWriteoffDocumentsByFilters(); // Обновляет список реестров
            // Switches to the list tab so the refreshed registers are visible.
            tcWirteOffDocumentControl.SelectTab(0); // Закладка со списком реестров
        }

        #endregion

        #region Детализация реестра - Общее

        /// <summary>
        /// Сброс ожидания результата поиска при изменении фрагмента для поиска по деталям
        /// </summary>
        private void tbWriteoffDocumentDetailsSearch_TextChanged(object sender, EventArgs e)
        {
            // Any edit hides the old "not found" note, and the search button is enabled only when
            // there are rows and the text is not empty.
            lblWriteoffDocumentDetailsSearchNotFoundText.Text = string.Empty;
            btnWriteoffDocumentDetailsSearch.Enabled = lvWriteoffDocumentDetails.Items.Count > 0 &&
                                                       tbWriteoffDocumentDetailsSearch.Text.IsNotNullOrEmpty();
        }

        /// <summary>
        /// Поиск следующей по порядку записи, содержащей фрагмент текста в деталях реестра
        /// </summary>
        private void btnWriteoffDocumentDetailsSearch_Click(object sender, EventArgs e)
        {
            // Matches rows where any cell contains the search text, ignoring case; the query is
            // deferred and is evaluated again by each call below.
            var foundItems =
                lvWriteoffDocumentDetails.Items.Cast<ListViewItem>()
                                         .Where(
                                             item =>
                                             item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(
                                                 subitem =>
                                                 subitem.Text.ToLower().Contains(
                                                     tbWriteoffDocumentDetailsSearch.Text.ToLower())));

            if (!foundItems.Any())
            {
                lblWriteoffDocumentDetailsSearchNotFoundText.Text = DetailsSearchNotFoundText;
                return;
            }

            var itemsSelected = lvWriteoffDocumentDetails.SelectedItems.Cast<ListViewItem>();
            // The anchor is the highest selected index, or -1 when nothing is selected, so the
            // search then starts from the top.
            var selectedItemIndex = itemsSelected.Any() ? itemsSelected.Max(it => it.Index) : -1;

            // Сначала записи после выделенной, затем с начала списка (выделенная запись - в последнюю очередь)
            var nextItem =
                foundItems.OrderByDescending(item => item.Index != selectedItemIndex)
                          .OrderByDescending(item => item.Index > selectedItemIndex)
                          .FirstOrDefault();
            if (nextItem == null) return;

            // Clears every selection so that only the found row stays selected.
            foreach (ListViewItem lvItem in lvWriteoffDocumentDetails.Items)
                lvItem.Selected = false;

            nextItem.EnsureVisible();
            nextItem.Selected = true;

            // Focus moves to the list so the new selection is visible and the arrow keys continue
            // from it.
            lvWriteoffDocumentDetails.Focus();
        }

        #endregion

        #region Детализация реестра - Удаление привязок долга

        /// <summary>
        /// Удаление привязки к реестру
        /// </summary>
        private void btnWriteoffDocumentDetailsDeleteSelected_Click(object sender, EventArgs e)
        {
            // Does nothing without a selection or when the user declines the confirmation.
            if (lvWriteoffDocumentDetails.SelectedItems.Count < 1 ||
                !MessageBoxConstant.DeleteConfirm("привязки периодов долга")) return;

            try
            {
                // Collects the debt-link ids stored in subitem 0 of each selected row.
                var documentDebtLinkIds =
                    lvWriteoffDocumentDetails.SelectedItems.Cast<ListViewItem>().Select(
                        item => (long) item.SubItems[SubItemIndex4WriteoffDocDebtLinkId].Tag).ToArray();

                // An empty result string means success; any other text is the reason for refusal
                // and is shown as is.
                var result = _presenter.GetSuitService.DeleteWriteoffDocumentDebtLinks(documentDebtLinkIds);
                if (result == string.Empty)
                {
                    // Reloads the details list, which also restores the selection by suit id where
                    // the row still exists.
                    FillWriteoffDocumentDetailsList();
                    MessageBoxConstant.DeleteCompleted(OfWriteoffDocumentDebtLinks);
                }
                else
                {
                    MessageBoxConstant.DeleteAbort(OfWriteoffDocumentDebtLinks, result);
                }
            }
            catch (Exception ex)
            {
                Informant.ShowCancel("Ошибка удаления привязки долга. " + ex.Message);
            }
        }

        /// <summary>
        /// Изменение состояния удаления привязок долга при смене выделенных записей
        /// </summary>
        private void lvWriteoffDocumentDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Must match the delete rule in StateWriteoffDocumentEdit; this copy keeps the button
            // current as rows are selected and deselected.
            btnWriteoffDocumentDetailsDeleteSelected.Enabled =
              _writeoffDocument.Type.Id == DocumentType.DeadDebtWriteoffDocumentTypeId &&
              !_writeoffDocument.IsApproved && lvWriteoffDocumentDetails.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Возможность удаления выделенных привязок нажатием на "Delete"
        /// </summary>
        private void lvWriteoffDocumentDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Goes through the button's enabled state, so the Delete key obeys the same type,
            // status and selection rules.
            if (e.KeyValue == (int) Keys.Delete && btnWriteoffDocumentDetailsDeleteSelected.Enabled)
                btnWriteoffDocumentDetailsDeleteSelected_Click(this, new EventArgs());
        }

        /// <summary>
        /// Переход к форме иска по двойному щелчку на записи реестра
        /// </summary>
        private void lvWriteoffDocumentDetails_DoubleClick(object sender, EventArgs e)
        {
            // Rows of a dead-debt register do not open the suit form.
            if (_writeoffDocument != null && _writeoffDocument.Type != null && _writeoffDocument.Type.Id == DocumentType.DeadDebtWriteoffDocumentTypeId) return;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (lvWriteoffDocumentDetails.SelectedItems.Count != 1) return;
                // Both ids come from the WritOfExecutory placed in the item Tag when the details
                // were filled.
                var suitId = ((WritOfExecutory) lvWriteoffDocumentDetails.SelectedItems[0].Tag).suit_id;
                var writId = ((WritOfExecutory) lvWriteoffDocumentDetails.SelectedItems[0].Tag).writ_id;

                var suit = _presenter.GetSuitService.GetSuit(suitId);
                // When the writ is not among the suit's writs, an empty WritOfExecutory is passed
                // on instead of null.
                var writOfEx = _presenter.GetSuitService.GetSuitExecutionWrits(suitId, false).FirstOrDefault(
                    writ =>
                    writ.writ_id == writId) ?? new WritOfExecutory();

                if (suit == null)
                {
                    Informant.ShowCancel(
                      "Программа не может обнаружить иск с текущими параметрами. Попробуйте обновить список исков.");
                    return;
                }

                // The suit form is taken from the WorkItem by its view id; when it is missing or
                // the user has no access, the double-click does nothing.
                var suitForm =
                  (SuitView.SuitView) WorkItem.Items.Get(Constants.ViewNames.ViewId("SuitView|Информация о исковом документе"));
                if (suitForm == null) return;
                if (!suitForm.IsAllowedAccess) return;

                // Тег для закладки вызывающей формы
                suitForm.Tag = Constants.ViewNames.ViewId("WriteoffDocumentView|Реестры на списание");

                // The form is shown first and then filled with the suit, and the matching writ is
                // selected in it.
                WorkItem.Workspaces["ContentWorkspace"].Show(suitForm);

                // Редактировать определенную запись исковой документации
                suitForm.FillFormControls(suit);
                suitForm.SelectWrit(writOfEx);
            }
            catch (Exception ex)
            {
                Informant.ShowCancel("Ошибка перехода к иску. " + ex.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Реестр на списание
          private void btnSetWriteoffDocumentApproved_Click(object sender, EventArgs e)
          {
              // The user confirms first, then the register content is checked.
              if (!MessageBoxConstant.SaveEditConfirm(String.Empty, OfRegisterText)) return;
              if (!ValidateWriteoffDocChange()) return;

              try
              {
                  // The toggle is made on a clone, so _writeoffDocument keeps its old status if
                  // the save fails or throws.
                  var cloneWriteoffDocument = (DocumentPeriod) _writeoffDocument.Clone();

                  // Изменение статуса реестра
                  cloneWriteoffDocument.IsApproved = !cloneWriteoffDocument.IsApproved;
                  
                  var table = _presenter.GetDocumentService.SaveDocument(cloneWriteoffDocument);
                  // The save returns a table: no rows means an unknown error, non-empty text in
                  // the second column of the first row is the error message, and anything else is
                  // success.
                  if (table.Rows.Count == 0)
                  {
                      MessageBoxConstant.AddAbort(OfRegisterText, FunctionExecutionUnknownErrorText);
                  }
                  else if ((string) table.Rows[0][1] != string.Empty)
                  {
                      MessageBoxConstant.AddAbort(OfRegisterText, (string) table.Rows[0][1]);
                  }
                  else
                  {
                      // The new status is copied back before the reload, and the reload then
                      // reselects this register by Id and rebuilds its state.
                      _writeoffDocument.IsApproved = cloneWriteoffDocument.IsApproved;
                      
                      FillWriteoffDocumentsByFilters();
                      MessageBoxConstant.AddCompleted(OfRegisterText);    
                  }
              }
              catch (Exception ex)
              {
                  MessageBoxConstant.AddAbort(OfRegisterText, ex.Message);
              }
          }
        #endregion

        #region Привязка реестра к приказу

        /// <summary>
        /// Привязать приказ к реестру
        /// </summary>
        private void btnWriteoffDocument2OrderLink_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.SaveEditConfirm(String.Empty, OfRegisterToOrderLinkText)) return;

            try
            {
                // The link is cloned and the chosen order is set on the copy, so the current link
                // stays unchanged if saving fails.
                var documentWriteoffOrderLink = (WriteoffDocumentOrderLink) _writeoffDocumentOrderLink.Clone();
                documentWriteoffOrderLink.WriteoffOrder = _writeoffOrder;

                // An empty string from the service means the link was saved; any other text is
                // shown as the reason.
                var resultMessage = _presenter.GetSuitService.SaveWriteoffDocumentOrderLink(documentWriteoffOrderLink);
                
                if (resultMessage == String.Empty)
                {
                    // The reload that follows reads the link again from the reselected row's Tag.
                    _writeoffDocumentOrderLink.WriteoffOrder =
                        (DocumentPeriod) documentWriteoffOrderLink.WriteoffOrder.Clone();
                    FillWriteoffDocumentsByFilters();
                    MessageBoxConstant.AddCompleted(OfRegisterToOrderLinkText);
                }
                else
                {
                    MessageBoxConstant.AddAbort(OfRegisterToOrderLinkText, resultMessage);
                }
            }
            catch (Exception ex)
            {
                MessageBoxConstant.AddAbort(OfRegisterToOrderLinkText, ex.Message);
            }
        }

        /// <summary>
        /// Отвязать приказ от реестра
        /// </summary>
        private void btnWriteoffDocument2OrderUnLink_Click(object sender, EventArgs e)
        {
            if (!MessageBoxConstant.DeleteConfirm(OfRegisterToOrderLinkText)) return;

            try
            {            
                // On success the link is reset to a new one before the reload rebuilds the row
                // data.
                var resultMessage = _presenter.GetSuitService.DeleteWriteoffDocumentOrderLink(_writeoffDocumentOrderLink);
                
                if (resultMessage == String.Empty)
                {
                    _writeoffDocumentOrderLink = new WriteoffDocumentOrderLink();
                    FillWriteoffDocumentsByFilters();
                    MessageBoxConstant.DeleteCompleted(OfRegisterToOrderLinkText);
                }
                else
                {
                    MessageBoxConstant.DeleteAbort(OfRegisterToOrderLinkText, resultMessage);
                }
            }
            catch (Exception ex)
            {
                MessageBoxConstant.DeleteAbort(OfRegisterToOrderLinkText, ex.Message);
            }
        }

        /// <summary>
        /// Обновить список приказов на списание
        /// </summary>
        private void btnWriteoffDocumentOrderToLinkFill_Click(object sender, EventArgs e)
        {
            // The flag lasts only for this call; FillWriteoffOrdersList catches its own
            // exceptions, so the reset below runs after a failed load too.
            _fillOrdersListOnly = true;
            FillWriteoffOrdersList();
            _fillOrdersListOnly = false;
        }

        #endregion

        #region Печатная форма реестра

        /// <summary>
        /// Обновление просмотра печатной формы реестра
        /// </summary>
        private void btnGenerateWriteoffDocumentPrint_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Template loading, data lookup and report preparation errors all end here as one
                // message.
                UpdateFpcWriteoffDocumentPrint();
            }
            catch (Exception ex)
            {
                MessageBoxConstant.ValidationAbort(WriteoffDocumentPrintGetErrorText, new List<string> {ex.Message});
            }

            // Runs after generation so the legend sees the new page count.
            UpdateLegendStatus();
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Копирование списка реестров

        private void lvWriteoffDocuments_MouseDown(object sender, MouseEventArgs e)
        {
            // Fires before the selection events of the click: a hit on empty space marks "none
            // selected", and a hit on the row that is already the only selection marks "same
            // item", both of which the selection handler uses.
            var lvItem = lvWriteoffDocuments.GetItemAt(e.X, e.Y);
            _isNoneOfLvDocItemsSelected = lvItem == null;
            _isSameLvDocItemSelected = lvWriteoffDocuments.SelectedItems.Count == 1 && ReferenceEquals(lvWriteoffDocuments.SelectedItems[0], lvItem);
        }

        private void lvWriteoffDocuments_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard navigation clears both flags, so the empty step of a key move is skipped
            // and the newly selected row is processed.
            _isNoneOfLvDocItemsSelected = _isSameLvDocItemSelected = false;
            // Ctrl+C copies the list just like the Copy button.
            if (e.Control && e.KeyCode == Keys.C)
                Base.CopyListViewToClipboard(lvWriteoffDocuments);
        }

        private void btnWriteoffDocumentListCopy_Click(object sender, EventArgs e)
        {
            Base.CopyListViewToClipboard(lvWriteoffDocuments);
        }

        #endregion

        #region Обработка нажатий кнопок

        private void btnHelpTitle_Click(object sender, EventArgs e)
        {
            // The {0} placeholders in the text are passed on to HelpInformation to fill.
            MessageBoxConstant.HelpInformation(lblTitle.Text, "Форма используется для:{0}{0}1. Просмотра списка и печатной формы реестров{0}2. Выставления реестрам статуса \"Утвержден\"{0}3. Привязки реестров к приказам на списание");
        }

        private void btnOpenUserManual_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualWriteoffDocument);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        #endregion

        #region Автосгенерированный код Visual Studio

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Label lblTitle;
        private Label lblWriteoffDocSuitsStatistics;
        /// <summary>
        /// The column order must match the subitems added in FillWriteoffDocumentDetailsList, with
        /// the row number first and its Tag holding the debt-link id.
        /// </summary>
        private ListView lvWriteoffDocumentDetails;
        private ColumnHeader chDetailsRowNumber;
        private ColumnHeader chDetailsFullnumber;
        private ColumnHeader chDetailsWriteoffPeriod;
        private ColumnHeader chDetailsWriteoffAmount;
        private ColumnHeader chDetailsSuitId;
        private ColumnHeader chDetailsWritDecisionNumber;
        private ColumnHeader chAddress;
        private ColumnHeader chDetailsSuitType;
        private FastReport.Preview.PreviewControl fpcWriteoffDocumentPrint;
        private Label lblSettingsHelper;
        private Button btnGenerateWriteoffDocumentPrint;
        private Button btnWriteoffDocumentOrderToLinkFill;
        private Button btnWriteoffDocument2OrderUnLink;
        private Button btnWriteoffDocument2OrderLink;
        private Button btnSetWriteoffDocumentApproved;
        private Button btnHelpTitle;
        private Button btnOpenUserManual;
        private Button btHide;
        private GroupBox gbFilters;
        private Button btnFilter;
        private DateTimePicker dtpWriteoffDocumentDateEndFilter;
        private Label lblWriteoffDocumentDateEndFilter;
        private Label lblWriteoffDocumentDateStartFilter;
        private DateTimePicker dtpWriteoffDocumentDateStartFilter;
        private ComboBox cbWriteoffDocumentTypeFilter;
        private Label lblWriteoffDocumentTypeFilter;
        /// <summary>
        /// The column order must match the subitems added in FillWriteoffDocumentsByFilters;
        /// ColumnIndex4DocumentOrderLink and ColumnIndex4DocumentOrderDate point at the ninth and
        /// tenth columns.
        /// </summary>
        private ListView lvWriteoffDocuments;
        private ColumnHeader chRowNumber;
        private ColumnHeader chDate;
        private ColumnHeader chNumber;
        private ColumnHeader chName;
        private ColumnHeader chCurrentDebtSum;
        private ColumnHeader chDebtSumToPrint;
        private ColumnHeader chState;
        private ColumnHeader chWriteoffOrderNumber;
        private ColumnHeader chWriteoffOrderDate;
        private ColumnHeader chWriteoffOrderAmount;
        private GroupBox gbWriteoffDocumentOrderLink;
        private GroupBox gbWriteoffDocumentOrderEdit;
        private ComboBox cbWriteoffDocumentOrderLinked;
        private ColumnHeader chIsDidWriteoff;
        private Label lblWriteoffDocumentOrderLinked;
        private Label lblWriteoffDocsStatistics;
        /// <summary>
        /// Pages are added in the order list, details and print, which gives the indexes 0, 1 and 2
        /// used by every SelectTab call.
        /// </summary>
        private TabControl tcWirteOffDocumentControl;
        private TabPage tpWriteoffDocumentList;
        private TabPage tpWriteoffDocumentEdit;
        private TabPage tpWriteoffDocumentPrint;
        private SplitContainer scWriteoffDocumentVerticalSplitter;
        private Label lbLegend;
        private Panel pnLegend;
        private Label lbLegendStatus;
        private ColumnHeader chType;
        private Button btnWriteoffDocumentListCopy;
        private GroupBox gbWriteoffDocumentEditor;
        private GroupBox gbWriteoffDocumentDetailsSearchAndDelete;
        private Button btnWriteoffDocumentDetailsDeleteSelected;
        private TextBox tbWriteoffDocumentDetailsSearch;
        private Label lblWriteoffDocumentDetailsSearch;
        private Button btnWriteoffDocumentDetailsSearch;
        private Label lblWriteoffDocumentDetailsSearchNotFoundText;
        /// <summary>
        /// The editor panel that creates and edits write-off orders; OnLoad wires its services and
        /// events.
        /// </summary>
        private DocumentAddPanel dapWriteoffDocumentOrderToLink;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The presenter is disposed together with the view, then the designer components.
            if( disposing )
            {
              if (_presenter != null)
              {
                  _presenter.Dispose();
              }

              if (components != null)
              {
                  components.Dispose();
              }
            }

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblWriteoffDocSuitsStatistics = new System.Windows.Forms.Label();
            this.lvWriteoffDocumentDetails = new System.Windows.Forms.ListView();
            this.chDetailsRowNumber = new System.Windows.Forms.ColumnHeader();
            this.chDetailsFullnumber = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chDetailsWriteoffPeriod = new System.Windows.Forms.ColumnHeader();
            this.chDetailsWriteoffAmount = new System.Windows.Forms.ColumnHeader();
            this.chDetailsSuitId = new System.Windows.Forms.ColumnHeader();
            this.chDetailsWritDecisionNumber = new System.Windows.Forms.ColumnHeader();
            this.chDetailsSuitType = new System.Windows.Forms.ColumnHeader();
            this.fpcWriteoffDocumentPrint = new FastReport.Preview.PreviewControl();
            this.lblSettingsHelper = new System.Windows.Forms.Label();
            this.btnGenerateWriteoffDocumentPrint = new System.Windows.Forms.Button();
            this.btnWriteoffDocumentOrderToLinkFill = new System.Windows.Forms.Button();
            this.btnWriteoffDocument2OrderUnLink = new System.Windows.Forms.Button();
            this.btnWriteoffDocument2OrderLink = new System.Windows.Forms.Button();
            this.btnSetWriteoffDocumentApproved = new System.Windows.Forms.Button();
            this.btnHelpTitle = new System.Windows.Forms.Button();
            this.btnOpenUserManual = new System.Windows.Forms.Button();
            this.btHide = new System.Windows.Forms.Button();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.btnWriteoffDocumentListCopy = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.dtpWriteoffDocumentDateEndFilter = new System.Windows.Forms.DateTimePicker();
            this.lblWriteoffDocumentDateEndFilter = new System.Windows.Forms.Label();
            this.lblWriteoffDocumentDateStartFilter = new System.Windows.Forms.Label();
            this.dtpWriteoffDocumentDateStartFilter = new System.Windows.Forms.DateTimePicker();
            this.cbWriteoffDocumentTypeFilter = new System.Windows.Forms.ComboBox();
            this.lblWriteoffDocumentTypeFilter = new System.Windows.Forms.Label();
            this.lvWriteoffDocuments = new System.Windows.Forms.ListView();
            this.chRowNumber = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.chNumber = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chCurrentDebtSum = new System.Windows.Forms.ColumnHeader();
            this.chDebtSumToPrint = new System.Windows.Forms.ColumnHeader();
            this.chState = new System.Windows.Forms.ColumnHeader();
            this.chWriteoffOrderNumber = new System.Windows.Forms.ColumnHeader();
            this.chWriteoffOrderDate = new System.Windows.Forms.ColumnHeader();
            this.chWriteoffOrderAmount = new System.Windows.Forms.ColumnHeader();
            this.chIsDidWriteoff = new System.Windows.Forms.ColumnHeader();
            this.gbWriteoffDocumentOrderLink = new System.Windows.Forms.GroupBox();
            this.cbWriteoffDocumentOrderLinked = new System.Windows.Forms.ComboBox();
            this.lblWriteoffDocumentOrderLinked = new System.Windows.Forms.Label();
            this.gbWriteoffDocumentOrderEdit = new System.Windows.Forms.GroupBox();
            this.dapWriteoffDocumentOrderToLink = new Solvotia.Prometheus.Infrastructure.UI.DocumentAddPanel();
            this.lblWriteoffDocsStatistics = new System.Windows.Forms.Label();
            this.tcWirteOffDocumentControl = new System.Windows.Forms.TabControl();
            this.tpWriteoffDocumentList = new System.Windows.Forms.TabPage();
            this.scWriteoffDocumentVerticalSplitter = new System.Windows.Forms.SplitContainer();
            this.gbWriteoffDocumentEditor = new System.Windows.Forms.GroupBox();
            this.tpWriteoffDocumentEdit = new System.Windows.Forms.TabPage();
            this.gbWriteoffDocumentDetailsSearchAndDelete = new System.Windows.Forms.GroupBox();
            this.lblWriteoffDocumentDetailsSearchNotFoundText = new System.Windows.Forms.Label();
            this.btnWriteoffDocumentDetailsSearch = new System.Windows.Forms.Button();
            this.lblWriteoffDocumentDetailsSearch = new System.Windows.Forms.Label();
            this.tbWriteoffDocumentDetailsSearch = new System.Windows.Forms.TextBox();
            this.btnWriteoffDocumentDetailsDeleteSelected = new System.Windows.Forms.Button();
            this.tpWriteoffDocumentPrint = new System.Windows.Forms.TabPage();
            this.lbLegend = new System.Windows.Forms.Label();
            this.pnLegend = new System.Windows.Forms.Panel();
            this.lbLegendStatus = new System.Windows.Forms.Label();
            this.gbFilters.SuspendLayout();
            this.gbWriteoffDocumentOrderLink.SuspendLayout();
            this.gbWriteoffDocumentOrderEdit.SuspendLayout();
            this.tcWirteOffDocumentControl.SuspendLayout();
            this.tpWriteoffDocumentList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scWriteoffDocumentVerticalSplitter)).BeginInit();
            this.scWriteoffDocumentVerticalSplitter.Panel1.SuspendLayout();
            this.scWriteoffDocumentVerticalSplitter.Panel2.SuspendLayout();
            this.scWriteoffDocumentVerticalSplitter.SuspendLayout();
            this.gbWriteoffDocumentEditor.SuspendLayout();
            this.tpWriteoffDocumentEdit.SuspendLayout();
            this.gbWriteoffDocumentDetailsSearchAndDelete.SuspendLayout();
            this.tpWriteoffDocumentPrint.SuspendLayout();
            this.pnLegend.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(1, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(197, 22);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Реестры на списание";
            // 
            // lblWriteoffDocSuitsStatistics
            // 
            this.lblWriteoffDocSuitsStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWriteoffDocSuitsStatistics.Location = new System.Drawing.Point(766, 406);
            this.lblWriteoffDocSuitsStatistics.Name = "lblWriteoffDocSuitsStatistics";
            this.lblWriteoffDocSuitsStatistics.Size = new System.Drawing.Size(250, 14);
            this.lblWriteoffDocSuitsStatistics.TabIndex = 1;
            this.lblWriteoffDocSuitsStatistics.Text = "Статистика: \"Всего и/л (суд. приказов): xx\"";
            this.lblWriteoffDocSuitsStatistics.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvWriteoffDocumentDetails
            // 
            this.lvWriteoffDocumentDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvWriteoffDocumentDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDetailsRowNumber,
            this.chDetailsFullnumber,
            this.chAddress,
            this.chDetailsWriteoffPeriod,
            this.chDetailsWriteoffAmount,
            this.chDetailsSuitId,
            this.chDetailsWritDecisionNumber,
            this.chDetailsSuitType});
            this.lvWriteoffDocumentDetails.FullRowSelect = true;
            this.lvWriteoffDocumentDetails.GridLines = true;
            this.lvWriteoffDocumentDetails.HideSelection = false;
            this.lvWriteoffDocumentDetails.Location = new System.Drawing.Point(0, 80);
            this.lvWriteoffDocumentDetails.Name = "lvWriteoffDocumentDetails";
            this.lvWriteoffDocumentDetails.Size = new System.Drawing.Size(1018, 317);
            this.lvWriteoffDocumentDetails.TabIndex = 0;
            this.lvWriteoffDocumentDetails.UseCompatibleStateImageBehavior = false;
            this.lvWriteoffDocumentDetails.View = System.Windows.Forms.View.Details;
            this.lvWriteoffDocumentDetails.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvWriteoffDocumentDetails_ColumnClick);
            this.lvWriteoffDocumentDetails.SelectedIndexChanged += new System.EventHandler(this.lvWriteoffDocumentDetails_SelectedIndexChanged);
            this.lvWriteoffDocumentDetails.DoubleClick += new System.EventHandler(this.lvWriteoffDocumentDetails_DoubleClick);
            this.lvWriteoffDocumentDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvWriteoffDocumentDetails_KeyDown);
            // 
            // chDetailsRowNumber
            // 
            this.chDetailsRowNumber.Text = "№";
            this.chDetailsRowNumber.Width = 36;
            // 
            // chDetailsFullnumber
            // 
            this.chDetailsFullnumber.Text = "Лицевой счет";
            this.chDetailsFullnumber.Width = 100;
            // 
            // chAddress
            // 
            this.chAddress.Text = "Адрес";
            this.chAddress.Width = 274;
            // 
            // chDetailsWriteoffPeriod
            // 
            this.chDetailsWriteoffPeriod.Text = "Период списания";
            this.chDetailsWriteoffPeriod.Width = 135;
            // 
            // chDetailsWriteoffAmount
            // 
            this.chDetailsWriteoffAmount.Text = "Сумма";
            this.chDetailsWriteoffAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chDetailsWriteoffAmount.Width = 100;
            // 
            // chDetailsSuitId
            // 
            this.chDetailsSuitId.Text = "ИД Иска";
            this.chDetailsSuitId.Width = 90;
            // 
            // chDetailsWritDecisionNumber
            // 
            this.chDetailsWritDecisionNumber.Text = "Номер и/л (суд. приказа)";
            this.chDetailsWritDecisionNumber.Width = 150;
            // 
            // chDetailsSuitType
            // 
            this.chDetailsSuitType.Text = "Тип иска";
            this.chDetailsSuitType.Width = 117;
            // 
            // fpcWriteoffDocumentPrint
            // 
            this.fpcWriteoffDocumentPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpcWriteoffDocumentPrint.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.fpcWriteoffDocumentPrint.Buttons = ((FastReport.PreviewButtons)((((FastReport.PreviewButtons.Find | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Navigator)));
            this.fpcWriteoffDocumentPrint.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fpcWriteoffDocumentPrint.Location = new System.Drawing.Point(3, 38);
            this.fpcWriteoffDocumentPrint.Name = "fpcWriteoffDocumentPrint";
            this.fpcWriteoffDocumentPrint.PageOffset = new System.Drawing.Point(10, 10);
            this.fpcWriteoffDocumentPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpcWriteoffDocumentPrint.Size = new System.Drawing.Size(1012, 381);
            this.fpcWriteoffDocumentPrint.TabIndex = 1;
            this.fpcWriteoffDocumentPrint.TabStop = false;
            // 
            // lblSettingsHelper
            // 
            this.lblSettingsHelper.AutoSize = true;
            this.lblSettingsHelper.Location = new System.Drawing.Point(113, 5);
            this.lblSettingsHelper.Name = "lblSettingsHelper";
            this.lblSettingsHelper.Size = new System.Drawing.Size(86, 13);
            this.lblSettingsHelper.TabIndex = 2;
            this.lblSettingsHelper.Text = "lblSettingsHelper";
            // 
            // btnGenerateWriteoffDocumentPrint
            // 
            this.btnGenerateWriteoffDocumentPrint.Location = new System.Drawing.Point(2, 4);
            this.btnGenerateWriteoffDocumentPrint.Name = "btnGenerateWriteoffDocumentPrint";
            this.btnGenerateWriteoffDocumentPrint.Size = new System.Drawing.Size(91, 28);
            this.btnGenerateWriteoffDocumentPrint.TabIndex = 0;
            this.btnGenerateWriteoffDocumentPrint.Text = "Сформировать";
            this.btnGenerateWriteoffDocumentPrint.UseVisualStyleBackColor = true;
            this.btnGenerateWriteoffDocumentPrint.Click += new System.EventHandler(this.btnGenerateWriteoffDocumentPrint_Click);
            // 
            // btnWriteoffDocumentOrderToLinkFill
            // 
            this.btnWriteoffDocumentOrderToLinkFill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteoffDocumentOrderToLinkFill.Location = new System.Drawing.Point(419, 45);
            this.btnWriteoffDocumentOrderToLinkFill.Name = "btnWriteoffDocumentOrderToLinkFill";
            this.btnWriteoffDocumentOrderToLinkFill.Size = new System.Drawing.Size(104, 23);
            this.btnWriteoffDocumentOrderToLinkFill.TabIndex = 4;
            this.btnWriteoffDocumentOrderToLinkFill.Text = "Обновить список";
            this.btnWriteoffDocumentOrderToLinkFill.UseVisualStyleBackColor = true;
            this.btnWriteoffDocumentOrderToLinkFill.Click += new System.EventHandler(this.btnWriteoffDocumentOrderToLinkFill_Click);
            // 
            // btnWriteoffDocument2OrderUnLink
            // 
            this.btnWriteoffDocument2OrderUnLink.Location = new System.Drawing.Point(95, 45);
            this.btnWriteoffDocument2OrderUnLink.Name = "btnWriteoffDocument2OrderUnLink";
            this.btnWriteoffDocument2OrderUnLink.Size = new System.Drawing.Size(96, 23);
            this.btnWriteoffDocument2OrderUnLink.TabIndex = 3;
            this.btnWriteoffDocument2OrderUnLink.Text = "Удалить связь";
            this.btnWriteoffDocument2OrderUnLink.UseVisualStyleBackColor = true;
            this.btnWriteoffDocument2OrderUnLink.Click += new System.EventHandler(this.btnWriteoffDocument2OrderUnLink_Click);
            // 
            // btnWriteoffDocument2OrderLink
            // 
            this.btnWriteoffDocument2OrderLink.Location = new System.Drawing.Point(11, 45);
            this.btnWriteoffDocument2OrderLink.Name = "btnWriteoffDocument2OrderLink";
            this.btnWriteoffDocument2OrderLink.Size = new System.Drawing.Size(75, 23);
            this.btnWriteoffDocument2OrderLink.TabIndex = 2;
            this.btnWriteoffDocument2OrderLink.Text = "Связать";
            this.btnWriteoffDocument2OrderLink.UseVisualStyleBackColor = true;
            this.btnWriteoffDocument2OrderLink.Click += new System.EventHandler(this.btnWriteoffDocument2OrderLink_Click);
            // 
            // btnSetWriteoffDocumentApproved
            // 
            this.btnSetWriteoffDocumentApproved.Location = new System.Drawing.Point(6, 20);
            this.btnSetWriteoffDocumentApproved.Name = "btnSetWriteoffDocumentApproved";
            this.btnSetWriteoffDocumentApproved.Size = new System.Drawing.Size(181, 27);
            this.btnSetWriteoffDocumentApproved.TabIndex = 1;
            this.btnSetWriteoffDocumentApproved.Text = "Установить статус \"Утвержден\"";
            this.btnSetWriteoffDocumentApproved.UseVisualStyleBackColor = true;
            this.btnSetWriteoffDocumentApproved.Click += new System.EventHandler(this.btnSetWriteoffDocumentApproved_Click);
            // 
            // btnHelpTitle
            // 
            this.btnHelpTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelpTitle.Location = new System.Drawing.Point(834, 4);
            this.btnHelpTitle.Name = "btnHelpTitle";
            this.btnHelpTitle.Size = new System.Drawing.Size(23, 23);
            this.btnHelpTitle.TabIndex = 1;
            this.btnHelpTitle.TabStop = false;
            this.btnHelpTitle.Text = "?";
            this.btnHelpTitle.UseVisualStyleBackColor = true;
            this.btnHelpTitle.Click += new System.EventHandler(this.btnHelpTitle_Click);
            // 
            // btnOpenUserManual
            // 
            this.btnOpenUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenUserManual.Location = new System.Drawing.Point(864, 4);
            this.btnOpenUserManual.Name = "btnOpenUserManual";
            this.btnOpenUserManual.Size = new System.Drawing.Size(75, 23);
            this.btnOpenUserManual.TabIndex = 2;
            this.btnOpenUserManual.TabStop = false;
            this.btnOpenUserManual.Text = "Инструкция";
            this.btnOpenUserManual.UseVisualStyleBackColor = true;
            this.btnOpenUserManual.Click += new System.EventHandler(this.btnOpenUserManual_Click);
            // 
            // btHide
            // 
            this.btHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHide.Location = new System.Drawing.Point(953, 4);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.TabIndex = 3;
            this.btHide.TabStop = false;
            this.btHide.Text = "Закрыть";
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // gbFilters
            // 
            this.gbFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilters.Controls.Add(this.btnWriteoffDocumentListCopy);
            this.gbFilters.Controls.Add(this.btnFilter);
            this.gbFilters.Controls.Add(this.dtpWriteoffDocumentDateEndFilter);
            this.gbFilters.Controls.Add(this.lblWriteoffDocumentDateEndFilter);
            this.gbFilters.Controls.Add(this.lblWriteoffDocumentDateStartFilter);
            this.gbFilters.Controls.Add(this.dtpWriteoffDocumentDateStartFilter);
            this.gbFilters.Controls.Add(this.cbWriteoffDocumentTypeFilter);
            this.gbFilters.Controls.Add(this.lblWriteoffDocumentTypeFilter);
            this.gbFilters.Location = new System.Drawing.Point(2, 29);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(1025, 105);
            this.gbFilters.TabIndex = 4;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Фильтры:";
            // 
            // btnWriteoffDocumentListCopy
            // 
            this.btnWriteoffDocumentListCopy.Location = new System.Drawing.Point(236, 77);
            this.btnWriteoffDocumentListCopy.Name = "btnWriteoffDocumentListCopy";
            this.btnWriteoffDocumentListCopy.Size = new System.Drawing.Size(75, 23);
            this.btnWriteoffDocumentListCopy.TabIndex = 4;
            this.btnWriteoffDocumentListCopy.TabStop = false;
            this.btnWriteoffDocumentListCopy.Text = "Копировать";
            this.btnWriteoffDocumentListCopy.UseVisualStyleBackColor = true;
            this.btnWriteoffDocumentListCopy.Click += new System.EventHandler(this.btnWriteoffDocumentListCopy_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(4, 77);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(112, 23);
            this.btnFilter.TabIndex = 3;
            this.btnFilter.Text = "Применить фильтр";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // dtpWriteoffDocumentDateEndFilter
            // 
            this.dtpWriteoffDocumentDateEndFilter.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpWriteoffDocumentDateEndFilter.Location = new System.Drawing.Point(219, 47);
            this.dtpWriteoffDocumentDateEndFilter.Name = "dtpWriteoffDocumentDateEndFilter";
            this.dtpWriteoffDocumentDateEndFilter.Size = new System.Drawing.Size(93, 20);
            this.dtpWriteoffDocumentDateEndFilter.TabIndex = 2;
            this.dtpWriteoffDocumentDateEndFilter.ValueChanged += new System.EventHandler(this.dtpWriteoffDocumentDateEndFilter_ValueChanged);
            this.dtpWriteoffDocumentDateEndFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.writeoffDocumentFilterControl_KeyPress);
            // 
            // lblWriteoffDocumentDateEndFilter
            // 
            this.lblWriteoffDocumentDateEndFilter.AutoSize = true;
            this.lblWriteoffDocumentDateEndFilter.Location = new System.Drawing.Point(197, 49);
            this.lblWriteoffDocumentDateEndFilter.Name = "lblWriteoffDocumentDateEndFilter";
            this.lblWriteoffDocumentDateEndFilter.Size = new System.Drawing.Size(22, 13);
            this.lblWriteoffDocumentDateEndFilter.TabIndex = 4;
            this.lblWriteoffDocumentDateEndFilter.Text = "по:";
            // 
            // lblWriteoffDocumentDateStartFilter
            // 
            this.lblWriteoffDocumentDateStartFilter.AutoSize = true;
            this.lblWriteoffDocumentDateStartFilter.Location = new System.Drawing.Point(4, 49);
            this.lblWriteoffDocumentDateStartFilter.Name = "lblWriteoffDocumentDateStartFilter";
            this.lblWriteoffDocumentDateStartFilter.Size = new System.Drawing.Size(89, 13);
            this.lblWriteoffDocumentDateStartFilter.TabIndex = 3;
            this.lblWriteoffDocumentDateStartFilter.Text = "Дата реестра с:";
            // 
            // dtpWriteoffDocumentDateStartFilter
            // 
            this.dtpWriteoffDocumentDateStartFilter.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpWriteoffDocumentDateStartFilter.Location = new System.Drawing.Point(93, 47);
            this.dtpWriteoffDocumentDateStartFilter.Name = "dtpWriteoffDocumentDateStartFilter";
            this.dtpWriteoffDocumentDateStartFilter.Size = new System.Drawing.Size(93, 20);
            this.dtpWriteoffDocumentDateStartFilter.TabIndex = 1;
            this.dtpWriteoffDocumentDateStartFilter.ValueChanged += new System.EventHandler(this.dtpWriteoffDocumentDateStartFilter_ValueChanged);
            this.dtpWriteoffDocumentDateStartFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.writeoffDocumentFilterControl_KeyPress);
            // 
            // cbWriteoffDocumentTypeFilter
            // 
            this.cbWriteoffDocumentTypeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWriteoffDocumentTypeFilter.FormattingEnabled = true;
            this.cbWriteoffDocumentTypeFilter.Location = new System.Drawing.Point(93, 20);
            this.cbWriteoffDocumentTypeFilter.Name = "cbWriteoffDocumentTypeFilter";
            this.cbWriteoffDocumentTypeFilter.Size = new System.Drawing.Size(437, 21);
            this.cbWriteoffDocumentTypeFilter.TabIndex = 0;
            this.cbWriteoffDocumentTypeFilter.SelectedIndexChanged += new System.EventHandler(this.cbWriteoffDocumentTypeFilter_SelectedIndexChanged);
            this.cbWriteoffDocumentTypeFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.writeoffDocumentFilterControl_KeyPress);
            // 
            // lblWriteoffDocumentTypeFilter
            // 
            this.lblWriteoffDocumentTypeFilter.AutoSize = true;
            this.lblWriteoffDocumentTypeFilter.Location = new System.Drawing.Point(4, 22);
            this.lblWriteoffDocumentTypeFilter.Name = "lblWriteoffDocumentTypeFilter";
            this.lblWriteoffDocumentTypeFilter.Size = new System.Drawing.Size(73, 13);
            this.lblWriteoffDocumentTypeFilter.TabIndex = 0;
            this.lblWriteoffDocumentTypeFilter.Text = "Тип реестра:";
            // 
            // lvWriteoffDocuments
            // 
            this.lvWriteoffDocuments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chRowNumber,
            this.chType,
            this.chDate,
            this.chNumber,
            this.chName,
            this.chCurrentDebtSum,
            this.chDebtSumToPrint,
            this.chState,
            this.chWriteoffOrderNumber,
            this.chWriteoffOrderDate,
            this.chWriteoffOrderAmount,
            this.chIsDidWriteoff});
            this.lvWriteoffDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWriteoffDocuments.FullRowSelect = true;
            this.lvWriteoffDocuments.GridLines = true;
            this.lvWriteoffDocuments.HideSelection = false;
            this.lvWriteoffDocuments.Location = new System.Drawing.Point(0, 0);
            this.lvWriteoffDocuments.Name = "lvWriteoffDocuments";
            this.lvWriteoffDocuments.Size = new System.Drawing.Size(479, 399);
            this.lvWriteoffDocuments.TabIndex = 0;
            this.lvWriteoffDocuments.UseCompatibleStateImageBehavior = false;
            this.lvWriteoffDocuments.View = System.Windows.Forms.View.Details;
            this.lvWriteoffDocuments.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvWriteoffDocuments_ColumnClick);
            this.lvWriteoffDocuments.SelectedIndexChanged += new System.EventHandler(this.lvWriteoffDocuments_SelectedIndexChanged);
            this.lvWriteoffDocuments.DoubleClick += new System.EventHandler(this.lvWriteoffDocuments_DoubleClick);
            this.lvWriteoffDocuments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvWriteoffDocuments_KeyDown);
            this.lvWriteoffDocuments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvWriteoffDocuments_MouseDown);
            // 
            // chRowNumber
            // 
            this.chRowNumber.Text = "№";
            this.chRowNumber.Width = 36;
            // 
            // chType
            // 
            this.chType.Text = "Тип реестра";
            this.chType.Width = 200;
            // 
            // chDate
            // 
            this.chDate.Text = "Дата реестра";
            this.chDate.Width = 85;
            // 
            // chNumber
            // 
            this.chNumber.Text = "Номер";
            this.chNumber.Width = 50;
            // 
            // chName
            // 
            this.chName.Text = "Название";
            this.chName.Width = 90;
            // 
            // chCurrentDebtSum
            // 
            this.chCurrentDebtSum.Text = "Текущая сумма долга";
            this.chCurrentDebtSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chCurrentDebtSum.Width = 125;
            // 
            // chDebtSumToPrint
            // 
            this.chDebtSumToPrint.Text = "Сумма долга на момент печати";
            this.chDebtSumToPrint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chDebtSumToPrint.Width = 175;
            // 
            // chState
            // 
            this.chState.Text = "Статус";
            this.chState.Width = 70;
            // 
            // chWriteoffOrderNumber
            // 
            this.chWriteoffOrderNumber.Text = "Номер приказа";
            this.chWriteoffOrderNumber.Width = 95;
            // 
            // chWriteoffOrderDate
            // 
            this.chWriteoffOrderDate.Text = "Дата приказа";
            this.chWriteoffOrderDate.Width = 85;
            // 
            // chWriteoffOrderAmount
            // 
            this.chWriteoffOrderAmount.Text = "Сумма приказа";
            this.chWriteoffOrderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chWriteoffOrderAmount.Width = 95;
            // 
            // chIsDidWriteoff
            // 
            this.chIsDidWriteoff.Text = "Списание произведено";
            this.chIsDidWriteoff.Width = 75;
            // 
            // gbWriteoffDocumentOrderLink
            // 
            this.gbWriteoffDocumentOrderLink.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbWriteoffDocumentOrderLink.Controls.Add(this.btnWriteoffDocumentOrderToLinkFill);
            this.gbWriteoffDocumentOrderLink.Controls.Add(this.btnWriteoffDocument2OrderUnLink);
            this.gbWriteoffDocumentOrderLink.Controls.Add(this.cbWriteoffDocumentOrderLinked);
            this.gbWriteoffDocumentOrderLink.Controls.Add(this.btnWriteoffDocument2OrderLink);
            this.gbWriteoffDocumentOrderLink.Controls.Add(this.lblWriteoffDocumentOrderLinked);
            this.gbWriteoffDocumentOrderLink.Controls.Add(this.gbWriteoffDocumentOrderEdit);
            this.gbWriteoffDocumentOrderLink.Location = new System.Drawing.Point(0, 98);
            this.gbWriteoffDocumentOrderLink.Name = "gbWriteoffDocumentOrderLink";
            this.gbWriteoffDocumentOrderLink.Size = new System.Drawing.Size(527, 303);
            this.gbWriteoffDocumentOrderLink.TabIndex = 2;
            this.gbWriteoffDocumentOrderLink.TabStop = false;
            this.gbWriteoffDocumentOrderLink.Text = "Привязка реестра к приказу:";
            // 
            // cbWriteoffDocumentOrderLinked
            // 
            this.cbWriteoffDocumentOrderLinked.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbWriteoffDocumentOrderLinked.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWriteoffDocumentOrderLinked.FormattingEnabled = true;
            this.cbWriteoffDocumentOrderLinked.Location = new System.Drawing.Point(119, 20);
            this.cbWriteoffDocumentOrderLinked.Name = "cbWriteoffDocumentOrderLinked";
            this.cbWriteoffDocumentOrderLinked.Size = new System.Drawing.Size(405, 21);
            this.cbWriteoffDocumentOrderLinked.TabIndex = 1;
            this.cbWriteoffDocumentOrderLinked.SelectedIndexChanged += new System.EventHandler(this.cbWriteoffDocumentOrderLinked_SelectedIndexChanged);
            // 
            // lblWriteoffDocumentOrderLinked
            // 
            this.lblWriteoffDocumentOrderLinked.AutoSize = true;
            this.lblWriteoffDocumentOrderLinked.Location = new System.Drawing.Point(8, 22);
            this.lblWriteoffDocumentOrderLinked.Name = "lblWriteoffDocumentOrderLinked";
            this.lblWriteoffDocumentOrderLinked.Size = new System.Drawing.Size(113, 13);
            this.lblWriteoffDocumentOrderLinked.TabIndex = 2;
            this.lblWriteoffDocumentOrderLinked.Text = "Привязка к приказу:";
            // 
            // gbWriteoffDocumentOrderEdit
            // 
            this.gbWriteoffDocumentOrderEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbWriteoffDocumentOrderEdit.Controls.Add(this.dapWriteoffDocumentOrderToLink);
            this.gbWriteoffDocumentOrderEdit.Location = new System.Drawing.Point(1, 78);
            this.gbWriteoffDocumentOrderEdit.Name = "gbWriteoffDocumentOrderEdit";
            this.gbWriteoffDocumentOrderEdit.Size = new System.Drawing.Size(524, 225);
            this.gbWriteoffDocumentOrderEdit.TabIndex = 5;
            this.gbWriteoffDocumentOrderEdit.TabStop = false;
            this.gbWriteoffDocumentOrderEdit.Text = "Редактор приказа:";
            // 
            // dapWriteoffDocumentOrderToLink
            // 
            this.dapWriteoffDocumentOrderToLink.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dapWriteoffDocumentOrderToLink.EnableSelectDocumentType = false;
            this.dapWriteoffDocumentOrderToLink.Location = new System.Drawing.Point(1, 19);
            this.dapWriteoffDocumentOrderToLink.Name = "dapWriteoffDocumentOrderToLink";
            this.dapWriteoffDocumentOrderToLink.Size = new System.Drawing.Size(520, 182);
            this.dapWriteoffDocumentOrderToLink.TabIndex = 0;
            // 
            // lblWriteoffDocsStatistics
            // 
            this.lblWriteoffDocsStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWriteoffDocsStatistics.Location = new System.Drawing.Point(816, 404);
            this.lblWriteoffDocsStatistics.Name = "lblWriteoffDocsStatistics";
            this.lblWriteoffDocsStatistics.Size = new System.Drawing.Size(200, 16);
            this.lblWriteoffDocsStatistics.TabIndex = 7;
            this.lblWriteoffDocsStatistics.Text = "Статистика: \"Всего реестров: xx\"";
            this.lblWriteoffDocsStatistics.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tcWirteOffDocumentControl
            // 
            this.tcWirteOffDocumentControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcWirteOffDocumentControl.Controls.Add(this.tpWriteoffDocumentList);
            this.tcWirteOffDocumentControl.Controls.Add(this.tpWriteoffDocumentEdit);
            this.tcWirteOffDocumentControl.Controls.Add(this.tpWriteoffDocumentPrint);
            this.tcWirteOffDocumentControl.Location = new System.Drawing.Point(1, 156);
            this.tcWirteOffDocumentControl.Name = "tcWirteOffDocumentControl";
            this.tcWirteOffDocumentControl.SelectedIndex = 0;
            this.tcWirteOffDocumentControl.Size = new System.Drawing.Size(1026, 448);
            this.tcWirteOffDocumentControl.TabIndex = 6;
            // 
            // tpWriteoffDocumentList
            // 
            this.tpWriteoffDocumentList.Controls.Add(this.scWriteoffDocumentVerticalSplitter);
            this.tpWriteoffDocumentList.Controls.Add(this.lblWriteoffDocsStatistics);
            this.tpWriteoffDocumentList.Location = new System.Drawing.Point(4, 22);
            this.tpWriteoffDocumentList.Name = "tpWriteoffDocumentList";
            this.tpWriteoffDocumentList.Padding = new System.Windows.Forms.Padding(3);
            this.tpWriteoffDocumentList.Size = new System.Drawing.Size(1018, 422);
            this.tpWriteoffDocumentList.TabIndex = 0;
            this.tpWriteoffDocumentList.Text = "Список реестров";
            this.tpWriteoffDocumentList.UseVisualStyleBackColor = true;
            // 
            // scWriteoffDocumentVerticalSplitter
            // 
            this.scWriteoffDocumentVerticalSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scWriteoffDocumentVerticalSplitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scWriteoffDocumentVerticalSplitter.Location = new System.Drawing.Point(0, 0);
            this.scWriteoffDocumentVerticalSplitter.Name = "scWriteoffDocumentVerticalSplitter";
            // 
            // scWriteoffDocumentVerticalSplitter.Panel1
            // 
            this.scWriteoffDocumentVerticalSplitter.Panel1.Controls.Add(this.lvWriteoffDocuments);
            // 
            // scWriteoffDocumentVerticalSplitter.Panel2
            // 
            this.scWriteoffDocumentVerticalSplitter.Panel2.Controls.Add(this.gbWriteoffDocumentEditor);
            this.scWriteoffDocumentVerticalSplitter.Panel2.Controls.Add(this.gbWriteoffDocumentOrderLink);
            this.scWriteoffDocumentVerticalSplitter.Size = new System.Drawing.Size(1018, 403);
            this.scWriteoffDocumentVerticalSplitter.SplitterDistance = 483;
            this.scWriteoffDocumentVerticalSplitter.TabIndex = 0;
            this.scWriteoffDocumentVerticalSplitter.TabStop = false;
            // 
            // gbWriteoffDocumentEditor
            // 
            this.gbWriteoffDocumentEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbWriteoffDocumentEditor.Controls.Add(this.btnSetWriteoffDocumentApproved);
            this.gbWriteoffDocumentEditor.Location = new System.Drawing.Point(0, 4);
            this.gbWriteoffDocumentEditor.Name = "gbWriteoffDocumentEditor";
            this.gbWriteoffDocumentEditor.Size = new System.Drawing.Size(527, 55);
            this.gbWriteoffDocumentEditor.TabIndex = 3;
            this.gbWriteoffDocumentEditor.TabStop = false;
            this.gbWriteoffDocumentEditor.Text = "Редактор реестра:";
            // 
            // tpWriteoffDocumentEdit
            // 
            this.tpWriteoffDocumentEdit.Controls.Add(this.gbWriteoffDocumentDetailsSearchAndDelete);
            this.tpWriteoffDocumentEdit.Controls.Add(this.lblWriteoffDocSuitsStatistics);
            this.tpWriteoffDocumentEdit.Controls.Add(this.lvWriteoffDocumentDetails);
            this.tpWriteoffDocumentEdit.Location = new System.Drawing.Point(4, 22);
            this.tpWriteoffDocumentEdit.Name = "tpWriteoffDocumentEdit";
            this.tpWriteoffDocumentEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tpWriteoffDocumentEdit.Size = new System.Drawing.Size(1018, 422);
            this.tpWriteoffDocumentEdit.TabIndex = 1;
            this.tpWriteoffDocumentEdit.Text = "Детализация реестра";
            this.tpWriteoffDocumentEdit.UseVisualStyleBackColor = true;
            // 
            // gbWriteoffDocumentDetailsSearchAndDelete
            // 
            this.gbWriteoffDocumentDetailsSearchAndDelete.Controls.Add(this.lblWriteoffDocumentDetailsSearchNotFoundText);
            this.gbWriteoffDocumentDetailsSearchAndDelete.Controls.Add(this.btnWriteoffDocumentDetailsSearch);
            this.gbWriteoffDocumentDetailsSearchAndDelete.Controls.Add(this.lblWriteoffDocumentDetailsSearch);
            this.gbWriteoffDocumentDetailsSearchAndDelete.Controls.Add(this.tbWriteoffDocumentDetailsSearch);
            this.gbWriteoffDocumentDetailsSearchAndDelete.Controls.Add(this.btnWriteoffDocumentDetailsDeleteSelected);
            this.gbWriteoffDocumentDetailsSearchAndDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWriteoffDocumentDetailsSearchAndDelete.Location = new System.Drawing.Point(3, 3);
            this.gbWriteoffDocumentDetailsSearchAndDelete.Name = "gbWriteoffDocumentDetailsSearchAndDelete";
            this.gbWriteoffDocumentDetailsSearchAndDelete.Size = new System.Drawing.Size(1012, 76);
            this.gbWriteoffDocumentDetailsSearchAndDelete.TabIndex = 2;
            this.gbWriteoffDocumentDetailsSearchAndDelete.TabStop = false;
            this.gbWriteoffDocumentDetailsSearchAndDelete.Text = "Поиск и удаление";
            // 
            // lblWriteoffDocumentDetailsSearchNotFoundText
            // 
            this.lblWriteoffDocumentDetailsSearchNotFoundText.AutoSize = true;
            this.lblWriteoffDocumentDetailsSearchNotFoundText.ForeColor = System.Drawing.Color.Red;
            this.lblWriteoffDocumentDetailsSearchNotFoundText.Location = new System.Drawing.Point(424, 24);
            this.lblWriteoffDocumentDetailsSearchNotFoundText.Name = "lblWriteoffDocumentDetailsSearchNotFoundText";
            this.lblWriteoffDocumentDetailsSearchNotFoundText.Size = new System.Drawing.Size(135, 13);
            this.lblWriteoffDocumentDetailsSearchNotFoundText.TabIndex = 4;
            this.lblWriteoffDocumentDetailsSearchNotFoundText.Text = "* Совпадений не найдено";
            // 
            // btnWriteoffDocumentDetailsSearch
            // 
            this.btnWriteoffDocumentDetailsSearch.Location = new System.Drawing.Point(353, 19);
            this.btnWriteoffDocumentDetailsSearch.Name = "btnWriteoffDocumentDetailsSearch";
            this.btnWriteoffDocumentDetailsSearch.Size = new System.Drawing.Size(65, 23);
            this.btnWriteoffDocumentDetailsSearch.TabIndex = 3;
            this.btnWriteoffDocumentDetailsSearch.Text = "Найти";
            this.btnWriteoffDocumentDetailsSearch.UseVisualStyleBackColor = true;
            this.btnWriteoffDocumentDetailsSearch.Click += new System.EventHandler(this.btnWriteoffDocumentDetailsSearch_Click);
            // 
            // lblWriteoffDocumentDetailsSearch
            // 
            this.lblWriteoffDocumentDetailsSearch.AutoSize = true;
            this.lblWriteoffDocumentDetailsSearch.Location = new System.Drawing.Point(6, 23);
            this.lblWriteoffDocumentDetailsSearch.Name = "lblWriteoffDocumentDetailsSearch";
            this.lblWriteoffDocumentDetailsSearch.Size = new System.Drawing.Size(42, 13);
            this.lblWriteoffDocumentDetailsSearch.TabIndex = 2;
            this.lblWriteoffDocumentDetailsSearch.Text = "Поиск:";
            // 
            // tbWriteoffDocumentDetailsSearch
            // 
            this.tbWriteoffDocumentDetailsSearch.Location = new System.Drawing.Point(48, 21);
            this.tbWriteoffDocumentDetailsSearch.Name = "tbWriteoffDocumentDetailsSearch";
            this.tbWriteoffDocumentDetailsSearch.Size = new System.Drawing.Size(300, 20);
            this.tbWriteoffDocumentDetailsSearch.TabIndex = 1;
            this.tbWriteoffDocumentDetailsSearch.TextChanged += new System.EventHandler(this.tbWriteoffDocumentDetailsSearch_TextChanged);
            // 
            // btnWriteoffDocumentDetailsDeleteSelected
            // 
            this.btnWriteoffDocumentDetailsDeleteSelected.Location = new System.Drawing.Point(7, 48);
            this.btnWriteoffDocumentDetailsDeleteSelected.Name = "btnWriteoffDocumentDetailsDeleteSelected";
            this.btnWriteoffDocumentDetailsDeleteSelected.Size = new System.Drawing.Size(161, 23);
            this.btnWriteoffDocumentDetailsDeleteSelected.TabIndex = 0;
            this.btnWriteoffDocumentDetailsDeleteSelected.Text = "Удалить выбранные записи";
            this.btnWriteoffDocumentDetailsDeleteSelected.UseVisualStyleBackColor = true;
            this.btnWriteoffDocumentDetailsDeleteSelected.Click += new System.EventHandler(this.btnWriteoffDocumentDetailsDeleteSelected_Click);
            // 
            // tpWriteoffDocumentPrint
            // 
            this.tpWriteoffDocumentPrint.Controls.Add(this.lblSettingsHelper);
            this.tpWriteoffDocumentPrint.Controls.Add(this.fpcWriteoffDocumentPrint);
            this.tpWriteoffDocumentPrint.Controls.Add(this.btnGenerateWriteoffDocumentPrint);
            this.tpWriteoffDocumentPrint.Location = new System.Drawing.Point(4, 22);
            this.tpWriteoffDocumentPrint.Name = "tpWriteoffDocumentPrint";
            this.tpWriteoffDocumentPrint.Padding = new System.Windows.Forms.Padding(3);
            this.tpWriteoffDocumentPrint.Size = new System.Drawing.Size(1018, 422);
            this.tpWriteoffDocumentPrint.TabIndex = 2;
            this.tpWriteoffDocumentPrint.Text = "Печатная форма реестра";
            this.tpWriteoffDocumentPrint.UseVisualStyleBackColor = true;
            // 
            // lbLegend
            // 
            this.lbLegend.AutoSize = true;
            this.lbLegend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbLegend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbLegend.Location = new System.Drawing.Point(2, 4);
            this.lbLegend.Name = "lbLegend";
            this.lbLegend.Size = new System.Drawing.Size(78, 13);
            this.lbLegend.TabIndex = 0;
            this.lbLegend.Text = "Ожидается:";
            // 
            // pnLegend
            // 
            this.pnLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnLegend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnLegend.Controls.Add(this.lbLegendStatus);
            this.pnLegend.Controls.Add(this.lbLegend);
            this.pnLegend.Location = new System.Drawing.Point(2, 134);
            this.pnLegend.Name = "pnLegend";
            this.pnLegend.Size = new System.Drawing.Size(1024, 21);
            this.pnLegend.TabIndex = 5;
            // 
            // lbLegendStatus
            // 
            this.lbLegendStatus.AutoSize = true;
            this.lbLegendStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbLegendStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbLegendStatus.ForeColor = System.Drawing.Color.Lime;
            this.lbLegendStatus.Location = new System.Drawing.Point(77, 4);
            this.lbLegendStatus.Name = "lbLegendStatus";
            this.lbLegendStatus.Size = new System.Drawing.Size(146, 13);
            this.lbLegendStatus.TabIndex = 1;
            this.lbLegendStatus.Text = "\"ожидаемое действие\"";
            this.lbLegendStatus.Click += new System.EventHandler(this.lbLegendStatus_Click);
            this.lbLegendStatus.MouseEnter += new System.EventHandler(this.lbLegendStatus_MouseEnter);
            this.lbLegendStatus.MouseLeave += new System.EventHandler(this.lbLegendStatus_MouseLeave);
            // 
            // WriteoffDocumentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnLegend);
            this.Controls.Add(this.tcWirteOffDocumentControl);
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.btHide);
            this.Controls.Add(this.btnOpenUserManual);
            this.Controls.Add(this.btnHelpTitle);
            this.Controls.Add(this.lblTitle);
            this.Name = "WriteoffDocumentView";
            this.Size = new System.Drawing.Size(1031, 604);
            this.gbFilters.ResumeLayout(false);
            this.gbFilters.PerformLayout();
            this.gbWriteoffDocumentOrderLink.ResumeLayout(false);
            this.gbWriteoffDocumentOrderLink.PerformLayout();
            this.gbWriteoffDocumentOrderEdit.ResumeLayout(false);
            this.tcWirteOffDocumentControl.ResumeLayout(false);
            this.tpWriteoffDocumentList.ResumeLayout(false);
            this.scWriteoffDocumentVerticalSplitter.Panel1.ResumeLayout(false);
            this.scWriteoffDocumentVerticalSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scWriteoffDocumentVerticalSplitter)).EndInit();
            this.scWriteoffDocumentVerticalSplitter.ResumeLayout(false);
            this.gbWriteoffDocumentEditor.ResumeLayout(false);
            this.tpWriteoffDocumentEdit.ResumeLayout(false);
            this.gbWriteoffDocumentDetailsSearchAndDelete.ResumeLayout(false);
            this.gbWriteoffDocumentDetailsSearchAndDelete.PerformLayout();
            this.tpWriteoffDocumentPrint.ResumeLayout(false);
            this.tpWriteoffDocumentPrint.PerformLayout();
            this.pnLegend.ResumeLayout(false);
            this.pnLegend.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region Реализация интерфейса

        /// <summary>
        /// Получает или задает экземпляр Presenter
        /// </summary>
        [CreateNew]
        public WriteoffDocumentViewPresenter Presenter
        {
            set
            {
                // The [CreateNew] injection sets this before OnLoad runs, and the back-reference
                // lets the presenter reach the view.
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
    }
}
