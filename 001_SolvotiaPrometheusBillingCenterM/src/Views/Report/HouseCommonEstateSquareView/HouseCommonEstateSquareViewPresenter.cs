using System;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCommonEstateSquareView
{
    /// <summary>
    /// Presenter of the report on the square of the houses' common estate.
    /// </summary>
    public class HouseCommonEstateSquareViewPresenter : Presenter<IHouseCommonEstateSquareView>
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
        /// Builds the report for the month that holds the given date, from its first day, in the
        /// heat region of the chosen address; an empty address stands for none chosen. Returns the
        /// text of a wrong input, or an empty string once the report is handed to the view.
        /// </summary>
        public string GetHouseCommonEstateSquare(string reportTitle, HeatRegion heatRegion, DateTime month, Address address)
        {
            if (string.IsNullOrEmpty(address.AddressObject) || heatRegion == null)
            {
                return "Не указан адрес";
            }

            DateTime monthDate = new DateTime(month.Year, month.Month, 1);
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetHouseCommonEstateSquareReport(heatRegion, monthDate, address));
            dataSet.Tables.Add(ReportCommonTable.GetTitleMonth(reportTitle, monthDate));
            View.UpdateReportViewer(dataSet);
            return string.Empty;
        }
    }
}
