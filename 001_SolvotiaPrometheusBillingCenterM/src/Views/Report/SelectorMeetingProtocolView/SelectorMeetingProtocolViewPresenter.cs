/*
 * Builds the data for the selector meeting protocol report and pushes it to the view, and supplies
 * the branch code from the current heat region.
 */
using System;
using System.Data;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.UI;
using Microsoft.Practices.CompositeUI.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SelectorMeetingProtocolView
{
    public class SelectorMeetingProtocolViewPresenter : Prometheus.Infrastructure.Interface.Presenter<ISelectorMeetingProtocolView>
    {
     
        #region Event Handlers

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }
        
        #endregion

        public string GetBranchCode()
        {
            return WorkItem.Services.Get<Prometheus.Infrastructure.Interface.Services.ISettingService>().GetHeatRegion().RegionCode;
        }

        public void GetSelectorMeetingProtocol_SocialAggregation(string reportTitleName, DateTime dateStart, DateTime dateEnd, string address, bool onlyActive)
        {
            var dataSet = new DataSet();

            // The service's table becomes Tables[0]; the view binds it under the requested report
            // name.
            dataSet.Tables.Add(WorkItem.Services.Get<Prometheus.Infrastructure.Interface.Services.Common.IReportService>().GetSelectorMeetingProtocol_SocialAggregation(dateStart, dateEnd, address, onlyActive));

            // A one-row helper table carries the title and the period start for the report header;
            // the end date is carried only inside the title text.
            DataTable tCommmon = new DataTable("tCommon");

            tCommmon.Columns.Add("reportTitle", System.Type.GetType("System.String"));
            tCommmon.Columns.Add("filterStartPeriodDate", System.Type.GetType("System.String"));

            DataRow rowNew = tCommmon.NewRow();

            rowNew["reportTitle"] = reportTitleName;
            // Dates are passed as dd-MM-yyyy strings, so a period starting on the first of April
            // becomes 01-04 followed by the year.
            rowNew["filterStartPeriodDate"] = dateStart.ToString("dd-MM-yyyy");

            tCommmon.Rows.Add(rowNew);

            dataSet.Tables.Add(tCommmon);

            // The view is updated synchronously within the same call that fetched the data.
            View.UpdateReportViewer(dataSet);
        }
        
    }
}
