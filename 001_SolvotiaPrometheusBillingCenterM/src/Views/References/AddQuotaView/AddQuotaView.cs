/*
 * Edits the quota records (норматив) of one service, grouped by utility, for the address chosen in
 * the address panel. Reference lists are loaded once in OnLoad. Every filter change then calls
 * FillQuotaList, which rebuilds the grouped list from a single GetQuotas call. Selecting a row
 * puts its Quota into _quota; FillQuotaDetails copies it into the editor, and StateAdd or
 * StateEdit decide what may change. On save, ValidateField writes the editor values back into that
 * same _quota before SaveQuota sends it. The Presenter setter must run before OnLoad, since every
 * service is reached through _presenter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.AddQuotaView
{
    [SmartPart]
    public partial class AddQuotaView : PrometheusView, IAddQuotaView
    {
        /// <summary>
        /// Read once in OnLoad; FillQuotaList walks this list to build one group per utility.
        /// </summary>
        private List<Utility> _utilities;
        private List<Service> _services;
        private List<QuotaType> _quotaTypes;
        /// <summary>
        /// Last charge date cached in OnLoad and used only to colour rows; StateEdit, ValidateField
        /// and save ask the settings service again.
        /// </summary>
        private DateTime lcd;
        /// <summary>
        /// Set by cbHeatRegions_SelectedIndexChanged, falling back to the address panel's heat
        /// region when the combo has no selection.
        /// </summary>
        private HeatRegion _heatRegion;
        /// <summary>
        /// FillQuotaList uses this list to swap each loaded quota's heat region for the matching
        /// instance by Id.
        /// </summary>
        private List<HeatRegion> _heatRegions;

        #region допполя

        /// <summary>
        /// Injected through the Presenter setter and disposed in Dispose.
        /// </summary>
        private AddQuotaViewPresenter _presenter;
        private FiltersGroup _filtersGroup;
        /// <summary>
        /// Current service; stays a blank Service until cbService_SelectedIndexChanged runs.
        /// </summary>
        private Service _service = new Service();
        /// <summary>
        /// Record in the editor. It is the same object as the selected row's Tag, so ValidateField
        /// changes the listed object even if saving later fails.
        /// </summary>
        private Quota _quota = new Quota();

        /// <summary>
        /// Used both to fill cbMaterialType and to resolve quota material types by Id.
        /// </summary>
        private List<MaterialType> _materialTypes = new List<MaterialType>();

        #endregion

        #region Дополнительный конструктор, используемый WorkspaceView
        /// <summary>
        /// Дополнительный конструктор, используемый WorkspaceView
        /// </summary>
        public AddQuotaView()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// ObjectBuilder creates a fresh presenter and assigns it here; the setter links the
        /// presenter back to this view.
        /// </summary>
        [CreateNew]
        public AddQuotaViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs first because every service getter used below comes from the presenter.
            _presenter.OnViewReady();

            _filtersGroup = new FiltersGroup();
            
            base.OnLoad(e);

            ViewTitle = labelTitle.Text;

            labelStatistica.Text = "";

            Base.ControlDateTimeLimitSet(dtPeriodStartDate);

            Base.ControlDateTimeLimitSet(dtPeriodEndDate);

            // Фильтры
            Base.ControlDateTimeLimitSet (dtFilterStart);
            Base.ControlDateTimeLimitSet (dtFilterEnd);

            // Filter starts on the day after the last charge date, so a charge closed on the last
            // day of a month gives the 1st of the next month. Setting these values raises
            // dtFilterDate_ValueChanged.
            dtFilterStart.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            dtFilterEnd.Value = dtFilterStart.Value;
            // Designer default is checked, so this raises cbFilterDateEnable_CheckedChanged, which
            // disables both pickers; the list starts unfiltered by date.
            cbDateFilterEnable.Checked = false;

            lcd = _presenter.GetSettingService.GetLastChargeDate;

            // The address panel needs both services before it can resolve addresses and heat
            // regions.
            addressPanel.ServiceSettingService = _presenter.GetSettingService;
            addressPanel.AddressService = _presenter.GetAcccounPickerService;
            addressPanel.IsAutoShowAddressStripHouse = false;

            _utilities = _presenter.GetIUtilityService.GetUtilities().ToList();
            tbUtilityFilter.Text = "";
            
            cbService.Items.Add(Service.GetUnionService());
            var services = _presenter.GetServiceService.GetServiceses();
            _services = new List<Service>();
            if (services != null)
            {
                // Leaves out ids 300 to 306 inclusive and ids 121, 123 and 128; all other services
                // are kept.
                var x = services.Where(s =>  
                    !(s.Id >= 300 && s.Id <= 306) // удаляем из списка унаследованные тарифы
                    && s.Id != 121 && s.Id !=123
                    && s.Id != 128 // РЦ не используется
                    );
                if (x != null) _services.AddRange(x);
            }
            // AddRange needs object[], hence the OfType<Object> cast; UpdateCollectionList runs
            // after the items change.
            cbService.Items.AddRange(_services.OfType<Object>().ToArray());
            cbService.UpdateCollectionList();

            // Full list, used to resolve each quota's type by Id; cbQuotaType is refilled per
            // service in cbService_SelectedIndexChanged.
            var quotaTypes = _presenter.GetQuotaService.GetQuotaTypes();
            _quotaTypes = new List<QuotaType>();
            if (quotaTypes != null) _quotaTypes.AddRange(quotaTypes);
            cbQuotaType.Items.AddRange(_quotaTypes.ToArray());

            // добавляем справочник типов материала строительства
            _materialTypes = _presenter.GetAddressObjectService.GetMaterialType(true);
            cbMaterialType.Items.AddRange(_materialTypes.ToArray());

            // Selecting index 0 raises cbService_SelectedIndexChanged, which sets _service, loads
            // quota types and fills the list.
            if (cbService.Items.Count > 0)
                cbService.SelectedIndex = 0;
            else
                Informant.ShowInformation("НЕТ ни одной услуги");


            FillHeatRegionsList();

            // nudQuotaValueHigher is disabled in the designer; a window background keeps its
            // computed value readable.
            nudQuotaValueHigher.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Lists all heat regions and preselects the one whose Id matches the settings heat region;
        /// with no match Find returns null and nothing is selected.
        /// </summary>
        private void FillHeatRegionsList()
        {
            _heatRegions = new List<HeatRegion>();
            _heatRegions.AddRange(_presenter.GetSettingService.GetHeatRegionList());
            cbHeatRegions.Items.AddRange(_heatRegions.ToArray());
            cbHeatRegions.SelectedItem = _heatRegions.Find(h => h.Id == _presenter.GetSettingService.GetHeatRegion().Id);
        }

        private void bntFilterRefresh_Click(object sender, EventArgs e)
        {
            FillQuotaList();
        }

        /// <summary>
        /// Pickers are enabled only while the date filter applies; the list reloads in both states.
        /// </summary>
        private void cbFilterDateEnable_CheckedChanged(object sender, EventArgs e)
        {
            dtFilterStart.Enabled = cbDateFilterEnable.Checked;
            dtFilterEnd.Enabled = cbDateFilterEnable.Checked;
            FillQuotaList();
        }
        
        /// <summary>
        /// Quota types are replaced before FillQuotaList, so any type selected for the old service
        /// is dropped.
        /// </summary>
        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            _service = (Service) cbService.SelectedItem;

            // галка для того чтобы для этих услуг показывать доп. поле
            var showNodField = _service.IsServiceColdForHeatWater || _service.IsServiceColdWater || _service.IsServiceSewage;
            // The extra ODN field is shown for cold water for hot water, cold water and sewage
            // services.
            labelQuotaValueOdn4openHeat.Visible = nudQuotaValue4HeatWaterOdn.Visible = showNodField;

            var quotaTypesList = _presenter.GetQuotaService.GetQuotaTypesToService(_service);
            cbQuotaType.Items.Clear();
            cbQuotaType.Items.AddRange(quotaTypesList.ToArray());

            // доп. поля для отопления
            gbOnlyForService1.Visible = _service.IsServiceHeating;

            FillQuotaList();

            // кнопка для создания перерасчета
            btnRec4HeatQuotatype3Delete.Visible = btnRec4HeatQuotatype3.Visible = labelRec4HeatQuotatype3.Visible = _service.IsServiceHeating;
        }

        private void addressPanel_AddressChanged(object sender, EventArgs e)
        {
            FillQuotaList();
        }

        /// <summary>
        /// Shared by both date pickers and cbHideEmpty. The start snaps to the 1st of its month, so
        /// the 17th becomes the 1st. Setting Value here raises the handler again, but the second
        /// pass changes nothing. An end before the start is clamped to the start with a warning.
        /// </summary>
        private void dtFilterDate_ValueChanged(object sender, EventArgs e)
        {
            dtFilterStart.Value = new DateTime(dtFilterStart.Value.Year, dtFilterStart.Value.Month, 1);

            if (dtFilterEnd.Value < dtFilterStart.Value)
            {
                dtFilterEnd.Value = dtFilterStart.Value;
                Informant.ShowWarning("Период в фильтре указан неправильно. Конечная дата должна быть позже начальной.");
            }

            FillQuotaList();
        }

        /// <summary>
        /// Заполняем список нормативов
        /// </summary>
        private void FillQuotaList()
        {

            // With no heat region from the address panel, the list is left as is and only the
            // editor is locked.
            HeatRegion currentHeatRegion = addressPanel.CurrentHeatRegion;
            if (currentHeatRegion != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                _filtersGroup = new FiltersGroup();
                _filtersGroup.Address = addressPanel.SelectedText;
                _filtersGroup.Service = _service;
                _filtersGroup.Context = tbUtilityFilter.Text.Trim();
                // Resetting _quota means StateLock at the end locks the editor against an empty
                // record.
                _quota = new Quota();

                // Counts utility groups shown; each group also holds one placeholder row.
                var k = 0;

                lvQuota.Items.Clear();

                if (cbDateFilterEnable.Checked)
                {
                    _filtersGroup.PeriodStart = dtFilterStart.Value;
                    // End of filter is one month after the end picker minus a day, so an end
                    // picker on the 1st gives the last day of that month.
                    _filtersGroup.PeriodEnd = dtFilterEnd.Value.AddMonths(1).AddDays(-1);
                }


                // One service call; the result is split per utility in memory below.
                var quotas = _presenter.GetQuotaService.GetQuotas(_filtersGroup);

                foreach (var utility in _utilities)
                {
                    List<Quota> glQuota = quotas.ToList().FindAll(u => u.Utility.Id == utility.Id);

                    // Unchecked: every utility whose name contains the filter text
                    // (case-sensitive) gets a group, even with no quotas. Checked: only utilities
                    // with at least one quota, and the text filter acts only through Context.
                    if ((!cbHideEmpty.Checked && utility.Name.Contains(tbUtilityFilter.Text))
                        || (cbHideEmpty.Checked && glQuota.Count > 0))
                    {
                        // Group key is the utility Id; the Tag keeps the Utility object.
                        var groupUtility = lvQuota.Groups.Add(utility.Id.ToString(), utility.Name);
                        groupUtility.Tag = utility;
                        k++;

                        // добавляем первым пустым
                        var listViewItem = lvQuota.Items.Add(Base.HeaderForAddNew);
                        listViewItem.ForeColor = Color.Gray;
                        Quota quota = new Quota();
                        quota.Utility = utility;
                        quota.Service = _service;
                        listViewItem.Tag = quota;
                        listViewItem.Group = groupUtility;

                        foreach (var qt in glQuota)
                        {
                            // Loaded quotas carry only Ids for type, material and heat region;
                            // these lines replace them with the loaded objects so names can be
                            // shown.
                            qt.Service = _service;
                            qt.QuotaType = _quotaTypes.Find(o => o.Id == qt.QuotaType.Id);
                            qt.Utility = utility;
                            qt.MaterialType = _materialTypes.Find(m => m.Id == qt.MaterialType.Id);
                            qt.HeatRegion = _heatRegions.Find(h => h.Id == qt.HeatRegion.Id);

                            var lvi = lvQuota.Items.Add(qt.GetPeriod);
                            lvi.SubItems.Add(qt.GetFullQuantity);
                            // A factor below the editor minimum of 1 means unset (ValidateField
                            // stores Base.InvalidId) and shows as blank.
                            lvi.SubItems.Add(qt.IncreasingFactor < nudIncreasingFactor.Minimum
                                ? string.Empty
                                : qt.IncreasingFactor.ToString());
                            // A raised quota below 0 means unset and shows as blank.
                            lvi.SubItems.Add(qt.QuantityHigher < nudQuotaValueHigher.Minimum
                                ? string.Empty
                                : qt.GetFullQuantityHigher);
                            lvi.SubItems.Add(qt.QuotaType.Name);
                            lvi.SubItems.Add(qt.QuantityFloors.ToString());
                            lvi.SubItems.Add(qt.HeatRegion.ToString());
                            lvi.SubItems.Add(qt.Address);
                            lvi.SubItems.Add(qt.GetTransactionRegisterIdToString);
                            lvi.SubItems.Add(qt.MaterialType.Name);
                            lvi.SubItems.Add(qt.Note);

                            lvi.SubItems.Add(qt.Quantity4HeatAlt.ToString());

                            lvi.Tag = qt;
                            lvi.Group = groupUtility;
                            // Recalculation rows are dark red when their Version is on or before
                            // the last charge date, dark green otherwise. Other rows starting on
                            // or before that date are black; later ones keep the default colour.
                            if (qt.IsRecalculation)
                            {
                                lvi.ForeColor = qt.Version <= lcd ? Color.DarkRed : Color.DarkGreen;
                            }
                            else if (qt.StartDate <= lcd)
                            {                            
                                lvi.ForeColor = Color.Black;
                            }
                        }

                        if (cbHideEmpty.Checked && !glQuota.Any())
                        {
                            k--;
                            lvQuota.Groups.Remove(groupUtility);
                            lvQuota.Items.Remove(listViewItem);
                        }
                    }
                }
                // Subtracting k removes one placeholder per group, so 3 groups with 10 rows report
                // 7 quotas and 3 utilities.
                if (k > 0) labelStatistica.Text = String.Format("Всего нормативов: {0}. Благоустойств: {1}", lvQuota.Items.Count - k, k);
                else labelStatistica.Text = "";
                Cursor.Current = Cursors.Default;
            }

            // Runs on every call because the selection and _quota were reset.
            StateLock();
        }

        /// <summary>
        /// Also fires when the selection is cleared, for example by Items.Clear or Cancel, which
        /// takes the else branch.
        /// </summary>
        private void lvQuota_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (lvQuota.SelectedItems.Count > 0)
            {
                _quota = (Quota)lvQuota.SelectedItems[0].Tag;

                if (lvQuota.SelectedItems[0].Text == Base.HeaderForAddNew)
                {
                    // A new quota defaults to one month starting the day after the last charge
                    // date, for example the 1st to the last day of the next month.
                    _quota.StartDate = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
                    _quota.EndDate = _quota.StartDate.AddMonths(1).AddDays(-1);

                    // A single heat region or quota type is selected automatically.
                    if (cbHeatRegions.Items.Count == 1)
                    {
                        cbHeatRegions.SelectedIndex = 0;
                    }

                    if (cbQuotaType.Items.Count == 1)
                    {
                        cbQuotaType.SelectedIndex = 0;
                    }


                    if (lvQuota.Items.Count == 0)
                    {
                        Informant.ShowInformation(
                            "Для создания норматива необходимо привязать благоустройство к услуге. Обратитесь к разработчикам.");
                        return;
                    }

                    // New quotas get every field enabled. Existing ones go through StateEdit,
                    // which limits edits by the charge date.
                    StateAdd();
                }
                else
                {
                    StateEdit(true);
                }
            }
            else
            {
                _quota = new Quota();
                StateLock();
            }

            // Runs for every branch, so the editor always shows _quota, including a blank one
            // after deselection.
            FillQuotaDetails();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clearing the selection raises lvQuota_SelectedIndexChanged, which locks the editor and
        /// blanks it.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            lvQuota.SelectedItems.Clear();
        }

        private void btnSaveQuota_Click(object sender, EventArgs e)
        {
            // ValidateField also writes the editor values into _quota, so it must run before
            // SaveQuota.
            if (!ValidateField())
            {
                return;
            }

            // Only existing quotas that start after the last charge date ask for confirmation.
            // Declining reloads the list, discarding the values already written into _quota.
            if (!_quota.IsNew && _quota.StartDate > _presenter.GetSettingService.GetLastChargeDate
                && !MessageBoxConstant.SaveEditConfirm(
                    "Внимание! Вы изменяете существующий норматив, по нему уже могут быть начисления", "норматив"))
            {
                FillQuotaList();
                return;
            }

            var messageError = String.Empty;
            try
            {
                var ret = _presenter.GetQuotaService.SaveQuota(_quota);
                // The service reply counts as success only if it contains "Ok="; otherwise the
                // whole reply is the error text.
                messageError += !ret.Contains("Ok=") ? ret : string.Empty;
            }
            catch (Exception exception)
            {
                // Exceptions are appended to the error text and reported in the same message box
                // as a failed reply.
                messageError += "; \r\n Exception.Message =" + exception.Message;
            }

            if (messageError != string.Empty)
            {
                MessageBoxConstant.AddAbort("норматива", messageError);
            }
            else
            {
                FillQuotaList();
            }
        }

        /// <summary>
        /// DeleteQuota returns an empty string on success. A placeholder or unselected quota is new
        /// and only triggers a prompt to pick one.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBoxConstant.DeleteConfirm("норматива"))
            {
                Cursor.Current = Cursors.WaitCursor;
                if (!_quota.IsNew)
                {
                    var messageError = _presenter.GetQuotaService.DeleteQuota(_quota);
                    if (messageError == string.Empty)
                    {
                        MessageBoxConstant.DeleteCompleted("норматива");
                        FillQuotaList();
                    }
                    else
                    {
                        MessageBoxConstant.DeleteAbort("норматива", messageError);
                    }
                }
                else
                {
                                 Informant.ShowInformation("Пожалуйста выберите один норматив.");                    
                }
                Cursor.Current = Cursors.Default;
                
            }
        }

        /// <summary>
        /// За месяц
        /// </summary>
        private void btnSetMonth_Click(object sender, EventArgs e)
        {
            // AddDays(1 - Day) moves to the 1st: day 17 gives AddDays(-16). The end becomes the
            // last day of that month.
            dtPeriodStartDate.Value = dtPeriodStartDate.Value.AddDays(1 - dtPeriodStartDate.Value.Day);
            dtPeriodEndDate.Value = dtPeriodStartDate.Value.AddMonths(1).AddDays(-1);
        }

        #region Состояния

        private void StateLock()
        {
            StateEdit(false);
        }

        /// <summary>
        /// canEdit holds when the quota starts after the last charge date and has no register id
        /// (&lt; 1); then all fields are editable. canEditEndDate holds when it ends on or after
        /// that date with no register id; then only the end date and note stay open. Delete also
        /// opens for a quota with a register id created after the database close.
        /// </summary>
        private void StateEdit(bool enable)
        {
            bool canEdit = _quota.StartDate > _presenter.GetSettingService.GetLastChargeDate
                           && _quota.TransactionRegisterId < 1;
            bool canEditEndDate = _quota.EndDate >= _presenter.GetSettingService.GetLastChargeDate
                                  && _quota.TransactionRegisterId < 1;
            nudQuotaValue.Enabled = (enable) && canEdit;
            nudQuotaValue4HeatWaterOdn.Enabled = (enable) && canEdit;
            nudIncreasingFactor.Enabled = (enable) && canEdit;
            // Read-only when the service does not permit a raised quota; QuotaControlsValue_Set
            // then forces the factor to its minimum.
            nudIncreasingFactor.ReadOnly = nudIncreasingFactor.Enabled && !_service.IsHigherQuotaPermit;
            nudQuotaValueJuridical.Enabled = (enable) && canEdit;
            cbQuotaType.Enabled = (enable) && canEdit;
            dtPeriodStartDate.Enabled = (enable) && canEdit;
            numQuantityFloors.Enabled = (enable) && canEdit;
            cbMaterialType.Enabled = (enable) && canEdit;
            tbNote.ReadOnly = !enable || !canEditEndDate;
            dtPeriodEndDate.Enabled = (enable) && canEditEndDate;
            btnSetMonth.Enabled = (enable) && canEdit;
            btnDelete.Enabled = enable && (canEdit || _quota.TransactionRegisterId > 0 && _quota.CreatedAfterDbClose);
            btnSaveQuota.Enabled = enable;
            btnCancel.Enabled = enable;
        }

        /// <summary>
        /// For the placeholder row every field opens regardless of charge date; delete stays off
        /// because nothing is stored yet.
        /// </summary>
        private void StateAdd()
        {
            nudQuotaValue.Enabled = true;
            nudQuotaValue4HeatWaterOdn.Enabled = true;

            nudIncreasingFactor.Enabled = true;
            // Resets the factor to the minimum (1.0), so the raised quota starts equal to the
            // quota.
            nudIncreasingFactor.Value = nudIncreasingFactor.Minimum;
            nudIncreasingFactor.ReadOnly = !_service.IsHigherQuotaPermit;

            nudQuotaValueJuridical.Enabled = true;
            cbQuotaType.Enabled = true;
            dtPeriodStartDate.Enabled = true;
            dtPeriodEndDate.Enabled = true;
            numQuantityFloors.Enabled = true;
            cbMaterialType.Enabled = true;
            btnSetMonth.Enabled = true;
            btnDelete.Enabled = false;
            btnSaveQuota.Enabled = true;
            btnCancel.Enabled = true;
            tbNote.ReadOnly = false;
        }

        #endregion

        /// <summary>
        /// Collects every error and shows them together; _quota is written only when the list is
        /// empty.
        /// </summary>
        private bool ValidateField()
        {
            List<string> error = new List<string>();

            // Close date comes from the address panel's heat region, not from cbHeatRegions.
            var hd = _presenter.GetSettingService.GetLastChargeDateByHeatRegion(addressPanel.CurrentHeatRegion);

            // qtype
            if (cbQuotaType.SelectedItem == null)
                error.Add(String.Format("Нужно выбрать значение в поле '{0}'", labelQuotaType.Text));

                        // heat region
                        if (cbHeatRegions.SelectedItem == null)
                            error.Add(String.Format("Нужно выбрать значение в поле '{0}'", labelHeatRegions.Text));

            // quota
            if (nudQuotaValue.Value < 0)
                error.Add(String.Format("Поле '{0}' должно быть >= 0", labelQuota.Text));

            // quota ОДН
            if (nudQuotaValue4HeatWaterOdn.Value < 0)
                error.Add(String.Format("Поле '{0}' должно быть >= 0", labelQuotaValueOdn4openHeat.Text));

            // quota higher
            if (nudQuotaValueHigher.Value < 0)
                error.Add(String.Format("Поле '{0}' должно быть >= 0", labelQuotaHigher.Text));

            // quota юр. лица
            if (nudQuotaValueJuridical.Value < 0)
                error.Add(String.Format("Поле '{0}' должно быть >= 0", labelQuotaValueJuridical.Text));

            // период
            if (_quota.IsNew || (_quota.StartDate > _presenter.GetSettingService.GetLastChargeDate && _quota.TransactionRegisterId < 1))// для новых или которые в периоде расчета
            {
                // New quotas, and quotas still after the last charge date with no register id, get
                // the full period check; others are only checked for start not after end.
                string err = _presenter.GetSettingService.VerificationPeriodForPrometheus(dtPeriodStartDate.Value.Date, dtPeriodEndDate.Value.Date);
                if (!string.IsNullOrEmpty(err))
                {
                    error.Add(err);
                }
            }
            else
            {
                if (dtPeriodStartDate.Value.Date > dtPeriodEndDate.Value.Date)
                {
                    error.Add(String.Format("Выбран некорректный период"));
                }
            }

            // проверка периода закрытия
            if (dtPeriodStartDate.Value.Date <= hd
                && !_quota.IsNew && dtPeriodStartDate.Enabled)
            {
                // Applies only to existing quotas whose start picker is enabled, so locked rows
                // are not rejected for their own past dates.
                error.Add(String.Format("Нельзя изменить дату начала периода на меньшую или равную дате закрытия '{0}'",
                    hd.ToShortDateString()));
            }

            // повыш. коэффиц
            if (_quota.IsNew || _quota.IncreasingFactor >= nudIncreasingFactor.Minimum)
            {
                // Required for new quotas and for existing ones that already had a factor; older
                // quotas without one may keep it unset.
                if (nudIncreasingFactor.Value < nudIncreasingFactor.Minimum)
                {
                    error.Add(String.Format("Не заполнено поле \"{0}\"", lblIncreasingFactor.Text));
                }
            }

            // Ограниение по редактированию норматива если он попал в перерасчет 
            if (dtPeriodEndDate.Value.Date < hd
                && !_quota.IsNew)
            {
                // An existing quota may not end before the close date of its heat region.
                error.Add(String.Format("Нельзя установить дату окончания периода меньше даты последнего начисления ({0})",
                    hd.ToShortDateString()));
            }


            if (error.Count > 0)
            {
                MessageBoxConstant.ValidationAbort("", error);
                return false;                
            }

            _quota.StartDate = dtPeriodStartDate.Value.Date;
            _quota.EndDate = dtPeriodEndDate.Value.Date;
            _quota.QuotaType = (QuotaType) cbQuotaType.SelectedItem;
            _quota.Quantity = nudQuotaValue.Value;
            _quota.Quantity4ColdForHeatWaterOdn = nudQuotaValue4HeatWaterOdn.Value;
            // A factor below the minimum is stored as Base.InvalidId, which FillQuotaList shows as
            // blank.
            _quota.IncreasingFactor = nudIncreasingFactor.Value >= nudIncreasingFactor.Minimum
                ? nudIncreasingFactor.Value
                : Base.InvalidId;
            // FillQuotaDetails empties the text for an unset raised quota; empty text stores
            // Base.InvalidId again.
            _quota.QuantityHigher = !String.IsNullOrEmpty(nudQuotaValueHigher.Text) ? nudQuotaValueHigher.Value : Base.InvalidId;
            _quota.QuantityJuridical = nudQuotaValueJuridical.Value;
            _quota.Address = addressPanel.SelectedText;
            // Overrides whatever cbHeatRegions_SelectedIndexChanged put into _quota.
            _quota.HeatRegion = (HeatRegion) cbHeatRegions.SelectedItem;
            _quota.Note = tbNote.Text;
            _quota.QuantityFloors = (int) numQuantityFloors.Value;
            _quota.MaterialType = (MaterialType) cbMaterialType.SelectedItem;

            return true;
        }

        /// <summary>
        /// A new quota gets its type preselected only when one type exists. An existing quota's
        /// type is matched by Id among this service's types, giving no selection if it is absent.
        /// </summary>
        private void FillQuotaDetails()
        {

            if (_quota.IsNew)
            {
                if(cbQuotaType.Items.Count == 1)
                {
                    cbQuotaType.SelectedIndex = 0;
                }
                else
                {
                    cbQuotaType.SelectedIndex = -1;
                }
            }
            else
                cbQuotaType.SelectedItem =
                    cbQuotaType.Items.Cast<QuotaType>().ToList().Find(qt => qt.Id == _quota.QuotaType.Id);


            dtPeriodStartDate.Value = _quota.StartDate;
            dtPeriodEndDate.Value = _quota.EndDate;
            // Setting the quota and factor raises QuotaControlsValue_Set, which recomputes the
            // raised quota; the lines below then overwrite it with the stored value.
            nudQuotaValue.Value = _quota.Quantity;
            nudQuotaValue4HeatWaterOdn.Value = _quota.Quantity4ColdForHeatWaterOdn;
            nudQuotaValueAlt.Value = _quota.Quantity4HeatAlt;
            if (_quota.IsNew)
            {
                nudIncreasingFactor.Value = nudIncreasingFactor.Minimum;
                nudQuotaValueHigher.Value = _quota.QuantityHigher;
            }
            else
            {
                // A stored factor below the minimum (unset) is shown as the minimum, because the
                // control cannot hold a lower value.
                nudIncreasingFactor.Value = _quota.IncreasingFactor < nudIncreasingFactor.Minimum
                    ? nudIncreasingFactor.Minimum
                    : _quota.IncreasingFactor;

                // An unset raised quota is shown as empty text, which ValidateField reads back as
                // Base.InvalidId.
                if (_quota.QuantityHigher < nudQuotaValueHigher.Minimum)
                    nudQuotaValueHigher.Text = string.Empty;
                else
                {
                    nudQuotaValueHigher.Value = _quota.QuantityHigher;
                    nudQuotaValueHigher.Text = nudQuotaValueHigher.Value.ToString();
                }
            }
            nudQuotaValueJuridical.Value = _quota.QuantityJuridical;
            tbTransactionRegisterId.Text = _quota.GetTransactionRegisterIdToString;
            tbNote.Text = _quota.Note;
            numQuantityFloors.Value = _quota.QuantityFloors;
            // Matched by Id against the loaded material types; no match leaves the combo without a
            // selection.
            MaterialType materialType = _materialTypes.Find(m => m.Id == _quota.MaterialType.Id);
            cbMaterialType.SelectedItem = materialType;
        }

        private void btnFilterUtility_Click(object sender, EventArgs e)
        {
            FillQuotaList();
        }

        private void btnUtilityFilterClear_Click(object sender, EventArgs e)
        {
            tbUtilityFilter.Text = string.Empty;
            FillQuotaList();
        }


        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        /// <summary>
        /// Handles ValueChanged and Leave of the quota and the factor. It rounds each to its
        /// decimal places (8 and 1) and writes back only when the value differs. That stops the
        /// ValueChanged it raises from looping.
        /// </summary>
        private void QuotaControlsValue_Set(object sender, EventArgs e)
        {
            NumericEdit numericEdit = (NumericEdit)sender;

            decimal quotaValue = decimal.Round(nudQuotaValue.Value, nudQuotaValue.DecimalPlaces);
            decimal increasingFactor = decimal.Round(nudIncreasingFactor.Value, nudIncreasingFactor.DecimalPlaces);

            // A read-only factor is forced back to its minimum; otherwise the sender gets its own
            // rounded value.
            decimal set = numericEdit == nudIncreasingFactor
                ? ((nudIncreasingFactor.ReadOnly) ? nudIncreasingFactor.Minimum : increasingFactor)
                : quotaValue;

            if(!(numericEdit.Value.Equals(set)))
                numericEdit.Value = set;

            // Raised quota equals quota times factor, for example 2.5 × 1.5 = 3.75.
            nudQuotaValueHigher.Value = quotaValue*(increasingFactor);
        }

        /// <summary>
        /// After confirmation the register service builds the recalculations; an empty reply means
        /// success and the list is reloaded.
        /// </summary>
        private void btnRec4HeatQuotatype3_Click(object sender, EventArgs e)
        {
            if (MessageBoxConstant.CreateConfirm("Если уже есть перерасчеты по этой причине в текущем периоде они будут удалены", "Перерасчеты за прошлый год по отоплению для 12-месячных"))
            {
                var messageError = _presenter.GetRegisterService.AddRecalculation4HeatYearAverage();
                if (messageError == string.Empty)
                {
                    MessageBoxConstant.AddCompleted("Перерасчеты за прошлый год по отоплению для 12-месячных");
                    FillQuotaList();
                }
                else
                {
                    MessageBoxConstant.AddAbort("Перерасчеты за прошлый год по отоплению для 12-месячных", messageError);
                }
            }
        }

        /// <summary>
        /// Same flow for removing those recalculations; an empty reply means success.
        /// </summary>
        private void btnRec4HeatQuotatype3Delete_Click(object sender, EventArgs e)
        {
            if (MessageBoxConstant.DeleteConfirm("Перерасчеты за прошлый год по отоплению для 12-месячных"))
            {
                var messageError = _presenter.GetRegisterService.DeleteRecalculation4HeatYearAverage();
                if (messageError == string.Empty)
                {
                    MessageBoxConstant.DeleteCompleted("перерасчетов за прошлый год по отоплению для 12-месячных");
                    FillQuotaList();
                }
                else
                {
                    MessageBoxConstant.DeleteAbort("перерасчетов за прошлый год по отоплению для 12-месячных", messageError);
                }
            }
        }

        private void cbHeatRegions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbHeatRegions.SelectedItem != null)
                _heatRegion = (HeatRegion)cbHeatRegions.SelectedItem;
            else
                _heatRegion = addressPanel.CurrentHeatRegion;

            // Only a quota bound to a utility (a placeholder or listed row) gets the region and
            // service; a blank _quota is left alone.
            if (_quota.Utility != null)
            {
                _quota.HeatRegion = _heatRegion;
                _quota.Service = _service;
            }
        }

        private void tbUtilityFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+Insert or Ctrl+V puts the clipboard text in place of the filter text and
            // reloads the list straight away.
            if (e.Shift && e.KeyCode == Keys.Insert || e.Control && e.KeyCode == Keys.V)
            {
                var text = Clipboard.GetText();
                tbUtilityFilter.Text = text;
                FillQuotaList();
            }
        }

        private void tbUtilityFilter_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter reloads the list with the current filter text.
            if (e.KeyCode == Keys.Return)
                FillQuotaList();
        }
    }
}
