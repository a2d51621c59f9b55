using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SewageQuantityView
{
    /// <summary>
    /// Предсавляет собой интерфейс для представления просмотра отчета по формированию реестра распределения объемов для перерасчета за
    /// коммунальные услуги по отведению сточных вод
    /// </summary>
    public interface ISewageQuantityView
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }
}
