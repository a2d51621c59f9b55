/*
 * Supplies the autodial import view with injected services and passes on requests to open a
 * physical person card. The view uses GetAcccounPickerService to match each phone to a lodger and
 * GetExcelService to write the report. OnPhysicalPersonViewOpen publishes the person on a named
 * event topic, and whichever subscriber handles that topic opens the card.
 */
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;

using System;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAutodialView
{
    public class ImportAutodialViewPresenter : Presenter<IImportAutodialView>
    {
        #region Properties

        /// <summary>
        /// Сервис работы с квотами
        /// </summary>
        [Dependency]
        public IQuotaService GetQuotaService { get; set; }

        /// <summary>
        /// Сервис работы с объектами компаний
        /// </summary>
        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        /// <summary>
        /// Сервис работы с настройками
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        /// Сервис работы с Начислениями
        /// </summary>
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        /// <summary>
        /// Сервис работы с Excel шаблонами для печати
        /// </summary>
        [Dependency]
        public IExcelService GetExcelService { get; set; }
        
        /// <summary>
        /// The view calls GetFlatLodgerByPhone on this service once for each imported row.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }
        
        [Dependency]
        public IReportService GetReportService { get; set; }

        #endregion Properties

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Closes the view through the base presenter. The view's own close button calls HideView
        /// instead.
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }

        public void OnPhysicalPersonViewOpen(PhysicalPerson physicalPerson)
        {
            // The topic is looked up by name on the root work item rather than this presenter's
            // WorkItem.
            var topic = WorkItem.RootWorkItem.EventTopics["PhysicalPersonViewOpen"];

            // The person goes out wrapped in EventArgs with ImportAutodialView as the source name.
            // Global scope sends it to that topic's subscribers in every work item.
            topic.Fire(this, new Infrastructure.Interface.EventArgs<PhysicalPerson>(physicalPerson, "ImportAutodialView"), null, PublicationScope.Global);
        }
    }
}
