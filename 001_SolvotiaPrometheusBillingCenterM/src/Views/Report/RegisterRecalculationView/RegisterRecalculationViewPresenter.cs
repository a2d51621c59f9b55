/*
 * Builds report data for the recalculation view. Each public Get method puts three tables into a
 * new DataSet and hands it to the view's report viewer: the report service's data first, a title
 * table second, and a third table. The services are set through properties marked with the
 * ObjectBuilder Dependency attribute. Only the report service is used by the methods shown.
 */
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library;
using Solvotia.Prometheus.Infrastructure.Library.Utility;
using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.RegisterRecalculationView
{
    /// <summary>
    /// Presenter для отчетов Register Recalculation
    /// </summary>
    public class RegisterRecalculationViewPresenter : Presenter<IRegisterRecalculationView>
    {
        /// <summary>
        /// Загрузка данных
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        /// <summary>
        /// Закрытие View
        /// </summary>
        public override void OnCloseView()
        {
            base.CloseView();
        }

        /// <summary>
        /// Сервис компонента выбора ЛС
        /// </summary>
        [Dependency]
        public IUiDataSourceService GetAcccounPickerService { get; set; }

        /// <summary>
        /// Сервис услуг
        /// </summary>
        [Dependency]
        public IServiceService GetServiceService { get; set; }

        /// <summary>
        ///  Сервис настроек
        /// </summary>
        [Dependency]
        public ISettingService GetSettingService { get; set; }

        /// <summary>
        ///  Сервис объекта СЧ
        /// </summary>
        [Dependency]
        public ICompanyObjectService GetCompanyObjectService { get; set; }

        /// <summary>
        ///  Сервис отчетов
        /// </summary>
        [Dependency]
        public IReportService GetReportService { get; set; }
        /// <summary>
        /// Получить данные для перерасчета
        /// </summary>
        /// <param name="filtersGroup">фильтры</param>
        public void GetRegisterRecalculation(FiltersGroup filtersGroup, string reportType)
        {
            DataSet dataset = new DataSet();
            // The caller's reportType chooses which data the report service returns for the first
            // table.
            dataset.Tables.Add(GetReportService.GetRegisterRecalculation(filtersGroup, reportType));
            // Unlike the attachment and past-years methods, this title table also gets the
            // filter's period start and end.
            dataset.Tables.Add(ReportCommonTable.GetTitlePeriodDays(filtersGroup.ReportTitleName, filtersGroup.PeriodStart, filtersGroup.PeriodEnd));
            // The same service call is made with the same filters, but with the fixed culpable
            // filter in place of reportType. So the first and third tables differ only in the type
            // argument.
            dataset.Tables.Add(GetReportService.GetRegisterRecalculation(filtersGroup, Filters.registerrecalculation_culpable));
            View.UpdateReportViewer(dataset);
        }
        /// 
        /// Получить данные для приложения 2 перерасчета
        /// 
        /// <param name="filtersGroup">фильтры</param>
        public void GetRegisterRecalculationAttachment2(FiltersGroup filtersGroup)
        {

            DataSet dataset = new DataSet();
            dataset.Tables.Add(GetReportService.GetRegisterRecalculationAttachment2(filtersGroup));
            // This title is built from the report name alone, with no period.
            dataset.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            // An empty table fills the third slot, so this dataset has three tables, like the one
            // from GetRegisterRecalculation.
            dataset.Tables.Add(new DataTable());
            View.UpdateReportViewer(dataset);

        }
        /// 
        /// Получить данные по УК и ОО (прошлые годы) для перерасчета
        /// 
        /// <param name="filtersGroup">фильтры</param>
        public void GetRegisterRecalculationAncientYears(FiltersGroup filtersGroup)
        {

            DataSet dataset = new DataSet();
            dataset.Tables.Add(GetReportService.GetRegisterRecalculationAncientYears(filtersGroup));
            dataset.Tables.Add(ReportCommonTable.GetTitle(filtersGroup.ReportTitleName));
            // An empty third table gives the same three-table layout as the other two methods.
            dataset.Tables.Add(new DataTable());
            View.UpdateReportViewer(dataset);

        }
    }
}
