using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ChargePaymentView
{
    public class ChargePaymentViewPresenter : Presenter<IChargePaymentView>
    {
        /// <summary>
        /// No extra setup; the view runs its own loading after this call.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Сервиc возвращает сервис для выбора адресов ЛС
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Сервис возвращает сервис услуг
        /// </summary>
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        /// <summary>
        /// Сервис возвращает сервис работы с настройками
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Сервис возвращает сервис работы с объектами УО (выбор)
        /// </summary>
        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        /// <summary>
        /// Сервис возвращает сервис работы с запросами отчетов
        /// </summary>
        [Dependency]
        public IReportService GetReportService { get; set; }

        /// <summary>
        /// При закрытии представления.
        /// </summary>
        public override void OnCloseView()
        {
            // Closing the view is delegated to the base presenter; nothing here holds resources of
            // its own.
            base.CloseView();
        }
    }
}
