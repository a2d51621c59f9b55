using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Views.Report.DatabaseJobView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Report;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CustomReportView
{
    /// <summary>
    /// Presenter of the report generator: runs the stored reports, whose query marks $1, $2 … take
    /// the values of the report's parameters, and logs each run with its parameters.
    /// </summary>
    public class CustomReportViewPresenter : Presenter<ICustomReportView>
    {
        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// The stored reports, but for those of the database job category, which the database job
        /// screen runs. The fields are read by column position, as that screen reads them.
        /// </summary>
        public List<DatabaseJob> GetReports()
        {
            var reports = new List<DatabaseJob>();
            foreach (DataRow row in GetReportService.GetCustomReports().Rows)
            {
                if (row["categoryid"].ToString() != Base.CustomReportDatabaseJobCategoryName)
                {
                    reports.Add(new DatabaseJob
                    {
                        ReportId = (int)row.ItemArray[0],
                        ReportName = row.ItemArray[1].ToString(),
                        ReportQuery = row.ItemArray[2].ToString(),
                        ReportDescription = row.ItemArray[3].ToString(),
                        ReportCategory = row.ItemArray[5].ToString()
                    });
                }
            }
            return reports;
        }

        /// <summary>
        /// The report's parameters in their order, each holding its first value: the region code
        /// for the region parameter, the default of the parameter otherwise.
        /// </summary>
        public List<CustomReportParameter> GetParameters(int reportId)
        {
            List<CustomReportParameter> parameters = GetReportService.GetCustomReportParametersList(reportId).OrderBy(p => p.ParameterOrder).ToList();
            foreach (CustomReportParameter parameter in parameters)
            {
                parameter.ComtrolValue = parameter.TypeIsHeatRegion ? GetSettingService.GetHeatRegion().RegionCode : parameter.ParameterDefault;
            }
            return parameters;
        }

        /// <summary>
        /// Names the parameters whose value does not fit their type: an INT takes a whole number,
        /// a NUMERIC a number with a point, a BOOL true or false. Empty when all fit.
        /// </summary>
        public string CheckParameters(IEnumerable<CustomReportParameter> parameters)
        {
            var errors = new StringBuilder();
            foreach (CustomReportParameter parameter in parameters)
            {
                long integer;
                decimal number;
                bool flag;
                if (parameter.TypeIsInt && !long.TryParse(parameter.ComtrolValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out integer)
                    || parameter.TypeIsNumeric && !decimal.TryParse(parameter.ComtrolValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                    || parameter.TypeIsBool && !bool.TryParse(parameter.ComtrolValue, out flag))
                {
                    errors.AppendLine(string.Format("Неверное значение параметра '{0}'", parameter.ParameterName));
                }
            }
            return errors.ToString();
        }

        /// <summary>
        /// Puts the n-th parameter's SQL literal in place of each $n of the query, from the highest
        /// number down, so that $1 does not take the start of $10.
        /// </summary>
        public static string BuildQuery(string query, IList<CustomReportParameter> parameters)
        {
            for (int number = parameters.Count; number >= 1; number--)
            {
                query = query.Replace("$" + number, parameters[number - 1].ComtrolValue4Sql);
            }
            return query;
        }

        /// <summary>
        /// Runs the report with the parameters' values, logs the run and each value under one
        /// time, and shows the rows. Returns the text of wrong values, or an empty string once the
        /// report has run.
        /// </summary>
        public string RunReport(DatabaseJob report, List<CustomReportParameter> parameters, string userName)
        {
            string errors = CheckParameters(parameters);
            if (errors.Length > 0)
            {
                return errors;
            }

            DataTable data = GetReportService.GetCustomReportData(BuildQuery(report.ReportQuery, parameters));
            DateTime runDate = DateTime.Now;
            GetReportService.AddCustomReportsLog(report.ReportId, userName, runDate, string.Empty);
            foreach (CustomReportParameter parameter in parameters)
            {
                GetReportService.AddCustomReportsLogParameters(report.ReportId, userName, runDate, parameter.ParameterName, parameter.ComtrolValue);
            }
            View.ShowReportData(data);
            return string.Empty;
        }
    }
}
