/*
 * Lists recalculation-by-factor acts in a grid and lets the user filter, add, edit and delete
 * them. The object builder injects a presenter through the Presenter setter. OnLoad then fills the
 * filter combos from that presenter's services and sets _isLoad, which lets the filter events
 * start calling FindActs. FindActs packs the current filter into a RecalculationAct, asks the
 * register service for matching acts, and puts each act into the grid with the act in the row's
 * Tag. Edit, double-click, delete and the delete check all read the selected row's Tag. Two radio
 * buttons switch between filtering by a group of parameters and filtering by a single register
 * number or transaction id.
 */
using Microsoft.Practices.ObjectBuilder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Components;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.BillingCenterModule.Interface.BusinessEntities;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.RecalculationByFactorView
{
    [SmartPart]
    public partial class RecalculationByFactorView : PrometheusView, IRecalculationByFactorView
    {
        #region Attribute

        //объект класса сортировки
        private ListViewColumnSorter _lvwColumnSorter;
        //список услуг    
        List<Service> _services;
        //флаг загрузки формы  
        private bool _isLoad;
        //объединение услуг
        Service _service;
        //Причина перерасчета
        private List<RecalculationReason> _recalculationReasons;
        //Типы нормативов
        private List<QuotaType> _quotaTypes;
        //Типы благоустройства
        private List<Utility> _utilities;

        /// <summary>
        /// Assigned only through the Presenter setter, which also points the presenter's View back
        /// at this view.
        /// </summary>
        private RecalculationByFactorViewPresenter _presenter;

        #endregion

        public RecalculationByFactorView()
        {
            InitializeComponent();
        }

        #region Methods

        //Загрузка формы
        protected override void OnLoad(EventArgs e)
        {
            // The presenter is notified before any combo is filled from its services.
            _presenter.OnViewReady();
            base.OnLoad(e);
            base.ViewTitle = labelTitle.Text;

            _lvwColumnSorter = new ListViewColumnSorter();
            listViewActRegister.ListViewItemSorter = _lvwColumnSorter;

            //Простановка контролов DateTime
            Base.ControlDateTimeLimitSet(dtDateStart);
            Base.ControlDateTimeLimitSet(dtDateEnd);
            //Дата начала периода
            dtDateStart.Value = _presenter.GetSettingService.GetLastChargeDate.AddDays(1);
            // The default period starts the day after the last charge date and lasts one month,
            // e.g. last charge 31.01 gives a start of 01.02 and an end of 01.03. Setting the
            // pickers raises ValueChanged into FindActs, but _isLoad is still false, so no query
            // runs yet.
            dtDateEnd.Value = dtDateStart.Value.AddMonths(1);

            //Услуга
            _service = Service.GetUnionService();
            // The entry from GetUnionService goes in first, so it sits at index 0 of the service
            // combo.
            cbServices.Items.Add(_service);
            //Тепловые районы
            FillHeatRegionsList();
            //Список Услуг (Получим список услуг и удалим "укрупненные" и "обобщенные")
            _services = new List<Service>();
            foreach (Service serv in _presenter.GetServiceService.GetServiceses().ToList())
            {
                // Obsolete and virtual services are left out of the combo, which is why FindActs
                // falls back to the full service list when naming an act's service.
                if (!serv.IsObsolete && !serv.IsVirtual)
                    _services.Add(serv);
            }
            cbServices.Items.AddRange(_services.ToArray());
            // This selection raises SelectedIndexChanged, which is ignored because loading has not
            // finished.
            cbServices.SelectedItem = _service;

            listViewActRegister.Items.Clear();

            //Причина перерасчета
            cbRecalculationReason.Items.Clear();
            cbRecalculationReason.Items.Add(RecalculationReason.GetUnionRecalculationReason());

            //Добавляем все нормальные записи
            _recalculationReasons = _presenter.GetRegisterService.GetRecalculationReasons();

            foreach (RecalculationReason re in _recalculationReasons)
            {
                if (re.IsForFactor)
                {
                    cbRecalculationReason.Items.Add(re);
                    // Only reasons flagged IsForFactor are offered, and the one matching
                    // DefaultRecalculationReasonId is selected as it is added.
                    if (re.Id == RecalculationReason.DefaultRecalculationReasonId)
                    {
                        cbRecalculationReason.SelectedIndex = cbRecalculationReason.Items.Count - 1;
                    }
                }
            }

            //Типы благоустройства
            _utilities = new List<Utility>();
            _utilities.Add(Utility.GetUnionUtility());
            _utilities.AddRange(_presenter.GetUtilityService.GetUtilities());
            cbUtility.Items.AddRange(_utilities.ToArray());
            cbUtility.SelectedIndex = 0;

            //Типы нормативов
            _quotaTypes = new List<QuotaType>();
            _quotaTypes.Add(QuotaType.GetUnionWithoutCounterQuotaType());
            //Берем все нормативы без счетчиков
            foreach (QuotaType qt in _presenter.GetQuotaService.GetQuotaTypes())
            {
                if (!qt.IsOneShot)
                    _quotaTypes.Add(qt);
            }
            cbQuotaType.Items.AddRange(_quotaTypes.ToArray());
            cbQuotaType.SelectedIndex = 0;

            // The final selection is index 0, the entry from GetUnionRecalculationReason, whatever
            // default the loop picked above.
            cbRecalculationReason.SelectedIndex = 0;

            // Set last so that every event raised while the controls were being filled skipped
            // FindActs.
            _isLoad = true;
        }

        private void FillHeatRegionsList()
        {
            // The heat region combo starts with the entry from GetUnionHeatRegion and the empty
            // region for payment registers, followed by the real regions; index 0 is selected.
            List<HeatRegion> heatRegions = new List<HeatRegion> { HeatRegion.GetUnionHeatRegion(), HeatRegion.GetEmptyHeatRegionForPaymentRegisters() };
            heatRegions.AddRange(_presenter.GetSettingService.GetHeatRegionList());
            cbHeatRegions.Items.AddRange(heatRegions.ToArray());
            cbHeatRegions.SelectedIndex = 0;
        }


        //Заполняем список перерасчетов 
        public void FindActs()
        {
            // Does nothing until OnLoad has finished and a service is selected.
            if (_isLoad && cbServices.SelectedIndex >= 0)
            {
                listViewActRegister.Items.Clear();
                RecalculationAct ra = new RecalculationAct();
                ra.Service = (Service)cbServices.SelectedItem;
                ra.HeatRegion = (HeatRegion)cbHeatRegions.SelectedItem;
                ra.RecalculationReason = (RecalculationReason)cbRecalculationReason.SelectedItem;
				// A disabled numeric edit sends -1, so only the edit enabled by the
				// single-parameter radios carries a value; both edits accept 0 to 99999999.
				ra.TransactionRegisterId = numRegister.Enabled ? (long)numRegister.Value : -1;
				ra.Number = numRegisterNumber.Enabled ? (int)numRegisterNumber.Value : -1;
                ra.PeriodStartDate = dtDateStart.Value;
                ra.PeriodEndDate = dtDateEnd.Value;
                ra.FilterUtility = (Utility)cbUtility.SelectedItem;
                ra.FilterQuotaType = (QuotaType)cbQuotaType.SelectedItem;
                // The first argument tells the register service whether to apply the group of
                // parameters or the single-parameter filter.
                List<RecalculationAct> list = _presenter.GetRegisterService.GetRecalculationFactorActs(rbParametersGroupFilter.Checked, ra);
                foreach (RecalculationAct act in list)
                {
                    ListViewItem lv = listViewActRegister.Items.Add(act.Number.ToString());
                    lv.SubItems.Add(act.PeriodStartDate.ToShortDateString());
                    lv.SubItems.Add(act.PeriodEndDate.ToShortDateString());
                    // The percent format multiplies by 100 and keeps two to six decimals, e.g.
                    // 0.125 shows as "12.50%" and 0.0123456 as "1.23456%".
                    lv.SubItems.Add(act.RecalculationFactor.ToString("#0.00####%"));
                    // When _service has a positive Id its name fills the column; otherwise the
                    // act's own service is looked up by Id.
                    if (_service.Id > 0)
                    {
                        lv.SubItems.Add(_service.Name);
                    }
                    else
                    {
                        Service serv = _services.Find(s => s.Id == act.Service.Id);
                        if (serv == null)
                        {
                            List<Service> allServices = _presenter.GetServiceService.GetServiceses().ToList();
                            serv = allServices.Find(s => s.Id == act.Service.Id);
                        }
                        lv.SubItems.Add(serv.Name);
                    }
                    lv.SubItems.Add(_quotaTypes.Find(q => q.Id == act.FilterQuotaType.Id).Name);
                    // The reason is matched among the combo items and shown through ToString, not
                    // a Name property.
                    lv.SubItems.Add(cbRecalculationReason.Items.Cast<RecalculationReason>().ToList().Find(reason => reason.Id == act.RecalculationReason.Id).ToString());
                    lv.SubItems.Add(_utilities.Find(u => u.Id == act.FilterUtility.Id).Name);
                    // Edit, delete and ValidateActDelete read the act back from this Tag.
                    lv.Tag = act;
                }
            }
        }


        //Проверка на удаление акта перерасчетов
        private bool ValidateActDelete()
        {
            // Expects a selected row, which btnDelete_Click checks first. An act whose
            // RegisterDate is on or before the last charge date cannot be deleted, e.g. a register
            // date of 31.01 with last charge 31.01 is refused.
            DateTime _searchChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            RecalculationAct _recalculationAct = (RecalculationAct)listViewActRegister.SelectedItems[0].Tag;
            if (_recalculationAct.RegisterDate <= _searchChargeDate)
            {
                MessageBoxConstant.DeleteAbort("акта перерасчетов", String.Format("Дата реестра перерасчетов '{0}' меньше даты последнего начисления '{1}'",
                    _recalculationAct.RegisterDate.ToShortDateString(), _searchChargeDate.ToShortDateString()));
                return false;
            }
            else
                return true;
        }

        #endregion

        #region Events

        //Выбор услуги для поиска актов перерасчетов
        private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindActs();
        }

        private void buttonAddNew_Click(object sender, EventArgs e)
        {
            _presenter.ShowRecalculationEditor(-1);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (listViewActRegister.SelectedItems.Count > 0)
            {
                _presenter.ShowRecalculationEditor(((RecalculationAct)listViewActRegister.SelectedItems[0].Tag).Id);
            }
        }

        //Удаление
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The && chain short-circuits: the confirmation dialog appears only when exactly one
            // row is selected, and the date check runs only after the user confirms.
            if (listViewActRegister.SelectedItems.Count == 1
                && MessageBoxConstant.DeleteConfirm("акт перерасчетов")
                && ValidateActDelete())
            {
                string resulMess = _presenter.GetRegisterService.
                    DeleteRecalculationFactorAct(((RecalculationAct)listViewActRegister.SelectedItems[0].Tag).Id);
                // The service returns an empty string on success and an error message otherwise;
                // the grid is reloaded only on success.
                if (resulMess != string.Empty)
                {
                    MessageBoxConstant.DeleteAbort("акта перерасчетов", resulMess);
                    return;
                }
                else
                {
                    MessageBoxConstant.DeleteCompleted("акта перерасчетов");
                    FindActs();
                }
            }
        }

        //Двойное нажатие на грид
        private void listViewActRegister_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the edit handler, which ignores both of its arguments.
            buttonEdit_Click(new object(), null);
        }

        //Сортировка выбранного столбца
        private void listViewActRegister_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter takes the clicked column (and direction) from the event, then Sort
            // reorders the rows with it.
            _lvwColumnSorter.ColumnSorted(e);
            listViewActRegister.Sort();
        }

        //Перезагрузка списка перерасчетов по фактору.
        private void btnReloadList_Click(object sender, EventArgs e)
        {
            FindActs();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void rbParametersGroupFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Both mode radios share this handler, and exactly one group box is enabled at a time.
            gbParametersGroupFilter.Enabled = rbParametersGroupFilter.Checked;
            gbOneParameterFilter.Enabled = rbOneParameterFilter.Checked;
            // Entering single-parameter mode always enables the register-number edit and disables
            // the id edit.
            if (rbOneParameterFilter.Checked)
                OneOfFiltersFocus(true, false);
        }

        private void OneOfFilters_OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, so pressing Enter in either numeric edit reruns the search.
            if ((byte)e.KeyChar == 13)
                FindActs();
        }

        private void rbRegisterIdFilter_CheckedChanged(object sender, EventArgs e)
        {
            OneOfFiltersFocus(false, true);
        }

        private void rbRegisterNumberFilter_CheckedChanged(object sender, EventArgs e)
        {
            OneOfFiltersFocus(true, false);
        }

        /// <summary>
        /// Enables at most one edit and focuses it with its text selected; FindActs reads these
        /// Enabled flags to decide which filter value to send.
        /// </summary>
        private void OneOfFiltersFocus(bool numberEnabled, bool idEnabled)
        {
            numRegisterNumber.Enabled = numberEnabled;
            numRegister.Enabled = idEnabled;
            if (numberEnabled)
            {
                numRegisterNumber.Focus();
                numRegisterNumber.SelectAll();
            }
            else
                if (idEnabled)
                {
                    numRegister.Focus();
                    numRegister.SelectAll();
                }
        }

        #endregion

        /// <summary>
        /// Disposes the presenter along with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// The object builder creates a new presenter and assigns it here; this must happen before
        /// OnLoad, which uses _presenter at once.
        /// </summary>
        [CreateNew]
        public RecalculationByFactorViewPresenter Presenter
        {
            set { _presenter = value; _presenter.View = this; }
        }
    }
}
