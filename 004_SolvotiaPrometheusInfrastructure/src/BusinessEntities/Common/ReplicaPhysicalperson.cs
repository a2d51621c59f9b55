namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    /// <summary>
    /// Информация о физлице в рамках журнала реплик
    /// </summary>
    public class ReplicaPhysicalperson : Common.PhysicalPerson
    {
        /// <summary>
        /// Конструктор с параметром
        /// </summary>
        /// <param name="obj">Объект - владелец</param>
        public ReplicaPhysicalperson(Common.PhysicalPerson obj) : base(obj)
        {
        }

        /// <summary>
        /// Конструктор с параметром
        /// </summary>
        public ReplicaPhysicalperson(long id) : base(id > 0 ? id : -1)
        {
        }

        /// <summary>
        /// Строковое представление объекта
        /// </summary>
        public override string ToString()
        {
            // The date uses the current culture's short format. A missing FIO still shows the
            // birthday and the id.
            return string.Format("{0} (рождён {1}, ID = {2})", GetFIO(), Birthday.ToShortDateString(), Id);
        }
    }
}
