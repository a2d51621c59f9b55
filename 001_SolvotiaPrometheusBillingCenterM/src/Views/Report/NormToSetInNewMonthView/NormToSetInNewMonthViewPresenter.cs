/*
 * Builds the report of norms to set in a new month. The report service supplies the data table for
 * a source and date range. A one-row header table named tCommon, carrying the title and the
 * period, is added next to it. The resulting DataSet then goes to the view's report viewer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.NormToSetInNewMonthView
{
    /// <summary>
    /// Отчет: Нормативы для установки в новом месяце
    /// </summary>
    public class NormToSetInNewMonthViewPresenter : Presenter<INormToSetInNewMonthView>
    {
        #region Методы-свойства

                        public override void OnViewReady()
                        {
                            base.OnViewReady();
                        }
        
                        public override void OnCloseView()
                        {
                            CloseView();
                        }

                        public void NormToSetInNewMonth(Int64 sourceId, DateTime dateStart, DateTime dateEnd)
                        {
                            DataSet ds = new DataSet();
                            // The report service is resolved from the WorkItem on every call. Its
                            // table is added first, so it sits at index 0 with tCommon after it. A
                            // DataSet needs unique table names, so a returned table already named
                            // tCommon would make the second Add throw.
                            ds.Tables.Add(WorkItem.Services.Get<IReportService>().NormToSetInNewMonth(sourceId, dateStart, dateEnd));
                            ds.Tables.Add(GetCommonTable("Нормативы для установки в новом месяце", dateStart, dateEnd));
                            View.UpdateReportViewer(ds);
                        }

                        /// <summary>
                        /// Returns one row whose three string columns hold the title and both
                        /// dates. The dates are formatted with ToShortDateString, so the printed
                        /// format follows the current thread culture.
                        /// </summary>
                        public DataTable GetCommonTable(string reportTitle, DateTime dateStart, DateTime dateEnd)
                        {
                            DataTable dt = new DataTable("tCommon");
                            dt.Columns.Add("reportTitle", System.Type.GetType("System.String"));
                            dt.Columns.Add("filterStartDate", System.Type.GetType("System.String"));
                            dt.Columns.Add("filterEndDate", System.Type.GetType("System.String"));
                            DataRow row = dt.NewRow();
                            row["reportTitle"] = reportTitle;
                            row["filterStartDate"] = dateStart.ToShortDateString();
                            row["filterEndDate"] = dateEnd.ToShortDateString();
                            dt.Rows.Add(row);
                            return dt;
                        }

        #endregion
    }
}
