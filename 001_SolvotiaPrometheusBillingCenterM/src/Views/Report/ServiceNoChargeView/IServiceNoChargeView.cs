using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ServiceNoChargeView
{
    /// <summary>
    /// Представляет собой интерфейс для представления просмотра отчета по формированию справки об отсуствии начисления
    /// платежей за коммунальные услуги 
    /// </summary>
    public interface IServiceNoChargeView
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }
}
