/*
 * Two source modes: debtors 0, which is the default, and suits 1.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public enum enSourceMode
    {
        smDebtors = 0,
        smSuits = 1
    }
}
