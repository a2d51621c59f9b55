/*
 * Loads bill penalty report data for the view and adds the extra columns the report layout reads.
 * GetBillPenalty fetches a table from the report service, passes it through BillSettingAdd, and
 * only then hands it to the view. BillSettingAdd changes the table in place, so the view receives
 * the same table with four extra string columns. Those columns are filled only on the first row of
 * each run of consecutive rows that share an accountId.
 */
using System;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Utility;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FineView
{
    public class FineViewPresenter : Presenter<IFineView>
    {
        #region Prometheus.Core.IScreen4 Members

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        #endregion

        #region Services Injected by Dependency Injection (DI)

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        #endregion

        /// <summary>
        /// The table must be completed before UpdateReportViewer runs, because the report reads the
        /// added columns as soon as it gets the table.
        /// </summary>
        public void GetBillPenalty(bool useOrm, bool useTwoPages, FiltersGroup filtersGroup, bool withDebt)
        {
            DataTable table = GetReportService.GetBillPenalty(filtersGroup, withDebt);        
            BillSettingAdd(table, useOrm, useTwoPages);
            View.UpdateReportViewer(table);
        }

        /// <summary>
        /// Добавление в DT вспомогательных данных (кодов, OMR)
        /// </summary>
        /// <param name="billWarning"></param>
        /// <param name="useOrm"></param>
        /// <param name="useTwoPages"></param>
        private void BillSettingAdd(DataTable billWarning, bool useOrm, bool useTwoPages)
        {
            // Holds the accountId of the previous row. It starts at 0, so if the first row's
            // accountId is also 0, that row is treated as a repeat and left unfilled.
            long accountId = 0;
            // Columns.Add throws DuplicateNameException if the table already has these column
            // names, so each table can pass through here only once.
            billWarning.Columns.Add(new DataColumn("useOmr", typeof(string)));
            billWarning.Columns.Add(new DataColumn("useTwoPages", typeof(string)));
            billWarning.Columns.Add(new DataColumn("bill_code128B", typeof(string)));
            billWarning.Columns.Add(new DataColumn("panalty_code128B", typeof(string)));
            foreach (DataRow dataRow in billWarning.Rows)
            {
                // The IDs are compared as strings, so each row must have an "accountId" column. A
                // following row with the same ID keeps DBNull in all four added columns.
                if (dataRow["accountId"].ToString() != accountId.ToString())
                {
                    //реакция на изменение AccountId
                    accountId = Convert.ToInt64(dataRow["accountId"].ToString());
                    dataRow["useOmr"] = useOrm ? "true" : "false";
                    dataRow["useTwoPages"] = useTwoPages ? "true" : "false";
                    // An empty or null bill_code128 gives an empty string, so
                    // Barcode128.GetBarcodeValue is only called on codes that are present. The
                    // penalty code on the next line works the same way.
                    dataRow["bill_code128B"] = !string.IsNullOrEmpty(dataRow["bill_code128"].ToString())? Barcode128.GetBarcodeValue(dataRow["bill_code128"].ToString()) : "";
                    dataRow["panalty_code128B"] = !string.IsNullOrEmpty(dataRow["panalty_code128"].ToString()) ? Barcode128.GetBarcodeValue(dataRow["panalty_code128"].ToString()) : "";
                }
            }            
        }
    }
}
