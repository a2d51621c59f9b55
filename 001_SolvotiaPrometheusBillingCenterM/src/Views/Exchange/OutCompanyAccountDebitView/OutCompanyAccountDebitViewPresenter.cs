/*
 * Presenter for the outgoing company account debit view: it receives setting, data-source and
 * debit contract services by property injection and closes the view on request.
 */
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Microsoft.Practices.ObjectBuilder;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OutCompanyAccountDebitView
{
    public class OutCompanyAccountDebitViewPresenter : Presenter<IOutCompanyAccountDebitView>
    {
        /// <summary>
        /// ObjectBuilder fills [Dependency] properties when it builds the presenter, so they stay
        /// null if the presenter is created directly.
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IDebitContractService GetDebitContractService { get; set; }

        /// <summary>
        /// Closing defers entirely to the inherited CloseView, adding no cleanup of its own.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
    }
}
