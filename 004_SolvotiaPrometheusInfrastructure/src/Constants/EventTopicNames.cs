namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Имена событий брокера; модули наследуют и дополняют.
    /// </summary>
    public class EventTopicNames
    {
        /// <summary>
        /// Запуск обработки по её имени
        /// </summary>
        public const string ExecuteProcessing = "ExecuteProcessing";

        /// <summary>
        /// Активировано представление
        /// </summary>
        public const string SmartPartActivated = "SmartPartActivated";
    }
}
