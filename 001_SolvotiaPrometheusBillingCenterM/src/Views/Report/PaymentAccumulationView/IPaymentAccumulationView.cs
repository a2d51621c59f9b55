using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.PaymentAccumulationView
{
    /// <summary>
    /// Представляет собой интерфейс для представления просмотра отчета по формированию справки о наличии задолженности по 
    /// лицевому счету потребителя
    /// </summary>
    public interface IPaymentAccumulationView
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }
}
