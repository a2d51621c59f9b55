namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// An unset field reads as rtRole (0), and logins are 1.
    /// </summary>
    public enum ERoleType
    {
        rtRole = 0,
        rtLogin = 1,
        // The views name the same two kinds in several ways.
        Role = rtRole,
        rtRoles = rtRole,
        postgres = rtRole,
        // The login editor lists under this name the group roles a login may join.
        Login = rtRole,
        User = rtLogin,
        rtUser = rtLogin,
        rtUsers = rtLogin,
        // Kinds passed when a view's access is checked for the current login; only Role asks for
        // a role instead of a login.
        NoType = 2,
        View = 3,
        Menu = 4,
        Edit = 5,
        ViewOnly = 6,
        AccountUser = 7,
        Executive = 8,
        BillingCenterAdmin = 9,
        BoardHouse = 10,
        Nabludatel = 11
    }
}
