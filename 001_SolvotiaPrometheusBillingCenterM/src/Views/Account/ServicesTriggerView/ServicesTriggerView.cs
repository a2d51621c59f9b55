/*
 * Provides a WinForms view that switches a service on, off or seasonally off, or adds it, in bulk
 * for the accounts matched by address or address-group filters. Filter handlers write the user's
 * choices into the shared _filtersGroup and clear the result list and the document choices. The
 * refresh button then loads matching periods into olAccountServicePeriod. The status filter
 * decides which tab is enabled, and the enabled tab decides which document combo, view button and
 * validation path the other methods use. Applying an action rewrites every listed period, sends
 * each to the register service and shows the returned text as the row comment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Account.ServicesTriggerView
{
    [SmartPart]
    public class ServicesTriggerView : PrometheusView, IServicesTriggerView
    {
        /// <summary>
        /// Button captions that btnSetNewStatusForService_Click reads back to decide the direction:
        /// the caption "Включить" means switch on, any other caption means switch off.
        /// </summary>
        private const string ServiceOnButtonName = "Включить";
        private const string ServiceOffButtonName = "Выключить";
        /// <summary>
        /// Status filter item meaning "no service". It is compared by text to enable the add tab
        /// instead of the on/off tab.
        /// </summary>
        private const string RusNameServiceNotExist = "Нет услуги";

        /// <summary>
        /// Shared filter state. Every filter handler and IsValidateFilters write into it, and
        /// buttonFilter_Click passes it to the account service; it is never recreated, so fields
        /// not rewritten keep their last value.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();
        private List<Service> _services = new List<Service>();
        /// <summary>
        /// The document attached to each period when an action is applied. It is replaced by a new
        /// empty instance on every FillDocumentList call, so any filter change drops the user's
        /// document choice.
        /// </summary>
        private DocumentPeriod _documentPeriod = new DocumentPeriod();
        /// <summary>
        /// Id/name pairs for document types tied to the change-service event, filled in OnLoad. The
        /// help texts and validation messages look names up here by id, so each id they use must be
        /// present.
        /// </summary>
        private List<DocumentType> _changeServiceDocumentTypes = new List<DocumentType>();
        /// <summary>
        /// Null until OnLoad fills it; buttonFilter_Click maps each loaded period's quota type onto
        /// these instances by Id.
        /// </summary>
        private List<QuotaType> _quotaTypes;

        /// <summary>
        /// Only the ids of these instances are used. Display names always come from
        /// _changeServiceDocumentTypes.
        /// </summary>
        private readonly DocumentType
            _servicesOnOffActsDocType = new DocumentType(DocumentType.ServicesOnOffActsDocTypeId),
            _housingFundAndHoaTransitionDocType = new DocumentType(DocumentType.HousingFundAndHoaTransitionDocTypeId),
            _alternativeHeatingWaysDocType = new DocumentType(DocumentType.AlternativeHeatingWaysDocTypeId),
            _housingFundOperationsDocType = new DocumentType(DocumentType.HousingFundOperationsDocTypeId);

        /// <summary>
        /// Assigned through the injected Presenter property; every data access in this view goes
        /// through it.
        /// </summary>
        ServicesTriggerViewPresenter _presenter;

        private System.ComponentModel.IContainer components;
        private AddressPanel addressPanel;
        private Button btnSetNewStatusForService;
        private Label lblService;
        private Button buttonFilter;
        private ComboBox cbFilterService;
        private Button button1;
        private Label label4;
        private ComboBox cbFilterServiceStatus;
        private Label labelTitle;
        private ToolTip toolTipProcess;
        private Label lblComment;
        private TextBox tbComment;
        private Button btnServicesAdd;
        private Label lblQuotaType;
        private Label lblPeriodEnd;
        private DateTimePicker dtpPeriodEnd;
        private Label lblPeriodStart;
        private DateTimePicker dtpPeriodStart;
        private ComboBox cbServiceQuotaType;
        private Label label5;
        private GroupBox gbAddressFilters;
        private RadioButton rbAddressGroup;
        private RadioButton rbAddress;
        private Button btnHelpViewDescription;
        private Label lblAccountServicePeriodCount;
        private Label label2;
        private ComboBox cbPhysicalGroup;
        private Button btnSetStatusOffSeason;
        private Label label1;
        private Button btnOpenUserManual1с;
        private Button btnMaxDate;
        private Button btnServicesAddDocumentView;
        private ComboBox cbServicesAddDocument;
        private Label lblServicesAddDocument;
        private TabControl tcServicesControl;
        private TabPage tpServicesTrigger;
        private TabPage tpServicesAdd;
        private Label lblDateOfOperation;
        private Label lblServicesTriggerDocument;
        private ComboBox cbServicesTriggerDocument;
        private Button btnServicesTriggerDocumentView;
        private Button btnServicesTriggerDocumentHelp;
        private Button btnServicesAddDocumentHelp;
        private Button btnDocumentUpdate;
        private AddressGroupPanel addressGroupPanel1;
        private Label labelFilterCounter;
        private ComboBox cbFilterCounter;
        private Button btHide;
        /// <summary>
        /// Result grid. Its objects are the working set that the apply buttons modify and the
        /// Delete key trims.
        /// </summary>
        private ObjectListView olAccountServicePeriod;
        private OLVColumn olvAccountNumber;
        private OLVColumn olvAddress;
        private OLVColumn olvServiceStatus;
        private OLVColumn olvPeriodStart;
        private OLVColumn olvPeriodEnd;
        private OLVColumn olvComment;
        private DateTimePicker dtFilterDate;
        private Label labelServiceStart;


        /// <summary>
        /// The presenter is not available here; all data loading waits for OnLoad.
        /// </summary>
        public ServicesTriggerView()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  После того как Форма будет полностью загружена(все контролы на ней созданы и проинициализированны)
        ///  заполняем ее  начальными данными
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is told the view is ready before any control is filled, and every
            // service getter used below comes from it.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            #region установки значений полей на форме

            // All three pickers get the same date limits before a value is assigned to them.
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtpPeriodStart);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtpPeriodEnd);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtFilterDate);
            // Setting today's date raises dtFilterDate_ValueChanged when the value differs, so the
            // operation-date label is filled from the start.
            dtFilterDate.Value = DateTime.Now;

            // Both address panels share the setting and address services; the address service is
            // the account picker service cast to IAddressPanelService.
            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressGroupPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            // Obsolete services are left out of the filter list.
            foreach (Service item in _presenter.GetServiceService.GetFlatServices(false))
            {
                if (!item.IsObsolete)
                {
                    _services.Add(item);
                }
            }
            cbFilterService.Items.AddRange(_services.ToArray());

            // Each row of the returned table supplies one id and one name; the casts require
            // Document_Type_Id to be a long and Document_Type_Name a string.
            foreach (DataRow docType in _presenter.GetDocumentService.GetDocumentType2Event(new DocumentEvent(DocumentPeriod.DocumentEventTypeChangeService), new DocumentType()).Rows)
            {
                _changeServiceDocumentTypes.Add(new DocumentType()
                             {
                                 Id = (long)docType["Document_Type_Id"],
                                 Name = (string)docType["Document_Type_Name"]
                             });
            }
            _quotaTypes = _presenter.GetQuotaService.GetQuotaTypes().ToList();

            // Selecting index 0 raises cbServiceFilter_SelectedIndexChanged, which loads quota
            // types through the presenter. Index 0 must exist, so at least one non-obsolete
            // service is required.
            cbFilterService.SelectedIndex = 0;

            // These texts are compared literally in several handlers, so renaming an item here
            // changes behaviour.
            cbFilterServiceStatus.Items.Add("Включена");
            cbFilterServiceStatus.Items.Add("Выключена");
            cbFilterServiceStatus.Items.Add("Выкл. (сезонно)");
            cbFilterServiceStatus.Items.Add(RusNameServiceNotExist);
            // Selecting "Включена" raises cbFilterServiceStatus_SelectedIndexChanged, which sets
            // the button caption to "Выключить", enables the on/off tab and disables the add tab.
            cbFilterServiceStatus.SelectedIndex = 0;

            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            cbPhysicalGroup.SelectedIndex = 0;

            cbFilterCounter.Items.Add(FilterCounter.All);
            cbFilterCounter.Items.Add(FilterCounter.Exist);
            cbFilterCounter.Items.Add(FilterCounter.NotExist);
            cbFilterCounter.SelectedIndex = 0;

            // The caption is set to match the status item text "Выкл. (сезонно)".
            btnSetStatusOffSeason.Text = "Выкл. (сезонно)";

            GetStatistic();

            // Checking the group radio raises rbAddressGroup_CheckedChanged, which enables the
            // group panel and disables the single-address panel.
            rbAddressGroup.Checked = true;
            tcServicesControl.SelectTab(0);

            #endregion
        }

        #region Методы

        /// <summary>
        /// Does nothing when IsValidateFilters reports a missing address or group; that call also
        /// copies the current controls into _filtersGroup.
        /// </summary>
        void buttonFilter_Click(object sender, EventArgs e)
        {
            if (IsValidateFilters())
            {
                Cursor.Current = Cursors.WaitCursor;

                //заполнить список записями
                List<AccountServicePeriod> accountServicePeriodList = _presenter.GetAccountService.GetAccountServiceStatus(_filtersGroup, tpServicesAdd.Enabled);
                foreach (AccountServicePeriod accountServicePeriod in accountServicePeriodList)
                {
                    // Every loaded period gets the filtered service. Its quota type is replaced by
                    // the instance from _quotaTypes with the same Id, or by null when no such Id
                    // was loaded.
                    accountServicePeriod.Service = _filtersGroup.Service;
                    // The lambda below reads this copy of the loop item.
                    AccountServicePeriod period = accountServicePeriod;
                    accountServicePeriod.QuotaType = _quotaTypes.Find(q => q.Id == period.QuotaType.Id);
                }

                FillAccountServicePeriod(accountServicePeriodList);
                GetStatistic();
                // An empty result only clears the document combos; a non-empty one reloads the
                // document list for the enabled tab.
                FillDocumentList(accountServicePeriodList.Count <= 0);

                if (accountServicePeriodList.Count == 0)
                {
                    Informant.ShowInformation("Результат поиска", "Ни одной записи не найдено");
                }

                Cursor.Current = Cursors.Default;
            }
        }

        // если перед ф-ией стоит IView, то ф-ия д.б. public (это по логике того что описывается в IView вызывать во вне запрещено но в C#  без упоминаний IView можно указывать public или просто  [внутренний доступ] 
        public void FillAccountServicePeriod(List<AccountServicePeriod> accountServiceList)
        {
            olAccountServicePeriod.ClearObjects();
            olAccountServicePeriod.Refresh();
            olAccountServicePeriod.BeginUpdate();
            olAccountServicePeriod.Objects = accountServiceList;
            olAccountServicePeriod.EndUpdate();
        }

        void GetStatistic()
        {
            // The label's Tag holds the format "Количество записей {0}.", so the text always shows
            // the current grid row count; for example, 12 rows give "Количество записей 12.".
            lblAccountServicePeriodCount.Text = string.Format((string)lblAccountServicePeriodCount.Tag, olAccountServicePeriod.Items.Count);
        }

        /// <summary>
        /// Returns false after showing a validation message, or true when the chosen document fits
        /// the operation. setSeasonOff is true only for the seasonal-off button.
        /// </summary>
        private bool ValidateSetDocument(bool setSeasonOff)
        {
            // The combo of whichever tab is enabled holds the document to check.
            ComboBox cbServicesDocument = tpServicesTrigger.Enabled ? cbServicesTriggerDocument : cbServicesAddDocument;
            // True only for a normal, non-seasonal switch-off: the status filter shows "Включена"
            // and the seasonal button was not pressed.
            bool servicesOffOrNotExists = cbFilterServiceStatus.Text == "Включена" && !setSeasonOff;
            // With no selected service an empty Service stands in, so the heating check below
            // reads its IsServiceHeating.
            Service selectedService = (Service)(cbFilterService.SelectedItem ?? new Service());

            #region Кривая проверка на оставшийся подобный код
            {
                if (cbServicesDocument.SelectedItem == null)
                {
                    MessageBoxConstant.ValidationAbort(string.Empty, new List<string> { "Не выбран документ" });
                    return false;
                }
                // The selected item is a DocumentPeriod, and its Type.Id is compared with the
                // fixed type ids.
                long selectedDocumentType = ((DocumentPeriod)cbServicesDocument.SelectedItem).Type.Id;

                // для сезонного отключения допустим только док-т Акт работ по запуску услуги
                if (setSeasonOff && selectedDocumentType != _servicesOnOffActsDocType.Id)
                {
                    string caption = string.Empty;
                    List<string> reasons = new List<string>();
                    reasons.Add("Для данной операции должен быть выбран только один из документов типа " +
                                "\"" + _changeServiceDocumentTypes.Find(docType => docType.Id == _servicesOnOffActsDocType.Id).Name + "\"");
                    MessageBoxConstant.ValidationAbort(caption, reasons);
                    return false;
                }

                // For heating, an on/off acts document is rejected on a normal switch-off;
                // seasonal off passed the previous check with exactly that type.
                if (selectedService.IsServiceHeating)
                {
                    // проверка добавляются ли услуги отопления
                    if (servicesOffOrNotExists && selectedDocumentType == _servicesOnOffActsDocType.Id)
                    {
                        string caption = string.Empty;
                        List<string> reasons = new List<string>();
                        reasons.Add("Для данной операции привязка документа типа " +
                                    "\"" + _changeServiceDocumentTypes.Find(docType => docType.Id == _servicesOnOffActsDocType.Id).Name + "\"" + " недопустима");
                        MessageBoxConstant.ValidationAbort(caption, reasons);
                        return false;
                    }
                }

                return true;
            }
            #endregion
        }

        /// <summary>
        /// Shared by btnSetNewStatusForService and btnSetStatusOffSeason; the sender tells which
        /// one was pressed.
        /// </summary>
        private void btnSetNewStatusForService_Click(object sender, EventArgs e)
        {
            bool setSeasonOff = sender == btnSetStatusOffSeason;
            // The heat region comes from the panel of the active address mode, and its
            // LastChargeDate is compared with the operation date below.
            HeatRegion currentHeatRegion = rbAddress.Checked ? addressPanel.CurrentHeatRegion : addressGroupPanel1.CurrentHeatRegion;
            //проверка - есть ли что обрабатывать и заполнен ли документ
            if (olAccountServicePeriod.Items.Count > 0 && ValidateSetDocument(setSeasonOff) && MessageBoxConstant.ChangesWillBeIrreversibleWarning("текущие начисления"))
            {
                // The direction comes from the caption set by the status handler: "Включить"
                // appears when the status filter is anything but "Включена".
                bool serviceSetOn = btnSetNewStatusForService.Text == ServiceOnButtonName;
                Service selectedService = (Service)cbFilterService.SelectedItem;

                // A switch-off dated on or before the last charge date is blocked for the three
                // cold-water service ids when the counter filter is "Exist" or "All". Only the
                // "NotExist" filter lets such a switch-off through.
                if (!serviceSetOn && dtFilterDate.Value.Date <= currentHeatRegion.LastChargeDate)
                {
                    if (selectedService.Id == Service.ServiceId4ColdWater || selectedService.Id == Service.ServiceId4ColdForHeatWater || selectedService.Id == Service.ServiceId4ColdForHotWaterBoiler)
                    {
                        if ((string)cbFilterCounter.SelectedItem == FilterCounter.Exist || (string)cbFilterCounter.SelectedItem == FilterCounter.All)
                        {
                            MessageBoxConstant.AddAbort("перерасчетов по статусу услуги", "\r\n" + "Невозможно выключение услуги и создание перерасчета, так тип норматива счетчик." + "Выбранные фильтры с типом состояния 'Счетчик' и 'дата'<=даты закрытия базы" + "\r\n");
                            return;
                        }
                    }
                }

                //изменить статус для всех записей
                List<AccountServicePeriod> accountServicePeriodList = (List<AccountServicePeriod>)olAccountServicePeriod.Objects;
                foreach (AccountServicePeriod accountServicePeriod in accountServicePeriodList)
                {
                    // Every row gets the same start date (the operation date) and the maximum
                    // period end.
                    accountServicePeriod.PeriodStartDate = dtFilterDate.Value;
                    accountServicePeriod.PeriodEndDate = Infrastructure.Interface.Constants.Base.DatePeriodMax;
                    // This generated comment is what gets sent to the register service; the return
                    // value of that call then replaces it in ChangeComment.
                    accountServicePeriod.ChangeComment = string.Format("Массовое {0} услуг {1}", serviceSetOn ? "включение" : "отключение", setSeasonOff ? "(сезонно)" : "");
                    accountServicePeriod.IsActive = serviceSetOn;
                    accountServicePeriod.IsSeasonOff = setSeasonOff;
                    // All rows share the single _documentPeriod instance chosen in the document
                    // combo.
                    accountServicePeriod.DocumentPeriod = _documentPeriod;
                    // Each period is registered one by one, and the grid shows the returned text
                    // per row. An exception part-way through leaves earlier rows already
                    // registered.
                    accountServicePeriod.ChangeComment = _presenter.GetRegisterService.AddAccountServicePeriod(accountServicePeriod);
                }

                // The same list instance is assigned again so the updated comments and dates are
                // shown.
                FillAccountServicePeriod(accountServicePeriodList);
                GetStatistic();
            }
        }

        /// <summary>
        /// Used while the status filter is "Нет услуги". The validation runs with setSeasonOff
        /// false, so only the heating/on-off acts rule and the empty-document check apply.
        /// </summary>
        private void btnServicesAdd_Click(object sender, EventArgs e)
        {
            //проверка - есть ли что обрабатывать и заполнен ли документ
            if (olAccountServicePeriod.Items.Count > 0 && ValidateSetDocument(false) && MessageBoxConstant.ChangesWillBeIrreversibleWarning("текущие начисления"))
            {

                //изменить статус для всех записей
                List<AccountServicePeriod> accountServicePeriodList = (List<AccountServicePeriod>)olAccountServicePeriod.Objects;
                foreach (AccountServicePeriod accountServicePeriod in accountServicePeriodList)
                {
                    accountServicePeriod.PeriodStartDate = dtpPeriodStart.Value;
                    accountServicePeriod.PeriodEndDate = dtpPeriodEnd.Value;
                    // The entered comment is sent unchanged; the register service's return value
                    // then replaces it, as in the on/off handler.
                    accountServicePeriod.ChangeComment = tbComment.Text; //без изменения
                    // A chosen quota type overrides every row; with none chosen, each row keeps
                    // the type mapped in buttonFilter_Click.
                    accountServicePeriod.QuotaType = (QuotaType)cbServiceQuotaType.SelectedItem ?? accountServicePeriod.QuotaType;
                    accountServicePeriod.DocumentPeriod = _documentPeriod;
                    accountServicePeriod.IsActive = true;

                    accountServicePeriod.ChangeComment = _presenter.GetRegisterService.AddAccountServicePeriod(accountServicePeriod);
                }

                FillAccountServicePeriod(accountServicePeriodList);
                GetStatistic();
            }
        }

        /// <summary>
        /// Runs whenever the status filter changes, including the initial selection in OnLoad.
        /// </summary>
        private void cbFilterServiceStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ServiceStatus is true only for "Включена". For "Выключена", "Выкл. (сезонно)" and
            // "Нет услуги" the main button switches the service on and the seasonal button is
            // hidden.
            _filtersGroup.ServiceStatus = cbFilterServiceStatus.Text == "Включена";

            bool isServiceExists = cbFilterServiceStatus.Text != RusNameServiceNotExist;

            if (_filtersGroup.ServiceStatus)
            {
                btnSetNewStatusForService.Text = ServiceOffButtonName;
                btnSetStatusOffSeason.Visible = true;
            }
            else
            {
                btnSetNewStatusForService.Text = ServiceOnButtonName;
                btnSetStatusOffSeason.Visible = false;
            }

            // Exactly one tab is enabled at a time, and the other methods use the enabled flag to
            // choose between the trigger and add controls.
            tpServicesTrigger.Enabled = isServiceExists;
            tpServicesAdd.Enabled = !isServiceExists;

            tcServicesControl.SelectTab(isServiceExists ? 0 : 1);

            // Documents and rows from the previous filter are discarded, so the list must be
            // refreshed before any action is applied.
            FillDocumentList(true);
            olAccountServicePeriod.Items.Clear();
        }

        /// <summary>
        /// Ctrl+C copies the grid to the clipboard, while Delete or Backspace removes the selected
        /// rows from the working set so that the apply buttons skip them.
        /// </summary>
        private void olAccountServicePeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                Infrastructure.Interface.Constants.Base.CopyListViewToClipboard(olAccountServicePeriod);
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // Removal changes only the in-memory list, which is then assigned back to the
                // grid; nothing is sent to a service.
                List<AccountServicePeriod> accountServicePeriods = (List<AccountServicePeriod>)olAccountServicePeriod.Objects;
                foreach (AccountServicePeriod selectedAccountServicePeriod in olAccountServicePeriod.SelectedObjects)
                {
                    accountServicePeriods.Remove(selectedAccountServicePeriod);
                }
                FillAccountServicePeriod(accountServicePeriods);
                GetStatistic();
            }
        }

        /// <summary>
        /// Gives any spare or missing width to the sixth column (olvComment). With the designer
        /// widths of 85, 100, 85, 85, 250 and 220 (sum 825) and a grid 836 wide, dif is 11 and the
        /// comment column grows to 231.
        /// </summary>
        private void olAccountServicePeriod_Resize(object sender, EventArgs e)
        {
            int dif = olAccountServicePeriod.Width; ;
            foreach (ColumnHeader olvColumn in olAccountServicePeriod.Columns)
            {
                dif -= olvColumn.Width;
            }
            if (dif != 0)
            {
                // Index 5 relies on the designer order of Columns, where olvComment is added last.
                olAccountServicePeriod.Columns[5].Width += dif;
            }
        }

        /// <summary>
        /// Changing the service resets the quota choices, document choices and result rows for that
        /// service.
        /// </summary>
        private void cbServiceFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            _filtersGroup.Service = (Service)cbFilterService.SelectedItem;

            cbServiceQuotaType.Items.Clear();

            FillDocumentList(true);

            List<QuotaType> quotaTypes = _presenter.GetQuotaService.GetQuotaTypesToService(_filtersGroup.Service);
            cbServiceQuotaType.Items.AddRange(quotaTypes.ToArray());
            // A quota type is preselected only when the service has exactly one; otherwise none is
            // selected and btnServicesAdd_Click keeps each row's own type.
            if (cbServiceQuotaType.Items.Count == 1)
            {
                cbServiceQuotaType.SelectedIndex = 0;
            }

            olAccountServicePeriod.Items.Clear();
        }

        /// <summary>
        /// Copies the address choice, heat region, seasonal flag and date into _filtersGroup even
        /// when it returns false. It returns false only when the active address mode has no
        /// selection.
        /// </summary>
        private bool IsValidateFilters()
        {
            string fillingFiltersErrorText = string.Empty;

            if (rbAddress.Checked)
            {
                // In single-address mode a selection clears the group text. Without a selection
                // the earlier address and group values stay in the filter.
                if (!string.IsNullOrEmpty(addressPanel.SelectedText))
                {
                    _filtersGroup.Address = addressPanel.SelectedText;
                    _filtersGroup.AddressGroup = string.Empty;
                    _filtersGroup.HeatRegion = addressPanel.CurrentHeatRegion;
                }
                else
                {
                    fillingFiltersErrorText += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                // In group mode the address is always cleared and the group text is stored before
                // it is checked.
                _filtersGroup.Address = string.Empty;

                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;

                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    fillingFiltersErrorText += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            // The seasonal flag is true only for the "Выкл. (сезонно)" status item.
            _filtersGroup.IsSeasonOff = cbFilterServiceStatus.Text == "Выкл. (сезонно)";
            _filtersGroup.Date = dtFilterDate.Value;

            if (!string.IsNullOrEmpty(fillingFiltersErrorText))
            {
                Informant.ShowWarning(fillingFiltersErrorText, ButtonsSet.Ok);
                return false;
            }

            return true;
        }

        /// <summary>
        /// CheckedChanged fires on both radios when the choice switches, so each handler acts only
        /// for the radio that became checked.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressPanel.Focus();
            }
        }

        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel1.Focus();
            }
        }

        /// <summary>
        /// Exactly one address panel is enabled, matching the checked radio.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            addressPanel.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        private void btnHelpViewDescription_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Описание формы",
                                      "Данная форма позволяет добавить услуги или включить/выключить их." +
                                      "\nТолько для текущего месяца начислений." +
                                      "\n\nМассово, по заданному адресу." +
                                      "\n\nДля включения/выключения или добавления услуг нужно выбрать адрес, услугу (и состояние услуги)" +
                                      "\n и нажать на кнопку 'Обновить список', чтобы заполнить список счетов." +
                                      "\nК выбранным счетам будет применено выбранное действие - включение/отключение или добавление услуги.");
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing selection becomes an empty PhysicalFilter rather than null.
            _filtersGroup.PhysicalFilter = cbPhysicalGroup.SelectedItem != null ? (PhysicalFilter)cbPhysicalGroup.SelectedItem : new PhysicalFilter();
            FillDocumentList(true);
            olAccountServicePeriod.Items.Clear();
        }

        private void btnOpenUserManual1с_Click(object sender, EventArgs e)
        {
            UserManual.OpenUserManual(UserManual.ManualNameForTriggerServiceView);
        }

        private void btnMaxDate_Click(object sender, EventArgs e)
        {
            dtpPeriodEnd.Value = Infrastructure.Interface.Constants.Base.DatePeriodMax;
        }

        /// <summary>
        /// Shared by both view buttons; the enabled tab decides which combo's document is opened.
        /// </summary>
        private void btnServicesDocumentView_Click(object sender, EventArgs e)
        {
            ComboBox cbServicesDocument = tpServicesTrigger.Enabled ? cbServicesTriggerDocument : cbServicesAddDocument;

            if (cbServicesDocument.SelectedIndex < 0) return;

            DocumentPeriod selectedDocument = (DocumentPeriod)cbServicesDocument.SelectedItem;
            try
            {
                // The file path is built from the document and the configured documents folder. An
                // empty path means no file is attached.
                string pathToFile = selectedDocument.GetFullFileName(_presenter.GetSettingService.GetFolder4Documents);
                if (string.IsNullOrEmpty(pathToFile))
                {
                   Informant.ShowWarning("К этому документу файл не прикреплен", ButtonsSet.Ok);
                   return;
                }

                FileInfo fi = new FileInfo(pathToFile);
                // The file is opened through the shell with its associated program; any exception
                // from path building or launching is shown to the user instead of being thrown.
                Process.Start(fi.FullName);
            }
            catch (Exception exception)
            {
                Informant.ShowError(exception);
            }
        }

        /// <summary>
        /// Always clears both combos and drops the chosen document. When listCLean is true it stops
        /// there; otherwise it fills only the enabled tab's combo.
        /// </summary>
        private void FillDocumentList(bool listCLean)
        {
            _documentPeriod = new DocumentPeriod();

            cbServicesTriggerDocument.Items.Clear();
            cbServicesAddDocument.Items.Clear();
            if (listCLean) return;

            ComboBox cbServicesDocument = tpServicesTrigger.Enabled ? cbServicesTriggerDocument : cbServicesAddDocument;

            Service selectedService = (Service)(cbFilterService.SelectedItem ?? new Service());
            // True when the action is a switch-on or an add: every status except "Включена".
            bool isServiceOnOrAddOperation = cbFilterServiceStatus.Text == "Выключена" ||
                                             cbFilterServiceStatus.Text == "Выкл. (сезонно)" ||
                                             cbFilterServiceStatus.Text == RusNameServiceNotExist;

            // Loads the documents bound to the change-service event; a null or empty result leaves
            // the combo empty.
            List<DocumentPeriod> docList = _presenter.GetDocumentService.GetDocumentsByEvent(DocumentPeriod.DocumentEventTypeChangeService, false, string.Empty, true);
            if (docList != null && docList.Count > 0)
            {
                // The first clause reduces to (heating and not on/add) or the type is not the
                // alternative-heating one, so that type appears only when switching heating off.
                // The second clause hides on/off acts documents when heating is switched on or
                // added. For example, heating with status "Выключена" keeps neither type.
                var filteredList = docList.Where(documentPeriod => (selectedService.IsServiceHeating && (!selectedService.IsServiceHeating || !isServiceOnOrAddOperation) ||
                                                                  //док-ты типа "Действия владельца по переходу на альт. способ отопления" показывать только при выключении услуги отопления
                                                                  documentPeriod.Type.Id != _alternativeHeatingWaysDocType.Id) && (!selectedService.IsServiceHeating ||
                                                                                                                                    !isServiceOnOrAddOperation ||
                                                                                                                                     documentPeriod.Type.Id != _servicesOnOffActsDocType.Id));
                if (filteredList != null && filteredList.Count() > 0)
                {
                    cbServicesDocument.Items.AddRange(filteredList.ToArray());
                }
            }
        }

        /// <summary>
        /// Shared by both document combos. It stores the selection, or a fresh empty DocumentPeriod
        /// when there is none, and enables the view button only while a document is selected.
        /// </summary>
        private void cbServicesDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbServicesDocument = tpServicesTrigger.Enabled ? cbServicesTriggerDocument : cbServicesAddDocument;

            if (cbServicesDocument.SelectedItem != null)
            {
                _documentPeriod = (DocumentPeriod)cbServicesDocument.SelectedItem;
            }
            else
            {
                _documentPeriod = new DocumentPeriod();
            }

            Button btnServicesViewDocument = tpServicesTrigger.Enabled ? btnServicesTriggerDocumentView : btnServicesAddDocumentView;

            btnServicesViewDocument.Enabled = !(cbServicesDocument.SelectedItem == null);
        }

        /// <summary>
        /// Builds the list from the names loaded in OnLoad, so the shown texts follow the loaded
        /// data for these ids.
        /// </summary>
        private void btnServicesAddDocumentHelp_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Информация об ограничениях",
                                     "В соответствии с распоряжением РКЦ к добавлению услуг" +
                                     "\r\nмогут быть привязаны документы только следующих типов:" +
                                     "\r\n" +
                                     "\r\n1. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _housingFundAndHoaTransitionDocType.Id).Name +
                                     "\r\n2. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _housingFundOperationsDocType.Id).Name +
                                     "\r\n3. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _servicesOnOffActsDocType.Id).Name + " (кроме услуги \"Отопление\")");
        }

        /// <summary>
        /// Same lookups as the add help, listing the permitted types for switch-on, normal
        /// switch-off and seasonal off.
        /// </summary>
        private void btnServicesTriggerDocumentHelp_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation("Информация об ограничениях",
                          "В соответствии с распоряжением РКЦ:" +
                          "\r\n" +
                          "\r\nК включению услуг могут быть привязаны документы" +
                          "\r\nтолько следующих типов:" +
                          "\r\n1. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _housingFundAndHoaTransitionDocType.Id).Name +
                          "\r\n2. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _housingFundOperationsDocType.Id).Name +
                          "\r\n3. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _servicesOnOffActsDocType.Id).Name + " (кроме услуги \"Отопление\")" + 
                          "\r\n" +
                          "\r\nК отключению (НЕ СЕЗОННОМУ) услуг могут быть привязаны документы только следующих типов:" +
                          "\r\n1. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _housingFundAndHoaTransitionDocType.Id).Name +
                          "\r\n2. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _alternativeHeatingWaysDocType.Id).Name + " (только для услуги \"Отопление\")" +
                          "\r\n3. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _housingFundOperationsDocType.Id).Name +
                          "\r\n4. " + _changeServiceDocumentTypes.Find(docType => docType.Id == _servicesOnOffActsDocType.Id).Name + " (кроме услуги \"Отопление\")" + 
                          "\r\n"+
                          "\r\nК СЕЗОНОМУ отключению услуг могут быть привязаны документы только следующего типа:" +
                          "\r\n" + _changeServiceDocumentTypes.Find(docType => docType.Id == _servicesOnOffActsDocType.Id).Name);
        }

        /// <summary>
        /// Reloads documents only while the grid has rows; with an empty grid it just clears the
        /// combos.
        /// </summary>
        private void btnDocumentUpdate_Click(object sender, EventArgs e)
        {
            FillDocumentList(olAccountServicePeriod.Items.Count <= 0);
        }
        #endregion

        private void cbFilterCounter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A missing selection falls back to FilterCounter.All, the value that also triggers
            // the cold-water switch-off block.
            _filtersGroup.CounterExist = cbFilterCounter.SelectedItem != null ? (string)cbFilterCounter.SelectedItem : FilterCounter.All;
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Keeps the operation-date label on the trigger tab in step with the filter date used as
        /// the new period start.
        /// </summary>
        private void dtFilterDate_ValueChanged(object sender, EventArgs e)
        {
            lblDateOfOperation.Text = "Дата операции: " + dtFilterDate.Value.ToShortDateString();
        }

        #region Solvotia.Prometheus system stuffs

        /// <summary>
        /// Filled by ObjectBuilder's [CreateNew] injection, which creates the presenter and links
        /// it back to this view. OnLoad and every handler dereference _presenter, so this must run
        /// first.
        /// </summary>
        [CreateNew]
        public ServicesTriggerViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Disposes the presenter and designer components only on explicit disposal, then lets the
        /// base class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: both status buttons share btnSetNewStatusForService_Click, both
        /// document combos and view buttons share handlers, and olvComment is the last grid column
        /// that the Resize handler reaches by index 5.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label4 = new Label();
            cbFilterServiceStatus = new ComboBox();
            lblService = new Label();
            buttonFilter = new Button();
            cbFilterService = new ComboBox();
            gbAddressFilters = new GroupBox();
            labelServiceStart = new Label();
            dtFilterDate = new DateTimePicker();
            labelFilterCounter = new Label();
            cbFilterCounter = new ComboBox();
            addressGroupPanel1 = new AddressGroupPanel();
            label2 = new Label();
            rbAddressGroup = new RadioButton();
            cbPhysicalGroup = new ComboBox();
            rbAddress = new RadioButton();
            addressPanel = new AddressPanel();
            btnSetStatusOffSeason = new Button();
            btnSetNewStatusForService = new Button();
            btnServicesAddDocumentView = new Button();
            cbServicesAddDocument = new ComboBox();
            lblServicesAddDocument = new Label();
            btnMaxDate = new Button();
            cbServiceQuotaType = new ComboBox();
            lblQuotaType = new Label();
            lblPeriodEnd = new Label();
            dtpPeriodEnd = new DateTimePicker();
            lblPeriodStart = new Label();
            dtpPeriodStart = new DateTimePicker();
            lblComment = new Label();
            tbComment = new TextBox();
            btnServicesAdd = new Button();
            labelTitle = new Label();
            button1 = new Button();
            toolTipProcess = new ToolTip(components);
            label5 = new Label();
            btnHelpViewDescription = new Button();
            lblAccountServicePeriodCount = new Label();
            label1 = new Label();
            btnOpenUserManual1с = new Button();
            tcServicesControl = new TabControl();
            tpServicesTrigger = new TabPage();
            btnDocumentUpdate = new Button();
            btnServicesTriggerDocumentHelp = new Button();
            btnServicesTriggerDocumentView = new Button();
            cbServicesTriggerDocument = new ComboBox();
            lblServicesTriggerDocument = new Label();
            lblDateOfOperation = new Label();
            tpServicesAdd = new TabPage();
            btnServicesAddDocumentHelp = new Button();
            btHide = new Button();
            olAccountServicePeriod = new ObjectListView();
            olvAccountNumber = new OLVColumn();
            olvServiceStatus = new OLVColumn();
            olvPeriodStart = new OLVColumn();
            olvPeriodEnd = new OLVColumn();
            olvAddress = new OLVColumn();
            olvComment = new OLVColumn();
            gbAddressFilters.SuspendLayout();
            tcServicesControl.SuspendLayout();
            tpServicesTrigger.SuspendLayout();
            tpServicesAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)olAccountServicePeriod).BeginInit();
            SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(17, 46);
            label4.Name = "label4";
            label4.Size = new Size(64, 13);
            label4.TabIndex = 22;
            label4.Text = "Состояние:";
            // 
            // cbFilterServiceStatus
            // 
            cbFilterServiceStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFilterServiceStatus.FormattingEnabled = true;
            cbFilterServiceStatus.Location = new Point(84, 42);
            cbFilterServiceStatus.Name = "cbFilterServiceStatus";
            cbFilterServiceStatus.Size = new Size(237, 21);
            cbFilterServiceStatus.TabIndex = 21;
            cbFilterServiceStatus.SelectedIndexChanged += new EventHandler(cbFilterServiceStatus_SelectedIndexChanged);
            // 
            // lblService
            // 
            lblService.AutoSize = true;
            lblService.Location = new Point(35, 22);
            lblService.Name = "lblService";
            lblService.Size = new Size(46, 13);
            lblService.TabIndex = 20;
            lblService.Text = "Услуга:";
            // 
            // buttonFilter
            // 
            buttonFilter.Location = new Point(10, 151);
            buttonFilter.Name = "buttonFilter";
            buttonFilter.Size = new Size(134, 23);
            buttonFilter.TabIndex = 19;
            buttonFilter.Text = "Обновить список";
            buttonFilter.UseVisualStyleBackColor = true;
            buttonFilter.Click += new EventHandler(buttonFilter_Click);
            // 
            // cbFilterService
            // 
            cbFilterService.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFilterService.FormattingEnabled = true;
            cbFilterService.Location = new Point(84, 18);
            cbFilterService.Name = "cbFilterService";
            cbFilterService.Size = new Size(237, 21);
            cbFilterService.TabIndex = 18;
            cbFilterService.SelectedIndexChanged += new EventHandler(cbServiceFilter_SelectedIndexChanged);
            // 
            // gbAddressFilters
            // 
            gbAddressFilters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbAddressFilters.Controls.Add(labelServiceStart);
            gbAddressFilters.Controls.Add(dtFilterDate);
            gbAddressFilters.Controls.Add(labelFilterCounter);
            gbAddressFilters.Controls.Add(cbFilterCounter);
            gbAddressFilters.Controls.Add(addressGroupPanel1);
            gbAddressFilters.Controls.Add(label2);
            gbAddressFilters.Controls.Add(rbAddressGroup);
            gbAddressFilters.Controls.Add(cbPhysicalGroup);
            gbAddressFilters.Controls.Add(rbAddress);
            gbAddressFilters.Controls.Add(addressPanel);
            gbAddressFilters.Controls.Add(cbFilterService);
            gbAddressFilters.Controls.Add(lblService);
            gbAddressFilters.Controls.Add(cbFilterServiceStatus);
            gbAddressFilters.Controls.Add(label4);
            gbAddressFilters.Location = new Point(7, 31);
            gbAddressFilters.Name = "gbAddressFilters";
            gbAddressFilters.Size = new Size(845, 114);
            gbAddressFilters.TabIndex = 27;
            gbAddressFilters.TabStop = false;
            gbAddressFilters.Text = "Фильтры:";
            // 
            // labelServiceStart
            // 
            labelServiceStart.AutoSize = true;
            labelServiceStart.Location = new Point(44, 94);
            labelServiceStart.Name = "labelServiceStart";
            labelServiceStart.Size = new Size(36, 13);
            labelServiceStart.TabIndex = 79;
            labelServiceStart.Text = "Дата:";
            // 
            // dtFilterDate
            // 
            dtFilterDate.Format = DateTimePickerFormat.Short;
            dtFilterDate.Location = new Point(84, 90);
            dtFilterDate.Name = "dtFilterDate";
            dtFilterDate.Size = new Size(90, 20);
            dtFilterDate.TabIndex = 78;
            dtFilterDate.ValueChanged += new EventHandler(dtFilterDate_ValueChanged);
            // 
            // labelFilterCounter
            // 
            labelFilterCounter.AutoSize = true;
            labelFilterCounter.Location = new Point(356, 74);
            labelFilterCounter.Name = "labelFilterCounter";
            labelFilterCounter.Size = new Size(47, 13);
            labelFilterCounter.TabIndex = 77;
            labelFilterCounter.Text = "Счетчик";
            // 
            // cbFilterCounter
            // 
            cbFilterCounter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFilterCounter.FormattingEnabled = true;
            cbFilterCounter.Location = new Point(437, 71);
            cbFilterCounter.Name = "cbFilterCounter";
            cbFilterCounter.Size = new Size(237, 21);
            cbFilterCounter.TabIndex = 76;
            cbFilterCounter.SelectedIndexChanged += new EventHandler(cbFilterCounter_SelectedIndexChanged);
            // 
            // addressGroupPanel1
            // 
            addressGroupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            addressGroupPanel1.CurrentAddressTop = null;
            addressGroupPanel1.CurrentHeatRegion = null;
            addressGroupPanel1.Location = new Point(459, 45);
            addressGroupPanel1.Margin = new Padding(0);
            addressGroupPanel1.Name = "addressGroupPanel1";
            addressGroupPanel1.Size = new Size(382, 23);
            addressGroupPanel1.TabIndex = 75;
            addressGroupPanel1.WithMergeObjectCompany = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(3, 69);
            label2.Name = "label2";
            label2.Size = new Size(81, 13);
            label2.TabIndex = 74;
            label2.Text = "Учет физ. лиц:";
            // 
            // rbAddressGroup
            // 
            rbAddressGroup.AutoSize = true;
            rbAddressGroup.Location = new Point(355, 46);
            rbAddressGroup.Name = "rbAddressGroup";
            rbAddressGroup.Size = new Size(108, 17);
            rbAddressGroup.TabIndex = 16;
            rbAddressGroup.TabStop = true;
            rbAddressGroup.Text = "Группа адресов:";
            rbAddressGroup.UseVisualStyleBackColor = true;
            rbAddressGroup.CheckedChanged += new EventHandler(rbAddressGroup_CheckedChanged);
            // 
            // cbPhysicalGroup
            // 
            cbPhysicalGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPhysicalGroup.FormattingEnabled = true;
            cbPhysicalGroup.Location = new Point(84, 66);
            cbPhysicalGroup.Name = "cbPhysicalGroup";
            cbPhysicalGroup.Size = new Size(237, 21);
            cbPhysicalGroup.TabIndex = 73;
            cbPhysicalGroup.SelectedIndexChanged += new EventHandler(cbPhysicalGroup_SelectedIndexChanged);
            // 
            // rbAddress
            // 
            rbAddress.AutoSize = true;
            rbAddress.Checked = true;
            rbAddress.Location = new Point(355, 21);
            rbAddress.Name = "rbAddress";
            rbAddress.Size = new Size(59, 17);
            rbAddress.TabIndex = 15;
            rbAddress.TabStop = true;
            rbAddress.Text = "Адрес:";
            rbAddress.UseVisualStyleBackColor = true;
            rbAddress.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            // 
            // addressPanel
            // 
            addressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            addressPanel.BorderStyle = BorderStyle.FixedSingle;
            addressPanel.CurrentAddressTop = null;
            addressPanel.CurrentHeatRegion = null;
            addressPanel.IsDisplayAllAddress = false;
            addressPanel.IsDisplayAllFlatAddress = false;
            addressPanel.Location = new Point(459, 17);
            addressPanel.Margin = new Padding(0);
            addressPanel.Name = "addressPanel";
            addressPanel.Size = new Size(383, 22);
            addressPanel.TabIndex = 14;
            // 
            // btnSetStatusOffSeason
            // 
            btnSetStatusOffSeason.Location = new Point(96, 75);
            btnSetStatusOffSeason.Name = "btnSetStatusOffSeason";
            btnSetStatusOffSeason.Size = new Size(117, 23);
            btnSetStatusOffSeason.TabIndex = 3;
            btnSetStatusOffSeason.Text = "Выкл (сезонно)";
            btnSetStatusOffSeason.UseVisualStyleBackColor = true;
            btnSetStatusOffSeason.Click += new EventHandler(btnSetNewStatusForService_Click);
            // 
            // btnSetNewStatusForService
            // 
            btnSetNewStatusForService.Location = new Point(4, 75);
            btnSetNewStatusForService.Name = "btnSetNewStatusForService";
            btnSetNewStatusForService.Size = new Size(75, 23);
            btnSetNewStatusForService.TabIndex = 0;
            btnSetNewStatusForService.Text = "Обработать";
            btnSetNewStatusForService.UseVisualStyleBackColor = true;
            btnSetNewStatusForService.Click += new EventHandler(btnSetNewStatusForService_Click);
            // 
            // btnServicesAddDocumentView
            // 
            btnServicesAddDocumentView.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnServicesAddDocumentView.BackgroundImage = Properties.Resources.viewdoc;
            btnServicesAddDocumentView.Enabled = false;
            btnServicesAddDocumentView.Location = new Point(812, 30);
            btnServicesAddDocumentView.Name = "btnServicesAddDocumentView";
            btnServicesAddDocumentView.Size = new Size(21, 21);
            btnServicesAddDocumentView.TabIndex = 29;
            btnServicesAddDocumentView.UseVisualStyleBackColor = true;
            btnServicesAddDocumentView.Click += new EventHandler(btnServicesDocumentView_Click);
            // 
            // cbServicesAddDocument
            // 
            cbServicesAddDocument.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbServicesAddDocument.DropDownStyle = ComboBoxStyle.DropDownList;
            cbServicesAddDocument.FormattingEnabled = true;
            cbServicesAddDocument.Location = new Point(329, 31);
            cbServicesAddDocument.Name = "cbServicesAddDocument";
            cbServicesAddDocument.Size = new Size(456, 21);
            cbServicesAddDocument.TabIndex = 28;
            cbServicesAddDocument.SelectedIndexChanged += new EventHandler(cbServicesDocument_SelectedIndexChanged);
            // 
            // lblServicesAddDocument
            // 
            lblServicesAddDocument.AutoSize = true;
            lblServicesAddDocument.Location = new Point(259, 35);
            lblServicesAddDocument.Name = "lblServicesAddDocument";
            lblServicesAddDocument.Size = new Size(61, 13);
            lblServicesAddDocument.TabIndex = 30;
            lblServicesAddDocument.Text = "Документ:";
            // 
            // btnMaxDate
            // 
            btnMaxDate.Location = new Point(184, 30);
            btnMaxDate.Name = "btnMaxDate";
            btnMaxDate.Size = new Size(38, 21);
            btnMaxDate.TabIndex = 23;
            btnMaxDate.Text = "Max";
            btnMaxDate.UseVisualStyleBackColor = true;
            btnMaxDate.Click += new EventHandler(btnMaxDate_Click);
            // 
            // cbServiceQuotaType
            // 
            cbServiceQuotaType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbServiceQuotaType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbServiceQuotaType.FormattingEnabled = true;
            cbServiceQuotaType.Location = new Point(329, 6);
            cbServiceQuotaType.Name = "cbServiceQuotaType";
            cbServiceQuotaType.Size = new Size(506, 21);
            cbServiceQuotaType.TabIndex = 12;
            // 
            // lblQuotaType
            // 
            lblQuotaType.AutoSize = true;
            lblQuotaType.Location = new Point(259, 9);
            lblQuotaType.Name = "lblQuotaType";
            lblQuotaType.Size = new Size(61, 13);
            lblQuotaType.TabIndex = 8;
            lblQuotaType.Text = "Норматив:";
            // 
            // lblPeriodEnd
            // 
            lblPeriodEnd.AutoSize = true;
            lblPeriodEnd.Location = new Point(4, 33);
            lblPeriodEnd.Name = "lblPeriodEnd";
            lblPeriodEnd.Size = new Size(92, 13);
            lblPeriodEnd.TabIndex = 7;
            lblPeriodEnd.Text = "Дата окончания:";
            // 
            // dtpPeriodEnd
            // 
            dtpPeriodEnd.Format = DateTimePickerFormat.Short;
            dtpPeriodEnd.Location = new Point(98, 30);
            dtpPeriodEnd.Name = "dtpPeriodEnd";
            dtpPeriodEnd.Size = new Size(81, 20);
            dtpPeriodEnd.TabIndex = 6;
            // 
            // lblPeriodStart
            // 
            lblPeriodStart.AutoSize = true;
            lblPeriodStart.Location = new Point(4, 11);
            lblPeriodStart.Name = "lblPeriodStart";
            lblPeriodStart.Size = new Size(74, 13);
            lblPeriodStart.TabIndex = 5;
            lblPeriodStart.Text = "Дата начала:";
            // 
            // dtpPeriodStart
            // 
            dtpPeriodStart.Format = DateTimePickerFormat.Short;
            dtpPeriodStart.Location = new Point(98, 7);
            dtpPeriodStart.Name = "dtpPeriodStart";
            dtpPeriodStart.Size = new Size(81, 20);
            dtpPeriodStart.TabIndex = 4;
            // 
            // lblComment
            // 
            lblComment.AutoSize = true;
            lblComment.Location = new Point(244, 60);
            lblComment.Name = "lblComment";
            lblComment.Size = new Size(80, 13);
            lblComment.TabIndex = 3;
            lblComment.Text = "Комментарий:";
            // 
            // tbComment
            // 
            tbComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbComment.Location = new Point(329, 58);
            tbComment.Name = "tbComment";
            tbComment.Size = new Size(506, 20);
            tbComment.TabIndex = 2;
            // 
            // btnServicesAdd
            // 
            btnServicesAdd.Location = new Point(4, 80);
            btnServicesAdd.Name = "btnServicesAdd";
            btnServicesAdd.Size = new Size(75, 23);
            btnServicesAdd.TabIndex = 1;
            btnServicesAdd.Text = "Добавить";
            btnServicesAdd.UseVisualStyleBackColor = true;
            btnServicesAdd.Click += new EventHandler(btnServicesAdd_Click);
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.Font = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelTitle.ForeColor = Color.Navy;
            labelTitle.Location = new Point(6, 4);
            labelTitle.Margin = new Padding(10, 10, 3, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(465, 22);
            labelTitle.TabIndex = 4;
            labelTitle.Text = "Массовое отключение/включение/добавление услуг";
            // 
            // button1
            // 
            button1.Location = new Point(7, 15);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 0;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(8, 108);
            label5.Name = "label5";
            label5.Size = new Size(46, 13);
            label5.TabIndex = 25;
            label5.Text = "Услуга:";
            // 
            // btnHelpViewDescription
            // 
            btnHelpViewDescription.Location = new Point(490, 6);
            btnHelpViewDescription.Name = "btnHelpViewDescription";
            btnHelpViewDescription.Size = new Size(23, 23);
            btnHelpViewDescription.TabIndex = 33;
            btnHelpViewDescription.Text = "?";
            btnHelpViewDescription.UseVisualStyleBackColor = true;
            btnHelpViewDescription.Click += new EventHandler(btnHelpViewDescription_Click);
            // 
            // lblAccountServicePeriodCount
            // 
            lblAccountServicePeriodCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblAccountServicePeriodCount.AutoSize = true;
            lblAccountServicePeriodCount.Location = new Point(9, 332);
            lblAccountServicePeriodCount.Name = "lblAccountServicePeriodCount";
            lblAccountServicePeriodCount.Size = new Size(131, 13);
            lblAccountServicePeriodCount.TabIndex = 34;
            lblAccountServicePeriodCount.Tag = "Количество записей {0}.";
            lblAccountServicePeriodCount.Text = "Количество записей {0}.";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            label1.ForeColor = Color.DarkRed;
            label1.Location = new Point(157, 154);
            label1.Margin = new Padding(10, 10, 3, 0);
            label1.Name = "label1";
            label1.Size = new Size(455, 16);
            label1.TabIndex = 75;
            label1.Text = "Обрабатываются периоды услуг Только для текущего месяца начислений";
            // 
            // btnOpenUserManual1с
            // 
            btnOpenUserManual1с.Location = new Point(516, 6);
            btnOpenUserManual1с.Name = "btnOpenUserManual1с";
            btnOpenUserManual1с.Size = new Size(96, 23);
            btnOpenUserManual1с.TabIndex = 76;
            btnOpenUserManual1с.Text = "Инструкция";
            btnOpenUserManual1с.UseVisualStyleBackColor = true;
            btnOpenUserManual1с.Click += new EventHandler(btnOpenUserManual1с_Click);
            // 
            // tcServicesControl
            // 
            tcServicesControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tcServicesControl.Controls.Add(tpServicesTrigger);
            tcServicesControl.Controls.Add(tpServicesAdd);
            tcServicesControl.Location = new Point(7, 346);
            tcServicesControl.Name = "tcServicesControl";
            tcServicesControl.SelectedIndex = 0;
            tcServicesControl.Size = new Size(845, 134);
            tcServicesControl.TabIndex = 77;
            // 
            // tpServicesTrigger
            // 
            tpServicesTrigger.Controls.Add(btnDocumentUpdate);
            tpServicesTrigger.Controls.Add(btnServicesTriggerDocumentHelp);
            tpServicesTrigger.Controls.Add(btnServicesTriggerDocumentView);
            tpServicesTrigger.Controls.Add(cbServicesTriggerDocument);
            tpServicesTrigger.Controls.Add(lblServicesTriggerDocument);
            tpServicesTrigger.Controls.Add(lblDateOfOperation);
            tpServicesTrigger.Controls.Add(btnSetStatusOffSeason);
            tpServicesTrigger.Controls.Add(btnSetNewStatusForService);
            tpServicesTrigger.Location = new Point(4, 22);
            tpServicesTrigger.Name = "tpServicesTrigger";
            tpServicesTrigger.Padding = new Padding(3);
            tpServicesTrigger.Size = new Size(837, 108);
            tpServicesTrigger.TabIndex = 0;
            tpServicesTrigger.Text = "Включение/отключение услуг";
            tpServicesTrigger.UseVisualStyleBackColor = true;
            // 
            // btnDocumentUpdate
            // 
            btnDocumentUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDocumentUpdate.Location = new Point(744, 36);
            btnDocumentUpdate.Name = "btnDocumentUpdate";
            btnDocumentUpdate.Size = new Size(87, 23);
            btnDocumentUpdate.TabIndex = 20;
            btnDocumentUpdate.Text = "Обновить";
            btnDocumentUpdate.UseVisualStyleBackColor = true;
            btnDocumentUpdate.Click += new EventHandler(btnDocumentUpdate_Click);
            // 
            // btnServicesTriggerDocumentHelp
            // 
            btnServicesTriggerDocumentHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnServicesTriggerDocumentHelp.Location = new Point(670, 37);
            btnServicesTriggerDocumentHelp.Name = "btnServicesTriggerDocumentHelp";
            btnServicesTriggerDocumentHelp.Size = new Size(21, 21);
            btnServicesTriggerDocumentHelp.TabIndex = 8;
            btnServicesTriggerDocumentHelp.Text = "?";
            btnServicesTriggerDocumentHelp.UseVisualStyleBackColor = true;
            btnServicesTriggerDocumentHelp.Click += new EventHandler(btnServicesTriggerDocumentHelp_Click);
            // 
            // btnServicesTriggerDocumentView
            // 
            btnServicesTriggerDocumentView.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnServicesTriggerDocumentView.BackgroundImage = Properties.Resources.viewdoc;
            btnServicesTriggerDocumentView.Enabled = false;
            btnServicesTriggerDocumentView.Location = new Point(694, 37);
            btnServicesTriggerDocumentView.Name = "btnServicesTriggerDocumentView";
            btnServicesTriggerDocumentView.Size = new Size(21, 21);
            btnServicesTriggerDocumentView.TabIndex = 7;
            btnServicesTriggerDocumentView.UseVisualStyleBackColor = true;
            btnServicesTriggerDocumentView.Click += new EventHandler(btnServicesDocumentView_Click);
            // 
            // cbServicesTriggerDocument
            // 
            cbServicesTriggerDocument.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbServicesTriggerDocument.DropDownStyle = ComboBoxStyle.DropDownList;
            cbServicesTriggerDocument.FormattingEnabled = true;
            cbServicesTriggerDocument.Location = new Point(65, 38);
            cbServicesTriggerDocument.Name = "cbServicesTriggerDocument";
            cbServicesTriggerDocument.Size = new Size(602, 21);
            cbServicesTriggerDocument.TabIndex = 6;
            cbServicesTriggerDocument.SelectedIndexChanged += new EventHandler(cbServicesDocument_SelectedIndexChanged);
            // 
            // lblServicesTriggerDocument
            // 
            lblServicesTriggerDocument.AutoSize = true;
            lblServicesTriggerDocument.Location = new Point(4, 41);
            lblServicesTriggerDocument.Name = "lblServicesTriggerDocument";
            lblServicesTriggerDocument.Size = new Size(61, 13);
            lblServicesTriggerDocument.TabIndex = 5;
            lblServicesTriggerDocument.Text = "Документ:";
            // 
            // lblDateOfOperation
            // 
            lblDateOfOperation.AutoSize = true;
            lblDateOfOperation.Location = new Point(4, 15);
            lblDateOfOperation.Name = "lblDateOfOperation";
            lblDateOfOperation.Size = new Size(36, 13);
            lblDateOfOperation.TabIndex = 4;
            lblDateOfOperation.Text = "Дата:";
            // 
            // tpServicesAdd
            // 
            tpServicesAdd.Controls.Add(btnServicesAddDocumentHelp);
            tpServicesAdd.Controls.Add(btnServicesAddDocumentView);
            tpServicesAdd.Controls.Add(cbServiceQuotaType);
            tpServicesAdd.Controls.Add(cbServicesAddDocument);
            tpServicesAdd.Controls.Add(btnServicesAdd);
            tpServicesAdd.Controls.Add(lblServicesAddDocument);
            tpServicesAdd.Controls.Add(tbComment);
            tpServicesAdd.Controls.Add(btnMaxDate);
            tpServicesAdd.Controls.Add(lblComment);
            tpServicesAdd.Controls.Add(dtpPeriodStart);
            tpServicesAdd.Controls.Add(lblQuotaType);
            tpServicesAdd.Controls.Add(lblPeriodStart);
            tpServicesAdd.Controls.Add(lblPeriodEnd);
            tpServicesAdd.Controls.Add(dtpPeriodEnd);
            tpServicesAdd.Location = new Point(4, 22);
            tpServicesAdd.Name = "tpServicesAdd";
            tpServicesAdd.Padding = new Padding(3);
            tpServicesAdd.Size = new Size(837, 108);
            tpServicesAdd.TabIndex = 1;
            tpServicesAdd.Text = "Добавление услуг";
            tpServicesAdd.UseVisualStyleBackColor = true;
            // 
            // btnServicesAddDocumentHelp
            // 
            btnServicesAddDocumentHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnServicesAddDocumentHelp.Location = new Point(788, 30);
            btnServicesAddDocumentHelp.Name = "btnServicesAddDocumentHelp";
            btnServicesAddDocumentHelp.Size = new Size(21, 21);
            btnServicesAddDocumentHelp.TabIndex = 31;
            btnServicesAddDocumentHelp.Text = "?";
            btnServicesAddDocumentHelp.UseVisualStyleBackColor = true;
            btnServicesAddDocumentHelp.Click += new EventHandler(btnServicesAddDocumentHelp_Click);
            // 
            // btHide
            // 
            btHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btHide.Location = new Point(755, 6);
            btHide.Name = "btHide";
            btHide.Size = new Size(96, 23);
            btHide.TabIndex = 78;
            btHide.Text = "Закрыт&ь форму";
            btHide.UseVisualStyleBackColor = true;
            btHide.Click += new EventHandler(btHide_Click);
            // 
            // olAccountServicePeriod
            // 
            olAccountServicePeriod.AllColumns.Add(olvAccountNumber);
            olAccountServicePeriod.AllColumns.Add(olvServiceStatus);
            olAccountServicePeriod.AllColumns.Add(olvPeriodStart);
            olAccountServicePeriod.AllColumns.Add(olvPeriodEnd);
            olAccountServicePeriod.AllColumns.Add(olvAddress);
            olAccountServicePeriod.AllColumns.Add(olvComment);
            olAccountServicePeriod.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            olAccountServicePeriod.CellEditUseWholeCell = false;
            olAccountServicePeriod.Columns.AddRange(new ColumnHeader[] {
                olvAccountNumber,
                olvServiceStatus,
                olvPeriodStart,
                olvPeriodEnd,
                olvAddress,
                olvComment});
            olAccountServicePeriod.Cursor = Cursors.Default;
            olAccountServicePeriod.EmptyListMsg = "Нет периодов";
            olAccountServicePeriod.EmptyListMsgFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            olAccountServicePeriod.Font = new Font("Microsoft Sans Serif", 8.25F);
            olAccountServicePeriod.FullRowSelect = true;
            olAccountServicePeriod.GridLines = true;
            olAccountServicePeriod.HideSelection = false;
            olAccountServicePeriod.Location = new Point(16, 177);
            olAccountServicePeriod.Name = "olAccountServicePeriod";
            olAccountServicePeriod.SelectAllOnControlA = false;
            olAccountServicePeriod.SelectedColumnTint = Color.FromArgb(15, 255, 224, 192);
            olAccountServicePeriod.ShowCommandMenuOnRightClick = true;
            olAccountServicePeriod.ShowGroups = false;
            olAccountServicePeriod.ShowImagesOnSubItems = true;
            olAccountServicePeriod.ShowItemCountOnGroups = true;
            olAccountServicePeriod.Size = new Size(836, 152);
            olAccountServicePeriod.TabIndex = 79;
            olAccountServicePeriod.TintSortColumn = true;
            olAccountServicePeriod.UseCompatibleStateImageBehavior = false;
            olAccountServicePeriod.UseFiltering = true;
            olAccountServicePeriod.UseOverlays = false;
            olAccountServicePeriod.View = System.Windows.Forms.View.Details;
            olAccountServicePeriod.KeyDown += new KeyEventHandler(olAccountServicePeriod_KeyDown);
            olAccountServicePeriod.Resize += new EventHandler(olAccountServicePeriod_Resize);
            // 
            // olvAccountNumber
            // 
            olvAccountNumber.AspectName = "AccountFullNumber.FullNumber";
            olvAccountNumber.AspectToStringFormat = "";
            olvAccountNumber.HeaderTextAlign = HorizontalAlignment.Center;
            olvAccountNumber.Text = "Лицевой счёт";
            olvAccountNumber.Width = 85;
            // 
            // olvServiceStatus
            // 
            olvServiceStatus.AspectName = "Status";
            olvServiceStatus.AspectToStringFormat = "{0:C}";
            olvServiceStatus.HeaderTextAlign = HorizontalAlignment.Right;
            olvServiceStatus.Text = "Статус услуги";
            olvServiceStatus.TextAlign = HorizontalAlignment.Right;
            olvServiceStatus.Width = 100;
            // 
            // olvPeriodStart
            // 
            olvPeriodStart.AspectName = "PeriodStartDate";
            olvPeriodStart.AspectToStringFormat = "{0:d}";
            olvPeriodStart.HeaderTextAlign = HorizontalAlignment.Center;
            olvPeriodStart.Text = "Дата начала";
            olvPeriodStart.TextAlign = HorizontalAlignment.Center;
            olvPeriodStart.Width = 85;
            // 
            // olvPeriodEnd
            // 
            olvPeriodEnd.AspectName = "PeriodEndDate";
            olvPeriodEnd.AspectToStringFormat = "{0:d}";
            olvPeriodEnd.HeaderTextAlign = HorizontalAlignment.Center;
            olvPeriodEnd.Text = "Дата закрытия";
            olvPeriodEnd.TextAlign = HorizontalAlignment.Center;
            olvPeriodEnd.Width = 85;
            // 
            // olvAddress
            // 
            olvAddress.AspectName = "AccountFullNumber.Address";
            olvAddress.HeaderTextAlign = HorizontalAlignment.Left;
            olvAddress.Text = "Адрес";
            olvAddress.Width = 250;
            // 
            // olvComment
            // 
            olvComment.AspectName = "ChangeComment";
            olvComment.HeaderTextAlign = HorizontalAlignment.Left;
            olvComment.Text = "Комментарий";
            olvComment.Width = 220;
            // 
            // ServicesTriggerView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(olAccountServicePeriod);
            Controls.Add(btHide);
            Controls.Add(tcServicesControl);
            Controls.Add(btnOpenUserManual1с);
            Controls.Add(label1);
            Controls.Add(lblAccountServicePeriodCount);
            Controls.Add(btnHelpViewDescription);
            Controls.Add(labelTitle);
            Controls.Add(gbAddressFilters);
            Controls.Add(buttonFilter);
            Name = "ServicesTriggerView";
            Size = new Size(860, 483);
            gbAddressFilters.ResumeLayout(false);
            gbAddressFilters.PerformLayout();
            tcServicesControl.ResumeLayout(false);
            tpServicesTrigger.ResumeLayout(false);
            tpServicesTrigger.PerformLayout();
            tpServicesAdd.ResumeLayout(false);
            tpServicesAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)olAccountServicePeriod).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
