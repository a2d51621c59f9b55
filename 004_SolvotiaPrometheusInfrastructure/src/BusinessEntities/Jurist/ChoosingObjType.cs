namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// An unset field reads as eotUnknown (0).
    /// </summary>
    public enum ChoosingObjType
    {
        eotUnknown = 0, // Неопределенный тип
        eotAganist = 1, // Против
        eotDebtWritten = 2, // Долг на списании
        eotSubmitted = 3, // Передано в ФССП
        eotPassedOnHold = 4 // Переданы на удержание
    }
}
