namespace Solvotia.Prometheus.JuristModule.Constants
{
    /// <summary>
    /// Хранит константы имен действий
    /// </summary>
    public class ActionNames
    {
        #region Константы названий действий

        /// <summary>
        /// Отображение экрана 'Реестр исков'.
        /// </summary>
        public const string ShowSuitRegistryView = "ShowSuitRegistryView";
        /// <summary>
        /// Отображение экрана 'Карточка иска'.
        /// </summary>
        public const string ShowSuitView = "ShowSuitView";
        /// <summary>
        /// Отображение экрана 'Список должников'.
        /// </summary>
        public const string ShowDebtorsView = "ShowDebtorsView";
        /// <summary>
        /// Отображение экрана 'Исковое заявление'.
        /// </summary>
        public const string ShowPlea = "PleaView";
        /// <summary>
        /// Отображение экрана 'Судебный приказ'.
        /// </summary>
        public const string ShowCourtOrder = "CourtOrderView";
        /// <summary>
        /// Запуск процедуры.
        /// </summary>
        public const string Perform = "Perform";
        #endregion
    }
}
