/*
 * Presenter for the trial balance view that adds no logic of its own. It holds five services that
 * ObjectBuilder fills in through the [Dependency] attribute when it builds the presenter, and it
 * passes view readiness and closing on to the Presenter base class.
 */
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Library;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.TrialBalanceView
{
    public class TrialBalanceViewPresenter : Presenter<ITrialBalanceView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Each of these properties is null until the container injects it. Code that reads them
        /// must therefore run after the presenter has been built, for example from OnViewReady.
        /// </summary>
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IReportService GetReportService { get; set;}

        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }


        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
