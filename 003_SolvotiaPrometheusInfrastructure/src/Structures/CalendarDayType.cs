namespace Solvotia.Prometheus.Infrastructure.Components.Structures
{
    /// <summary>
    /// Тип дня производственного календаря; число хранится в базе (penalty.calendar_set_day).
    /// </summary>
    public enum CalendarDayType
    {
        dtWorker = 0,
        dtHoliday = 1,
        dtPreHoliday = 2,
        Worker = dtWorker,
        Holiday = dtHoliday,
        PreHoliday = dtPreHoliday
    }
}
