using System.Linq;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Views.SuitView;
using System.Collections.Generic;

namespace Solvotia.Prometheus.JuristModule.Views.DebtorDetailsView
{
    using Constants = Solvotia.Prometheus.Infrastructure.Interface.Constants;

    /// <summary>
    /// Класс - реализхация шаблона MVP.
    /// </summary>
    public class DebtorDetailsViewPresenter : Presenter<IDebtorDetailsView>
    {
        /// <summary>
        /// Ссылка на сервис выполнения бизнес логики по должникам.
        /// </summary>
        public ISuitService SuitService;

        /// <summary>
        /// Обработчик собьтия "Представление готово"
        /// </summary>
        public override void OnViewReady()
        {
            // The service is fetched here rather than in a constructor because WorkItem is only
            // available once the view is ready; every other method depends on this having run
            // first.
            SuitService = WorkItem.Services.Get<ISuitService>();
            base.OnViewReady();
        }

        /// <summary>
        /// Обработчик события закрытия представления
        /// </summary>
        public override void OnCloseView()
        {
        }
 
        /// <summary>
        /// Получения периодов задолнности у должника.
        /// </summary>
        internal IEnumerable<DebtPeriod> GetDebtPeriods(Debtor debtor)
        {
            // The false flag is passed as it stands; its meaning lies in the service.
            return SuitService.GetDebtPeriods(debtor, false);
        }

        /// <summary>
        /// Переключение содержимого контента (представления)
        /// </summary>
        internal void SwitchContent(string view)
        {
            var workView = WorkItem.Items.Get(view);
            // The cast assumes every item registered under this name is a PrometheusView; any
            // other type throws InvalidCastException rather than being skipped.
            if (workView != null && ((PrometheusView)workView).IsAllowedAccess)
            {
                WorkItem.Workspaces[Constants.WorkspaceNames.ContentWorkspace].Show(workView);
            }
        }

        /// <summary>
        /// Переключение содержимого контента (представления)
        /// </summary>
        public void SwitchContent(string view, Suit suit)
        {
            // A direct cast, so an item of another type under this name throws instead of
            // returning null; only a missing item is skipped.
            SuitView.SuitView suitView = ((SuitView.SuitView)WorkItem.Items.Get(view));
            if (suitView != null)
            {
                WorkItem.Workspaces[Constants.WorkspaceNames.ContentWorkspace].Show(suitView);
                // The form is filled after Show, so the suit's data lands in a view that is
                // already placed in the workspace.
                suitView.FillFormControls(suit);
            }
        }

        /// <summary>
        /// Получить историю исков по ЛС
        /// </summary>
        internal List<WSuit> GetSuitHistoryForAccount(Debtor debtor, bool deleted)
        {
            var suits = SuitService.GetWorkingSuitsByAccountId(debtor.AccountId, debtor.HeatRegionId, deleted);
            // A null result from the service becomes an empty list, so callers can bind or iterate
            // without a null check.
            if (suits == null) return new List<WSuit>();
            return suits.ToList();
        }

        /// <summary>
        /// Получение информации о владельцах выбранного лицевого счета
        /// </summary>
        internal List<AccountOwner> GetAccountOwnersHistory(long accountId)
        {
            var accountOwners = SuitService.GetAccountOwnersHistory(accountId);
            if (accountOwners == null) return new List<AccountOwner>();
            return accountOwners.ToList();
        }

        /// <summary>
        /// Получение информации о зарегистрированных выбранного лицевого счета
        /// </summary>
        internal List<AccountRegistration> GetAccountRegistrationsHistory(long accountId)
        {
            var accountRegistrations = SuitService.GetAccountRegistrationsHistory(accountId);
            if (accountRegistrations == null) return new List<AccountRegistration>();
            return accountRegistrations.ToList();
        }

        /// <summary>
        /// Получение ответчика по ЛС и человеку
        /// </summary>
        internal SuitDefendant GetAccountDefendantByPhysicalPerson(Debtor debtor, long physicalPersonId)
        {
            try
            {
                // The defendant is resolved as of the debtor's PaymentPeriodEnd, so the same
                // person can give a different result for another period.
                return SuitService.GetAccountDefendantByPhysicalPerson(debtor.AccountId, physicalPersonId, debtor.PaymentPeriodEnd, false);
            }
            catch (System.Exception ex)
            {
                Informant.ShowError(ex, "developer@vendor.example", GetType().ToString(), string.Format("Ошибка при получении ответчика. (ID = {0})", physicalPersonId));
                // On any failure the user sees the error and null is returned, so callers must
                // handle a null defendant.
                return null;
            }
        }

        /// <summary>
        /// Открытие формы ручного создания иска по периоду задолженности
        /// </summary>
        /// <param name="period"></param>
        public void OpenCreateSuitManualView(NoWastedDebtPeriod period)
        {
            // A null period does nothing, and no event is fired.
            if (period == null) return;

            var eventTopic = WorkItem.RootWorkItem.EventTopics["CreateSuitManualViewOpen"];
            // The event is published with global scope, so subscribers in any work item receive
            // it, not only those in this one.
            eventTopic.Fire(this, new EventArgs<NoWastedDebtPeriod>(period, "DebtorsViewOpen"), null, PublicationScope.Global);
        }
    }
}
