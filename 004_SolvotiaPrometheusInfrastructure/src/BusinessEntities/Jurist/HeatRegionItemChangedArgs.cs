using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Класс с параметрами события кнопки для выбранной озоны ответственности Тепловой зоны
    /// </summary>
    public class HeatRegionItemChangedArgs : System.EventArgs
    {
        /// <summary>
        /// Текущий обрабатываемый объект
        /// </summary>
        public HeatRegion HeatRegion { get; set; }

    }
}
