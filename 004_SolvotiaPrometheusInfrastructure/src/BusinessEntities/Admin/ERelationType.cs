namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    public enum ERelationType
    {
        /// <summary>
        /// Zero is rtUnknown, so an unset value reads as unknown.
        /// </summary>
        rtUnknown = 0,
        rtTable = 1,
        rtFunction = 2
    }
}
