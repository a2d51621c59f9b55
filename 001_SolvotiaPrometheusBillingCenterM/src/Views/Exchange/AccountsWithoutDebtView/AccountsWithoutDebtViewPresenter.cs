/*
 * Presenter for the accounts view. Its only own behaviour is closing the view when OnCloseView is
 * called, and it exposes four injected services that the view calls directly.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.AccountsWithoutDebtView
{
    public class AccountsWithoutDebtViewPresenter : Presenter<IAccountsWithoutDebtView>
    {
        public override void OnCloseView()
        {
            CloseView();
        }

        #region Dependency Properties
        /// <summary>
        /// ObjectBuilder fills these properties when it creates the presenter, so they are set
        /// before the view loads.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public ISocialPaymentService GetSocialPaymentService { get; set; }

        [Dependency]
        public IExcelService GetExcelService { get; set; }
        #endregion
    }
}
