/*
 * Collects the report filters (services, an address or an address group, a range of payment
 * register dates, a grouping type and exclusion flags) into one shared FiltersGroup. It then picks
 * an embedded FastReport template by grouping type, asks the presenter's report service for the
 * data and shows the prepared report in the embedded preview control. A generate click runs
 * validation first, which stores services, address and heat region in _filtersGroup. Generate then
 * adds the template name, title, dates and flags, so the order of those two calls matters. OnLoad
 * needs the presenter already injected, because it takes the pickers' services and the service
 * list from it.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAggView
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using Solvotia.Prometheus.Infrastructure.Interface;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    using Solvotia.Prometheus.Infrastructure.Interface.Constants;
    using System.Reflection;
    using System.IO;
    using System.Data.SqlClient;
    using System.Linq;
    using FastReport;
    using Solvotia.Prometheus.Infrastructure.Library.Utility;

    /// <summary>
    /// Основной класс представления
    /// </summary>
    [SmartPart]
    public partial class PaymentAggView : PrometheusView, IPaymentAggView
    {
        /// <summary>
        /// Set only by the physical group selection handler. OnLoad's SelectedIndex assignment
        /// raises that handler, so this holds the selected entry before any report is built.
        /// </summary>
        PhysicalFilter _physicalFilter;
        /// <summary>
        /// Template name picked in Generate from the grouping type and passed to
        /// ReportConstants.GetReportLocationFr to find the embedded resource.
        /// </summary>
        private string _requestedReportName = "";
        /// <summary>
        /// A new report object is created on every generate click and bound to the preview control.
        /// </summary>
        private FastReport.Report reportFR;
        private string _reportSaveAsName = "";
        /// <summary>
        /// One instance is reused for every generation and its fields are overwritten each time.
        /// AccountFullNumber is assigned only for the account and difference groupings, so other
        /// groupings carry the last value set.
        /// </summary>
        private FiltersGroup _filtersGroup = new FiltersGroup();
        private PaymentAggViewPresenter _presenter;


        /// <summary>
        /// Конструктор
        /// </summary>
        public PaymentAggView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Презентер представления
        /// </summary>
        [CreateNew]
        public PaymentAggViewPresenter Presenter
        {
            // The presenter is injected through this setter, and giving it the view reference lets
            // presenter calls reach back to this control.
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Действия при загрузки котнтрола
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // OnViewReady runs before the presenter's services are handed to the pickers and the
            // service list below.
            _presenter.OnViewReady();
            base.OnLoad(e);
            this.ViewTitle = this.labelTitle.Text;
            accountPicker.AccountPickerService = _presenter.GetAcccounPickerService;

            Base.ControlDateTimeLimitSet(dtPeriodStart);
            Base.ControlDateTimeLimitSet(dtPeriodEnd);
            // Defaults to the whole current month: in a 30-day month the range runs from the 1st
            // to the 30th, using DateTime.DaysInMonth for the last day.
            dtPeriodStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtPeriodEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;

            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;
            addressGroupPanel1.SelectedAddressChanged += new EventHandler(AccountPickerAddressChangedHandler);

            // The list holds Service objects, which the validation and hot service handlers cast
            // back to Service.
            this.cbServiceList.Items.AddRange(_presenter.GetServiceService.GetServiceses(null, true).ToArray());
            
            // Checking the radio raises its handler, which enables the account picker and disables
            // the group panel. Checking "all services" raises a handler that ticks every list
            // item, so the list must be filled first.
            rbAddress.Checked = true;
            cbServiceAll.Checked = true;
            this.cbIncludeSocial.Checked = true;
            cbPhysicalGroup.Items.AddRange(Base.GetPhysicalTypes());
            // Index 1 is preselected and the combo is disabled. While it stays disabled, the
            // filters text in the report omits the physical filter title.
            cbPhysicalGroup.SelectedIndex = 1;
            cbPhysicalGroup.Enabled = false;

            // These Filters constants are the exact strings that Generate and the handlers compare
            // against SelectedItem.ToString().
            cbGroupType.Items.Add(Filters.GroupByService);
            cbGroupType.Items.Add(Filters.GroupByServiceTotal);
            cbGroupType.Items.Add(Filters.GroupByPaymentPeriod);

            cbGroupType.Items.Add(Filters.GroupByAccount);
            cbGroupType.Items.Add(Filters.GroupByDistributionByDebtor);
            cbGroupType.Items.Add(Filters.GroupByRegisterAndPaymentOrderAndService);
            cbGroupType.Items.Add(Filters.GroupByRegisterAndPaymentOrderAndServiceAndBoiler);
            cbGroupType.Items.Add(Filters.GroupPaymentDifferenceByAccount);
                        
            // Selecting index 0 raises cbGroupType_SelectedIndexChanged, which sets the initial
            // enabled state of the dependent controls.
            cbGroupType.SelectedIndex = 0;
        }

        public void AccountPickerAddressChangedHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the grouping text to a template name and completes _filtersGroup. Any text matched
        /// by no branch, in practice GroupPaymentDifferenceByAccount, falls to the last else. It
        /// relies on IsValidateFilters having already stored the address and services.
        /// </summary>
        void Generate()
        {
            //Выбираем отчет

            if (cbGroupType.SelectedItem.ToString() == Filters.GroupByService)
            {
                _requestedReportName = "PaymentAgg";
            }
            else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByServiceTotal)
            {
                _requestedReportName = "PaymentAggTotal";
            }
            else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByPaymentPeriod)
            {
                _requestedReportName = "PaymentAggByMonths";
            }
            else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByAccount)
            {
                _requestedReportName = "PaymentAggByAccount";
            }
            else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByDistributionByDebtor)
            {
                _requestedReportName = "PaymentDistributionByDebtor";
                // Forces a one-month window from the start date: a start on the 1st of a 31-day
                // month gives an end on the 31st, and a start on the 10th gives the 9th of the
                // next month. The end picker is disabled for this grouping, so the user cannot
                // change it.
                dtPeriodEnd.Value = dtPeriodStart.Value.AddMonths(1).AddDays(-1);
            }
            else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByRegisterAndPaymentOrderAndService)
            {
                _requestedReportName = "PaymentAggByRegisterPaymentorder";
            }
            else if (cbGroupType.SelectedItem.ToString() == Filters.GroupByRegisterAndPaymentOrderAndServiceAndBoiler)
            {
                _requestedReportName = "PaymentAggByRegisterPaymentorderBoiler";
            }
            else
            {
                _requestedReportName = "PaymentCompareByAccount2Newmb";
            }

            if (cbGroupType.SelectedItem.ToString() == Filters.GroupByAccount)
            {
                // Validation has already rejected this grouping when AccountId is below 1, so an
                // account is chosen here.
                _filtersGroup.ReportTitleName = string.Format("{0} по ЛС {1}", labelTitle.Text, accountPicker.AccountFullNumber.FullNumber);
                _filtersGroup.AccountFullNumber = accountPicker.AccountFullNumber;
            }
            else if (cbGroupType.SelectedItem.ToString() == Filters.GroupPaymentDifferenceByAccount)
            {
                // The address comes from the one stored during validation.
                _filtersGroup.ReportTitleName = string.Format("Расхождения между отчетами по адресу:{0}", _filtersGroup.Address);
                _filtersGroup.AccountFullNumber = new AccountFullNumber();
            }
            else
            {
                _filtersGroup.ReportTitleName = string.Format("{0}:{1}", labelTitle.Text, cbGroupType.SelectedItem.ToString());
            }
            // First day of the start date's month; the Common table takes its year and month
            // values from here.
            _filtersGroup.Month = new DateTime(dtPeriodStart.Value.Year, dtPeriodStart.Value.Month, 1);
            _filtersGroup.PhysicalFilter = _physicalFilter;
            _filtersGroup.PeriodStart = dtPeriodStart.Value.Date;
            _filtersGroup.PeriodEnd = dtPeriodEnd.Value.Date;
            _filtersGroup.ReportType = cbGroupType.SelectedItem.ToString();
            _filtersGroup.IsIncludeSocial = cbIncludeSocial.Checked;
            _filtersGroup.IsExceptMoveoverpayment = cbExceptMoveoverpayment.Checked;
            _filtersGroup.IsExceptSubsidyPayment = cbExceptSubsidy.Checked;

            _reportSaveAsName = string.Format("{0}", _filtersGroup.ReportTitleName.UppercaseFirstForAll(' ', true));
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset at the end of the method on both the valid and the invalid
            // path.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (this.IsValidateFilters())
            {
                Generate();
                reportFR = new FastReport.Report();
                reportFR.Refresh();

                // The template is read as a manifest resource from the module assembly, loaded
                // from the application base directory, under the name built from the "Payment"
                // folder and the chosen template.
                String reportName = ReportConstants.GetReportLocationFr("Payment", _requestedReportName);
                Stream fs = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Solvotia.Prometheus.BillingCenterModule.dll")).GetManifestResourceStream(reportName);
                reportFR.Load(fs);

                // Starts with the physical filter title, only while its combo is enabled, and the
                // address. Then come the date range and the captions of the checked exclusion
                // boxes, and an unchecked box leaves an empty segment between separators.
                string filters = string.Format("{4}{5}; дата реестра оплаты с {0} по {1}; {2}; {3}",
                    _filtersGroup.PeriodStart.ToShortDateString(), 
                    _filtersGroup.PeriodEnd.ToShortDateString(),
                    cbExceptMoveoverpayment.Checked ? cbExceptMoveoverpayment.Text : "",
                    cbExceptSubsidy.Checked ? cbExceptSubsidy.Text : "",
                    cbPhysicalGroup.Enabled ? _physicalFilter.Title : "",
                    _filtersGroup.Address, _filtersGroup.AddressGroup);
                
                DataTable dt = _presenter.GetReportService.GetPaymentAgg(_filtersGroup);
                // A one-row table of header values, registered below as "Common" for the template.
                DataTable common = new DataTable("Common");
                common.Columns.Add("title", Type.GetType("System.String"));
                common.Columns.Add("filters", Type.GetType("System.String"));
                common.Columns.Add("current_year", Type.GetType("System.Int32"));
                common.Columns.Add("past_year", Type.GetType("System.Int32"));

                common.Columns.Add("month_payment", Type.GetType("System.Int32"));
                common.Columns.Add("month_charge", Type.GetType("System.Int32"));

                var row = common.NewRow();
                row["title"] = _filtersGroup.ReportTitleName;
                row["filters"] = filters;
                row["current_year"] = _filtersGroup.Month.Year;
                row["past_year"] = _filtersGroup.Month.Year - 1;

                row["month_payment"] = _filtersGroup.Month.Month;
                // Previous month with January wrapping: payment month 1 gives 12 and month 5 gives
                // 4, while past_year is always the year minus one.
                row["month_charge"] = (_filtersGroup.Month.Month == 1) ? 12 : _filtersGroup.Month.Month - 1;

                common.Rows.Add(row);

                // The names "Balance" and "Common" are the data source names that the templates
                // bind to.
                reportFR.RegisterData(dt, "Balance");
                reportFR.RegisterData(common, "Common");

                reportFR.Preview = previewControl1;
                reportFR.FileName = _reportSaveAsName;
                // The report is shown in the embedded preview control only when Prepare succeeds;
                // otherwise nothing is displayed.
                if (reportFR.Prepare())
                {
                    reportFR.ShowPrepared(false, this);
                }

            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Besides checking, this fills _filtersGroup with the services, the address or group and
        /// the heat region. It collects every error into one text and shows a single warning before
        /// returning false.
        /// </summary>
        private Boolean IsValidateFilters()
        {
            string errors = "";

            // A fresh list on every run, so services unticked since the last report do not linger.
            _filtersGroup.ServiceList = new List<Service>();
            foreach (Service service in cbServiceList.CheckedItems)
            {
                _filtersGroup.ServiceList.Add(service);
            }

            if (_filtersGroup.ServiceList.Count < 1)
            {
                errors += Filters.GetErrorTextIfFilterNotSelect("Услуга");
            }

            if (rbAddress.Checked)
            {
                if (!string.IsNullOrEmpty(accountPicker.SelectedText))
                {
                    _filtersGroup.Address = accountPicker.SelectedText;
                    _filtersGroup.AddressGroup = String.Empty;
                    _filtersGroup.HeatRegion = accountPicker.CurrentHeatRegion;

                    // For the account grouping an AccountId below 1 means no account is selected,
                    // even when an address text is present.
                    if (((string)cbGroupType.SelectedItem == Filters.GroupByAccount) && (accountPicker.AccountFullNumber.AccountId < 1))
                    {
                        errors += "Пожалуйста выбирете лицевой счет";
                    }      
              
                }
                else
                {
                    errors += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else
            {
                // The address is cleared, so titles and filter text carry only the group, and the
                // opposite happens in the address branch.
                _filtersGroup.Address = String.Empty;
                _filtersGroup.AddressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _filtersGroup.HeatRegion = addressGroupPanel1.CurrentHeatRegion;

                if (string.IsNullOrEmpty(_filtersGroup.AddressGroup))
                {
                    errors += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            if (!string.IsNullOrEmpty(errors))
            {
                Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin.Informant.ShowWarning(errors); return false;
            }

            return true;
        }

        //Событие вызывается когда выбрали конкретный адрес
        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both radios when the choice switches, and this guard runs
            // the work only for the one that became checked.
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker.Focus();
            }

        }

        //Событие вызывается когда выбрали группу адресов
        private void rbAddressGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddressGroup.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                addressGroupPanel1.Focus();
            }

        }

        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        private void cbGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The difference grouping disables the address group radio, social payments, services
            // and both exclusion boxes. Distribution by debtor disables social payments and the
            // end date, which Generate computes itself.
            if (cbGroupType.SelectedItem.ToString() == Filters.GroupPaymentDifferenceByAccount)
            {
                rbAddressGroup.Enabled = false;
                cbIncludeSocial.Enabled = false;
            }
            else
            {
                rbAddressGroup.Enabled = true;
                cbIncludeSocial.Enabled = true;
            }

            if ((cbGroupType.SelectedItem.ToString() == Filters.GroupPaymentDifferenceByAccount)||
                (cbGroupType.SelectedItem.ToString() == Filters.GroupByDistributionByDebtor))
            {
                cbIncludeSocial.Enabled = false;
            }
            else
            {
                cbIncludeSocial.Enabled = true;
            }

            groupBoxService.Enabled = (cbGroupType.SelectedItem.ToString() != Filters.GroupPaymentDifferenceByAccount);
            cbExceptMoveoverpayment.Enabled = (cbGroupType.SelectedItem.ToString() != Filters.GroupPaymentDifferenceByAccount);
            cbExceptSubsidy.Enabled = (cbGroupType.SelectedItem.ToString() != Filters.GroupPaymentDifferenceByAccount);

            dtPeriodEnd.Enabled = (cbGroupType.SelectedItem.ToString() != Filters.GroupByDistributionByDebtor);
        }

        private void cbPhysicalGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection falls back to an empty PhysicalFilter rather than null.
            if (cbPhysicalGroup.SelectedItem != null)
                _physicalFilter = (PhysicalFilter)cbPhysicalGroup.SelectedItem;
            else
                _physicalFilter = new PhysicalFilter();
        }

        private void cbServiceAll_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or unticks every item, including hot services chosen through the other
            // checkbox.
            for (int i = 0; i < this.cbServiceList.Items.Count; i++)
            {
                this.cbServiceList.SetItemChecked(i, this.cbServiceAll.Checked);
            }
        }

        private void cbServiceHot_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.cbServiceList.Items.Count; i++)
            {
                Service service = (Service)this.cbServiceList.Items[i];
                // Only items whose Id is in Service.ServiceIdHot are toggled; the rest keep their
                // current state.
                if (Service.ServiceIdHot.Contains(service.Id))
                {
                    this.cbServiceList.SetItemChecked(i, this.cbServiceHot.Checked);
                }
            }
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            this.HideView();
        }
    }
}
