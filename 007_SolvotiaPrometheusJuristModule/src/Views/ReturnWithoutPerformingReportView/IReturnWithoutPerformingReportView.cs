namespace Solvotia.Prometheus.JuristModule.Views.ReturnWithoutPerformingReportView
{
    /// <summary>
    /// Интерфейс представления "Реестр актов о невозможности взыскания задолженности"
    /// </summary>
    public interface IReturnWithoutPerformingReportView
    {
    }
}
