/*
 * Numeric view state codes, with unknown at -1 and empty at 0.
 */
namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    public enum EStateMode : int
    {
        smUnknown = -1,
        smEmpty = 0,
        smView = 1,
        smEdit = 2,
        smAppend = 3,
    }
}
