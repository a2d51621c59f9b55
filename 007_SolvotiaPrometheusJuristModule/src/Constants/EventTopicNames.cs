/*
 * Adds this module's event topic names to the shared base set, so both can be reached through one
 * class name; each value repeats its field name exactly.
 */
namespace Solvotia.Prometheus.JuristModule.Constants
{
    public class EventTopicNames : Infrastructure.Interface.Constants.EventTopicNames
    {
        /// <summary>
        /// Each string is the topic's identity, so editing a value, rather than only a field name,
        /// changes the topic itself.
        /// </summary>
        public const string SuitRegistryOpen = "SuitRegistryOpen";
        public const string SuitOpen = "SuitOpen";
        /// <summary>
        /// DebtorsOpen and DebtorsViewOpen below are separate topics with different strings, not
        /// aliases of one another.
        /// </summary>
        public const string DebtorsOpen = "DebtorsOpen";
        public const string PleaViewOpen = "PleaViewOpen";
        public const string CourtOrdrerViewOpen = "CourtOrdrerViewOpen";
        public const string PerformOpen = "PerformOpen";
        public const string ExecutoryProcessStatementReferenceOpen = "ExecutoryProcessStatementReferenceOpen";
        public const string CreateSuitManualViewOpen = "CreateSuitManualViewOpen";
        public const string BatchPleaViewOpen = "BatchPleaViewOpen";
        public const string ExecDocVerificationViewOpen = "ExecDocVerificationViewOpen";
        public const string PhysicalPersonViewOpen = "PhysicalPersonViewOpen";
        public const string DebtorsViewOpen = "DebtorsViewOpen";
        
        // Установка неудерживаемого периода от модуля БиллингЦентра в модуле Юриста
        public const string SetNoWastedDebtPeriod = "SetNoWastedDebtPeriod";

        // Установка текущему исполнителю обновлённого должника
        public const string UpdateCurrentDebtor = "UpdateCurrentDebtor";
    }
}
