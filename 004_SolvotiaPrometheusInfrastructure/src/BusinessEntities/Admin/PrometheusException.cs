using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Ошибка программы с адресом, по которому о ней сообщают, местом и подробностями (например, текстом запроса).
    /// </summary>
    public class PrometheusException : Exception
    {
        public PrometheusException(string message, Exception innerException = null, string mailTo = "", string source = "", string details = "")
            : base(message, innerException)
        {
            MailTo = mailTo ?? string.Empty;
            Place = source ?? string.Empty;
            Details = details ?? string.Empty;
        }

        /// <summary>
        /// Адрес, по которому сообщают об ошибке (пустой - не сообщать)
        /// </summary>
        public string MailTo { get; private set; }

        /// <summary>
        /// Где возникла ошибка
        /// </summary>
        public string Place { get; private set; }

        /// <summary>
        /// Подробности
        /// </summary>
        public string Details { get; private set; }
    }
}
