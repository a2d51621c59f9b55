/*
 * Presenter for a debt-warnings report view. When the view is ready, it takes a suit service and a
 * jurist report service from the jurist module's work item, points that report service at an
 * embedded reports path, caches the heat region id and selects the first bill type on the view.
 * The view then calls back to build the retaliation efficiency dataset, fill placeholders in
 * warning headers, and load reports or sub-report parts. The loading methods depend on OnViewReady
 * having set urReportService first.
 */
#region

using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Reporting.WinForms;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Interface.Services;

#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DeptWarningsView
{
    public class DeptWarningsViewPresenter : Presenter<IDeptWarningsView>
    {
        private ISuitService suitService;
        private Solvotia.Prometheus.JuristModule.Interface.Services.IReportService urReportService;
        private long _sourceId;


        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IReportService GetReportService { get; set; }

        [Dependency]
        public IDataAccessService GetDataAccessService { get; set; }

        [Dependency]
        public IDebitTypeService GetDebitTypeService { get; set; }

        [Dependency]
        public IQuotaService GetQuotaService { get; set; }


        public override void OnViewReady()
        {
            suitService =
                WorkItem.RootWorkItem.WorkItems["Solvotia.Prometheus.JuristModule"].Services.Get<ISuitService>();
            urReportService =
              WorkItem.RootWorkItem.WorkItems["Solvotia.Prometheus.JuristModule"].Services.Get<Solvotia.Prometheus.JuristModule.Interface.Services.IReportService>();

            // Set once here; each later LoadReport and LoadSubReportPart call goes through this
            // same service instance.
            urReportService.SetEmbeddedReportsPath("Solvotia.Prometheus.BillingCenterModule.Reports.FictPlea");

            _sourceId = GetSettingService.GetHeatRegion().Id;

            View.SetFirstBillType();

            base.OnViewReady();
        }


        public override void OnCloseView()
        {
            CloseView();
        }

        public void GetRetaliationEfficiencyReport(FiltersGroup filtersGroup)
        {
            // Runs on the filters before the report query below reads them.
            GetSettingService.DsUpdateAddress(filtersGroup);

            // The dataset is disposed as soon as the view update call returns.
            using (var resultDs = new DataSet())
            {
                const string daysQuantityColumn = "daysQuantity";

                // Adds a string column to the title table and writes the day count into row 0, so
                // the title table must have at least one row.
                var titleTable = ReportCommonTable.GetTitle(filtersGroup.ReportTitleName);
                titleTable.Columns.Add(daysQuantityColumn, typeof(string));
                titleTable.Rows[0][daysQuantityColumn] = filtersGroup.DaysQuantity;

                // The query result is added first and the title table second.
                resultDs.Tables.Add(GetReportService.GetRetaliationEfficiency(filtersGroup));
                resultDs.Tables.Add(titleTable);

                View.UpdateRetaliationEfficiencyReportViewer(resultDs);
            }

        }

        public void BillWarningSettingAdd(DataTable billWarning, string tuning)
        {
            // A null or empty tuning string leaves every row unchanged.
            if (!string.IsNullOrEmpty(tuning))
            {
                foreach (DataRow dr in billWarning.Rows)
                {
                    // Each placeholder is replaced with the row's own value. For example, a header
                    // "$$долг$$" with deptamount "150" becomes "150", and debit_months 3 becomes
                    // "3". The direct casts throw if a column holds DBNull or a value of another
                    // type.
                    var text = (string) dr["warning_header"];
                    text = text.Replace("$$дата$$", (string) dr["bill_dateLastPayment"]);
                    text = text.Replace("$$долг$$", (string) dr["deptamount"]);
                    text = text.Replace("$$месяцев$$", ((int) dr["debit_months"]).ToString());
                    text = text.Replace("$$месяц год$$", (string) dr["bill_debtDate"]);
                    dr["warning_header"] = text;
                }
            }
        }

        /// <summary>
        /// Delegates to the jurist report service, which is null until OnViewReady has run.
        /// </summary>
        public void LoadReport(ReportViewer reportViewer, string reportName)
        {
            urReportService.LoadReport(reportViewer, reportName);
        }


        /// <summary>
        /// Passes all arguments unchanged to the jurist report service.
        /// </summary>
        public void LoadSubReportPart(ReportViewer reportViewer, string embeddedReportPathPrefix,
            string embeddedReportNamePrefix, string subReportPartType, string heatRegionCode)

        {
            urReportService.LoadSubReportPart(reportViewer, embeddedReportPathPrefix, embeddedReportNamePrefix,
                subReportPartType, heatRegionCode);
        }
    }
}
