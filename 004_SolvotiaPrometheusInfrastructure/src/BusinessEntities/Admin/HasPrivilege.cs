namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Права роли на объект метаданных (admin.exists_grants_to_meta); право есть, если значение
    /// не ниже EPrivilegeOption.GRANT.
    /// </summary>
    public class HasPrivilege
    {
        public string role_name { get; set; }
        public EPrivilegeOption grant_select { get; set; }
        public EPrivilegeOption grant_update { get; set; }
        public EPrivilegeOption grant_insert { get; set; }
        public EPrivilegeOption grant_delete { get; set; }
        public EPrivilegeOption grant_execute { get; set; }
        public EPrivilegeOption grant_references { get; set; }
        public EPrivilegeOption grant_trigger { get; set; }
        public EPrivilegeOption grant_truncate { get; set; }
    }
}
