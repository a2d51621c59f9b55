namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    /// <summary>
    /// Implicit values run 0 to 4, so inserting a member renumbers every member after it.
    /// </summary>
    public enum Content
    {
        Empty,
        OnlyId,
        PartiallyLoaded,
        Full,
        Indirect
    }
}
