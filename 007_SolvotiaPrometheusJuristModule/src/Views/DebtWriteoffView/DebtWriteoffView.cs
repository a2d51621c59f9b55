/*
 * Shows a WinForms screen for writing off receivable debt: it lists write-off order documents
 * matching amount, date and write-off-flag filters, shows the detail rows of the order picked in
 * that list grouped by write-off document, and runs the write-off for that order through the
 * presenter's services. The filter controls copy their values into _filtersGroup as they change,
 * and the filter button or Enter in the combo box turns those values into a fresh order list. The
 * selected order lives in _writeoffOrder, taken from the row's Tag. StateOrderWriteoff and
 * UpdateStatistics derive captions, enabled buttons and counters from that order and from the
 * detail list. The presenter must be injected before OnLoad, which calls it first and creates the
 * sorter and the empty order that the handlers rely on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.JuristModule.Views.DebtWriteoffView {
    [SmartPart]
    public class DebtWriteoffView : PrometheusView, IDebtWriteoffView {
        #region [Изменяемые] константные значения
        private const string WriteoffOrderDetailsCaption = "Детализация приказа:";
        private const string WriteoffResultCaption = "Результат списания:";
        private const string WriteoffSumCheckColumnCaption = "Анализ суммы ДЗ";
        private const string WriteoffResultColumnCaption = "Результат";
        /// <summary>
        /// Filled by UpdateStatistics with the number of rows in the order list.
        /// </summary>
        private const string WriteoffOrdersCountStatisticsText = "Всего приказов: {0}";
        /// <summary>
        /// Filled by UpdateStatistics with the detail list's group count ({0}) and item count
        /// ({1}).
        /// </summary>
        private const string WriteoffOrderCheckStatisticsText = "Всего реестров: {0}; всего записей: {1}";
        private const string WriteoffOrdersStatisticsNotFilteredText = "Статистика: ожидается обновление списка приказов";
        private const string WriteoffOrderDetailsStatisticsOrderNotSelectedText = "Статистика: приказ не выбран";
        private const string WriteoffOrdersListGetErrorText = "Обновление списка приказов на списание прервано";
        private const string WriteoffOrderDetailsGetErrorText = "Вывод данных по приказу на списание прерван";

        private const string WriteoffOperationText = "списания дебиторской задолженности";
        /// <summary>
        /// Column read from the first row of the table returned by AddDebtWriteoff; an empty value
        /// there means the write-off succeeded.
        /// </summary>
        private const string WriteoffOperationErrorColumn = "error_text";

        //события:
        private const string DebtWriteoffDocsCreateEventName = "Формирование актов на списание";

        //индексы колонок:
        private const int ColumnIndex4IsDidWriteoff = 5;
        /// <summary>
        /// Both column indexes are 5, but they point into different lists: the flag column of the
        /// order list and the result column of the detail list.
        /// </summary>
        private const int ColumnIndex4Result = 5;

        //цвета, кисти:
        private readonly Color _clrWriteOffDsDebtCheckWarning = Color.Orange;
        #endregion [Изменяемые] константные значения

        #region поля класса
        //фильтры:
        private readonly FiltersGroup _filtersGroup = new FiltersGroup();

        //сортировщики:
        private ListViewColumnSorter _lvColumnSorter;

        //хранит выбранные в гриде с приказами данные:
        private DocumentPeriod _writeoffOrder;

        //состояние выбора записей:
        private bool _isNoneOfLvDocItemsSelected;
        /// <summary>
        /// Set in lvWriteoffOrders_MouseDown from the row under the pointer, cleared by any key
        /// press, and read in lvWriteoffOrders_SelectedIndexChanged to skip selection events that
        /// need no reload.
        /// </summary>
        private bool _isSameLvDocItemSelected;

        /// <summary>
        /// Owned by this view: it is injected through Presenter and disposed in Dispose.
        /// </summary>
        private DebtWriteoffViewPresenter _presenter;
        #endregion поля класса

        public DebtWriteoffView() {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder creates a new presenter for this view; the setter links the presenter back
        /// to the view so the presenter can reach it.
        /// </summary>
        [CreateNew]
        public DebtWriteoffViewPresenter Presenter {
            set {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #region события
        protected override void OnLoad(EventArgs e) {
            // Called before anything else in OnLoad, because the code below already reads settings
            // through the presenter.
            _presenter.OnViewReady();
            base.OnLoad(e);

            ViewTitle = lblTitle.Text;

            //отключение фокуса для элементов:
            lblTitle.TabStop = false;
            lblWriteoffOrdersStatistics.TabStop = false;
            lblWriteoffOrderDetailsStatistics.TabStop = false;
            gbFilters.TabStop = false;
            gbWriteoffOrders.TabStop = false;
            gbDebtWriteoffDetailsAndResult.TabStop = false;

            //инициализация объектов:
            _writeoffOrder = new DocumentPeriod();
            _lvColumnSorter = new ListViewColumnSorter();
            // One sorter instance serves both lists; each column-click handler updates it before
            // sorting its own list.
            lvWriteoffOrders.ListViewItemSorter = lvDebtWriteoffResult.ListViewItemSorter = _lvColumnSorter;

            Base.ControlDateTimeLimitSet(dtpWriteoffOrderDateStartFilter);
            Base.ControlDateTimeLimitSet(dtpWriteoffOrderDateEndFilter);

            //установка значений фильтров:
            _filtersGroup.DocumentType = new DocumentType(DocumentType.WriteoffOrderDocTypeId);
            // The designer sets the amount values before it attaches the ValueChanged handlers, so
            // the starting values are copied into the filters here by hand.
            _filtersGroup.AmountMin = numWriteoffOrderMinAmountFilter.Value;
            _filtersGroup.AmountMax = numWriteoffOrderMaxAmountFilter.Value;

            DateTime lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            // The start date is the day after the last charge date, moved back one month. For
            // example, a last charge on 30 April gives 1 May and then 1 April. Assigning the
            // picker also raises its ValueChanged, which stores the same value again with the time
            // removed.
            dtpWriteoffOrderDateStartFilter.Value = _filtersGroup.PeriodStart = lastChargeDate.AddDays(1).AddMonths(-1);
            dtpWriteoffOrderDateEndFilter.Value = _filtersGroup.PeriodEnd = DateTime.Now.Date;

            cbWriteoffOrderIsDidWriteoffFilter.Items.AddRange(Base.GetIsDidWriteoffTypes());
            // Setting the index raises SelectedIndexChanged, and that handler copies the third
            // entry into _filtersGroup.IsDidWriteoffFilter.
            cbWriteoffOrderIsDidWriteoffFilter.SelectedIndex = 2;

            //вывод начальной статистики:
            lblWriteoffOrdersStatistics.Text = WriteoffOrdersStatisticsNotFilteredText;
            lblWriteoffOrderDetailsStatistics.Text = WriteoffOrderDetailsStatisticsOrderNotSelectedText;

            // No order is selected yet, so this call disables the detail panel and the write-off
            // button.
            StateOrderWriteoff();
            btnFilter.Focus();
        }

        //валидация полей на форме для списка, детализации приказов на списание:
        private bool IsValidateFilters() {
            // Collects one message per failed rule; the only rule requires a write-off-flag choice
            // in the combo box.
            List<string> validationResult = new List<string>();
            if (cbWriteoffOrderIsDidWriteoffFilter.SelectedItem == null) {
                validationResult.Add(
                    Filters.GetErrorTextIfFilterNotSelect(lblWriteoffOrderIsDidWriteoffFilter.Text));
            }
            //если есть сообщения об ошибках - отметка результата:
            if (validationResult.Count == 0) {
                return true;
            }

            // Shows every collected message under the list-update error caption, and the caller
            // then stops without querying.
            MessageBoxConstant.ValidationAbort(WriteoffOrdersListGetErrorText, validationResult);
            return false;
        }

        //список приказов на списание:
        private void FillWriteoffOrdersByFilters() {
            if (!IsValidateFilters()) {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;

            try {
                // The query uses the values gathered in _filtersGroup, so it reflects the last
                // change to each filter control.
                List<DocumentPeriod> documents = _presenter.GetDocumentService.GetDocumentsByFilters(
                    new DocumentType(DocumentType.WriteoffOrderDocTypeId),
                    false,
                    _filtersGroup.PeriodStart,
                    _filtersGroup.PeriodEnd,
                    string.Empty,
                    null,
                    null,
                    _filtersGroup.AmountMin,
                    _filtersGroup.AmountMax,
                    _filtersGroup.IsDidWriteoffFilter
                );

                lvWriteoffOrders.SuspendLayout();
                lvWriteoffOrders.Items.Clear();
                foreach (DocumentPeriod document in documents) {
                    // The first column numbers rows 1, 2, 3 in the order the service returns them;
                    // sorting later keeps each number with its row.
                    ListViewItem item = new ListViewItem((lvWriteoffOrders.Items.Count + 1).ToString());
                    item.SubItems.Add(document.DocumentDate.ToShortDateString());
                    item.SubItems.Add(document.Number);
                    item.SubItems.Add(document.Name);
                    item.SubItems.Add(document.DocumentAmount.ToString(CultureInfo.CurrentCulture));

                    item.SubItems.Add(document.IsDidWriteoff
                        ? Base.RusNameYes
                        : Base.RusNameNo
                    );

                    // The Tag keeps the DocumentPeriod itself. The selection handler reads it
                    // back, and the write-off handler finds the row by comparing against it by
                    // reference.
                    lvWriteoffOrders.Items.Add(item).Tag = document;
                }

                //сброс выбранного приказа, если ни один приказ не выбран:
                if (lvWriteoffOrders.SelectedItems.Count < 1) {
                    _writeoffOrder = new DocumentPeriod();
                }
            } catch (Exception ex) {
                // Errors from the service are shown as a message. The code below still resumes
                // layout and refreshes the state, so the form stays usable.
                MessageBoxConstant.ValidationAbort(WriteoffOrdersListGetErrorText, new List<string> { ex.Message });
            }

            lvWriteoffOrders.ResumeLayout();

            // Must run before UpdateStatistics, which reads the detail list's Enabled state, and
            // that state follows the group box enabled here.
            StateOrderWriteoff();
            UpdateStatistics();
            Cursor.Current = Cursors.Default;
        }

        //детализация списаний по выбранному из списка приказов:
        private void FillWriteoffOrderDetails() {
            Cursor.Current = Cursors.WaitCursor;
            lvDebtWriteoffResult.SuspendLayout();
            // Items and groups are cleared first, so a failed load or a missing order leaves an
            // empty detail list rather than the old one.
            lvDebtWriteoffResult.Items.Clear();
            lvDebtWriteoffResult.Groups.Clear();

            try {
                // Returning inside try still runs the finally block, which resumes layout and
                // restores the cursor.
                if (_writeoffOrder.IsNew) {
                    return;
                }
                FillWriteoffListView(_presenter.GetReportService.GetWriteoffOrderDetails(_writeoffOrder));
            } catch (Exception ex) {
                MessageBoxConstant.ValidationAbort(WriteoffOrderDetailsGetErrorText, new List<string> { ex.Message });
            } finally {
                lvDebtWriteoffResult.ResumeLayout();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds one row per data row and groups the rows by writeoff_document_id, with
        /// writeoff_document_name as the group header. Both callers clear Groups beforehand, so the
        /// first row always creates a group, and the placeholder group created here is never used.
        /// A row whose id already has a group joins the group created most recently, so rows of one
        /// document group correctly only when they arrive together.
        /// </summary>
        private void FillWriteoffListView(DataTable data) {
            ListViewGroup group = new ListViewGroup();
            ListViewItem item;
            foreach (DataRow row in data.Rows) {
                //добавление группы для документа на списание, если её ещё нет:
                if (
                     lvDebtWriteoffResult.Groups.Cast<ListViewGroup>().Count(g =>
                        (long) g.Tag == Convert.ToInt64(row["writeoff_document_id"])) < 1) {
                    //добавление группы в listview:
                    group = lvDebtWriteoffResult.Groups.Add(string.Empty, row["writeoff_document_name"].ToString());
                    //установка идентификатора документа на списание в теге группы:
                    group.Tag = Convert.ToInt64(row["writeoff_document_id"]);
                }
                //добавление строки для лицевого:
                item = new ListViewItem(row["fullnumber"].ToString());
                // The dates are turned into text and parsed back in the current culture, then
                // shown in short date form.
                item.SubItems.Add(DateTime.Parse(row["periodstart"].ToString()).ToShortDateString());
                item.SubItems.Add(DateTime.Parse(row["periodend"].ToString()).ToShortDateString());
                item.SubItems.Add(row["writeoff_debtsum"].ToString());
                item.SubItems.Add(row["ds_debt"].ToString());
                item.SubItems.Add(row["result"].ToString());

                lvDebtWriteoffResult.Items.Add(item).Group = group;

                //выделение строки отличным от других цветом с установкой особенностей шрифта:
                if ((bool)row["is_correct_result"]) {
                    continue;
                }
                // Without this, the item's own style would override the sub-item back color set on
                // the next line.
                item.UseItemStyleForSubItems = false;
                item.SubItems[ColumnIndex4Result].BackColor = _clrWriteOffDsDebtCheckWarning;
            }
            //ширина колонки результата по содержимому или по заголовку:
            lvDebtWriteoffResult.Columns[ColumnIndex4Result].AutoResize(
                lvDebtWriteoffResult.Items.Count > 0
                    ? ColumnHeaderAutoResizeStyle.ColumnContent
                    : ColumnHeaderAutoResizeStyle.HeaderSize
            );
        }

        //настройка состояния формы по выбранному приказу:
        private void StateOrderWriteoff() {
            gbDebtWriteoffDetailsAndResult.Text = WriteoffOrderDetailsCaption;
            // An order already written off shows its column as the result; any other order shows
            // it as the debt-sum check.
            lvDebtWriteoffResult.Columns[ColumnIndex4Result].Text = _writeoffOrder.IsDidWriteoff
                ? WriteoffResultColumnCaption
                : WriteoffSumCheckColumnCaption;

            //детализация и действия доступны только для выбранного приказа:
            bool isCorrectOrder = !_writeoffOrder.IsNew;

            //чистка детализации:
            if (!isCorrectOrder) {
                // Without a valid order the detail rows are removed, so the button checks below
                // see zero items.
                lvDebtWriteoffResult.Items.Clear();
            }
            gbDebtWriteoffDetailsAndResult.Enabled = isCorrectOrder;
            // Copying needs a selected order with at least one detail row.
            btnResultCopy.Enabled =
                isCorrectOrder && lvDebtWriteoffResult.Items.Count > 0;

            // Write-off is allowed only for a selected order that is not yet written off and has
            // detail rows loaded. For example, an order with 12 rows and IsDidWriteoff false
            // enables the button, and the same order with IsDidWriteoff true disables it.
            btnDebtWriteoffStart.Enabled = isCorrectOrder && !_writeoffOrder.IsDidWriteoff && lvDebtWriteoffResult.Items.Count > 0;
        }

        private void UpdateStatistics() {
            lblWriteoffOrdersStatistics.Text =
                String.Format(WriteoffOrdersCountStatisticsText, lvWriteoffOrders.Items.Count);
            // The detail list reports itself disabled while its group box is disabled, so with no
            // order the "not selected" text is shown instead of counts.
            lblWriteoffOrderDetailsStatistics.Text = lvDebtWriteoffResult.Enabled
                ? String.Format(WriteoffOrderCheckStatisticsText, lvDebtWriteoffResult.Groups.Count,
                    lvDebtWriteoffResult.Items.Count)
                : WriteoffOrderDetailsStatisticsOrderNotSelectedText;
        }

        #region фильтры
        private void numWriteoffOrderMinAmountFilter_ValueChanged(object sender, EventArgs e) {
            _filtersGroup.AmountMin = numWriteoffOrderMinAmountFilter.Value;
        }

        private void numWriteoffOrderMaxAmountFilter_ValueChanged(object sender, EventArgs e) {
            _filtersGroup.AmountMax = numWriteoffOrderMaxAmountFilter.Value;
        }

        private void dtpWriteoffOrderDateStartFilter_ValueChanged(object sender, EventArgs e) {
            // Only the date part is kept, so the time of day from the picker never narrows the
            // period.
            _filtersGroup.PeriodStart = dtpWriteoffOrderDateStartFilter.Value.Date;
        }

        private void dtpWriteoffOrderDateEndFilter_ValueChanged(object sender, EventArgs e) {
            _filtersGroup.PeriodEnd = dtpWriteoffOrderDateEndFilter.Value.Date;
        }

        private void cbWriteoffOrderIsDidWriteoffFilter_SelectedIndexChanged(object sender, EventArgs e) {
            // With nothing selected, a new default IsDidWriteoffFilter is stored instead of null.
            _filtersGroup.IsDidWriteoffFilter = cbWriteoffOrderIsDidWriteoffFilter.SelectedItem != null
                ? (IsDidWriteoffFilter)cbWriteoffOrderIsDidWriteoffFilter.SelectedItem
                : new IsDidWriteoffFilter();
        }

        //действия, если нажата клавиша в одном из фильтраторов:
        private void writeoffOrderFilterControl_KeyPress(object sender, KeyPressEventArgs e) {
            // Enter moves focus along the chain: minimum amount, maximum amount, start date, end
            // date, combo box. Enter in the combo box, which matches none of the branches, runs
            // the query.
            if (e.KeyChar != (char)Keys.Return) {
                return;
            }
            if (sender == numWriteoffOrderMinAmountFilter) {
                numWriteoffOrderMaxAmountFilter.Focus();
                return;
            } else if (sender == numWriteoffOrderMaxAmountFilter) {
                dtpWriteoffOrderDateStartFilter.Focus();
                return;
            } else if (sender == dtpWriteoffOrderDateStartFilter) {
                dtpWriteoffOrderDateEndFilter.Focus();
                return;
            } else if (sender == dtpWriteoffOrderDateEndFilter) {
                cbWriteoffOrderIsDidWriteoffFilter.Focus();
                return;
            }

            FillWriteoffOrdersByFilters();
        }
        #endregion фильтры

        //при выборе приказа в списке - вывод детализации:
        private void lvWriteoffOrders_SelectedIndexChanged(object sender, EventArgs e) {
            // Skips two cases. The first is an empty selection when the click was not on empty
            // space, such as the deselect event raised while moving from one row to another. The
            // second is a click on the row that is already the only selection. Both flags are
            // false after a key press, so keyboard moves still reload the list whenever exactly
            // one row is selected.
            if ((lvWriteoffOrders.SelectedItems.Count < 1 && !_isNoneOfLvDocItemsSelected) ||
                (lvWriteoffOrders.SelectedItems.Count == 1 && _isSameLvDocItemSelected)) {
                return;
            }
            // Selecting several rows, or clearing the selection by clicking empty space, replaces
            // the held order with a fresh DocumentPeriod, which empties the details.
            _writeoffOrder = lvWriteoffOrders.SelectedItems.Count == 1
                ? lvWriteoffOrders.SelectedItems[0].Tag as DocumentPeriod
                : new DocumentPeriod();

            FillWriteoffOrderDetails();
            StateOrderWriteoff();
            UpdateStatistics();
        }

        private void lvWriteoffOrders_DoubleClick(object sender, EventArgs e) {
            // Double-click follows the same rules as the button, so it does nothing while the
            // button is disabled.
            if (!btnDebtWriteoffStart.Enabled) {
                return;
            }
            btnDebtWriteoffStart_Click(sender, new EventArgs());
        }

        //клик на колонке в списке приказов:
        private void lvWriteoffOrders_ColumnClick(object sender, ColumnClickEventArgs e) {
            // The shared sorter records the clicked column, then this list is re-sorted with it.
            _lvColumnSorter.ColumnSorted(e);
            lvWriteoffOrders.Sort();
        }

        //клик на колонке детализации приказов:
        private void lvDebtWriteoffResult_ColumnClick(object sender, ColumnClickEventArgs e) {
            _lvColumnSorter.ColumnSorted(e);
            lvDebtWriteoffResult.Sort();
        }

        private void btnFilter_Click(object sender, EventArgs e) {
            FillWriteoffOrdersByFilters();
        }

        //выбор элементов списка приказов:
        private void lvWriteoffOrders_MouseDown(object sender, MouseEventArgs e) {
            // MouseDown fires before the selection changes, so these flags describe the click that
            // SelectedIndexChanged is about to report; GetItemAt returns null over empty space.
            ListViewItem item = lvWriteoffOrders.GetItemAt(e.X, e.Y);
            _isNoneOfLvDocItemsSelected = item == null;
            _isSameLvDocItemSelected = lvWriteoffOrders.SelectedItems.Count == 1 &&
                                       lvWriteoffOrders.SelectedItems[0] == item;
        }

        private void lvWriteoffOrders_KeyDown(object sender, KeyEventArgs e) {
            // Keyboard selection must not be filtered by the last mouse click, so both flags are
            // cleared on any key.
            _isNoneOfLvDocItemsSelected = _isSameLvDocItemSelected = false;
            if (e.Control && e.KeyCode == Keys.C) {
                Base.CopyListViewToClipboard(lvWriteoffOrders);
            }
        }

        //действия для кнопки "списать ДЗ":
        private void btnDebtWriteoffStart_Click(object sender, EventArgs e) {
            if (!MessageBoxConstant.OperationExecuteConfirm(WriteoffOperationText)) {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try {
                // A null result is replaced by an empty table, which takes the failure branch with
                // an empty error text.
                DataTable tResult =  _presenter.GetSuitService.AddDebtWriteoff(_writeoffOrder) ?? new DataTable();
                // Success needs at least one row and an empty error_text in the first row; a table
                // without that column throws and ends in the catch block.
                if (tResult.Rows.Count > 0 && string.IsNullOrEmpty(tResult.Rows[0][WriteoffOperationErrorColumn].ToString())) {
                    //заполнение результата:
                    lvDebtWriteoffResult.SuspendLayout();
                    lvDebtWriteoffResult.Items.Clear();
                    lvDebtWriteoffResult.Groups.Clear();

                    gbDebtWriteoffDetailsAndResult.Text = WriteoffResultCaption;
                    lvDebtWriteoffResult.Columns[ColumnIndex4Result].Text = WriteoffResultColumnCaption;
                    FillWriteoffListView(tResult);

                    //установка признака списания приказа
                    // и обновление статуса в списке приказов
                    _writeoffOrder.IsDidWriteoff = true;
                    // Column 5 of the orders list is the write-off flag column. The row for
                    // _writeoffOrder is the one whose Tag holds that order.
                    foreach (ListViewItem orderItem in lvWriteoffOrders.Items) {
                        // Comparison is by reference. _writeoffOrder was taken from this Tag, so
                        // the flag set above is already on the row's object and only the shown
                        // text needs updating.
                        if (orderItem.Tag == _writeoffOrder) {
                            orderItem.SubItems[ColumnIndex4IsDidWriteoff].Text =
                                Base.RusNameYes;
                        }
                    }

                    //блокировка кнопки списания для списанного приказа:
                    btnDebtWriteoffStart.Enabled = false;

                    //фиксация события:
                    _presenter.GetSettingService.LogEvents(DebtWriteoffDocsCreateEventName, new AccountFullNumber());

                    // Shown only after the result list, the order's flag and the event log have
                    // been updated.
                    MessageBoxConstant.OperationExecuteCompleted(WriteoffOperationText);
                } else {
                    // Passes the first row's error text, or an empty string when no rows came
                    // back.
                    MessageBoxConstant.OperationExecuteAbort(WriteoffOperationText, tResult.Rows.Count > 0
                        ? tResult.Rows[0][WriteoffOperationErrorColumn].ToString()
                        : string.Empty
                    );
                }
            } catch (Exception ex) {
                // Any exception during the call or the display is reported with its message and
                // extra text appended below it.
                MessageBoxConstant.OperationExecuteAbort(
                    "процедуры списания дебиторской задолженности", ex.Message + "\r\n\r\nОбратитесь к разработчикам");
            } finally {
                // Runs on every path, so the counters reflect whatever the detail list holds after
                // success, failure or an error.
                lvDebtWriteoffResult.ResumeLayout();
                UpdateStatistics();
                Cursor.Current = Cursors.Default;
            }
        }

        //копирование списка результатов:
        private void btnResultCopy_Click(object sender, EventArgs e) {
            Base.CopyListViewToClipboard(lvDebtWriteoffResult);
        }

        private void btnHelpTitle_Click(object sender, EventArgs e) {
            const string helpMessage = "Форма используется для:{0}{0}" +
                                       "1. Просмотра списка всех приказов на списание ДЗ{0}" +
                                       "и их детализации в разрезе реестров, лицевых,{0}" +
                                       "периодов и сумм{0}" +
                                       "2. Запуска автоматической процедуры списания " +
                                       "дз по одному{0}из не списанных приказов с выводом результата{0}{0}{0}" +
                                       "Порядок действий по списанию ДЗ:{0}{0}" +
                                       "1. Выбор значений фильтров и " +
                                       "применение их для формирования списка приказов{0}" +
                                       "2. Выбор из списка одного из не списанных приказов{0}" +
                                       "3. Запуск процедуры списания по выбранному приказу{0}" +
                                       "4. Просмотр результата в правой части формы";
            MessageBoxConstant.HelpInformation(lblTitle.Text, helpMessage);
        }

        private void btnOpenUserManual_Click(object sender, EventArgs e) {
            UserManual.OpenUserManual(UserManual.ManualDebtWriteoff);
        }

        private void btHide_Click(object sender, EventArgs e) {
            HideView();
        }
        #endregion события

        #region элементы формы
        protected override void Dispose(bool disposing) {
            // Disposes the injected presenter together with the designer components, because the
            // view owns both.
            if (disposing) {
                if (_presenter != null) {
                    _presenter.Dispose();
                }
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout of filters, order list, splitter and detail list. Event handlers are
        /// attached after the initial values are set, so those values do not reach the handlers.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            lblTitle = new Label();
            btnHelpTitle = new Button();
            btnOpenUserManual = new Button();
            btHide = new Button();
            gbFilters = new GroupBox();
            numWriteoffOrderMaxAmountFilter = new NumericEdit(components);
            lblWriteoffOrderMaxAmountFilter = new Label();
            numWriteoffOrderMinAmountFilter = new NumericEdit(components);
            lblWriteoffOrderMinAmountFilter = new Label();
            btnFilter = new Button();
            dtpWriteoffOrderDateEndFilter = new DateTimePicker();
            lblWriteoffOrderDateEndFilter = new Label();
            lblWriteoffOrderDateStartFilter = new Label();
            dtpWriteoffOrderDateStartFilter = new DateTimePicker();
            cbWriteoffOrderIsDidWriteoffFilter = new ComboBox();
            lblWriteoffOrderIsDidWriteoffFilter = new Label();
            lvWriteoffOrders = new ListView();
            chRowNumber = new ColumnHeader();
            chDate = new ColumnHeader();
            chNumber = new ColumnHeader();
            chName = new ColumnHeader();
            chAmount = new ColumnHeader();
            chIsDidWriteoff = new ColumnHeader();
            scWriteoffOrderVerticalSplitter = new SplitContainer();
            gbWriteoffOrders = new GroupBox();
            lblWriteoffOrdersStatistics = new Label();
            gbDebtWriteoffDetailsAndResult = new GroupBox();
            btnResultCopy = new Button();
            lvDebtWriteoffResult = new ListView();
            chFullnumber = new ColumnHeader();
            chPeriodStart = new ColumnHeader();
            chPeriodEnd = new ColumnHeader();
            chWriteoffAmount = new ColumnHeader();
            chDsAmount = new ColumnHeader();
            chResult = new ColumnHeader();
            lblWriteoffOrderDetailsStatistics = new Label();
            btnDebtWriteoffStart = new Button();
            gbFilters.SuspendLayout();
            ((ISupportInitialize)numWriteoffOrderMaxAmountFilter).BeginInit();
            ((ISupportInitialize)numWriteoffOrderMinAmountFilter).BeginInit();
            ((ISupportInitialize)scWriteoffOrderVerticalSplitter).BeginInit();
            scWriteoffOrderVerticalSplitter.Panel1.SuspendLayout();
            scWriteoffOrderVerticalSplitter.Panel2.SuspendLayout();
            scWriteoffOrderVerticalSplitter.SuspendLayout();
            gbWriteoffOrders.SuspendLayout();
            gbDebtWriteoffDetailsAndResult.SuspendLayout();
            SuspendLayout();
            //
            // lblTitle
            //
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblTitle.ForeColor = Color.Navy;
            lblTitle.Location = new Point(1, 2);
            lblTitle.Margin = new Padding(10, 10, 3, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(351, 22);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Списание дебиторской задолженности";
            //
            // btnHelpTitle
            //
            btnHelpTitle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnHelpTitle.Location = new Point(836, 4);
            btnHelpTitle.Name = "btnHelpTitle";
            btnHelpTitle.Size = new Size(23, 23);
            btnHelpTitle.TabIndex = 1;
            btnHelpTitle.TabStop = false;
            btnHelpTitle.Text = "?";
            btnHelpTitle.UseVisualStyleBackColor = true;
            btnHelpTitle.Click += btnHelpTitle_Click;
            //
            // btnOpenUserManual
            //
            btnOpenUserManual.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOpenUserManual.Location = new Point(866, 4);
            btnOpenUserManual.Name = "btnOpenUserManual";
            btnOpenUserManual.Size = new Size(75, 23);
            btnOpenUserManual.TabIndex = 2;
            btnOpenUserManual.TabStop = false;
            btnOpenUserManual.Text = "Инструкция";
            btnOpenUserManual.UseVisualStyleBackColor = true;
            btnOpenUserManual.Click += btnOpenUserManual_Click;
            //
            // btHide
            //
            btHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btHide.Location = new Point(955, 4);
            btHide.Name = "btHide";
            btHide.Size = new Size(75, 23);
            btHide.TabIndex = 3;
            btHide.TabStop = false;
            btHide.Text = "Закрыть";
            btHide.UseVisualStyleBackColor = true;
            btHide.Click += btHide_Click;
            //
            // gbFilters
            //
            gbFilters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbFilters.Controls.Add(numWriteoffOrderMaxAmountFilter);
            gbFilters.Controls.Add(lblWriteoffOrderMaxAmountFilter);
            gbFilters.Controls.Add(numWriteoffOrderMinAmountFilter);
            gbFilters.Controls.Add(lblWriteoffOrderMinAmountFilter);
            gbFilters.Controls.Add(btnFilter);
            gbFilters.Controls.Add(dtpWriteoffOrderDateEndFilter);
            gbFilters.Controls.Add(lblWriteoffOrderDateEndFilter);
            gbFilters.Controls.Add(lblWriteoffOrderDateStartFilter);
            gbFilters.Controls.Add(dtpWriteoffOrderDateStartFilter);
            gbFilters.Controls.Add(cbWriteoffOrderIsDidWriteoffFilter);
            gbFilters.Controls.Add(lblWriteoffOrderIsDidWriteoffFilter);
            gbFilters.Location = new Point(2, 29);
            gbFilters.Name = "gbFilters";
            gbFilters.Size = new Size(1028, 123);
            gbFilters.TabIndex = 4;
            gbFilters.TabStop = false;
            gbFilters.Text = "Фильтры:";
            //
            // numWriteoffOrderMaxAmountFilter
            //
            numWriteoffOrderMaxAmountFilter.ButtonBackColor = SystemColors.Control;
            numWriteoffOrderMaxAmountFilter.DecimalPlaces = 2;
            numWriteoffOrderMaxAmountFilter.ForeColor = Color.Black;
            numWriteoffOrderMaxAmountFilter.Location = new Point(272, 19);
            numWriteoffOrderMaxAmountFilter.Maximum = new decimal(new int[] { 276447231, 23283, 0, 131072 });
            numWriteoffOrderMaxAmountFilter.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            numWriteoffOrderMaxAmountFilter.Name = "numWriteoffOrderMaxAmountFilter";
            numWriteoffOrderMaxAmountFilter.Size = new Size(115, 20);
            numWriteoffOrderMaxAmountFilter.TabIndex = 1;
            numWriteoffOrderMaxAmountFilter.TextAlign = HorizontalAlignment.Right;
            numWriteoffOrderMaxAmountFilter.Value = new decimal(new int[] { 100000000, 0, 0, 131072 });
            numWriteoffOrderMaxAmountFilter.ValueChanged += numWriteoffOrderMaxAmountFilter_ValueChanged;
            numWriteoffOrderMaxAmountFilter.KeyPress += writeoffOrderFilterControl_KeyPress;
            //
            // lblWriteoffOrderMaxAmountFilter
            //
            lblWriteoffOrderMaxAmountFilter.AutoSize = true;
            lblWriteoffOrderMaxAmountFilter.Location = new Point(250, 21);
            lblWriteoffOrderMaxAmountFilter.Name = "lblWriteoffOrderMaxAmountFilter";
            lblWriteoffOrderMaxAmountFilter.Size = new Size(22, 13);
            lblWriteoffOrderMaxAmountFilter.TabIndex = 7;
            lblWriteoffOrderMaxAmountFilter.Text = "до:";
            //
            // numWriteoffOrderMinAmountFilter
            //
            numWriteoffOrderMinAmountFilter.ButtonBackColor = SystemColors.Control;
            numWriteoffOrderMinAmountFilter.DecimalPlaces = 2;
            numWriteoffOrderMinAmountFilter.ForeColor = Color.Black;
            numWriteoffOrderMinAmountFilter.Location = new Point(133, 19);
            numWriteoffOrderMinAmountFilter.Maximum = new decimal(new int[] { 276447231, 23283, 0, 131072 });
            numWriteoffOrderMinAmountFilter.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            numWriteoffOrderMinAmountFilter.Name = "numWriteoffOrderMinAmountFilter";
            numWriteoffOrderMinAmountFilter.Size = new Size(115, 20);
            numWriteoffOrderMinAmountFilter.TabIndex = 0;
            numWriteoffOrderMinAmountFilter.TextAlign = HorizontalAlignment.Right;
            numWriteoffOrderMinAmountFilter.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            numWriteoffOrderMinAmountFilter.ValueChanged += numWriteoffOrderMinAmountFilter_ValueChanged;
            numWriteoffOrderMinAmountFilter.KeyPress += writeoffOrderFilterControl_KeyPress;
            //
            // lblWriteoffOrderMinAmountFilter
            //
            lblWriteoffOrderMinAmountFilter.AutoSize = true;
            lblWriteoffOrderMinAmountFilter.Location = new Point(3, 21);
            lblWriteoffOrderMinAmountFilter.Name = "lblWriteoffOrderMinAmountFilter";
            lblWriteoffOrderMinAmountFilter.Size = new Size(103, 13);
            lblWriteoffOrderMinAmountFilter.TabIndex = 6;
            lblWriteoffOrderMinAmountFilter.Text = "Сумма приказа от:";
            //
            // btnFilter
            //
            btnFilter.Location = new Point(4, 95);
            btnFilter.Name = "btnFilter";
            btnFilter.Size = new Size(112, 23);
            btnFilter.TabIndex = 5;
            btnFilter.Text = "Применить фильтр";
            btnFilter.UseVisualStyleBackColor = true;
            btnFilter.Click += btnFilter_Click;
            //
            // dtpWriteoffOrderDateEndFilter
            //
            dtpWriteoffOrderDateEndFilter.CustomFormat = " dd.MM.yyyy";
            dtpWriteoffOrderDateEndFilter.Format = DateTimePickerFormat.Custom;
            dtpWriteoffOrderDateEndFilter.Location = new Point(272, 43);
            dtpWriteoffOrderDateEndFilter.Name = "dtpWriteoffOrderDateEndFilter";
            dtpWriteoffOrderDateEndFilter.Size = new Size(115, 20);
            dtpWriteoffOrderDateEndFilter.TabIndex = 3;
            dtpWriteoffOrderDateEndFilter.ValueChanged += dtpWriteoffOrderDateEndFilter_ValueChanged;
            dtpWriteoffOrderDateEndFilter.KeyPress += writeoffOrderFilterControl_KeyPress;
            //
            // lblWriteoffOrderDateEndFilter
            //
            lblWriteoffOrderDateEndFilter.AutoSize = true;
            lblWriteoffOrderDateEndFilter.Location = new Point(250, 45);
            lblWriteoffOrderDateEndFilter.Name = "lblWriteoffOrderDateEndFilter";
            lblWriteoffOrderDateEndFilter.Size = new Size(22, 13);
            lblWriteoffOrderDateEndFilter.TabIndex = 4;
            lblWriteoffOrderDateEndFilter.Text = "по:";
            //
            // lblWriteoffOrderDateStartFilter
            //
            lblWriteoffOrderDateStartFilter.AutoSize = true;
            lblWriteoffOrderDateStartFilter.Location = new Point(3, 45);
            lblWriteoffOrderDateStartFilter.Name = "lblWriteoffOrderDateStartFilter";
            lblWriteoffOrderDateStartFilter.Size = new Size(90, 13);
            lblWriteoffOrderDateStartFilter.TabIndex = 7;
            lblWriteoffOrderDateStartFilter.Text = "Дата приказа с:";
            //
            // dtpWriteoffOrderDateStartFilter
            //
            dtpWriteoffOrderDateStartFilter.CustomFormat = " dd.MM.yyyy";
            dtpWriteoffOrderDateStartFilter.Format = DateTimePickerFormat.Custom;
            dtpWriteoffOrderDateStartFilter.Location = new Point(133, 43);
            dtpWriteoffOrderDateStartFilter.Name = "dtpWriteoffOrderDateStartFilter";
            dtpWriteoffOrderDateStartFilter.Size = new Size(115, 20);
            dtpWriteoffOrderDateStartFilter.TabIndex = 2;
            dtpWriteoffOrderDateStartFilter.ValueChanged += dtpWriteoffOrderDateStartFilter_ValueChanged;
            dtpWriteoffOrderDateStartFilter.KeyPress += writeoffOrderFilterControl_KeyPress;
            //
            // cbWriteoffOrderIsDidWriteoffFilter
            //
            cbWriteoffOrderIsDidWriteoffFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbWriteoffOrderIsDidWriteoffFilter.FormattingEnabled = true;
            cbWriteoffOrderIsDidWriteoffFilter.Location = new Point(133, 67);
            cbWriteoffOrderIsDidWriteoffFilter.Name = "cbWriteoffOrderIsDidWriteoffFilter";
            cbWriteoffOrderIsDidWriteoffFilter.Size = new Size(254, 21);
            cbWriteoffOrderIsDidWriteoffFilter.TabIndex = 4;
            cbWriteoffOrderIsDidWriteoffFilter.SelectedIndexChanged += cbWriteoffOrderIsDidWriteoffFilter_SelectedIndexChanged;
            cbWriteoffOrderIsDidWriteoffFilter.KeyPress += writeoffOrderFilterControl_KeyPress;
            //
            // lblWriteoffOrderIsDidWriteoffFilter
            //
            lblWriteoffOrderIsDidWriteoffFilter.AutoSize = true;
            lblWriteoffOrderIsDidWriteoffFilter.Location = new Point(4, 69);
            lblWriteoffOrderIsDidWriteoffFilter.Name = "lblWriteoffOrderIsDidWriteoffFilter";
            lblWriteoffOrderIsDidWriteoffFilter.Size = new Size(128, 13);
            lblWriteoffOrderIsDidWriteoffFilter.TabIndex = 8;
            lblWriteoffOrderIsDidWriteoffFilter.Text = "Списание произведено:";
            //
            // lvWriteoffOrders
            //
            lvWriteoffOrders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvWriteoffOrders.Columns.AddRange(new[] {
                chRowNumber,
                chDate,
                chNumber,
                chName,
                chAmount,
                chIsDidWriteoff
            });
            lvWriteoffOrders.FullRowSelect = true;
            lvWriteoffOrders.GridLines = true;
            lvWriteoffOrders.HideSelection = false;
            lvWriteoffOrders.Location = new Point(3, 16);
            lvWriteoffOrders.Name = "lvWriteoffOrders";
            lvWriteoffOrders.Size = new Size(447, 297);
            lvWriteoffOrders.TabIndex = 0;
            lvWriteoffOrders.UseCompatibleStateImageBehavior = false;
            lvWriteoffOrders.View = View.Details;
            lvWriteoffOrders.ColumnClick += lvWriteoffOrders_ColumnClick;
            lvWriteoffOrders.SelectedIndexChanged += lvWriteoffOrders_SelectedIndexChanged;
            lvWriteoffOrders.DoubleClick += lvWriteoffOrders_DoubleClick;
            lvWriteoffOrders.KeyDown += lvWriteoffOrders_KeyDown;
            lvWriteoffOrders.MouseDown += lvWriteoffOrders_MouseDown;
            //
            // chRowNumber
            //
            chRowNumber.Text = "№";
            chRowNumber.Width = 36;
            //
            // chDate
            //
            chDate.Text = "Дата";
            chDate.Width = 48;
            //
            // chNumber
            //
            chNumber.Text = "Номер";
            chNumber.Width = 47;
            //
            // chName
            //
            chName.Text = "Название";
            chName.Width = 63;
            //
            // chAmount
            //
            chAmount.Text = "Сумма";
            chAmount.Width = 48;
            //
            // chIsDidWriteoff
            //
            chIsDidWriteoff.Text = "Списание произведено";
            chIsDidWriteoff.Width = 130;
            //
            // scWriteoffOrderVerticalSplitter
            //
            scWriteoffOrderVerticalSplitter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            scWriteoffOrderVerticalSplitter.BorderStyle = BorderStyle.Fixed3D;
            scWriteoffOrderVerticalSplitter.Location = new Point(2, 185);
            scWriteoffOrderVerticalSplitter.Name = "scWriteoffOrderVerticalSplitter";
            scWriteoffOrderVerticalSplitter.Panel1.Controls.Add(gbWriteoffOrders);
            scWriteoffOrderVerticalSplitter.Panel2.Controls.Add(gbDebtWriteoffDetailsAndResult);
            scWriteoffOrderVerticalSplitter.Size = new Size(1028, 342);
            scWriteoffOrderVerticalSplitter.SplitterDistance = 457;
            scWriteoffOrderVerticalSplitter.TabIndex = 5;
            scWriteoffOrderVerticalSplitter.TabStop = false;
            //
            // gbWriteoffOrders
            //
            gbWriteoffOrders.Controls.Add(lblWriteoffOrdersStatistics);
            gbWriteoffOrders.Controls.Add(lvWriteoffOrders);
            gbWriteoffOrders.Dock = DockStyle.Fill;
            gbWriteoffOrders.Location = new Point(0, 0);
            gbWriteoffOrders.Name = "gbWriteoffOrders";
            gbWriteoffOrders.Size = new Size(453, 338);
            gbWriteoffOrders.TabIndex = 0;
            gbWriteoffOrders.TabStop = false;
            gbWriteoffOrders.Text = "Список приказов:";
            //
            // lblWriteoffOrdersStatistics
            //
            lblWriteoffOrdersStatistics.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblWriteoffOrdersStatistics.AutoSize = true;
            lblWriteoffOrdersStatistics.Location = new Point(1, 320);
            lblWriteoffOrdersStatistics.Name = "lblWriteoffOrdersStatistics";
            lblWriteoffOrdersStatistics.Size = new Size(178, 13);
            lblWriteoffOrdersStatistics.TabIndex = 1;
            lblWriteoffOrdersStatistics.Text = "Статистика: \"Всего приказов: xx\"";
            //
            // gbDebtWriteoffDetailsAndResult
            //
            gbDebtWriteoffDetailsAndResult.Controls.Add(btnResultCopy);
            gbDebtWriteoffDetailsAndResult.Controls.Add(lvDebtWriteoffResult);
            gbDebtWriteoffDetailsAndResult.Controls.Add(lblWriteoffOrderDetailsStatistics);
            gbDebtWriteoffDetailsAndResult.Dock = DockStyle.Fill;
            gbDebtWriteoffDetailsAndResult.Location = new Point(0, 0);
            gbDebtWriteoffDetailsAndResult.Name = "gbDebtWriteoffDetailsAndResult";
            gbDebtWriteoffDetailsAndResult.Size = new Size(563, 338);
            gbDebtWriteoffDetailsAndResult.TabIndex = 1;
            gbDebtWriteoffDetailsAndResult.TabStop = false;
            gbDebtWriteoffDetailsAndResult.Text = "Детализация, результаты:";
            //
            // btnResultCopy
            //
            btnResultCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnResultCopy.Location = new Point(484, 313);
            btnResultCopy.Name = "btnResultCopy";
            btnResultCopy.Size = new Size(75, 21);
            btnResultCopy.TabIndex = 1;
            btnResultCopy.Text = "копировать";
            btnResultCopy.UseVisualStyleBackColor = true;
            btnResultCopy.Click += btnResultCopy_Click;
            //
            // lvDebtWriteoffResult
            //
            lvDebtWriteoffResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvDebtWriteoffResult.Columns.AddRange(new[] {
                chFullnumber,
                chPeriodStart,
                chPeriodEnd,
                chWriteoffAmount,
                chDsAmount,
                chResult
            });
            lvDebtWriteoffResult.FullRowSelect = true;
            lvDebtWriteoffResult.HideSelection = false;
            lvDebtWriteoffResult.Location = new Point(3, 16);
            lvDebtWriteoffResult.Name = "lvDebtWriteoffResult";
            lvDebtWriteoffResult.Size = new Size(557, 297);
            lvDebtWriteoffResult.TabIndex = 0;
            lvDebtWriteoffResult.UseCompatibleStateImageBehavior = false;
            lvDebtWriteoffResult.View = View.Details;
            lvDebtWriteoffResult.ColumnClick += lvDebtWriteoffResult_ColumnClick;
            //
            // chFullnumber
            //
            chFullnumber.Text = "Лицевой";
            chFullnumber.Width = 72;
            //
            // chPeriodStart
            //
            chPeriodStart.Text = "Период долга с";
            chPeriodStart.Width = 92;
            //
            // chPeriodEnd
            //
            chPeriodEnd.Text = "по";
            chPeriodEnd.Width = 69;
            //
            // chWriteoffAmount
            //
            chWriteoffAmount.Text = "Сумма списания";
            chWriteoffAmount.TextAlign = HorizontalAlignment.Right;
            chWriteoffAmount.Width = 100;
            //
            // chDsAmount
            //
            chDsAmount.Text = "Долг в структуре";
            chDsAmount.TextAlign = HorizontalAlignment.Right;
            chDsAmount.Width = 100;
            //
            // chResult
            //
            chResult.Text = WriteoffSumCheckColumnCaption;
            chResult.Width = 106;
            //
            // lblWriteoffOrderDetailsStatistics
            //
            lblWriteoffOrderDetailsStatistics.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblWriteoffOrderDetailsStatistics.AutoSize = true;
            lblWriteoffOrderDetailsStatistics.Location = new Point(1, 320);
            lblWriteoffOrderDetailsStatistics.Name = "lblWriteoffOrderDetailsStatistics";
            lblWriteoffOrderDetailsStatistics.Size = new Size(273, 13);
            lblWriteoffOrderDetailsStatistics.TabIndex = 2;
            lblWriteoffOrderDetailsStatistics.Text = "Статистика: \"Всего реестров: xx; всего записей: xx\"";
            //
            // btnDebtWriteoffStart
            //
            btnDebtWriteoffStart.Location = new Point(2, 156);
            btnDebtWriteoffStart.Name = "btnDebtWriteoffStart";
            btnDebtWriteoffStart.Size = new Size(116, 23);
            btnDebtWriteoffStart.TabIndex = 6;
            btnDebtWriteoffStart.Text = "Списать";
            btnDebtWriteoffStart.UseVisualStyleBackColor = true;
            btnDebtWriteoffStart.Click += btnDebtWriteoffStart_Click;
            //
            // DebtWriteoffView
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(scWriteoffOrderVerticalSplitter);
            Controls.Add(btnDebtWriteoffStart);
            Controls.Add(gbFilters);
            Controls.Add(btHide);
            Controls.Add(btnOpenUserManual);
            Controls.Add(btnHelpTitle);
            Controls.Add(lblTitle);
            Name = "DebtWriteoffView";
            Size = new Size(1031, 527);
            gbFilters.ResumeLayout(false);
            gbFilters.PerformLayout();
            ((ISupportInitialize)numWriteoffOrderMaxAmountFilter).EndInit();
            ((ISupportInitialize)numWriteoffOrderMinAmountFilter).EndInit();
            scWriteoffOrderVerticalSplitter.Panel1.ResumeLayout(false);
            scWriteoffOrderVerticalSplitter.Panel2.ResumeLayout(false);
            ((ISupportInitialize)scWriteoffOrderVerticalSplitter).EndInit();
            scWriteoffOrderVerticalSplitter.ResumeLayout(false);
            gbWriteoffOrders.ResumeLayout(false);
            gbWriteoffOrders.PerformLayout();
            gbDebtWriteoffDetailsAndResult.ResumeLayout(false);
            gbDebtWriteoffDetailsAndResult.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Holds the NumericEdit filters created with it and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Label lblTitle;
        private Button btnHelpTitle;
        private Button btnOpenUserManual;
        private Button btHide;
        private GroupBox gbFilters;
        private Label lblWriteoffOrderIsDidWriteoffFilter;
        private ComboBox cbWriteoffOrderIsDidWriteoffFilter;
        private Label lblWriteoffOrderDateStartFilter;
        private DateTimePicker dtpWriteoffOrderDateStartFilter;
        private Label lblWriteoffOrderDateEndFilter;
        private DateTimePicker dtpWriteoffOrderDateEndFilter;
        private Button btnFilter;
        private ListView lvWriteoffOrders;
        private ColumnHeader chRowNumber;
        private ColumnHeader chDate;
        private ColumnHeader chNumber;
        private ColumnHeader chName;
        private ColumnHeader chIsDidWriteoff;
        private SplitContainer scWriteoffOrderVerticalSplitter;
        private Button btnDebtWriteoffStart;
        private Label lblWriteoffOrderMinAmountFilter;
        private NumericEdit numWriteoffOrderMinAmountFilter;
        private Label lblWriteoffOrderMaxAmountFilter;
        private NumericEdit numWriteoffOrderMaxAmountFilter;
        private GroupBox gbWriteoffOrders;
        private GroupBox gbDebtWriteoffDetailsAndResult;
        private ListView lvDebtWriteoffResult;
        private ColumnHeader chAmount;
        private ColumnHeader chFullnumber;
        private ColumnHeader chPeriodStart;
        private ColumnHeader chPeriodEnd;
        private ColumnHeader chWriteoffAmount;
        private ColumnHeader chDsAmount;
        private ColumnHeader chResult;
        private Label lblWriteoffOrderDetailsStatistics;
        private Label lblWriteoffOrdersStatistics;
        private Button btnResultCopy;
        #endregion элементы формы
    }
}
