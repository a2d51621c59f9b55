using Microsoft.Practices.CompositeUI;

namespace Solvotia.Prometheus.JuristModule
{
    /// <summary>
    /// Предоставляет определения сервисов для обработки действия.
    /// </summary>
    public class ModuleActions
    {
        #region Сервисы
        /// <summary>
        /// WorkItem.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }
        #endregion
    }
}
