namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// An unset field reads as edamBySuit (0).
    /// </summary>
    public enum DefendentApplyMode
    {
        edamBySuit = 0, // по Заявлениям
        edamByWrit = 1 // по Приказам
    }
}
