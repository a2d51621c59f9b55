/*
 * Runs the sewage quantity report. GetSewageQuantity fetches the rows for the heat region, month,
 * address or address group and physical filter from the report service. It adds a heading table
 * built from the title, the month and the address's address object, then passes both tables to the
 * view. The view binds the tables by position, so table 0 must stay the report rows and table 1
 * the heading.
 */
using System;
using System.Data;

using FastReport;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

using Solvotia.Prometheus.BillingCenterModule.Constants;

using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SewageQuantityView
{
    public class SewageQuantityViewPresenter : Presenter<ISewageQuantityView>
    {
        #region Services

        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }
        
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// The view reads this service and GetSettingService in OnLoad to set up its account picker
        /// and address group panel.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }        

        #endregion


        // ---------------------- Events Handling ------------------------

        public override void OnCloseView()
        {
            base.CloseView();
        }


        // ------------------------- Methods ------------------------------

        public void GetSewageQuantity(string reportTitle, HeatRegion heatRegion, DateTime monthDate, 
            Address address, CompanyObject addressGroup, PhysicalFilter physicalFilter)
        {
            var dataSet = new DataSet();

            dataSet.Tables.Add(GetReportService.GetSewageQuantityReport(heatRegion, monthDate, address, addressGroup, physicalFilter));
            // When the view runs with an address group, address is a newly created empty Address,
            // so it is not null here.
            dataSet.Tables.Add(ReportCommonTable.GetTitleMonthAddress(reportTitle, monthDate, address.AddressObject));

            View.UpdateReportViewer(dataSet);
        }        
    }
}
