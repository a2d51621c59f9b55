using Microsoft.Office.Interop.Excel;
using Microsoft.Practices.ObjectBuilder;

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Components;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Solvotia.Prometheus.BillingCenterModule.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocialSubsidyView
{
    /// <summary>
    /// Presenter for the subsidy-exchange screen; it only resolves services and closes the view,
    /// holding no state of its own.
    /// </summary>
    public class ExchangeSocialSubsidyViewPresenter : Presenter<IExchangeSocialSubsidyView>
    {
        /// <summary>
        /// Public field filled in OnViewReady, not injected, so it stays null until the view
        /// reports it is ready.
        /// </summary>
        public IExcelService ExcelService;

        public override void OnViewReady()
        {
            base.OnViewReady();

            // Looked up from the work item's services after the base call, so anything reading
            // ExcelService before OnViewReady sees null.
            ExcelService = WorkItem.Services.Get<IExcelService>();
        }

        /// <summary>
        /// Сервис работы с настройками
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Сервис работы с выборками лицевых счетов
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Сервис работы с лицевыми счетами
        /// </summary>
        [Dependency]
        public IAccountService GetAccountService { get; set; }

        /// <summary>
        /// Сервис работы с номерами лицевых счетов
        /// </summary>
        [Dependency]
        public IAccountNumberService GetAccountNumberService { get; set; }

        /// <summary>
        /// Сервис работы с регистрациями
        /// </summary>
        [Dependency]
        public IRegisterService GetRegisterService { get; set; }

        /// <summary>
        /// Сервис работы с изначальными начислениями
        /// </summary>
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        /// <summary>
        /// Сервис работы с выплатами
        /// </summary>
        [Dependency]
        public ISocialPaymentService GetSocialPaymentService { get; set; }

        /// <summary>
        /// Сервис работы с банками
        /// </summary>
        [Dependency]
        public IBankService GetBankService { get; set; }

        /// <summary>
        /// Закрытие формы и выгрузка объекта из памяти
        /// </summary>
        public override void OnCloseView()
        {
            // Closing is passed straight to the base presenter; nothing else is released here.
            CloseView();
        }
    }
}
