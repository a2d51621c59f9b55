/*
 * Address depth, from None 0 through Flat 4, one step per level.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public enum EnumAddressLevel
    {
        None = 0,
        Sity = 1,
        Street = 2,
        House = 3,
        Flat = 4
    }
}
