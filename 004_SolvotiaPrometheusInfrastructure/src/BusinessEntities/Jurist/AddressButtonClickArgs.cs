using System.Runtime.Serialization;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Класс с параметрами события кнопки для обновления таблицы са
    /// </summary>
    [DataContract]
    public class AddressButtonClickArgs
    {
        /// <summary>
        /// Текущий обрабатываемый объект
        /// </summary>
        [DataMember]
        public AddressObject Item { get; set; }

        /// <summary>
        /// Контейнер - открывший форму
        /// </summary>
        [DataMember]
        public object sender { get; set; }

    }
}
