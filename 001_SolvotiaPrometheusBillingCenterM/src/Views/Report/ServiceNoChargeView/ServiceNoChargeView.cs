/*
 * Shows the report of accounts that get no charges for a month and an address. On load the address
 * panel gets the setting and account-picker services from the presenter, and the month picker is
 * set to the month of the last charge. Generate builds a title from the label, the month and the
 * selected address, stores a capitalized copy as the save-as name, and asks the presenter for
 * data. A non-empty string from the presenter is shown as a warning. UpdateReportViewer reads the
 * name stored by the latest Generate.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ServiceNoChargeView
{
    /// <summary>
    /// Отчет по лс, для которых не производятся начисления
    /// </summary>
    [SmartPart]
    public partial class ServiceNoChargeView : PrometheusView, IServiceNoChargeView
    {
        private const string RequestedReportName = "ServiceNoCharge";
        private ServiceNoChargeViewPresenter _presenter;
        /// <summary>
        /// Set by each Generate and read by UpdateReportViewer; until the first Generate the name
        /// suffix is empty.
        /// </summary>
        private string _reportSaveAsName = "";

        public ServiceNoChargeView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public ServiceNoChargeViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // The panel needs both services before the user picks an address, and both come from
            // the presenter, so the presenter must already be set.
            addressPanel1.ServiceSettingService = _presenter.GetSettingService;
            addressPanel1.AddressService = (IAddressPanelService)_presenter.GetAcccounPickerService;

            // The month defaults to the month of the last charge.
            Base.ControlDateTimeLimitSet(dtReportMonth);
            DateTime lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            dtReportMonth.Value = new DateTime(lastChargeDate.Year, lastChargeDate.Month, 1);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            string reportTitle = string.Format("{0} ({1}; {2})", labelTitle.Text, dtReportMonth.Value.ToString("yyyy-MM"), addressPanel1.SelectedText);
            // Only the stored save-as name goes through UppercaseFirstForAll, with a space
            // separator; the presenter gets the title unchanged.
            _reportSaveAsName = UtilityBillingCenter.UppercaseFirstForAll(reportTitle, ' ', true);

            string error = _presenter.GetServiceNoCharge(reportTitle, dtReportMonth.Value, addressPanel1.SelectedText);
            Cursor.Current = Cursors.Default;
            // A null or empty string means the presenter had nothing to report; any other text is
            // shown as a warning with an OK button.
            if (!string.IsNullOrEmpty(error))
            {
                Informant.ShowWarning(error, ButtonsSet.Ok);
            }
        }

        public void UpdateReportViewer(DataSet dataSet)
        {
            ReportViewerFiller.Fill(reportViewer, RequestedReportName, dataSet,
                _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _reportSaveAsName);
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
