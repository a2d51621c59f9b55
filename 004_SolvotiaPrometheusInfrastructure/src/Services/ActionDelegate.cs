/*
 * Action handler signature that takes the invoking object and the target.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.Services
{
    public delegate void ActionDelegate(object caller, object target);
}
