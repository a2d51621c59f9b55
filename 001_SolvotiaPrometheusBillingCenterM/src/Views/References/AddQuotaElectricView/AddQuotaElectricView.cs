/*
 * Edits electric quotas for the heat region of the chosen address and for one selected service.
 * OnLoad sets up the filters, and every change to address, service or date filter, and the refresh
 * button, rebuilds the list through FillQuotaList, which makes one group per utility with a gray
 * add-new row at its top. Selecting a row puts that row's QuotaElectric into _quota, picks the
 * editor state (StateAdd, StateEdit or StateLock) and pushes the values into the controls through
 * FillQuotaDetails. Saving runs ValidateField, which writes the controls back into _quota before
 * the quota service is called. The presenter must be injected before OnLoad, because every data
 * access goes through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaElectricView
{
    [SmartPart]
    public partial class AddQuotaElectricView
        : PrometheusView, IAddQuotaElectricView
    {
        /// <summary>
        /// Starts as an empty Service because StateEdit reads IsHigherQuotaPermit from it. During
        /// OnLoad, list refreshes (and so StateLock) run before any service is selected.
        /// </summary>
        private Service _service = new Service();
        private List<Service> _services;
        private AddQuotaElectricViewPresenter _presenter;
        /// <summary>
        /// Holds the quota being edited. For a listed row it is the same object as the row's Tag,
        /// so ValidateField changes the listed object in place before the save reaches the service.
        /// </summary>
        private QuotaElectric _quota = new QuotaElectric();

        public AddQuotaElectricView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder creates a fresh presenter and passes it through this setter. The setter
        /// links the presenter back to the view. The presenter is disposed in Dispose.
        /// </summary>
        [CreateNew]
        public AddQuotaElectricViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Called before the rest of OnLoad, because every step below reads services from the
            // presenter.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            #region Инициализация основных контролов

            // ограничения на установку значений в DateTimePicker
            Base.ControlDateTimeLimitSet(dtPeriodStartDate);
            Base.ControlDateTimeLimitSet(dtPeriodEndDate);
            Base.ControlDateTimeLimitSet(dtFilterStart);
            Base.ControlDateTimeLimitSet(dtFilterEnd);

            // Starts the filter on the day after the last charge date, for example 31.07 → 01.08.
            // Each assignment raises dtFilterDate_ValueChanged, which snaps the start to the first
            // of the month and refreshes the list.
            dtFilterStart.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            dtFilterEnd.Value = dtFilterStart.Value;
            // The designer leaves this box checked, so clearing it here raises CheckedChanged.
            // That disables both filter pickers and refreshes the list, so the list opens with no
            // date filter.
            cbDateFilterEnable.Checked = false;

            // добавляем  панель с адресами
            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            // The cast needs the account picker service to implement IAddressPanelService;
            // otherwise it throws InvalidCastException.
            addressPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            addressPanel.IsAutoShowAddressStripHouse = false;

            // добавляем услугу
            _services =
                _presenter.GetServiceService.GetServiceses(null)
                          .Where(s => s.Id >= 300 && s.Id <= 306)
                          .ToList();
            // Only services with Id from 300 through 306 inclusive are offered. The combo is
            // sorted, so index 0 is the first item in sort order. Setting SelectedIndex raises
            // cbService_SelectedIndexChanged, which sets _service and loads the list.
            cbService.Items.AddRange(_services.ToArray());
            if (cbService.Items.Count > 0)
            {
                cbService.SelectedIndex = 0;
            }
            else
            {
                Informant.ShowInformation("НЕТ ни одной услуги");
            }

            // nudQuotaValueHigher is disabled in the designer; this gives the computed field the
            // normal window background.
            nudQuotaValueHigher.BackColor = SystemColors.Window;

            #endregion
        }

        #region Обработчики формы

        private void bntFilterRefresh_Click(object sender, EventArgs e)
        {
            FillQuotaList();
        }

        private void cbFilterDateEnable_CheckedChanged(object sender, EventArgs e)
        {
            // FillQuotaList reads this checkbox to choose between the filter range and the full
            // range.
            dtFilterStart.Enabled = cbDateFilterEnable.Checked;
            dtFilterEnd.Enabled = cbDateFilterEnable.Checked;
            FillQuotaList();
        }

        /// <summary>
        /// Выбрана услуга
        /// </summary>
        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            _service = (Service)cbService.SelectedItem;
            FillQuotaList();
        }

        /// <summary>
        /// Выбран адрес из адресной строки
        /// </summary>
        private void addressPanel_AddressChanged(object sender, EventArgs e)
        {
            FillQuotaList();
        }

        private void dtFilterDate_ValueChanged(object sender, EventArgs e)
        {
            // Snaps the start to the first day of its month, for example 16.07.2013 → 01.07.2013.
            // The assignment can raise this handler again; the second pass finds nothing to
            // change. The end date is not snapped: FillQuotaList derives the end of the range from
            // it.
            dtFilterStart.Value = new DateTime(dtFilterStart.Value.Year, dtFilterStart.Value.Month, 1);
            // проверка на конец периода
            if (dtFilterEnd.Value < dtFilterStart.Value)
            {
                dtFilterEnd.Value = dtFilterStart.Value;
                Informant.ShowWarning("Не правильно указан период в фильтре. Конечная дата Не должна быть меньше начальной.", ButtonsSet.Ok);
            }

            FillQuotaList();
        }

        #endregion

        /// <summary>
        /// Заполнить список нормативов
        /// </summary>
        private void FillQuotaList()
        {
            // Every exit below ends with a matching EndUpdate.
            lvQuota.BeginUpdate();
            // With no heat region, the items are left as they are and only StateLock runs.
            HeatRegion heatRegion = addressPanel.CurrentHeatRegion;
            // если адрес указан
            if (heatRegion != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Resets the selection so that the StateLock at the end judges a blank quota.
                _quota = new QuotaElectric();

                // добавляем элементы - группы
                int utilitiesCount = 0;
                lvQuota.Items.Clear();
                // A null result leaves the list empty and skips StateLock.
                IEnumerable<Utility> utilitiesBySet = _presenter.GetIUtilityService.GetUtilityService(_service);
                if (utilitiesBySet == null)
                {
                    Cursor.Current = Cursors.Default;
                    lvQuota.EndUpdate();
                    return;
                }
                foreach (Utility utility in utilitiesBySet)
                {
                    ListViewGroup lvg = lvQuota.Groups.Add(utility.Id.ToString(), utility.Name);
                    lvg.Tag = utility;
                    utilitiesCount++;

                    // добавляем строку для добавления нового норматива
                    ListViewItem lviAddQuota = lvQuota.Items.Add(Base.HeaderForAddNew);
                    lviAddQuota.ForeColor = System.Drawing.Color.Gray;
                    var quotaElectricNew = new QuotaElectric();
                    quotaElectricNew.Utility = utility;
                    lviAddQuota.Tag = quotaElectricNew;
                    lviAddQuota.Group = lvg;

                    // The default range is Base.DatePeriodStart to Base.DatePeriodMax. With the
                    // filter on, the end is one month after dtFilterEnd minus a day: end picker
                    // 01.09.2013 → 30.09.2013. The picker shows only MM.yyyy, but its day still
                    // counts: 15.09 → 14.10.
                    DateTime startDate = Base.DatePeriodStart;
                    DateTime endDate = Base.DatePeriodMax;
                    if (cbDateFilterEnable.Checked)
                    {
                        startDate = dtFilterStart.Value;
                        DateTime filterEnd = dtFilterEnd.Value;
                        endDate = filterEnd.AddMonths(1).AddDays(-1);
                    }

                    // получаем нормативы
                    IEnumerable<QuotaElectric> quotasList =
                        _presenter.GetQuotaService.GetElectricQuotas(
                            addressPanel.SelectedText,
                            utility,
                            _service,
                            heatRegion,
                            startDate,
                            endDate);

                    // добавляем нормативы
                    foreach (QuotaElectric quota in quotasList)
                    {
                        // The service and utility are attached to each loaded quota so a later
                        // save carries them.
                        quota.Service = _service;
                        quota.Utility = utility;
                        ListViewItem lvi = lvQuota.Items.Add(quota.Address);
                        lvi.SubItems.Add(quota.GetPeriod);
                        lvi.SubItems.Add("от " + quota.FlatCountMin + " до " + quota.FlatCountMax);
                        lvi.SubItems.Add("от " + quota.RegCountMin + " до " + quota.RegCountMax);
                        lvi.SubItems.Add(quota.GetFullQuantity);
                        // Stored values below the control's Minimum are shown blank, as unset. The
                        // same rule applies in FillQuotaDetails.
                        lvi.SubItems.Add(quota.IncreasingFactor < nudIncreasingFactor.Minimum
                                            ? string.Empty
                                            : quota.IncreasingFactor.ToString());
                        lvi.SubItems.Add(quota.QuantityHigher < nudQuotaValueHigher.Minimum
                                            ? string.Empty
                                            : quota.GetFullQuantityHigher);
                        lvi.SubItems.Add(quota.GetTransactionRegisterIdToString);
                        lvi.Tag = quota;
                        lvi.Group = lvg;
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            // Runs after each rebuild. Nothing is selected then, so StateEdit(false) disables
            // every editor control.
            StateLock();

            lvQuota.EndUpdate();
        }

        private void lvQuota_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // редактирование
            if (lvQuota.SelectedItems.Count > 0)
            {
                _quota = (QuotaElectric)lvQuota.SelectedItems[0].Tag;

                // новый
                if (lvQuota.SelectedItems[0].Text == Base.HeaderForAddNew)
                {
                    // A new quota defaults to one month starting the day after the last charge
                    // date: 31.07.2013 → 01.08.2013 to 31.08.2013. These dates are written onto
                    // the add row's shared Tag object.
                    _quota.StartDate = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
                    _quota.EndDate = _quota.StartDate.AddMonths(1).AddDays(-1);
                    if (lvQuota.Items.Count == 0)
                    {
                        Informant.ShowInformation("Для создания норматива необходимо привязать благоустройство к услуге. Обратитесь к разработчикам.");
                        return;
                    }

                    StateAdd();
                }
                else
                {
                    // For existing rows, StateEdit(true) still locks fields whose dates are
                    // already closed.
                    StateEdit(true);
                }
            }
            else
            {
                // On deselection, a blank quota is locked and its defaults are shown.
                _quota = new QuotaElectric();
                StateLock();
            }
            // Always runs, so the controls mirror _quota. Setting numQuotaValue.Value inside it
            // raises QuotaControlsValue_Set.
            FillQuotaDetails();
            Cursor.Current = Cursors.Default;
        }

        private void listViewQuota_DoubleClick(object sender, EventArgs e)
        {
            if (lvQuota.SelectedItems.Count > 0 && lvQuota.SelectedItems[0].Text == Base.HeaderForAddNew)
            {
                // Replaces _quota with a fresh object, which drops the dates set on selection, and
                // then copies the utility back from the row's Tag.
                buttonNew_Click(null, new EventArgs());
                _quota.Utility = ((QuotaElectric)lvQuota.SelectedItems[0].Tag).Utility;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Clearing the selection raises lvQuota_SelectedIndexChanged, which shows a blank,
            // locked editor.
            lvQuota.SelectedItems.Clear();
        }

        private void btnSaveQuota_Click(object sender, EventArgs e)
        {
            if (ValidateField())
            {
                // Confirmation is asked only for an existing quota whose start is after the last
                // charge date. Declining reloads the list from the service, which replaces the
                // objects already changed by ValidateField.
                if (!_quota.IsNew && _quota.StartDate > _presenter.GetSettingService.GetLastChargeDate)
                {
                    // вопрос-подтверждение
                    if (!MessageBoxConstant.SaveEditConfirm("Внимание! Вы изменяете существующий норматив, по нему уже могут быть начисления", "норматив"))
                    {
                        FillQuotaList();
                        return;
                    }
                }

                // The service's returned text is collected, and an exception's message is appended
                // to it. An empty result means success; anything else is shown as an abort
                // message.
                string ret = String.Empty;
                try
                {
                  ret += _presenter.GetQuotaService.SaveQuotaElectric(_quota);
                }
                catch (Exception error)
                {
                  ret += "; \r\n Exception.Message ="+error.Message;
                }
                if (ret == String.Empty)
                {
                    FillQuotaList();
                }
                else
                {
                    MessageBoxConstant.AddAbort("норматива", ret);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBoxConstant.DeleteConfirm("норматива"))
            {
                // A new, unsaved quota cannot be deleted, so the user is asked to choose a stored
                // one.
                if (!_quota.IsNew)
                {
                    _presenter.GetQuotaService.DeleteQuotaElectric(_quota);
                    FillQuotaList();
                    return;
                }

                Informant.ShowInformation("Пожалуйста выберите один норматив.");
            }
        }

        private void btnSetMonth_Click(object sender, EventArgs e)
        {
            // Makes the editor period one whole month: start 17.03 → 01.03 to 31.03.
            dtPeriodStartDate.Value = dtPeriodStartDate.Value.AddDays(1 - dtPeriodStartDate.Value.Day);
            dtPeriodEndDate.Value = dtPeriodStartDate.Value.AddMonths(1).AddDays(-1);
        }
        /// <summary>
        /// Режим блокировки редактора
        /// </summary>
        private void StateLock()
        {
            StateEdit(false);
        }

        private void StateEdit(bool enable)
        {
            // Start-related fields stay editable only if the quota starts after the last charge
            // date and has no transaction register (Id below 1). The end date only needs EndDate
            // on or after that date. For example, with last charge 31.07, a quota from 01.07 to
            // 31.12 has a locked start and an editable end.
            bool dateEnable = _quota.StartDate > _presenter.GetSettingService.GetLastChargeDate && _quota.TransactionRegisterId < 1;
            bool dateEndEnable = _quota.EndDate >= _presenter.GetSettingService.GetLastChargeDate && _quota.TransactionRegisterId < 1;
            // The ternary equals dateEnable && enable, so StateEdit(false) always disables these
            // fields.
            numQuotaValue.Enabled = dateEnable ? enable : dateEnable;
            nudIncreasingFactor.Enabled = dateEnable ? enable : dateEnable;
            // Read-only when the service does not permit a higher quota; QuotaControlsValue_Set
            // then forces the value to Minimum.
            nudIncreasingFactor.ReadOnly = nudIncreasingFactor.Enabled && !_service.IsHigherQuotaPermit;
            numRegMin.Enabled = dateEnable ? enable : dateEnable;
            numRegMax.Enabled = dateEnable ? enable : dateEnable;
            numFlatMin.Enabled = dateEnable ? enable : dateEnable;
            numFlatMax.Enabled = dateEnable ? enable : dateEnable;
            dtPeriodStartDate.Enabled = dateEnable ? enable : dateEnable;
            dtPeriodEndDate.Enabled = dateEndEnable ? enable : dateEndEnable;
            btnSetMonth.Enabled = dateEnable ? enable : dateEnable;
            // Delete is also allowed for a closed quota that has a register Id above 0 and is
            // flagged CreatedAfterDbClose.
            btnDelete.Enabled = enable && (dateEnable || (_quota.TransactionRegisterId > 0 && _quota.CreatedAfterDbClose));
            btnSaveQuota.Enabled = enable;
            btnCancel.Enabled = enable;
        }

        /// <summary>
        /// Режим добавления нового норматива
        /// </summary>
        private void StateAdd()
        {
            // Unlocks every field, whatever the dates, because nothing is stored yet.
            numQuotaValue.Enabled = true;
            nudIncreasingFactor.Enabled = true;
            nudIncreasingFactor.Value = nudIncreasingFactor.Minimum;
            // Text is set as well as Value, because FillQuotaDetails may have blanked the text of
            // an earlier quota.
            nudIncreasingFactor.Text = nudIncreasingFactor.Value.ToString();
            numRegMin.Enabled = true;
            numRegMax.Enabled = true;
            numFlatMin.Enabled = true;
            numFlatMax.Enabled = true;
            dtPeriodStartDate.Enabled = true;
            dtPeriodEndDate.Enabled = true;
            btnSetMonth.Enabled = true;
            btnDelete.Enabled = false;
            btnSaveQuota.Enabled = true;
            btnCancel.Enabled = true;
        }
        /// <summary>
        /// Проверяет внесённые данные
        /// </summary>
        private bool ValidateField()
        {
            var validationResults = new List<string>();
            // Uses the last charge date of the current heat region, while the editor states use
            // the general GetLastChargeDate.
            DateTime lastChargeDate = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion);

            // проверка
            _quota.StartDate = dtPeriodStartDate.Value;
            _quota.EndDate = dtPeriodEndDate.Value;
            if (numQuotaValue.Value < 0)
            {
                validationResults.Add(string.Format("Поле '{0}' должно быть >= 0", labelQuota.Text));
            }
            if (nudQuotaValueHigher.Value < 0)
            {
                validationResults.Add(string.Format("Поле '{0}' должно быть >= 0", lblQuotaHigher.Text));
            }
            if (_quota.StartDate > _quota.EndDate)
            {
                validationResults.Add(string.Format("Выбран некорректный период"));
            }
            // The start-date check applies only to stored quotas whose start picker is enabled, so
            // locked starts are not reported.
            if (_quota.StartDate <= lastChargeDate && !_quota.IsNew && dtPeriodStartDate.Enabled)
            {
                validationResults.Add(string.Format("Нельзя изменить дату начала периода на меньшую или равную дате закрытия '{0}'", lastChargeDate.ToShortDateString()));
            }
            if (dtPeriodEndDate.Value.Date < lastChargeDate && !_quota.IsNew)
            {
                validationResults.Add(string.Format("Нельзя установить дату окончания периода меньше даты последнего начисления ({0})", lastChargeDate.ToShortDateString()));
            }
            if (_quota.StartDate > _quota.EndDate)
            {
                validationResults.Add("Выбран некорректный период");
            }
            // установлен ли для текущего норматива повышающий коэффициент
            if (nudIncreasingFactor.Minimum <= _quota.IncreasingFactor || _quota.IsNew)
            {
                if (string.IsNullOrEmpty(nudIncreasingFactor.Text))
                {
                    validationResults.Add(string.Format("Не заполнено поле \"{0}\"", lblIncreasingFactor.Text));
                }
            }

            // All problems are reported together, and no other field is written to _quota.
            if (validationResults.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("", validationResults);
                return false;
            }

            _quota.FlatCountMin = Convert.ToInt64(numFlatMin.Value);
            _quota.FlatCountMax = Convert.ToInt64(numFlatMax.Value);
            _quota.RegCountMin = Convert.ToInt64(numRegMin.Value);
            _quota.RegCountMax = Convert.ToInt64(numRegMax.Value);
            // Takes the first service group of the current heat region, which needs a non-null
            // region and at least one group.
            _quota.ServiceGroupId =
                _presenter.GetSettingService
                        .GetServiceGroupList(addressPanel.CurrentHeatRegion.Id)[0]
                        .Id;
            _quota.Quantity = numQuotaValue.Value;
            // Empty text is stored as Base.InvalidId; the display code shows a stored value blank
            // when it is below the control's Minimum.
            _quota.IncreasingFactor = string.IsNullOrEmpty(nudIncreasingFactor.Text)
                                          ? Base.InvalidId
                                          : nudIncreasingFactor.Value;
            _quota.QuantityHigher = string.IsNullOrEmpty(nudQuotaValueHigher.Text)
                                          ? Base.InvalidId
                                          : nudQuotaValueHigher.Value;
            _quota.Address = addressPanel.SelectedText;
            return true;
        }

        private void FillQuotaDetails()
        {
            dtPeriodStartDate.Value = _quota.StartDate;
            dtPeriodEndDate.Value = _quota.EndDate;
            // Raises QuotaControlsValue_Set, which recomputes the higher quota from the current
            // factor before the branch below sets the factor.
            numQuotaValue.Value = _quota.Quantity;
            if (_quota.IsNew)
            {
                nudIncreasingFactor.Value = nudIncreasingFactor.Minimum;
                // For a new quota, the stored higher quota is written last, after the factor reset
                // has raised a recalculation.
                nudQuotaValueHigher.Value = _quota.QuantityHigher;
                nudIncreasingFactor.Text = nudIncreasingFactor.Value.ToString();
                nudQuotaValueHigher.Text = nudQuotaValueHigher.Value.ToString();
            }
            else
            {
                // When the text is blanked, Value keeps whatever the previous quota left in it.
                if (_quota.IncreasingFactor < nudIncreasingFactor.Minimum)
                {
                    nudIncreasingFactor.Text = string.Empty;
                }
                else
                {
                    nudIncreasingFactor.Value = _quota.IncreasingFactor;
                    nudIncreasingFactor.Text = nudIncreasingFactor.Value.ToString();
                }
                
                if (_quota.QuantityHigher < nudQuotaValueHigher.Minimum)
                {
                    nudQuotaValueHigher.Text = string.Empty;
                }
                else
                {
                    nudQuotaValueHigher.Value = _quota.QuantityHigher;
                    nudQuotaValueHigher.Text = nudQuotaValueHigher.Value.ToString();
                }
            }

            tbTransactionRegisterId.Text = _quota.GetTransactionRegisterIdToString;
            numFlatMin.Value = _quota.FlatCountMin;
            numFlatMax.Value = _quota.FlatCountMax;
            numRegMin.Value = _quota.RegCountMin;
            numRegMax.Value = _quota.RegCountMax;
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            _quota = new QuotaElectric();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Установка значений для всей группы контролов для редактирования норматива
        /// </summary>
        private void QuotaControlsValue_Set(object sender, EventArgs e)
        {
            // Both wired controls are NumericEdit; any other sender would fail this cast.
            var numEdit = (NumericEdit)sender;

            var quotaValueFormatted = decimal.Round(numQuotaValue.Value, numQuotaValue.DecimalPlaces);
            var factorValueFormatted = decimal.Round(nudIncreasingFactor.Value, nudIncreasingFactor.DecimalPlaces);
            // The factor sender gets Minimum when read-only, or its rounded value; the quota
            // sender gets its rounded value. decimal.Round rounds a midpoint to even: factor 1.25
            // → 1.2, quota 2.345 → 2.34.
            var formattedValue = ReferenceEquals(nudIncreasingFactor, sender)
                                         ? nudIncreasingFactor.ReadOnly
                                               ? nudIncreasingFactor.Minimum
                                               : factorValueFormatted
                                         : quotaValueFormatted;

            // если необходимо, устанавливаем принудительно отформатированное значение сразу же
            if (!numEdit.Value.Equals(formattedValue))
            {
                // Assigning Value raises ValueChanged again. That pass finds the value already
                // formatted and only recomputes. For a read-only factor it recomputes with
                // Minimum, so the final higher quota uses the forced value.
                numEdit.Value = formattedValue;
            }

            // The higher quota is the product of the rounded values: 2.50 × 1.5 = 3.750.
            nudQuotaValueHigher.Value = quotaValueFormatted * factorValueFormatted;
        }
    }
}
