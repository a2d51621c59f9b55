/*
 * Single entry point: a controller starts its work when Run is called.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface
{
    public interface IWorkItemController
    {
        void Run();
    }
}
