/*
 * All is 3, the bitwise OR of WithSuits 1 and WithoutSuits 2.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public enum AccountsParam
    {
        WithSuits = 1,
        WithoutSuits = 2,
        All = WithoutSuits | WithSuits
    }
}
