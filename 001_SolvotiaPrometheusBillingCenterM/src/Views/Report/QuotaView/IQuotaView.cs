using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.QuotaView
{
    /// <summary>
    /// Представляет собой интерфейс для представления просмотра отчета "Карточка квартиросъемщика"
    /// </summary>
    public interface IQuotaView
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }
}
