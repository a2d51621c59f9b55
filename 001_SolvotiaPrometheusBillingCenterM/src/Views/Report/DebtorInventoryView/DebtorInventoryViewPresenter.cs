/*
 * Builds the data set behind the debtor inventory report and passes it to the view through
 * View.UpdateReportViewer. GetDebtorInventory works from a document period, and
 * GetDebtorInventory4Report works from a filter group. Each first sets the filter's address from
 * the address-panel service and passes the filter to DsUpdateAddress. It then adds the report
 * tables and appends a title table built from the bill-setting and report-setting tables. The four
 * services are property-injected by ObjectBuilder and must be set before either method runs.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using System.Data;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.DebtorInventoryView
{
    public class DebtorInventoryViewPresenter : Presenter<IDebtorInventoryView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IDocumentService GetDocumentService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public ISettingService GetSettingService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IReportService GetReportService { get; set; }

        public override void OnCloseView()
        {
            CloseView();
        }

        public void GetDebtorInventory(string reportTitleName, DocumentPeriod documentPeriod)
        {
            DataSet ds = new DataSet();
            FiltersGroup filterGroup = new FiltersGroup();
            // The injected picker service must also implement IAddressPanelService, or this cast
            // throws InvalidCastException.
            filterGroup.Address = ((IAddressPanelService)GetAcccounPickerService).DefaultAddress;
            GetSettingService.DsUpdateAddress(filterGroup);

            // The false call becomes table 0 and the true call table 1, so the order of these two
            // lines fixes the table indices that UpdateReportViewer binds.
            ds.Tables.Add(GetReportService.GetDebtorInventory(documentPeriod, false));
            ds.Tables.Add(GetReportService.GetDebtorInventory(documentPeriod, true));
            HeatRegion heatRegion = new HeatRegion();
            // The heat region comes from the first row's servicegroupid. If table 0 has no rows,
            // lacks the column or holds an unconvertible value, the catch falls back to the
            // parameterless GetHeatRegion.
            try { heatRegion = GetSettingService.GetHeatRegion(new Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.ServiceGroup(Convert.ToInt64(ds.Tables[0].Rows[0]["servicegroupid"]))); }
            catch { heatRegion = GetSettingService.GetHeatRegion(); }
            DataTable dtBillSetting = GetReportService.GetBillSettingSource(documentPeriod.DocumentDate, heatRegion);
            DataTable dtDebitInv = GetReportService.GetDebtorInventoryReportSetting(documentPeriod.DocumentDate, heatRegion);
            // The title table becomes the third table, index 2.
            ds.Tables.Add(ReportCommonTable.GetTitleDebtorInventory(
                                reportTitleName,
                                heatRegion,
                                documentPeriod, dtBillSetting, dtDebitInv));
            View.UpdateReportViewer(ds);
        }


        public void GetDebtorInventory4Report(FiltersGroup filtersGroup)
        {
            DataSet ds = new DataSet();


            filtersGroup.Address = ((IAddressPanelService)GetAcccounPickerService).DefaultAddress;
            GetSettingService.DsUpdateAddress(filtersGroup);

            // The same result is added twice as independent copies. Renaming before the second
            // Copy keeps the two table names distinct, which a DataSet requires.
            DataTable dt = GetReportService.GetDebtorInventorys4Subsidy(filtersGroup);
            ds.Tables.Add(dt.Copy());
            dt.TableName = "Table2";
            ds.Tables.Add(dt.Copy());

            DataTable dtBillSetting = GetReportService.GetBillSettingSource(filtersGroup.Date, filtersGroup.HeatRegion);
            DataTable dtDebitInv = GetReportService.GetDebtorInventoryReportSetting(filtersGroup.Date, filtersGroup.HeatRegion);

            // This path has no real period, so a synthetic one is built only for the title: an
            // empty number and Base.DatePeriodMax as the date.
            DocumentPeriod documentPeriod = new DocumentPeriod();
            documentPeriod.Number = "";
            documentPeriod.DocumentDate = Base.DatePeriodMax;
            ds.Tables.Add(ReportCommonTable.GetTitleDebtorInventory(
                                            filtersGroup.ReportTitleName,
                                            filtersGroup.HeatRegion,
                                            documentPeriod, dtBillSetting, dtDebitInv));
            View.UpdateReportViewer(ds);
        }
    }
}
