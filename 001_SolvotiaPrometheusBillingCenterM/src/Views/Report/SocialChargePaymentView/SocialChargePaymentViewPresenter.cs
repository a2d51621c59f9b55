using System;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SocialChargePaymentView
{
    /// <summary>
    /// Presenter of the social payment reports (faxes 28 and 36).
    /// </summary>
    public class SocialChargePaymentViewPresenter : Presenter<ISocialChargePayment>
    {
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
        /// Builds the report named by its function name for the months that hold the given dates,
        /// each from its first day; only the comparison reads the second month. Returns the text of
        /// a wrong input, or an empty string once the report is handed to the view.
        /// </summary>
        public string GetSocialChargePayment(string functionName, string reportTitle, DateTime month, DateTime comparisonMonth, HeatRegion heatRegion)
        {
            DateTime monthStart = new DateTime(month.Year, month.Month, 1);
            DateTime comparisonMonthStart = new DateTime(comparisonMonth.Year, comparisonMonth.Month, 1);
            DataTable report;
            if (functionName == ReportViewFunctionName.SocialChargePaymentComparison)
            {
                if (monthStart == comparisonMonthStart)
                {
                    return "Для сравнения выберите два разных месяца";
                }
                report = GetReportService.GetSocialChargePaymentComparison(monthStart, comparisonMonthStart, heatRegion);
            }
            else if (functionName == ReportViewFunctionName.SocialChargePaymentExtensive)
            {
                report = GetReportService.GetSocialChargePaymentExtensive(monthStart, heatRegion);
            }
            else if (functionName == ReportViewFunctionName.SocialChargePaymentMultitude)
            {
                report = GetReportService.GetSocialChargePaymentMultitude(monthStart);
            }
            else
            {
                return "Не выбран отчет";
            }

            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(report);
            dataSet.Tables.Add(ReportCommonTable.GetTitleMonth(reportTitle, monthStart));
            View.UpdateReportViewer(dataSet);
            return string.Empty;
        }
    }
}
