/*
 * Edits an act that holds a recalculation factor, a date period, a service, quota-type and utility
 * filters, a company and a list of addresses. OnLoad fills the lookup combos once from presenter
 * services. FillFormByRecalculationActId then loads an act into the controls and locks them when
 * the act's register date is not after the last charge date. buttonSaveAct_Click validates the
 * form, copies the controls back into the act, saves it and rewrites its address list. The lookup
 * lists kept in fields are searched later by id or display name, so OnLoad must run before an act
 * is shown; ShowRecalculationByFactor keeps that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.BillingCenterModule.Interface.EventArgs;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Timer = System.Windows.Forms.Timer;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using EventArgs = System.EventArgs;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorEditorView
{
    [SmartPart]
    internal partial class RecalculationByFactorEditorView : PrometheusView, IRecalculationByFactorEditorView
    {
        /// <summary>
        /// Guards OnLoad so the combos are filled only once, even though ShowRecalculationByFactor
        /// calls OnLoad again for each act shown.
        /// </summary>
        private bool _isViewLoaded = false;
        /// <summary>
        /// Holds the companies in the same order as the display strings in cbRootCompanyAll. The
        /// combo stores names only, so the selected company is found again by matching
        /// FullNameForControl.
        /// </summary>
        private List<CompanyObject> _rootCompanys;
        private List<Service> _services;
        private List<RecalculationReason> _recalculationReasons;
        /// <summary>
        /// The act currently being edited; it is replaced by a reloaded copy during a save.
        /// </summary>
        private RecalculationAct _recalculationAct;
        private List<QuotaType> _quotaTypes;
        private List<Utility> _utilities;

        #region Инициализация...

        /// <summary>
        /// Injected by the object builder as a new presenter. The setter also points the
        /// presenter's View back at this form, which later presenter calls rely on.
        /// </summary>
        [CreateNew]
        public RecalculationByFactorEditorViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        private RecalculationByFactorEditorViewPresenter _presenter;

        public RecalculationByFactorEditorView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Everything runs only on the first call; later calls return without touching the form or
        /// calling base.OnLoad again.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!_isViewLoaded)
            {
                // The presenter is told the view is ready before any of its services are used
                // below.
                _presenter.OnViewReady();
                
                base.OnLoad(e);
                ViewTitle = labelTitle.Text;
                
                Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtFactorDateEnd);
                Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtFactorDateStart);
                Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtRegisterDate);
                // The default period starts the day after the last charge date and runs one month
                // less a day. If the last charge date is the last day of a month, this gives the
                // whole next month, which fits the single-month rule in ValidateForm.
                dtFactorDateStart.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
                dtFactorDateEnd.Value = dtFactorDateStart.Value.AddMonths(1).AddDays(-1);

                // Both address pickers share the presenter's settings and account picker services.
                // The cast requires that service to also implement IAddressPanelService.
                addressPanel.ServiceSettingService = _presenter.GetSettingService;
                addressPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
                addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
                addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

                #region Комбо

                cbService.Items.Clear();
                _services = new List<Service>();
                foreach (Service service in _presenter.GetServiceService.GetServiceses().ToList())
                {
                    // Obsolete and virtual services are left out, so an existing act whose service
                    // is one of them shows no service selected.
                    if (service.IsObsolete == false && service.IsVirtual == false)
                    {
                        _services.Add(service);
                    }
                }
                cbService.Items.AddRange(_services.ToArray());
                FillRootCompanyList();

                cbRecalculationReason.Items.Clear();
                _recalculationReasons = _presenter.GetRegisterService.GetRecalculationReasons();
                foreach (var recalculationReason in _recalculationReasons)
                {
                    // Only reasons marked for factor recalculation are offered. The default reason
                    // is selected if it is among them; otherwise nothing is selected.
                    if (recalculationReason.IsForFactor)
                    {
                        cbRecalculationReason.Items.Add(recalculationReason);
                        if (recalculationReason.Id == RecalculationReason.DefaultRecalculationReasonId)
                        {
                            cbRecalculationReason.SelectedIndex = cbRecalculationReason.Items.Count - 1;
                        }
                    }
                }

                #region Благоустройство и тип норматива

                // A combined "union" utility is placed first, ahead of the utilities from the
                // service.
                _utilities = new List<Utility>() {Utility.GetUnionUtility()};
                _utilities.AddRange(_presenter.GetUtilityService.GetUtilities());
                cbFilterUtility.Items.AddRange(_utilities.ToArray());

                _quotaTypes = new List<QuotaType>();
                // The combined quota type without counters is placed first, and one-shot quota
                // types are skipped.
                _quotaTypes.Add(QuotaType.GetUnionWithoutCounterQuotaType());
                foreach (QuotaType qt in _presenter.GetQuotaService.GetQuotaTypes())
                {
                    if (qt.IsOneShot == false)
                    {
                        _quotaTypes.Add(qt);
                    }
                }
                cbFilterQuotaType.Items.AddRange(_quotaTypes.ToArray());

                #endregion

                _isViewLoaded = true;

                cbIsReverse4yearRecalculation.Checked = false;
                #endregion
            }
        }

        /// <summary>
        /// Loads companies of every non-insider type for the current heat region. The combo items
        /// are plain strings, so _rootCompanys keeps the matching objects in the same order.
        /// </summary>
        private void FillRootCompanyList()
        {
            cbRootCompanyAll.BeginUpdate();
            cbRootCompanyAll.Items.Clear();
            _rootCompanys = new List<CompanyObject>();
            foreach (CompanyObjectType companyObjectType in _presenter.GetCompanyObjectService.GetCompanyObjectTypes())
            {
                if ((companyObjectType.IsInsider == false))
                {
                    var companyObjects = _presenter.GetCompanyObjectService.GetCompanyObjectByType(companyObjectType, _presenter.GetSettingService.GetHeatRegion());
                    _rootCompanys.AddRange(companyObjects);

                    foreach (CompanyObject companyObject in companyObjects)
                    {
                        cbRootCompanyAll.Items.Add(companyObject.FullNameForControl);
                    }
                }
            }
            cbRootCompanyAll.EndUpdate();
        }
        #endregion

        /// <summary>
        /// Raised through the event broker on the UI thread. OnLoad is called first so the lookup
        /// lists exist before the act's values are matched against them.
        /// </summary>
        [EventSubscription("ShowRecalculationByFactorEditor", ThreadOption.UserInterface)]
        public void ShowRecalculationByFactor(object sender, RecalculationByFactorEventArgs eventArgs)
        {
            OnLoad(new EventArgs());
            FillFormByRecalculationActId(eventArgs.Data);
        }

        /// <summary>
        /// Loads the act with the given id and shows it. A new act gets an empty number and the
        /// default period; an existing one also gets its service, company and saved addresses. Edit
        /// locking is applied last.
        /// </summary>
        public void FillFormByRecalculationActId(long id)
        {
            listViewAddressList.Items.Clear();
            _recalculationAct = _presenter.GetAccountService.GetRecalculationFactorActById(id);

            #region FactDateStart...

            if (_recalculationAct.IsNew)
            {
                tbActNumber.Text = "";
                dtFactorDateStart.Value = dtFactorDateStart.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
                dtFactorDateEnd.Value = dtFactorDateStart.Value.AddMonths(1).AddDays(-1);
            }
            else
            {
                tbActNumber.Text = _recalculationAct.Number.ToString();
                dtFactorDateStart.Value = _recalculationAct.PeriodStartDate;
                dtFactorDateEnd.Value = _recalculationAct.PeriodEndDate;
            }

            #endregion

            dtRegisterDate.Value = _recalculationAct.RegisterDate;
            textBoxID.Text = _recalculationAct.Id.ToString();
            tbRecalculationFactor.Value = _recalculationAct.RecalculationFactor;
            tbNote.Text = _recalculationAct.Note;

            // Items are matched by id, not by reference, because the act's filter objects are
            // separate instances. If no id matches, Find returns null and nothing is selected.
            cbFilterQuotaType.SelectedItem = _quotaTypes.Find(q=>q.Id== _recalculationAct.FilterQuotaType.Id);
            cbFilterUtility.SelectedItem = _utilities.Find(u => u.Id == _recalculationAct.FilterUtility.Id);
            cbIsReverse4yearRecalculation.Checked = _recalculationAct.IsReverse4YearRecalculation;
                
            // If the act's reason is not in the loaded list, the default reason is used instead.
            var reason = (_recalculationReasons.Find(r => r.Id == _recalculationAct.RecalculationReason.Id) ?? 
                     _recalculationReasons.Find(r => r.Id == RecalculationReason.DefaultRecalculationReasonId));
                
            cbRecalculationReason.SelectedItem = reason;


            if (_recalculationAct.IsNew == false)
            {
                cbService.SelectedItem = _services.Find(s => s.Id == _recalculationAct.Service.Id);

                // Addresses are loaded into the act only for existing acts. Each list item keeps
                // its address object in Tag, while saving reads only the item text.
                _presenter.GetAccountService.FillRecalculationActByAddressObjects(_recalculationAct);
                foreach (var address in _recalculationAct.AddressObject)
                {
                    var lvs = listViewAddressList.Items.Add(address.AddressObject);
                    lvs.Tag = address;
                }

                // No company is selected if the act's company is not in the loaded list, for
                // example when it belongs to another heat region or is an insider type.
                var rootCompany = _rootCompanys.Find(r => r.CompanyObjectId == _recalculationAct.CompanyObjectId);
                cbRootCompanyAll.SelectedItem = rootCompany != null ? rootCompany.FullNameForControl : null;
            }
            StateSetEditMode();
        }

        /// <summary>
        /// Collects every problem into one message shown together, and returns false if there is
        /// any. Checked in order: act number, factor, service, company, single-month period, period
        /// limits, note length up to 250 trimmed characters, and whether the quota type is allowed
        /// for the service.
        /// </summary>
        private bool ValidateForm()
        {
            var sb = "";
            if (string.IsNullOrEmpty(tbActNumber.Text))
            {
                sb += String.Format("Не заполнено поле: '{1}'{0}", "\r\n", labelTransactionNumber.Text);
            }

            if (string.IsNullOrEmpty(tbRecalculationFactor.Text))
            {
                sb += String.Format("Не заполнено поле: '{1}'{0}", "\r\n", labelTransactionFactor.Text);
            }

            if (cbService.SelectedItem == null)
            {
                sb += String.Format("Не указано поле: '{1}'{0}", "\r\n", labelTransactionService.Text);
            }

            if (cbRootCompanyAll.SelectedItem == null)
            {
                sb += String.Format("Не указано поле: '{1}'{0}", "\r\n", labelTransactionCompany.Text);
            }

            // Start and end must share both year and month; the days inside that month are free.
            if (dtFactorDateStart.Value.Year != dtFactorDateEnd.Value.Year || dtFactorDateStart.Value.Month != dtFactorDateEnd.Value.Month)
            {
                sb += String.Format("Период реестра перерасчетов должен быть внутри одного месяца{0}", "\r\n");
            }

            // Editable acts have their period checked by the settings service, which returns
            // message text or an empty string. Locked acts only check that the start is not after
            // the end.
            if (_recalculationAct.IsNew || _recalculationAct.RegisterDate > _presenter.GetSettingService.GetLastChargeDate)
            {
                sb += _presenter.GetSettingService.VerificationPeriodForPrometheus(dtFactorDateStart.Value.Date, dtFactorDateEnd.Value.Date);
            }
            else
            {
                if (dtFactorDateStart.Value.Date > dtFactorDateEnd.Value.Date)
                {
                    sb += String.Format("Ошибка! дата '{1}' должно быть не больше даты '{2}'{0}", "\r\n", labelTransactionPeriodStart.Text, labelTransactionPeriosEnd.Text);
                }
            }

            if (tbNote.Text.Trim().Length > 250)
            {
                sb += String.Format("Длина текста в поле: '{1}' должна быть <= 250 символов{0}", "\r\n", labelNote.Text);
            }

            // Проверка типа норматива для услуги
            if (cbService.SelectedItem != null)
            {
                var service = (Service)cbService.SelectedItem;
                // The cast is unchecked. A null selection is treated as a quota type that is not
                // allowed and reported with a message.
                var quotaType = (QuotaType)cbFilterQuotaType.SelectedItem;

                // hasError becomes true when the choice is accepted, and the message below is
                // added only if it stays false. Counter quota is accepted outright for the two
                // heat-of-water services.
                bool hasError = quotaType != null && ( service.Id == Service.ServiceId2HeatOfWater || service.Id == Service.ServiceId52HeatOfWater) && quotaType.Id == QuotaType.GetCounterQuotaType().Id;
                var allowedQuotaTypes = _presenter.GetQuotaService.GetQuotaTypesToService(service);
                // The choice is accepted if it equals any quota type allowed for the service. The
                // combined type is also accepted, but only when the service has at least one
                // allowed type, because that test sits inside the loop.
                foreach (var allowedQuotaType in allowedQuotaTypes)
                {
                    if (quotaType != null && (allowedQuotaType.Id == quotaType.Id || quotaType.Id == QuotaType.GetUnionWithoutCounterQuotaType().Id))
                    {
                        hasError = true;
                        break;
                    }
                }

                if (hasError == false)
                {
                    sb += String.Format("Для услуги '{1}' выбранный тип норматива недопустим {0}", "\r\n", service.Name);
                }
            }


            if (!string.IsNullOrEmpty(sb))
            {
                Informant.ShowWarning(sb);
                return false;
            }
            return true;
        }

        /// <summary>
        /// An act can be edited when it is new, or when its register date is after the last charge
        /// date. Otherwise every input and the save button are disabled.
        /// </summary>
        private void StateSetEditMode()
        {
            var isEditingAllow = _recalculationAct.IsNew || _presenter.GetSettingService.GetLastChargeDate < _recalculationAct.RegisterDate;
            tbActNumber.ReadOnly = !isEditingAllow;
            tbRecalculationFactor.Enabled = isEditingAllow;
            dtRegisterDate.Enabled = isEditingAllow;
            dtFactorDateStart.Enabled = isEditingAllow;
            dtFactorDateEnd.Enabled = isEditingAllow;
            cbService.Enabled = isEditingAllow;
            cbFilterQuotaType.Enabled = isEditingAllow;
            cbFilterUtility.Enabled = isEditingAllow;
            cbRootCompanyAll.Enabled = isEditingAllow;
            cbRecalculationReason.Enabled = isEditingAllow;
            tbNote.ReadOnly = !isEditingAllow;
            listViewAddressList.Enabled = isEditingAllow;
            rbAddress.Enabled = isEditingAllow;
            addressPanel.Enabled = isEditingAllow;
            // The group picker also stays disabled unless the group radio button is checked.
            addressGroupPanel1.Enabled = isEditingAllow && rbAddressGroup.Checked;
            buttonAddAddress.Enabled = isEditingAllow;
            buttonDeleteAddress.Enabled = isEditingAllow;
            buttonSaveAct.Enabled = isEditingAllow;

            cbIsReverse4yearRecalculation.Enabled = isEditingAllow;
        }


        /// <summary>
        /// Saves in this order: validate, parse the number, copy the controls into the act, save
        /// the act, then replace its addresses with the list items. Any exception is shown as an
        /// error, and the form stays open.
        /// </summary>
        private void buttonSaveAct_Click(object sender, EventArgs e)
        {
            if (ValidateForm())
            {
                // Validation has already made sure a company is selected. When two companies share
                // a display name, the first one in the list is used.
                var companyObject = _rootCompanys.Find(r => r.FullNameForControl == cbRootCompanyAll.SelectedItem.ToString());
                int result;
                // This parse validates the number and gives the value that is stored. Commas are
                // turned into dots, and AllowDecimalPoint lets a text such as "12.0" through.
                if (!Int32.TryParse(tbActNumber.Text.Replace(',', '.'), NumberStyles.AllowDecimalPoint, new NumberFormatInfo { CurrencyDecimalSeparator = "." }, out result))
                {
                    Informant.ShowWarning("Номер акта имеет неверный формат или выходит за рамки допустимого диапазона");
                    tbActNumber.Focus();
                    tbActNumber.SelectAll();
                    return;
                }
                
                _recalculationAct.RegisterDate = dtRegisterDate.Value;
                _recalculationAct.PeriodStartDate = dtFactorDateStart.Value;
                _recalculationAct.PeriodEndDate = dtFactorDateEnd.Value;
                _recalculationAct.Number = result;
                _recalculationAct.Service = (Service)cbService.SelectedItem;
                _recalculationAct.RecalculationFactor = tbRecalculationFactor.Value;
                _recalculationAct.HeatRegion = _presenter.GetSettingService.GetHeatRegion();
                _recalculationAct.RecalculationReason = (RecalculationReason)cbRecalculationReason.SelectedItem;
                _recalculationAct.Note = tbNote.Text.Trim();
                _recalculationAct.FilterQuotaType = (QuotaType)cbFilterQuotaType.SelectedItem;
                _recalculationAct.FilterUtility = (Utility)cbFilterUtility.SelectedItem;
                _recalculationAct.IsReverse4YearRecalculation = cbIsReverse4yearRecalculation.Checked;
                try
                {

                    var result1 = _presenter.GetRegisterService.SaveRecalculationFactorAct
                        (_recalculationAct, companyObject);
                    // On success the returned string is the act's id. Any result containing
                    // "Error" stops the save before the addresses are touched.
                    if (result1.Contains("Error"))
                    {
                        MessageBoxConstant.AddAbort("реестра", result1);
                        return;
                    }

                    #region Адреса

                    // Keeps the address list the act held before saving. It is used to restore the
                    // addresses if adding the new ones fails.
                    var accounts = _recalculationAct.AddressObject;
                    // The old addresses are removed first, and the act is then reloaded by the id
                    // the save returned. The new addresses are attached to that reloaded act's id.
                    _presenter.GetRegisterService.DeleteAddressesFromRecalculationFactorAct(_recalculationAct.Id);
                    var idRecalculationAct = Convert.ToInt64(result1);
                    _recalculationAct = _presenter.GetAccountService.GetRecalculationFactorActById(idRecalculationAct);
                    _presenter.GetAccountService.FillRecalculationActByAddressObjects(_recalculationAct);

                    var resultS = string.Empty;
                    foreach (ListViewItem item in listViewAddressList.Items)
                    {

                        // Each list item's text is added to the act. An empty string means
                        // success, and the first non-empty result stops the loop.
                        resultS = _presenter.GetRegisterService.AddAddressToRecalculationFactorAct(
                            _recalculationAct.Id, item.Text);
                        if (resultS != string.Empty)
                        {
                            break;
                        }
                    }
                    if (resultS != string.Empty)
                    {
                        // On failure the addresses already added are removed and the earlier ones
                        // are put back, so the act keeps its old address list.
                        MessageBoxConstant.AddAbort("Перерасчета по коэффициенту", resultS);

                        _presenter.GetRegisterService.DeleteAddressesFromRecalculationFactorAct(_recalculationAct.Id);
                        foreach (Infrastructure.Interface.BusinessEntities.Common.Address acc in accounts)
                        {
                            _presenter.GetRegisterService.AddAddressToRecalculationFactorAct(
                                _recalculationAct.Id, acc.AddressObject);

                        }
                        return;
                    }
                    #endregion

                    MessageBoxConstant.AddCompleted("реестра");
                    _presenter.ReturnToRecalculationByFactorView();
                }
                catch (Exception ex)
                {
                    Informant.ShowError(ex);
                }
            }
        }

        private void listViewAddressList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewAddressList.SelectedItems.Count > 0)
            {
                // Shows the selected list address in the single-address picker.
                addressPanel.SelectedText = listViewAddressList.SelectedItems[0].Text;
            }
        }

        /// <summary>
        /// Adds either the single address from addressPanel or every house of the chosen address
        /// group to the list. An address counts as a duplicate if it equals a listed item or starts
        /// with a listed item followed by a comma; for example, "A, 3" is refused when "A" is
        /// listed.
        /// </summary>
        private void buttonAddAddress_Click(object sender, EventArgs e)
        {
            var sb = "";
            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(addressPanel.SelectedText))
                {
                    if (listViewAddressList.Items.Cast<ListViewItem>().ToList()
                        .Exists(item => item.Text == addressPanel.SelectedText ||
                                        addressPanel.SelectedText.StartsWith(item.Text + ",")))
                    {
                        Informant.ShowWarning("Попытка добавления дубликата адреса.");
                        return;
                    }

                    listViewAddressList.Items.Add(addressPanel.SelectedText);
                }
                else
                {
                    // Nothing is added when no address is chosen; the message is shown once at the
                    // end.
                    sb += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }

            }
            else // rbAddressGroup.Checked
            {
                var isDuplicateFind = false;
                // Each house from the group is added unless it is a duplicate. Duplicates are
                // skipped silently and reported together in one warning.
                var companyObject = _presenter.GetCompanyObjectService.GetHouseListByCompanyObject(addressGroupPanel1.SelectedAddressGroupText);
                listViewAddressList.BeginUpdate();
                foreach (string s in companyObject)
                {
                    string s1 = s;
                    if (listViewAddressList.Items.Cast<ListViewItem>().ToList()
                        .Exists(item => item.Text == s1 ||
                                        s1.StartsWith(item.Text + ",")))
                    {
                        isDuplicateFind = true;
                        continue;
                    }
                    listViewAddressList.Items.Add(s1);
                }
                if (isDuplicateFind)
                {
                    Informant.ShowWarning("Часть адресов не были добавлены, т.к. они уже присутствуют в списке");
                }
                listViewAddressList.EndUpdate();
                // The missing-group check comes after the loop, so the house list is already
                // fetched and processed before the empty-selection message is added.
                if (string.IsNullOrEmpty(addressGroupPanel1.SelectedAddressGroupText))
                {
                    sb += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            if (!string.IsNullOrEmpty(sb))
            {
                MessageBoxConstant.AddAbort("Адреса", sb);
            }
        }

        private void buttonDeleteAddress_Click(object sender, EventArgs e)
        {
            // The list allows one selection only, so at most one item is removed. The address
            // picker is reset afterwards.
            if (listViewAddressList.SelectedItems.Count > 0 && MessageBoxConstant.DeleteConfirm())
            {
                listViewAddressList.SelectedItems[0].Remove();
                addressPanel.SelectDefaultAddress();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _presenter.ReturnToRecalculationByFactorView();
        }

        /// <summary>
        /// Wired only to rbAddress. Because CheckedChanged also fires when rbAddress is cleared, it
        /// covers switching to the group button as well.
        /// </summary>
        private void RaidButton_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(true, false);
            }
            else if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(false, true);
            }
        }
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            addressPanel.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        private void helpService_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Доп. ограничения в перерасчетах", 
                "При расчете водоотведения для лс у которых начисление по счетчику перерасчет может быть создан только на весь месяц. Если перерасчет создан на несколько дней, то сумма перерасчета по счетчику =0");
        }

        private void helpQuota_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Доп. ограничения в перерасчетах", 
                "Ограничивает лс по типу норматива действующего на период перерасчета."+ "\r\n" +
                " При выборе услуги 'Подогрев воды' и типа 'Дифференцированный', предполагается что такой же норматив стоит и для 'ХВС на нужды ГВС'."+ "\r\n" +
                " А при выборе 'Водоотведение' и типа 'Дифференцированный', предполагается что такой же норматив стоит и для 'ХВС на нужды ГВС' и 'ХВС'");
        }

        private void helpUtility_Click(object sender, EventArgs e)
        {
            MessageBoxConstant.HelpInformation("Доп. ограничения в перерасчетах", "Ограничивает лс по благоустройству, действующему на период перерасчета");
        }

        /// <summary>
        /// Hides the view without returning to the list view, unlike Cancel.
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
