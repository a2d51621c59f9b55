using System.Data;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.SocialChargePaymentView
{
    /// <summary>
    /// Просмотр отчета по начислениям за комунальные услуги
    /// </summary>
    public interface ISocialChargePayment
    {
        /// <summary>
        /// Обновить форму просмотра отчета будет новыми данными
        /// </summary>
        /// <param name="dataSet">новые данные которые необходимо показать отчету</param>
        void UpdateReportViewer(DataSet dataSet);
    }

    /// <summary>
    /// Класс функциональных имен просмотров отчетов комунальных начислений
    /// </summary>
    public static class ReportViewFunctionName
    {
        /// <summary>
        /// Имя функций
        /// </summary>
        public const string SocialChargePaymentComparison = "SocialChargePaymentComparison";

        /// <summary>
        /// Имя функции
        /// </summary>
        public const string SocialChargePaymentExtensive = "SocialChargePaymentExtensive";

        /// <summary>
        /// Имя функции
        /// </summary>
        public const string SocialChargePaymentWayNotExist = "SocialChargePaymentWayNotExist";

        /// <summary>
        /// Имя функции
        /// </summary>
        public const string SocialChargePaymentMultitude = "SocialChargePaymentMultitude";
    }
}
