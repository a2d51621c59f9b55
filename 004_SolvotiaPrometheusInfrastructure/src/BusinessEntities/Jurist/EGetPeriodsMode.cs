/*
 * Each value is group times three plus sub-mode (groups All, Opened, Closed; sub-modes All,
 * Current, Wasted): egmClosedCurrent is 2*3+1 = 7.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public enum EGetPeriodsMode
    {
        egmAllAll = 0,
        egmAllCurrent = 1,
        egmAllWasted = 2,
        egmOpenedAll = 3,
        egmOpenedCurrent = 4,
        egmOpenedWasted = 5,
        egmClosedAll = 6,
        egmClosedCurrent = 7,
        egmClosedWasted = 8
    }
}
