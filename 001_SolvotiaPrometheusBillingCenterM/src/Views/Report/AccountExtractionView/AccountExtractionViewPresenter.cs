/*
 * Fetches the account statement table from the report service for one account and period, wraps it
 * in a new DataSet and passes it to the view to render. The three services are supplied through
 * dependency injection, and only the report service is used here.
 */
using System;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountExtractionView
{
    public class AccountExtractionViewPresenter : Presenter<IAccountExtractionView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// The DataSet holds exactly one table, which the view binds as Tables[0]. The view is
        /// updated synchronously within this call.
        /// </summary>
        public void GetAccountExtraction(AccountFullNumber accountFullNumber, DateTime periodstart)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(GetReportService.GetAccountExtraction(periodstart, accountFullNumber));
            View.UpdateReportViewer(ds);
        }

    }
}
