/*
 * Presents the house metering device card: a caller passes a HouseCounter to the public open
 * method, which wraps it in event args and raises a globally scoped event broker publication so
 * any subscriber can show its details. Four services are filled in by property injection when the
 * presenter is built, and closing goes through the base presenter's view close.
 */
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterView
{
    /// <summary>
    /// Класс PublicHouseCounterViewPresenter
    /// Описывает поведение формы "Карточка прибора учета дома"
    /// </summary>
    public class PublicHouseCounterViewPresenter : Infrastructure.Interface.Presenter<IPublicHouseCounterView>
    {
        #region События

        /// <summary>
        /// Событие: Открыть сведения о приборе учета дома
        /// </summary>
        [EventPublication("PublicHouseCounterDetailsOpen", PublicationScope.Global)]
        public event EventHandler<Infrastructure.Interface.EventArgs<Infrastructure.Interface.BusinessEntities.Common.HouseCounter>> PublicHouseCounterDetailsOpen;

        #endregion

        #region Методы

        /// <summary>
        /// Вызывает событие открыть форму.
        /// </summary>
        /// <param name="e">прибор учета дома</param>
        protected virtual void OnPublicHouseCounterDetailsOpen(Infrastructure.Interface.EventArgs<Infrastructure.Interface.BusinessEntities.Common.HouseCounter> e)
        {
            // The null check skips raising when no subscriber is attached, since invoking a null
            // delegate would throw.
            if (PublicHouseCounterDetailsOpen != null)
                PublicHouseCounterDetailsOpen(this, e);
        }

        /// <summary>
        /// Вызывает событие открыть форму.
        /// </summary>
        public void OnPublicHouseCounterDetailsOpen(HouseCounter houseCounter)
        {
            // Wraps the counter in the generic event args and routes through the protected
            // overload, so a subclass overriding it sees every raise.
            OnPublicHouseCounterDetailsOpen(new Solvotia.Prometheus.Infrastructure.Interface.EventArgs<Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.HouseCounter>(houseCounter));
        }

        /// <summary>
        /// Onview ready event handler
        /// </summary>
        public override void OnViewReady()
        {
            // Adds nothing beyond the base presenter's handling.
            base.OnViewReady();
        }

        #endregion

        #region Сервисы

        /// <summary>
        /// The ObjectBuilder Dependency attribute makes the container set this property and the
        /// three below when the presenter is built; none is assigned in this class.
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.Dependency]
        public Solvotia.Prometheus.Infrastructure.Interface.Services.Common.ICounterService GetCounterService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public Solvotia.Prometheus.Infrastructure.Interface.Services.Common.IServiceService GetServiceService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public ISettingService GetSettingService { get; set; }

        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IQuotaService GetQuotaService { get; set; }

        #endregion

        public void Exit()
        {
            // Exit hands off to the inherited close logic, so this view closes the same way as
            // other presenters' views.
            CloseView();
        }

        public override void OnCloseView()
        {
            // Routes the close notification to the base presenter's CloseView.
            base.CloseView();
        }
    }
}
