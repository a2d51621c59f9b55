using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Interface.Constants
{
    /// <summary>
    /// Топики событий, используемых модулем.
    /// </summary>
    public class EventTopicNames : Solvotia.Prometheus.Infrastructure.Interface.Constants.EventTopicNames
    {
        /// <summary>
        /// Имя события для открытия панели настройки пересчета по показателям.
        /// </summary>
        public const string ShowRecalculationByFactorEditor = "ShowRecalculationByFactorEditor";

        /// <summary>
        /// Имя события для изменения установки текущего лицевого счета в просмотрщике оборотной платежной ведомости
        /// </summary>
        public const string TransactionRegisterViewSetAccount = "TransactionRegisterViewSetAccount";

        /// <summary>
        /// Имя события для изменения установки текущего лицевого счета в просмотрщике начислений и поступлений
        /// </summary>
        public const string InquiryChargePaymentViewSetAccount = "InquiryChargePaymentViewSetAccount";

        /// <summary>
        /// Имя события для изменения установки текущего лицевого счета в просмотрщике информации об отсутствии задолженности
        /// </summary>
        public const string DebtAbsenceInformationViewSetAccount = "DebtAbsenceInformationViewSetAccount";

        /// <summary>
        /// Имя события для изменения установки текущего лицевого счета в просмотрщике доп. сведений по лицевому счету
        /// </summary>
        public const string AccountAdditionalInfoViewSetAccount = "AccountAdditionalInfoViewSetAccount";

        /// <summary>
        /// Имя события для изменения установки текущего лицевого счета в просмотрщике доп. сведений по физическому лицу
        /// </summary>
        public const string PhysicalPersonViewSetAccount = "PhysicalPersonViewSetAccount";
    }
}
