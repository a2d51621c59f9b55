/*
 * Supplies data for the house meter factor report screen. It gets its services through dependency
 * injection, and the view reads several of them directly. GetHouseCounterFactor queries the report
 * service and sends the result back to the view. GetTableCommon builds the header table that the
 * view adds to the report next to the main data.
 */
using System;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HouseCounterFactorView
{
    /// <summary>
    /// Реализует бизнес логику окна отчетов с регионом
    /// </summary>
    public class HouseCounterFactorViewPresenter : Presenter<IHouseCounterFactorView>
    {
        #region Prometheus.Core.IScreen4 Members

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        #endregion

        #region Services Injected by Dependency Injection (DI)

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public ICounterService GetCounterService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        #endregion

        public override void OnCloseView()
        {
            this.CloseView();
        }

        /// <summary>
        /// The single result table is placed in a new DataSet so the view can read it as Tables[0].
        /// The view is then updated synchronously, before this method returns.
        /// </summary>
        public void GetHouseCounterFactor(DateTime dateStart, DateTime dateEnd, string address, long serviceid, HeatRegion heatRegion)
        {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(GetReportService.GetHouseCounterFactor(dateStart, dateEnd, address, serviceid, heatRegion));
            View.UpdateReportViewer(dataSet);
        }
        
        /// <summary>
        /// Builds a table with exactly one row, named "tCommon" to match the data source name the
        /// view registers. Every column is a string, so the account count is passed in as text.
        /// </summary>
        public DataTable GetTableCommon(string reportTitleName, string houseAddress, string serviceName, string accountCount)
        {

            DataTable dataTable = new DataTable("tCommon");
            dataTable.Columns.Add("reportTitle", System.Type.GetType("System.String"));
            dataTable.Columns.Add("HouseAddress", System.Type.GetType("System.String"));
            dataTable.Columns.Add("ServiceName", System.Type.GetType("System.String"));
            dataTable.Columns.Add("AccountCount", System.Type.GetType("System.String"));

            DataRow dataRew = dataTable.NewRow();
            dataRew["reportTitle"] = reportTitleName;
            dataRew["HouseAddress"] = houseAddress;
            dataRew["ServiceName"] = serviceName;
            dataRew["AccountCount"] = accountCount;
            dataTable.Rows.Add(dataRew);

            return dataTable;
        }
    }
}
