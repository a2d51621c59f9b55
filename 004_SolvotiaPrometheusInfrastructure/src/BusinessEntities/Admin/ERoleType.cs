namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// An unset field reads as rtRole (0), and logins are 1.
    /// </summary>
    public enum ERoleType
    {
        rtRole = 0,
        rtLogin = 1
    }
}
