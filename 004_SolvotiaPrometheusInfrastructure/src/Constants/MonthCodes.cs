namespace Solvotia.Prometheus.Infrastructure.Interface.Consts
{
    /// <summary>
    /// Режим calculate_penalty_calcsaldo для расчёта пени за месяц (IPenaltyService.GetPenaltyCalcOrBalanceAmount):
    /// 0 - ничего не меняет, 1 - добавляет, 2 - устанавливает.
    /// </summary>
    public enum MonthCodes
    {
        Current = 0
    }
}
