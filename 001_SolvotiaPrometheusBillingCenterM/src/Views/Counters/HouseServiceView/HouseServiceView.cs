/*
 * Windows Forms view for editing the service periods of a house. The user picks a house on the
 * address panel, the periods of its house services are listed in a grouped list, and a detail
 * panel below can add a new service, add a further period to an existing one, delete a period or
 * save a period's comment. All reads and writes go through services reached via the injected
 * presenter, which must be set through the Presenter property before OnLoad runs. The fields
 * _serviceState and _houseServicePeriod carry the current mode and the selected or edited period
 * between the event handlers, and State* methods switch which controls are enabled for each
 * situation. After each successful save or delete the form is cleared and the list is rebuilt from
 * freshly loaded data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.HouseServiceView
{
    /// <summary>
    /// Представление Редактора общедомовых услуг
    /// </summary>
    [SmartPart]
    public class HouseServiceView : PrometheusView, IHouseServiceView
    {
        /// <summary>
        /// Событие: Включение/отключение общедомовой услуги на участке
        /// </summary>
        private const string HouseServiceOnOffEventName = "Отключение/включение общедомовых услуг";

        /// <summary>
        /// Событие: Добавление услуги на участке
        /// </summary>
        private const string ServiceAddEventName = "Добавление услуг";

        /// <summary>
        /// Состояния представления
        /// </summary>
        public enum ServiceState
        {
            /// <summary>
            /// None is the browsing mode. ServiceAdd is set by the add-service button and makes
            /// ClearServiceDetail offer only services the house lacks. ServicePeriodAdd is set by
            /// the add-period button and makes ClearServiceDetail keep the detail fields, so the
            /// selected period's values can be edited into a new period.
            /// </summary>
            None,
            ServiceAdd,
            ServicePeriodAdd
        }

        /// <summary>
        /// Set to None on load and before a delete; only the two add buttons set the other values.
        /// </summary>
        private ServiceState _serviceState;
        /// <summary>
        /// Period shown in or built by the detail panel: the Tag object of the selected list row, a
        /// new object after the add-service button, or null after ClearForm. In period-add mode the
        /// selected period object itself is filled from the controls and sent to the save call, so
        /// the row's Tag holds that same changed object.
        /// </summary>
        private HouseServicePeriod _houseServicePeriod;
        /// <summary>
        /// All house services, loaded once in OnLoad; used for group titles, the free-service list
        /// and the service lookup in FillFormByServiceDetails.
        /// </summary>
        private List<Service> _services;
        /// <summary>
        /// Periods of the selected house as last loaded by FillServicePeriodGroups; the save
        /// handler searches them for overlapping periods.
        /// </summary>
        private List<HouseServicePeriod> _houseServicePeriods;
        /// <summary>
        /// Distinct services that appear in any loaded period, whatever its on/off status;
        /// GetServicesFree removes them from _services by Id.
        /// </summary>
        private List<Service> _activeHouseServices;
        /// <summary>
        /// Quota types loaded once in OnLoad; each list row looks up its displayed name here by Id.
        /// </summary>
        private List<QuotaType> _quotaTypes;
        private HouseServiceViewPresenter _presenter;

        private System.ComponentModel.IContainer components;
        private Label labelTitle;
        private AddressPanel addressPanel;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox4;
        private Button btnServiceCommentSave;
        private TextBox tbServiceComment;
        private Label labelServiceComment;
        private Button btnServiceSave;
        private Button btnServiceEditCancel;
        private ComboBox cbServiceStatus;
        private ComboBox cbService;
        private DateTimePicker dtServiceEnd;
        private Label labelServiceEnd;
        private DateTimePicker dtServiceStart;
        private Label labelServiceStatus;
        private Label labelServiceStart;
        private Label labelService;
        private GroupBox groupBox6;
        private RadioButton rbCurrentYear;
        private RadioButton rbAll;
        private Button btnServicePeriodAdd;
        private Button btnServiceAdd;
        private Button btnServicePeriodDelete;
        private ListView lvServices;
        private ColumnHeader chServiceStartDate;
        private ColumnHeader chServiceEndDate;
        private ColumnHeader chServiceStatus;
        private ColumnHeader chServiceRecalculationDate;
        private ColumnHeader chServiceComment;
        private ColumnHeader chServiceQuotaType;
        private ComboBox cbServiceQuotaType;
        private Label labelServiceQuotaType;
        private Button btHide;

        /// <summary>
        /// Конструктор
        /// </summary>
        public HouseServiceView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация представления
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is called before base.OnLoad, so it must already be injected through
            // the Presenter setter; the address panel below also takes its services from it.
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            _serviceState = ServiceState.None;

            Base.ControlDateTimeLimitSet(dtServiceStart);
            Base.ControlDateTimeLimitSet(dtServiceEnd);

            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = _presenter.GetAcccounPickerService;
            // Every later refresh of the list starts from this handler when the user picks another
            // address.
            addressPanel.SelectedAddressChanged += AddressPanel_AddressChanged;
            addressPanel.IsAutoShowAddressStripHouse = false;

            // Runs while _serviceState is None, so the detail fields are reset to their defaults.
            ClearForm();

            //Заполнить комбо-боксы услуг и нормативов
            _services = _presenter.GetServiceService.GetHouseServices(false).ToList();
            // Services and quota types are loaded once per view and reused by every later fill.
            _quotaTypes = _presenter.GetQuotaService.GetQuotaTypes().ToList();

            // No address is chosen yet, so the list, the add buttons and every editing control
            // start disabled.
            StateFormServiceLoaded();

            // Both radio buttons start unchecked, so this does not raise rbAll's CheckedChanged
            // and no fill happens here; later every switch between the two buttons changes rbAll
            // and so reaches its handler.
            rbCurrentYear.Checked = true;
        }

        /// <summary>
        /// Изменен адрес на панели
        /// </summary>
        protected void AddressPanel_AddressChanged(object sender, EventArgs e)
        {
            // Clears list and details on each address change; only a house-level address loads
            // periods and enables the list, any other selection returns the form to its locked
            // load state.
            Cursor.Current = Cursors.WaitCursor;
            ClearForm();
            if (addressPanel.IsHouseAddressSelected)
            {
                FillHouseServicePeriod();
                StateServiceForAdd();
            }
            else
                StateFormServiceLoaded();
            Cursor.Current = Cursors.Default;
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when rbAll is checked and when selecting rbCurrentYear unchecks it, so
            // this one handler covers both filter choices; only the rows are cleared and the
            // existing groups are reused by the refill.
            lvServices.Items.Clear();
            FillHouseServicePeriod();
        }

        /// <summary>
        /// Заполнить группы карточек услуг
        /// </summary>
        private void FillServicePeriodGroups()
        {
            // Reloads the periods for the address text and the heat region from the settings
            // service, then makes sure the list has one group per distinct service.
            _houseServicePeriods = _presenter.GetServiceService
                .GetHouseServicePeriod(addressPanel.SelectedText, _presenter.GetSettingService.GetHeatRegion());

            //список активных услуг в сроках
            _activeHouseServices = new List<Service>();

            string groupName;
            bool isContains;
            foreach (var period in _houseServicePeriods)
            {
                //ключ
                groupName = string.Format("lvg{0}", period.Service.Id);

                //Проверка наличия группы в коллекции Groups
                isContains = false;

                // Contains relies on Service equality, while GetServicesFree later matches the
                // same services by Id.
                if (!_activeHouseServices.Contains(period.Service))
                    _activeHouseServices.Add(period.Service);

                // Group names are "lvg" plus the service Id, e.g. service 7 gives "lvg7";
                // ClearForm does not clear the groups, so a group left from an earlier fill or a
                // previous address is found here and not added twice.
                foreach (ListViewGroup group in lvServices.Groups)
                {
                    //Проверка наличия группы
                    if (group.Name == groupName)
                    {
                        isContains = true;
                        break;
                    }
                }

                // The group title is the service name taken from the full service list by Id.
                if (!isContains) //Добавить группу (если не добавлена)
                    lvServices.Groups.Add(new ListViewGroup(
                        groupName,
                        string.Format("{0}",
                        _services.Find(s => s.Id == period.Service.Id).Name)));
            }

            // Adding a service is possible only while some service has no period yet: with 5
            // services and periods for 3 distinct ones, 5 - 3 = 2 > 0 enables the button; with all
            // 5 in use it is disabled.
            btnServiceAdd.Enabled = _services.Count - _activeHouseServices.Count > 0;
        }
        
        /// <summary>
        /// Заполнить список сроков услуг для дома
        /// </summary>
        private void FillHouseServicePeriod()
        {
            // BeginUpdate/EndUpdate suspend redrawing while rows are added; the groups must exist
            // before rows are assigned to them, hence FillServicePeriodGroups runs first.
            lvServices.BeginUpdate();

            FillServicePeriodGroups();

            HeatRegion heatRegion;
            DateTime lastChargeDate;           
            ListViewItem item;
            QuotaType quotaType;
            string groupName;

            foreach (var period in _houseServicePeriods)
            {
                if (period == null)
                    continue;

                // && binds tighter than ||, so a period is shown when "all periods" is chosen, or
                // when the current-year filter is chosen and Base.InCurrentYear returns true for
                // its start and end dates.
                if (rbAll.Checked || rbCurrentYear.Checked && Base.InCurrentYear(period.PeriodStartDate, period.PeriodEndDate))
                {
                    // Each row resolves its own heat region and that region's last charge date,
                    // which then decides the row colour.
                    heatRegion =
                        _presenter.GetSettingService.GetHeatRegionList().Find(h => h.Id == period.HeatRegion.Id);

                    lastChargeDate =
                        _presenter.GetSettingService.GetLastChargeDateByHeatRegion(heatRegion);


                    // Cells follow the header order: start, end, status, recalculation ("-" unless
                    // set below), quota type name, comment; the recalculation text goes to index 3
                    // and the comment save handler writes to index 5.
                    item = lvServices.Items.Add(period.PeriodStartDate.GetShortDateByDispayLimit());

                    item.SubItems.Add(period.PeriodEndDate.GetShortDateByDispayLimit());
                    item.SubItems.Add(period.IsActive ? "Включена" : "Выключена");
                    item.SubItems.Add("-");

                    quotaType = _quotaTypes.Find(q => q.Id == period.QuotaType.Id);
                    item.SubItems.Add(quotaType.Name);

                    item.SubItems.Add(period.ChangeComment);

                    // Recalculation rows show the register id text and are dark red when their
                    // Version date is on or before the last charge date, dark green otherwise.
                    // Other rows turn gray when they start on or before the last charge date; e.g.
                    // a plain period starting one day after it keeps the default colour.
                    if (period.IsRecalculation)
                    {
                        item.SubItems[3].Text = period.GetTransactionRegisterIdToString;
                        item.ForeColor = period.Version <= lastChargeDate
                            ? System.Drawing.Color.DarkRed
                            : System.Drawing.Color.DarkGreen;
                    }
                    else if (period.PeriodStartDate <= lastChargeDate)
                        item.ForeColor = System.Drawing.Color.Gray;

                    // The Tag carries the period object to lvServices_SelectedIndexChanged, which
                    // reads the selection from it.
                    item.Tag = period;

                    lvServices.ShowItemToolTips = true;
                    item.ToolTipText = string.Format("houseServiceId: {0}", period.Id);

                    // Uses the same "lvg" + Id key as FillServicePeriodGroups, so the matching
                    // group already exists for this row.
                    groupName = string.Format("lvg{0}", period.Service.Id);
                    item.Group = lvServices.Groups[groupName];
                }
                // Columns are resized to their content after each period, including periods hidden
                // by the filter.
                lvServices.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            lvServices.EndUpdate();
        }

        /// <summary>
        /// Очистить форму
        /// </summary>
        private void ClearForm()
        {
            // Drops the selected period and all rows; the detail fields are reset only outside
            // period-add mode, as ClearServiceDetail decides.
            _houseServicePeriod = null;

            lvServices.Items.Clear();

            ClearServiceDetail();
        }

        /// <summary>
        /// Очистить детали услуги
        /// </summary>
        private void ClearServiceDetail()
        {
            //Детали очистить не нужно
            if (_serviceState == ServiceState.ServicePeriodAdd)
                return;

            //добавление новой услуги (добавление нового Периода)
            if (_serviceState == ServiceState.ServiceAdd)
            {
                //Список услуг (которые можно добавить)
                cbService.Items.Clear();
                // In add mode the service combo offers only services without any period on this
                // house; a single candidate is preselected, which also raises
                // cbService_SelectedIndexChanged to load its quota types.
                cbService.Items.AddRange(GetServicesFree().ToArray());
                cbService.SelectedIndex = cbService.Items.Count == 1 ? 0 : -1;
            }

            //Тип норматива - первый элемент массива
            cbServiceQuotaType.SelectedIndex = cbServiceQuotaType.Items.Count == 1 ? 0 : -1;

            //Дата начала предоставления услуги - текущая дата
            dtServiceStart.Value = DateTime.Today;
            //Дата окончания предоставления услуга - Максимальная дата 
            dtServiceEnd.Value = Base.DatePeriodMax;
            // The status combo holds the two fixed items from InitializeComponent, so this always
            // clears its selection; the quota type line above likewise clears it unless exactly
            // one type is listed.
            cbServiceStatus.SelectedIndex = cbServiceStatus.Items.Count == 1 ? 0 : -1;

            //Очистка комментария
            tbServiceComment.Text = "";
        }

        /// <summary>
        /// Заполнить компоненты данными общедомовой услуги
        /// </summary>
        private void FillFormByServiceDetails()
        {
            // Does nothing without a held period.
            if (_houseServicePeriod == null) return;

            //Услуга
            Service service =
                _services.Find(s => s.Id == _houseServicePeriod.Service.Id);

            //добавить в ComboBox услугу
            cbService.Items.Clear();
            // Only the period's own service is offered, so the service of an existing period
            // cannot be changed; selecting it raises cbService_SelectedIndexChanged, which loads
            // quota types, and the list is loaded again below to select the period's own type.
            cbService.Items.Add(service);
            cbService.SelectedIndex = 0;

            dtServiceStart.Value = _houseServicePeriod.PeriodStartDate;
            dtServiceEnd.Value = _houseServicePeriod.PeriodEndDate;
            tbServiceComment.Text = _houseServicePeriod.ChangeComment;
            // The status is matched by the same two strings the list rows display.
            cbServiceStatus.SelectedItem = _houseServicePeriod.IsActive ? "Включена" : "Выключена";

            cbServiceQuotaType.Items.Clear();

            //нормативы услуги - Заполнение списка
            List<QuotaType> serviceQuotaTypes = _presenter.GetQuotaService.GetQuotaTypesToService(service);

            //Заполняем нормативы услуги
            cbServiceQuotaType.Items.AddRange(serviceQuotaTypes.ToArray());
            // If the period's quota type is not among the service's types, Find returns null and
            // nothing is selected.
            cbServiceQuotaType.SelectedItem = serviceQuotaTypes.Find(q => q.Id == _houseServicePeriod.QuotaType.Id);

            btnServicePeriodAdd.Focus();
        }

        /// <summary>
        /// Получить список доступныых услуг для добавления в список.
        /// Возращает полный список услуг, доступных для предоставления за минусом полученных услуг у дома.
        /// </summary>
        List<Service> GetServicesFree()
        {
            // Returns services with no period on the house, matched by Id; with _services {1, 2,
            // 3} and active services {2}, the result is {1, 3} in _services order.
            List<Service> services = new List<Service>();

            foreach (var service in _services)
            {
                Service houseService = _activeHouseServices.Find(o => o.Id == service.Id);

                if (houseService == null)
                    services.Add(service);
            }

            return services;
        }

        /// <summary>
        /// Изменение выделенного элемента в списке услуг
        /// </summary>
        private void lvServices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires both on a new selection and when the selection is lost, so the else branch
            // resets the panel for adding; btnServiceEditCancel_Click calls this handler to
            // restore the panel from the current selection.
            if (lvServices.SelectedItems.Count > 0 &&
                lvServices.SelectedItems[0].Tag is HouseServicePeriod)
            {
                // The stored heat region is then replaced by the matching settings entry by Id;
                // that object is later passed to GetLastChargeDateByHeatRegion in the delete check
                // and in the save handler.
                _houseServicePeriod = (HouseServicePeriod)lvServices.SelectedItems[0].Tag;

                //Регион теплоснабжения
                _houseServicePeriod.HeatRegion =
                    _presenter.GetSettingService.GetHeatRegionList().Find(h => h.Id == _houseServicePeriod.HeatRegion.Id);

                FillFormByServiceDetails();
                StateServiceView();
            }
            else
            {
                _houseServicePeriod = null;
                ClearServiceDetail();
                StateServiceForAdd();
            }
        }

        /// <summary>
        /// Удалить период предоставления услуги
        /// </summary>
        private void btnServicePeriodDelete_Click(object sender, EventArgs e)
        {
            // Needs a held period and a confirmation; the delete button itself is enabled only
            // when ValidateServicePeriodDelete passed for the selection.
            if (_houseServicePeriod != null && Constants.MessageBoxConstant.DeleteConfirm())
            {
                Cursor.Current = Cursors.WaitCursor;

                // Set to None before clearing so that ClearForm resets the details even if a
                // period was being added.
                _serviceState = ServiceState.None;

                string s = _presenter.GetServiceService.DeleteHouseService(_houseServicePeriod);

                // The reply is a text; a success reply contains "OK;" and its first three
                // characters are cut off for the message, e.g. "OK;done" shows "done". Any other
                // reply is shown as an error and the list is left as it was.
                if (s.Contains("OK;"))
                    Informant.ShowApply("Выполнено", s.Remove(0, 3));
                else
                {
                    Informant.ShowCancel("Ошибка", s);
                    return;
                }

                // Reloads the periods so the removed row disappears and the groups and add-button
                // state are recomputed.
                ClearForm();
                FillHouseServicePeriod();

                StateServiceForAdd();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Добавить новый срок предоставления услуги
        /// </summary>
        private void btnServicePeriodAdd_Click(object sender, EventArgs e)
        {
            // Keeps the selected period in _houseServicePeriod; the new mode stops
            // ClearServiceDetail from wiping its values, and the save handler then sends this
            // object, changed from the controls, to AddHouseService.
            if (_houseServicePeriod != null)
            {
                _serviceState = ServiceState.ServicePeriodAdd;
                StateServicePeriodAdd();
            }
        }

        /// <summary>
        /// Добавить услугу для Дома
        /// </summary>
        private void btnServiceAdd_Click(object sender, EventArgs e)
        {
            // The mode is set before ClearServiceDetail so that the service combo is filled with
            // free services; the new period object is what the save handler fills.
            _serviceState = ServiceState.ServiceAdd;

            _houseServicePeriod = new HouseServicePeriod();
            ClearServiceDetail();

            StateServiceAdd();
        }

        /// <summary>
        /// Отменить изменения услуги
        /// </summary>
        private void btnServiceEditCancel_Click(object sender, EventArgs e)
        {
            // Re-runs the selection handler: with a row selected the panel shows that period
            // again, otherwise it returns to the add-ready state; _serviceState is not changed
            // here.
            lvServices_SelectedIndexChanged(null, new EventArgs());
        }

        /// <summary>
        /// Сохранить услугу дома
        /// </summary>
        private void btnServiceSave_Click(object sender, EventArgs e)
        {
            // Only runs when ValidateServiceControls passes. The on/off flag is computed first,
            // from the controls and before _houseServicePeriod changes: it is true only in
            // period-add mode when the chosen end lies after the region's last charge date and an
            // existing period of the same service contains the chosen start or end date with the
            // opposite on/off status. Example: an active period covers the chosen start, the user
            // picks "Выключена" and an end after the last charge date, so the flag is true.
            if (ValidateServiceControls())
            {
                //признак: добавление НЕтекущего периода услуги

                bool isUpdateHeatRegion = _serviceState == ServiceState.ServicePeriodAdd &&
                                          dtServiceEnd.Value.Date > _presenter.GetSettingService.GetLastChargeDateByHeatRegion(
                                              _houseServicePeriod.HeatRegion) &&
                                          _houseServicePeriods.Exists(
                                              hsp =>
                                              hsp.Service.Id == ((Service)cbService.SelectedItem).Id &&
                                              (hsp.PeriodStartDate <= dtServiceStart.Value.Date && hsp.PeriodEndDate >=
                                               dtServiceStart.Value.Date
                                               ||
                                               hsp.PeriodStartDate <= dtServiceEnd.Value.Date && hsp.PeriodEndDate >=
                                               dtServiceEnd.Value.Date) &&
                                              hsp.IsActive != ((string)cbServiceStatus.SelectedItem == "Включена"));

                // A fresh object is created when no period is held.
                if (_houseServicePeriod == null)
                    _houseServicePeriod = new HouseServicePeriod();

                // Address and heat region come from the address panel, not from the selected
                // period.
                _houseServicePeriod.Address = addressPanel.SelectedText;
                _houseServicePeriod.HeatRegion = addressPanel.CurrentHeatRegion;

                _houseServicePeriod.Service = ((Service) cbService.SelectedItem);

                _houseServicePeriod.QuotaType = (QuotaType) cbServiceQuotaType.SelectedItem;
                // The on/off value is derived from the status text: only "Включена" gives true.
                _houseServicePeriod.IsActive = ((string) cbServiceStatus.SelectedItem == "Включена");
                _houseServicePeriod.ChangeComment = tbServiceComment.Text.Trim();

                // The full picker values, including any time part, are sent as the period bounds.
                _houseServicePeriod.PeriodStartDate = dtServiceStart.Value;
                _houseServicePeriod.PeriodEndDate = dtServiceEnd.Value;

                Cursor.Current = Cursors.WaitCursor;
                // New services and further periods of existing services both go through
                // AddHouseService; the reply uses the same "OK;" convention as delete.
                string s = _presenter.GetServiceService.AddHouseService(_houseServicePeriod);
                Cursor.Current = Cursors.Default;


                if (s.Contains("OK;"))
                {
                    // A status change is logged under the on/off event name, otherwise a newly
                    // added service under the add event name; a period edit that does not flip the
                    // status logs nothing.
                    if (isUpdateHeatRegion)
                        _presenter.GetSettingService.LogEvents(HouseServiceOnOffEventName,
                                                               new AccountFullNumber());
                    else if (_serviceState == ServiceState.ServiceAdd)
                        _presenter.GetSettingService.LogEvents(ServiceAddEventName,
                                                               new AccountFullNumber());

                    Informant.ShowApply("Выполнено", s.Remove(0, 3));

                    //Очистка формы
                    ClearForm();
                    // Rebuilds the list after a successful save and returns to the add-ready
                    // state; after a failed reply the panel keeps its values so the user can
                    // correct them.
                    FillHouseServicePeriod();
                    StateServiceForAdd();
                }
                else
                    Informant.ShowCancel("Ошибка", s);
            }
        }

        /// <summary>
        /// Сохранить комментарий периода услуги
        /// </summary>
        private void btnServiceCommentSave_Click(object sender, EventArgs e)
        {
            // Saves only the comment of the held period; the row's comment cell (index 5) is
            // updated in place instead of reloading the list.
            if (_houseServicePeriod != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                _houseServicePeriod.ChangeComment = tbServiceComment.Text.Trim();
                _presenter.GetServiceService.UpdateHouseServiceComment(_houseServicePeriod);

                // Relies on a selected row, since _houseServicePeriod came from the selection's
                // Tag.
                lvServices.SelectedItems[0].Tag = _houseServicePeriod;
                lvServices.SelectedItems[0].SubItems[5].Text = _houseServicePeriod.ChangeComment;

                Cursor.Current = Cursors.Default;
            }
            else
                Informant.ShowWarning("Внимание! Дожен быть выбран период услуги.");
        }

        /// <summary>
        /// При выборе услуги необходимо подгрузить типы нормативов, которые воозможно выбрать.
        /// </summary>
        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads quota types whenever a service is chosen and either a period is held or add
            // mode is active.
            if (cbService.SelectedItem != null)
                //Добавление услуги (Service): доступные нормативы
                if (_houseServicePeriod != null ||
                    _serviceState == ServiceState.ServiceAdd && _houseServicePeriod == null)
                {
                    cbServiceQuotaType.Items.Clear();

                    var service = (Service)cbService.SelectedItem;

                    // An existing period keeps its own quota type; without one, the type with Id 1
                    // is preselected if the service offers it, otherwise nothing is selected.
                    long quotaTypeId = _houseServicePeriod == null ? 1 : _houseServicePeriod.QuotaType.Id;

                    var serviceQuotaTypes = _presenter.GetQuotaService.GetQuotaTypesToService(service);
                    cbServiceQuotaType.Items.AddRange(serviceQuotaTypes.ToArray());
                    cbServiceQuotaType.SelectedItem = serviceQuotaTypes.Find(q => q.Id == quotaTypeId);
                }
        }

        /// <summary>
        /// Состояние формы, при загрузке
        /// </summary>
        private void StateFormServiceLoaded()
        {
            // Fully locked state used before a house is chosen: even the list is disabled.
            lvServices.Enabled = false;

            btnServicePeriodDelete.Enabled = false;
            btnServicePeriodAdd.Enabled = false;
            btnServiceAdd.Enabled = false;

            cbService.Enabled = false;
            dtServiceStart.Enabled = false;
            dtServiceEnd.Enabled = false;
            cbServiceStatus.Enabled = false;
            cbServiceQuotaType.Enabled = false;

            tbServiceComment.Enabled = false;

            btnServiceSave.Enabled = false;
            btnServiceEditCancel.Enabled = false;
            btnServiceCommentSave.Enabled = false;
        }

        /// <summary>
        /// Состояние формы, при загруке по Адресу Дома и для добавления Услуги
        /// </summary>
        private void StateServiceForAdd()
        {
            // House chosen, nothing selected: the list can be used, editing is off; btnServiceAdd
            // is left as FillServicePeriodGroups set it.
            lvServices.Enabled = true;

            btnServicePeriodDelete.Enabled = false;
            btnServicePeriodAdd.Enabled = false;

            cbService.Enabled = false;
            dtServiceStart.Enabled = false;
            dtServiceEnd.Enabled = false;
            cbServiceStatus.Enabled = false;
            cbServiceQuotaType.Enabled = false;

            tbServiceComment.Enabled = false;

            btnServiceSave.Enabled = false;
            btnServiceEditCancel.Enabled = false;
            btnServiceCommentSave.Enabled = false;
        }

        /// <summary>
        /// Состояние формы, при добавлении услуги
        /// </summary>
        private void StateServiceAdd()
        {
            // Add-service mode: every detail field is editable and Save/Cancel are on, but comment
            // saving is off because the period does not exist yet.
            lvServices.Enabled = true;

            btnServicePeriodDelete.Enabled = false;
            btnServicePeriodAdd.Enabled = false;

            cbService.Enabled = true;
            dtServiceStart.Enabled = true;
            dtServiceEnd.Enabled = true;
            cbServiceStatus.Enabled = true;
            cbServiceQuotaType.Enabled = true;

            tbServiceComment.Enabled = true;

            btnServiceSave.Enabled = true;
            btnServiceEditCancel.Enabled = true;
            btnServiceCommentSave.Enabled = false;
        }

        /// <summary>
        /// Состояние формы, при загрузке услуги
        /// </summary>
        private void StateServiceView()
        {
            // Viewing a selected period: values are read-only except the comment, which has its
            // own save button; delete depends on ValidateServicePeriodDelete, and the list and
            // btnServiceAdd keep their state.
            cbService.Enabled = false;
            dtServiceStart.Enabled = false;
            dtServiceEnd.Enabled = false;
            cbServiceStatus.Enabled = false;
            cbServiceQuotaType.Enabled = false;

            btnServicePeriodDelete.Enabled = ValidateServicePeriodDelete();
            btnServicePeriodAdd.Enabled = true;
            btnServiceSave.Enabled = false;
            btnServiceEditCancel.Enabled = false;

            btnServiceCommentSave.Enabled = true;
            tbServiceComment.Enabled = true;
        }

        /// <summary>
        /// Состояние формы, при добавлении 'НЕтекущего' периода услуги
        /// </summary>
        private void StateServicePeriodAdd()
        {
            // Period-add mode: the same fields as add-service except the service, which stays
            // fixed to the selected period's service.
            cbService.Enabled = false;
            dtServiceStart.Enabled = true;
            dtServiceEnd.Enabled = true;
            cbServiceStatus.Enabled = true;
            cbServiceQuotaType.Enabled = true;

            tbServiceComment.Enabled = true;

            btnServiceSave.Enabled = true;
            btnServiceEditCancel.Enabled = true;
            btnServiceCommentSave.Enabled = true;
        }

        /// <summary>
        /// VALIDATE. Проверить задание услуги
        /// </summary>
        private bool ValidateServiceControls()
        {
            // Collects every problem into one message instead of stopping at the first; field
            // names come from the label texts with the colon removed, e.g. "Услуга:" becomes
            // "Услуга".
            string err = "";

            if (cbService.SelectedIndex < 0)
                err += string.Format("Нужно выбрать значение в поле '{1}'{0}", Environment.NewLine, labelService.Text.Replace(":", ""));

            if (cbServiceStatus.SelectedIndex < 0)
                err += string.Format("Нужно выбрать значение в поле '{1}'{0}", Environment.NewLine, labelServiceStatus.Text.Replace(":", ""));

            if (cbServiceQuotaType.SelectedIndex < 0)
                err += string.Format("Нужно выбрать значение в поле '{1}'{0}", Environment.NewLine, labelServiceQuotaType.Text.Replace(":", ""));

            // Compares the full picker values, so equal start and end pass.
            if (dtServiceStart.Value > dtServiceEnd.Value)
                err += string.Format("'{1}' должна быть <= '{2}'{0}", Environment.NewLine, labelServiceStart.Text, labelServiceEnd.Text);

            if (!String.IsNullOrEmpty(err))
            {
                Informant.ShowWarning(err);
                return false;
            }

            return true;
        }

        /// <summary>
        /// VALIDATE. Проверить удаления услуги
        /// </summary>
        bool ValidateServicePeriodDelete()
        {
            bool isDelete = true;

            // No held period means no delete.
            if (_houseServicePeriod == null)
            {
                isDelete = false;
            }
            else if (_houseServicePeriod.TransactionRegisterId != -1)
            {
                // A register id of -1 marks a period without a register entry; with an entry,
                // deletion is allowed only if the register's date is after the region's last
                // charge date.
                TransactionRegister transaction =
                    _presenter.GetRegisterService.GetTransactionRegister(_houseServicePeriod.TransactionRegisterId);

                if (transaction.Date <=
                    _presenter.GetSettingService.GetLastChargeDateByHeatRegion(_houseServicePeriod.HeatRegion))
                {
                    isDelete = false;
                }
            }
            else
            {
                // Without a register entry the period must start after the last charge date and
                // still be open-ended (end equal to Base.DatePeriodMax); e.g. a period starting
                // the day after the last charge with the maximum end may be deleted, one with a
                // set end date may not.
                if (_houseServicePeriod.PeriodStartDate <=
                    _presenter.GetSettingService.GetLastChargeDateByHeatRegion(_houseServicePeriod.HeatRegion) ||
                    _houseServicePeriod.PeriodEndDate != Base.DatePeriodMax)
                {
                    isDelete = false;
                }
            }

            return isDelete;
        }

        /// <summary>
        /// Пользователь нажал кнопку закрытия формы
        /// </summary>
        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The view disposes its presenter together with its own components.
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the address row, then a one-column table with the period list filling the
        /// remaining height, the 76-pixel button row and the 253-pixel detail group, and wires the
        /// event handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            labelTitle = new Label();
            addressPanel = new AddressPanel();
            label1 = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            lvServices = new ListView();
            chServiceStartDate = new ColumnHeader();
            chServiceEndDate = new ColumnHeader();
            chServiceStatus = new ColumnHeader();
            chServiceRecalculationDate = new ColumnHeader();
            chServiceQuotaType = new ColumnHeader();
            chServiceComment = new ColumnHeader();
            groupBox6 = new GroupBox();
            rbCurrentYear = new RadioButton();
            rbAll = new RadioButton();
            btnServicePeriodAdd = new Button();
            btnServiceAdd = new Button();
            btnServicePeriodDelete = new Button();
            groupBox4 = new GroupBox();
            cbServiceQuotaType = new ComboBox();
            labelServiceQuotaType = new Label();
            btnServiceCommentSave = new Button();
            tbServiceComment = new TextBox();
            labelServiceComment = new Label();
            btnServiceSave = new Button();
            btnServiceEditCancel = new Button();
            cbServiceStatus = new ComboBox();
            cbService = new ComboBox();
            dtServiceEnd = new DateTimePicker();
            labelServiceEnd = new Label();
            dtServiceStart = new DateTimePicker();
            labelServiceStatus = new Label();
            labelServiceStart = new Label();
            labelService = new Label();
            btHide = new Button();
            tableLayoutPanel2.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox4.SuspendLayout();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            labelTitle.ForeColor = System.Drawing.Color.Navy;
            labelTitle.Location = new System.Drawing.Point(6, 4);
            labelTitle.Margin = new Padding(10, 10, 3, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(273, 22);
            labelTitle.TabIndex = 2;
            labelTitle.Text = "Редактор общедомовых услуг";
            // 
            // addressPanel
            // 
            addressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            addressPanel.CurrentAddressTop = null;
            addressPanel.CurrentHeatRegion = null;
            addressPanel.IsDisplayAllAddress = false;
            addressPanel.IsDisplayAllFlatAddress = false;
            addressPanel.Location = new System.Drawing.Point(67, 39);
            addressPanel.Margin = new Padding(0);
            addressPanel.Name = "addressPanel";
            addressPanel.Size = new System.Drawing.Size(454, 22);
            addressPanel.TabIndex = 70;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 43);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 13);
            label1.TabIndex = 71;
            label1.Text = "Адрес:";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(lvServices, -1, 0);
            tableLayoutPanel2.Controls.Add(groupBox6, 0, 1);
            tableLayoutPanel2.Controls.Add(groupBox4, 0, 2);
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 69);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 76F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 253F));
            tableLayoutPanel2.Size = new System.Drawing.Size(522, 457);
            tableLayoutPanel2.TabIndex = 74;
            // 
            // lvServices
            // 
            lvServices.Columns.AddRange(new ColumnHeader[]
            {
                chServiceStartDate,
                chServiceEndDate,
                chServiceStatus,
                chServiceRecalculationDate,
                chServiceQuotaType,
                chServiceComment
            });
            lvServices.Dock = DockStyle.Fill;
            lvServices.FullRowSelect = true;
            lvServices.GridLines = true;
            lvServices.HideSelection = false;
            lvServices.Location = new System.Drawing.Point(3, 3);
            lvServices.MultiSelect = false;
            lvServices.Name = "lvServices";
            lvServices.Size = new System.Drawing.Size(516, 147);
            lvServices.TabIndex = 3;
            lvServices.UseCompatibleStateImageBehavior = false;
            lvServices.View = View.Details;
            lvServices.SelectedIndexChanged += lvServices_SelectedIndexChanged;
            // 
            // chServiceStartDate
            // 
            chServiceStartDate.Text = "Начат";
            chServiceStartDate.Width = 76;
            // 
            // chServiceEndDate
            // 
            chServiceEndDate.Text = "Закончен";
            chServiceEndDate.Width = 75;
            // 
            // chServiceStatus
            // 
            chServiceStatus.Text = "Состояние";
            chServiceStatus.Width = 66;
            // 
            // chServiceRecalculationDate
            // 
            chServiceRecalculationDate.Text = "Перерасчет";
            chServiceRecalculationDate.Width = 72;
            // 
            // chServiceQuotaType
            // 
            chServiceQuotaType.Text = "Тип норматива";
            chServiceQuotaType.Width = 109;
            // 
            // chServiceComment
            // 
            chServiceComment.Text = "Комментарий";
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(rbCurrentYear);
            groupBox6.Controls.Add(rbAll);
            groupBox6.Controls.Add(btnServicePeriodAdd);
            groupBox6.Controls.Add(btnServiceAdd);
            groupBox6.Controls.Add(btnServicePeriodDelete);
            groupBox6.Location = new System.Drawing.Point(3, 156);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(516, 70);
            groupBox6.TabIndex = 2;
            groupBox6.TabStop = false;
            groupBox6.Text = "Состояние:";
            // 
            // rbCurrentYear
            // 
            rbCurrentYear.AutoSize = true;
            rbCurrentYear.Location = new System.Drawing.Point(106, 15);
            rbCurrentYear.Name = "rbCurrentYear";
            rbCurrentYear.Size = new System.Drawing.Size(150, 17);
            rbCurrentYear.TabIndex = 9;
            rbCurrentYear.TabStop = true;
            rbCurrentYear.Text = "Скрыть старые периоды";
            rbCurrentYear.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            rbAll.AutoSize = true;
            rbAll.Location = new System.Drawing.Point(9, 15);
            rbAll.Name = "rbAll";
            rbAll.Size = new System.Drawing.Size(91, 17);
            rbAll.TabIndex = 8;
            rbAll.TabStop = true;
            rbAll.Text = "Все периоды";
            rbAll.UseVisualStyleBackColor = true;
            rbAll.CheckedChanged += rbAll_CheckedChanged;
            // 
            // btnServicePeriodAdd
            // 
            btnServicePeriodAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnServicePeriodAdd.Location = new System.Drawing.Point(281, 38);
            btnServicePeriodAdd.Name = "btnServicePeriodAdd";
            btnServicePeriodAdd.Size = new System.Drawing.Size(110, 23);
            btnServicePeriodAdd.TabIndex = 7;
            btnServicePeriodAdd.Text = "Добавить период";
            btnServicePeriodAdd.UseVisualStyleBackColor = true;
            btnServicePeriodAdd.Click += btnServicePeriodAdd_Click;
            // 
            // btnServiceAdd
            // 
            btnServiceAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnServiceAdd.Location = new System.Drawing.Point(397, 38);
            btnServiceAdd.Name = "btnServiceAdd";
            btnServiceAdd.Size = new System.Drawing.Size(110, 23);
            btnServiceAdd.TabIndex = 6;
            btnServiceAdd.Text = "Добавить услугу";
            btnServiceAdd.UseVisualStyleBackColor = true;
            btnServiceAdd.Click += btnServiceAdd_Click;
            // 
            // btnServicePeriodDelete
            // 
            btnServicePeriodDelete.Location = new System.Drawing.Point(6, 38);
            btnServicePeriodDelete.Name = "btnServicePeriodDelete";
            btnServicePeriodDelete.Size = new System.Drawing.Size(110, 23);
            btnServicePeriodDelete.TabIndex = 4;
            btnServicePeriodDelete.Text = "Удалить период";
            btnServicePeriodDelete.UseVisualStyleBackColor = true;
            btnServicePeriodDelete.Click += btnServicePeriodDelete_Click;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(cbServiceQuotaType);
            groupBox4.Controls.Add(labelServiceQuotaType);
            groupBox4.Controls.Add(btnServiceCommentSave);
            groupBox4.Controls.Add(tbServiceComment);
            groupBox4.Controls.Add(labelServiceComment);
            groupBox4.Controls.Add(btnServiceSave);
            groupBox4.Controls.Add(btnServiceEditCancel);
            groupBox4.Controls.Add(cbServiceStatus);
            groupBox4.Controls.Add(cbService);
            groupBox4.Controls.Add(dtServiceEnd);
            groupBox4.Controls.Add(labelServiceEnd);
            groupBox4.Controls.Add(dtServiceStart);
            groupBox4.Controls.Add(labelServiceStatus);
            groupBox4.Controls.Add(labelServiceStart);
            groupBox4.Controls.Add(labelService);
            groupBox4.Location = new System.Drawing.Point(3, 232);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(516, 223);
            groupBox4.TabIndex = 0;
            groupBox4.TabStop = false;
            groupBox4.Text = "Детали:";
            // 
            // cbServiceQuotaType
            // 
            cbServiceQuotaType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbServiceQuotaType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbServiceQuotaType.FormattingEnabled = true;
            cbServiceQuotaType.Location = new System.Drawing.Point(142, 124);
            cbServiceQuotaType.Name = "cbServiceQuotaType";
            cbServiceQuotaType.Size = new System.Drawing.Size(368, 21);
            cbServiceQuotaType.TabIndex = 20;
            // 
            // labelServiceQuotaType
            // 
            labelServiceQuotaType.AutoSize = true;
            labelServiceQuotaType.Location = new System.Drawing.Point(6, 127);
            labelServiceQuotaType.Name = "labelServiceQuotaType";
            labelServiceQuotaType.Size = new System.Drawing.Size(61, 13);
            labelServiceQuotaType.TabIndex = 19;
            labelServiceQuotaType.Text = "Норматив:";
            // 
            // btnServiceCommentSave
            // 
            btnServiceCommentSave.Location = new System.Drawing.Point(4, 196);
            btnServiceCommentSave.Name = "btnServiceCommentSave";
            btnServiceCommentSave.Size = new System.Drawing.Size(142, 23);
            btnServiceCommentSave.TabIndex = 18;
            btnServiceCommentSave.Text = "Сохранить комментарий";
            btnServiceCommentSave.UseVisualStyleBackColor = true;
            btnServiceCommentSave.Click += btnServiceCommentSave_Click;
            // 
            // tbServiceComment
            // 
            tbServiceComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbServiceComment.Location = new System.Drawing.Point(142, 151);
            tbServiceComment.Multiline = true;
            tbServiceComment.Name = "tbServiceComment";
            tbServiceComment.Size = new System.Drawing.Size(368, 38);
            tbServiceComment.TabIndex = 17;
            // 
            // labelServiceComment
            // 
            labelServiceComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelServiceComment.AutoSize = true;
            labelServiceComment.Location = new System.Drawing.Point(6, 151);
            labelServiceComment.Name = "labelServiceComment";
            labelServiceComment.Size = new System.Drawing.Size(80, 13);
            labelServiceComment.TabIndex = 16;
            labelServiceComment.Text = "Комментарий:";
            // 
            // btnServiceSave
            // 
            btnServiceSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnServiceSave.Location = new System.Drawing.Point(371, 194);
            btnServiceSave.Name = "btnServiceSave";
            btnServiceSave.Size = new System.Drawing.Size(68, 23);
            btnServiceSave.TabIndex = 12;
            btnServiceSave.Text = "Сохранить";
            btnServiceSave.UseVisualStyleBackColor = true;
            btnServiceSave.Click += btnServiceSave_Click;
            // 
            // btnServiceEditCancel
            // 
            btnServiceEditCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnServiceEditCancel.Location = new System.Drawing.Point(445, 194);
            btnServiceEditCancel.Name = "btnServiceEditCancel";
            btnServiceEditCancel.Size = new System.Drawing.Size(65, 23);
            btnServiceEditCancel.TabIndex = 13;
            btnServiceEditCancel.Text = "Отменить";
            btnServiceEditCancel.UseVisualStyleBackColor = true;
            btnServiceEditCancel.Click += btnServiceEditCancel_Click;
            // 
            // cbServiceStatus
            // 
            cbServiceStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbServiceStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cbServiceStatus.FormattingEnabled = true;
            cbServiceStatus.Items.AddRange(new object[]
            {
                "Включена",
                "Выключена"
            });
            cbServiceStatus.Location = new System.Drawing.Point(142, 97);
            cbServiceStatus.Name = "cbServiceStatus";
            cbServiceStatus.Size = new System.Drawing.Size(368, 21);
            cbServiceStatus.TabIndex = 10;
            // 
            // cbService
            // 
            cbService.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbService.DropDownStyle = ComboBoxStyle.DropDownList;
            cbService.FormattingEnabled = true;
            cbService.Location = new System.Drawing.Point(142, 18);
            cbService.Name = "cbService";
            cbService.Size = new System.Drawing.Size(368, 21);
            cbService.TabIndex = 7;
            cbService.SelectedIndexChanged += cbService_SelectedIndexChanged;
            // 
            // dtServiceEnd
            // 
            dtServiceEnd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtServiceEnd.Format = DateTimePickerFormat.Short;
            dtServiceEnd.Location = new System.Drawing.Point(142, 71);
            dtServiceEnd.Name = "dtServiceEnd";
            dtServiceEnd.Size = new System.Drawing.Size(368, 20);
            dtServiceEnd.TabIndex = 9;
            // 
            // labelServiceEnd
            // 
            labelServiceEnd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelServiceEnd.AutoSize = true;
            labelServiceEnd.Location = new System.Drawing.Point(6, 73);
            labelServiceEnd.Name = "labelServiceEnd";
            labelServiceEnd.Size = new System.Drawing.Size(92, 13);
            labelServiceEnd.TabIndex = 2;
            labelServiceEnd.Text = "Дата окончания:";
            // 
            // dtServiceStart
            // 
            dtServiceStart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtServiceStart.Format = DateTimePickerFormat.Short;
            dtServiceStart.Location = new System.Drawing.Point(142, 45);
            dtServiceStart.Name = "dtServiceStart";
            dtServiceStart.Size = new System.Drawing.Size(368, 20);
            dtServiceStart.TabIndex = 8;
            // 
            // labelServiceStatus
            // 
            labelServiceStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelServiceStatus.AutoSize = true;
            labelServiceStatus.Location = new System.Drawing.Point(6, 100);
            labelServiceStatus.Name = "labelServiceStatus";
            labelServiceStatus.Size = new System.Drawing.Size(64, 13);
            labelServiceStatus.TabIndex = 3;
            labelServiceStatus.Text = "Состояние:";
            // 
            // labelServiceStart
            // 
            labelServiceStart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelServiceStart.AutoSize = true;
            labelServiceStart.Location = new System.Drawing.Point(6, 47);
            labelServiceStart.Name = "labelServiceStart";
            labelServiceStart.Size = new System.Drawing.Size(74, 13);
            labelServiceStart.TabIndex = 1;
            labelServiceStart.Text = "Дата начала:";
            // 
            // labelService
            // 
            labelService.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelService.AutoSize = true;
            labelService.Location = new System.Drawing.Point(6, 21);
            labelService.Name = "labelService";
            labelService.Size = new System.Drawing.Size(46, 13);
            labelService.TabIndex = 0;
            labelService.Text = "Услуга:";
            // 
            // btHide
            // 
            btHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btHide.Location = new System.Drawing.Point(411, 8);
            btHide.Name = "btHide";
            btHide.Size = new System.Drawing.Size(110, 23);
            btHide.TabIndex = 10;
            btHide.Text = "Закрыт&ь форму";
            btHide.UseVisualStyleBackColor = true;
            btHide.Click += btHide_Click;
            // 
            // HouseServiceView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btHide);
            Controls.Add(tableLayoutPanel2);
            Controls.Add(addressPanel);
            Controls.Add(label1);
            Controls.Add(labelTitle);
            Name = "HouseServiceView";
            Size = new System.Drawing.Size(528, 529);
            tableLayoutPanel2.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// ObjectBuilder injects a new presenter through this write-only setter, and the
        /// back-reference lets the presenter reach the view; this must happen before OnLoad, which
        /// calls the presenter first.
        /// </summary>
        [CreateNew]
        public HouseServiceViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
