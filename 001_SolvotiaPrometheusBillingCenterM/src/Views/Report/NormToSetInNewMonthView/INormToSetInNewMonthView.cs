using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.NormToSetInNewMonthView
{
    /// <summary>
    /// Предсавляет собой интерфейс для представления просмотра отчета по нормативу на предстоящий месяц
    /// </summary>
    public interface INormToSetInNewMonthView
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }
}
