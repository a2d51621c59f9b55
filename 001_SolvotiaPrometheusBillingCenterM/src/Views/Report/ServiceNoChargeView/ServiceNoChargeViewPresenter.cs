using System;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ServiceNoChargeView
{
    /// <summary>
    /// Presenter of the report on accounts for which no charges are made.
    /// </summary>
    public class ServiceNoChargeViewPresenter : Presenter<IServiceNoChargeView>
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
        /// Builds the report for the month that holds the given date, from its first day. Returns
        /// the text of a wrong input, or an empty string once the report is handed to the view.
        /// </summary>
        public string GetServiceNoCharge(string reportTitle, DateTime month, string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return "Не указан адрес";
            }

            DateTime periodMonthStart = new DateTime(month.Year, month.Month, 1);
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetServiceNoCharge(periodMonthStart, address));
            dataSet.Tables.Add(ReportCommonTable.GetTitleMonth(reportTitle, periodMonthStart));
            View.UpdateReportViewer(dataSet);
            return string.Empty;
        }
    }
}
