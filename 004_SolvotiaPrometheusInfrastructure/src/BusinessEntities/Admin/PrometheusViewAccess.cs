/*
 * Holds one view's access flag for a role and turns it into a PERFORM call of
 * admin.views_view_access_apply, doubling single quotes in the view and role names.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Доступ к представлению (не к таблицам)
    /// </summary>
    public class PrometheusViewAccess
    {
        public string view_name 
        {
            get { return _view_name; }
            set { _view_name = value; }
        }
        public int access
        {
            get { return _access; }
            set { _access = value; }
        }
        public string details_name { get; set; }
        public string SQLUpdateViewAccessString(string roleName)
        {
            // An access value of 0 maps to TRUE. Any other value, including the default -1, maps
            // to FALSE.
            return string.Format("PERFORM admin.views_view_access_apply('{0}', '{1}', {2});", SqlLiteral(_view_name), SqlLiteral(roleName), access == 0 ? "TRUE" : "FALSE");
        }
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        private string _view_name = string.Empty;
        private int _access = -1;
    }
}
