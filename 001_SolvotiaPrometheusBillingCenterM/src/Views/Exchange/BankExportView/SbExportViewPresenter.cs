/*
 * Presents the Sb bank export view; ObjectBuilder fills the settings and bank service properties
 * through their Dependency attributes, and the view-ready and close events go on to the base
 * presenter.
 */
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.BankExportView;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.BankExportView
{
    public class SbExportViewPresenter: Presenter<ISbExportView>
    {
        /// <summary>
        /// Adds nothing of its own, so the base presenter's view-ready handling runs unchanged.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Сервис настроек
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Сервис банков
        /// </summary>
        [Dependency]
        public IBankService GetBankService { get; set; }

        /// <summary>
        /// Реакция на закрытие представления
        /// </summary>
        public override void OnCloseView()
        {
            // Answers the close event by calling the base presenter's CloseView, so closing
            // follows the shared presenter logic.
            base.CloseView();
        }
    }
}
