namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Прежнее значение поля объекта, для отката изменений
    /// </summary>
    public class FieldsHistory
    {
        /// <summary>
        /// Имя поля
        /// </summary>
        public string field { get; set; }

        /// <summary>
        /// Значение поля до изменения
        /// </summary>
        public object value { get; set; }
    }
}
