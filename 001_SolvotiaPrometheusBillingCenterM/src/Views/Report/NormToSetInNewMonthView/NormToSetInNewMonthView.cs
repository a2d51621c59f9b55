/*
 * Shows the norms report for a chosen month. On load the month picker starts at the first day of
 * the month after the last charge date. Generate sends the heat region id and that month's first
 * and last days to the presenter. UpdateReportViewer, part of the view interface, binds a data set
 * to the embedded report. Every step goes through the injected presenter, so it must be set before
 * the view loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.NormToSetInNewMonthView
{
    /// <summary>
    /// Нормативы для установки в новом месяце
    /// </summary>
    [SmartPart]
    public partial class NormToSetInNewMonthView : PrometheusView, INormToSetInNewMonthView
    {
        private const string RequestedReportName = "NormToSetInNewMonth";
        private NormToSetInNewMonthViewPresenter _presenter;

        public NormToSetInNewMonthView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder builds a new presenter for each view and passes it here; the setter hands
        /// the presenter this view, so the two refer to each other.
        /// </summary>
        [CreateNew]
        public NormToSetInNewMonthViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        private ISettingService SettingService
        {
            // Looked up through the presenter's WorkItem on every use; nothing is cached in the
            // view.
            get { return _presenter.WorkItem.Services.Get<ISettingService>(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;

            // The new month is the open charge period, the one after the day of the last charge.
            Base.ControlDateTimeLimitSet(dtReportMonth);
            // If the last charge was on 31 March, adding a day gives 1 April and the picker shows
            // April; a last charge on 15 March keeps it on March.
            DateTime openPeriodDate = SettingService.GetLastChargeDate.AddDays(1);
            dtReportMonth.Value = new DateTime(openPeriodDate.Year, openPeriodDate.Month, 1);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The report takes the open period as the first and the last day of the chosen month.
            DateTime dateStart = new DateTime(dtReportMonth.Value.Year, dtReportMonth.Value.Month, 1);
            // For a February in a leap year this sends 1 February and 29 February, since a day is
            // taken off the first of the next month.
            _presenter.NormToSetInNewMonth(SettingService.GetHeatRegion().Id, dateStart, dateStart.AddMonths(1).AddDays(-1));
            Cursor.Current = Cursors.Default;
        }

        public void UpdateReportViewer(DataSet dataSet)
        {
            // The last argument joins the region code, the title text and the month as yyyy-MM
            // with underscores.
            ReportViewerFiller.Fill(reportViewer, RequestedReportName, dataSet,
                SettingService.GetHeatRegion().RegionCode + "_" + labelTitle.Text + "_" + dtReportMonth.Value.ToString("yyyy-MM"));
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
