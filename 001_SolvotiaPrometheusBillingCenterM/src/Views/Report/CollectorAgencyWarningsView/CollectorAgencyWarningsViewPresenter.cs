#region

using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Microsoft.Practices.ObjectBuilder;


#endregion

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.CollectorAgencyWarningsView
{
    /// <summary>
    /// Presenter  для представления "Квитанции для коллекторского агентства" (Квитанция_ПРОМЕТЕЙ_КА).
    /// </summary>
    public class CollectorAgencyWarningsViewPresenter : Presenter<ICollectorAgencyWarningsView>
    {
        #region [Public properties]

        /// <summary>
        /// Сервис для выбора лицевых счетов.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Сервис для работы с настойкой приложения.
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Сервис для получения отчетов.
        /// </summary>
        [Dependency]
        public IReportService GetReportService { get; set; }

        /// <summary>
        /// Сервис для работы с начислениями.
        /// </summary>
        [Dependency]
        public IDebitContractService GetDebitContractService { get; set; }
        /// <summary>
        /// Сервис для работы с документами.
        /// </summary>
        [Dependency]
        public IDocumentService GetDocumentService { get; set; }
        
        /// <summary>
        /// Сервис доступа к базе данных.
        /// </summary>
        [Dependency]
        public IDataAccessService GetDataAccessService { get; set; }

        #endregion
        
        /// <summary>
        /// Вызывается после того, как представление загрузится.
        /// </summary>
        public override void OnViewReady()
        {
            // Nothing extra to prepare; the view loads its data itself in OnLoad.
            base.OnViewReady();
        }

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public CollectorAgencyWarningsViewPresenter()
        {
        }

        /// <summary>
        /// Закрывает представление.
        /// </summary>
        public override void OnCloseView()
        {
            // Called when the view is closed; the base CloseView does the work.
            CloseView();
        }
    }
}
