namespace Solvotia.Prometheus.JuristModule.Views.ExecDocVerificationView
{
    /// <summary>
    ///Интерфейс представления сверки исполнительных производств ОСП
    /// </summary>
    public interface IExecDocVerificationView
    {
    }
}
