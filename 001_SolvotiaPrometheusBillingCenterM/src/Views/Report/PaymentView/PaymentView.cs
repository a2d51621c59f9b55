/*
 * Builds the filter screen for the payments report and renders the chosen report in the embedded
 * viewer. OnLoad fills the grouping, service and payment-way lists and sets a default period; the
 * change handlers copy the selections into the private fields. The Generate handler validates the
 * address filter, picks a report name from the grouping, and asks the presenter's report service
 * for one data table. It adds a title table to that, and UpdateReportViewer binds both tables to
 * the embedded report chosen by the same name.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentView
{
    using Solvotia.Prometheus.BillingCenterModule.Constants;
    using Solvotia.Prometheus.Infrastructure.Components;
    using Solvotia.Prometheus.Infrastructure.Interface;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.LiteBoxService;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
    using Solvotia.Prometheus.Infrastructure.Interface.Constants;
    using Solvotia.Prometheus.Infrastructure.Interface.Services;
    using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
    using Solvotia.Prometheus.Infrastructure.Library.Utility;
    using Solvotia.Prometheus.Infrastructure.UI;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using Microsoft.Reporting.WinForms;
    using ServiceStack;

    [SmartPart]
    public partial class PaymentView : PrometheusView, IPaymentView
    {
        /// <summary>
        /// Set through the Presenter property before the control loads; OnLoad and
        /// UpdateReportViewer call it without a null check, and the designer's Dispose disposes it.
        /// </summary>
        private PaymentViewPresenter _presenter;

        /// <summary>
        /// Query arguments filled by IsValidateFilters on each Generate click; only the one that
        /// belongs to the checked radio button is non-empty.
        /// </summary>
        string _address, _addressGroup;
        PaymentWay _paymentWay;
        Service _service;
        HeatRegion _heatRegion;
        /// <summary>
        /// Used both to locate the embedded report and as the data source name bound to the first
        /// table, so it must match the dataset name inside that report.
        /// </summary>
        string _requestedReportName = "";
        string _reportSaveAsName = "";
        /// <summary>
        /// Table 0 holds the payment rows and table 1 the title and period; UpdateReportViewer
        /// reads them by these positions.
        /// </summary>
        DataSet dsReport;

        Receipt _receipt;


        public PaymentView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public PaymentViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the presenter its view back, so the presenter can reach the screen once
                // injection is done.
                _presenter.View = this;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ViewTitle = labelTitle.Text;

            // Runs before the lists below are filled, so the presenter's ready step sees empty
            // filter controls.
            _presenter.OnViewReady();

            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDataStart);
            Infrastructure.Interface.Constants.Base.ControlDateTimeLimitSet(dtDataEnd);
            // The default period is the whole previous month: in March the start becomes the 1st
            // of February, and the end becomes that date plus one month minus one day, the last
            // day of February.
            dtDataStart.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
            dtDataEnd.Value = dtDataStart.Value.AddMonths(1).AddDays(-1);


            cbGroupType.Items.Add(Filters.GroupByRegister);
            cbGroupType.Items.Add(Filters.GroupByRegisterAndService);
            cbGroupType.Items.Add(Filters.GroupByPaymentWayAndAddressGroup);
            cbGroupType.Items.Add(Filters.GroupByPaymentWay4Account);
            cbGroupType.Items.Add(Filters.GroupByAccount);
            cbGroupType.Items.Add(Filters.GroupByAccountAndService);
            cbGroupType.Items.Add(Filters.GroupByAccountSuitInc);
            cbGroupType.Items.Add(Filters.GroupByAccountAndServiceSuitInc);
            cbGroupType.Items.Add(Filters.GroupByPaymentWayAndService);
            cbGroupType.Items.Add(Filters.GroupByAccountServiceOfd);
            // Setting the index raises cbGroupType_SelectedIndexChanged, so the radio and date
            // controls take the state for the register-and-service grouping before rbAddress is
            // checked below.
            cbGroupType.SelectedIndex = 1;

            //
            // AccountPicker
            //
            accountPicker1.AccountPickerService = _presenter.GetAcccounPickerService;
            //
            // AddressGroupPanel
            //
            addressGroupPanel1.ServiceSettingService = _presenter.GetSettingService;
            // The address-group panel uses the same data source service as the account picker.
            addressGroupPanel1.AddressService = _presenter.GetAcccounPickerService;
            //
            // Service
            //
            cbService.Items.Add(Service.GetUnionService());
            // Item 0 is the union entry added above, so index 0 means every service. Flat services
            // come before house services.
            cbService.Items.AddRange(_presenter.GetServiceService.GetFlatServices(false).ToArray());
            cbService.Items.AddRange(_presenter.GetServiceService.GetHouseServices(false).ToArray());
            cbService.SelectedIndex = 0;
            //
            // PaymentWay
            //
            cbRegisterPaymentWay.Items.Add(PaymentWay.GetUnionPaymentWay());
            cbRegisterPaymentWay.Items.AddRange(_presenter.GetPaymentWays().ToArray());
            // Raises cbRegisterPaymentWay_SelectedIndexChanged, so _paymentWay holds the union
            // entry even if the user never opens the list.
            cbRegisterPaymentWay.SelectedIndex = 0;
            //
            // Radiobuttton
            //
            rbAddress.Checked = true;


        }

        /// <summary>
        /// Nothing is requested when validation fails, and the viewer keeps the last report.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (IsValidateFilters())
            {
                // The service part of the title stays empty when index 0, the union entry, is
                // selected.
                string titleGroup = string.Format("Отчет об оплатах {0} ({1}; {2})", cbGroupType.SelectedItem, cbRegisterPaymentWay.SelectedItem, cbService.SelectedIndex == 0 ? "" : cbService.SelectedItem);

                //
                // Exec Report
                //
                string GroupType = cbGroupType.SelectedItem.ToString();
                // Each of the ten groupings added in OnLoad has its own branch here. A grouping
                // without a branch would reuse the previous report name.
                if (GroupType.Equals(Filters.GroupByRegister))
                {

                    _requestedReportName = "PaymentByRegister";
                }
                else if (GroupType.Equals(Filters.GroupByRegisterAndService))
                {
                    _requestedReportName = "PaymentByRegisterService";
                }

                else if (GroupType.Equals(Filters.GroupByPaymentWayAndAddressGroup))
                {
                    _requestedReportName = "PaymentByWayAdderesGroup";
                }

                else if (GroupType.Equals(Filters.GroupByPaymentWayAndService))
                {
                    _requestedReportName = "PaymentByWayService";
                }

                else if (GroupType.Equals(Filters.GroupByPaymentWay4Account))
                {
                    _requestedReportName = "PaymentByWay4Account";
                }

                else if (GroupType.Equals(Filters.GroupByAccount))
                {
                    _requestedReportName = "PaymentByAccount";
                }

                else if (GroupType.Equals(Filters.GroupByAccountAndService))
                {
                    _requestedReportName = "PaymentByAccountService";
                }
                else if (GroupType.Equals(Filters.GroupByAccountServiceOfd))
                {
                    _requestedReportName = "PaymentByAccountServiceOfd";
                }
                else if (GroupType.Equals(Filters.GroupByAccountSuitInc))
                {
                    _requestedReportName = "PaymentByAccountSuitInc";
                }
                else if (GroupType.Equals(Filters.GroupByAccountAndServiceSuitInc))
                {
                    _requestedReportName = "PaymentByAccountServiceSuitInc";
                }

                // The save-as name joins the capitalised title to both dates in dd-MM-yyyy form;
                // UpdateReportViewer prefixes it with the region code.
                _reportSaveAsName = string.Format("{0}.с {1} по {2}",
                    UtilityBillingCenter.UppercaseFirstForAll(titleGroup, ' ', true),
                    dtDataStart.Value.ToString("dd-MM-yyyy"),
                    dtDataEnd.Value.ToString("dd-MM-yyyy")
                    );

                // A new set on each click, so tables from an earlier run are never bound again.
                dsReport = new DataSet();

                // The grouping text itself is sent, so the service can shape its table per
                // grouping. The end date is passed even when it is disabled for the per-account
                // payment-way grouping.
                dsReport.Tables.Add(_presenter.GetReportService.GetPaymentByFilter(dtDataStart.Value, dtDataEnd.Value,
                    _address, _addressGroup, _paymentWay, _heatRegion, _service, cbPaymentRecalculation.Checked, GroupType));

                dsReport.Tables.Add(ReportCommonTable.GetTitlePeriodDays(titleGroup, dtDataStart.Value, dtDataEnd.Value));


                // Order of the two Add calls above fixes the table positions that
                // UpdateReportViewer relies on.
                UpdateReportViewer(dsReport);
            }

            Cursor.Current = Cursors.Default;
        }



        #region Events

        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the field falls back to item 0, the every-service entry.
            if (cbService.SelectedItem != null)
                _service = ((Service)cbService.SelectedItem);
            else
                _service = (Service)cbService.Items[0];
        }

        private void cbRegisterPaymentWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection a new empty PaymentWay is used rather than the union entry.
            if (cbRegisterPaymentWay.SelectedItem != null)
                _paymentWay = ((PaymentWay)cbRegisterPaymentWay.SelectedItem);
            else
                _paymentWay = new PaymentWay();
        }

        private bool IsValidateFilters()
        {
            string errors = "";
            // Both strings are cleared on each call so a value from the other address mode never
            // reaches the query. _heatRegion is not cleared here; it is only overwritten by the
            // branch that runs.
            _address = _addressGroup = "";

            if(rbAddress.Checked)
            {
                // In address mode the picker's text is the filter, and the heat region is taken
                // from the same picker.
                if (!String.IsNullOrEmpty(accountPicker1.SelectedText))
                {
                    _address = accountPicker1.SelectedText;
                    _heatRegion = accountPicker1.CurrentHeatRegion;
                }
                else
                {
                    errors += Filters.GetErrorTextIfFilterNotSelect(rbAddress.Text);
                }
            }
            else if(rbAddressGroup.Checked)
            {
                // In group mode the fields are assigned before the check, so an empty group text
                // fails validation but still leaves the panel's heat region in _heatRegion.
                _addressGroup = addressGroupPanel1.SelectedAddressGroupText;
                _heatRegion = addressGroupPanel1.CurrentHeatRegion;
                if (String.IsNullOrEmpty(_addressGroup))
                {
                    errors += Filters.GetErrorTextIfFilterNotSelect(rbAddressGroup.Text);
                }
            }

            // Only one branch runs, so at most one message is shown.
            if (!string.IsNullOrEmpty(errors))
            {
                Informant.ShowWarning(errors);
                return false;
            }

            return true;
        }


        private void rbAddress_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the unchecked button too; the guard lets only the newly
            // checked one switch the inputs and take focus.
            if (rbAddress.Checked)
            {
                SetRadioButtonChanged(rbAddress.Checked, rbAddressGroup.Checked);
                accountPicker1.Focus();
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
        /// Exactly one of the two address inputs stays enabled, matching the checked radio button.
        /// </summary>
        private void SetRadioButtonChanged(bool isAddress, bool isAddressGroup)
        {
            accountPicker1.Enabled = isAddress;
            addressGroupPanel1.Enabled = isAddressGroup;
        }

        public void UpdateReportViewer(DataSet dataSet)
        {
            try
            {
                // Закрываем открытый отчет
                reportViewer.Reset();
                // Reset drops the previous report's data sources and parameters; without it the
                // Adds below would pile up across runs.
                reportViewer.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation("Payment", _requestedReportName);
                reportViewer.LocalReport.EnableExternalImages = true;

                #region Вывод данных
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource(_requestedReportName, dataSet.Tables[0]));
                reportViewer.LocalReport.DataSources.Add(new ReportDataSource("tCommon", dataSet.Tables[1]));

                // Only the per-account payment-way report gets this parameter: the month before
                // the start date as MM-yyyy. A March start gives February of the same year, and a
                // January start gives December of the year before.
                if(cbGroupType.SelectedItem.ToString() == Filters.GroupByPaymentWay4Account)
                {
                    reportViewer.LocalReport.SetParameters(new[]{
                       new ReportParameter("payment_target_month",
                       new DateTime(dtDataStart.Value.AddMonths(-1).Year, dtDataStart.Value.AddMonths(-1).Month, 1).ToString("MM-yyyy")),
                    });
                }

                reportViewer.RefreshReport();
                // The display name is the default export file name: region code, an underscore,
                // then the save-as name.
                reportViewer.LocalReport.DisplayName = _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName;
                reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
                reportViewer.ZoomPercent = 100;

                #endregion
            }
            catch (Exception e)
            {
                // Any failure while loading or binding the report is shown to the user and not
                // rethrown.
                Informant.ShowError(e);
            }
        }

        private void cbGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The address-group grouping cannot use a single address, so rbAddress is disabled and
            // the group radio is checked, which enables the group panel through its handler.
            if (cbGroupType.SelectedItem.ToString() == Filters.GroupByPaymentWayAndAddressGroup)
            {
                rbAddress.Enabled = false;
                rbAddressGroup.Checked = true;
            }
            else
            {
                rbAddress.Enabled = true;
            }

            // Если отчет "Оплаты по способу оплаты за л/ч" то сбросить отчетный период
            dtDataEnd.Enabled = cbGroupType.SelectedItem.ToString() != Filters.GroupByPaymentWay4Account;
            // The period end and the recalculation option are locked only for the per-account
            // payment-way grouping, and are unlocked for every other one.
            cbPaymentRecalculation.Enabled = cbGroupType.SelectedItem.ToString() != Filters.GroupByPaymentWay4Account; 
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            // Closes the screen through the base view.
            HideView();
        }
        #endregion
    }
}
