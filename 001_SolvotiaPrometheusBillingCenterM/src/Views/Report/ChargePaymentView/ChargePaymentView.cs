/*
 * Collects the filters for a charge and payment report, fills a shared filter object from them,
 * asks the presenter's report service for the data and shows it in the embedded report viewer. The
 * presenter must be injected before the view loads, because OnLoad reads its services to fill the
 * service list, the account picker and the address group panel. The single _filtersGroup instance
 * is written from three places: the physical group combo handler, IsValidateFilters and the
 * generate button handler. The address and address group radio buttons decide which of the two
 * address inputs is enabled and which one the validation reads.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.Infrastructure.Components;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentView
{
    using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

    [SmartPartAttribute]
    public partial class ChargePaymentView : PrometheusView, IChargePaymentView
    {
        /// <summary>
        /// Set only through the Presenter property; OnLoad and UpdateReportViewer dereference it
        /// without a null check.
        /// </summary>
        private ChargePaymentViewPresenter _presenter;
        /// <summary>
        /// Serves both as the key for the report resource path and as the data source name in
        /// UpdateReportViewer.
        /// </summary>
        private string _requestedReportName = "";
        /// <summary>
        /// Joined with the region code to form the report's DisplayName after each refresh.
        /// </summary>
        private string _reportSaveAsName = "";
        /// <summary>
        /// One instance is reused for every generation, so a value stays until a handler or the
        /// validation overwrites it.
        /// </summary>
        private Infrastructure.Interface.BusinessEntities.FiltersGroup _filtersGroup = new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.FiltersGroup();

        /// <summary>
        /// Набор конструкторов
        /// </summary>
        #region Constructors

        /// <summary>
        /// Конструктор представления.
        /// </summary>
        public ChargePaymentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация контроллера представления.
        /// </summary>
        [CreateNew]
        public ChargePaymentViewPresenter Presenter
        {
            set
            {
                // The presenter receives a back reference to this view so that it can work with it
                // through IChargePaymentView.
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        #endregion

        /// <summary>
        /// Набор функций пользовательского интерфейса
        /// </summary>
        #region Functions
 

        /// <summary>
        /// При загрузке представления.
        /// </summary>
        /// <param name="e">Аргументы события.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.ViewTitle = labelTitle.Text;
            this._presenter.OnViewReady();

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtMonth);
            // Uses the first day of the previous month; in January, AddMonths(-1) gives December,
            // and the year comes from the same shifted date.
            dtMonth.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1); // отчет всегда за прошлый месяц

            cbPhysicalGroup.Items.AddRange(Infrastructure.Interface.Constants.Base.GetPhysicalTypes());
            // Setting the index fires cbPhysicalGroup_SelectedIndexChanged, which writes the
            // initial PhysicalFilter; the list needs at least two items.
            cbPhysicalGroup.SelectedIndex = 1;

            this.accountPicker1.AccountPickerService = this._presenter.GetAcccounPickerService;

            // The list is filled before cbServiceAll is checked below, so that the check marks
            // every loaded service.
            cbServiceList.Items.AddRange(_presenter.GetServiceService.GetServiceses(null, true).ToArray());

            this.addressGroupPanel1.ServiceSettingService = this._presenter.GetSettingService;
            this.addressGroupPanel1.AddressService = this._presenter.GetAcccounPickerService;

            // Fires rbAddress_CheckedChanged, which enables the account picker and disables the
            // address group panel.
            rbAddress.Checked = true;
            cbServiceAll.Checked = true;
        }



        /// <summary>
        /// Обработчик нажатия на кнопку "Сформировать"
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // On failure IsValidateFilters has already shown the warning, and the previous report
            // stays in the viewer.
            if (IsValidateFilters())
            {
                _requestedReportName = "ChargePaymentByHeatRegion";
                _filtersGroup.ReportTitleName = labelTitle.Text;
                _filtersGroup.Month = dtMonth.Value;
                // For a month such as the fifth, the suffix is built as "_за_05-" plus the
                // four-digit year.
                _reportSaveAsName = ($"{Infrastructure.Library.Utility.UtilityBillingCenter.UppercaseFirstForAll(_filtersGroup.ReportTitleName, ' ', true)}_за_{_filtersGroup.Month.ToString("MM-yyyy")}");


                DataSet ds = new DataSet();

                // The order of tables matters: UpdateReportViewer binds Tables[0] as the report
                // data and Tables[1] as the common title table.
                ds.Tables.Add(_presenter.GetReportService.GetChargePaymentByHeatRegion(_filtersGroup));
                ds.Tables.Add(BillingCenterModule.Constants.ReportCommonTable.GetTitle(_filtersGroup.ReportTitleName+" "+ _filtersGroup.Month.ToString("MM-yyyy")));
               

                UpdateReportViewer(ds);
            }

            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Обработчик выбора учета физ. лиц
        /// </summary>
        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection a default PhysicalFilter is stored, so the field is never left
            // null by this handler.
            _filtersGroup.PhysicalFilter = cbPhysicalGroup.SelectedItem == null ? new Constants.PhysicalFilter() : (Constants.PhysicalFilter)cbPhysicalGroup.SelectedItem;
        }

        /// <summary>
        /// Проверка и заполнение фильтров отчета
        /// </summary>
        private bool IsValidateFilters()
        {
            string reportWarningText = string.Empty;

            //Получение списка услуг
            _filtersGroup.ServiceList = new List<Service>();
            // ServiceList is replaced on every call, so services checked in an earlier run do not
            // carry over.
            foreach (Service item in cbServiceList.CheckedItems)
            {
                _filtersGroup.ServiceList.Add(item);
            }
            // Each missing filter adds its text and the checks go on, so one warning lists every
            // problem at once.
            if (_filtersGroup.ServiceList.Count < 1)
            {
                reportWarningText += Infrastructure.Library.Utility.Filters.GetErrorTextIfFilterNotSelect("Услуга");

            }

            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    // Address mode clears AddressGroup, so only one kind of address filter reaches
                    // the report service.
                    _filtersGroup.Address = accountPicker1.SelectedText;
                    _filtersGroup.AddressGroup = string.Empty;
                    _filtersGroup.HeatRegion = accountPicker1.CurrentHeatRegion;
                }
                else
                {
                    reportWarningText += Infrastructure.Library.Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                // Group mode writes these fields before checking them, so a failed validation
                // still overwrites the previous address values.
                _filtersGroup.Address = string.Empty;
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;

                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    reportWarningText += Infrastructure.Library.Utility.Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            if (!string.IsNullOrEmpty(reportWarningText))
            {
                Informant.ShowWarning(reportWarningText);
                return false;
            }

            return true;
        }

        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddress.Checked)
            {
                // Unchecking one button also fires its handler; acting only when Checked is true
                // runs the switch once per change.
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker1.SetAccountNumberFocus();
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
        /// Both radio button handlers pass the current states, so exactly one of the two inputs
        /// ends up enabled.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        /// <summary>
        /// Метод обновляет отчет
        /// </summary>
        public void UpdateReportViewer(DataSet dataSet)
        {
            try
            {
                // Reset clears the data sources of the last run; without it the Add calls below
                // would pile up duplicate sources.
                reportViewer.Reset();
                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("Charge", _requestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;
                // The data source name must match the dataset name that the report file expects.
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));
                reportViewer.RefreshReport();
                // The region code is read from the settings service on every refresh and prefixed
                // to the save name.
                reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
                reportViewer.ZoomPercent = 100;
            }
            catch (Exception ex)
            {
                // Any failure while binding or rendering is shown to the user instead of being
                // passed on to the click handler.
                Informant.ShowError(ex);
            }
        }

        private void cbServiceAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cbServiceList.Items.Count; i++)
            {
                // Checking or unchecking "all" sets every item, including the ones that the hot
                // services box changed.
                cbServiceList.SetItemChecked(i, cbServiceAll.Checked);
            }
        }
        private void cbServiceHot_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cbServiceList.Items.Count; i++)
            {
                Service service = (Service)cbServiceList.Items[i];
                // Only items whose Id is in Service.ServiceIdHot are changed; all others keep
                // their state.
                if (Service.ServiceIdHot.Contains(service.Id))
                {
                    cbServiceList.SetItemChecked(i, cbServiceHot.Checked);
                }
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
        #endregion
    }
}
