/*
 * Backs the counter registration import view: ObjectBuilder fills the six [Dependency] service
 * properties, OnViewReady fetches the Excel service from the work item's services, and OnCloseView
 * closes the view.
 */
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using System.Data.SqlClient;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.CounterRegistrationImportView
{
    public class CounterRegistrationImportViewPresenter : Presenter<ICounterRegistrationImportView>
    {
        [Dependency]
        public ISettingService GetSettingService { get; set; }
        [Dependency]
        public IMySqlService GetMySqlService { get; set; }
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        [Dependency]
        public IExchangeService GetExchangeService { get; set; }
        [Dependency]
        public ICounterService GetCounterService { get; set; }
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        /// <summary>
        /// Stays null until OnViewReady runs, so code using it must run only after the view is
        /// ready.
        /// </summary>
        public IExcelService ExcelService;

        public override void OnViewReady()
        {
            base.OnViewReady();

            // Taken from the work item's service collection rather than injected like the
            // properties above.
            ExcelService = WorkItem.Services.Get<IExcelService>();
        }

        public override void OnCloseView()
        {
            CloseView();
        }
    }
}
