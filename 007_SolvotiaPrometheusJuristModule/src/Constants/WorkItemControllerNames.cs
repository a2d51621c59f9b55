namespace Solvotia.Prometheus.JuristModule.Constants
{
    /// <summary>
    /// Хранит константы имен контроллеров работ.
    /// </summary>
    public class WorkItemControllerNames
    {
        #region ' Константы имен контроллеров


        /// <summary>
        /// Контроллер для задачи работы с исками.
        /// </summary>
        public const string SuitWorkItemController = "SuitWorkItemController";
        #endregion
    }
}
