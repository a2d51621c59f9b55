using System;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.AccountSocialNotInPeriodView
{
    /// <summary>
    /// Presenter of the report on subscribers who received no social payment during a period.
    /// </summary>
    public class AccountSocialNotInPeriodViewPresenter : Presenter<IAccountSocialNotInPeriodView>
    {
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Builds the report over whole months: from the first day of the start month to the last
        /// day of the end month. Returns the text of a wrong input, or an empty string once the
        /// report is handed to the view.
        /// </summary>
        public string GetAccountSocialNotInPeriod(string reportTitle, DateTime monthStart, DateTime monthEnd, string address,
            bool onlyActive, PhysicalFilter physicalFilter)
        {
            DateTime periodStart = new DateTime(monthStart.Year, monthStart.Month, 1);
            DateTime periodEnd = new DateTime(monthEnd.Year, monthEnd.Month, 1).AddMonths(1).AddDays(-1);
            if (periodStart > periodEnd)
            {
                return "Начало периода позже его окончания";
            }
            if (string.IsNullOrEmpty(address))
            {
                return "Не указан адрес";
            }

            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetAccountSocialNotInPeriod(periodStart, periodEnd, address, onlyActive, physicalFilter));
            dataSet.Tables.Add(ReportCommonTable.GetTitle(reportTitle));
            View.UpdateReportViewer(dataSet);
            return string.Empty;
        }
    }
}
