using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ManageCompanyRerportView
{
    /// <summary>
    /// Представляет собой интерфейс для представления просмотра отчета по формированию протокола собрания для
    /// управляющей компании для домов которые входят в состав договора управления
    /// </summary>
    public interface IManageCompanyRerportView
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }
}
