using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Views.SuitView;

namespace Solvotia.Prometheus.JuristModule.Views.SuitRegistryView
{
    using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

    /// <summary>
    /// Реализация презентера - "Реестр исков"
    /// </summary>
    public class SuitRegistryViewPresenter : Presenter<ISuitRegistryView>
    {
        public ISuitService SuitService;//ссылка на экземпляр сервиса

        /// <summary>
        /// ISettingService
        /// </summary>
        private ISettingService _settingService;

        /// <summary>
        /// ID текущего РКЦ для запроса данных исков
        /// </summary>
        private long _sourceId;

        /// <summary>
        /// ID текущего РКЦ по умолчанию
        /// </summary>
        public long DefaultSourceId
        {
            // Set only in OnViewReady and zero until then.
            get { return _sourceId; }
        }

        /// <summary>
        /// Метод - Презентер "готов" к работе с представлением.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            SuitService = WorkItem.Services.Get<ISuitService>();
            // The setting service is taken from the billing centre module's work item, so that
            // module must be loaded before this view becomes ready.
            _settingService = WorkItem.RootWorkItem.WorkItems.Get(ModuleNames.BillingCenterModule).Services.Get<ISettingService>();
            //Базовый РКЦ
            _sourceId = _settingService.GetHeatRegion().Id;
        }

        /// <summary>
        /// Метод - Презентер завершает работу с представлением.
        /// </summary>
        public override void OnCloseView()
        {
        }

        /// <summary>
        /// Метод-переключает представление
        /// </summary>
        /// <param name="view">Представление</param>
        /// <param name="suit">Иск</param>
        public void SwitchContent(string view, Suit suit)
        {
            var suitView = (SuitView.SuitView)WorkItem.Items.Get(view);
            if (suitView == null) return;
            // Nothing is shown when the view is not registered in the work item or the user lacks
            // access; no message is given in either case.
            if (!suitView.IsAllowedAccess) return;
            suitView.Tag = ""; //Добавление иска
            (WorkItem.Workspaces[Constants.WorkspaceNames.ContentWorkspace]).Show(suitView);
            // The view is shown in the content workspace before its controls are filled from the
            // suit.
            suitView.FillFormControls(suit);
        }

        /// <summary>
        /// Метод получения списка исков за указанный период и с указанным фильтром.
        /// </summary>
        /// <param name="suitDateBeg">Дата начала периода.</param>
        /// <param name="suitDateEnd">Дата конца периода.</param>
        /// <param name="address">Фильтр.</param>
        /// <returns>Список исков.</returns>
        public IEnumerable<Suit> GetAllSuits(DateTime suitDateBeg, DateTime suitDateEnd, string address)
        {
            // Suits are always requested for the billing centre captured in OnViewReady, so
            // calling this before the view is ready uses an id of zero and a null service.
            return SuitService.GetAllSuits(_sourceId, suitDateBeg, suitDateEnd,
                                   SuitService.GetSuitFilterString(false, false, false, false, 1, address, -1, 100), "");

        }

        /// <summary>
        /// Метод получения текущей реализации класса Suit.
        /// </summary>
        /// <param name="suitid">Номер иска.</param>
        /// <returns>Реализация класса Suit.</returns>
        public Suit GetSuit(long suitid)
        {
            // Returns whatever the service returns, including null for an unknown id.
            return SuitService.GetSuit(suitid);
        }

        /// <summary>
        /// Обработчик события активации панели.
        /// </summary>
        /// <param name="sender">Событие.</param>
        /// <param name="e">Объект.</param>
        [EventSubscription(EventTopicNames.SmartPartActivated, ThreadOption = ThreadOption.UserInterface)]
        public void OnViewActivated(Object sender, EventArgs<WorkspaceEventArgs> e)
        {
            // The activation event is raised for every smart part, so only activation of this
            // presenter's own view type triggers the refresh.
            if (e.Data.SmartPart.GetType() == View.GetType())
            {
                View.onActivate();
            }
        }

        /// <summary>
        /// Обработчик события - Даблклик по списку исков.
        /// </summary>
        /// <param name="sender">Событие.</param>
        /// <param name="suit">Иск.</param>
        public void OnSuitListDoubleClick(object sender, Suit suit)
        {
            // The row's suit may be stale or deleted, so it is reloaded by id; a null result means
            // it no longer exists and the user is told to refresh instead of opening an empty
            // detail view.
            suit = SuitService.GetSuit(suit.SuitId);
            if (suit != null)
            {
               SwitchContent(ViewNames.ViewId("SuitView|Информация о исковом документе"), suit);
            }
            else
            {
                Informant.ShowCancel("Программа не может обнаружить иск с текущими параметрами. Попробуйте обновить список исков.", ButtonsSet.One);
            }

        }

    }
}
