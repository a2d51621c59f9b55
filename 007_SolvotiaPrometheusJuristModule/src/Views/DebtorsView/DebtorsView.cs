/*
 * Shows a filtered list of debtor accounts and, for the selected debtor, its court suits and its
 * unassigned debt periods. From this list the user marks debtors for the mass-print set, exports
 * the list to Excel and starts writ or suit statements. Filtering runs in a fixed order:
 * btnApplyFilter_Click validates the controls, CreateFilterObject turns them into a DebtorFilter,
 * SuitService.GetFilteredDebtors runs the query, and ShowDebtors fills dlvDebtors. A selection
 * change restarts timShowExInfo, and its tick loads the two lower lists. The handlers share
 * all_check_mode, _CheckedDebitTypes and the cmPeriods menu. On a row, Checked means marked by the
 * user, and Indeterminate means the debtor is already in the mass-print set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Library.Services;
using Solvotia.Prometheus.Infrastructure.UI;
using BrightIdeasSoftware;

namespace Solvotia.Prometheus.JuristModule.Views.DebtorsView
{
    using SmartPartAttribute = Microsoft.Practices.CompositeUI.SmartParts.SmartPartAttribute;
    using ObjectBuilderCreateNewAttribute = Microsoft.Practices.ObjectBuilder.CreateNewAttribute;

    [SmartPart]
	public partial class DebtorsView : PrometheusView, IDebtorsView, IAdvancedView
    {
        // Управление выделением всех абонентов
        private bool all_check_mode = false;
        // Вид выделения(обработки) абонентов :
        //   true  - выделять всех, отвечающих параметрам фильтра
        //   false - снять выделение выделенных
        private void SetAllCheckMode(bool check = true)
        {
            // The menu caption always names the action the next click on cmiSetAllCheckedState
            // will perform. cmiSetAllCheckedState_Click reads the flag and then flips it, so the
            // item alternates between marking and unmarking.
            all_check_mode = check;
            cmiSetAllCheckedState.Text = check ? "Пометить всех" : "Снять все пометки";
        }

        #region Properties

        /// <summary>
        /// Set only through the Presenter setter and disposed in Dispose. Nearly every handler
        /// dereferences it, so it must be injected before OnLoad runs.
        /// </summary>
        private DebtorsViewPresenter _presenter;
        /// <summary>
        /// The object builder creates a new presenter for each view instance and assigns it here.
        /// </summary>
        [ObjectBuilderCreateNew]
        public DebtorsViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The back-reference lets the presenter call IDebtorsView members such as
                // ShowDebtors and UpdateDebtor on this view.
                _presenter.View = this;
            }
        }

        #endregion

        #region Constructors

		public DebtorsView()
        {
            // Only builds the controls. Services are not reachable until the presenter is
            // injected.
            InitializeComponent();

        } // DebtorsView

        #endregion

        #region Override members

        protected override void OnLoad(EventArgs e)
		{
			// The presenter is told the view is ready before base.OnLoad raises the Load event,
			// and before any service below is used.
			_presenter.OnViewReady();
			base.OnLoad(e);
            base.ViewTitle = lblTitle.Text;

            // The cast throws if the presenter's DataSourceService does not implement
            // IAccountPickerService. The picker needs the service before SelectDefaultAddress can
            // fill it.
            addressPanel.AccountPickerService = (IAccountPickerService)_presenter.DataSourceService;
            addressPanel.SelectDefaultAddress();

            // Starts the blinking of the help button if the manual has not been read yet.
            GuideIsReaded();

            // Перед загрузкой управления всех записей буду выделять...
            SetAllCheckMode(true);

            // Called last because it loads contract statuses and debit types through presenter
            // services.
            SetDefaultFilterParameters();
        } // OnLoad

        #endregion Override members

        #region Типы долгов

        // Работа c типом задолженности
        List<DebitType> _debitTypes = new List<DebitType>();

        /// <summary>
        /// Rebuilds the choice list in three parts: a pseudo entry "all" with Id -1,
        /// DebitType.NoDebitType with its Id forced to 0, and then only the service types flagged
        /// IsBase. For example, if the service returns 5 types and 2 are base types, the list holds
        /// 4 entries.
        /// </summary>
        private void GetDebitTypes()
        {
            _debitTypes.Clear();
            _debitTypes.Add(new DebitType() { Name = "Все", Id = -1 });
            DebitType noDebType = DebitType.NoDebitType; noDebType.Id = 0;
            _debitTypes.Add(noDebType);
            // Without a debit type service the list keeps only the two fixed entries. The return
            // comes before the clear below, so the current selection and caption are left as they
            // were.
            if (_presenter.DebitTypeService == null)
                return;
            List<DebitType> types = _presenter.DebitTypeService.GetDebitTypes();
            if (types != null && types.Count > 0)
            {
                IEnumerable<DebitType> baseTypes = types.Where(type => type.IsBase);
                if ((baseTypes != null) && (baseTypes.Count() > 0))
                    _debitTypes.AddRange(baseTypes.ToArray());
            }
            // An empty selection means no restriction: CreateFilterObject then sends an empty
            // DebitTypes array, and the caption shows "all".
            _CheckedDebitTypes.Clear();
            SetBtbDebtTypesText();
        }

        List<DebitType> _CheckedDebitTypes = new List<DebitType>();

        /// <summary>
        /// Picks the caption by selection size. No types gives "all". One type gives "(code) -
        /// name". Several types give their codes joined by commas, so codes 3 and 7 give "3, 7".
        /// </summary>
        private void SetBtbDebtTypesText()
        {
            int ictlen = _CheckedDebitTypes.Count;
            if (ictlen.Equals(0))
                btbDebtTypes.Text = "Все";
            else
            {
                string ssname = string.Empty;
                foreach (DebitType dt in _CheckedDebitTypes)
                    ssname = string.Format("{0}{1}{2}", ssname, (string.IsNullOrEmpty(ssname) ? string.Empty : ", "),
                        dt.Code.ToString());

                btbDebtTypes.Text = _CheckedDebitTypes.Count.Equals(1)
                    ? string.Format("({0}) - {1}", _CheckedDebitTypes[0].Code, _CheckedDebitTypes[0].Name)
                    : ssname;
            }
        }

        private void btbDebtTypes_ClickButton(object sender, EventArgs e)
        {
            ChooseDebitTypes();
        }

        private void ChooseDebitTypes()
        {
            // Places the dialog just below and slightly left of the text box. Width matches the
            // box, and a height of -1 is passed to the dialog.
            Point pLeftUp = btbDebtTypes.PointToScreen(btbDebtTypes.Location);
            pLeftUp.Y += 2; pLeftUp.X -= 8;
            // When nothing is selected, the "all" entry is pre-checked so the dialog opens with
            // the same state the caption shows.
            if (_CheckedDebitTypes.Count.Equals(0))
            {
                _CheckedDebitTypes.Add(_debitTypes[0]);
            }
            CheckValueDialog dlg = new CheckValueDialog("Укажите тип(ы) дебеторской задолженности:",
                "Name", _debitTypes, _CheckedDebitTypes, _debitTypes[0], new System.Drawing.Size() { Width = btbDebtTypes.Width, Height = -1 }, pLeftUp);
            // The dialog is modal over the first open form of the application.
            if (dlg.ShowDialog(Application.OpenForms[0]) == DialogResult.OK)
            {
                // The "all" entry is dropped from the result, so choosing only "all" leaves an
                // empty list, which means no type restriction.
                _CheckedDebitTypes = dlg.CheckedObjects.Cast<DebitType>()
                    .Where(Item => !Item.Id.Equals(-1)).ToList();
                SetBtbDebtTypesText();
            }
            // Also runs after Cancel, which removes the "all" entry pre-checked above and leaves
            // the earlier selection as it was.
            _CheckedDebitTypes.RemoveAll(Item => Item.Id.Equals(-1));
            dlg.Dispose();
        }
        #endregion Типы долгов

        #region Contract status

        // Статус соглашения о рассрочке
        private void Fill_DebitContractStatus()
        {
            // Entries are added in the order 0, 2, 1 of Base.GetDebitContractStatus.
            // CreateFilterObject sends the selected text rather than the index, so this order
            // affects only how the dropdown is shown.
            cbDebContract.Items.Clear();
            cbDebContract.Items.Add(Base.GetDebitContractStatus[0]);
            cbDebContract.Items.Add(Base.GetDebitContractStatus[2]);
            cbDebContract.Items.Add(Base.GetDebitContractStatus[1]);
            // The list holds three entries at this point, so the first entry is selected.
            cbDebContract.SelectedIndex = cbDebContract.Items.Count.Equals(0) ? -1 : 0;
        }
        #endregion Contract status

        #region Implementation of IDebtorsView

        /// <summary>
        /// Отображает список дебеторов
        /// </summary>
        /// <param name="debtors">Список дебеторов</param>
        public void ShowDebtors(IEnumerable<Debtor> debtors)
        {
            // A null result leaves the list as it was. A non-null sequence replaces all rows,
            // including with zero rows.
            if (debtors == null)
                return;
            dlvDebtors.SetObjects(debtors);
        }


        /// <summary>
        /// Создаёт объект фильтра для дебиторской задолженности
        /// </summary>
        /// <returns></returns>
        public DebtorFilter CreateFilterObject()
        {
            // Reads every filter control at call time. CurrentHeatRegion must be set, because its
            // Id becomes SourceId.
            string address = addressPanel.SelectedText;
            long sourceId = addressPanel.CurrentHeatRegion.Id;
            // AccountID is -1 when the picker has no account number. Month counts are truncated
            // from decimal to int. The from–to row supplies MinDebtSum, the "from" row supplies
            // MinDebtSumOn, and PassportMode is the dropdown index from 0 to 4.
            DebtorFilter filter = new DebtorFilter()
            {
                AccountID = (addressPanel.AccountFullNumber == null) ? -1 : addressPanel.AccountFullNumber.AccountId,
                SourceId = sourceId,
                MinDebtMonthCount = (int)(nudMCountFrom.Value),
                MinDebtMonthCountTo = (int)(nudMCountTo.Value),
                MinDebtMonthCountOn = (int)(nudMCountFrom_2.Value),
                MinDebtSum = nudMinSumFromTo.Value,
                MinDebtSumOn = nudMinSumFrom.Value,
                Address = address,
                AccountStates = WhatAccountsStates(),
                IsPhysicalperson = cbAbonentType.SelectedIndex == 0,
                UseFilterFromTo = cbMCountFromTo.Checked,
                UseFilterFrom = cbMCountFrom.Checked,
                ByTotalDebt = rbByTotalDebt.Checked,
                DebitTypes = _CheckedDebitTypes.Select(Item => Item.Id).ToArray(),
                DebitContractStatus = cbDebContract.Text,
                PassportMode = cbPassportMode.SelectedIndex
            };

            return filter;
        }

        #endregion

        #region Обработка событий на форме
        private void btnApplyFilter_Click(object sender, EventArgs e)
        {
            // Stops on invalid parameters before clearing anything, so the current results stay on
            // screen.
            if (!ValidateFilterParameters())
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // All three lists are emptied and repainted before the synchronous query. During the
            // wait the user then sees the "updating" message instead of stale rows for another
            // filter.
            dlvDebtors.ClearObjects();
            dlvWSuits.ClearObjects();
            dlvNoWastedPeriods.ClearObjects();
            dlvDebtors.EmptyListMsg = "Список обновляется...";
            dlvDebtors.Refresh();
            dlvWSuits.Refresh();
            dlvNoWastedPeriods.Refresh();
            // Runs the query on the UI thread, so the view does not respond until it returns.
            this.ShowDebtors(_presenter.SuitService.GetFilteredDebtors(CreateFilterObject()));
            // Shown whenever the query returns no rows.
            dlvDebtors.EmptyListMsg = "Дебеторы не найдены";
            // After a new load, the next "mark all" action always marks.
            SetAllCheckMode(true);
            Cursor.Current = Cursors.Default;
        }

        private void btnCancelFilter_Click(object sender, EventArgs e)
        {
            SetDefaultFilterParameters();
        }

        private void btExportExcel_Click(object sender, EventArgs e)
        {
            // Builds a name with a two-digit day and month. For example, day 5 of month 3 gives
            // "_05-03-" followed by the year and ".xlsx".
            saveFileDialog1.FileName = "Реестр_должников_"
                + (DateTime.Now.Day < 10 ? "0" : "") + DateTime.Now.Day
                + "-" + (DateTime.Now.Month < 10 ? "0" : "") + DateTime.Now.Month
                + "-" + DateTime.Now.Year + ".xlsx";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            DataSet ds = new DataSet("Должники");
            DataTable dt = ds.Tables.Add("Должники");
            // The column order must match the dr[0]..dr[16] indexes below. The last column,
            // ExcRowFormat, carries a row style for the exporter instead of data.
            dt.Columns.AddRange(new DataColumn[] {
                new DataColumn("Лицевой счет", typeof(string)),
                new DataColumn("ФИО", typeof(string)),
                new DataColumn("Адрес", typeof(string)),
                new DataColumn("Кол-во месяцев долга", typeof(int)),
                new DataColumn("Сумма долга", typeof(decimal)),
                new DataColumn("Сумма свободных периодов ДЗ", typeof(decimal)),
                new DataColumn("Текущий долг", typeof(decimal)),
                new DataColumn("Просроченный не отработанный", typeof(decimal)),
                new DataColumn("Мёртвый не отработанный", typeof(decimal)),
                new DataColumn("Просроченный отработанный", typeof(decimal)),
                new DataColumn("Мёртвый отработанный", typeof(decimal)),
                new DataColumn("Импортированный", typeof(decimal)),
                new DataColumn("Начало долга", typeof(DateTime)),
                new DataColumn("Конец долга", typeof(DateTime)),
                new DataColumn("Сформированы иски по дату", typeof(string)),
                new DataColumn("Комментарий", typeof(string)),
                new DataColumn("ExcRowFormat", typeof(int))
            });
            // Walks the list's items, so the rows currently in the list view are exported.
            foreach (OLVListItem item in dlvDebtors.Items)
            {
                DataRow dr = dt.NewRow();
                Debtor debtor = item.RowObject as Debtor;
                if (debtor != null)
                {
                    dr[0] = debtor.AccountFormatted;
                    dr[1] = debtor.Fio;
                    dr[2] = debtor.Address;
                    dr[3] = debtor.DebtMonthCount;
                    dr[4] = debtor.DebtSum;
                    dr[5] = debtor.NoWasteBalance;
                    dr[6] = debtor.TekschyDebt;
                    dr[7] = debtor.OverdueNoWasteDebt;
                    dr[8] = debtor.DeadNoWasteDebt;
                    dr[9] = debtor.OverdueWasteDebt;
                    dr[10] = debtor.DeadWasteDebt;
                    dr[11] = debtor.ImportedBalance;
                    dr[12] = debtor.PaymentPeriodStart;
                    dr[13] = debtor.PaymentPeriodEnd;
                    // An unset date (DateTime.MinValue) becomes an empty cell, which is why this
                    // column is typed as string.
                    dr[14] = (debtor.MaxSuitPeriodDate == DateTime.MinValue)
                        ? "" : debtor.MaxSuitPeriodDate.ToShortDateString();
                    dr[15] = debtor.FlatComment;
                    // Closed accounts get the ersBad row style. All other rows get the default
                    // style.
                    dr[16] = (debtor.IsClosed ? ExcelRowStyle.ersBad : ExcelRowStyle.ersDefault);
                    dt.Rows.Add(dr);
                }
            }
            // When there are no rows, no file is written and the user is told so.
            if (dt.Rows.Count == 0)
            {
                Informant.ShowCancel("Для выгрузки в Excel данные не подготовлены.", ButtonsSet.Ok);
                return;
            }
            try
            {
                // Any exception from the export is caught and shown, so a failed export does not
                // leave the view.
                _presenter.Export2Excel(saveFileDialog1.FileName, ds, true);
                Informant.ShowApply("Выгрузка завершена.");
            }
            catch (Exception ex)
            {
                Informant.ShowError(ex);
            }
        }
        #endregion Обработка событий на форме

        #region Implementation of IAdvancedView

        /// <summary>
        /// Required by IAdvancedView. Activation needs no extra work here.
        /// </summary>
        public void onActivate()
        {
        }

        #endregion

        #region dlvDebtors (список должников)

        // При изменении дебитов должника
        public void UpdateDebtor()
        {
            // Re-reads the selected debtor from the presenter by account and heat region. If the
            // debtor comes back null, the row is removed. Otherwise the row object is replaced and
            // the row repainted, then the side lists reload through the timer.
            if (dlvDebtors.SelectedItem == null)
                return;
            Debtor debtorRow = (Debtor)dlvDebtors.SelectedItem.RowObject;
            if (debtorRow == null)
                return;
            Debtor debtor = _presenter.GetDebtor(debtorRow.AccountId, addressPanel.CurrentHeatRegion.Id);
            if (debtor == null)
            {
                dlvDebtors.Items.Remove(dlvDebtors.SelectedItem);
            }
            else
            {
                dlvDebtors.BeginUpdate();
                dlvDebtors.SelectedItem.RowObject = debtor;
                dlvDebtors.RefreshItem(dlvDebtors.SelectedItem);
                dlvDebtors.EndUpdate();
            }
            RestartTimer();
        }
        
        /// <summary>
        /// The mouse arguments are not used, so the Enter key and the context menu call this
        /// handler with null. Because dlvDebtors has MultiSelect off, the loop visits at most one
        /// row.
        /// </summary>
        private void dlvDebts_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            foreach (OLVListItem sels in dlvDebtors.SelectedItems.Cast<OLVListItem>()
                .Where(sels => sels != null))
            {
                Debtor debtor = sels.RowObject as Debtor;
                IEnumerable<DebtPeriod> periods = _presenter.GetDebtPeriods(debtor);
                // The details view opens only when the debtor has debt periods.
                if (!periods.Any())
                {
                    Informant.ShowWarning("Нет периодов для формирования данного иска.", ButtonsSet.Ok);
                }
                else
                {
                    // The details view gets the heat region from the address picker through the
                    // debtor object.
                    debtor.HeatRegionId = addressPanel.CurrentHeatRegion.Id;
                    _presenter.SwitchContent(ViewNames.ViewId("DebtorDetailsView|Информация о задолженности на лицевом счёте"), debtor);
                    // Refreshes the row from the service once SwitchContent returns.
                    UpdateDebtor();
                }
            }
        }

        // Оформление списка по статусу лицевого счета
        private void dlvDebtors_FormatCell(object sender, FormatCellEventArgs e)
        {
            // The account column, the "free periods" column and the "dead not worked" column are
            // highlighted by different amounts. The dead column uses DeadNoWasteDebt, the
            // free-periods column uses OverdueNoWasteDebt, and the account column uses their sum.
            if (e.ColumnIndex == DeadNoWasteDebt.Index ||
                e.ColumnIndex == AccountFormatted.Index ||
                e.ColumnIndex == NoWasteBalance.Index)
            {
                Debtor debtor = (Debtor)e.Item.RowObject;
                decimal iiDeadNoWasteDebt = e.ColumnIndex == DeadNoWasteDebt.Index ? debtor.DeadNoWasteDebt :
                    e.ColumnIndex == NoWasteBalance.Index ? debtor.OverdueNoWasteDebt :
                    debtor.OverdueNoWasteDebt + debtor.DeadNoWasteDebt;
                // Threshold example: with overdue 150 and dead 80, only the account cell (230)
                // turns bold navy on light cyan; the cells showing 150 and 80 stay plain.
                if (iiDeadNoWasteDebt > 200)
                {
                    e.SubItem.ForeColor = Color.Navy;
                    e.SubItem.BackColor = Color.LightCyan;
                    e.SubItem.Font = new System.Drawing.Font(
                        e.Item.Font.Name.ToString(),
                        e.Item.Font.Size, FontStyle.Bold);
                }
                // Debtors already in the mass-print set get an Indeterminate check box. This is
                // done once per row, when its account cell is formatted.
                if (debtor.InList)
                {
                    if (e.ColumnIndex == AccountFormatted.Index)
                        e.Item.CheckState = CheckState.Indeterminate;
                }
            }
            else if (e.ColumnIndex == Fio.Index || e.ColumnIndex == ImportedBalance.Index)
            {
                Debtor debtor = (Debtor)e.Item.RowObject;
                decimal ImpBal = e.ColumnIndex == ImportedBalance.Index ? debtor.ImportedBalance : 0;
                // The name cell turns dark red for closed accounts. The imported-balance cell
                // turns dark red for closed accounts or for any non-zero imported balance.
                if (debtor.IsClosed || (ImpBal != 0))
                {
                    e.SubItem.ForeColor = Color.DarkRed;
                    e.SubItem.Font = new System.Drawing.Font(
                        e.Item.Font.Name.ToString(),
                        e.Item.Font.Size, FontStyle.Regular);
                }
            }
            else
            {
                // All other cells are reset to plain black text, and the total-debt column gets a
                // light blue background.
                e.SubItem.BackColor = e.ColumnIndex == DebtSum.Index ? Color.FromArgb(239, 247, 253) : Color.WhiteSmoke;
                e.SubItem.ForeColor = Color.Black;
                e.SubItem.Font = new System.Drawing.Font(
                    e.Item.Font.Name.ToString(),
                    e.Item.Font.Size, FontStyle.Regular);
            }

            // Скрываем 0 и 01.01.0001, небольшой хак :)
            string value = e.SubItem.Text;
            value = value.Trim();
            // These literals match only cultures that format dates as dd.MM.yyyy and use a comma
            // as the decimal separator. Under other formats, zero sums and empty dates stay
            // visible.
            if ((value == "01.01.0001") || (value == "0,00"))
                e.SubItem.Text = "";
        }

        private void dlvDebtors_SelectedIndexChanged(object sender, EventArgs e)
        {
            RestartTimer();
        }

        public void RestartTimer()
        {
            // Switching the timer off and on restarts its interval. Quick selection changes, such
            // as arrowing through rows, then load the side lists only once the selection rests for
            // 300 ms.
            timShowExInfo.Enabled = false;
            timShowExInfo.Enabled = true;
        }

        private void timShowExInfo_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot: it disables itself on each tick.
            timShowExInfo.Enabled = false;
            if (dlvDebtors.SelectedItem == null)
                return;
            Debtor debtor = (Debtor)dlvDebtors.SelectedItem.RowObject;
            ShowSuits(debtor.AccountId);
            ShowNoWastedPeriods(debtor.AccountId);
        }
        #endregion dlvDebtors (список должников)

        #region dlvWSuits (рабочие судебные иски)
        private void ShowSuits(long accountId)
        {
            dlvWSuits.ClearObjects();
            // The radio button decides whether suits deleted during preparation or working suits
            // are requested.
            dlvWSuits.Objects = _presenter.GetWorkingSuitsByAccountId(accountId, addressPanel.CurrentHeatRegion.Id,
                rbDeletedSuits.Checked);
        }

        private void rbSuitType_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads only the suits list for the current debtor; the periods list is left as it
            // was.
            if (dlvDebtors.SelectedItem == null)
                return;
            Debtor debtor = (Debtor)dlvDebtors.SelectedItem.RowObject;
            ShowSuits(debtor.AccountId);
        }

        private void dlvWSuits_DoubleClick(object sender, EventArgs e)
        {
            // Uses the focused row. The argument is not read, so the Enter handler can pass null.
            OLVListItem item = (OLVListItem)dlvWSuits.FocusedItem;
            if (item == null)
                return;
            WSuit wsuit = (WSuit)item.RowObject;
            // The list row holds only a summary, so the full suit is fetched by id before opening.
            // A null result is ignored.
            Suit suit = _presenter.SuitService.GetSuit(wsuit.suit_id);
            if (suit != null)
                _presenter.ShowSuit(suit);
        }

        #endregion dlvWSuits (рабочие судебные иски)

        #region dlvNoWastedPeriods (дебетовые периоды)
        private void ShowNoWastedPeriods(long accountId)
        {
            dlvNoWastedPeriods.ClearObjects();
            // Requested for the selected account in the picker's current heat region.
            dlvNoWastedPeriods.Objects = _presenter.GetNoWastedPeriods(accountId, addressPanel.CurrentHeatRegion.Id);
        }


        private void dlvWSuits_FormatRow(object sender, FormatRowEventArgs e)
        {
            Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist.WSuit suit = (WSuit)e.Item.RowObject;
            if (suit == null)
                return;

            // Должники со старыми исками не атакуются
            e.Item.BackColor = _presenter.SetBackgroundColor(suit.suit_is_old);
        }

        private void dlvWSuits_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == suit_debt_balance.Index ||
                e.ColumnIndex == suit_duty_balance.Index ||
                e.ColumnIndex == suit_penalty_balance.Index)
            {
                // The presenter picks the text color from the balance value of the cell being
                // drawn.
                WSuit suit = (WSuit)e.Model;
                if (suit == null)
                    return;
                e.SubItem.ForeColor = _presenter.SetValueColor(
                    e.ColumnIndex == suit_debt_balance.Index ? suit.suit_debt_balance :
                    e.ColumnIndex == suit_duty_balance.Index ? suit.suit_duty_balance :
                    suit.suit_penalty_balance);
            }

            // Скрываем 0 и 01.01.0001, небольшой хак :)
            string value = e.SubItem.Text;
            value = value.Trim();
            // Besides the empty date and zero sum, the date 01.01.1982 is also shown as an empty
            // cell in this list.
            if ((value == "01.01.0001") || (value == "01.01.1982") || (value == "0,00"))
                e.SubItem.Text = "";

            // Applied to the first row in display order. It marks the latest month only while the
            // suits are ordered newest first.
            if (e.ColumnIndex == suit_period_end.Index && e.RowIndex == 0) // выделяем самый последний месяц
            {
                e.SubItem.BackColor = Color.Navy;
                e.SubItem.ForeColor = Color.Yellow;
            }
        }
        #endregion dlvWSuits (рабочие судебные иски)

        #region Ctrl+Enter или Enter
        // Запись об абонете
        private void dlvDebtors_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the debtor details like a double-click. The handler ignores its
            // arguments.
            if (e.KeyCode == Keys.Enter)
            {
                dlvDebts_MouseDoubleClick(sender, null);
            }
        }

        // Головная запись о судебном иске
        private void dlvWSuits_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter opens the suit like a double-click, using the focused row.
                dlvWSuits_DoubleClick(sender, null);
            }
        }
        
        #endregion Ctrl+Enter или Enter

        #region Вспомагательные области

        private void DebtorsView_Leave(object sender, EventArgs e)
        {
            // Stops a pending timer so the side lists are not reloaded after the view loses focus.
            timShowExInfo.Enabled = false;
        }

        private int WhatAccountsStates()
        {
            // Maps the radio buttons to the filter code: 0 for all accounts, 1 for active only, 2
            // for closed only.
            return rbAllStates.Checked ? 0 : (rbActiveOnly.Checked ? 1 : 2);
        }

        private List<long> GetAccountIds()
        {
            var pk = new List<long>();
            foreach (OLVListItem ip in dlvDebtors.CheckedItems)
            {
                var dbt = (Debtor)ip.RowObject;
                // Only fully Checked rows count. Indeterminate rows are already in the mass-print
                // set, so they are not sent again.
                if (dbt != null && ip.CheckState == CheckState.Checked)
                {
                    pk.Add(dbt.AccountId);
                }
            }
            return pk;
        }

        private long[] GetCheckedDebtors()
        {
            return GetAccountIds().ToArray();
        }

        private void UpdateCheckedItems()
        {
            // After a successful save, each Checked row becomes Indeterminate in both the model
            // and the list item. The list then matches what a reload would show for debtors now in
            // the set.
            foreach (OLVListItem ip in dlvDebtors.CheckedItems)
            {
                if (ip.CheckState == CheckState.Checked)
                {
                    dlvDebtors.CheckIndeterminateObject(ip.RowObject);
                    ip.CheckState = CheckState.Indeterminate;
                }
            }
        }

        /// <summary>
        /// Дебитор ли массовой печати
        /// </summary>
        private void btToDebtList_Click(object sender, EventArgs e)
        {
            long[] pk = GetCheckedDebtors();
            // With no checked debtors, a message is shown and nothing is sent.
            if (pk.Length == 0)
            {
                Informant.ShowCancel("Нет отобранных дебеторов!", ButtonsSet.Ok);
                return;
            }
            // When the presenter returns false, no row changes state and no message is shown here.
            if (_presenter.UpdateDebtorsSet(pk, addressPanel.CurrentHeatRegion.Id))
            {
                // Все на месте, не нужно нового запроса в БД
                UpdateCheckedItems();

                Informant.ShowApply("Дебеторы отобраны!");
            }
        }

        private void dlvNoWastedPeriods_FormatRow(object sender, FormatRowEventArgs e)
        {
            NoWastedDebtPeriod period = (NoWastedDebtPeriod)e.Item.RowObject;
            if (period == null)
                return;
            // Missed periods are drawn in dark red.
            if (period.IsMissed())
                e.Item.ForeColor = System.Drawing.Color.DarkRed;
        }

        private void GuideIsReaded()
        {
            bool IsRead;
            // The blinking state changes only when the presenter could tell whether the manual was
            // read. It blinks only when the manual is unread.
            if (_presenter.GuideIsReaded(out IsRead))
                SetTimReadGuideEnabled(!IsRead);
        }

        private void timReadGuide_Tick(object sender, EventArgs e)
        {
            // Processes pending messages first, then swaps the button between two looks: bold
            // yellow on navy, and regular black on light blue. Each look lasts one 500 ms tick.
            Application.DoEvents();
            if (btnOpenDebtorsViewtInfo.ForeColor == Color.Black)
            {
                var myfont = new System.Drawing.Font(btnOpenDebtorsViewtInfo.Font, FontStyle.Bold);
                btnOpenDebtorsViewtInfo.Font = myfont;
                btnOpenDebtorsViewtInfo.ForeColor = System.Drawing.Color.Yellow;
                btnOpenDebtorsViewtInfo.BackColor = System.Drawing.Color.Navy;
            }
            else
            {
                var myfont = new System.Drawing.Font(btnOpenDebtorsViewtInfo.Font, FontStyle.Regular);
                btnOpenDebtorsViewtInfo.Font = myfont;
                btnOpenDebtorsViewtInfo.ForeColor = System.Drawing.Color.Black;
                btnOpenDebtorsViewtInfo.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            }
        }

        private void SetTimReadGuideEnabled(bool Enabled)
        {
            // Stopping the blink also restores the normal look, so the button never stays in its
            // highlighted phase.
            timReadGuide.Enabled = Enabled;
            if (!Enabled)
            {
                timReadGuide.Enabled = false;
                var myfont = new System.Drawing.Font(btnOpenDebtorsViewtInfo.Font, FontStyle.Regular);
                btnOpenDebtorsViewtInfo.Font = myfont;
                btnOpenDebtorsViewtInfo.ForeColor = System.Drawing.Color.Black;
                btnOpenDebtorsViewtInfo.BackColor = System.Drawing.Color.FromArgb(239, 247, 253);
            }
        }

        private void btnOpenDebtorsViewtInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // If opening the manual throws, the error is not shown and SetGuideIsRead is not
                // reached. Blinking stops in both cases.
                UserManual.OpenUserManual(UserManual.ManualNameForDebtorsView);
                _presenter.SetGuideIsRead();
                SetTimReadGuideEnabled(false);
            }
            catch
            {
                SetTimReadGuideEnabled(false);
            }
        }
        #endregion Вспомагательные области

        #region Ассистенты (2-й список), главное меню

        private OLVListItem GetCurrentDebtorRow()
        {
            return dlvDebtors.SelectedItem;
        }

        private Debtor GetCurrentDebtor()
        {
            OLVListItem selectedRow = GetCurrentDebtorRow();
            if (selectedRow == null)
                return null;

            return (Debtor) selectedRow.RowObject;
        }

        private void cmDebtor_Opening(object sender, CancelEventArgs e)
        {
            // The menu does not open when no row is selected.
            OLVListItem li = GetCurrentDebtorRow();
            if (li == null)
            {
                e.Cancel = true;
                return;
            }

            // A debtor already in the mass-print set cannot be marked again, so the item is
            // disabled and its text says why.
            if (li.CheckState == CheckState.Indeterminate)
            {
                cmiSetCheckedState.Text = "Абонент отобран в набор массовой печати";
                cmiSetCheckedState.Enabled = false;
            }
            else
            {
                cmiSetCheckedState.Enabled = true;
                cmiSetCheckedState.Text = li.Checked ? "Снять пометку" : "Пометить";
            }
        }

        private void cmiSetCheckedState_Click(object sender, EventArgs e)
        {
            OLVListItem se = GetCurrentDebtorRow();
            if (se == null)
                return;

            // The expression yields only Checked or Unchecked. A Checked row is unchecked and an
            // Unchecked row is checked. The Indeterminate case is never reached.
            switch (se.CheckState != CheckState.Unchecked ? CheckState.Unchecked : CheckState.Checked)
            {
                case CheckState.Checked:
                    dlvDebtors.CheckObject(se.RowObject);
                    break;
                case CheckState.Unchecked:
                    dlvDebtors.UncheckObject(se.RowObject);
                    break;
                case CheckState.Indeterminate:
                    dlvDebtors.CheckIndeterminateObject(se.RowObject);
                    break;
            }
        }

        private void cmiOpenDebtor_Click(object sender, EventArgs e)
        {
            dlvDebts_MouseDoubleClick(sender, null);
        }

        private void CreateSuitByPeriod(Debtor debtor, NoWastedDebtPeriod period)
        {
            // Overwrites the debtor's sums and period with the chosen period, widened to whole
            // months. This is the same object as the list row, so the row shows these values until
            // UpdateDebtor reloads it.
            debtor.DebtSum = period.debt_sum;
            debtor.DutySum = period.duty;
            debtor.PaymentPeriodStart = _presenter.SuitService.BegOfMonth(period.first_month);
            debtor.PaymentPeriodEnd = _presenter.SuitService.EndOfMonth(period.last_month);
            // The period carries the debtor into the manual suit-creation view.
            period.debtor = debtor;
            _presenter.OpenCreateSuitManualView(period);
        }

        private void miPeriod_Click(object sender, EventArgs e)
        {
            // The Tag holds the period, and DoCreateSuit has already set its suit type.
            NoWastedDebtPeriod np = (sender as ToolStripMenuItem).Tag as NoWastedDebtPeriod;
            if (np == null)
                return;

            Debtor ds = GetCurrentDebtor();
            if (ds == null)
                return;

            CreateSuitByPeriod(ds, np);
        }

        /// <summary>
        /// Создание первого судебного иска
        /// </summary>
        /// <param name="suitType">Тип первого судебного акта</param>
        /// <param name="Position">Позиция кнопки выбора свободного периода для долга</param>
        private void DoCreateSuit(string suitType, Point Position)
        {
            // Any suit type string other than "writ statement" creates a plea statement. With no
            // free periods a message is shown. With one period that is not earmarked, creation
            // starts at once.
            Debtor debtor = GetCurrentDebtor();
            if (debtor == null)
                return;
            IEnumerable<NoWastedDebtPeriod> nwdp = _presenter.GetNoWastedPeriods(debtor.AccountId, addressPanel.CurrentHeatRegion.Id);
            if (nwdp.Count() == 0)
            {
                Informant.ShowCancel("Нет периодов для формирования данного иска.", ButtonsSet.Ok);
                return;
            }

            if (nwdp.Count() == 1)
            {
                NoWastedDebtPeriod period = nwdp.ToList()[0];
                if (!period.is_earmarked)
                {
                    period.suit_type = suitType == "writ statement" ? ESuitType.estWritStatement : ESuitType.estPleaStatement;
                    CreateSuitByPeriod(debtor, period);
                }
                else
                    Informant.ShowCancel("Дебет на лицевом в карантине!", ButtonsSet.Ok);
                return;
            }

            // With several periods, a menu is built with numbered entries such as "1. с <first> по
            // <last> - <kind>". Each entry carries its period in Tag. The menu is centred on
            // Position and shown 9 pixels higher.
            int ix = 0;
            cmPeriods.Items.Clear();
            foreach (NoWastedDebtPeriod item in nwdp)
            {
                item.suit_type = suitType == "writ statement" ? ESuitType.estWritStatement : ESuitType.estPleaStatement;
                ix++;
                ToolStripMenuItem mi = new ToolStripMenuItem(string.Format("{0}. с {1} по {2} - {3}", ix, item.first_month.ToShortDateString(), item.last_month.ToShortDateString(), item.missed));
                mi.Tag = item; mi.Click += new System.EventHandler(this.miPeriod_Click);
                cmPeriods.Items.Add(mi);
            }
            cmPeriods.Show(new Point(Position.X - cmPeriods.Width / 2, Position.Y - 9));
        }

        private void cmiCreateWritStatement_Click(object sender, EventArgs e)
        {
            // The mouse position at click time anchors the period menu near the clicked item.
            DoCreateSuit("writ statement", Control.MousePosition);
        }

        private void cmiCreateSuitStatement_Click(object sender, EventArgs e)
        {
            DoCreateSuit("suit statement", Control.MousePosition);
        }
        
        private void cmiRefreshDebtor_Click(object sender, EventArgs e)
        {
            UpdateDebtor();
        }

        private void miSuitType_Click(object sender, EventArgs e)
        {
            // Takes the period from the focused row of the periods list, not from a menu Tag.
            NoWastedDebtPeriod period = (NoWastedDebtPeriod) (dlvNoWastedPeriods.FocusedItem as OLVListItem).RowObject;
            if (period == null)
                return;
            // Earmarked (quarantined) periods cannot start a suit.
            if (period.is_earmarked)
            {
                Informant.ShowCancel("Дебет на лицевом в карантине!", ButtonsSet.Ok);
                return;
            }

            Debtor debtor = GetCurrentDebtor();
            if (debtor == null)
                return;

            // The Tag strings set in dlvNoWastedPeriods_MouseDoubleClick decide the suit type. Any
            // value other than "writ statement" gives a plea statement.
            string reason = (sender as System.Windows.Forms.ToolStripMenuItem).Tag.ToString();
            if (reason == "writ statement")
                period.suit_type = ESuitType.estWritStatement;
            else
                period.suit_type = ESuitType.estPleaStatement;
            CreateSuitByPeriod(debtor, period);
        }

        private void dlvNoWastedPeriods_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The focused period row needs a selected debtor before the two-entry statement menu
            // is built.
            OLVListItem li = dlvNoWastedPeriods.FocusedItem as OLVListItem;
            NoWastedDebtPeriod np = (NoWastedDebtPeriod)li.RowObject;
            if (np == null)
                return;
            Debtor ds = GetCurrentDebtor();
            if (ds == null)
            {
                Informant.ShowCancel("Выделите курсором требуемый адрес!", ButtonsSet.Ok);
                return;
            }
            // The menu is rebuilt on each use, because DoCreateSuit fills the same cmPeriods with
            // period entries.
            cmPeriods.Items.Clear(); // Заявление о вынесении суд.приказа
            ToolStripMenuItem mi1 = new ToolStripMenuItem("Заявление о вынесении судебного приказа");
            mi1.Tag = "writ statement";
            mi1.Click += new System.EventHandler(this.miSuitType_Click);
            cmPeriods.Items.Add(mi1);
            ToolStripMenuItem mi2 = new ToolStripMenuItem("Исковое заявление");
            mi2.Tag = "suit statement";
            mi2.Click += new System.EventHandler(this.miSuitType_Click);
            cmPeriods.Items.Add(mi2);
            cmPeriods.Show(new Point(Control.MousePosition.X - cmPeriods.Width / 2, Control.MousePosition.Y - 9));
        }

        private void dlvNoWastedPeriods_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (dlvNoWastedPeriods.FocusedItem == null)
                    return;
                // The menu opened by the double-click handler is placed at the mouse. For keyboard
                // use, the mouse is moved 150 pixels right of the focused row first so the menu
                // appears next to it.
                Point po = dlvNoWastedPeriods.PointToScreen(dlvNoWastedPeriods.FocusedItem.Position);
                po.X += 150;
                Cursor.Position = po;
                dlvNoWastedPeriods_MouseDoubleClick(sender, null);
            }
        }

        private void cmiSetAllCheckedState_Click(object sender, EventArgs e)
        {
            // Updates are batched so every row is repainted once at the end.
            dlvDebtors.BeginUpdate();
            foreach (object itm in dlvDebtors.Items)
            {
                OLVListItem li = (OLVListItem)itm;
                Debtor dbt = (Debtor) li.RowObject;
                if (dbt == null)
                {
                    continue;
                }
                CheckState cs = li.CheckState;
                /*
                 * Пометерь (с фильтром) : all_check_mode => true
                 * Снять пометки          : all_check_mode => false
                 */
                if (!all_check_mode)
                    cs = li.CheckState == CheckState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
                else if ((cbMCountFromTo.Checked ? nudMinSumFromTo.Value : nudMinSumFrom.Value) <= dbt.NoWasteBalance)
                    cs = li.CheckState == CheckState.Indeterminate ? CheckState.Indeterminate : CheckState.Checked;

                // Если выставлять будем то нет смысла...
                if (!li.CheckState.Equals(cs))
                {
                    switch (cs)
                    {
                        case CheckState.Checked:
                            dlvDebtors.CheckObject(li.RowObject);
                            break;
                        case CheckState.Unchecked:
                            dlvDebtors.UncheckObject(li.RowObject);
                            break;
                        case CheckState.Indeterminate:
                            dlvDebtors.CheckIndeterminateObject(li.RowObject);
                            break;
                    }
                }
            }
            dlvDebtors.EndUpdate();
            // Flips the mode and caption, so the next click does the opposite.
            SetAllCheckMode(!all_check_mode);
        }

        #endregion Ассистенты (2-й список), главное меню

        #region Параметры фильтра
        private void OnFilterModeCheck(object sender, EventArgs e)
        {
            // The Tag tells the two check boxes apart: "1" is the from–to range and "2" is the
            // open-ended "from" mode.
            CheckBox se = (sender as CheckBox);
            bool eanbled = se.Checked;
            if (se.Tag.ToString() == "1")
            {
                lbMCountFromTo.Enabled = eanbled;
                lbMCountTo.Enabled = eanbled;
                lbMinSumFromTo.Enabled = eanbled;
                nudMCountFrom.Enabled = eanbled;
                nudMCountTo.Enabled = eanbled;
                nudMinSumFromTo.Enabled = eanbled;
                // Turning on the range mode re-applies the link that starts the "from" months one
                // above the range's upper bound.
                if (eanbled)
                    nudMCountTo_ValueChanged(nudMCountTo, null);
                    
            }
            else
            {
                lbMCountFrom.Enabled = se.Checked;
                nudMCountFrom_2.Enabled = se.Checked;
                lbMinSumFrom.Enabled = se.Checked;
                nudMinSumFrom.Enabled = se.Checked;
            }
        }

        /// <summary>
        /// Устанавливает действия фильтра для дебиторов, заданные по умолчанию
        /// </summary>
        private void SetDefaultFilterParameters()
        {
            // The from–to mode starts off with 2 to 6 months and 5000. The "from" mode starts on
            // with 1 month and 100.
            dlvDebtors.AdditionalFilter = null;
            cbAbonentType.SelectedIndex = 0;
            cbMCountFromTo.Checked = false;
            nudMCountFrom.Value = 2;
            // Setting 6 fires nudMCountTo_ValueChanged, which sets nudMCountFrom_2 to 7. The line
            // below then resets it to 1, so the two lines must stay in this order.
            nudMCountTo.Value = 6;
            nudMinSumFromTo.Value = 5000;
            cbMCountFrom.Checked = true;
            nudMCountFrom_2.Value = 1;
            nudMinSumFrom.Value = 100;
            rbByTotalDebt.Checked = true;
            cbPassportMode.SelectedIndex = 0;
            // Reloads contract statuses and debit types, which also clears the debit type
            // selection.
            Fill_DebitContractStatus();
            GetDebitTypes();
            // Setting Checked raises CheckedChanged only when the value changes. The explicit call
            // makes the enabled state of the range controls match in every case.
            OnFilterModeCheck(cbMCountFromTo, null);
        }

        #endregion Параметры фильтра

        #region События на панелях параметров

        private void nudMCountTo_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the open-ended mode starting just past the range: an upper bound of 6 sets
            // "from" to 7.
            nudMCountFrom_2.Value = nudMCountTo.Value + 1;
        }

        #endregion События на панелях параметров

        #region Параметры пользователя

        private bool ValidateFilterParameters()
        {
            bool Ret = false;
            // At least one mode must be on. When both are on, the range's upper bound must be
            // below the open-ended lower bound: 6 and 7 pass, while 6 and 6 are rejected.
            if (!cbMCountFromTo.Checked && !cbMCountFrom.Checked)
                Informant.ShowWarning("Ошибка в параметре фильтра.", "Укажите хотя бы один режим фильтра!", ButtonsSet.Ok);
            else if ((cbMCountFromTo.Checked && cbMCountFrom.Checked) && nudMCountTo.Value >= nudMCountFrom_2.Value)
            {
                Informant.ShowWarning("Ошибка в параметре фильтра  ([До] >= [От]).", "При выборе двойного режима фильтра, периоды не должны пересекаться!", ButtonsSet.Ok);
            }
            else
                Ret = true;
            return Ret;
        }
        #endregion Параметры пользователя

        #region addressPanel
        private void addressPanel_AccountFullNumberSelected(object sender, EventArgs e)
        {
            var selectedAdressAccountFullNumber = addressPanel.AccountFullNumber;
            // The responsible tenant's name is looked up only for a real account. With an account
            // id of 0, the label just takes the current title.
            if (selectedAdressAccountFullNumber.AccountId != 0)
            {
                var dd = _presenter.SuitService.GetAccountByFullnumber(selectedAdressAccountFullNumber.FullNumber);
                base.ViewTitle = string.Format("Список должников, ответственный квартиросъёмщик: {0}",
                    dd != null ? dd.account_fio : string.Empty);
            }
            lblTitle.Text = base.ViewTitle;
        }

        private void addressPanel_AddressChanged(object sender, EventArgs e)
        {
            // The title shows the selected address object, and the label copies it.
            base.ViewTitle = string.Format("Список должников: {0}", addressPanel.SelectedAddress.AddressObject);
            lblTitle.Text = base.ViewTitle;
        }

        private void addressPanel_AddresHasNotAccountFullNumber(object sender, EventArgs e)
        {
            var selectedAdressAccountFullNumber = addressPanel.AccountFullNumber;
            // An address without an account number updates the title the same way as an address
            // change.
            if (selectedAdressAccountFullNumber.AccountId <= 0)
            {
                addressPanel_AddressChanged(sender, e);
            }
        }
        #endregion addressPanel

        private void btHide_Click(object sender, EventArgs e)
        {
            // The picker goes back to the default address before the view is hidden.
            addressPanel.SelectDefaultAddress();
            HideView();
        }

        private void btbDebtTypes_MouseHover(object sender, EventArgs e)
        {
            string sst = string.Empty;
            // The tooltip lists the types only when more than one is selected, one "code - name"
            // per line. One type already fits in the box's own caption. Otherwise the text is
            // empty.
            if (_CheckedDebitTypes.Count > 1)
                foreach (DebitType dt in _CheckedDebitTypes)
                    sst = string.Format("{0}{1}{2}", sst, (string.IsNullOrEmpty(sst) ? string.Empty : Environment.NewLine),
                        string.Format("{0} - {1}", dt.Code, dt.Name));
            toolTipForm.ToolTipTitle = "Выбраны следующие значения:"; 
            toolTipForm.SetToolTip(btbDebtTypes, sst);
        }
    }
}
