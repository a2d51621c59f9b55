namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// An unset field means a full match, escFull (0).
    /// </summary>
    public enum ESearchCriterion
    {
        escFull = 0, // Полное совпадение
        escInside = 1, // Значение содержит
        escEnd = 2, // Значение заканчивается
        // The views name the same criteria in several ways.
        escEqual = escFull,
        Full = escFull,
        Inside = escInside,
        Contain = escInside,
        End = escEnd,
        // Criteria that only some views offer; GetConditionStr searches scBegin from the start
        // of the value and MostMatched as escInside.
        scBegin = 3,
        ESearchCriterionBegin = scBegin,
        MostMatched = 4
    }
}
