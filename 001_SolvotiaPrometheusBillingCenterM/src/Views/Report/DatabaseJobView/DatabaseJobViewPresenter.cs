/*
 * Presenter for the database job view. It passes view-ready and close calls on to the base
 * presenter and hands a query string to the report service, returning its output lines.
 */
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView
{
    public class DatabaseJobViewPresenter : Presenter<IDatabaseJobView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }
        public override void OnCloseView()
        {
            CloseView();
        }

        public List<string> RunJob(string queryString)
        {
            return WorkItem.Services.Get<IReportService>().RunJob(queryString);
        }       
    }
}
