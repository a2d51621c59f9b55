namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// An unset field reads as estSuitUnknown (0).
    /// </summary>
    public enum ESuitType
    {
        estSuitUnknown = 0, // Тип заявления неопределен
        estPleaStatement = 1, // Тип заявления = исковое заявление
        estWritStatement = 2 // Тип заявления"
    }
}
