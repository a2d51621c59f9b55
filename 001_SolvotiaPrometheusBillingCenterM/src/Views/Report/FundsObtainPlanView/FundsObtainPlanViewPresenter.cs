using System.Data;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;


namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.FundsObtainPlanView
{
    /// <summary>
    /// Реализует паттерн MVP.
    /// Class FundsObtainPlanViewPresenter
    /// </summary>
    public class FundsObtainPlanViewPresenter : Presenter<IFundsObtainPlanView>
    {
        /// <summary>
        /// Сервис Считывания лиц. счетов
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Сервис для работы с настройками
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.Dependency]
        public ISettingService GetSettingService { get; set; }
        
        /// <summary>
        /// Сервис для работы с отчетами
        /// </summary>
        [Microsoft.Practices.ObjectBuilder.Dependency]
        public IReportService GetReportService { get; set; }

        /// <summary>
        /// Обработчик закрытия окна
        /// </summary>
        public override void OnCloseView()
        {
            CloseView();
        }
        
        /// <summary>
        /// Получить план сбора денежных средств
        /// </summary>
        public void GetFundsObtainPlan(FiltersGroup filtersGroup, string filterText)
        {
            // Table order is a contract with the view: index 0 must hold the plan rows and index 1
            // the common title and filter table.
            DataSet ds = new DataSet();
            ds.Tables.Add(GetReportService.GetFundsObtainPlan(filtersGroup));
            // The title table carries the month and the filter description, so the report shows
            // the filters it was built with.
            ds.Tables.Add(ReportCommonTable.GetTitleMonthFilters(filtersGroup.ReportTitleName, filtersGroup.Month, filterText));
            View.UpdateReportViewer(ds);
        }
    }
}
