namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    public enum ERelationType
    {
        /// <summary>
        /// Zero is rtUnknown, so an unset value reads as unknown.
        /// </summary>
        rtUnknown = 0,
        rtTable = 1,
        rtFunction = 2,
        // The views and services name the same kinds in several ways.
        NONE = rtUnknown,
        NoType = rtUnknown,
        rtNone = rtUnknown,
        rtRelation = rtTable,
        rtObject = rtTable,
        Function = rtFunction,
        PGPROC = rtFunction,
        rtPrometheus = rtFunction
    }
}
