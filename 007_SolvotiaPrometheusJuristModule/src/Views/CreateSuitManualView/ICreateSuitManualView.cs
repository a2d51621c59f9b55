using Solvotia.Prometheus.Infrastructure.Interface;

namespace Solvotia.Prometheus.JuristModule.Views.CreateSuitManualView
{
    /// <summary>
    ///Интерфейс представления формирования исков при ручном режиме
    /// </summary>
    public interface ICreateSuitManualView : IAdvancedView
    {
        /// <summary>
        /// Numerator and Denominator are a pair of ints that the view keeps together.
        /// </summary>
        int Numerator { get; set; }

        int Denominator { get; set; }
    }
}
