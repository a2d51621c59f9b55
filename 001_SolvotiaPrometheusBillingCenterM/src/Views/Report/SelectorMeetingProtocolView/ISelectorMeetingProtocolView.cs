using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SelectorMeetingProtocolView
{
    /// <summary>
    /// Представляет собой интерфейс для представления просмотра отчета по формированию протокола собрания для 
    /// создания специального счета дома
    /// </summary>
    public interface ISelectorMeetingProtocolView
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }
}
