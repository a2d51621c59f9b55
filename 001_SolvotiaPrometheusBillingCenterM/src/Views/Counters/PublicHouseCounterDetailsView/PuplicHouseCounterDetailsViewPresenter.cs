/*
 * Presenter for the house counter details view. It shows a counter sent through the
 * PublicHouseCounterDetailsOpen broker event and publishes three global events that open a
 * counter, its installation or an account's transaction register. Services are injected through
 * the Dependency properties. The view calls the On... methods to raise the events and uses the
 * rest for the interactive-input check, Excel export and closing.
 */
using System;
using System.Data;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Counters.PublicHouseCounterDetailsView
{
    /// <summary>
    /// Описывает поведение формы "Редактор общедомовых счетчиков"
    /// </summary>
    public class PuplicHouseCounterDetailsViewPresenter : Presenter<IPublicHouseCounterDetailsView>
    {
        #region События

        /// <summary>
        /// Published globally; subscribers receive the counter wrapped in EventArgs.
        /// </summary>
        [EventPublication("PublicHouseCounterOpen", PublicationScope.Global)]
        public event EventHandler<EventArgs<HouseCounter>> PublicHouseCounterOpen;

        [EventPublication("CounterInstallationOpen", PublicationScope.Global)]
        public event EventHandler<EventArgs<HouseCounter>> CounterInstallationOpen;

        [EventPublication("TransactionRegisterOpen", PublicationScope.Global)]
        public event EventHandler<EventArgs<AccountFullNumber>> TransactionRegisterOpen;

        #endregion

        #region Сервисы

        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        [Dependency]
        public IAddressObjectService GetAddressObjectService { get; set; }

        [Dependency]
        public ICounterService GetCounterService { get; set; }

        [Dependency]
        public IQuotaService GetQuotaService { get; set; }

        [Dependency]
        public IServiceService GetServiceService { get; set; }

        [Dependency]
        public ISettingService GetSettingService { get; set; }

        [Dependency]
        public IExcelService GetExcelService { get; set; }

        #endregion

        #region Методы

        /// <summary>
        /// Открытие формы по счетчику, выбранному в списке ОДПУ
        /// </summary>
        [EventSubscription("PublicHouseCounterDetailsOpen", ThreadOption.UserInterface)]
        public void OpenPublicHouseCounterDetails(object sender, EventArgs<HouseCounter> args)
        {
            // Runs on the UI thread; an event with no counter is ignored.
            if (args.Data != null)
                View.ShowPublicHouseCounterDetails(args.Data);
        }

        /// <summary>
        /// Each On... method raises its event only when it has subscribers, wrapping the given
        /// value in new EventArgs.
        /// </summary>
        public void OnPublicHouseCounterOpen(HouseCounter houseCounter)
        {
            if (PublicHouseCounterOpen != null)
                PublicHouseCounterOpen(this, new EventArgs<HouseCounter>(houseCounter));
        }

        public void OnCounterInstallationOpen(HouseCounter houseCounter)
        {
            if (CounterInstallationOpen != null)
                CounterInstallationOpen(this, new EventArgs<HouseCounter>(houseCounter));
        }

        public void OnTransactionRegisterOpen(AccountFullNumber accountFullNumber)
        {
            if (TransactionRegisterOpen != null)
                TransactionRegisterOpen(this, new EventArgs<AccountFullNumber>(accountFullNumber));
        }

        /// <summary>
        /// Можно ли включить интерактивный ввод показаний для счетчика
        /// </summary>
        public bool CanCheckInteractive(long houseCounterId)
        {
            // The answer comes straight from the counter service for this counter id.
            return GetCounterService.GetCanCheckInteractiveSet(houseCounterId);
        }

        /// <summary>
        /// Выгружает данные из датасета в excel.
        /// </summary>
        public void ExportToExcel(string fileName, DataSet ds, bool showColumnNames, string[] header, bool headerOnEverySheet)
        {
            // On each call the Excel service is set up, used and freed, in that order.
            GetExcelService.InitExcel();
            GetExcelService.Ds2Excel(fileName, ds, showColumnNames, header, headerOnEverySheet);
            GetExcelService.FreeExcel();
        }

        /// <summary>
        /// Exit and OnCloseView both end by closing the view.
        /// </summary>
        public void Exit()
        {
            CloseView();
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }

        #endregion
    }
}
