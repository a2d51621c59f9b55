using System;
using System.Data;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Penalty;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SharePenaltyReportView
{
    /// <summary>
    /// Presenter of the report on penalties written off under a promotion.
    /// </summary>
    public class SharePenaltyReportViewPresenter : Presenter<ISharePenaltyReportView>
    {
        private IPenaltyService _penaltyService;

        public override void OnViewReady()
        {
            base.OnViewReady();
            // The penalty service belongs to the module's work item, as for the charge and payment inquiry.
            _penaltyService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPenaltyService>();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Builds the report for the month that holds the given date, from its first day. A failed
        /// query leaves the viewer as it was.
        /// </summary>
        public void GetSharePenaltyReport(string reportTitle, DateTime month)
        {
            DateTime monthStart = new DateTime(month.Year, month.Month, 1);
            DataTable report = _penaltyService.GetSharePenaltyReport(monthStart);
            if (report == null)
            {
                return;
            }

            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(report);
            dataSet.Tables.Add(ReportCommonTable.GetTitleMonth(reportTitle, monthStart));
            View.UpdateReportViewer(dataSet);
        }
    }
}
