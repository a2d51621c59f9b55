/*
 * Supplies the string topic names that this module's event publications and subscriptions use, on
 * top of those inherited from the interface-level EventTopicNames. Most topics here announce that
 * some screen should open. PaymentRegistersUpdated instead reports that payment registers changed.
 * The event broker matches topics by exact string, so a value here has to match every publisher
 * and subscriber of that topic.
 */
using Solvotia.Prometheus.BillingCenterModule.Interface.Constants;

namespace Solvotia.Prometheus.BillingCenterModule.Constants
{
    public class EventTopicNames : Solvotia.Prometheus.BillingCenterModule.Interface.Constants.EventTopicNames
    {
        /// <summary>
        /// Each value repeats its constant name, except ImportAutodialOpen below. Code that
        /// subscribes with the literal string instead of the constant only keeps working while the
        /// value is left unchanged.
        /// </summary>
        public const string AccountSquareOpen = "AccountSquareOpen";
        public const string AccountRegistrationOpen = "AccountRegistrationOpen";
        public const string ServicesAndUtilitiesOpen = "ServicesAndUtilitiesOpen";
        public const string BillOpen = "BillOpen";
        public const string PaymentRegisterOpen = "PaymentRegisterOpen";
        /// <summary>
        /// Unlike its neighbours, this topic carries no "Open" suffix and names a change to payment
        /// registers rather than a screen to show.
        /// </summary>
        public const string PaymentRegistersUpdated = "PaymentRegistersUpdated";
        public const string AccountEditorOpen = "AccountEditorOpen";
        public const string ChangeAccountPersonOpen = "ChangeAccountPersonOpen";
        public const string ManualRecalculationOpen = "ManualRecalculationOpen";
        public const string InquiryChargePaymentOpen = "InquiryChargePaymentOpen";
        public const string CounterEditOpen = "CounterEditOpen";
        public const string ServiceUsageVolumesOpen = "ServiceUsageVolumesOpen";
        public const string PublicHouseCounterOpen = "PublicHouseCounterOpen";
        public const string PublicHouseCounterDetailsOpen = "PublicHouseCounterDetailsOpen";
        public const string ShowCounterInstallationOpen = "ShowCounterInstallationOpen";
        public const string TransactionRegisterOpen = "TransactionRegisterOpen";
        public const string CalculationViewOpen = "CalculationViewOpen";
        public const string DebitContractViewOpen = "DebitContractViewOpen";
        public const string OwnershipformViewOpen = "OwnershipformViewOpen";
        public const string CollectorAgencyContractPeriodViewOpen = "CollectorAgencyContractPeriodViewOpen";
        public const string DebitTypeViewOpen = "DebitTypeViewOpen";
        public const string DebtAbsenceInformationViewOpen = "DebtAbsenceInformationViewOpen";
        public const string ChangeAccountPersonSameAccountOpen = "ChangeAccountPersonSameAccountOpen";
        public const string AccountAdditionalInfoViewOpen = "AccountAdditionalInfoViewOpen";
        public const string PhysicalPersonViewOpen = "PhysicalPersonViewOpen";
        public const string ReturnTransactionGroupViewOpen = "ReturnTransactionGroupViewOpen";
        public const string CounterInstallationOpen = "CounterInstallationOpen";
        /// <summary>
        /// The value is "ImportAutodialView", the same id as the ImportAutodialView entry in the
        /// navigation menu's exchange group, not the constant's own name.
        /// </summary>
        public const string ImportAutodialOpen = "ImportAutodialView";
    }
}
