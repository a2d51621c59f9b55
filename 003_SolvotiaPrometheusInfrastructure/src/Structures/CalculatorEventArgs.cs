using System;

namespace Solvotia.Prometheus.Infrastructure.Components.Structures
{
    /// <summary>
    /// Окончательное значение калькулятора
    /// </summary>
    public class CalculatorEventArgs : EventArgs
    {
        /// <summary>
        /// Калькулятор, выдавший значение
        /// </summary>
        public object sender { get; set; }

        /// <summary>
        /// Значение
        /// </summary>
        public decimal value { get; set; }
    }
}
