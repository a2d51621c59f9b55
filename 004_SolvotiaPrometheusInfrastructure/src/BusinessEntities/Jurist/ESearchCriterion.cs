namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// An unset field means a full match, escFull (0).
    /// </summary>
    public enum ESearchCriterion
    {
        escFull = 0, // Полное совпадение
        escInside = 1, // Значение содержит
        escEnd = 2 // Значение заканчивается
    }
}
