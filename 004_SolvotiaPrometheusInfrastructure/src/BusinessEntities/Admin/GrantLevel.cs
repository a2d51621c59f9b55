namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Наибольший уровень полномочий роли (admin.maximum_grant_level_get): роль, дающая этот
    /// уровень, и сам уровень.
    /// </summary>
    public class GrantLevel
    {
        public GrantLevel()
        {
            role_name = string.Empty;
            role_level = EGrantLevel.glNoAccess;
        }

        public string role_name { get; set; }

        public EGrantLevel role_level { get; set; }
    }
}
