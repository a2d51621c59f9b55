using System.Data;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.ApplicationVersionView
{
    /// <summary>
    /// Презентер истории версий: версии БД и история изменений берутся из сервиса отчетов.
    /// </summary>
    public class ApplicationVersionViewPresenter : Presenter<IApplicationVersionView>
    {
        [Dependency]
        public IReportService GetReportService { get; set; }

        [Dependency]
        public IExcelService GetExcelService { get; set; }

        /// <summary>
        /// Версии БД (столбцы version, l1, l2).
        /// </summary>
        public DataTable GetDBVersions()
        {
            return GetReportService.GetDBVersions();
        }

        /// <summary>
        /// Изменения версии (столбцы task_number, change); при fullHist - и всех предыдущих.
        /// </summary>
        public DataTable GetVersionHist(string dbVersion, bool fullHist)
        {
            return GetReportService.GetDBVersionsHist(dbVersion, fullHist);
        }

        /// <summary>
        /// Выгружает данные из датасета в excel.
        /// </summary>
        public void ExportToExcel(string fileName, DataSet ds, bool showColumnNames, string[] header, bool headerOnEverySheet)
        {
            GetExcelService.InitExcel();
            GetExcelService.Ds2Excel(fileName, ds, showColumnNames, header, headerOnEverySheet);
            GetExcelService.FreeExcel();
        }

        public override void OnCloseView()
        {
            base.CloseView();
        }
    }
}
