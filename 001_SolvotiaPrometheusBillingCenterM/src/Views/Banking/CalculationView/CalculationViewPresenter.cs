using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Calculation;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
namespace Solvotia.Prometheus.BillingCenterModule.Views.Banking.CalculationView
{
  /// <summary>
  /// Представление выбора начислений
  /// </summary>
  public class CalculationViewPresenter : Presenter<ICalculationView>
    {

        #region Свойства
        /// <summary>
        /// Сервис компаний
        /// </summary>
        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }
        /// <summary>
        /// Сервис настроек
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set;}
        /// <summary>
        /// Filled in by the container when the presenter is built, like the other dependency
        /// properties.
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetUIDataSourceService { get; set; }
        /// <summary>
        /// Сервис информации об услугах
        /// </summary>
        [Dependency]
        public IServiceService GetServicesService { get; set; }
        /// <summary>
        /// Сервис для работы с начислениями
        /// </summary>
        [Dependency]
        public ICalculationService GetCalculationService { get; set; }
        #endregion

        /// <summary>
        /// Открытие формы "Начисления"
        /// </summary>
        [EventSubscription("CalculationViewOpen",
                           ThreadOption = ThreadOption.UserInterface)]
        public void OpenCalculationViewForm(object sender, EventArgs<ChargeRegister> args)
        {
          // Runs on the UI thread because the subscription requests it, so the view can be updated
          // directly.
          var data = args.Data;
          // A null charge register is ignored, so the view keeps showing whatever it showed
          // before.
          if (data != null)
          {
            View.ShowCalculationView(data);
          }
        }

      /// <summary>
      /// Обработичик события на отображения текущего вида
      /// </summary>
      public override void OnViewReady()
      {
        base.OnViewReady();
      }
      /// <summary>
      /// Обработчик события закрывающида форму
      /// </summary>
      public override void OnCloseView()
      {
        // Closing is delegated entirely to the base presenter.
        CloseView();
      }

      /// <summary>
        /// Сервис для работы с источниками данных
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        public void OnSelectChargeRegistersOpen()
        {
          // The view is found only if it was already added to this work item under this exact id;
          // if it is absent, nothing is shown and no error is raised.
          var view = (SelectionChargeRegistersView.SelectionChargeRegistersView)WorkItem.Items.Get(ViewNames.ViewId("SelectionChargeRegistersView|Выбор реестра начислений"));
          if (view != null)
          {
            // Throws if the work item has no workspace named "ContentWorkspace", since the indexer
            // is used without a check.
            WorkItem.Workspaces["ContentWorkspace"].Show(view);
          }
        }
    }
}
