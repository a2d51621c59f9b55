using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Solvotia.Prometheus.BillingCenterModule.Services;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.JuristModule.Views.SuitView;

namespace Solvotia.Prometheus.JuristModule.Views.CombiningIndividualDataView
{
    /// <summary>
    /// Класс презентера представления "Объединение данных физлиц" модуля "Юридический отдел"
    /// </summary>
    public class CombiningIndividualDataViewPresenter: Presenter<ICombiningIndividualDataView>
    {

        #region Свойства

        /// <summary>
        /// Сервис для работы с модельными объектами "Иск"
        /// </summary>
        public SuitService SuitService;

        /// <summary>
        /// Сервис источников данных для выбора лицевых счетов
        /// </summary>
        public IUiDataSourceService AcccounPickerService;

        /// <summary>
        /// Сервис настроек
        /// </summary>
        public ISettingService SettingService;

        /// <summary>
        /// Сервис для работы с физическими лицами
        /// </summary>
        public IPhysicalPersonService PhysicalPersonService;

        /// <summary>
        /// Сервис для работы с лицевыми счетами
        /// </summary>
        public IAccountService AccountService;

        #endregion

        /// <summary>
        /// Действия при открытии окна
        /// </summary>
        public override void OnViewReady()
        {
            // A concrete SuitService is needed because the methods used here are called on the
            // class rather than on ISuitService.
            SuitService = (SuitService)WorkItem.Services.Get<ISuitService>();
            //Получаем сервисы из модуля расчётного центра
            SettingService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<ISettingService>();
            AcccounPickerService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IUiDataSourceService>();

            //Для некоторых сервисов требуется добавлять, а не получать их
            if (WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IAccountService>() == null)
                WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.AddNew<AccountService, IAccountService>();
            // The services are added to the billing centre module's WorkItem only when it does not
            // already hold them, so every view shares one instance and a second registration is
            // never attempted.
            if (WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPhysicalPersonService>() == null)
                WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.AddNew<PhysicalPersonService, IPhysicalPersonService>();

            // These are read only after the registration above, so they are not null even when
            // this view is the first one to need the service.
            AccountService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IAccountService>();
            PhysicalPersonService = WorkItem.RootWorkItem.WorkItems.Get("Solvotia.Prometheus.BillingCenterModule").Services.Get<IPhysicalPersonService>();

            // The base call comes last, after every service field is set, so handlers run from it
            // can already use the services.
            base.OnViewReady();
        }
        #region Публичные методы

        /// <summary>
        /// Переключение представлений во вкладочном окне для отображения контента
        /// </summary>
        /// <param name="view">Представление, которое нужно переключить</param>
        internal void SwitchContent(string view)
        {
            var item = WorkItem.Items.Get(view);
            // A missing view is skipped silently. The cast assumes every item stored under this
            // key is a PrometheusView, and the view is shown only when IsAllowedAccess permits it.
            if (item != null && ((PrometheusView)item).IsAllowedAccess)
                WorkItem.Workspaces["ContentWorkspace"].Show(item);
        }

        /// <summary>
        /// Поиск физических лиц по условию
        /// </summary>
        /// <param name="conditionStr"></param>
        /// <returns></returns>
        public List<ReplicaPhysicalperson> SearchPhysicalpersons(string conditionStr)
        {
            List<ReplicaPhysicalperson> result = new List<ReplicaPhysicalperson>();
            var res = SuitService.SearchPhysicalpersons(conditionStr);
            // A null result from the service gives an empty list, so callers never receive null.
            if (res != null)
            {
                List<PhysicalPerson> phps = res.ToList();
                foreach (PhysicalPerson phpObj in phps)
                {
                    // Each entity is wrapped in a ReplicaPhysicalperson for the view, and the
                    // service order is kept.
                    result.Add(new ReplicaPhysicalperson(phpObj));
                }
            }
            return result;
        }
        /// <summary>
        /// Поиск физических лиц, похожих на искомое
        /// </summary>
        /// <param name="physicalpersonId"></param>
        /// <returns></returns>
        public List<ReplicaPhysicalperson> FindSimiliarPhysicalpersons(long physicalpersonId)
        {
            List<ReplicaPhysicalperson> result = new List<ReplicaPhysicalperson>();

            // Unlike the general search, this result is not checked for null, so a null reply from
            // the service raises an exception here.
            List<PhysicalPerson> phps = SuitService.FindSimiliarPhysicalpersons(physicalpersonId).ToList();
            foreach (PhysicalPerson phpObj in phps)
            {
                result.Add(new ReplicaPhysicalperson(phpObj));
            }

            return result;
        }
        /// <summary>
        /// Согласовать данных с совпадающими физическими лицами
        /// </summary>
        /// <param name="toPersonId"></param>
        /// <param name="fromPersonsId"></param>
        /// <returns></returns>
        public bool CombineSimiliarPhysicalpersons(long toPersonId, long[] fromPersonsId)
        {
            // toPersonId is the record that remains, and fromPersonsId lists the duplicates whose
            // data is moved into it. The service's result is passed through unchanged.
            return SuitService.CombineSimiliarPhysicalpersons(toPersonId, fromPersonsId);
        }
        /// <summary>
        /// Сохранение информации о физическом лице
        /// </summary>
        /// <param name="person">Дочерний объект физлица из иска</param>
        /// <returns></returns>
        public bool SavePhysicalperson(PhysicalPerson person)
        {            
            string msg = SuitService.SavePhysicalPerson(person);
            // A save counts as successful only when the returned message contains "OK;" anywhere.
            // Any other text, including an empty string, is treated as an error and is shown to
            // the user as is.
            var succesfull = msg.Contains("OK;");
            if (!succesfull)
                Informant.ShowCancel("Ошибка при сохранении", msg, ButtonsSet.Ok);
            return succesfull;
        }
        /// <summary>
        /// Получение иска по ID
        /// </summary>
        /// <param name="suitId"></param>
        /// <returns></returns>
        public Suit GetSuit(long suitId)
        {
            return SuitService.GetSuit(suitId);
        }

        /// <summary>
        /// Открытие иска
        /// </summary>
        /// <param name="suit"></param>
        public void ShowSuit(Suit suit)
        {
            var item = WorkItem.Items.Get(ViewNames.ViewId("SuitView|Информация о исковом документе"));
            // The `as`-style null check works only for a missing item. The direct cast throws if
            // the item exists but is of another type.
            var view = (SuitView.SuitView) item;
            if (view == null)
                return;
            // The view is shown before it is filled, so FillFormControls runs against controls
            // that are already on screen.
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
            view.FillFormControls(suit);
            // Tag stores the id of this screen, so the lawsuit view knows which view opened it.
            view.Tag = ViewNames.ViewId("CombiningIndividualDataView|Объединение данных физлиц");
        }

        #endregion

        /// <summary>
        /// Actions on view closing
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
