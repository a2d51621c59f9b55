namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Zero is poGrant, so an unset field means granting.
    /// </summary>
    public enum EPrivilegeOption
    {
        poRevoke = -1, // Не предоставлять полномочие (сбросить полномочие)
        poGrant = 0, // предоставлять полномочие с правом раздачи полномочия
        poWGOption = 1, // Не предоставлять полномочие но не сбрасивать уже выданные
        // The views name the options in several ways. A granted privilege is GRANT or above.
        REVOKE = poRevoke,
        NONE = poRevoke,
        None = poRevoke,
        foNone = poRevoke,
        poNone = poRevoke,
        GRANT = poGrant,
        POSTGRESQL_DEFAULT = poGrant,
        foDefault = poGrant,
        All = poGrant,
        GRANT_OPTION = poWGOption,
        WITH_GRANT_OPTION = poWGOption,
        With = poWGOption,
        foWith = poWGOption
    }
}
