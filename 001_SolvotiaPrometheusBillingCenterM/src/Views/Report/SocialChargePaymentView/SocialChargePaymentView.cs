/*
 * Produces one of three social-payment reports chosen in a drop-down. The FunctionNames array maps
 * each combo index to a function name, which selects the report the presenter builds and also
 * names the embedded report. Generate stores that name so UpdateReportViewer can fill the viewer
 * with the matching report. The comparison month can only be edited for the comparison report, but
 * its value is always passed to the presenter. The heat region is read from the setting service on
 * every call.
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

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SocialChargePaymentView
{
    /// <summary>
    /// Отчет по соцвыплатам (факсограммы 28, 36)
    /// </summary>
    [SmartPart]
    public partial class SocialChargePaymentView : PrometheusView, ISocialChargePayment
    {
        /// <summary>
        /// The function names of the reports in the order of cbReportType; each also names its
        /// embedded report.
        /// </summary>
        private static readonly string[] FunctionNames =
        {
            ReportViewFunctionName.SocialChargePaymentExtensive,
            ReportViewFunctionName.SocialChargePaymentComparison,
            ReportViewFunctionName.SocialChargePaymentMultitude
        };

        private SocialChargePaymentViewPresenter _presenter;
        /// <summary>
        /// Empty until the first Generate; UpdateReportViewer uses it as the report name, so it
        /// must be set before data arrives.
        /// </summary>
        private string _requestedReportName = "";

        public SocialChargePaymentView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public SocialChargePaymentViewPresenter Presenter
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

            // The month defaults to the month of the last charge, the comparison month to the one
            // before it.
            Base.ControlDateTimeLimitSet(dtReportMonth);
            Base.ControlDateTimeLimitSet(dtComparisonMonth);
            DateTime lastChargeDate = _presenter.GetSettingService.GetLastChargeDate;
            dtReportMonth.Value = new DateTime(lastChargeDate.Year, lastChargeDate.Month, 1);
            // For a last charge in January, the report month is 1 January and the comparison month
            // is 1 December of the year before, because AddMonths carries the year back.
            dtComparisonMonth.Value = dtReportMonth.Value.AddMonths(-1);

            // Moving from no selection to index 0 raises SelectedIndexChanged. That handler
            // disables the comparison picker, because the first entry is the extensive report.
            cbReportType.SelectedIndex = 0;
        }

        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matching by name instead of position relies on the combo items staying in the same
            // order as FunctionNames.
            dtComparisonMonth.Enabled = FunctionNames[cbReportType.SelectedIndex] == ReportViewFunctionName.SocialChargePaymentComparison;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            _requestedReportName = FunctionNames[cbReportType.SelectedIndex];
            // The title starts with the chosen drop-down text, not the label, so each report type
            // gets its own title.
            string reportTitle = string.Format("{0} ({1})", cbReportType.SelectedItem, dtReportMonth.Value.ToString("yyyy-MM"));
            string error = _presenter.GetSocialChargePayment(_requestedReportName, reportTitle, dtReportMonth.Value, dtComparisonMonth.Value,
                _presenter.GetSettingService.GetHeatRegion());
            Cursor.Current = Cursors.Default;
            // A null or empty result means the presenter had nothing to report; any other text is
            // shown as a warning with an OK button.
            if (!string.IsNullOrEmpty(error))
            {
                Informant.ShowWarning(error, ButtonsSet.Ok);
            }
        }

        public void UpdateReportViewer(DataSet dataSet)
        {
            // The save-as name joins the region code, the function name and the yyyy-MM month, so
            // the three reports save under different names.
            ReportViewerFiller.Fill(reportViewer, _requestedReportName, dataSet,
                _presenter.GetSettingService.GetHeatRegion().RegionCode + "_" + _requestedReportName + "_" + dtReportMonth.Value.ToString("yyyy-MM"));
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
