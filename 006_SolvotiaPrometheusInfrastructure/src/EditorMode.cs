/*
 * Lists the modes an editor can be in: view, new, edit or unknown.
 */
namespace Solvotia.Prometheus.Infrastructure.UI
{
    public enum EditorMode
    {
        View,
        New,
        Edit,
        Unknown
    }
}
