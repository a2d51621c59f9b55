using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentView
{
    /// <summary>
    /// Представляет собой интерфейс для представления просмотра отчета "Квитанция"
    /// </summary>
    public interface IPaymentView
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }
}
