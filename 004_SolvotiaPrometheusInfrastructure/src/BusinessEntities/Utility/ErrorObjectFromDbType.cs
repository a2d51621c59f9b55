/*
 * Operation kinds; None, 0, is the default of an unset field.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Utility
{
    public enum ErrorObjectFromDbType
    {
        None = 0,
        Add = 1,
        Delete = 2,
        Save = 3,
        Edit = 4
    }
}
