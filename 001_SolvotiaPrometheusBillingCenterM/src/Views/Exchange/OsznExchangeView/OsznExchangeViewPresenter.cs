/*
 * Presenter for the view that exports data in the OSZN format, holding five services that
 * ObjectBuilder injects through [Dependency] properties. Readiness is passed to the base
 * presenter, and closing is handed to the inherited CloseView.
 */
using System.Net.NetworkInformation;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Microsoft.Practices.ObjectBuilder;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.OsznExchangeView
{
    /// <summary> 
    /// Презентер вида "Выгрузка данных в формате ОСЗН"
    /// </summary>
    public class OsznExchangeViewPresenter : Presenter<IOsznExchangeView>
    {
        /// <summary>
        /// ObjectBuilder sets these properties after construction, so they are still null inside
        /// the constructor and are usable only once the builder has run.
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService
        {
            get;
            set;
        }

        [Dependency]
        public IUiDataSourceService GetUIDataSourceService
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
        public ISocialPaymentService GetSocialPaymentService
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


        public override void OnViewReady()
        {
            // Readiness handling is left to the base presenter.
            base.OnViewReady();

        }
        /// <summary>
        /// Закрытие представления
        /// </summary>
        public override void OnCloseView()
        {
            // Closing goes through the inherited CloseView.
            base.CloseView();
        }
    }
}
