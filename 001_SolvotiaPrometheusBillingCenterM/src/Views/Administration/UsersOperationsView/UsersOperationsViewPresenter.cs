using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersOperationsView
{
    /// <summary>
    /// Presenter for the reports on what users did: the operations the services wrote to the
    /// execute log, one by one or summed up, for a period and a user.
    /// </summary>
    public class UsersOperationsViewPresenter : Presenter<IUsersOperationsView>
    {
        [Dependency]
        public IReportService GetReportService { get; set; }

        /// <summary>
        /// The users that have operations in the log.
        /// </summary>
        public List<string> GetUsers()
        {
            return GetReportService.GetUsersList4Operations();
        }

        /// <summary>
        /// The report type (Reports.GetUsersOperations or Reports.GetUsersOperationsAgregate)
        /// picks the detailed or the summed report; an empty user name means every user.
        /// </summary>
        public DataTable GetUsersOperations(string reportType, DateTime periodStart, DateTime periodEnd, string userName)
        {
            var filtersGroup = new FiltersGroup
            {
                ReportType = reportType,
                PeriodStart = periodStart.Date,
                PeriodEnd = periodEnd.Date,
                UserName = userName ?? string.Empty
            };
            return GetReportService.GetUsersOperationsAggregate(filtersGroup);
        }
    }
}
