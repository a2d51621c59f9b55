/*
 * atAdressGroup takes the implicit value 2, one after atAddress.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public enum AddressType
    {
        atAddress = 1,
        atAdressGroup  
    }
}
