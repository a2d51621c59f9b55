namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Zero is poGrant, so an unset field means granting.
    /// </summary>
    public enum EPrivilegeOption
    {
        poRevoke = -1, // Не предоставлять полномочие (сбросить полномочие)
        poGrant = 0, // предоставлять полномочие с правом раздачи полномочия
        poWGOption = 1 // Не предоставлять полномочие но не сбрасивать уже выданные
    }
}
