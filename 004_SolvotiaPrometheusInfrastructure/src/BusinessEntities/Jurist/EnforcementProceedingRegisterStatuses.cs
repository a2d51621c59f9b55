/*
 * Status texts as Russian string constants; a const value is compiled into each caller, so
 * changing one requires rebuilding the callers.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public static class EnforcementProceedingRegisterStatuses
    {
        public const string Formed = "Сформирован";
        public const string PassedOnHold = "Передан на удержание";
        public const string TransferredToPerformer = "Передан исполнителю";
        public const string OpenedEnforcementProceedings = "Открыто исполнительное производство";
    }
}
