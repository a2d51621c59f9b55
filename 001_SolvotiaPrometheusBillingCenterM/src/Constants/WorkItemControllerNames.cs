namespace Solvotia.Prometheus.BillingCenterModule.Constants
{
    /// <summary>
    /// Имена констулеров WorkItem
    /// </summary>
    public class WorkItemControllerNames
    {
        /// <summary>
        /// Контролер WorkItem для работы с лицевыми счетами
        /// </summary>
        public const string AccountWorkItemController = "AccountWorkItemController";
        /// <summary>
        /// Контролер WorkItem для администрирования
        /// </summary>
        public const string AdministrationWorkItemController = "AdministrationWorkItemController";
        /// <summary>
        /// Контролер WorkItem для работы с банковскими операциями
        /// </summary>
        public const string BankingWorkItemController = "BankingWorkItemController";

        /// <summary>
        /// Контролер WorkItem для обмена с внешним ПО
        /// </summary>
        public const string ExchangeWorkItemController = "ExchangeWorkItemController";

        /// <summary>
        /// Контролер WorkItem для работы со справочниками
        /// </summary>
        public const string ReferencesWorkItemController = "ReferencesWorkItemController";

        /// <summary>
        /// Контролер WorkItem для работы с задачами
        /// </summary>
        public const string ToolsWorkItemController = "ToolsWorkItemController";

        /// <summary>
        /// Контролер WorkItem для работы с отчетностью
        /// </summary>
        public const string ReportWorkItemController = "ReportWorkItemController";

        /// <summary>
        /// Контролер WorkItem для работы с ПУ
        /// </summary>
        public const string CountersWorkItemController = "CountersWorkItemController";
    }
}
