/*
 * Three modes with implicit values 0, 1 and 2, in declared order.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    public enum OperationMode
    {
        enOpReturnOnly,
        enOpSend,
        enOpModify
    }
}
