/*
 * Implicit values: Actual 0, New 1, Modified 2, Removed 3.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    public enum State
    {
        Actual,
        New,
        Modified,
        Removed
    }
}
