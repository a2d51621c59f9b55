namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// An unset field reads as rpDescription (0).
    /// </summary>
    public enum ERelationParamether
    {
        rpDescription = 0,
        rpOwner = 1,
        rpOptions = 2
    }
}
