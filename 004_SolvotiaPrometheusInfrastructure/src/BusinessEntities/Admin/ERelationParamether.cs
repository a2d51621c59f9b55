namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// An unset field reads as rpDescription (0).
    /// </summary>
    public enum ERelationParamether
    {
        rpDescription = 0,
        rpOwner = 1,
        rpOptions = 2,
        // The views and services name the same parameters in several ways.
        Comment = rpDescription,
        Owner = rpOwner,
        FuncOpt = rpOptions,
        rpFuncOptions = rpOptions
    }
}
