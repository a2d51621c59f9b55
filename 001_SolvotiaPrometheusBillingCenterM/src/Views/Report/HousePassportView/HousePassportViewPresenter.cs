/*
 * Builds the house passport report data and returns it to the view. The view calls
 * GetHousePassport with filters it has validated. The presenter fetches the passport table from
 * the report service, adds a title table for the month, and passes the DataSet to
 * UpdateReportViewer. Its injected services also fill the view's address picker, drop-down lists
 * and heat region.
 */
using System;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.HousePassportView
{
    public class HousePassportViewPresenter : Presenter<IHousePassportView>
    {

        #region Dependencies

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public IServiceService GetServiceService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }
        [Dependency]
        public IReportService GetReportService { get; set; }
        #endregion

        public override void OnCloseView()
        {
            base.CloseView();
        }
        public void GetHousePassport(string reportTitleName, HeatRegion heatRegion, string address, string addressGroup, DateTime monthDate)
        {
            var ds = new DataSet();
            // Table order matters: UpdateReportViewer binds Tables[0] to "HousePassport" and
            // Tables[1] to "tCommon".
            ds.Tables.Add(GetReportService.GetHousePassport(heatRegion, address, addressGroup, monthDate));
            ds.Tables.Add(ReportCommonTable.GetTitleMonthCurrentDateGenetive(reportTitleName, monthDate));
            View.UpdateReportViewer(ds);
        }
    }
}
