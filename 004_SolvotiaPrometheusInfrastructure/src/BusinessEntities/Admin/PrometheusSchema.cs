/*
 * Wraps a schema name read from admin.schemas_get. The name starts as empty rather than null, and
 * ToString shows it in lists.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Схема базы данных (admin.schemas_get)
    /// </summary>
    public class PrometheusSchema
    {
        public PrometheusSchema()
        {
            schema_name = string.Empty;
        }

        public string schema_name { get; set; }

        public override string ToString()
        {
            return schema_name;
        }
    }
}
