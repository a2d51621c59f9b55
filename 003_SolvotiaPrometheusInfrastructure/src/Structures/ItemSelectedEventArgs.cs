using System;

namespace Solvotia.Prometheus.Infrastructure.Components.Structures
{
    /// <summary>
    /// Выбранный в списке ButtonTextBox объект
    /// </summary>
    public class ItemSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Выбранный объект
        /// </summary>
        public object Item { get; set; }

        /// <summary>
        /// Индекс выбранного объекта в списке (-1, если ничего не выбрано)
        /// </summary>
        public int Index { get; set; }
    }
}
