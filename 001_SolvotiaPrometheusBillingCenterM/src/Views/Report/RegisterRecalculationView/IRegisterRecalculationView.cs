using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.RegisterRecalculationView
{
    /// <summary>
    /// Предсавляет собой интерфейс для представления просмотра отчета по формированию реестра перерасчета платежей
    /// </summary>
    public interface IRegisterRecalculationView
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }
}
