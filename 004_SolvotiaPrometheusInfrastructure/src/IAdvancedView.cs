namespace Solvotia.Prometheus.Infrastructure.Interface
{

    /// <summary>
    /// Интерфейс формы с контроллером визуальным контроллером
    /// </summary>
    public interface IAdvancedView
    {
        /// <summary>
        /// The lower-case name is part of the contract, so implementers must match it exactly.
        /// </summary>
        void onActivate();
    }
}
