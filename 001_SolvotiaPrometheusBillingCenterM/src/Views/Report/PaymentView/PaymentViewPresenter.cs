/*
 * Supplies the payment report view with the services it reads. ObjectBuilder fills each Dependency
 * property when the presenter is created, and the view reads them after load. GetPaymentWays takes
 * the bank service from the WorkItem's service container instead of the injected GetBankService
 * property.
 */
namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentView
{
    using System.Collections.ObjectModel;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.ObjectBuilder;
    using Solvotia.Prometheus.Infrastructure.Interface;
    using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank;
    using Solvotia.Prometheus.Infrastructure.Interface.Services;
    using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

    /// <summary>
    /// The view gets this presenter through its Presenter property, and that setter assigns View.
    /// </summary>
    public class PaymentViewPresenter : Presenter<IPaymentView>
    {
        [Dependency]
        public IBankService GetBankService
        {
            set;
            get;
        }

        #region Methods
        /// <summary>
        /// Only calls the base method; the view fills its own controls after this call returns.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService
        {
            get;
            set;
        }

        [Dependency]
        public ISettingService GetSettingService
        {
            get;
            set;
        }

        [Dependency]
        public IReportService GetReportService
        {
            get;
            set;
        }

        [Dependency]
        public ICompanyObjectService GetCompanyObjectService
        {
            get;
            set;
        }

        [Dependency]
        public IServiceService GetServiceService
        {
            get;
            set;
        }
       
        #endregion

        #region Utility
        /// <summary>
        /// Closing the view goes straight to the base CloseView.
        /// </summary>
        public override void OnCloseView()
        {
            this.CloseView();
        }

        /// <summary>
        /// Способы оплаты
        /// </summary>
        /// <returns></returns>
        public ReadOnlyCollection<PaymentWay> GetPaymentWays()
        {
           // The list goes out read-only, and the view puts its union entry in front of it.
           return base.WorkItem.Services.Get<IBankService>().PaymentWays;
        }

        #endregion
    }
}
