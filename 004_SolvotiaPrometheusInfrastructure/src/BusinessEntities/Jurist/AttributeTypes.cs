namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Long and Int64 share the value 14, so they compare equal and ToString may return either
    /// name.
    /// </summary>
    public enum AttributeTypes
    {
        None = 0,
        /// <summary>
        /// Int32
        /// </summary>
        Int32 = 13,
        /// <summary>
        /// Int64
        /// </summary>
        Int64 = 14,
        /// <summary>
        /// Int64 - Long
        /// </summary>
        Long = 14,
        /// <summary>
        /// Строка
        /// </summary>
        String = 15,
        /// <summary>
        /// Дата и время
        /// </summary>
        DateTime = 16,
        /// <summary>
        /// Число с плавающей точкой
        /// </summary>
        Double = 17,
        /// <summary>
        /// Логическое значение
        /// </summary>
        Boolean = 18
    }
}
