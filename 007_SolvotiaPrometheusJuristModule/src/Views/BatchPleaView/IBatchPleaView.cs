namespace Solvotia.Prometheus.JuristModule.Views.BatchPleaView
{
    /// <summary>
    ///Интерфейс представления массовой печати исковых пакетов
    /// </summary>
    public interface IBatchPleaView
    {
    }
}
