using System.Collections.Generic;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.JuristModule.Views.SuitView;

namespace Solvotia.Prometheus.JuristModule.Views.WorkDeskView
{
    /// <summary>
    /// Presenter for the jurist desk: it opens a chosen lawsuit case, lists state delays and logs
    /// events.
    /// </summary>
    public class WorkDeskViewPresenter : Presenter<IWorkDeskView>
    {
        /// <summary>
        /// Сервис для работы по ТФ "Исковая работа"
        /// </summary>
        private ISuitService _suitService;
        /// <summary>
        /// Сервис настроек
        /// </summary>
        private ISettingService _settingService;

        public override void OnViewReady()
        {
            _suitService = WorkItem.Services.Get<ISuitService>();
            _settingService = WorkItem.Services.Get<ISettingService>();
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// переключение контента в рабочей области программы
        /// </summary>
        /// <param name="view"> эидент. контроля на рабоч. обл. </param>
        /// <param name="suit"> Исковая работа. </param>
        public void SwitchContent(string view, Suit suit)
        {
            // The item found under this id must be a SuitView; any other type makes the cast
            // throw, while a missing item only skips the switch.
            var viewControl = (SuitView.SuitView)WorkItem.Items.Get(view);
            if (viewControl != null)
            {
                // When access is denied the view is neither shown nor filled, and nothing is
                // reported.
                if (!viewControl.IsAllowedAccess) return;
                // The view is shown before it is filled, so its controls exist when
                // FillFormControls runs.
                WorkItem.Workspaces["ContentWorkspace"].Show(viewControl);
                viewControl.FillFormControls(suit);
            }
        }

        public IEnumerable<StateDelay> GetStateDelaysList()
        {
            return _suitService.GetAllStateDelays();
        }

        /// <summary>
        /// Получение выбранной исковой работы
        /// </summary>
        /// <param name="id">Идентификатор исковой работы</param>
        /// <param name="accountId">Идентификатор лицевого счета</param>
        /// <returns>Исковая работа</returns>
        public Suit GetSelectedSuit(long id, long accountId)
        {
            // All suits of the account are loaded and then filtered on the client; null is
            // returned when the id does not belong to that account.
            var suits = _suitService.GetSuitByAccountId(accountId);
            return suits.FirstOrDefault(x => x.SuitId == id);
        }

        /// <summary>
        /// пишет событие в лог
        /// </summary>
        public void LogEvent(string logEventName)
        {
            // The event is logged with an empty account number because it is not tied to any
            // account.
            _settingService.LogEvents(logEventName, new AccountFullNumber());
        }
    }
}
