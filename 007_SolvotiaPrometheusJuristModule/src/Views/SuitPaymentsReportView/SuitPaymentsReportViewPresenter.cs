/*
 * Presenter for the suit payments report view. When the view is ready, it takes the suit and
 * report services from the work item's service collection. It then uses them to build a report
 * data set for a date range and chosen suit states, and to list suit states for selection.
 * GenerateReport and GetAllSuitStates rely on OnViewReady having run first, since both services
 * stay null until then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Interface.Services;

namespace Solvotia.Prometheus.JuristModule.Views.SuitPaymentsReportView
{
    public class SuitPaymentsReportViewPresenter : Presenter<SuitPaymentsReportView>
    {
        /// <summary>
        /// Used only by GetAllSuitStates.
        /// </summary>
        private ISuitService SuitService;
        private IReportService ReportService;

        #region View Cycle

        /// <summary>
        /// Метод инициализэкщии презентера представления при загрузке представления
        /// </summary>
        public override void OnViewReady()
        {
            SuitService = WorkItem.Services.Get<ISuitService>();
            ReportService = WorkItem.Services.Get<IReportService>();
            
            // Services are resolved before the base call, so the presenter is ready for any
            // callbacks the base triggers.
            base.OnViewReady();
        }

        /// <summary>
        /// Метод инициализэкщии презентера представления при закрытии представления
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }

        #endregion

        public DataSet GenerateReport(DateTime start, DateTime end, Int64[] idStates)
        {
            DataSet ds = new DataSet();
            // The report service's table comes first, ahead of the Common table.
            ds.Tables.AddRange(new DataTable[] { ReportService.GetSuitPaymentsData(start, end, idStates) });

            // This is a single-row table holding the period caption: two-digit day, month and year
            // for each end, joined by " - ".
            DataTable common = ds.Tables.Add("Common");
            common.Columns.Add("ReportPeriod", typeof(String));
            DataRow dr = common.NewRow();
            dr["ReportPeriod"] = start.ToString("dd.MM.yy") + " - " + end.ToString("dd.MM.yy");
            common.Rows.Add(dr);

            return ds;
        }

        public IEnumerable<SuitState> GetAllSuitStates()
        {
            // False is passed through unchanged, and its meaning lies in the service.
            return SuitService.GetSuitsStates(false);
        }
    }
}
